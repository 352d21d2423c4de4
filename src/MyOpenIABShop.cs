// this script will be placed on the game object in the shop scene

using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using OnePF;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour that runs in-app purchases through OpenIAB. It maps the product SKUs, starts
/// billing, and turns each successful purchase into saved ObscuredPrefs values and UI updates. It
/// listens to the static OpenIABEventManager events with two handler sets. The On* methods are
/// attached in Awake and removed in OnDestroy. The lower-case methods named after the events are
/// attached in OnEnable and removed in OnDisable. DebugLogText and GlobalTextGO are written with no
/// null check, so they must be assigned.
/// </summary>
public class MyOpenIABShop : MonoBehaviour
{
	/// <summary>
	/// Product identifiers sent to the store. The number in a constant's name is not the pack
	/// order: SKU8 is the 500 gold pack and SKU9 the 4500 one. OnPurchaseSucceded switches on these
	/// exact strings, and Start maps each one to the same id on the Google store, so a changed
	/// value must match the store product id.
	/// </summary>
	public const string SKU8 = "gold500";
	public const string SKU1 = "gold900";
	public const string SKU2 = "gold1500";
	public const string SKU3 = "gold2500";
	public const string SKU9 = "gold4500";
	public const string SKU4 = "gold10000";
	public const string SKU5 = "gold17500";
	public const string SKU6 = "gold27500";
	public const string SKU7 = "gold50000";
	/// <summary>
	/// Special-offer SKUs. Buying one sets NoCommercial and a named store flag instead of adding
	/// gold.
	/// </summary>
	public const string SKU10 = "specialedgar";
	public const string SKU11 = "specialcarlos";
	public const string SKU12 = "specialchristian";
	public const string SKU13 = "specialgaucho";
	public const string SKU14 = "specialbecks";
	public const string SKU15 = "specialleo";
	public const string SKU16 = "specialremi";
	public const string SKU17 = "specialibra";

	public const string gKeyPro = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	public const string googleKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

	/// <summary>
	/// Optional panel that gold purchases activate. Each gold case checks it for null first.
	/// </summary>
	public GameObject ThankYouBorderGO;
	/// <summary>
	/// Shared status label. When both handler sets write to it for the same event, the text written
	/// last stays visible.
	/// </summary>
	public Text DebugLogText;
	/// <summary>
	/// Decides which branch of Start adds the Google store key to the options.
	/// </summary>
	public bool FullVersionBool;
	/// <summary>
	/// Shows the new gold total right after a gold purchase is saved.
	/// </summary>
	public Text GlobalTextGO;
	/// <summary>
	/// Becomes true only when the billingSupportedEvent handler runs. A billing failure leaves it
	/// false.
	/// </summary>
	private bool _isInitialized;
	/// <summary>
	/// Must carry a SpecialOfferPopup component, because every special-offer case calls
	/// GetComponent on it and uses the result directly.
	/// </summary>
	public GameObject SpecialOfferGO;

	/// <summary>
	/// These subscriptions are made in Awake rather than OnEnable, so they stay attached while the
	/// object is disabled and purchases arriving then still grant rewards. OnDestroy removes them
	/// because the events are static and would otherwise keep calling a destroyed component.
	/// </summary>
	void Awake()
	{
		OpenIABEventManager.billingSupportedEvent += OnBillingSupported;
		OpenIABEventManager.billingNotSupportedEvent += OnBillingNotSupported;
		OpenIABEventManager.queryInventorySucceededEvent += OnQueryInventorySucceeded;
		OpenIABEventManager.queryInventoryFailedEvent += OnQueryInventoryFailed;
		OpenIABEventManager.purchaseSucceededEvent += OnPurchaseSucceded;
		OpenIABEventManager.purchaseFailedEvent += OnPurchaseFailed;
		OpenIABEventManager.consumePurchaseSucceededEvent += OnConsumePurchaseSucceeded;
		OpenIABEventManager.consumePurchaseFailedEvent += OnConsumePurchaseFailed;
		// The three restore events are handled only by this set. The OnEnable set has no restore
		// handlers.
		OpenIABEventManager.transactionRestoredEvent += OnTransactionRestored;
		OpenIABEventManager.restoreSucceededEvent += OnRestoreSucceeded;
		OpenIABEventManager.restoreFailedEvent += OnRestoreFailed;
	}

