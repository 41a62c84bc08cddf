/*
 * Start registers products with the purchasing service and waits for OnInitialized to hand over
 * the controller and extension provider. Until that callback has run, BuyProductID and
 * RestorePurchases only log and return. Each Buy method names one fixed InAppID. ProcessPurchase
 * passes the product id to the first active StoreHandler found and reports the purchase complete
 * at once.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The game's store listener: one product for each StoreHandler.InAppID but DEFAULT; a bought
/// product is handed to the scene's StoreHandler.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener {

	public static Purchaser instance;
	IStoreController storeController;
	IExtensionProvider storeExtensionProvider;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		foreach (StoreHandler.InAppID id in Enum.GetValues(typeof(StoreHandler.InAppID)))
		{
			if (id != StoreHandler.InAppID.DEFAULT)
			{
				// This relies on the enum's declared order: only ids whose value lies from Glass
				// to Basket inclusive are consumable, and any id declared outside that range is
				// non-consumable.
				bool consumable = id >= StoreHandler.InAppID.Glass && id <= StoreHandler.InAppID.Basket;
				builder.AddProduct(id.ToString(), consumable ? ProductType.Consumable : ProductType.NonConsumable);
			}
		}
		UnityPurchasing.Initialize(this, builder);
	}

	public void Buy25Coins()
	{
		BuyProductID(StoreHandler.InAppID.Glass.ToString());
	}

	public void Buy135Coins()
	{
		BuyProductID(StoreHandler.InAppID.Bowl.ToString());
	}

	public void Buy350Coins()
	{
		BuyProductID(StoreHandler.InAppID.Platter.ToString());
	}

	public void Buy675Coins()
	{
		BuyProductID(StoreHandler.InAppID.Basket.ToString());
	}

	public void Buy1575Coins()
	{
		BuyProductID(StoreHandler.InAppID.Crate.ToString());
	}

	public void BuyAllItems()
	{
		BuyProductID(StoreHandler.InAppID.CompletePackage.ToString());
	}

	public void BuyProductID(string productId)
	{
		// The controller is null until OnInitialized runs, so a purchase asked for before then, or
		// after a failed initialization, is dropped.
		if (storeController == null)
		{
			Debug.Log("BuyProductID " + productId + " FAIL. Not initialized.");
			return;
		}
		Debug.Log("Purchasing product: " + productId);
		storeController.InitiatePurchase(productId);
	}

	public void RestorePurchases()
	{
		if (storeExtensionProvider == null)
		{
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}
		// Restoring goes through the Apple extension, and its success flag is only logged;
		// restored products arrive through ProcessPurchase like new ones.
		storeExtensionProvider.GetExtension<IAppleExtensions>().RestoreTransactions(result => Debug.Log("RestorePurchases: " + result));
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		storeController = controller;
		storeExtensionProvider = extensions;
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log("OnInitializeFailed: " + error);
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		// An active StoreHandler must exist; with none, FindObjectOfType gives null and GiveItem
		// throws.
		FindObjectOfType<StoreHandler>().GiveItem(args.purchasedProduct.definition.id);
		// Complete tells the store that the item was delivered, so the store holds no pending
		// transaction for it.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log("OnPurchaseFailed: " + product.definition.id + ", " + failureReason);
	}
}
