/*
 * Drives the final-scene toolbar: screenshots, Facebook photo posting and a few scene helpers,
 * calling native Android methods through GameManager.obj. The Facebook path runs FB.Init, then
 * OnInitComplete, which hides the toolbar and logs in. LoginCallback uploads a screenshot, and
 * Callback hides the wait dialog, logs out and reports the result. The toolbar is the "buttons"
 * object cached in Start, and disableButtons and enableButtons toggle it around each operation.
 */
using Facebook;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FSCMainScript : MonoBehaviour
{
	private static FSCMainScript instance;

	public string ApiQuery = string.Empty;

	private GameObject BtnHome;

	private GameObject BtnReplay;

	private GameObject BtnCapture;

	private GameObject BtnFacebook;

	private GameObject toolbox;

	public GameObject btn;

	private bool once;

	private Vector3 screenPoint;

	private Vector3 offset;

	/// <summary>
	/// Lazy lookup: the first access searches the scene and caches the result, which stays null if
	/// no instance exists.
	/// </summary>
	public static FSCMainScript Instance
	{
		get
		{
			if (FSCMainScript.instance == null)
			{
				FSCMainScript.instance = (FSCMainScript)UnityEngine.Object.FindObjectOfType(typeof(FSCMainScript));
			}
			return FSCMainScript.instance;
		}
	}

	private void Start()
	{
		this.toolbox = GameObject.Find("buttons");
		// Prepares GameManager.obj; the native calls below also call loadAndroidNative first
		// before using it.
		GameManager.Instance.loadAndroidNative();
	}

	/// <summary>
	/// Slides FinalSceneObject out to a scene-dependent x and hides btn for about 5.5 s, then moves
	/// the object back and restores btn.
	/// </summary>
	private IEnumerator onBtn()
	{
		this.btn.SetActive(false);
		if (Application.loadedLevelName.Contains("FridgeScene"))
		{
			iTween.MoveTo(GameObject.Find("FinalSceneObject"), iTween.Hash(new object[]
			{
				"x",
				0.9f,
				"time",
				0.5f
			}));
		}
		else
		{
			iTween.MoveTo(GameObject.Find("FinalSceneObject"), iTween.Hash(new object[]
			{
				"x",
				-1.39f,
				"time",
				0.5f
			}));
		}
		yield return new WaitForSeconds(5f);
		if (Application.loadedLevelName.Contains("FridgeScene"))
		{
			iTween.MoveTo(GameObject.Find("FinalSceneObject"), iTween.Hash(new object[]
			{
				"x",
				2.423413f,
				"time",
				0.5f
			}));
		}
		else
		{
			iTween.MoveTo(GameObject.Find("FinalSceneObject"), iTween.Hash(new object[]
			{
				"x",
				0f,
				"time",
				0.5f
			}));
		}
		yield return new WaitForSeconds(0.5f);
		this.btn.SetActive(true);
		yield break;
	}

	private void Update()
	{
	}

	public void FacebookButtonUp()
	{
		GameManager.Instance.isDialogVisible = false;
		Debug.Log("hello");
		GameManager.Instance.loadAndroidNative();
		// The button only asks the native side whether the network is online; nothing here starts
		// the Facebook flow directly.
		GameManager.Instance.obj.Call("isNetworkOnline", new object[0]);
		FlurryAgent.Instance.logEvent(AppConstants.FLURRY_FACEBOOK);
	}

	public void CaptureButtonUp()
	{
		// Skips the capture while a dialog is showing but still logs the analytics event.
		if (!GameManager.Instance.isDialogVisible)
		{
			Debug.Log("hello");
			this.CaptureScreen();
		}
		FlurryAgent.Instance.logEvent(AppConstants.FLURRY_CAPTURE);
	}

	private void CallFBInit()
	{
		FB.Init(new InitDelegate(this.OnInitComplete), new HideUnityDelegate(this.OnHideUnity), null);
	}

	private void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		this.disableButtons();
		this.CallFBLogin();
	}

	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}

	private void CallFBLogin()
	{
		FB.Login("email,publish_actions", new FacebookDelegate(this.LoginCallback));
	}

	/// <summary>
	/// Both branches show the toolbar again. On success the upload coroutine starts and the native
	/// wait dialog stays up until Callback hides it.
	/// </summary>
	private void LoginCallback(FBResult result)
	{
		if (FB.IsLoggedIn)
		{
			base.StartCoroutine(this.TakeScreenshot());
			GameManager.Instance.obj.Call("showWaitDialog", new object[0]);
			this.enableButtons();
		}
		else
		{
			this.enableButtons();
			Debug.Log("The use is not logged in properly **");
		}
		Debug.Log("LoginCallback****** Called****");
	}

	private IEnumerator TakeScreenshot()
	{
		// ReadPixels needs a finished frame, so the read waits for the end of the current frame.
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		// The screen is read into an RGB24 texture, encoded as PNG, and the texture is destroyed
		// once its bytes are taken.
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
		tex.Apply();
		byte[] screenshot = tex.EncodeToPNG();
		UnityEngine.Object.Destroy(tex);
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField("message", "Ever wondered what happens at the Ear doctor’s? So why don’t you accompany the EAR SURGERY DOCTOR to the clinic to see how he helps patients hear better!\nhttps://play.google.com/store/apps/details?id=com.example.ear.surgery.doctor");
		FB.API("me/photos", HttpMethod.POST, new FacebookDelegate(this.Callback), wwwForm);
		yield break;
	}

	private void Callback(FBResult result)
	{
		// Hides the wait dialog and logs out before checking the result, so every outcome ends the
		// session.
		GameManager.Instance.obj.Call("hideWaitDialog", new object[0]);
		this.CallFBLogout();
		if (result.Error != null)
		{
			Debug.Log("Error Response:\n" + result.Error);
		}
		else if (!this.ApiQuery.Contains("/picture"))
		{
			Debug.Log("Success Response:\n" + result.Text);
			GameManager.Instance.obj.Call("showToast", new object[]
			{
				"Photo posted successfully !"
			});
			GSSdk.Instance.LogScreen("Photo posted successfully");
		}
		else
		{
			Debug.Log("Success Response:\n");
		}
	}

	private void CallFBLogout()
	{
		FB.Logout();
	}

	public void disableButtons()
	{
		this.toolbox.SetActive(false);
	}

	public void enableButtons()
	{
		Debug.Log("btn visible");
		this.toolbox.SetActive(true);
	}

	public void CaptureScreen()
	{
		Debug.Log("hello");
		this.disableButtons();
		GameManager.Instance.loadAndroidNative();
		GameManager.Instance.obj.Call("showProgressDialog", new object[0]);
		string filename = "screenshot.png";
		// The file goes to the app's persistent data path, which is the folder screenShotCapture
		// passes to the native savePhoto.
		Application.CaptureScreenshot(filename);
		GSSdk.Instance.LogScreen("Capture");
		Debug.Log("Application Data-->" + Application.persistentDataPath);
	}

	public void screenShotCapture()
	{
		Debug.Log("call back  of capture screenshot");
		GameManager.Instance.loadAndroidNative();
		GameManager.Instance.obj.Call("savePhoto", new object[]
		{
			Application.persistentDataPath
		});
		GameManager.Instance.loadAndroidNative();
		GameManager.Instance.obj.Call("showToast", new object[]
		{
			"Wallpaper personalized successfully !"
		});
		this.enableButtons();
	}

	public void AddMask(float x, float y)
	{
		// Only points inside this fixed world rectangle stamp a copy of DepthMask. The eating
		// sound starts only if it is not already playing, so rapid calls don't restart it.
		if (x > -1.549063 && x < 1.986897 && y < 3.704161 && y > -2.551768)
		{
			Debug.Log("eating");
			UnityEngine.Object.Instantiate(GameObject.Find("DepthMask"), new Vector3(x, y, 0f), Quaternion.identity);
			if (!GameObject.Find("EatSound").audio.isPlaying)
			{
				GameObject.Find("EatSound").audio.Play();
			}
		}
	}

	private void eventHandler(int i)
	{
		if (i == 1)
		{
			// Loading level 1 first destroys the background music object.
			UnityEngine.Object.Destroy(GameObject.Find("bgSound"));
		}
		Application.LoadLevel(i);
	}
}
