using System;
using UnityEngine;

/// <summary>
/// Opens and closes the menu windows under it.
/// </summary>
public class MenuManager : MonoBehaviour
{
	public static MenuManager Instance { get; private set; }

	public event Action<MenuWindow> MenuOpen;
	public event Action<MenuWindow> MenuClose;

	public void OpenMenu(string menuName)
	{
		OpenMenu(FindMenu(menuName));
	}

	public void CloseMenu(string menuName)
	{
		CloseMenu(FindMenu(menuName));
	}

	public void OpenMenu(MenuWindow window)
	{
		if (window != null && !window.gameObject.activeSelf)
		{
			window.gameObject.SetActive(true);
			MenuOpen?.Invoke(window);
		}
	}

	public void CloseMenu(MenuWindow window)
	{
		if (window != null && window.gameObject.activeSelf)
		{
			window.gameObject.SetActive(false);
			MenuClose?.Invoke(window);
		}
	}

	MenuWindow FindMenu(string menuName)
	{
		return Array.Find(GetComponentsInChildren<MenuWindow>(true), window => window.name == menuName);
	}

	void Awake()
	{
		Instance = this;
	}
}
