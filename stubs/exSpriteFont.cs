// Stand-in of ex2D's sprite font (not the add-on itself): the text it shows.
using UnityEngine;

public class exSpriteFont : MonoBehaviour
{
	public string text;
}
