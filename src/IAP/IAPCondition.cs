namespace IAP
{
	public class IAPCondition : ButtonCommand
	{
		public IAPItemID itemID;

		protected override void HandlePressed(Button button)
		{
			StoreManager.Instance.Purchase(itemID);
		}
	}
}
