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
		GetComponent<Text>().text=Persian.Fix(GetComponent<Text>().text,99);
	}
}
