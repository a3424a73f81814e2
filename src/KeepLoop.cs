/*
 * Sets the JalvabexDlook clip to Frame sixteenths of a second, so frame 8 gives 0.5 s.
 */
using UnityEngine;

[System.Serializable]
public class KeepLoop : MonoBehaviour
{
	public void Loop (int Frame)
	{
		GetComponent<Animation>()["JalvabexDlook"].time=(0.0625f*Frame);
	}
}
