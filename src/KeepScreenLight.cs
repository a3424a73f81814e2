using UnityEngine;

[System.Serializable]
public class KeepScreenLight : MonoBehaviour
{
	public void Start ()
	{
		// A value of -1 is SleepTimeout.NeverSleep, so the screen stays on.
		Screen.sleepTimeout=-1;
	}
}
