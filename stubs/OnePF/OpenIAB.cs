// Stand-in for OpenIAB billing: billing is supported, and every purchase answers unpaid; nothing is ever sold.
namespace OnePF
{
	public static class OpenIAB
	{
		// The answer code of a purchase the player did not pay for.
		const int Unpaid = 1;

		// The stand-in's store takes every SKU as it is.
		public static void mapSku(string sku, string storeName, string storeSku)
		{
		}

		public static void init(Options options)
		{
			OpenIABEventManager.RaiseBillingSupported();
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			OpenIABEventManager.RaisePurchaseFailed(Unpaid, "UNPAID: " + sku);
		}

		// The store sold nothing, so it owns nothing to consume.
		public static void consumeProduct(Purchase purchase)
		{
			OpenIABEventManager.RaiseConsumePurchaseFailed("Item not owned: " + purchase.Sku);
		}
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
	}
}
