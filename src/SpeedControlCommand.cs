/*
 * Button command that sets SpeedControl on the car located after each vehicle-loaded event;
 * presses before any load do nothing.
 */
using ParkingGame.Gameplay;
using UnityEngine.UI;

public class SpeedControlCommand : ButtonCommand
{
    private CarController _carController;
    protected override void Awake()
    {
        base.Awake();
        if (GameManager.Instance != null)
        {
            GameManager.Instance.VehicleLoaded += OnVehicleLoaded;
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (GameManager.Instance != null)
        {
            // Unsubscribes so the manager stops calling into this destroyed command.
            GameManager.Instance.VehicleLoaded -= OnVehicleLoaded;
        }
    }
    void OnVehicleLoaded()
    {
        // Re-searched on every load, so a replaced vehicle is picked up.
        _carController = FindObjectOfType<CarController>();
    }
    protected override void HandlePressed(Button button)
    {
        // Only ever sets true; nothing here turns it off.
        if(_carController != null) _carController.SpeedControl = true;
    }
}
