/*
 * Collects the string keys the game shares between scripts: dialog item names, file names, store
 * product IDs, analytics event labels, and the names of saved lock flags. Every member is a public
 * const string, so callers read each one as AppConstants.NAME without any instance. The store IDs
 * drive the branching in StoreKitManager.productsPurchaseSuccessEvent. The CHECK_ lock keys are
 * the names Utils writes false to when an item set is unlocked. Because these values are saved
 * keys and store IDs, editing one changes which stored flag or which purchase it refers to.
 */
using UnityEngine;

/// <summary>
/// Deriving from MonoBehaviour adds nothing used here; every constant is reached through the type
/// name, not through a component instance.
/// </summary>
public class AppConstants : MonoBehaviour
{
	
	/// <summary>
	/// Despite the COUNT naming, both values are plain key strings such as "finalscene", not
	/// numbers.
	/// </summary>
	public const string FINALSCENE_COUNT = "finalscene";
	public const string GamePlayCount="gameplaycount";
	//Child Bar Dialog Item Name
	public const string DIALOG_ITEM_BANDAGE = "bandages";
	/// <summary>
	/// Code that uses these works with the string values, not the constant names, so a value must
	/// be changed with care even where the constant name stays the same.
	/// </summary>
	public const string DIALOG_ITEM_PATCH = "patches";
	
	//child Oral Dialog Item Name
	public const string DIALOG_ITEM_CANDIES = "candies";
	public const string DIALOG_ITEM_TOPPINGS = "toppings";
	public const string DIALOG_ITEM_FUN = "fun";
		
	//child My Corner Dialog Item Name
	public const string DIALOG_ITEM_ADDONS = "addons";
	/// <summary>
	/// Values are kept exactly as written, so DIALOG_ITEM_WALPAPPERS holds "wallpaper" while
	/// DIALOG_ITEM_NACLACES holds "naclaces".
	/// </summary>
	public const string DIALOG_ITEM_WALPAPPERS = "wallpaper";
	public const string DIALOG_ITEM_CLOTH = "clothes";
	public const string DIALOG_ITEM_STICK = "stick";
	public const string DIALOG_ITEM_WINGS = "wings";
	public const string DIALOG_ITEM_TIARA = "tiara";
	public const string DIALOG_ITEM_NACLACES = "naclaces";
	public const string DIALOG_ITEM_MASK = "mask";
	public const string DIALOG_ITEM_STICKERS = "stickers";
		
	//Item File Names
	public const string RATING_DIALOG = "rating_dialog";
	/// <summary>
	/// Values keep their own casing, such as "final_SceneDialog", and C# string comparison is
	/// case-sensitive by default, so the exact text matters.
	/// </summary>
	public const string FINAL_SCENEDIALOG = "final_SceneDialog";
	public const string FB_FIRST_CHARACTER = "fb_first_character";
	public const string FB_SECONED_CHARACTER = "fb_seconed_character";

	public const string KEY = "YOUR_BASE64_PUBLIC_KEY";
	public const string IS_FIRST_TIME = "isFirstTime";
	/// <summary>
	/// Share text; the "\n" puts its last part on a separate line.
	/// </summary>
	public const string FACEBOOK_TEXT = "Ever wondered what happens at the Ear doctor’s? So why don’t you accompany the EAR SURGERY DOCTOR to the clinic to see how he helps patients hear better!\nhttps://play.google.com/store/apps/details?id=com.plum.ear.surgery.doctor";

	/// <summary>
	/// Packs three product IDs into one comma-separated string with no spaces after the commas; the
	/// first of them equals STORE_UNLOCK_FORTH_LEVEL.
	/// </summary>
	public const string requestDataString="lsh_unlock_forth_level,lsh_unlock_second_level,lsh_removeads";	
	/// <summary>
	/// Each STORE_ value is a store product ID. StoreKitManager.productsPurchaseSuccessEvent
	/// compares the incoming ID with Equals against STORE_UNLOCK_ALL, STORE_REMOVEADS,
	/// STORE_UNLOCK_SECOND_LEVEL and the wings, dress, crown, stick and naclaces IDs, so a value
	/// must match the store's ID character for character.
	/// </summary>
	public const string STORE_UNLOCK_ALL="lss_unlock_all";
	public const string STORE_UNLOCK_WINGS="pnbb_unlock_wings";
	public const string STORE_UNLOCK_DRESS="pnbb_unlock_dress";
	public const string STORE_UNLOCK_CROWN="pnbb_unlock_crown";
	public const string STORE_UNLOCK_STICK="pnbb_unlock_stick";
	public const string STORE_UNLOCK_NACLACES="pnbb_unlock_naclaces";
	public const string STORE_REMOVEADS="esd_removeads";
	public const string STORE_UNLOCK_SECOND_LEVEL="esd_unlock_second_level";
	/// <summary>
	/// productsPurchaseSuccessEvent has no branch for this ID, so such a purchase unlocks nothing
	/// there and only shows the success message; the flag for this level is written by
	/// Utils.unlock4thLevel.
	/// </summary>
	public const string STORE_UNLOCK_FORTH_LEVEL="lsh_unlock_forth_level";
	
