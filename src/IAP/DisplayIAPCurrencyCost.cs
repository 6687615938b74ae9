using UnityEngine;

namespace IAP
{
	[RequireComponent(typeof(exSpriteFont))]
	public class DisplayIAPCurrencyCost : MonoBehaviour
	{
		public IAPItemID itemID;

		public void Refresh()
		{
			GetComponent<exSpriteFont>().text = IAPStoreData.currencyCosts[itemID].ToString();
		}
	}
}
