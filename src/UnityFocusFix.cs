/*
 * Answers Unity's focus-change message with an iterator that yields once, ignoring hasFocus.
 */
using System.Collections;
using UnityEngine;

public class UnityFocusFix : MonoBehaviour
{
	private IEnumerator OnApplicationFocus(bool hasFocus)
	{
		yield return null;
	}
}