	//Store Gift
	public const string STORE_UNLOCK_IGLOO="apf_unlock_igloo";
	public const string STORE_UNLOCK_BEAR="apf_unlock_bear";
	
	
	/// <summary>
	/// None of the pfc_ IDs below, nor the igloo and bear gift IDs, is compared in
	/// productsPurchaseSuccessEvent.
	/// </summary>
	public const string STORE_UNLOCK_BUY_ALL="pfc_unlock_all";
	public const string STORE_UNLOCK_BUY_CANDIES_MOLD="pfc_unlock_candies_mold";
	public const string STORE_UNLOCK_BUY_CANDIES="pfc_unlock_candies";
	public const string STORE_UNLOCK_BUY_FLAVOR="pfc_unlock_flavor";
	public const string STORE_UNLOCK_BUY_FUN="pfc_unlock_fun";
	public const string STORE_UNLOCK_BUY_STICKS="pfc_unlock_sticks";
	public const string STORE_UNLOCK_BUY_TOPPINGS="pfc_unlock_toppings";
	/// <summary>
	/// These three are saved flag keys. Utils.unlock2ndLevel, unlock4thLevel and removeads set them
	/// to false, and GameManager's static unlock2ndLevel and removeads write the same literal keys.
	/// False is therefore the state written after the matching purchase.
	/// </summary>
	public const string CHECK_SECOND_LEVEL_LOCK="seconed_level_lock";
	public const string CHECK_FORTH_LEVEL_LOCK="forth_level_lock";
	public const string CHECK_ADS_FREE="removeads";

	/// <summary>
	/// Event label strings; unlike the keys above, several contain spaces and mixed case, such as
	/// "Second Shop Scene".
	/// </summary>
	public const string FLURRY_STORE="Store";
	public const string FLURRY_UNLOCK_ALL="All Unlock";
	public const string FLURRY_UNLOCK_SECOND="Second Shop Scene";
	public const string FLURRY_UNLOCK_FORTH="Forth Shop Scene";
	public const string FLURRY_REMOVEADS="removeAds";
	public const string FLURRY_UNLOCK_IGLOO="Unlock Igloo";
	public const string FLURRY_UNLOCK_BEAR="Unlock Bear";
	public const string FLURRY_UNLOCK_STICKERS="Unlock Stickers";
	public const string FLURRY_UNLOCK_BANDAGES="Unlock Bandages";
	


	public const string FLURRY_MOREFUN="MoreFun";
	public const string FLURRY_CAPTURE="Capture";
	public const string FLURRY_REPLAY="Replay";
	public const string FLURRY_FACEBOOK="facebook";
	public const string FLURRY_FACEBOOK_PAGE_LIKE="Zalvozo Page Like";
	public const string FLURRY_HOME="home";
	public const string FLURRY_PALLETE="pallete";
	public const string FLURRY_RESET="Reset";
	
	public const string FACEBOOK_DIALOG="facebook_dialog";
	public const string TOY_UNLOCK="toy_unlock";

	/// <summary>
	/// Holds only the prefix "CHECK_TOPPINGS_". Adding an index and "_LOCKED" rebuilds a numbered
	/// key: "CHECK_TOPPINGS_" + 7 + "_LOCKED" gives "CHECK_TOPPINGS_7_LOCKED". The CANDIES, FUN,
	/// CLOTH, STICK, NACLACES, TIARA and WINGS prefixes follow the same pattern.
	/// </summary>
	public const string CHECK_TOPPINGS_LOCKED 	= "CHECK_TOPPINGS_";