	/// <summary>
	/// OnEnable runs after Awake, so the lower-case handlers are added after the matching On*
	/// handlers. For the same event they run second, and any DebugLogText text they write replaces
	/// what the On* handler wrote.
	/// </summary>
	void billingSupportedEvent()
	{
		_isInitialized = true;
		Debug.Log("billingSupportedEvent");
	}

	void billingNotSupportedEvent(string error)
	{
		Debug.Log("billingNotSupportedEvent: " + error);
	}

	/// <summary>
	/// Shows the inventory's text form. A null inventory is only logged and leaves the label
	/// unchanged.
	/// </summary>
	void queryInventorySucceededEvent(Inventory inventory)
	{
		Debug.Log("queryInventorySucceededEvent: " + inventory);

		if(inventory != null)
		{
			DebugLogText.text = inventory.ToString();
		}
	}

	void queryInventoryFailedEvent(string error)
	{
		Debug.Log("queryInventoryFailedEvent: " + error);

		DebugLogText.text = error;
	}

	/// <summary>
	/// Logs and displays only. Gold and flags are granted in OnPurchaseSucceded, which has already
	/// run for the same event. The purchase must be non-null because ToString is called on it.
	/// </summary>
	void purchaseSucceededEvent(Purchase purchase)
	{
		Debug.Log("purchaseSucceededEvent: " + purchase);
		DebugLogText.text = "PURCHASED:" + purchase.ToString();
		
	}

	/// <summary>
	/// errorCode is not used here; only the message is shown.
	/// </summary>
	void purchaseFailedEvent(int errorCode, string errorMessage)
	{
		Debug.Log("purchaseFailedEvent: " + errorMessage);
		DebugLogText.text = "Purchase Failed: " + errorMessage;
		
	}

	/// <summary>
	/// Reports that the consumeProduct call made in OnPurchaseSucceded has completed.
	/// </summary>
	void consumePurchaseSucceededEvent(Purchase purchase)
	{
		Debug.Log("consumePurchaseSucceededEvent: " + purchase);
		DebugLogText.text = "CONSUMED: " + purchase.ToString();

	}

	void consumePurchaseFailedEvent(string error)
	{
		Debug.Log("consumePurchaseFailedEvent: " + error);
		DebugLogText.text = "Consume Failed: " + error;
		
	}
	
	#region BasicFunctions
	// Add needed things that get destroyed between scenes.
	void OnEnable()
	{
		// Paired with OnDisable so that each enable adds exactly one subscription per handler.
		// Without the removal, repeated enable cycles would stack duplicate handlers on the static
		// events.
		OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}

