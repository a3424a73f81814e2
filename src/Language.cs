/*
 * Button handlers that each start a coroutine that plays the "uibtn" sound, waits one second,
 * saves preferences and loads a scene. The language variants first store "eng", "fa" or "ch" under
 * "lang" and then load LevelName. GoLevel keeps the current language and loads ExtraLevelName. An
 * empty scene name skips the load.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Language : MonoBehaviour
{
	public string LevelName;
	public string ExtraLevelName;
	public void GoLevel ()
	{
		StartCoroutine(GoLevel2());
	}
	public void English ()
	{
		StartCoroutine(English2());
	}
	public void Farsi ()
	{
		StartCoroutine(Farsi2());
	}
	public void Chinese ()
	{
		StartCoroutine(Chinese2());
	}
	public IEnumerator GoLevel2 ()
	{
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1);
		PlayerPrefs.Save();
		if(ExtraLevelName!=string.Empty)Application.LoadLevel(ExtraLevelName);
	}
	public IEnumerator English2 ()
	{
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1);
		PlayerPrefs.SetString("lang","eng");
		PlayerPrefs.Save();
		if(LevelName!=string.Empty)Application.LoadLevel(LevelName);
	}
	public IEnumerator Farsi2 ()
	{
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1);
		PlayerPrefs.SetString("lang","fa");
		PlayerPrefs.Save();
		if(LevelName!=string.Empty)Application.LoadLevel(LevelName);
	}
	public IEnumerator Chinese2 ()
	{
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1);
		PlayerPrefs.SetString("lang","ch");
		PlayerPrefs.Save();
		if(LevelName!=string.Empty)Application.LoadLevel(LevelName);
	}
}