	/// <summary>
	/// Toppings, candies and fun each have keys for indexes 1 through 15, and no method in Utils
	/// writes any of them.
	/// </summary>
	public const string CHECK_TOPPINGS_1_LOCKED = "CHECK_TOPPINGS_1_LOCKED";
	public const string CHECK_TOPPINGS_2_LOCKED = "CHECK_TOPPINGS_2_LOCKED";
	public const string CHECK_TOPPINGS_3_LOCKED = "CHECK_TOPPINGS_3_LOCKED";
	public const string CHECK_TOPPINGS_4_LOCKED = "CHECK_TOPPINGS_4_LOCKED";
	public const string CHECK_TOPPINGS_5_LOCKED = "CHECK_TOPPINGS_5_LOCKED";
	public const string CHECK_TOPPINGS_6_LOCKED = "CHECK_TOPPINGS_6_LOCKED";
	public const string CHECK_TOPPINGS_7_LOCKED = "CHECK_TOPPINGS_7_LOCKED";
	public const string CHECK_TOPPINGS_8_LOCKED = "CHECK_TOPPINGS_8_LOCKED";
	public const string CHECK_TOPPINGS_9_LOCKED = "CHECK_TOPPINGS_9_LOCKED";
	public const string CHECK_TOPPINGS_10_LOCKED = "CHECK_TOPPINGS_10_LOCKED";
	public const string CHECK_TOPPINGS_11_LOCKED = "CHECK_TOPPINGS_11_LOCKED";
	public const string CHECK_TOPPINGS_12_LOCKED = "CHECK_TOPPINGS_12_LOCKED";
	public const string CHECK_TOPPINGS_13_LOCKED = "CHECK_TOPPINGS_13_LOCKED";
	public const string CHECK_TOPPINGS_14_LOCKED = "CHECK_TOPPINGS_14_LOCKED";
	public const string CHECK_TOPPINGS_15_LOCKED = "CHECK_TOPPINGS_15_LOCKED";
	
	public const string CHECK_CANDIES_LOCKED 	= "CHECK_CANDIES_";
	public const string CHECK_CANDIES_1_LOCKED = "CHECK_CANDIES_1_LOCKED";
	public const string CHECK_CANDIES_2_LOCKED = "CHECK_CANDIES_2_LOCKED";
	public const string CHECK_CANDIES_3_LOCKED = "CHECK_CANDIES_3_LOCKED";
	public const string CHECK_CANDIES_4_LOCKED = "CHECK_CANDIES_4_LOCKED";
	public const string CHECK_CANDIES_5_LOCKED = "CHECK_CANDIES_5_LOCKED";
	public const string CHECK_CANDIES_6_LOCKED = "CHECK_CANDIES_6_LOCKED";
	public const string CHECK_CANDIES_7_LOCKED = "CHECK_CANDIES_7_LOCKED";
	public const string CHECK_CANDIES_8_LOCKED = "CHECK_CANDIES_8_LOCKED";
	public const string CHECK_CANDIES_9_LOCKED = "CHECK_CANDIES_9_LOCKED";
	public const string CHECK_CANDIES_10_LOCKED = "CHECK_CANDIES_10_LOCKED";
	public const string CHECK_CANDIES_11_LOCKED = "CHECK_CANDIES_11_LOCKED";
	public const string CHECK_CANDIES_12_LOCKED = "CHECK_CANDIES_12_LOCKED";
	public const string CHECK_CANDIES_13_LOCKED = "CHECK_CANDIES_13_LOCKED";
	public const string CHECK_CANDIES_14_LOCKED = "CHECK_CANDIES_14_LOCKED";
	public const string CHECK_CANDIES_15_LOCKED = "CHECK_CANDIES_15_LOCKED";
	
	public const string CHECK_FUN_LOCKED 	= "CHECK_FUN_";
	public const string CHECK_FUN_1_LOCKED = "CHECK_FUN_1_LOCKED";
	public const string CHECK_FUN_2_LOCKED = "CHECK_FUN_2_LOCKED";
	public const string CHECK_FUN_3_LOCKED = "CHECK_FUN_3_LOCKED";
	public const string CHECK_FUN_4_LOCKED = "CHECK_FUN_4_LOCKED";
	public const string CHECK_FUN_5_LOCKED = "CHECK_FUN_5_LOCKED";
	public const string CHECK_FUN_6_LOCKED = "CHECK_FUN_6_LOCKED";
	public const string CHECK_FUN_7_LOCKED = "CHECK_FUN_7_LOCKED";
	public const string CHECK_FUN_8_LOCKED = "CHECK_FUN_8_LOCKED";
	public const string CHECK_FUN_9_LOCKED = "CHECK_FUN_9_LOCKED";
	public const string CHECK_FUN_10_LOCKED = "CHECK_FUN_10_LOCKED";
	public const string CHECK_FUN_11_LOCKED = "CHECK_FUN_11_LOCKED";
	public const string CHECK_FUN_12_LOCKED = "CHECK_FUN_12_LOCKED";
	public const string CHECK_FUN_13_LOCKED = "CHECK_FUN_13_LOCKED";
	public const string CHECK_FUN_14_LOCKED = "CHECK_FUN_14_LOCKED";
	public const string CHECK_FUN_15_LOCKED = "CHECK_FUN_15_LOCKED";
	
