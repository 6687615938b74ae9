using UnityEngine;

/// <summary>
/// Plays the car's sound from the start until Finish.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class SoundController : MonoBehaviour
{
	void Start()
	{
		GetComponent<AudioSource>().Play();
	}

	public void Finish()
	{
		GetComponent<AudioSource>().Stop();
	}
}
