using Settings;
using UnityEngine;

public class GameSettings : MonoBehaviour
{
	public static GameSettings Instance { get; private set; }

	public LevelSettings levelSettings = new LevelSettings();

	void Awake()
	{
		Instance = this;
	}
}
