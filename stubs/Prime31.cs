// Stand-in for the Prime31 Google In-App Billing plugin, written from the calls the game scripts make.
// It never talks to a store and always answers unpaid: no purchases are owned and every purchase fails.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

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

	// Events are plain static delegate fields so that a test can also raise them.
	public static class GoogleIABManager
	{
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	public static class GoogleIAB
	{
		const int BillingUnavailable = 3;

		public static void init(string key)
		{
			UnityEngine.Debug.Log("GoogleIAB: init (stand-in, billing always unpaid)");
		}

		// Reports an inventory with no purchases and no sku details.
		public static void queryInventory(string[] skus)
		{
			UnityEngine.Debug.Log("GoogleIAB: queryInventory " + (skus == null ? 0 : skus.Length) + " skus, reporting no purchases");
			Action<List<GooglePurchase>, List<GoogleSkuInfo>> handler = GoogleIABManager.queryInventorySucceededEvent;
			if (handler != null)
				handler(new List<GooglePurchase>(), new List<GoogleSkuInfo>());
		}

		// Every purchase fails.
		public static void purchaseProduct(string sku, string payload)
		{
			string message = "purchase of " + sku + " refused: billing is not available in this stand-in";
			UnityEngine.Debug.Log("GoogleIAB: purchaseProduct " + sku + " failed");
			Action<string, int> handler = GoogleIABManager.purchaseFailedEvent;
			if (handler != null)
				handler(message, BillingUnavailable);
		}
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			UnityEngine.Debug.Log(Describe(obj));
		}

		// A list is logged as its count, then one line per item.
		static string Describe(object obj)
		{
			ICollection collection = obj as ICollection;
			if (collection == null)
				return obj == null ? "null" : obj.ToString();
			StringBuilder sb = new StringBuilder();
			sb.Append(obj.GetType().Name).Append(" count: ").Append(collection.Count);
			foreach (object item in collection)
				sb.Append("\n  ").Append(item);
			return sb.ToString();
		}
	}
}
