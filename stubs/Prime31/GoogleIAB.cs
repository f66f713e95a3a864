// Stand-in for the Prime31 Google Play billing plugin; no billing service is reached. Every
// product is unpaid unless a test's own call adds it to paidProducts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
	}

	public static class GoogleIABManager
	{
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	public static class GoogleIAB
	{
		// Set only by a test's own call; the player and no setting ever add to it.
		public static HashSet<string> paidProducts = new HashSet<string>();

		public static void init(string publicKey)
		{
		}

		// Lists the paid products among the skus asked for, and a GoogleSkuInfo for each sku.
		public static void queryInventory(string[] skus)
		{
			GoogleIABManager.queryInventorySucceededEvent?.Invoke(
				skus.Where(paidProducts.Contains).Select(s => new GooglePurchase { productId = s }).ToList(),
				skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
		}

		public static void purchaseProduct(string sku)
		{
			if (paidProducts.Contains(sku))
			{
				GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
				return;
			}
			Console.WriteLine("purchase failed: " + sku + " is not paid");
			GoogleIABManager.purchaseFailedEvent?.Invoke(sku + " is not paid", 6);
		}
	}

	public static class Utils
	{
		// Prints each item of a list.
		public static void logObject(object list)
		{
			foreach (object item in (IEnumerable)list)
				Console.WriteLine(JsonSerializer.Serialize(item, item.GetType(), new JsonSerializerOptions { IncludeFields = true }));
		}
	}
}
