/*
 * Shows the prompt for unlocking a garage vehicle with in-game currency, choosing between an
 * "enough" and a "not enough" menu by whether the player can afford the vehicle's store item. The
 * static Open methods store the vehicle in the shared vehicleType and open a menu by name. The
 * instance reacts to MenuManager open and close events: it resolves the vehicle's IAP item into
 * currentIAP and listens to StoreManager events only while its menu is open. Results go out
 * through three static events: the vehicle bought, a currency pack bought that leads to it, or the
 * menu cancelled. OpenCommon or OpenEndScreen must run before the menu opens, since the open
 * handlers read vehicleType.
 */
using System;
using System.Collections.Generic;
using IAP;
using ParkingGame.Gameplay;
using UnityEngine;
using Garage;

public class CurrencyMenus : MonoBehaviour
{
    public static readonly string CommonEnoughCurrencyMenuName = "CommonCurrencyEnoughMenu";
    public static readonly string CommonNotEnoughCurrencyMenuName = "CommonCurrencyNotEnoughMenu";

    public static readonly string EndScreenEnoughCurrencyMenuName = "EndScreenCurrencyEnoughMenu";
    public static readonly string EndScreenNotEnoughCurrencyMenuName = "EndScreenCurrencyNotEnoughMenu";


    /// <summary>
    /// Shared by every instance; OpenCommon or OpenEndScreen sets it, and the open handlers and
    /// EnoughCurrencyInAppSuccess read it.
    /// </summary>
    public static VehicleType vehicleType;
    public MenuWindow EnoughCurrencyMenu;
    public MenuWindow NotEnoughCurrencyMenu;

    public DisplayIAPCurrencyCost notEnoughCurrencyIAPCurrencyCount;
    
    public CurrencyOnlyCondition unlockCarCurrencyCondition;
    public DisplayIAPCurrencyCost unlockCarDisplayIAPCurrencyCount;


    public Transform imagesParent;


    public IAPCondition buyCoinsPackIAPCondition;

    /// <summary>
    /// Stays -1 until an open handler finds vehicleType in the store map; the purchase and currency
    /// handlers compare against it.
    /// </summary>
    IAPItemID currentIAP = (IAPItemID)(-1);


    public exSpriteFont vehicleNameTxt;


    public static VehicleType vehicleToShowOnMissionList = (VehicleType)(-1);

    /// <summary>
    /// Display names for the vehicle name text; a vehicle missing here shows its enum name instead.
    /// </summary>
    public static readonly Dictionary<VehicleType, string> aliases = new Dictionary<VehicleType, string>()
    {
        {VehicleType.Car0, "BANDIT"},
        {VehicleType.Car1, "ARROW"},
        {VehicleType.Car2, "GOLIATH"},
        {VehicleType.Car3, "SPARKLE"},
        {VehicleType.Car4, "PRISM"}, {VehicleType.Car5, "AURA"}, {VehicleType.Car6, "DOMINATOR"},
        {VehicleType.Car7, "EMPEROR"},
        {VehicleType.Car8, "HELLION"}, {VehicleType.Car9, "FURY"}
    };

    /// <summary>
    /// Does nothing when the vehicle has no IAP item, so vehicleType keeps its old value and no
    /// menu opens.
    /// </summary>
    public static void OpenCommon(VehicleType vehicleType)
    {
        IAPItemID currentIAP;
        if (IAPStoreData.vehiclesToIAPsMap.TryGetValue(vehicleType, out currentIAP))
        {
            CurrencyMenus.vehicleType = vehicleType;
            if (StoreManager.Instance.CanAffordCurrencyPurchase(currentIAP))
            {
                MenuManager.Instance.OpenMenu(CommonEnoughCurrencyMenuName);
            }
            else
            {
                MenuManager.Instance.OpenMenu(CommonNotEnoughCurrencyMenuName);
            }
        }
    }
    
    /// <summary>
    /// Makes the same affordability choice as OpenCommon, but opens the end-screen pair of menus by
    /// name.
    /// </summary>
    public static void OpenEndScreen(VehicleType vehicleType)
    {
        IAPItemID currentIAP;
        if (IAPStoreData.vehiclesToIAPsMap.TryGetValue(vehicleType, out currentIAP))
        {
            CurrencyMenus.vehicleType = vehicleType;
            if (StoreManager.Instance.CanAffordCurrencyPurchase(currentIAP))
            {
                MenuManager.Instance.OpenMenu(EndScreenEnoughCurrencyMenuName);
            }
            else
            {
                MenuManager.Instance.OpenMenu(EndScreenNotEnoughCurrencyMenuName);
            }
        }
    }

