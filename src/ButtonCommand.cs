using UnityEngine;

/// <summary>
/// Runs HandlePressed when the Button beside it is pressed.
/// </summary>
[RequireComponent(typeof(Button))]
public class ButtonCommand : MonoBehaviour
{
	protected virtual void Awake()
	{
		GetComponent<Button>().ButtonUp += HandlePressed;
	}

	protected virtual void OnDestroy()
	{
		GetComponent<Button>().ButtonUp -= HandlePressed;
	}

	protected virtual void HandlePressed(Button button)
	{
	}
}
