/*
 * When the stored language is English, switches the TextMesh to EngText, its font, size and the
 * font's material. Each "//" in EngText becomes a line break.
 */
using UnityEngine;
[System.Serializable]
public class Language3dText : MonoBehaviour
{
	public string EngText;
	public Font EngFont;
	public int FontSize;
	
	public void Awake ()
	{
		if(PlayerPrefs.HasKey("lang")&&PlayerPrefs.GetString("lang")=="eng")
		{
			EngText=EngText.Replace("//","\n");
			GetComponent<TextMesh>().text=EngText;
			GetComponent<TextMesh>().font=EngFont;
			GetComponent<TextMesh>().fontSize=FontSize;
			GetComponent<Renderer>().sharedMaterial=EngFont.material;
		}
	}

}
