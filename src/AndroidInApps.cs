/*
 * Sets up Google Play billing through Prime31 when the component starts and turns ownership of two
 * products into PlayerPrefs values. Start subscribes the handlers, then queries inventory for both
 * SKUs. Purchases from that query, or new ones, set NoAdsBuy to 1 or TotalUnlockedLevels to 20. A
 * failed purchase starts a fresh inventory query.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;
public class AndroidInApps : MonoBehaviour
{
	/// <summary>
	/// Set in Start, so it holds the most recently started instance.
	/// </summary>
	public static AndroidInApps obj;
	// Use this for initialization
	void Start () {

		obj = this;
		string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		GoogleIAB.init( key );
		// Handlers are attached before queryInventory is called, so its result reaches them.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		var skus = new string[]
		{
			"com.world.wrestling.rowdy.revolution.noads",
			"com.world.wrestling.rowdy.revolution.unlocklevels"
		};
		GoogleIAB.queryInventory( skus );
	}
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		if(purchase.productId == "com.world.wrestling.rowdy.revolution.noads")
		{
			PlayerPrefs.SetInt ("NoAdsBuy",1);
		}
		if(purchase.productId == "com.world.wrestling.rowdy.revolution.unlocklevels")
		{
			// Writes 20 outright instead of adding, so repeated purchase or restore events leave
			// the same value.
			PlayerPrefs.SetInt ("TotalUnlockedLevels",20);
		}
	}


	void purchaseFailedEvent( string error, int errorCode )
	{

		var skus = new string[]
		{
			"com.world.wrestling.rowdy.revolution.noads",
			"com.world.wrestling.rowdy.revolution.unlocklevels"
		};
		// A new query lets the inventory handler apply any purchase the account already owns.
		GoogleIAB.queryInventory( skus );
	}
	void queryInventoryFailedEvent( string error )
	{
	}
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		foreach(var p in purchases)
		{
			if(p.productId == "com.world.wrestling.rowdy.revolution.noads")
			{
				PlayerPrefs.SetInt ("NoAdsBuy",1);
			}
			if(p.productId == "com.world.wrestling.rowdy.revolution.unlocklevels")
			{
				PlayerPrefs.SetInt ("TotalUnlockedLevels",20);
			}
		}
	}
}
