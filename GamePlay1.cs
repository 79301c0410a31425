/*
 * Drives a multi-step treatment scene in which each step activates the next tool. The chain runs
 * clamp, scissor over five bandages, suction, spray, Qtip, laser camera on germ1, twelve germ
 * taps, x-ray puzzle, injection, tweezer over five hairs, laser, dirt remover and dropper, which
 * ends by loading level 5. Update detects collider overlaps for the scissor, tweezer and laser
 * camera, while the other steps advance through coroutines and the post-named methods. One
 * ObjCounter tracks progress for whichever step is running and is reset as steps end, so the steps
 * must run in this order. Tool button rows are swapped between two heights as steps change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GamePlay1 : MonoBehaviour {

    public GameObject clampObj, scissorObj, sucktionTool, sprayObj, QtipObj, laserCameraObj, cam2, cam3, injectionObj;
    public GameObject tweezerObject, laserObject, dirtRemoverObj, dropperObj;
    /// <summary>
    /// Shared progress count for bandages, suction, germs, hairs and laser, so no two of these
    /// steps may be adding to it at the same time.
    /// </summary>
    int ObjCounter = 0;
    /// <summary>
    /// Bandage and hair objects, five each, found by name in Start; Update reads their colliders
    /// every frame, so each must exist and be active when Start runs.
    /// </summary>
    ArrayList bandage;
    ArrayList hairs;
    public GameObject nextBtn;

    // Use this for initialization
    void Start() {
        // The background sprite follows the character number, for example "bg2" for character 2.
        GameObject.Find("mainBg").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("mainBg").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bg" + GameManager.Instance.characterNo));

        bandage = new ArrayList();
        hairs = new ArrayList();
        for (int i = 1; i <= 5; i++) {
            GameObject bandageObj = GameObject.Find("bandage" + i);
            bandage.Add(bandageObj);

            GameObject hairObj = GameObject.Find("hair" + i);
            hairs.Add(hairObj);
        }

        // Raises these particles to sorting order 22 so they draw over sprites with lower orders.
        GameObject.Find("stars").renderer.sortingOrder = 22;
        GameObject.Find("newStar").renderer.sortingOrder = 22;
        if (PlayerPrefsX.GetBool("removeads", true))
        {
            GSSdk.Instance.ShowSequence(2);

        }
        GSSdk.Instance.LogScreen("GamePlay Scene");
    }

    // Update is called once per frame
    void Update() {
        for (int i = 0; i < bandage.Count; i++) {
            GameObject bandageObj = (GameObject)bandage[i];
            if (scissorObj.activeSelf) {
                // Tag "1" marks a bandage still attached; setting "2" stops it being counted again
                // while it spins and drops to y -18 over 2.5 seconds.
                if (scissorObj.collider.bounds.Intersects(bandageObj.collider.bounds) && bandageObj.tag == "1") {
                    bandageObj.tag = "2";
                    iTween.RotateTo(bandageObj, iTween.Hash("z", 900f, "speed", 60.5f, "easeType", iTween.EaseType.linear));
                    iTween.MoveTo(bandageObj, iTween.Hash("y", -18f, "time", 2.5f, "easeType", iTween.EaseType.linear));
                    GameObject.Find("stars").transform.position = bandageObj.transform.position;
                    GameObject.Find("stars").particleSystem.Play();
                    sparkleSound();

                    ObjCounter++;

                    // The fifth cut swaps the scissor for the suction tool and clears the counter
                    // so postSuctionDone counts from zero.
                    if (ObjCounter == bandage.Count) {
                        scissorObj.SetActive(false);
                        GameObject.Find("SCISSORSound").audio.Stop();
                        GameObject.Find("scissorTool").renderer.enabled = true;
                        ObjCounter = 0;
                        sucktionTool.SetActive(true);
                    }
                }
            }
        }

        for (int i = 0; i < hairs.Count; i++) {
            GameObject hairObj = (GameObject)hairs[i];
            if (tweezerObject.activeSelf) {
                // Same tag scheme as the bandages; each hair pulled plays the tweezer animation
                // and adds one.
                if (tweezerObject.collider.bounds.Intersects(hairObj.collider.bounds) && hairObj.tag == "1") {
                    hairObj.tag = "2";
                    iTween.RotateTo(hairObj, iTween.Hash("z", 900f, "speed", 60.5f, "easeType", iTween.EaseType.linear));
                    iTween.MoveTo(hairObj, iTween.Hash("y", -18f, "time", 2.5f, "easeType", iTween.EaseType.linear));
                    tweezerObject.GetComponent<tk2dSpriteAnimator>().Play();
                    ObjCounter++;
                    if (!GameObject.Find("TRASH THROW").audio.isPlaying) {
                        GameObject.Find("TRASH THROW").audio.Play();
                    }
                    sparkleSound();
                    GameObject.Find("stars").transform.position = hairObj.transform.position;
                    GameObject.Find("stars").particleSystem.Play();
                    // The fifth hair ends the tweezer step and activates the laser. The rows swap:
                    // xray, injection and tweezer drop to y -5.91, while laser, healing and doper
                    // rise to -3.73. The reset here lets postLaserdone count from zero.
                    if (ObjCounter == hairs.Count) {
                        tweezerObject.SetActive(false);
                        GameObject.Find("tweezerTool").renderer.enabled = true;
                        ObjCounter = 0;
                        laserObject.SetActive(true);

                        iTween.MoveTo(GameObject.Find("xray"), iTween.Hash("y", -5.91f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
                        iTween.MoveTo(GameObject.Find("injection"), iTween.Hash("y", -5.91f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
                        iTween.MoveTo(GameObject.Find("tweezer"), iTween.Hash("y", -5.91f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));

                        iTween.MoveTo(GameObject.Find("laser"), iTween.Hash("y", -3.73f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
                        iTween.MoveTo(GameObject.Find("healing"), iTween.Hash("y", -3.73f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
                        iTween.MoveTo(GameObject.Find("doper"), iTween.Hash("y", -3.73f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));

                        GameObject.Find("splashSmoke2").renderer.sortingOrder = 22;
                    }
                }
            }
        }

        if (laserCameraObj.activeSelf) {
            // The tool's own tag going from "1" to "2" lets this fire once; the laser camera and
            // germ1 are deactivated, cam2 is shown and the next button is hidden until ongerm
            // finishes.
            if (laserCameraObj.collider.bounds.Intersects(GameObject.Find("germ1").collider.bounds) && laserCameraObj.tag == "1") {
                laserCameraObj.tag = "2";
                laserCameraObj.SetActive(false);
                GameObject.Find("stars").transform.position = GameObject.Find("germ1").transform.position;
                GameObject.Find("stars").particleSystem.Play();
                sparkleSound();
                cam2.SetActive(true);
                nextBtn.SetActive(false);

                GameObject.Find("germ1").SetActive(false);
                GSSdk.Instance.LogScreen("Germ Killing");
            }
        }
    }

    /// <summary>
    /// Clamp step: disables the pressed button, moves the clamp for one second and squashes it.
    /// After a .8 second delay it scales clamp and ear together and moves the clamp to clampPos1,
    /// with the finish sound on the same delay. The 1.5 second wait covers that .8 delay plus the
    /// .5 second tween before the scissor appears.
    /// </summary>
    IEnumerator onClamp(GameObject obj) {
        obj.GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(obj);
        iTween.MoveTo(clampObj, iTween.Hash("position", GameObject.Find("clampPos").transform.position, "time", 1f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(clampObj, iTween.Hash("y", .82f, "time", .5f, "easeType", iTween.EaseType.linear));

        iTween.ScaleTo(clampObj, iTween.Hash("x", 1.15f, "y", 1.15f, "time", .5f, "easeType", iTween.EaseType.linear, "delay", .8f));
        iTween.ScaleTo(GameObject.Find("ear"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "easeType", iTween.EaseType.linear, "delay", .8f));
        iTween.MoveTo(clampObj, iTween.Hash("position", GameObject.Find("clampPos1").transform.position, "time", .5f, "easeType", iTween.EaseType.linear, "delay", .8f));
        GameObject.Find("TASK FINISH (1)").audio.PlayDelayed(.8f);
        yield return new WaitForSeconds(1.5f);
        scissorObj.SetActive(true);
        GameObject.Find("stars").transform.position = GameObject.Find("ear").transform.position;
        GameObject.Find("stars").particleSystem.Play();
        sparkleSound();
    }

    /// <summary>
    /// Needs two calls; on the second it resets the counter, shows the suction tool button, raises
    /// spray, Qtip and laserCam to -3.73 while lowering the first row, and starts the spray step.
    /// </summary>
    void postSuctionDone() {

        ObjCounter++;
        if (ObjCounter == 2) {
            ObjCounter = 0;
            sucktionTool.SetActive(false);
            GameObject.Find("suctionTool").renderer.enabled = true;

            iTween.MoveTo(GameObject.Find("clamps"), iTween.Hash("y", -5.91f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
            iTween.MoveTo(GameObject.Find("scissor"), iTween.Hash("y", -5.91f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
            iTween.MoveTo(GameObject.Find("sucktion"), iTween.Hash("y", -5.91f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));

            iTween.MoveTo(GameObject.Find("spray"), iTween.Hash("y", -3.73f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
            iTween.MoveTo(GameObject.Find("Qtip"), iTween.Hash("y", -3.73f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
            iTween.MoveTo(GameObject.Find("laserCam"), iTween.Hash("y", -3.73f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));

            sprayObj.SetActive(true);
            GameObject.Find("splashSmoke").renderer.sortingOrder = 22;
        }
    }

    void postSpray() {
        QtipObj.SetActive(true);
        GameObject.Find("qtipSmoke").renderer.sortingOrder = 22;
    }
    /// <summary>
    /// Each germ tap disables its button, shrinks it to zero and adds one. Counting from the zero
    /// left by postSuctionDone, the twelfth tap closes cam2, brings back the next button and swaps
    /// the rows toward xray, injection and tweezer. The count is not reset here; postInjectionDone
    /// does that.
    /// </summary>
    void ongerm(GameObject obj) {
        obj.GetComponent<tk2dButton>().enabled = false;
        ObjCounter++;
        GameObject.Find("stars").transform.position = obj.transform.position;
        GameObject.Find("stars").particleSystem.Play();
        sparkleSound();
        iTween.ScaleTo(obj, iTween.Hash("x", 0f, "y", 0f, "time", .5f, "easeType", iTween.EaseType.linear));

        if (ObjCounter == 12) {
            cam2.SetActive(false);
            nextBtn.SetActive(true);
            GameObject.Find("laserCamTool").renderer.enabled = true;

            iTween.MoveTo(GameObject.Find("spray"), iTween.Hash("y", -5.91f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
            iTween.MoveTo(GameObject.Find("Qtip"), iTween.Hash("y", -5.91f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
            iTween.MoveTo(GameObject.Find("laserCam"), iTween.Hash("y", -5.91f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));

            iTween.MoveTo(GameObject.Find("xray"), iTween.Hash("y", -3.73f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
            iTween.MoveTo(GameObject.Find("injection"), iTween.Hash("y", -3.73f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));
            iTween.MoveTo(GameObject.Find("tweezer"), iTween.Hash("y", -3.73f, "time", .5f, "easeType", iTween.EaseType.easeInOutBack));

            laserCameraObj.SetActive(false);
            QtipObj.SetActive(false);
            sprayObj.SetActive(false);
        }
        // Random.Range(1, 6) picks one of Sgerm1 to Sgerm5.
        GameObject.Find("Sgerm" + Random.Range(1, 6)).audio.Play();
    }

    void postFungusDone() {
        laserCameraObj.SetActive(true);
    }
    void postInjectionDone() {
        // Clears the twelve germ taps left in the counter so the hair loop counts from zero to
        // five.
        ObjCounter = 0;
        injectionObj.SetActive(false);
        tweezerObject.SetActive(true);
        GameObject.Find("injectionTool").renderer.enabled = true;
    }

    /// <summary>
    /// Like postSuctionDone, this needs two calls; the counter was zeroed when the last hair was
    /// pulled.
    /// </summary>
    void postLaserdone() {
        ObjCounter++;
        if (ObjCounter == 2) {
            GameObject.Find("laserTool").renderer.enabled = true;
            laserObject.renderer.enabled = false;
            dirtRemoverObj.SetActive(true);
            GameObject.Find("splashSmoke3").renderer.sortingOrder = 22;
        }
    }

    void postDirtObjectDone() {
        GameObject.Find("healingTool").renderer.enabled = true;
        // Re-enables the dropper button, which onDropper disables again when pressed.
        GameObject.Find("dopperTool").GetComponent<tk2dButton>().enabled = true;
    }

    void jigSawCompleted() {
        cam3.SetActive(false);
        injectionObj.SetActive(true);
        nextBtn.SetActive(true);
        GSSdk.Instance.LogScreen("Puzzle Game Scene");
    }

    void onXray(GameObject obj) {
        obj.GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(obj);
        cam3.SetActive(true);
        nextBtn.SetActive(false);
    }
    IEnumerator onDropper(GameObject obj) {
        GameObject.Find("dopperTool").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(obj);
        dropperObj.SetActive(true);
        GameObject.Find("EYE DROPPERSound").audio.Play();
        // The 5 second shrink matches the 5 second wait, so the stars play where the spot
        // finished.
        iTween.ScaleTo(GameObject.Find("injurySpot1"), iTween.Hash("x", 0f, "y", 0f, "time", 5f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(5f);
        GameObject.Find("EYE DROPPERSound").audio.Stop();
        dropperObj.SetActive(false);
        GameObject.Find("stars").transform.position = GameObject.Find("injurySpot1").transform.position;
        GameObject.Find("stars").particleSystem.Play();
        iTween.ScaleTo(clampObj, iTween.Hash("x", .82f, "y", .82f, "time", .5f, "easeType", iTween.EaseType.linear));

        iTween.ScaleTo(GameObject.Find("ear"), iTween.Hash("x", .7f, "y", .7f, "time", .5f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("LEVEL COMPLETE (2)").audio.Play();
        // Slides the clamp to 20 units left of clampPos; the scene loads level 5 after 1.5
        // seconds.
        iTween.MoveTo(clampObj, iTween.Hash("x", GameObject.Find("clampPos").transform.position.x - 20f, "time", 1f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel(5);
    }

    void sparkleSound() {
        // Range(1, 5) picks one of SPARKLE1 to SPARKLE4.
        GameObject.Find("SPARKLE" + Random.Range(1, 5)).audio.Play();
    }

    void onBack() {
        Application.LoadLevel(2);

    }
}
