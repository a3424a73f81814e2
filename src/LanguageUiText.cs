/*
 * For English, sets a UI Text's content, font and size from the English fields at Awake and on
 * each enable, destroying any PersianUiText first. Other languages leave the text untouched.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class LanguageUiText : MonoBehaviour
{
	public string EngText;
	public Font EngFont;
	public int FontSize;
	
	public void Awake ()
	{
		if(PlayerPrefs.HasKey("lang")&&PlayerPrefs.GetString("lang")=="eng")
		{
			if(GetComponent<PersianUiText>())Destroy(GetComponent<PersianUiText>());
			GetComponent<Text>().text=EngText;
			GetComponent<Text>().font=EngFont;
			GetComponent<Text>().fontSize=FontSize;
		}
	}
	public void OnEnable ()
	{
		if(PlayerPrefs.HasKey("lang")&&PlayerPrefs.GetString("lang")=="eng")
		{
			if(GetComponent<PersianUiText>())Destroy(GetComponent<PersianUiText>());
			GetComponent<Text>().text=EngText;
			GetComponent<Text>().font=EngFont;
			GetComponent<Text>().fontSize=FontSize;
		}
	}
}
