/*
 * Tests the language scripts: a menu stores the chosen code in PlayerPrefs under "lang" and loads
 * a level. Other components switch objects, 3D text, UI text and a drawn title between English and
 * Persian from that key. Each case sets "lang" and runs a frame before checking.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LanguageTests : SceneTest
{
	[Fact]
	public void MenuSavesTheChosenLanguageAfterItsSoundAndLoadsTheLevel()
	{
		foreach ((Action<Language> choose, string lang) in new (Action<Language>, string)[] { (l => l.English(), "eng"), (l => l.Farsi(), "fa"), (l => l.Chinese(), "ch") })
		{
			Host.NewScene();
			// NewScene keeps PlayerPrefs, so each case clears them for the 0.9 s check that
			// nothing is saved yet.
			PlayerPrefs.DeleteAll();
			Language menu = new GameObject("Menu").AddComponent<Language>();
			menu.LevelName = "Intro";
			Host.Frame();
			choose(menu);
			// The button sound starts at once, as an object named "uibtn" made by AudioController.
			Assert.True(GameObject.Find("uibtn").GetComponent<AudioSource>().isPlaying);
			// Saving and loading must come between 0.9 s and 1.1 s after the choice, so they
			// follow the sound.
			Host.Run(0.9f);
			Assert.False(PlayerPrefs.HasKey("lang"));
			Host.Run(0.2f);
			Assert.Equal(lang, PlayerPrefs.GetString("lang"));
			Assert.Equal("Intro", Application.loadedLevelName);
		}
		Host.NewScene();
		Language stay = new GameObject("Menu").AddComponent<Language>();
		(stay.LevelName, stay.ExtraLevelName) = ("", "Extras");
		Host.Frame();
		stay.English();
		Host.Run(1.1f);
		Assert.Null(Application.loadedLevelName);
		stay.GoLevel();
		Host.Run(1.1f);
		Assert.Equal("Extras", Application.loadedLevelName);
	}

	[Fact]
	public void LanguageControllerLeavesEnglishWithOrWithoutAKey()
	{
		new GameObject("Controller").AddComponent<LanguageController>();
		Host.Frame();
		Assert.Equal("eng", PlayerPrefs.GetString("lang"));
		// A saved "fa" is overwritten too, so the controller sets English whatever the key holds.
		PlayerPrefs.SetString("lang", "fa");
		new GameObject("Controller").AddComponent<LanguageController>();
		Host.Frame();
		Assert.Equal("eng", PlayerPrefs.GetString("lang"));
	}

	[Fact]
	public void LanguageObjectsFollowEnglishAndFarsiOnlyAndAgainOnEnable()
	{
		GameObject farsi = new GameObject("Farsi"), english = new GameObject("English");
		LanguageActivObj chooser = new GameObject("Chooser").AddComponent<LanguageActivObj>();
		(chooser.FarsiObj, chooser.EnglishObj) = (farsi, english);
		Host.Frame();
		Assert.True(farsi.activeSelf && english.activeSelf);
		PlayerPrefs.SetString("lang", "eng");
		// Turning the object off and on sends OnEnable again, which reads the new "lang"; toggling
		// enabled below does the same.
		chooser.gameObject.SetActive(false);
		chooser.gameObject.SetActive(true);
		Assert.False(farsi.activeSelf);
		Assert.True(english.activeSelf);
		PlayerPrefs.SetString("lang", "fa");
		chooser.enabled = false;
		chooser.enabled = true;
		Assert.True(farsi.activeSelf);
		Assert.False(english.activeSelf);
		// For "ch" neither object is touched, so english, shown by hand, stays on.
		PlayerPrefs.SetString("lang", "ch");
		english.SetActive(true);
		chooser.OnEnable();
		Assert.True(farsi.activeSelf && english.activeSelf);
	}

	static TextMesh Sign(string lang)
	{
		PlayerPrefs.SetString("lang", lang);
		GameObject sign = new GameObject("Sign");
		TextMesh mesh = sign.AddComponent<TextMesh>();
		mesh.text = "تابلو";
		sign.AddComponent<Renderer>();
		Language3dText english = sign.AddComponent<Language3dText>();
		(english.EngText, english.EngFont, english.FontSize) = ("Old//well", new Font { material = new Material() }, 30);
		Host.Frame();
		return mesh;
	}

	[Fact]
	public void ThreeDTextTakesTheEnglishTextWithLineBreaksOnlyInEnglish()
	{
		TextMesh mesh = Sign("eng");
		Language3dText english = mesh.GetComponent<Language3dText>();
		Assert.Equal("Old\nwell", mesh.text);
		Assert.Equal(english.EngFont, mesh.font);
		Assert.Equal(30, mesh.fontSize);
		Assert.Equal(english.EngFont.material, mesh.GetComponent<Renderer>().sharedMaterial);
		Assert.Equal("تابلو", Sign("fa").text);
	}

	static Text Caption(string lang)
	{
		PlayerPrefs.SetString("lang", lang);
		GameObject caption = new GameObject("Caption");
		caption.AddComponent<Text>().text = "سلام";
		caption.AddComponent<PersianUiText>();
		LanguageUiText english = caption.AddComponent<LanguageUiText>();
		(english.EngText, english.EngFont, english.FontSize) = ("Hello", new Font(), 24);
		Host.Frame();
		return caption.GetComponent<Text>();
	}

	[Fact]
	public void UiTextIsEnglishInEnglishAndFixedPersianInFarsi()
	{
		Text english = Caption("eng");
		// In English, LanguageUiText removes PersianUiText, so the Persian fix never rewrites the
		// English text.
		Assert.Null(english.GetComponent<PersianUiText>());
		Assert.Equal(("Hello", 24), (english.text, english.fontSize));
		// Clearing the text and re-enabling shows that OnEnable writes EngText again.
		english.text = "";
		english.GetComponent<LanguageUiText>().enabled = false;
		english.GetComponent<LanguageUiText>().enabled = true;
		Assert.Equal("Hello", english.text);
		// The expected string is Persian.Fix's output: each letter's joined form, in reverse
		// order.
		Assert.Equal("\uFEE1\uFE8E\uFEE0\uFEB3", Caption("fa").text);
	}

	[Fact]
	public void PresentsTitleDrawsTheLanguagesLinesScaledFromTheReferenceScreen()
	{
		presentsText title = new GameObject("Title").AddComponent<presentsText>();
		(title.xx, title.yy, title.yFgsFa, title.textAlpha) = (100, 200, 50, 0.4f);
		(Screen.width, Screen.height) = (1600, 960);
		Host.Frame();
		// Before lang is set in this test, nothing is drawn.
		Assert.Empty(GUI.drawn);
		PlayerPrefs.SetString("lang", "eng");
		Host.Frame();
		Assert.Equal("A\n R I V E R S T O N E\n W O R K S", GUI.drawn.Single().text);
		PlayerPrefs.SetString("lang", "fa");
		Host.Frame();
		Assert.Equal(new[] { "RIVERSTONE WORKS", "\uFEAA\uFEE8\uFB91\uFBFF\uFEE3 \uFEE2\uFBFE\uFEAA\uFED8\uFE97" }, GUI.drawn.Select(d => d.text));
		Assert.Equal(new Rect(200, 300, 1600, 960), GUI.drawn[0].rect);
		Assert.Equal(new Rect(200, 400, 1600, 960), GUI.drawn[1].rect);
		Assert.All(GUI.drawn, d => Assert.Equal(0.4f, d.alpha));
	}
}
