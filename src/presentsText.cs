/*
 * Draws a presenter credit with immediate-mode GUI at a set transparency, laid out for 800 by 480
 * and chosen by the saved language.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[Serializable]
public class presentsText : MonoBehaviour
{
    public GUIStyle TextSkin, TextSkinEng;
    public float xx, yy, yFgsFa, textAlpha;

    public void OnGUI()
    {
        Color color = GUI.color; color.a = textAlpha; GUI.color = color;
        // This maps the 800 by 480 layout to any screen; on 1600 by 960 everything doubles.
        GUIUtility.ScaleAroundPivot(new Vector2((Screen.width / 800f), (Screen.height / 480f)), Vector2.zero);
        // If lang is neither fa nor eng, nothing is drawn.
        if (PlayerPrefs.GetString("lang") == "fa")
        {
            GUI.Label(new Rect(xx, yy - yFgsFa, 800, 480), "RIVERSTONE WORKS", TextSkinEng);
            GUI.Label(new Rect(xx, yy, 800, 480), PersianFix.Persian.Fix("تقدیم میکند", 99), TextSkin);
        }
        if (PlayerPrefs.GetString("lang") == "eng")
            GUI.Label(new Rect(xx, yy, 800, 480), "A\n R I V E R S T O N E\n W O R K S", TextSkinEng);
        
    }
}