	// Remove the added things.
	void OnDisable()
	{
		OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	/// <summary>
	/// Mirrors the Awake subscriptions one for one, including the three restore events, so the
	/// static events never call into this object after it is destroyed.
	/// </summary>
	void OnDestroy()
	{
		OpenIABEventManager.billingSupportedEvent -= OnBillingSupported;
		OpenIABEventManager.billingNotSupportedEvent -= OnBillingNotSupported;
		OpenIABEventManager.queryInventorySucceededEvent -= OnQueryInventorySucceeded;
		OpenIABEventManager.queryInventoryFailedEvent -= OnQueryInventoryFailed;
		OpenIABEventManager.purchaseSucceededEvent -= OnPurchaseSucceded;
		OpenIABEventManager.purchaseFailedEvent -= OnPurchaseFailed;
		OpenIABEventManager.consumePurchaseSucceededEvent -= OnConsumePurchaseSucceeded;
		OpenIABEventManager.consumePurchaseFailedEvent -= OnConsumePurchaseFailed;
		OpenIABEventManager.transactionRestoredEvent -= OnTransactionRestored;
		OpenIABEventManager.restoreSucceededEvent -= OnRestoreSucceeded;
		OpenIABEventManager.restoreFailedEvent -= OnRestoreFailed;
	}
	#endregion

	/// <summary>
	/// Maps every SKU constant to the identical id on the Google store, puts a Google key into
	/// Options, and passes the options to OpenIAB.init. Whether billing works is reported later
	/// through the billing-supported or billing-not-supported event.
	/// </summary>
	void Start()
	{
		// Map SKUs to the same SKU for all stores for multiplatform shops
		OpenIAB.mapSku(SKU1, OpenIAB_Android.STORE_GOOGLE, SKU1);
		OpenIAB.mapSku(SKU2, OpenIAB_Android.STORE_GOOGLE, SKU2);
		OpenIAB.mapSku(SKU3, OpenIAB_Android.STORE_GOOGLE, SKU3);
		OpenIAB.mapSku(SKU4, OpenIAB_Android.STORE_GOOGLE, SKU4);
		OpenIAB.mapSku(SKU5, OpenIAB_Android.STORE_GOOGLE, SKU5);
		OpenIAB.mapSku(SKU6, OpenIAB_Android.STORE_GOOGLE, SKU6);
		OpenIAB.mapSku(SKU7, OpenIAB_Android.STORE_GOOGLE, SKU7);
		OpenIAB.mapSku(SKU8, OpenIAB_Android.STORE_GOOGLE, SKU8);
		OpenIAB.mapSku(SKU9, OpenIAB_Android.STORE_GOOGLE, SKU9);
		OpenIAB.mapSku(SKU10, OpenIAB_Android.STORE_GOOGLE, SKU10);
		OpenIAB.mapSku(SKU11, OpenIAB_Android.STORE_GOOGLE, SKU11);
		OpenIAB.mapSku(SKU12, OpenIAB_Android.STORE_GOOGLE, SKU12);
		OpenIAB.mapSku(SKU13, OpenIAB_Android.STORE_GOOGLE, SKU13);
		OpenIAB.mapSku(SKU14, OpenIAB_Android.STORE_GOOGLE, SKU14);
		OpenIAB.mapSku(SKU15, OpenIAB_Android.STORE_GOOGLE, SKU15);
		OpenIAB.mapSku(SKU16, OpenIAB_Android.STORE_GOOGLE, SKU16);
		OpenIAB.mapSku(SKU17, OpenIAB_Android.STORE_GOOGLE, SKU17);
		// Options carries the per-store keys. The if/else below adds the Google entry exactly
		// once.
		Options gOptions = new Options();

		// Change License Key for Full and No Commercial Version
		if(FullVersionBool == false)
		{
		gOptions.storeKeys.Add(OpenIAB_Android.STORE_GOOGLE, "YOUR_GOOGLE_PLAY_LICENSE_KEY");
		}
		else if(FullVersionBool == true)
		{
		gOptions.storeKeys.Add(OpenIAB_Android.STORE_GOOGLE, "YOUR_GOOGLE_PLAY_LICENSE_KEY");
		}

		// Transmit options and start the service
		OpenIAB.init(gOptions);
		
	}
	
	// Das Kaufen mittels der Shop-Scene
	public void kaufen(string sku)
	{
		// Only starts the purchase flow. The outcome arrives later through purchaseSucceededEvent
		// or purchaseFailedEvent. A SKU that matches no case in OnPurchaseSucceded grants nothing
		// and is never consumed.
		OpenIAB.purchaseProduct(sku, string.Empty);
	}


	#region BasicEventCodes
	/// <summary>
	/// The lower-case billing handlers only log, so the text set here stays visible.
	/// </summary>
	void OnBillingSupported()
	{
		DebugLogText.text = "Billing is supported";
	}

	void OnBillingNotSupported(string error)
	{
		DebugLogText.text = "Billing not supported: " + error;
	}

	// Hat der Spieler schon den vollen Vollbildcode gekauft?
	void OnQueryInventorySucceeded(Inventory inventory)
	{
		// A null inventory is reported with a leading newline. Otherwise, when the inventory is
		// non-null, queryInventorySucceededEvent runs afterwards and replaces this label with the
		// full inventory text.
		if(inventory != null)
		{
			List <string> ownedSkuList;
			ownedSkuList = inventory.GetAllOwnedSkus();
			foreach(string ownedSku in ownedSkuList)
			{
				// Only SKU1, the 900 gold pack, is looked for. A match changes the label but
				// writes no prefs.
				if(ownedSku.Equals(SKU1))
				{
					// PREMIUMCODE GEFUNDEN
					DebugLogText.text = "Premiumstatus gefunden:";
				}
			}
		}
		else
		{
			DebugLogText.text = "\nInventory is null";
		}
	}

	void OnQueryInventoryFailed(string error)
	{
		DebugLogText.text = "Query inventory failed: " + error;
	}

	/// <summary>
	/// Grants the reward for a purchase by switching on its SKU with exact string comparison. Gold
	/// packs read Gold from ObscuredPrefs, add the pack size, save and display the total, then
	/// consume the purchase so the same pack can be bought again. Special offers consume first and
	/// then set flags.
	/// </summary>
	void OnPurchaseSucceded(Purchase purchase)

	{
		switch(purchase.Sku)
		{
		case SKU1:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			// Gold 900
			int TmpGold1 = ObscuredPrefs.GetInt("Gold");
			// Example: with 1200 gold saved, this stores and shows 2100.
			TmpGold1 = TmpGold1 + 900;
			ObscuredPrefs.SetInt("Gold", TmpGold1);
			GlobalTextGO.text = TmpGold1.ToString();
			// The consume result is reported later through the consume events. The gold is already
			// saved whether or not consumption succeeds.
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));

			// A missing thank-you panel is simply skipped.
			if(ThankYouBorderGO != null)
			{
			ThankYouBorderGO.SetActive(true);
			}
			break;
		case SKU2:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;

			// Gold 1500
			int TmpGold2 = ObscuredPrefs.GetInt("Gold");
			TmpGold2 = TmpGold2 + 1500;
			ObscuredPrefs.SetInt("Gold", TmpGold2);
			// Packs from 1500 up set NoCommercial to 1, and OfflineMode's Start checks this flag.
			// The 500, 900 and 4500 packs do not set it.
			ObscuredPrefs.SetInt("NoCommercial", 1);
			GlobalTextGO.text = TmpGold2.ToString();
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			if(ThankYouBorderGO != null)
			{
				ThankYouBorderGO.SetActive(true);
			}

			break;
		case SKU3:

			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			
			// Gold 2500
			int TmpGold3 = ObscuredPrefs.GetInt("Gold");
			// Example: 100 saved gold becomes 2600.
			TmpGold3 = TmpGold3 + 2500;
			ObscuredPrefs.SetInt("Gold",TmpGold3);
			ObscuredPrefs.SetInt("NoCommercial", 1);
			GlobalTextGO.text = TmpGold3.ToString();

			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			if(ThankYouBorderGO != null)
			{
				ThankYouBorderGO.SetActive(true);
			}
			break;
		case SKU4:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;

			// Gold 10000
			int TmpGold4 = ObscuredPrefs.GetInt("Gold");
			TmpGold4 = TmpGold4 + 10000;
			ObscuredPrefs.SetInt("Gold",TmpGold4);
			ObscuredPrefs.SetInt("NoCommercial", 1);
			GlobalTextGO.text = TmpGold4.ToString();
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			if(ThankYouBorderGO != null)
			{
				ThankYouBorderGO.SetActive(true);
			}
			break;
		case SKU5:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			
			// Gold 17500
			int TmpGold5 = ObscuredPrefs.GetInt("Gold");
			TmpGold5 = TmpGold5 + 17500;
			ObscuredPrefs.SetInt("Gold",TmpGold5);
			ObscuredPrefs.SetInt("NoCommercial", 1);
			GlobalTextGO.text = TmpGold5.ToString();

			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));

			if(ThankYouBorderGO != null)
			{
				ThankYouBorderGO.SetActive(true);
			}
			break;
		case SKU6:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			
			// Gold 27500
			int TmpGold6 = ObscuredPrefs.GetInt("Gold");
			TmpGold6 = TmpGold6 + 27500;
			ObscuredPrefs.SetInt("Gold", TmpGold6);
			ObscuredPrefs.SetInt("NoCommercial", 1);
			GlobalTextGO.text = TmpGold6.ToString();
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			if(ThankYouBorderGO != null)
			{
				ThankYouBorderGO.SetActive(true);
			}
			break;
		case SKU7:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			
			// Gold 50000
			int TmpGold7 = ObscuredPrefs.GetInt("Gold");
			// Example: 0 saved gold becomes 50000.
			TmpGold7 = TmpGold7 + 50000;
			ObscuredPrefs.SetInt("Gold",TmpGold7);
			ObscuredPrefs.SetInt("NoCommercial", 1);
			GlobalTextGO.text = TmpGold7.ToString();
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			if(ThankYouBorderGO != null)
			{
				ThankYouBorderGO.SetActive(true);
			}
			break;
		case SKU8:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			
			// Gold 500
			int TmpGold8 = ObscuredPrefs.GetInt("Gold");
			// SKU8 and SKU9 add gold only and leave NoCommercial unchanged.
			TmpGold8 = TmpGold8 + 500;
			ObscuredPrefs.SetInt("Gold", TmpGold8);
			GlobalTextGO.text = TmpGold8.ToString();
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			if(ThankYouBorderGO != null)
			{
				ThankYouBorderGO.SetActive(true);
			}
			break;
		case SKU9:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			
			// Gold 4500
			int TmpGold9 = ObscuredPrefs.GetInt("Gold");
			TmpGold9 = TmpGold9 + 4500;
			ObscuredPrefs.SetInt("Gold",TmpGold9);
			GlobalTextGO.text = TmpGold9.ToString();

			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			if(ThankYouBorderGO != null)
			{
				ThankYouBorderGO.SetActive(true);
			}
			break;
		// Special-offer cases add no gold and do not show the thank-you panel. Each writes
		// NoCommercial and its own store flag as 1, then calls ReShowIt on the SpecialOfferPopup.
		case SKU10: // EDGAR
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			ObscuredPrefs.SetInt("NoCommercial", 1);
			// The flag keys do not follow the SKU strings; for example, specialedgar writes
			// DavidsStore. Code that reads these flags must use the keys exactly as written here.
			ObscuredPrefs.SetInt("DavidsStore",1);
			// The prefs above are written before this call, so they persist even if SpecialOfferGO
			// or its SpecialOfferPopup is missing and this line throws.
			SpecialOfferGO.GetComponent<SpecialOfferPopup>().ReShowIt(); // BugFix Offscream
			break;
		case SKU11: // CARLOS
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			ObscuredPrefs.SetInt("NoCommercial", 1);
			ObscuredPrefs.SetInt("CarlosStore",1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup>().ReShowIt(); // BugFix Offscream

			break;
		case SKU12:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			ObscuredPrefs.SetInt("NoCommercial", 1);
			// specialchristian writes the RonaldoStore key, not a key named after the SKU.
			ObscuredPrefs.SetInt("RonaldoStore",1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup>().ReShowIt(); // BugFix Offscream

			break;
		case SKU13:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			ObscuredPrefs.SetInt("NoCommercial", 1);
			ObscuredPrefs.SetInt("GauchoStore",1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup>().ReShowIt(); // BugFix Offscream

			break;
		case SKU14: // BECKS
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			ObscuredPrefs.SetInt("NoCommercial", 1);
			ObscuredPrefs.SetInt("BecksStore",1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup>().ReShowIt(); // BugFix Offscream
			break;
		case SKU15:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			ObscuredPrefs.SetInt("NoCommercial", 1);
			ObscuredPrefs.SetInt("LeoStore",1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup>().ReShowIt(); // BugFix Offscream
			break;
		case SKU16:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			ObscuredPrefs.SetInt("NoCommercial", 1);
			ObscuredPrefs.SetInt("RemiStore",1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup>().ReShowIt(); // BugFix Offscream
			break;
		case SKU17:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			ObscuredPrefs.SetInt("NoCommercial", 1);
			ObscuredPrefs.SetInt("IbraStore",1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup>().ReShowIt(); // BugFix Offscream
			break;
		}
	}

	void OnPurchaseFailed(int errorCode, string error)
	{
		DebugLogText.text = "Purchase failed: " + error;
	}

	/// <summary>
	/// The consumePurchaseSucceededEvent handler runs after this one for the same event and
	/// replaces this text.
	/// </summary>
	void OnConsumePurchaseSucceeded(Purchase purchase)
	{
		DebugLogText.text = "Consume purchase succeded: " + purchase.ToString();

	}          

	void OnConsumePurchaseFailed(string error)
	{
		DebugLogText.text = "Consume purchase failed: " + error;
	}

	/// <summary>
	/// Restore events have no lower-case counterparts, so these messages are not overwritten. They
	/// only report and grant nothing.
	/// </summary>
	void OnTransactionRestored(string sku)
	{
		DebugLogText.text = "Transaction restored: " + sku;
	}

	void OnRestoreSucceeded()
	{
		DebugLogText.text = "Transactions restored successfully";
	}

	void OnRestoreFailed(string error)
	{
		DebugLogText.text = "Transaction restore failed: " + error;
	}
	#endregion
	
}