    /// <summary>
    /// Checks MenuManager first so it can run when no MenuManager instance exists.
    /// </summary>
    public static void CloseAll()
    {
        if (MenuManager.Instance != null)
        {
            MenuManager.Instance.CloseMenu(CommonEnoughCurrencyMenuName);
            MenuManager.Instance.CloseMenu(CommonNotEnoughCurrencyMenuName);

            MenuManager.Instance.CloseMenu(EndScreenEnoughCurrencyMenuName);
            MenuManager.Instance.CloseMenu(EndScreenNotEnoughCurrencyMenuName);
        }
    }

    public static event Action SpecificGarageVehicleBought;
    private void OnSpecificGarageVehicleBought()
    {
	    SpecificGarageVehicleBought?.Invoke();
    }

    public static event Action CurrencyPackContainingSpecificGarageVehicleBought;
    private void OnCurrencyPackContainingSpecificGarageVehicleBought()
    {
	    CurrencyPackContainingSpecificGarageVehicleBought?.Invoke();
    }

    public static event Action NothingBought;
    private void OnNothingBought()
    {
	    NothingBought?.Invoke();
    }

	#region UnityCallbacks

	void Start()
    {
        MenuManager.Instance.MenuOpen += HandleMenuOpen;
        MenuManager.Instance.MenuClose += HandleMenuClose;

        // Passing true includes inactive children, so close buttons on hidden menus are wired too;
        // any close button counts as cancelling with nothing bought.
        foreach(var closeButton in this.transform.GetComponentsInChildren<CloseMenuCommand>(true))
        {
            closeButton.GetComponent<Button>().ButtonUp += CancelButtonClicked;
        }
    }

    #endregion

	#region Setup

	/// <summary>
	/// MenuManager reports every menu, so only this instance's two windows are handled.
	/// </summary>
	void HandleMenuOpen(MenuWindow menu)
    {
        if (menu == EnoughCurrencyMenu)
        {
            EnoughCurrencyMenuOpen();
        }
        else if (menu == NotEnoughCurrencyMenu)
        {
            NotEnoughCurrencyMenuOpen();
        }
    }

    void HandleMenuClose(MenuWindow menu)
    {
        if (menu == EnoughCurrencyMenu)
        {
            EnoughCurrencyMenuClose();
        }
        else if (menu == NotEnoughCurrencyMenu)
        {
            NotEnoughCurrencyMenuClose();
        }
    }

    #endregion

    #region HeaderCancel

    void CancelButtonClicked(Button button)
    {
        OnNothingBought();
    }

	#endregion

	#region EnoughMenu

    public void changeVehicleTxt(VehicleType vehicleType)
    {
        string vehicleAlias;
        if (aliases.TryGetValue(vehicleType, out vehicleAlias))
            vehicleNameTxt.text = vehicleAlias;
        else
            vehicleNameTxt.text = vehicleType.ToString();
    }

