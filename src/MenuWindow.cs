using UnityEngine;

/// <summary>
/// One menu: its object's name is the menu's name, and it is open while its object is active.
/// </summary>
public class MenuWindow : MonoBehaviour
{
}
