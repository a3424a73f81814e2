/*
 * Keeps the device screen from dimming or sleeping once Start runs.
 */
using UnityEngine;

[System.Serializable]
public class KeepScreenLight : MonoBehaviour
{
	public void Start ()
	{
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
	}
}
