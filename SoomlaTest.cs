using UnityEngine;
using Soomla;
using Soomla.Store;

/// <summary>
/// The game's store: the goods in the order SSTouchScript buys them (0 remove ads, 1 second
/// level, 2 fourth level), and the unlock of each purchase that the store reports.
/// </summary>
public class SoomlaTest : MonoBehaviour
{
	public static VirtualItem[] goods = {
		new VirtualItem (AppConstants.STORE_REMOVEADS),
		new VirtualItem (AppConstants.STORE_UNLOCK_SECOND_LEVEL),
		new VirtualItem (AppConstants.STORE_UNLOCK_FORTH_LEVEL)
	};

	void Start ()
	{
		StoreEvents.OnItemPurchased += onItemPurchased;
	}

	void onItemPurchased (VirtualItem item)
	{
		if (item.ItemId.Equals (AppConstants.STORE_REMOVEADS))
		{
			Utils.removeads ();
		}
		else if (item.ItemId.Equals (AppConstants.STORE_UNLOCK_SECOND_LEVEL))
		{
			Utils.unlock2ndLevel ();
		}
		else if (item.ItemId.Equals (AppConstants.STORE_UNLOCK_FORTH_LEVEL))
		{
			Utils.unlock4thLevel ();
		}
	}
}
