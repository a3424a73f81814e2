using UnityEngine;
using UnityEngine.UI;
using PersianFix;
/// <summary>
/// Fixes its UI Text's Persian text on Start. LanguageUiText removes it for English.
/// </summary>
[System.Serializable]
public class PersianUiText : MonoBehaviour
{
	public void Start ()
	{
		((Text)GetComponent(typeof(Text))).text=Persian.Fix(((Text)GetComponent(typeof(Text))).text,99);
	}
}
