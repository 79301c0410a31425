/*
 * Wraps native iOS functions behind public static methods: photo saving, ad display, message
 * dialogs, a progress overlay and a connectivity check. Each wrapper calls its extern only on an
 * iPhone player. Elsewhere the void wrappers do nothing and NetworkConnected returns false.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class TestingSDK 
{
	//Method Handled from Xcode


	[DllImport ("__Internal")]
	private static extern void savePhoto();

	[DllImport ("__Internal")]
	private static extern void showAlertLeadbolt();

	[DllImport ("__Internal")]
	private static extern void showInterstitialLeadbolt();

	[DllImport ("__Internal")]
	private static extern void showDialog(string data);

	[DllImport ("__Internal")]
	private static extern void HUDLeyer();

	[DllImport ("__Internal")]
	private static extern void dismissHUD();

	[DllImport ("__Internal")]
	private static extern bool IsInternetConnected();

	public static void showProgressDialog()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			HUDLeyer ();
		}
	}
	
	public static void hideProgressDialog()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) 
		{
			dismissHUD ();
		}
	}

	/// <summary>
	/// Off iOS the answer is always false, so a caller on another platform sees the device as
	/// offline even when it is connected.
	/// </summary>
	public static bool NetworkConnected()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return IsInternetConnected();
		}
		return false;
	}
	
	public static void showLeadBoltInter()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			showInterstitialLeadbolt();
		}
	}
	
	/// <summary>
	/// StoreKitManager uses this for its purchase and restore confirmations; on other platforms the
	/// message is dropped without any error.
	/// </summary>
	public static void showMessageDialog(string message)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			showDialog (message);
		}
	}
	
	public static void savePhotoToGallery()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			savePhoto();
		}
	}

	public static void showAlert()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			showAlertLeadbolt();
		}
	}
}
