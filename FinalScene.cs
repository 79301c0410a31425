/*
 * Runs the closing scene. It keeps only the chosen character among ch1 to ch3, may slide in a
 * rating dialog, and shows an ad sequence unless ads were removed. It also handles the button
 * callbacks that dress the character up, switch scenes and reveal the share and navigation
 * buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FinalScene : MonoBehaviour {
    public GameObject bows, pattern;
	// Use this for initialization
	void Start () {
        for (int i = 1; i <= 3; i++) {
            if (GameManager.Instance.characterNo != i) {
                GameObject.Find("ch" + i).SetActive(false);
            }
        }

        StartCoroutine(ShowRateUsDialog());

        // GetBool defaults to true when the key is missing, so the ad sequence shows until
        // "removeads" has been stored as false.
        if (PlayerPrefsX.GetBool("removeads", true))
        {
            GSSdk.Instance.ShowSequence(3);
        }
        GSSdk.Instance.LogScreen("Final Scene");
    }
    public IEnumerator ShowRateUsDialog() {
        // The dialog slides to the origin one second in only while "RatingDialogs" is unset;
        // "isRatingFirstTime" is set either way.
        if (!PlayerPrefsX.GetBool("RatingDialogs")) {
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("RatingDialog"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "easeType", iTween.EaseType.easeOutBounce, "time", 1f, "oncompletetarget", gameObject));
        }
        PlayerPrefsX.SetBool("isRatingFirstTime", true);
    }
    // Update is called once per frame
    void Update () {
		
	}


    /// <summary>
    /// i is a build index passed to LoadLevel; index 1 also destroys the "bgSound" object first.
    /// </summary>
    void eventHandler(int i) {
        if (i == 1) {
            Destroy(GameObject.Find("bgSound"));
        }
        Application.LoadLevel(i);
    }
    void onBtnBtn() {
        GameManager.Instance.isStickerDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "tiara";
    }
    void onStickers() {
        GameManager.Instance.isStickerDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "stick";
    }

    void onPattern() {
        if (GameManager.Instance.characterNo == 1) {
            // Random.Range on ints excludes its upper bound, so this picks one of the sprites
            // numbered 1 to 6, with "bp" for character 1 and "gp" for any other.
            pattern.GetComponent<tk2dSprite>().SetSprite(pattern.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bp" + Random.Range(1, 7)));
        } else {
            pattern.GetComponent<tk2dSprite>().SetSprite(pattern.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("gp" + Random.Range(1, 7)));
        }
        pattern.renderer.enabled = true;
        // Plays one of SPARKLE1 to SPARKLE3, while onBows draws from SPARKLE1 to SPARKLE4.
        GameObject.Find("SPARKLE" + Random.Range(1, 4)).audio.Play();
        FlurryAgent.Instance.logEvent("Pattern Selected");
    }

    void onBows() {
        bows.GetComponent<tk2dSprite>().SetSprite(bows.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bow" + Random.Range(1, 7)));
        bows.renderer.enabled = true;
        GameObject.Find("SPARKLE" + Random.Range(1, 5)).audio.Play();
        FlurryAgent.Instance.logEvent("Bows Selected");
    }

    void onNext() {
        GameObject.Find("nextBtn").SetActive(false);
        GameObject.Find("dressUpBtns").SetActive(false);
        GameObject.Find("male_nice_job").audio.Play();
        // The four buttons drop to the same y with times from .5 to .8 seconds, so they arrive one
        // after another.
        iTween.MoveTo(GameObject.Find("capture"), iTween.Hash("y", -4.31f, "time", .5f));
        iTween.MoveTo(GameObject.Find("fb"), iTween.Hash("y", -4.31f, "time", .6f));
        iTween.MoveTo(GameObject.Find("home"), iTween.Hash("y", -4.31f, "time", .7f));
        iTween.MoveTo(GameObject.Find("restart"), iTween.Hash("y", -4.31f, "time", .8f));
        FlurryAgent.Instance.logEvent("Final Scene");
    }
}
