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
			// The Persian text component is removed first so it cannot overwrite the English text.
			if(GetComponent(typeof(PersianUiText)))Destroy(GetComponent(typeof(PersianUiText)));
			((Text)GetComponent(typeof(Text))).text=EngText;
			((Text)GetComponent(typeof(Text))).font=EngFont;
			((Text)GetComponent(typeof(Text))).fontSize=FontSize;
		}
	}
	/// <summary>
	/// Applies the choice again each time the object is enabled.
	/// </summary>
	public void OnEnable ()
	{
		if(PlayerPrefs.HasKey("lang")&&PlayerPrefs.GetString("lang")=="eng")
		{
			if(GetComponent(typeof(PersianUiText)))Destroy(GetComponent(typeof(PersianUiText)));
			((Text)GetComponent(typeof(Text))).text=EngText;
			((Text)GetComponent(typeof(Text))).font=EngFont;
			((Text)GetComponent(typeof(Text))).fontSize=FontSize;
		}
	}
}
