/*
 * Drives the scene components through simulated taps, frames and elapsed time, and checks what
 * they do to objects, saved preferences, time scale, loaded level and recorded GUI draws. Small
 * builders make a player, tappable colliders, a help point, a hidden item and an inventory, and
 * each test then taps screen points and advances the host clock. Screen points turn into world
 * units at 48 pixels a unit from the centre point (400, 240), so a tap at 400 + 2 * 48 lands at
 * world x 2.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Taps are at screen points, origin bottom left; the main camera at the origin shows 48 pixels a unit.</summary>
public class TouchTests : SceneTest
{
	static PointGo2 Player() => new GameObject("Player").AddComponent<PointGo2>();

	/// <summary>
	/// Each tappable object has a default BoxCollider2D at height 0 and the given x, so a tap at
	/// the matching screen x hits it.
	/// </summary>
	static GameObject Tappable(string name, float x = 0)
	{
		GameObject tappable = new GameObject(name);
		tappable.transform.position = new Vector3(x, 0, 0);
		tappable.AddComponent<BoxCollider2D>();
		return tappable;
	}

	/// <summary>
	/// GUI.drawn records every draw call as a kind, rect, text and alpha; this keeps only the draws
	/// of one kind, such as "Button", "Label" or "Box".
	/// </summary>
	static (string kind, Rect rect, string text, float alpha)[] Drawn(string kind) => GUI.drawn.Where(d => d.kind == kind).ToArray();

	[Fact]
	public void PlayerWalksTowardTheTappedXUnlessWalkingIsDisabled()
	{
		MainCamera();
		PointGo2 player = Player();
		// 400 + 96 pixels is world x 2. The player must already have moved after the tap alone,
		// and two seconds later it must have stopped at x 2.
		Host.Tap(400 + 2 * 48, 100);
		Assert.True(player.click == false && player.transform.position.x > 0);
		Host.Run(2);
		Assert.Equal(2, player.transform.position.x, 3);
		player.DisableWalking = true;
		Host.Tap(400, 100);
		Host.Run(1);
		Assert.Equal(2, player.transform.position.x, 3);
	}

	/// <summary>
	/// The frame lets the Helper start up before the test calls it; after that frame the sprite
	/// renderer is expected to be off.
	/// </summary>
	Helper HelpPoint(PointGo2 player)
	{
		GameObject point = new GameObject("Help");
		point.AddComponent<SpriteRenderer>();
		Helper helper = point.AddComponent<Helper>();
		(helper.Player, helper.PopUp, helper.FullHelp) = (player.gameObject, new GameObject("PopUp"), new GameObject("FullHelp"));
		helper.PopUp.SetActive(false);
		helper.FullHelp.SetActive(false);
		Host.Frame();
		return helper;
	}

	[Fact]
	public void HelpPointOpensForPlayersAndSwitchesWalking()
	{
		PointGo2 player = Player();
		Helper helper = HelpPoint(player);
		Assert.False(helper.GetComponent<SpriteRenderer>().enabled);
		Collider2D players = new GameObject("Walker") { tag = "players" }.AddComponent<BoxCollider2D>();
		helper.OnTriggerEnter2D(players);
		Assert.True(helper.PopUp.activeSelf);
		helper.OnTriggerExit2D(players);
		Assert.False(helper.PopUp.activeSelf);
		helper.DisableWalking();
		Assert.True(player.DisableWalking);
		// The volume is set to 0 first, so the test can show that EnableWalking turns the listener
		// volume back up to 1.
		AudioListener.volume = 0;
		helper.EnableWalking();
		Assert.False(player.DisableWalking);
		Assert.Equal(1, AudioListener.volume);
		helper.EnableHelpPanel();
		Assert.True(helper.PopUp.activeSelf);
	}

	[Fact]
	public void HelpPointIgnoresOtherTagsAndShowsFullHelpOnlyWhenBought()
	{
		Helper helper = HelpPoint(Player());
		helper.OnTriggerEnter2D(new GameObject("Stone") { tag = "Untagged" }.AddComponent<BoxCollider2D>());
		Assert.False(helper.PopUp.activeSelf);
		Collider2D players = new GameObject("Walker") { tag = "players" }.AddComponent<BoxCollider2D>();
		PlayerPrefs.SetInt("helpbought", 0);
		helper.OnTriggerEnter2D(players);
		Assert.False(helper.FullHelp.activeSelf);
		PlayerPrefs.SetInt("helpbought", 1);
		helper.OnTriggerEnter2D(players);
		Assert.True(helper.FullHelp.activeSelf);
		// Saved preferences last for the whole test, so a help point built while "helpbought" is 1
		// shows its full help straight away.
		Assert.True(HelpPoint(Player()).FullHelp.activeSelf);
	}

	static HiddenItemTap HiddenItem()
	{
		MainCamera();
		GameObject stone = Tappable("Stone");
		stone.AddComponent<AudioSource>();
		stone.AddComponent<Animation>();
		HiddenItemTap hidden = stone.AddComponent<HiddenItemTap>();
		(hidden.MaxTaps, hidden.AnimName, hidden.ObjectToActive) = (3, "open", new GameObject("Key"));
		hidden.ObjectToActive.SetActive(false);
		return hidden;
	}

	[Fact]
	public void EnoughQuickTapsRevealTheHiddenItemOnce()
	{
		HiddenItemTap hidden = HiddenItem();
		Host.Tap(400, 240);
		Assert.True(hidden.GetComponent<AudioSource>().isPlaying);
		Host.Tap(400, 240);
		Host.Tap(400, 240);
		// The three taps come in quick succession. Nothing is revealed at 0.9 s, and by 1.1 s the
		// key object must be active with "open" playing.
		Host.Run(0.9f);
		Assert.False(hidden.ObjectToActive.activeSelf);
		Host.Run(0.2f);
		Assert.True(hidden.ObjectToActive.activeSelf);
		Assert.True(hidden.GetComponent<Animation>().IsPlaying("open"));
		Host.Run(1);
		Host.Tap(400, 240);
		// The count stays at MaxTaps after the reveal, which shows the item is revealed only once.
		Assert.Equal(3, hidden.Taps);
	}

	[Fact]
	public void AnExtraTapCancelsTheRevealAndALongPauseResetsTheCount()
	{
		HiddenItemTap hidden = HiddenItem();
		// Four taps go past MaxTaps 3, so no reveal follows. Later, a pause of 1.6 s between taps
		// drops the count back to 1.
		for (int tap = 0; tap < 4; tap++) Host.Tap(400, 240);
		Host.Run(1.1f);
		Assert.False(hidden.ObjectToActive.activeSelf);
		Host.Tap(400, 240);
		Host.Run(1.6f);
		Host.Tap(400, 240);
		Assert.Equal(1, hidden.Taps);
	}

	[Fact]
	public void TapGoesToTheSceneOnceAfterASecond()
	{
		MainCamera();
		GameObject door = Tappable("Door");
		door.AddComponent<AudioSource>();
		door.AddComponent<IfTouchGoScene>().LevelToGo = "Hall";
		Host.Tap(400, 240);
		Assert.True(door.GetComponent<AudioSource>().isPlaying);
		Host.Tap(400, 240);
		Host.Run(0.9f);
		// The scene must still be unloaded at 0.9 s. Clearing the level name after the load at 1 s
		// lets the last check catch any second load caused by the second tap.
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.1f);
		Assert.Equal("Hall", Application.loadedLevelName);
		Application.loadedLevelName = null;
		Host.Run(1);
		Assert.Null(Application.loadedLevelName);
	}

	static Inventory Inventory(string lang)
	{
		// The language is saved before the Inventory component is added.
		PlayerPrefs.SetString("lang", lang);
		Inventory inventory = MainCamera().gameObject.AddComponent<Inventory>();
		inventory.SelectedItem = new Texture { name = "selected" };
		Player();
		return inventory;
	}

	static void PickUp(Inventory inventory, string name, float x = 0)
	{
		Objects pickup = Tappable(name, x).AddComponent<Objects>();
		pickup.itemIcon = new Texture { name = name + " icon" };
		pickup.itemDescription.Add(new itemDescriptionClass { itemDesc = "کلید", itemDescEng = name + " in English", itemDescCh = name + " in Chinese" });
		Host.Tap(400 + x * 48, 240);
		// The adding flag is set after the tap, so the inventory takes up the object the tap hit
		// during the next half second.
		inventory.adding = true;
		Host.Run(0.5f);
	}

	[Fact]
	public void TappedPickupsJoinTheInventoryAndSlotsShowTheirDescription()
	{
		Inventory inventory = Inventory("eng");
		PickUp(inventory, "Key");
		Assert.Equal("Key", PointGo2.hit.collider.name);
		PickUp(inventory, "Card", 2);
		Assert.Equal(new[] { "Key", "Card" }, inventory.item.Select(i => i.itemName));
		Assert.Equal("Card icon", inventory.item[1].itemIcon.name);
		// The slot buttons are laid out right to left, 78 pixels apart: Key sits at 722 and Card
		// at 644.
		Assert.Equal(new float[] { 722, 644 }, Drawn("Button").Select(b => b.rect.x));

		// The tap lands inside the Card slot. The GUI y of 442 is measured from the top of a
		// 480-pixel screen, so it becomes screen y 38.
		Host.Tap(644 + 32, 480 - 442);
		Assert.Equal("Card in English", Drawn("Label").Single().text);
		Assert.Equal(644, Drawn("Box").Single().rect.x);
		// The description stays on screen for about six seconds. It is still shown at 5.9 s, and
		// by 6.1 s the label is empty and the box is gone.
		Host.Run(5.9f);
		Assert.Equal("Card in English", Drawn("Label").Single().text);
		Host.Run(0.2f);
		Assert.Equal("", Drawn("Label").Single().text);
		Assert.Empty(Drawn("Box"));

		Host.Tap(722 + 32, 480 - 442);
		// Selecting a slot and then tapping away from it leaves the label empty.
		Host.Tap(100, 100);
		Assert.Equal("", Drawn("Label").Single().text);
	}

	[Fact]
	public void FarsiDescriptionIsShownJoinedAndReversed()
	{
		Inventory inventory = Inventory("fa");
		PickUp(inventory, "Key");
		// Only the drawn label is reshaped. The stored description keeps the text exactly as it
		// was given.
		Assert.Equal("کلید", inventory.item.Single().itemDesc);
		Host.Tap(722 + 32, 480 - 442);
		Assert.Equal("\uFEAA\uFBFF\uFEE0\uFB90", Drawn("Label").Single().text);
	}

	[Fact]
	public void DescriptionFollowsTheSavedLanguage()
	{
		// A language outside the known ones gives a null description. Each pass builds a new
		// scene, so the second inventory does not see the first one's items.
		foreach ((string lang, string description) in new[] { ("ch", "Key in Chinese"), ("de", null) })
		{
			Host.NewScene();
			Inventory inventory = Inventory(lang);
			PickUp(inventory, "Key");
			Assert.Equal(description, inventory.item.Single().itemDesc);
		}
	}

	[Fact]
	public void RemovingTakesTheSelectedSlotAndHiddenInventoryDrawsNothing()
	{
		Inventory inventory = Inventory("eng");
		PickUp(inventory, "Key");
		PickUp(inventory, "Card", 2);
		Host.Tap(644 + 32, 480 - 442);
		Tappable("Lock", -2);
		// Card is selected, and the tap at 400 - 96 lands on the lock at x -2. Removing then takes
		// out Card alone and clears the removing flag.
		Host.Tap(400 - 2 * 48, 240);
		inventory.removing = true;
		Host.Frame();
		Assert.Equal("Key", inventory.item.Single().itemName);
		Assert.False(inventory.removing);
		inventory.Showing = false;
		Host.Frame();
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void TappedObjectZoomsIntoTheLevel()
	{
		Camera camera = MainCamera();
		CameraFollow follow = camera.gameObject.AddComponent<CameraFollow>();
		camera.gameObject.AddComponent<touchToLevel>();
		PointGo2 player = Player();
		player.DisableWalking = true;
		player.transform.position = new Vector3(0, 1, 0);
		Tappable("Well", 2);
		Host.Run(1);
		Assert.Equal(5, camera.orthographicSize);
		// The tap is two units right of the centre and one unit below it. Each frame after the hit
		// is expected to shrink the orthographic size by 0.01, and the level "tt" loads about
		// eight seconds later.
		Host.Tap(400 + 2 * 48, 240 - 48);
		Host.Frame();
		Assert.Equal(5 - 2 * 0.01f, camera.orthographicSize, 4);
		Assert.InRange(follow.Height, 0, 0.6f);
		Assert.InRange(camera.transform.position.y, 1, 1.6f);
		Host.Run(8.1f);
		Assert.Equal("tt", Application.loadedLevelName);
	}

	[Fact]
	public void LevelOneSequenceRunsOnlyAfterThePlayerPassedX15AndCameBack()
	{
		Camera camera = MainCamera();
		TouchPauseMenu pause = camera.gameObject.AddComponent<TouchPauseMenu>();
		Inventory inventory = camera.gameObject.AddComponent<Inventory>();
		Transform player = Player().transform;
		new GameObject("WireDanger");
		LeveLcontroller1 level = new GameObject("Level").AddComponent<LeveLcontroller1>();
		(level.BloodyStone, level.Card, level.Cam2) = (new GameObject("BloodyStone"), new GameObject("Card"), new GameObject("Cam2"));
		foreach (GameObject shown in new[] { level.BloodyStone, level.Card, level.Cam2 }) shown.SetActive(false);
		player.position = new Vector3(-2, 0, 0);
		// Standing at -2 before ever passing x 15 triggers nothing. Only going to 16 and coming
		// back sets off the sequence: WireDanger is destroyed, the three objects are shown, and
		// pause, inventory and camera are switched off.
		Host.Run(3);
		Assert.False(level.BloodyStone.activeSelf);
		Assert.NotNull(GameObject.Find("WireDanger"));
		player.position = new Vector3(16, 0, 0);
		Host.Run(1.1f);
		player.position = new Vector3(-2, 0, 0);
		Host.Run(1.1f);
		Assert.Null(GameObject.Find("WireDanger"));
		Assert.True(level.BloodyStone.activeSelf && level.Card.activeSelf && level.Cam2.activeSelf);
		Assert.False(pause.enabled || inventory.Showing || camera.enabled);
	}

	[Fact]
	public void PauseButtonPausesAndResumesAndDrawsNothingWhenOff()
	{
		TouchPauseMenu pause = MainCamera().gameObject.AddComponent<TouchPauseMenu>();
		// The pause button sits 42 pixels from the left and top edges, and each tap toggles the
		// time scale between 0 and 1. Once disabled, the menu ignores taps and draws nothing.
		Host.Tap(42, 480 - 42);
		Assert.Equal(0, Time.timeScale);
		Host.Tap(42, 480 - 42);
		Assert.Equal(1, Time.timeScale);
		pause.enabled = false;
		Host.Tap(42, 480 - 42);
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(GUI.drawn);
	}
}
