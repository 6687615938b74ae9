using UnityEngine;

public class Label : MonoBehaviour
{
	public string Text { get; set; }
}
