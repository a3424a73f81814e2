/*
 * Shows FarsiObj or EnglishObj according to the stored "lang" value and hides the other, at Awake
 * and again on each enable. With no key, or with "ch", neither object changes.
 */
using UnityEngine;
[System.Serializable]
public class LanguageActivObj : MonoBehaviour
{
	public GameObject FarsiObj;
	public GameObject EnglishObj;
	public void Awake ()
	{
		if(PlayerPrefs.HasKey("lang"))
		{
			if(PlayerPrefs.GetString("lang")=="eng")
			{
				FarsiObj.SetActive(false);
				EnglishObj.SetActive(true);
			}
			
			if(PlayerPrefs.GetString("lang")=="fa")
			{
				FarsiObj.SetActive(true);
				EnglishObj.SetActive(false);
			}
		}
	}
	public void OnEnable ()
	{
		if(PlayerPrefs.HasKey("lang"))
		{
			if(PlayerPrefs.GetString("lang")=="eng")
			{
				FarsiObj.SetActive(false);
				EnglishObj.SetActive(true);
			}
			
			if(PlayerPrefs.GetString("lang")=="fa")
			{
				FarsiObj.SetActive(true);
				EnglishObj.SetActive(false);
			}
		}
	}
}
