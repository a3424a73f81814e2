/*
 * Sets the stored language to "eng" on Awake, whether or not a value already exists.
 */
using UnityEngine;
[System.Serializable]
public class LanguageController : MonoBehaviour
{
	public void Awake ()
	{
		if(PlayerPrefs.HasKey("lang"))PlayerPrefs.SetString("lang","eng");else PlayerPrefs.SetString("lang","eng");
	}
}
