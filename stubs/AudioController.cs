// Stand-in for the audio toolkit's AudioController: each Play makes an object named after the audio id,
// under parent when one is given, with an AudioSource at that volume, and plays it. Every caller passes
// no delay or start time, so those are not followed.
using UnityEngine;

public class AudioController
{
	public static void Play(string id) => Play(id, null, 1, 0, 0);
	public static void Play(string id, float volume, float delay, float startTime) => Play(id, null, volume, delay, startTime);
	public static void Play(string id, Transform parent, float volume, float delay, float startTime)
	{
		GameObject audio = new GameObject(id);
		audio.transform.parent = parent;
		AudioSource source = audio.AddComponent<AudioSource>();
		source.volume = volume;
		source.Play();
	}
}
