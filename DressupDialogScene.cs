/*
 * Runs the dress-up item picker. Update waits for GameManager.isStickerDialogClicked, hides the
 * shared "buttons" object, records the scene object named by s_DialogObjectName in itemObj, then
 * loadDialog builds a background, a close cross and a grid of item sprites as children, with lock
 * overlays taken from PlayerPrefs flags. A tap on an item either loads level 7 for a locked item
 * or retextures itemObj, stores the choice in GameManager and plays a sparkle sound. Both item
 * taps and the cross clear every child through destroyChilds, which shows the buttons again. The
 * category string decides the prefix, layout, scale and lock key at every step.
 */
using System;
using System.Collections;
using UnityEngine;

public class DressupDialogScene : MonoBehaviour
{
	public tk2dSpriteCollectionData collection;

	private tk2dSprite bgSprite;

	private tk2dSprite crossSprite;

	private string gameObjName;

	private GameObject dialogBgGO;

	private GameObject dialogCrossGO;

	private GameObject sparkles;

	private GameObject sparklesSound;

	public int sortOrder;

	private float startX;

	private float startY;

	private float horPad;

	private float verPad;

	private int rows;

	private int cols;

	private ArrayList ItemList;

	private int numberofElements;

	private bool itemsFinished;

	private float xIncrement;

	private GameObject mParentGm;

	public static Vector2 itemPos;

	public static GameObject itemObj;

	private GameObject buttonClickSoundObject;

	private GameObject BtnNext;

	private tk2dSprite _SBanadage;

	private void Start()
	{
		// Caches the toolbar in GameManager so DisableButtons and EnableButtons can toggle it;
		// both dereference it, so this must run before any dialog opens.
		GameManager.Instance.buttonsBandage = GameObject.Find("buttons");
	}

	/// <summary>
	/// num is the 1-based grid index that loadDialog stores in each button's nameOfParent. For
	/// example, a tap on the third clothes item reads "CHECK_CLOTH_3_LOCKED". Only the branch that
	/// matches the category runs, and an unknown category leaves the dialog open.
	/// </summary>
	private void clickOnItem(int num)
	{
		if (GameManager.Instance.s_DialogObjectName.Equals("clothes"))
		{
			if (PlayerPrefsX.GetBool("CHECK_CLOTH_" + num + "_LOCKED", false))
			{
				// A locked item closes the dialog and switches to level 7 instead of applying the
				// item.
				this.DestroyMainObject();
				this.destroyChilds();
				Application.LoadLevel(7);
			}
			else
			{
				// Applies the item to itemObj first, then removes the dialog and shows the buttons
				// again.
				this.addSelectedItem(num);
				this.destroyChilds();
			}
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("stick"))
		{
			if (PlayerPrefsX.GetBool("CHECK_STICK_" + num + "_LOCKED", false))
			{
				this.DestroyMainObject();
				this.destroyChilds();
				Application.LoadLevel(7);
			}
			else
			{
				this.addSelectedItem(num);
				this.destroyChilds();
			}
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("naclaces"))
		{
			if (PlayerPrefsX.GetBool("CHECK_NACLACES_" + num + "_LOCKED", false))
			{
				this.DestroyMainObject();
				this.destroyChilds();
				Application.LoadLevel(7);
			}
			else
			{
				this.addSelectedItem(num);
				this.destroyChilds();
			}
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("tiara"))
		{
			if (PlayerPrefsX.GetBool("CHECK_TIARA_" + num + "_LOCKED", false))
			{
				this.DestroyMainObject();
				this.destroyChilds();
				Application.LoadLevel(7);
			}
			else
			{
				this.addSelectedItem(num);
				this.destroyChilds();
			}
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("wings"))
		{
			if (PlayerPrefsX.GetBool("CHECK_WINGS_" + num + "_LOCKED", false))
			{
				this.DestroyMainObject();
				this.destroyChilds();
				Application.LoadLevel(7);
			}
			else
			{
				this.addSelectedItem(num);
				this.destroyChilds();
			}
		}
	}

	private void DisableButtons()
	{
		GameManager.Instance.buttonsBandage.SetActive(false);
	}

	private void crossButtonClicked()
	{
		this.destroyChilds();
		this.EnableButtons();
	}

	private void Update()
	{
		// The flag is cleared before anything else, so each request builds exactly one dialog.
		if (GameManager.Instance.isStickerDialogClicked)
		{
			GameManager.Instance.isStickerDialogClicked = false;
			this.DisableButtons();
			// itemObj must be set before an item can be picked, because addSelectedItem retextures
			// it; GameObject.Find returns null if no active object has the category name.
			DressupDialogScene.itemPosition(GameObject.Find(GameManager.Instance.s_DialogObjectName));
			this.loadDialog();
		}
	}

