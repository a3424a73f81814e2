/*
 * Each test builds a scene in code, sets the public fields a scene file would, runs frames with
 * Host.Run and Host.Frame, and then asserts on fields, object counts or captured output.
 * Host.Run(s) plays s / 0.02 frames, so two checks around a run bracket when a change happened.
 * Objects are found and counted by name, and copies carry "(Clone)".
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : SceneTest
{
	static int Count(string name) => Host.objects.Count(g => g.name == name);

	[Fact]
	public void JinnSpawnAndHurtUntilGameOverAbove100()
	{
		Camera camera = MainCamera();
		AudioSource music = camera.gameObject.AddComponent<AudioSource>();
		MotionBlur blur = camera.gameObject.AddComponent<MotionBlur>();
		ShakyMove shake = camera.gameObject.AddComponent<ShakyMove>();
		HealthController health = new GameObject("Player") { tag = "Player" }.AddComponent<HealthController>();
		GameObject gameOver = new GameObject("GameOver");
		gameOver.SetActive(false);
		JinMaker maker = new GameObject("JinMaker").AddComponent<JinMaker>();
		JinMiniGame jin = new GameObject("Jin").AddComponent<JinMiniGame>();
		(maker.Jin, maker.Fog, maker.MainCamera, maker.MinDelay, maker.MaxDelay) = (jin.transform, new GameObject("Fog").transform, camera, 4, 6);
		(health.GameOver, health.JinMaker, health.MainCamera) = (gameOver, maker.gameObject, camera);

		// 0.1 s is 5 frames, and the first Jin clone must exist by then.
		Host.Run(0.1f);
		Transform spawned = GameObject.Find("Jin(Clone)").transform;
		Assert.Equal(0.001f, camera.backgroundColor.r, 5);
		Assert.Equal(1.005f, music.pitch, 5);
		// Pan is half the clone's x, so an x within ±1.3 keeps the pan within ±0.65.
		Assert.Equal(spawned.position.x / 2, music.panStereo, 5);
		Assert.InRange(spawned.position.x, -1.3f, 1.3f);
		Host.Run(2.9f);
		Assert.Equal(1, Count("Fog(Clone)"));

		jin.Hurt(50);
		Host.Frame();
		Assert.Equal(0.25f, blur.blurAmount, 5);
		Assert.Equal(50 / 1500f, shake.ShakyAmount, 5);
		// The two calls of Hurt(50) total 100 and leave GameOver hidden; only the next single
		// point passes the limit.
		jin.Hurt(50);
		Host.Frame();
		Assert.False(gameOver.activeSelf);
		jin.Hurt(1);
		Host.Frame();
		Assert.True(gameOver.activeSelf);
		Assert.False(maker.gameObject.activeSelf);
		// This is compared without a precision, so the shake must be set to exactly 0.01.
		Assert.Equal(0.01f, shake.ShakyAmount);
		// JinMaker's object is off after game over, so 20 more seconds must add no clone.
		int jinn = Count("Jin(Clone)");
		Host.Run(20);
		Assert.Equal(jinn, Count("Jin(Clone)"));
	}

	[Fact]
	public void GhostsAndOtherObjectsSpawnInAnEndlessLoop()
	{
		GhostMaker maker = new GameObject("GhostMaker").AddComponent<GhostMaker>();
		(maker.Ghost, maker.OtherObj, maker.MinDelay, maker.MaxDelay) = (new GameObject("Ghost").transform, new GameObject("Other").transform, 1, 1);
		// 9 s is 450 frames. With both delays set to 1, at least two of each kind must appear.
		Host.Run(9);
		Assert.True(Count("Ghost(Clone)") >= 2);
		Assert.True(Count("Other(Clone)") >= 2);
		Assert.All(Host.objects.Where(g => g.name == "Other(Clone)"), g => Assert.InRange(g.transform.position.x, -1.5f, 1.5f));
	}

	[Fact]
	public void SpawnGapStopsShrinkingAtItsFloor()
	{
		GhostMaker maker = new GameObject("GhostMaker").AddComponent<GhostMaker>();
		(maker.Ghost, maker.OtherObj, maker.MinDelay, maker.MaxDelay, maker.IcreaseSpeed) = (new GameObject("Ghost").transform, new GameObject("Other").transform, 4, 6, 10);
		// IcreaseSpeed 10, against 0.05 in the example scene, lets the gaps reach their floor
		// within 2 s.
		Host.Run(2);
		Assert.InRange(maker.GhostDelayMax, 6, 6.2f);
		Assert.InRange(maker.GhostDelayMin, 3.5f, 3.7f);
	}

	[Fact]
	public void TimedEntriesFireOnceAndAnEntryWithNoObjectStaysPending()
	{
		GameObject shown = new GameObject("Shown"), hidden = new GameObject("Hidden");
		shown.SetActive(false);
		AnimActiveDeactive timer = new GameObject("Timer").AddComponent<AnimActiveDeactive>();
		timer.ObjectsToActivate.Add(new active { TimeToActive = 6, ObjToActive = shown });
		// This entry has time 0 and no ObjToActive. It must stay pending, with once false, rather
		// than fail.
		timer.ObjectsToActivate.Add(new active { TimeToActive = 0 });
		timer.ObjectsToDeactivate.Add(new deactive { TimeToDeactive = 3, ObjToDeactive = hidden });
		// Run(0.9) then Run(0.2) place the deactivation between 0.9 s and 1.1 s. The next second
		// places the activation between 1.1 s and 2.1 s.
		Host.Run(0.9f);
		Assert.True(hidden.activeSelf);
		Host.Run(0.2f);
		Assert.False(hidden.activeSelf);
		Assert.False(shown.activeSelf);
		Host.Run(1);
		Assert.True(shown.activeSelf);
		// Hidden again by hand, shown must stay off, because its entry has already fired.
		shown.SetActive(false);
		Host.Run(1);
		Assert.False(shown.activeSelf);
		Assert.False(timer.ObjectsToActivate[1].once);
	}

	[Fact]
	public void ZoomShakesWithinFirstZoomPlusMinusShakyAmount()
	{
		Camera camera = MainCamera();
		shakyZoom shaky = camera.gameObject.AddComponent<shakyZoom>();
		Host.Run(1);
		// With shakyZoom disabled, the size is back at the camera's 5.
		shaky.enabled = false;
		Assert.Equal(5, camera.orthographicSize);
		shaky.enabled = true;
		for (int frame = 0; frame < 500; frame++)
		{
			Host.Frame();
			Assert.InRange(camera.orthographicSize, 4, 6);
		}
	}

	[Fact]
	public void InsectMovesOnlyWhileVisible()
	{
		Insect insect = new GameObject("Insect").AddComponent<Insect>();
		Host.Run(1);
		Vector3 moved = insect.transform.position;
		Assert.NotEqual(0, moved.x);
		// Host.Frame sends no visibility messages, so the test calls them itself.
		insect.OnBecameInvisible();
		Host.Run(1);
		Assert.Equal(moved, insect.transform.position);
		insect.OnBecameVisible();
		Host.Run(1);
		Assert.NotEqual(moved, insect.transform.position);
	}

	[Fact]
	public void SmallEffects()
	{
		GameObject effects = new GameObject("Effects");
		effects.AddComponent<Animation>();
		effects.AddComponent<KeepLoop>().Loop(8);
		Assert.Equal(0.5f, effects.GetComponent<Animation>()["JalvabexDlook"].time);
		effects.AddComponent<KeepScreenLight>();
		// The renderer is disabled before the first frame, and that frame must turn it back on.
		effects.AddComponent<SpriteRenderer>().enabled = false;
		effects.AddComponent<InGameOnly>();
		playSound sound = effects.AddComponent<playSound>();
		playAudio music = effects.AddComponent<playAudio>();
		music.AudioName = "music";
		playAudio tied = new GameObject("Tied").AddComponent<playAudio>();
		(tied.AudioName, tied.ListenerObject) = ("steps", effects.transform);
		Host.Frame();
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.True(effects.GetComponent<SpriteRenderer>().enabled);
		// AudioController.Play names its object after the audio id. With no ListenerObject it
		// stays at the root; with one, it goes under that transform.
		Assert.Null(GameObject.Find("music").transform.parent);
		Assert.True(GameObject.Find("music").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(effects.transform, GameObject.Find("steps").transform.parent);
		// Setting chek gives one play at the next frame, after which chek is reset.
		sound.chek = true;
		Host.Frame();
		Assert.True(effects.GetComponent<AudioSource>().isPlaying);
		Assert.False(sound.chek);

		// Debug.Log writes to Console, so redirecting Console.Out captures the toggle's logs. The
		// "\r" is dropped so line ends match on any platform.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		GraphicToggle toggle = effects.AddComponent<GraphicToggle>();
		toggle.Low(); toggle.Mid(); toggle.High();
		Console.SetOut(console);
		Assert.Equal("low\nMid\nhigh\n", log.ToString().Replace("\r", ""));
	}

	[Fact]
	public void Episode4GateSendsToTheShopUnlessBought()
	{
		// A missing key and 0 both lead to the shop; only 1 goes on to Episode4.
		foreach ((int? bought, string level) in new (int?, string)[] { (null, "Shop"), (0, "Shop"), (1, "Episode4") })
		{
			// NewScene keeps PlayerPrefs, so the missing-key case has to run first; each later
			// case sets the key itself.
			Host.NewScene();
			if (bought is int value) PlayerPrefs.SetInt("BoughtEp4", value);
			IfEp4Bought gate = new GameObject("Gate").AddComponent<IfEp4Bought>();
			(gate.TimeToGoNextLevel, gate.LevelToGo, gate.LevelToShop) = (2, "Episode4", "Shop");
			// The checks at 1.9 s and 2.1 s bracket a TimeToGoNextLevel of 2.
			Host.Run(1.9f);
			Assert.Null(Application.loadedLevelName);
			Host.Run(0.2f);
			Assert.Equal(level, Application.loadedLevelName);
		}
	}
}
