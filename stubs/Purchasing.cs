// Stand-in for Unity IAP (UnityEngine.Purchasing), the members Purchaser calls. It answers unpaid:
// every purchase fails through OnPurchaseFailed unless a test's own call sets
// UnityPurchasing.paymentsApproved; then it reaches ProcessPurchase, and a restore replays the
// non-consumables bought while approved before calling back with success.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable,
		NonConsumable
	}

	public enum PurchaseProcessingResult
	{
		Complete,
		Pending
	}

	public enum PurchaseFailureReason
	{
		ProductUnavailable,
		PaymentDeclined
	}

	public enum InitializationFailureReason
	{
		NoProductsAvailable
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);

		void OnInitializeFailed(InitializationFailureReason error);

		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}

	public interface IStoreController
	{
		void InitiatePurchase(string productId);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>();
	}

	public interface IAppleExtensions
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public class ProductDefinition
	{
		public string id;
		public ProductType type;
	}

	public class Product
	{
		public ProductDefinition definition;
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
	}

	public class ConfigurationBuilder
	{
		internal List<Product> products = new List<Product>();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new Product { definition = new ProductDefinition { id = id, type = type } });
			return this;
		}
	}

	public static class UnityPurchasing
	{
		public static bool paymentsApproved;
		static List<string> bought = new List<string>();

		/// <summary>
		/// Calls back at once, before Initialize returns, and fails only on an empty product list;
		/// Unity IAP answers asynchronously.
		/// </summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (builder.products.Count == 0)
			{
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}
			Store store = new Store { listener = listener, products = builder.products };
			listener.OnInitialized(store, store);
		}

		internal static void Reset()
		{
			paymentsApproved = false;
			bought.Clear();
		}

		class Store : IStoreController, IExtensionProvider, IAppleExtensions
		{
			internal IStoreListener listener;
			internal List<Product> products;

			public void InitiatePurchase(string productId)
			{
				Product product = products.FirstOrDefault(p => p.definition.id == productId);
				if (product == null || !paymentsApproved)
				{
					listener.OnPurchaseFailed(product ?? new Product { definition = new ProductDefinition { id = productId } },
						product == null ? PurchaseFailureReason.ProductUnavailable : PurchaseFailureReason.PaymentDeclined);
					return;
				}
				if (product.definition.type == ProductType.NonConsumable && !bought.Contains(productId))
				{
					bought.Add(productId);
				}
				// The returned result is ignored here, so Pending is not kept for later redelivery
				// as Unity IAP does.
				listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
			}

			public T GetExtension<T>() => (T)(object)this;

			public void RestoreTransactions(Action<bool> callback)
			{
				foreach (Product product in products.Where(p => bought.Contains(p.definition.id)))
				{
					listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
				}
				callback(true);
			}
		}
	}
}
