/***************************** GameManager.cs ********************************/
/*
 * This class holds the shared game state.
 * It is singleton class. Only one instance is created of this class.
 */
/****************************************************************************/

using UnityEngine;




public class GameManager
{
	#region Singalton Part
	/// <summary>
	/// Backing field for the lazily created singleton. It stays null until Instance is first read
	/// and is never reassigned afterwards, so every field below keeps its value for the whole run.
	/// </summary>
	private static GameManager instance;
	
	public static GameManager Instance 
	{
        get 
		{
            if (instance == null) 
			{
				instance = new GameManager();
			}
			
			return instance;
        }
    }
	#endregion
	
	/// <summary>
	/// Private, so Instance is the only way to obtain the object.
	/// </summary>
	private GameManager()
	{
	}
	
	/// <summary>
	/// Puts only the five dress-up selections back to 0; other fields such as selectedTopping and
	/// i_SelectedCloth keep their current values.
	/// </summary>
	public void loaddefaults()
	{
		selectedStick			=	0;
		selectedwing			=	0;
		selectedtiara			=	0;
		selecteddress			=	0;
		selectednacles			=	0;
	}
	
	/// <summary>
	/// StoreKitManager.productsPurchaseSuccessEvent reads restoreButtonClicked; while it is true,
	/// that method skips its per-purchase success dialog.
	/// </summary>
	public bool          restoreButtonClicked, FirstTimeInitialization;
    
	private GameObject gameSound;
	/**** Dialogs Related Variables ****/
	public string 	s_DialogObjectName;
	
	/**** Sticker Selection Variables ****/	
	public bool		b_isStickerSelected 		= false;
	public GameObject buttonsStickers ;
	public int		i_SelectedSticker 			= 0;
	public int		i_SelectedMask 				= 1;
	
	/**** Bandage Selection Variables ****/	
	public GameObject buttonsDressup ;
	public bool		b_isBandageSelected 		= false;
	public GameObject buttonsBandage ;
	public int		i_SelectedBandage 			= 0;
	/// <summary>
	/// i_SelectedBandage starts at 0 and i_Selectedbandage at 1; the names differ only in case, so
	/// they are two separate fields.
	/// </summary>
	public int		i_Selectedbandage 			= 1;
	
	public bool		b_isDressSelected 			= false;
	
	public bool eat = false;
	public int i_selectedItem = 0;
	public int characterNo= 1;
	
	public int selectedStick = 0;
	public int selectedwing = 0;
	public int selectedtiara = 0;
	public int selecteddress = 0;
	public int selectednacles = 0;
	
	public int i_SelectedCloth 	= 1;
	public bool b_itemSelected 	= false;
	
	
	public bool isAdsOnScreen1 			= false;
	public bool isAdsOnScreen2 			= false;
	public bool adsChk 					= false;
	public bool adsChk2 				= false;
	public bool isStickerDialogClicked 	= false;
	public bool onceLaterPressed 		= false;
	
	public bool isDialogVisible 		= false;
	public bool bonePlaceDone 			= false;
	
	public int selectedTopping 			= 0;
	public int selectedFun 				= 0;
	public int selectedCandies 			= 0;
	public int selectedAddon 			= 0;
	
	
	public int selectedWallpapper	 	= 0;
	
	public int i_SceneNo				= 1;
	
	public bool dusterDone				= false;
	public bool brushDone				= false;
	public bool spoungeDone				= false;
	public bool touchDown				= false;
	
	public bool handBrushDone = false;
	
	public bool isIceToApply = false;
	public bool isPatch3 = false;
	public bool isPatch2 = false;
	public bool isPatch1 = false;
	public bool istouchUp				= false;
	
	public string SelectColor			= string.Empty;
	public int falvorSelected			= 1;
	public int moldSelected				= 1;
	public int stickSelected			= 1;
	
	// in table scene
	public int selectedFlavour			= 0;
	public int juiceSelected 			= 0;
	public bool tableSceneCleared 		= false;
	public bool b_IsDialogClicked 		= false;
	
	//for platform library
	
	public AndroidJavaClass adTest;
	public AndroidJavaObject _adTestObj;
	public AndroidJavaObject obj;

	/// <summary>
	/// Static, so it needs no Instance; the literal key equals
	/// AppConstants.CHECK_SECOND_LEVEL_LOCK, the same key Utils.unlock2ndLevel writes.
	/// </summary>
	public static void unlock2ndLevel(){
		PlayerPrefsX. SetBool ("seconed_level_lock" , false);
		
	}
	
	/// <summary>
	/// The literal equals AppConstants.CHECK_ADS_FREE, the key Utils.removeads also sets to false.
	/// </summary>
	public static void removeads(){
		PlayerPrefsX. SetBool ("removeads" , false);
	}

	/// <summary>
	/// AndroidJavaClass reaches Java classes only on an Android player. adTest must be assigned
	/// first because both following lines go through it: one calls the static method "instance",
	/// the other reads the static field "_instance".
	/// </summary>
	public void loadAndroidNative(){
		Debug.Log("LOAD ECLIPSE JAR FILE");
		adTest = new AndroidJavaClass("com.plum.androidlib.AdsClass");
		_adTestObj  = adTest.CallStatic<AndroidJavaObject>("instance");
		obj = adTest.GetStatic<AndroidJavaObject>("_instance");
		
	}
}
