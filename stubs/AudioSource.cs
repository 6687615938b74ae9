// Unity engine stand-in: AudioSource, whether it plays.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}
}
