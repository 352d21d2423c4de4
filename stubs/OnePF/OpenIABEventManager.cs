// Stand-in for OpenIAB's event manager: the static events the billing answers through.
using System;

namespace OnePF
{
	public static class OpenIABEventManager
	{
		// Only billingSupportedEvent, purchaseFailedEvent and consumePurchaseFailedEvent are raised here; nothing here raises the others.
#pragma warning disable CS0067
		public static event Action billingSupportedEvent;
		public static event Action<string> billingNotSupportedEvent;
		public static event Action<Inventory> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;
		public static event Action<Purchase> purchaseSucceededEvent;
		public static event Action<int, string> purchaseFailedEvent;
		public static event Action<Purchase> consumePurchaseSucceededEvent;
		public static event Action<string> consumePurchaseFailedEvent;
		public static event Action<string> transactionRestoredEvent;
		public static event Action restoreSucceededEvent;
		public static event Action<string> restoreFailedEvent;
#pragma warning restore CS0067

		internal static void RaiseBillingSupported()
		{
			// Raised at once inside OpenIAB.init; the real billing answers later, once its store
			// setup has finished.
			if (billingSupportedEvent != null) billingSupportedEvent();
		}

		internal static void RaisePurchaseFailed(int errorCode, string error)
		{
			if (purchaseFailedEvent != null) purchaseFailedEvent(errorCode, error);
		}

		internal static void RaiseConsumePurchaseFailed(string error)
		{
			if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(error);
		}
	}
}
