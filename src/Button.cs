using System;
using UnityEngine;

public class Button : MonoBehaviour
{
	public event Action<Button> ButtonUp;

	/// <summary>
	/// The engine sends this when a press is released on the button.
	/// </summary>
	void OnMouseUpAsButton()
	{
		ButtonUp?.Invoke(this);
	}
}
