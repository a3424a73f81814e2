using UnityEngine;
[System.Serializable]
public class Language3dText : MonoBehaviour
{
	public string EngText;
	public Font EngFont;
	public int FontSize;
	
	public void Awake ()
	{
		// Only English replaces the text. In the text, "//" stands for a line break.
		if(PlayerPrefs.HasKey("lang")&&PlayerPrefs.GetString("lang")=="eng")
		{
			EngText=EngText.Replace("//","\n");
			((TextMesh)GetComponent(typeof(TextMesh))).text=EngText;
			((TextMesh)GetComponent(typeof(TextMesh))).font=EngFont;
			((TextMesh)GetComponent(typeof(TextMesh))).fontSize=FontSize;
			((Renderer)((TextMesh)GetComponent(typeof(TextMesh))).GetComponent<Renderer>()).sharedMaterial=EngFont.material;
		}
	}

}
