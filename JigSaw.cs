/*
 * Runs a drag puzzle in which each child of "setUpObjects" fits onto the child of "settledObjects"
 * with the same index. A piece tagged "1" is in play. When it overlaps its own slot, it turns to
 * "2", hides and reveals the slot. It then either draws a random unplayed piece to pPos or, after
 * the last piece, sends CompleteionCallBack to this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JigSaw : MonoBehaviour {

    ArrayList settledObjects;
    ArrayList setUpObjects;
    public string CompleteionCallBack;
    int objCounter = 0;
    // Use this for initialization
    void Start () {
        settledObjects = new ArrayList();
        setUpObjects = new ArrayList();
        //add all the settledObjects in the array list
        for (int i = 0; i < GameObject.Find("settledObjects").transform.childCount; i++) {   

            GameObject piece = GameObject.Find("setUpObjects").transform.GetChild(i).transform.gameObject;
            setUpObjects.Add(piece);


            GameObject slot = GameObject.Find("settledObjects").transform.GetChild(i).transform.gameObject;
            settledObjects.Add(slot);
        }
    }
    // Update is called once per frame
    void Update () {
        for (int i = 0; i < setUpObjects.Count; i++) {
            GameObject piece = (GameObject)setUpObjects[i];
            GameObject slot = (GameObject)settledObjects[i];
            // Only the paired slot counts, so a piece dropped on any other slot stays in play.
            if (piece.collider.bounds.Intersects(slot.collider.bounds ) && piece.tag.Equals ("1")) {
                piece.tag = "2";
                StartCoroutine(starsAnim(slot));
                objCounter++;
                piece.renderer.enabled = false;
                slot.renderer.enabled = true;
                iTween.PunchScale(slot, iTween.Hash("x", .2f, "y", .2f, "time", 1f));
                piece.SetActive(false);
                // objCounter is compared with the piece count, so with 4 pieces the fourth settled
                // piece sends the callback instead of drawing another.
                if (objCounter != setUpObjects.Count) {
                    postPieceAdjusting();
                } else {

                    if (gameObject && CompleteionCallBack.Equals(string.Empty) != true) {
                        gameObject.SendMessage(CompleteionCallBack);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plays a sparkle and moves the "newStar" burst onto the slot, stopping it after half a
    /// second.
    /// </summary>
    IEnumerator starsAnim(GameObject obj) {
        GameObject.Find("SPARKLE" + Random.Range(1, 5)).audio.Play();
        GameObject.Find("newStar").transform.position = obj.transform.position;
        GameObject.Find("newStar").particleSystem.Play();
        yield return new WaitForSeconds(.5f);
        GameObject.Find("newStar").particleSystem.Stop();
    }

    /// <summary>
    /// Picks random indices until it finds an unused piece; with none unused it would recurse
    /// without end.
    /// </summary>
    void postPieceAdjusting() {
        int randomIndex = Random.Range(0, setUpObjects.Count);
        Debug.Log("random piece is " + randomIndex);
        GameObject piece = (GameObject)setUpObjects[randomIndex];
        // Any tag other than "1" and "2" marks a piece not yet played; the chosen piece gets "1"
        // and flies to pPos while spinning.
        if (piece.tag != "1" && piece.tag != "2") {
            piece.tag = "1";
            GameObject.Find("thinkSound").audio.PlayDelayed(.5f);
            iTween.MoveTo(piece, iTween.Hash("x", GameObject.Find("pPos").transform.position.x, "y", GameObject.Find("pPos").transform.position.y, "time", 1f, "easeType", iTween.EaseType.easeInOutBack));
            iTween.RotateTo(piece, iTween.Hash("z", 900, "speed", 220, "easeType", iTween.EaseType.linear));
        } else {
            postPieceAdjusting();
        }
    }
}
