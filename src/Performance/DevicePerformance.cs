using System;
using UnityEngine;

namespace Performance
{
	public class DevicePerformance : MonoBehaviour
	{
		private DevicePerformanceClass performanceClass = DevicePerformanceClass.Medium;

		public static DevicePerformance Instance { get; private set; }

		public event Action PerformanceClassChanged;

		public DevicePerformanceClass PerformanceClass
		{
			get { return performanceClass; }
			set
			{
				performanceClass = value;
				PerformanceClassChanged?.Invoke();
			}
		}

		public bool ClassSlowerEqual(DevicePerformanceClass other)
		{
			return PerformanceClass <= other;
		}

		void Awake()
		{
			Instance = this;
		}
	}
}
