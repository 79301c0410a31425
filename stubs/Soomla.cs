// Plain stand-in for the Soomla store (billing). It answers unpaid: BuyItem makes no purchase and
// RestoreTransactions gives nothing back. Only a test's own call to MarkPaid makes an item paid;
// the store then reports it bought through StoreEvents.OnItemPurchased.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public class VirtualItem
	{
		public string ItemId { get; private set; }

		public VirtualItem(string itemId) { ItemId = itemId; }
	}

	public static class StoreEvents
	{
		public static event Action<VirtualItem> OnItemPurchased;

		internal static void Purchased(string itemId)
		{
			Engine.Print("Soomla: purchased " + itemId);
			if (OnItemPurchased != null) OnItemPurchased(new VirtualItem(itemId));
		}

		/// <summary>A fresh start of the store: nobody listens and nothing is paid.</summary>
		internal static void Clear()
		{
			OnItemPurchased = null;
			StoreInventory.paid.Clear();
		}
	}

	public static class StoreInventory
	{
		internal static readonly HashSet<string> paid = new HashSet<string>();

		/// <summary>For tests only: the store's owner has been paid for the item.</summary>
		public static void MarkPaid(string itemId) { paid.Add(itemId); }

		public static void BuyItem(string itemId)
		{
			if (paid.Contains(itemId)) StoreEvents.Purchased(itemId);
			else Engine.Print("Soomla: BuyItem " + itemId + ": not paid, no purchase");
		}
	}

	public static class SoomlaStore
	{
		public static void RestoreTransactions()
		{
			Engine.Print("Soomla: RestoreTransactions");
			foreach (string itemId in new List<string>(StoreInventory.paid)) StoreEvents.Purchased(itemId);
		}
	}
}
