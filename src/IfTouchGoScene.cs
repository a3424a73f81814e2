/*
 * On the first click, plays the attached sound, waits one second and loads LevelToGo; once blocks
 * later clicks.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class IfTouchGoScene : MonoBehaviour
{
	public string LevelToGo;
	public bool once;
	
	public IEnumerator OnMouseDown()
	{
		if(!once)
		{
			once=true;
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1);
			Application.LoadLevel(LevelToGo);
		}
	}
}
