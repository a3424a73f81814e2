/*
 * Enables the sprite renderer at Awake except in the editor outside play mode.
 */
using UnityEngine;

[System.Serializable]
public class InGameOnly : MonoBehaviour
{
	public void Awake ()
	{
		if(!Application.isEditor || Application.isPlaying)	GetComponent<SpriteRenderer>().enabled = true;
	}
}
