namespace IAP
{
	public class CurrencyOnlyCondition : IAPCondition
	{
		protected override void HandlePressed(Button button)
		{
			StoreManager.Instance.PurchaseWithCurrency(itemID);
		}
	}
}
