/*
 * Controls the store screen. Buttons buy Soomla store items by index into SoomlaTest.goods and log
 * each purchase. Back buttons reload the scene stored in GameManager.i_SceneNo, and the banner ad
 * is hidden once "removeads" is stored as false.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;

public class SSTouchScript : MonoBehaviour {

    bool once;
    GameObject bgSoundObject;

    // Use this for initialization
    void Start() {
        Debug.Log("First");
        // Scene numbers above 1 drop the "StoreSound" object.
        if (GameManager.Instance.i_SceneNo > 1) {
            Destroy(GameObject.Find("StoreSound"));
        }
        if (!PlayerPrefsX.GetBool("removeads", true) && !once) {
            once = true;
            GSSdk.Instance.HideBanner();
        }
    }

    // Update is called once per frame
    void Update() {
        // Checked every frame so a value stored after Start still hides the banner; once limits
        // HideBanner to a single call.
        if (!PlayerPrefsX.GetBool("removeads", true) && !once) {
            once = true;
            GSSdk.Instance.HideBanner();
        }
    }

    public void backButton() {
        Debug.Log("Back button called ..! ");
        Application.LoadLevel(GameManager.Instance.i_SceneNo);
    }

    public void Buy_All_ButtonClick() {
        Debug.Log("All Buy");
        GSSdk.Instance.LogScreen("All Unlock");
    }

    public void BuySecondLevel() {
        // Index 1 here, 2 in BuyForthLevel and 0 in onRemoveAds each pick a different entry of
        // SoomlaTest.goods, logged with its own Flurry event.
        StoreInventory.BuyItem(((VirtualItem)SoomlaTest.goods[1]).ItemId);
        FlurryAgent.Instance.logEvent(AppConstants.FLURRY_UNLOCK_SECOND);
    }

    public void BuyForthLevel() {
        StoreInventory.BuyItem(((VirtualItem)SoomlaTest.goods[2]).ItemId);
        FlurryAgent.Instance.logEvent(AppConstants.FLURRY_UNLOCK_FORTH);
    }

    public void onRemoveAds() {
        StoreInventory.BuyItem(((VirtualItem)SoomlaTest.goods[0]).ItemId);
        FlurryAgent.Instance.logEvent(AppConstants.FLURRY_REMOVEADS);
    }

    public void onBackButton() {
        Application.LoadLevel(GameManager.Instance.i_SceneNo);
    }
}