    /// <summary>
    /// Subscribes before the lookup, so the success handler stays attached even when the vehicle
    /// has no IAP item. Children of imagesParent are matched to the vehicle's enum name: for Car3,
    /// only the child named Car3 is shown and the rest are hidden.
    /// </summary>
    void EnoughCurrencyMenuOpen()
    {
        StoreManager.Instance.InAppPurchaseSuccess += EnoughCurrencyInAppSuccess;

        if (IAPStoreData.vehiclesToIAPsMap.TryGetValue(vehicleType, out currentIAP))
        {
            unlockCarCurrencyCondition.itemID = currentIAP;
            unlockCarDisplayIAPCurrencyCount.itemID = currentIAP;
            unlockCarDisplayIAPCurrencyCount.Refresh();
            changeVehicleTxt(vehicleType);

            if(imagesParent!=null)
            {
                foreach (Transform t in imagesParent)
                {
                    if (t.name == vehicleType.ToString())
                    {
                        t.gameObject.SetActive(true);
                    }else
                    {
                        t.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    void EnoughCurrencyMenuClose()
    {
        if (StoreManager.Instance != null)
        {
            StoreManager.Instance.InAppPurchaseSuccess -= EnoughCurrencyInAppSuccess;
        }
    }

    /// <summary>
    /// Closes the menu once currentIAP or its dependencies count as purchased. An iapID that
    /// differs from currentIAP's name means another item, such as a currency pack, was bought. A
    /// match selects the vehicle in the garage config only when there is no GameManager or the game
    /// is on the end-game screen, then raises the vehicle-bought event.
    /// </summary>
    void EnoughCurrencyInAppSuccess(string iapID)
    {
        if (StoreManager.Instance.ItemOrDependenciesPurchaseCheck(currentIAP))
        {
            MenuManager.Instance.CloseMenu(EnoughCurrencyMenu);
        }

        if (iapID != currentIAP.ToString())
        {
            OnCurrencyPackContainingSpecificGarageVehicleBought();
        }
        else
        {
            if (GameManager.Instance == null || GameManager.Instance.GameState == GameState.EndGameScreen)
            {
                GarageConfigDataManager.Instance.Config.CurrentVehicleType = vehicleType;
            }
            OnSpecificGarageVehicleBought();
        }
    }
	#endregion

	#region NotEnoughMenu

	void NotEnoughCurrencyMenuOpen()
    {
        StoreManager.Instance.CurrencyCountChanged += HandleCurrencyCountChanged;
        StoreManager.Instance.InAppPurchaseSuccess += NotEnoughCurrencyInAppSuccess;
        if(IAPStoreData.vehiclesToIAPsMap.TryGetValue(vehicleType,out currentIAP))
        {
            changeVehicleTxt(vehicleType);
            // Points the buy button at the smallest currency pack that lets the player afford
            // currentIAP.
            buyCoinsPackIAPCondition.itemID = StoreManager.Instance.GetLowestCurrencyPackAllowingToBuyItem(currentIAP);
            notEnoughCurrencyIAPCurrencyCount.itemID = currentIAP;
            notEnoughCurrencyIAPCurrencyCount.Refresh();
        }
    }

    /// <summary>
    /// When the balance grows enough to afford currentIAP, swaps to the enough menu. When MenuClose
    /// is raised for this window, HandleMenuClose routes it to NotEnoughCurrencyMenuClose, which
    /// drops these subscriptions.
    /// </summary>
    void HandleCurrencyCountChanged(int currencyCount)
    {
        if (StoreManager.Instance.CanAffordCurrencyPurchase(currentIAP))
        {
            MenuManager.Instance.CloseMenu(NotEnoughCurrencyMenu);
            MenuManager.Instance.OpenMenu(EnoughCurrencyMenu);
        }
    }

    void NotEnoughCurrencyMenuClose()
    {
        if (StoreManager.Instance != null)
        {
            StoreManager.Instance.InAppPurchaseSuccess -= NotEnoughCurrencyInAppSuccess;
            StoreManager.Instance.CurrencyCountChanged -= HandleCurrencyCountChanged;
        }
    }

    /// <summary>
    /// Runs on any successful purchase, but raises the pack event and closes only once currentIAP
    /// or its dependencies register as bought.
    /// </summary>
    void NotEnoughCurrencyInAppSuccess(string iapID)
    {
        if (StoreManager.Instance.ItemOrDependenciesPurchaseCheck(currentIAP))
        {
	        OnCurrencyPackContainingSpecificGarageVehicleBought();
	        MenuManager.Instance.CloseMenu(NotEnoughCurrencyMenu);
        }
    }

    #endregion

    #region UnityCallbacks

    /// <summary>
    /// Calls both close methods to detach store handlers whichever menu was open; in C#, removing a
    /// handler that was never added has no effect.
    /// </summary>
    void OnDestroy()
    {
        EnoughCurrencyMenuClose();
        NotEnoughCurrencyMenuClose();

        if (MenuManager.Instance != null)
        {
            MenuManager.Instance.MenuClose -= HandleMenuClose;
            MenuManager.Instance.MenuOpen -= HandleMenuOpen;
        }
        foreach (var closeButton in this.transform.GetComponentsInChildren<CloseMenuCommand>(true))
        {
            // Skips close commands that have no Button component.
            if (closeButton.GetComponent<Button>() != null)
            {
                closeButton.GetComponent<Button>().ButtonUp -= CancelButtonClicked;
            }
        }
    }

	#endregion
}
