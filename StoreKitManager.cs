/*
 * Receives store outcomes as methods taking one string each: load, purchase and restore results
 * are logged, and a successful purchase becomes saved unlocks. productsPurchaseSuccessEvent
 * matches the product ID against AppConstants store IDs and calls the matching Utils unlock
 * method. It then shows a confirmation through TestingSDK unless
 * GameManager.Instance.restoreButtonClicked is set.
 */
using UnityEngine;

public class StoreKitManager : MonoBehaviour
{
	// Developer Reference
	// http://developer.apple.com/library/mac/#documentation/NetworkingInternet/Conceptual/StoreKitGuide/Chapters/Introduction.html#//apple_ref/doc/uid/TP40008267
	public void productsLoadedSuccessEvent()
	{
		Debug.Log("productsLoadedSuccessEvent");
	}

	public void productsLoadingFailureEvent( string errorDescription )
	{
		Debug.Log("productsLoadingFailureEvent");
		Debug.Log(errorDescription);
	}

	public void productsPurchaseSuccessEvent( string productID )
	{
		Debug.Log("productsPurchaseSuccessEvent");
		Debug.Log("Product Id --> " + productID);
		// At most one branch runs and each comparison is exact and case-sensitive.
		// STORE_UNLOCK_ALL calls Utils.unlockAll, which clears all five dress-up sets. An ID that
		// matches no branch unlocks nothing, and a null productID throws on this line.
		if (productID.Equals(AppConstants.STORE_UNLOCK_ALL))
		{
			Utils.unlockAll();
		}
		else if (productID.Equals(AppConstants.STORE_REMOVEADS))
		{
			Utils.removeads();
		}
		else if (productID.Equals(AppConstants.STORE_UNLOCK_SECOND_LEVEL))
		{
			Utils.unlock2ndLevel();
		}
		else if (productID.Equals(AppConstants.STORE_UNLOCK_STICK))
		{
			Utils.unlockStick();
		}
		else if (productID.Equals(AppConstants.STORE_UNLOCK_WINGS))
		{
			Utils.unlockWings();
		}
		else if (productID.Equals(AppConstants.STORE_UNLOCK_CROWN))
		{
			Utils.unlockTiara();
		}
		else if (productID.Equals(AppConstants.STORE_UNLOCK_DRESS))
		{
			Utils.unlockDress();
		}
		else if (productID.Equals(AppConstants.STORE_UNLOCK_NACLACES))
		{
			Utils.unlockNaclaces();
		}
        
        // The message follows any ID, matched or not, and is skipped only while the restore flag
        // is true.
        if (!GameManager.Instance.restoreButtonClicked)
        {
            TestingSDK.showMessageDialog("You have successfully purchased the item!");
        }
	}

	public void productsPurchaseFailureEvent( string errorDescription )
	{
		Debug.Log("productsPurchaseFailureEvent");
		Debug.Log(errorDescription);
        
	}
	
	public void productsRestoredEvent( string formatedListOfProductIDs )
	{
		Debug.Log("productsRestoredEvent called ");
		
			// Shown whatever the list argument holds, even when it is empty, and only on an iPhone
			// player because TestingSDK checks the platform.
			TestingSDK.showMessageDialog("You have successfully restored all purchased items !");
	}
	
	public void productsRestoreFailed( string errorDescription )
	{
		Debug.Log("productsRestoreFailedEvent");
		Debug.Log(errorDescription);
	}


}
