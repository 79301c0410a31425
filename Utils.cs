/*
 * Gathers static helpers: scaling from a 480 by 800 reference layout to the current screen, a
 * back-key check, a looping scale tween, and unlock routines that write false to saved lock keys
 * through PlayerPrefsX. StoreKitManager calls the unlock routines after a successful purchase.
 * unlockAll simply runs the five dress-up unlocks in turn.
 */
using UnityEngine;

public class Utils 
{
	/// <summary>
	/// Get position in terms of 480*800 device Resolution
	/// </summary>
	/// <returns>The x.</returns>
	/// <param name="valX">normalized X value.</param>
	public static float getX(float valX)
	{
		// The *100 and /100 cancel, so the result is valX/480*Screen.width. For example, valX 240
		// on a 1080-wide screen gives 540. The input is in 480-wide reference units, not in the 0
		// to 1 range.
		float val = valX/480.0f*100.0f;
		return (val/100.0f)*Screen.width;
	}
	
	/// <summary>
	/// Get position in terms of 480*800 device Resolution
	/// </summary>
	/// <returns>The y.</returns>
	/// <param name="valY">normalized Y value.</param>
	public static float getY(float valY)
	{
		// Same scaling against 800 and the screen height: valY 400 on a 1920-high screen gives
		// 960.
		float val = valY/800.0f*100.0f;
		return (val/100.0f)*Screen.height;
	}
	
	public bool isBackKeyPressed()
	{
		// GetKeyDown is true only in the frame the key goes down, so a held key is reported once.
		// Unlike the other helpers this is an instance method, so it needs a Utils object.
		return Input.GetKeyDown(KeyCode.Escape);
	}
	
	public static float percX(float valX)
	{
		// Same arithmetic and result as getX.
		float val = valX/480.0f*100.0f;
		return (val/100.0f)*Screen.width;
	}
	
	/// <summary>
	/// Get position in terms of 480*800 device Resolution
	/// </summary>
	/// <returns>The y.</returns>
	/// <param name="valY">normalized Y value.</param>
	public static float percY(float valY)
	{
		float val = valY/800.0f*100.0f;
		return (val/100.0f)*Screen.height;
	}

	public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ)
	{
		// With pingPong, iTween scales to the target over pTime and then back, repeating until the
		// tween is stopped, so the object keeps pulsing.
		iTween.ScaleTo(pGameObject, iTween.Hash( 	"x", pScaleValueX, 
		                                                "y", pScaleValueY, 
		                                              	"z", pScaleValueZ, 
		                                                "time", pTime, 
		                                               	"loopType", iTween.LoopType.pingPong));
	}
	
	public static void unlockAll()
	{
		unlockDress();
		unlockNaclaces();
		unlockStick();
		unlockTiara();
		unlockWings();
	}
	
	public static void unlockDress()
	{
		// Only keys 3 to 6 are cleared here and in the four methods below; indexes 1 and 2 of each
		// set are left as they are.
		PlayerPrefsX.SetBool (AppConstants.CHECK_CLOTH_3_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_CLOTH_4_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_CLOTH_5_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_CLOTH_6_LOCKED, false);
	}
	
	public static void unlockStick()
	{
		PlayerPrefsX.SetBool (AppConstants.CHECK_STICK_3_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_STICK_4_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_STICK_5_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_STICK_6_LOCKED, false);
	}
	
	public static void unlockTiara()
	{
		PlayerPrefsX.SetBool (AppConstants.CHECK_TIARA_3_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_TIARA_4_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_TIARA_5_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_TIARA_6_LOCKED, false);
	}
	
	public static void unlockWings()
	{
		PlayerPrefsX.SetBool (AppConstants.CHECK_WINGS_3_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_WINGS_4_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_WINGS_5_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_WINGS_6_LOCKED, false);
	}
	
	public static void unlockNaclaces()
	{
		PlayerPrefsX.SetBool (AppConstants.CHECK_NACLACES_3_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_NACLACES_4_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_NACLACES_5_LOCKED, false);
		PlayerPrefsX.SetBool (AppConstants.CHECK_NACLACES_6_LOCKED, false);
	}
	
	public static void unlock4thLevel()
	{
		PlayerPrefsX. SetBool (AppConstants.CHECK_FORTH_LEVEL_LOCK , false);
		
	}

	public static void unlock2ndLevel()
	{
		// Logs before clearing the flag; the key equals the literal used by
		// GameManager.unlock2ndLevel.
		Debug.Log ("unlock huaaaaaa :P");
		PlayerPrefsX. SetBool (AppConstants.CHECK_SECOND_LEVEL_LOCK , false);
		
	}
	
	public static void removeads()
	{
		PlayerPrefsX. SetBool (AppConstants.CHECK_ADS_FREE , false);
	}

}
