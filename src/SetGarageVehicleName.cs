/*
 * Keeps a Label showing a display name for the garage's current vehicle type. Awake resolves the
 * label, then Start subscribes to the config's change event and shows the current type at once. If
 * the config's type is not a defined enum member, Start shows the level settings' type instead.
 * OnDestroy unsubscribes so the long-lived config event stops calling into this destroyed
 * component.
 */
using System.Collections.Generic;
using Settings;
using UnityEngine;
using Garage;

public class SetGarageVehicleName : MonoBehaviour
{
    /// <summary>
    /// Types without an entry here fall back to their enum name in the handler.
    /// </summary>
    public readonly static Dictionary<VehicleType, string> aliases = new Dictionary<VehicleType, string>() {
        {VehicleType.Car0, "BANDIT"},
        {VehicleType.Car1, "ARROW"},
        {VehicleType.Car2, "GOLIATH"},
        {VehicleType.Car3, "SPARKLE"},
        {VehicleType.Car4, "PRISM"},
        {VehicleType.Car5, "AURA"},
        {VehicleType.Car6, "DOMINATOR"},
        {VehicleType.Car7, "EMPEROR"},
        {VehicleType.Car8, "HELLION"},
        {VehicleType.Car9, "FURY"},
    };

    public Label label;

    private void Awake()
    {
        // An Inspector-assigned label is kept, and one is only looked up on this GameObject when
        // none was set.
        if (label == null)
        {
            label = GetComponent<Label>();
        }
    }

    void Start()
    {
        GarageConfigDataManager.Instance.Config.CurrentGarageVehicleTypeChanged += HandleCurrentGarageVehicleTypeChanged;

        // An out-of-range value prints as a number, such as "42", which matches no name, so the
        // check fails.
        if (System.Enum.IsDefined(typeof(VehicleType), GarageConfigDataManager.Instance.Config.CurrentVehicleType.ToString()))
        {
            HandleCurrentGarageVehicleTypeChanged(GarageConfigDataManager.Instance.Config.CurrentVehicleType);
        }
        else
        {
            HandleCurrentGarageVehicleTypeChanged(GameSettings.Instance.levelSettings.VehicleType);
        }
    }

    void HandleCurrentGarageVehicleTypeChanged(VehicleType vehicleType)
    {
        string alias;
        if (aliases.TryGetValue(vehicleType, out alias))
        {
            label.Text = alias;
        } else {
            label.Text = vehicleType.ToString();
        }
    }

    void OnDestroy()
    {
        GarageConfigDataManager.Instance.Config.CurrentGarageVehicleTypeChanged -= HandleCurrentGarageVehicleTypeChanged;
    }
}
