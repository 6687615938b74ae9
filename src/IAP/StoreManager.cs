using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IAP
{
	/// <summary>
	/// The currency balance and the bought items: vehicle items are bought with currency, packs through billing.
	/// </summary>
	public class StoreManager : MonoBehaviour
	{
		private readonly List<IAPItemID> purchased = new List<IAPItemID>();
		private int currencyCount;

		public static StoreManager Instance { get; private set; }

		public event Action<int> CurrencyCountChanged;
		public event Action<string> InAppPurchaseSuccess;

		public int CurrencyCount
		{
			get { return currencyCount; }
			set
			{
				currencyCount = value;
				CurrencyCountChanged?.Invoke(value);
			}
		}

		public bool CanAffordCurrencyPurchase(IAPItemID item)
		{
			return IAPStoreData.currencyCosts.TryGetValue(item, out var cost) && CurrencyCount >= cost;
		}

		public bool ItemOrDependenciesPurchaseCheck(IAPItemID item)
		{
			return purchased.Any(bought => bought == item || IAPStoreData.packVehicles.TryGetValue(bought, out var vehicles) && vehicles.Contains(item));
		}

		/// <summary>
		/// The smallest pack after which the balance covers the item; -1 when none does.
		/// </summary>
		public IAPItemID GetLowestCurrencyPackAllowingToBuyItem(IAPItemID item)
		{
			foreach (var pack in IAPStoreData.packCurrency.OrderBy(pack => pack.Value))
			{
				if (CurrencyCount + pack.Value >= IAPStoreData.currencyCosts[item])
				{
					return pack.Key;
				}
			}
			return (IAPItemID)(-1);
		}

		public void Purchase(IAPItemID item)
		{
			if (IAPStoreData.packCurrency.TryGetValue(item, out var amount))
			{
				BillingService.Purchase(item.ToString(), paid =>
				{
					if (paid)
					{
						PurchaseSucceeded(item);
						CurrencyCount += amount;
					}
				});
			}
			else
			{
				PurchaseWithCurrency(item);
			}
		}

		public void PurchaseWithCurrency(IAPItemID item)
		{
			if (CanAffordCurrencyPurchase(item))
			{
				CurrencyCount -= IAPStoreData.currencyCosts[item];
				PurchaseSucceeded(item);
			}
		}

		void PurchaseSucceeded(IAPItemID item)
		{
			purchased.Add(item);
			InAppPurchaseSuccess?.Invoke(item.ToString());
		}

		void Awake()
		{
			Instance = this;
		}
	}
}