	/// <summary>
	/// Builds the sprite name from a category prefix and the number, for example wings 3 gives
	/// "Wing (3)" and clothes 2 gives "bp2". It then writes the number to both i_selectedItem and
	/// the category's own GameManager field.
	/// </summary>
	public void addSelectedItem(int pItemNumber)
	{
		GameManager.Instance.i_selectedItem = pItemNumber;
		Debug.Log("item NUmber" + pItemNumber);
		GameManager.Instance.b_itemSelected = true;
		if (GameManager.Instance.s_DialogObjectName.Equals("clothes"))
		{
			DressupDialogScene.itemObj.GetComponent<tk2dSprite>().SetSprite(DressupDialogScene.itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bp" + GameManager.Instance.i_selectedItem));
			GameManager.Instance.selecteddress = pItemNumber;
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("stick"))
		{
			DressupDialogScene.itemObj.GetComponent<tk2dSprite>().SetSprite(DressupDialogScene.itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Magic wand (" + GameManager.Instance.i_selectedItem + ")"));
			GameManager.Instance.selectedStick = pItemNumber;
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("naclaces"))
		{
			DressupDialogScene.itemObj.GetComponent<tk2dSprite>().SetSprite(DressupDialogScene.itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("nacles (" + GameManager.Instance.i_selectedItem + ")"));
			GameManager.Instance.selectednacles = pItemNumber;
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("tiara"))
		{
			DressupDialogScene.itemObj.GetComponent<tk2dSprite>().SetSprite(DressupDialogScene.itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tiara (" + GameManager.Instance.i_selectedItem + ")"));
			GameManager.Instance.selectedtiara = pItemNumber;
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("wings"))
		{
			DressupDialogScene.itemObj.GetComponent<tk2dSprite>().SetSprite(DressupDialogScene.itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Wing (" + GameManager.Instance.i_selectedItem + ")"));
			GameManager.Instance.selectedwing = pItemNumber;
		}
		// The renderer is switched on so that the target appears even if it was hidden before any
		// choice.
		DressupDialogScene.itemObj.renderer.enabled = true;
		// The int overload of Random.Range excludes its upper bound, so this picks SPARKLE1,
		// SPARKLE2 or SPARKLE3; one object of each name must exist.
		GameObject.Find("SPARKLE" + UnityEngine.Random.Range(1, 4)).audio.Play();
	}

	public void loadDialog()
	{
		// The background and the cross are parented to this object so that destroyChilds removes
		// them along with the items.
		this.dialogBgGO = new GameObject("bgDialog");
		this.dialogCrossGO = new GameObject("crossDialog");
		this.dialogBgGO.transform.parent = base.gameObject.transform;
		this.dialogCrossGO.transform.parent = base.gameObject.transform;
		this.bgSprite = this.dialogBgGO.AddComponent<tk2dSprite>();
		this.crossSprite = this.dialogCrossGO.AddComponent<tk2dSprite>();
		this.bgSprite.Collection = this.collection;
		this.crossSprite.Collection = this.collection;
		this.crossSprite.spriteId = 25;
		this.bgSprite.SetSprite(this.bgSprite.Collection.GetSpriteIdByName("dlg_box"));
		this.crossSprite.SetSprite(this.crossSprite.Collection.GetSpriteIdByName("cross"));
		// Dialogbtn is attached by type name, and its touch-down event closes the dialog.
		Dialogbtn crossButton = (Dialogbtn)this.dialogCrossGO.AddComponent("Dialogbtn");
		crossButton.TouchDown_Click_Event += new Action(this.crossButtonClicked);
		// Layering: with sortOrder 50 the background gets 48, the cross 49, the items 50 and the
		// lock overlays a fixed 51, so locks draw over items.
		this.bgSprite.SortingOrder = this.sortOrder - 2;
		this.crossSprite.SortingOrder = this.sortOrder - 1;
		this.bgSprite.transform.position = new Vector3(0f, 0f);
		this.bgSprite.scale = new Vector2(1f, 1f);
		this.crossSprite.transform.position = new Vector3(0f, -1.9f);
		// Each category sets its sprite-name prefix and grid origin, padding and size. startY is
		// reassigned here on every opening because the layout loop below subtracts from it.
		if (GameManager.Instance.s_DialogObjectName.Equals("clothes"))
		{
			this.gameObjName = "bp";
			this.startX = -0.670733f;
			this.startY = 1.333227f;
			this.horPad = 1f;
			this.verPad = 0.7f;
			this.rows = 3;
			this.cols = 2;
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("stick"))
		{
			this.gameObjName = "Magic wand (";
			this.startX = -0.770733f;
			this.startY = 1.533227f;
			this.horPad = 1f;
			this.verPad = 0.7f;
			this.rows = 3;
			this.cols = 2;
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("naclaces"))
		{
			this.gameObjName = "nacles (";
			this.startX = -0.770733f;
			this.startY = 1.333227f;
			this.horPad = 1f;
			this.verPad = 0.8f;
			this.rows = 3;
			this.cols = 2;
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("tiara"))
		{
			this.gameObjName = "Tiara (";
			this.startX = -0.770733f;
			this.startY = 1.333227f;
			this.horPad = 1f;
			this.verPad = 0.8f;
			this.rows = 3;
			this.cols = 2;
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("wings"))
		{
			this.gameObjName = "Wing (";
			this.startX = -0.770733f;
			this.startY = 1.533227f;
			this.horPad = 1f;
			this.verPad = 1f;
			this.rows = 3;
			this.cols = 2;
		}
		this.ItemList = new ArrayList();
		// rows * cols items are created, six for every category here, named prefix plus index
		// starting at 1.
		for (int i = 1; i <= this.rows * this.cols; i++)
		{
			GameObject item = new GameObject(this.gameObjName + i);
			item.transform.parent = base.gameObject.transform;
			tk2dSprite itemSprite = item.AddComponent<tk2dSprite>();
			Dialogbtn itemButton = (Dialogbtn)item.AddComponent("Dialogbtn");
			// The index travels back through the button event as clickOnItem's num.
			itemButton.nameOfParent = i;
			itemButton.TouchDown_Click_Event_with_int_params += new Action<int>(this.clickOnItem);
			itemSprite.Collection = this.collection;
			itemSprite.spriteId = i;
			// Default scale is 0.25; the category checks below replace it, and clothes keeps the
			// default.
			itemSprite.scale = new Vector2(0.25f, 0.25f);
			if (GameManager.Instance.s_DialogObjectName.Equals("stick"))
			{
				itemSprite.scale = new Vector2(0.5f, 0.5f);
			}
			if (GameManager.Instance.s_DialogObjectName.Equals("naclaces"))
			{
				itemSprite.scale = new Vector2(1f, 1f);
			}
			if (GameManager.Instance.s_DialogObjectName.Equals("tiara"))
			{
				itemSprite.scale = new Vector2(0.5f, 0.5f);
			}
			if (GameManager.Instance.s_DialogObjectName.Equals("wings"))
			{
				itemSprite.scale = new Vector2(0.2f, 0.2f);
			}
			itemSprite.SetSprite(itemSprite.Collection.GetSpriteIdByName(this.gameObjName + i));
			if (GameManager.Instance.s_DialogObjectName.Equals("toppings"))
			{
				itemSprite.SetSprite(itemSprite.Collection.GetSpriteIdByName(this.gameObjName + i));
			}
			itemSprite.SortingOrder = this.sortOrder;
			// ItemList keeps the sprites in creation order, which the grid loop relies on to place
			// index j * cols + k.
			this.ItemList.Add(itemSprite);
			// Lock overlays become children of the item and sit at the world origin like the new
			// item. They therefore keep a zero offset and follow the item when the grid loop moves
			// it.
			if (GameManager.Instance.s_DialogObjectName.Equals("clothes") && PlayerPrefsX.GetBool("CHECK_CLOTH_" + i + "_LOCKED", false))
			{
				GameObject lockObject = new GameObject("lock");
				lockObject.transform.parent = item.transform;
				tk2dSprite lockSprite = lockObject.AddComponent<tk2dSprite>();
				lockSprite.Collection = this.collection;
				lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
				lockSprite.transform.position = new Vector3(0f, 0f, 0f);
				// The z scale of 0 flattens the overlay on the depth axis only; x and y stay at
				// full size.
				lockSprite.transform.localScale = new Vector3(1f, 1f, 0f);
				lockSprite.SortingOrder = 51;
			}
			if (GameManager.Instance.s_DialogObjectName.Equals("stick") && PlayerPrefsX.GetBool("CHECK_STICK_" + i + "_LOCKED", false))
			{
				GameObject lockObject = new GameObject("lock");
				lockObject.transform.parent = item.transform;
				tk2dSprite lockSprite = lockObject.AddComponent<tk2dSprite>();
				lockSprite.Collection = this.collection;
				lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
				lockSprite.transform.position = new Vector3(0f, 0f, 0f);
				lockSprite.transform.localScale = new Vector3(1f, 1f, 0f);
				lockSprite.SortingOrder = 51;
			}
			if (GameManager.Instance.s_DialogObjectName.Equals("naclaces") && PlayerPrefsX.GetBool("CHECK_NACLACES_" + i + "_LOCKED", false))
			{
				GameObject lockObject = new GameObject("lock");
				lockObject.transform.parent = item.transform;
				tk2dSprite lockSprite = lockObject.AddComponent<tk2dSprite>();
				lockSprite.Collection = this.collection;
				lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
				lockSprite.transform.position = new Vector3(0f, 0f, 0f);
				lockSprite.transform.localScale = new Vector3(1f, 1f, 0f);
				lockSprite.SortingOrder = 51;
			}
			if (GameManager.Instance.s_DialogObjectName.Equals("wings") && PlayerPrefsX.GetBool("CHECK_WINGS_" + i + "_LOCKED", false))
			{
				GameObject lockObject = new GameObject("lock");
				lockObject.transform.parent = item.transform;
				tk2dSprite lockSprite = lockObject.AddComponent<tk2dSprite>();
				lockSprite.Collection = this.collection;
				lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
				lockSprite.transform.position = new Vector3(0f, 0f, 0f);
				lockSprite.transform.localScale = new Vector3(1f, 1f, 0f);
				lockSprite.SortingOrder = 51;
			}
			if (GameManager.Instance.s_DialogObjectName.Equals("tiara") && PlayerPrefsX.GetBool("CHECK_TIARA_" + i + "_LOCKED", false))
			{
				GameObject lockObject = new GameObject("lock");
				lockObject.transform.parent = item.transform;
				tk2dSprite lockSprite = lockObject.AddComponent<tk2dSprite>();
				lockSprite.Collection = this.collection;
				lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
				lockSprite.transform.position = new Vector3(0f, 0f, 0f);
				lockSprite.transform.localScale = new Vector3(1f, 1f, 0f);
				lockSprite.SortingOrder = 51;
			}
			// Counts created items; the layout loop stops placing once its index reaches this
			// count.
			this.numberofElements++;
		}
		// Every cell is sized from the first item's bounds, so the grid assumes all items are
		// about the same size.
		float itemWidth = ((tk2dSprite)this.ItemList[0]).GetBounds().size.x;
		float itemHeight = ((tk2dSprite)this.ItemList[0]).GetBounds().size.y;
		// Row-major placement. For clothes with item width w and height h, row 0 is at y 1.333227
		// with x -0.670733 and -0.670733 + w + 1. Each later row moves down by h + 0.7.
		for (int j = 0; j < this.rows; j++)
		{
			this.xIncrement = this.startX;
			for (int k = 0; k < this.cols; k++)
			{
				if (j * this.cols + k < this.numberofElements)
				{
					((tk2dSprite)this.ItemList[j * this.cols + k]).transform.position = new Vector3(this.xIncrement, this.startY);
					this.xIncrement += itemWidth + this.horPad;
				}
				else
				{
					this.itemsFinished = true;
					break;
				}
			}
			if (this.itemsFinished)
			{
				break;
			}
			this.startY -= itemHeight + this.verPad;
		}
		base.gameObject.transform.Translate(new Vector3(0f, 0f, 0f));
	}

	public void destroyChilds()
	{
		// Object.Destroy takes effect at the end of the frame, so the children keep their indices
		// while this loop walks the cached count.
		int childCount = base.gameObject.transform.childCount;
		if (childCount != 0)
		{
			for (int i = 0; i < childCount; i++)
			{
				UnityEngine.Object.Destroy(base.transform.GetChild(i).gameObject);
				if (this.ItemList != null)
				{
					this.ItemList.Clear();
				}
			}
		}
		// Runs even when there were no children, so the toolbar is always shown again.
		this.EnableButtons();
	}

	/// <summary>
	/// Stores the target in a static field, so all instances share it.
	/// </summary>
	public static void itemPosition(GameObject obj)
	{
		DressupDialogScene.itemObj = obj;
	}

	private void EnableButtons()
	{
		GameManager.Instance.buttonsBandage.SetActive(true);
	}

	private void DestroyMainObject()
	{
	}

	private IEnumerator startStars()
	{
		GameObject.Find("comp" + UnityEngine.Random.Range(1, 3)).audio.Play();
		GameObject.Find("newStar1").particleSystem.Play();
		iTween.MoveTo(GameObject.Find("newStar1"), iTween.Hash(new object[]
		{
			"path",
			iTweenPath.GetPath("path1"),
			"time",
			3f,
			"easeType",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(5f);
		GameObject.Find("newStar1").particleSystem.Stop();
		yield break;
	}
}
