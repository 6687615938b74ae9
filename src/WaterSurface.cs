/*
 * Shows either a low-quality or a high-quality water object depending on the device's performance
 * class, and sets the box collider as a trigger. Start applies the choice once and subscribes to
 * performance-class changes so it is re-applied; OnDestroy removes that subscription.
 */
using Performance;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class WaterSurface : MonoBehaviour
{
    public float waveFreq1;

    public GameObject lowWater;

    public GameObject hqWater;

    public float waveXMotion1 = 0.08f;

    public float waveYMotion1 = 0.015f;

    public float waveFreq2 = 1.3f;

    public float waveXMotion2 = 0.025f;

    public float waveYMotion2 = 0.1f;

    public float waveFreq3 = 0.3f;

    public float waveXMotion3 = 0.125f;

    public float waveYMotion3 = 0.03f;

    public int waterDragFactor = 8;

    public DevicePerformanceClass performanceClass = DevicePerformanceClass.Medium_Slow;

    private void Start()
    {
        UpdateQuality();
        // Subscribed after the first call, so later class changes swap the water objects at
        // runtime.
        DevicePerformance.Instance.PerformanceClassChanged += UpdateQuality;
    }

    private void UpdateQuality()
    {
        GetComponent<Collider>().isTrigger = true;
        // The choice comes from comparing the device's class with the performanceClass field.
        if (IsSlowDevice())
        {
            lowWater.SetActive(true);
            hqWater.SetActive(false);
        }
        else
        {
            hqWater.SetActive(true);
            lowWater.SetActive(false);
        }
    }

    private bool IsSlowDevice()
    {
        if (DevicePerformance.Instance.ClassSlowerEqual(performanceClass))
        {
            return true;
        }
        return false;
    }

    private void OnDestroy()
    {
        // Skips unsubscribing when no instance exists, so teardown does not dereference null.
        if (DevicePerformance.Instance != null)
        {
            // Without this, the event would keep calling UpdateQuality on a destroyed component.
            DevicePerformance.Instance.PerformanceClassChanged -= UpdateQuality;
        }
    }
}
