/*
 * Exposes the native purchase functions of the iOS build as public static methods. Only
 * canMakePayments checks the platform and returns false off iOS; the other four forward straight
 * to their extern, so they need an iPhone player to run.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class StoreKitBinding
{
	/// <summary>
	/// "__Internal" binds to symbols linked statically into the app itself rather than to a
	/// separate library.
	/// </summary>
	[DllImport("__Internal")]
	private static extern bool _canMakePayments();
	
	[DllImport("__Internal")]
	private static extern void _requestProductData( string formattedProductIDsString );
	
	[DllImport("__Internal")]
	private static extern void _requestProductsList();
	
	[DllImport("__Internal")]
	private static extern void _purchaseProduct( string productId );
	
	[DllImport("__Internal")]
	private static extern void _restoreCompletedTransactions();
	
	public static bool canMakePayments()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
			return _canMakePayments();
		else
			return false;
	}
	
	public static void requestProductData( string formattedProductIDsString )
	{
		_requestProductData( formattedProductIDsString );
		
	}
	
	public static void requestProductsList()
	{
		_requestProductsList();
		
	}
	
	public static void purchaseProduct( string productId )
	{
		_purchaseProduct( productId );
	}
	
	public static void restoreCompletedTransactions()
	{
		_restoreCompletedTransactions();
	}

}