	/// <summary>
	/// Cloth, stick, naclaces, tiara and wings each have keys 1 through 6. The matching Utils
	/// unlock method sets only indexes 3 to 6 of its set to false, so 1 and 2 are never written by
	/// those methods.
	/// </summary>
	public const string CHECK_CLOTH_LOCKED 	= "CHECK_CLOTH_";
	public const string CHECK_CLOTH_1_LOCKED = "CHECK_CLOTH_1_LOCKED";
	public const string CHECK_CLOTH_2_LOCKED = "CHECK_CLOTH_2_LOCKED";
	public const string CHECK_CLOTH_3_LOCKED = "CHECK_CLOTH_3_LOCKED";
	public const string CHECK_CLOTH_4_LOCKED = "CHECK_CLOTH_4_LOCKED";
	public const string CHECK_CLOTH_5_LOCKED = "CHECK_CLOTH_5_LOCKED";
	public const string CHECK_CLOTH_6_LOCKED = "CHECK_CLOTH_6_LOCKED";
	
	public const string CHECK_STICK_LOCKED 	= "CHECK_STICK_";
	public const string CHECK_STICK_1_LOCKED = "CHECK_STICK_1_LOCKED";
	public const string CHECK_STICK_2_LOCKED = "CHECK_STICK_2_LOCKED";
	public const string CHECK_STICK_3_LOCKED = "CHECK_STICK_3_LOCKED";
	public const string CHECK_STICK_4_LOCKED = "CHECK_STICK_4_LOCKED";
	public const string CHECK_STICK_5_LOCKED = "CHECK_STICK_5_LOCKED";
	public const string CHECK_STICK_6_LOCKED = "CHECK_STICK_6_LOCKED";
	
	public const string CHECK_NACLACES_LOCKED 	= "CHECK_NACLACES_";
	public const string CHECK_NACLACES_1_LOCKED = "CHECK_NACLACES_1_LOCKED";
	public const string CHECK_NACLACES_2_LOCKED = "CHECK_NACLACES_2_LOCKED";
	public const string CHECK_NACLACES_3_LOCKED = "CHECK_NACLACES_3_LOCKED";
	public const string CHECK_NACLACES_4_LOCKED = "CHECK_NACLACES_4_LOCKED";
	public const string CHECK_NACLACES_5_LOCKED = "CHECK_NACLACES_5_LOCKED";
	public const string CHECK_NACLACES_6_LOCKED = "CHECK_NACLACES_6_LOCKED";
	
	public const string CHECK_TIARA_LOCKED 	= "CHECK_TIARA_";
	public const string CHECK_TIARA_1_LOCKED = "CHECK_TIARA_1_LOCKED";
	public const string CHECK_TIARA_2_LOCKED = "CHECK_TIARA_2_LOCKED";
	public const string CHECK_TIARA_3_LOCKED = "CHECK_TIARA_3_LOCKED";
	public const string CHECK_TIARA_4_LOCKED = "CHECK_TIARA_4_LOCKED";
	public const string CHECK_TIARA_5_LOCKED = "CHECK_TIARA_5_LOCKED";
	public const string CHECK_TIARA_6_LOCKED = "CHECK_TIARA_6_LOCKED";
	
	/// <summary>
	/// This set is cleared by Utils.unlockWings, which runs after a purchase of either
	/// STORE_UNLOCK_WINGS or STORE_UNLOCK_ALL.
	/// </summary>
	public const string CHECK_WINGS_LOCKED 	= "CHECK_WINGS_";
	public const string CHECK_WINGS_1_LOCKED = "CHECK_WINGS_1_LOCKED";
	public const string CHECK_WINGS_2_LOCKED = "CHECK_WINGS_2_LOCKED";
	public const string CHECK_WINGS_3_LOCKED = "CHECK_WINGS_3_LOCKED";
	public const string CHECK_WINGS_4_LOCKED = "CHECK_WINGS_4_LOCKED";
	public const string CHECK_WINGS_5_LOCKED = "CHECK_WINGS_5_LOCKED";
	public const string CHECK_WINGS_6_LOCKED = "CHECK_WINGS_6_LOCKED";
	 
}
