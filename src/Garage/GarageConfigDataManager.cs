using UnityEngine;

namespace Garage
{
	public class GarageConfigDataManager : MonoBehaviour
	{
		public static GarageConfigDataManager Instance { get; private set; }

		public GarageConfigData Config { get; } = new GarageConfigData();

		void Awake()
		{
			Instance = this;
		}
	}
}
