/*
 * Drives the main menu and the IMGUI scenes through Program.Run command strings ("frames", "tap",
 * "load", "mouse"). It then checks the results in scene objects, PlayerPrefs, the register
 * singleton, Application.loadedLevel and Engine.Log. Each test starts the engine with Host.Start
 * and gives commands in the order the scene needs. Most tests step a frame first so the scene's
 * Start methods have run, while the Game Center test taps before that on purpose. Store.SetPaid
 * sets whether a later Buy tap succeeds, and the tests share one static engine world, so they run
 * one at a time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

// The main menu (browse, buy, sound, Game Center, the gated modes) and the IMGUI screens RackGui and Turn.
[Collection("engine")]
public class MenuTests
{
	/// <summary>
	/// Each command goes through Program.Run in the given order, so a test's script reads top to
	/// bottom as the player's actions.
	/// </summary>
	static void Run(params string[] lines) { foreach (string l in lines) Program.Run(l); }
	static GameObject Find(string name) => Host.Find(name);
	static Image Img(string name) => Find(name).GetComponent<Image>();
	/// <summary>
	/// Fails if any line in Engine.Log starts with "Exception", which catches errors the engine
	/// logs instead of throwing.
	/// </summary>
	static void NoExceptions() => Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));

	[Fact]
	public void PickingAGunShowsItsPanelPriceRarityAndImages()
	{
		Host.Start();
		Run("frames 1");
		Assert.True(Find("Panel g36").activeSelf);
		Assert.False(Img("Rarity").enabled); // guns 1 and 5 hide the badge
		Run("tap Pick m4");
		Assert.False(Find("Panel g36").activeSelf);
		Assert.True(Find("Panel m4").activeSelf);
		Assert.Equal("0.99", Find("Price m4").GetComponent<Text>().text);
		Assert.True(Find("Buy m4").activeInHierarchy);
		Assert.False(Find("Build m4").activeSelf);
		Assert.True(Img("Rarity").enabled);
		Assert.Equal("raritysprites[0]", Img("Rarity").sprite.name);
		Assert.Equal("selectgunbackgr/m4locked", Img("Background").sprite.name);
		Assert.Equal("selectgunimages/m41", Img("Gun Image 0").sprite.name);
		Assert.False(Find("Gun Image 3").activeSelf); // three images for four places
		NoExceptions();
	}

	[Fact]
	public void UnpaidBuyKeepsTheGunLockedAndAPaidOneUnlocksIt()
	{
		Host.Start();
		// Without Store.SetPaid the Buy tap is logged as unpaid, and tapping the hidden Build
		// button checks that it does nothing.
		Run("frames 1", "tap Pick m4", "tap Buy m4", "tap Build m4");
		Assert.Contains("store gun0 unpaid", Engine.Log);
		Assert.Equal(0, register.ins.registers[0].purchased);
		Assert.False(PlayerPrefs.HasKey("purchased0"));
		Assert.True(Find("Buy m4").activeSelf);
		Assert.Equal(Host.menu, Application.loadedLevel); // the hidden build button does nothing

		Store.SetPaid("gun0");
		Run("tap Buy m4");
		Assert.Equal(1, PlayerPrefs.GetInt("purchased0"));
		// After this single paid purchase both keys read 1.
		Assert.Equal(1, PlayerPrefs.GetInt("purchaselevel"));
		Assert.False(Find("Buy m4").activeSelf);
		Assert.False(Find("Price m4").activeSelf);
		Assert.True(Find("Build m4").activeSelf);
		// The background sprite drops its "locked" suffix once the gun is bought.
		Assert.Equal("selectgunbackgr/m4", Img("Background").sprite.name);

		// Back in the menu after a build, the one register still holds the purchase.
		Run("tap Build m4");
		Assert.Equal(Host.buildscenes[0], Application.loadedLevel);
		// "load 0" returns to the menu and two frames let it start; a single register afterwards
		// shows the reload did not add a second one.
		Run("load 0", "frames 2", "tap Pick m4");
		Assert.Single(Object.FindObjectsOfType<register>());
		Assert.True(Find("Build m4").activeSelf);
		NoExceptions();
	}

	[Fact]
	public void ModeButtonsStayLockedUntilEnoughGunsAreBought()
	{
		Host.Start();
		Run("load 0", "frames 1", "tap Zombie Button");
		Assert.Equal(Host.menu, Application.loadedLevel);
		Assert.True(Img("Zombie Lock").enabled);

		// Three paid purchases clear the Zombie lock while the Arctic lock stays on.
		Store.SetPaid("gun0"); Store.SetPaid("gun1"); Store.SetPaid("gun2");
		Run("tap Pick m4", "tap Buy m4", "tap Pick vector", "tap Buy vector", "tap Pick scar", "tap Buy scar", "load 0", "frames 1");
		Assert.True(Img("Arctic Lock").enabled); // needs 5
		Assert.False(Img("Zombie Lock").enabled);
		Run("tap Zombie Button");
		Assert.Equal(Host.zombiemenu, Application.loadedLevel);
	}

	[Fact]
	public void SoundButtonsToggleAndSaveMusicAndEffects()
	{
		Host.Start();
		// The saved value is the reverse of the flag: music off is stored as 1 and music on as 0,
		// and the same holds for effects.
		Run("frames 1", "tap Music Button");
		Assert.False(register.ins.music);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Equal("musicoff", Img("Music Button").sprite.name);
		Run("tap Music Button", "tap Effect Button");
		Assert.True(register.ins.music);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.Equal("musicon", Img("Music Button").sprite.name);
		Assert.Contains("sound menumusic on Music", Engine.Log);
		Assert.False(register.ins.effect);
		Assert.Equal(1, PlayerPrefs.GetInt("effect"));
		Assert.Equal("effectoff", Img("Effect Button").sprite.name);
		NoExceptions();
	}

	[Fact]
	public void GameCenterOpensOnlyOnceSignedIn()
	{
		Host.Start();
		Run("tap Achievements Button"); // before gamecenter's Start signs in
		Assert.DoesNotContain("social achievements", Engine.Log);
		Run("tap Achievements Button", "tap Leaderboard Button");
		Assert.Contains("social achievements", Engine.Log);
		Assert.Contains("social leaderboard", Engine.Log);
	}

	[Fact]
	public void RackGuiDragsTheCameraWithinItsRangeAndGoesBack()
	{
		Host.Start();
		Run("load 8", "frames 1", "mouse 300 300 down", "frames 1", "mouse 300 305 down", "frames 1");
		Transform cam = Find("Main Camera").transform;
		Assert.Equal(-5f, cam.position.y, 3);
		// A 5-pixel drag moved the camera to -5, so 100 more pixels would reach -100 at that rate,
		// but the camera stops at -12.5, the end of its range.
		Run("mouse 300 400 down", "frames 1");
		Assert.Equal(-12.5f, cam.position.y, 3);
		// After the release, a tap at (50, 600) hits the back control and loads the menu.
		Run("mouse 300 400 up", "frames 1", "mouse 50 600 down", "frames 1", "mouse 50 600 up", "frames 1");
		Assert.Equal(Host.menu, Application.loadedLevel);
	}

	[Fact]
	public void TurnWheelPicksTheStockWhoseButtonsSetVariantAndTexture()
	{
		Host.Start();
		// A drag from x 675 to x 0 turns the wheel; three frames after the let-go allow it to
		// settle on the buttstock slot.
		Run("load 12", "frames 1", "mouse 675 100 down", "frames 1", "mouse 0 100 down", "frames 1", "mouse 0 100 up", "frames 3");
		Turn t = Object.FindObjectOfType<Turn>();
		Assert.Same(t.buttstock, t.piece);
		Run("mouse 840 440 down", "frames 1", "mouse 840 440 up", "frames 1"); // second variant (in the side panel)
		Assert.Equal(new[] { false, true, false, false, false }, t.buttstockmaterial.Take(5).Select(g => g.renderer.enabled));
		Run("mouse 800 40 down", "frames 1", "mouse 800 40 up", "frames 1"); // third texture
		Assert.All(t.buttstockmaterial.Take(5), g => Assert.Same(t.buttstocktextures[2], g.renderer.material.mainTexture));
		Run("mouse 860 140 down", "frames 1", "mouse 860 140 up", "frames 1"); // hide the stock
		Assert.All(t.buttstockmaterial.Take(5), g => Assert.False(g.renderer.enabled));
		NoExceptions();
	}

	// A wheel let go at 356-359 degrees snapped to 375, which its 0-360 angle never equals: the ease
	// never ended, so the slot-15 part (the magazine) was never picked nor slid out.
	[Fact]
	public void TurnWheelLetGoJustBelow360SnapsTo15AndSlidesTheMagazineOut()
	{
		Host.Start();
		// A 15-pixel drag from x 600 lets the wheel go just below 360 degrees; 60 frames give the
		// ease time to end and the magazine time to slide out past x 0.4.
		Run("load 12", "frames 1", "mouse 600 100 down", "frames 1", "mouse 615 100 down", "frames 1", "mouse 615 100 up", "frames 60");
		Turn t = Object.FindObjectOfType<Turn>();
		Assert.Same(t.magazine, t.piece);
		Assert.True(t.magazine.transform.position.x > 0.4f);
	}

	[Fact]
	public void TurnMenuButtonsOpenTheirPagesAndTheGunStillTurnsAfterThatTap()
	{
		Host.Start();
		// The menu button lies over the gun area: a tap there must not block later gun turns.
		Run("load 12", "frames 1", "mouse 50 600 down", "frames 1", "mouse 50 600 up", "frames 1", "mouse 180 610 down", "frames 1", "mouse 180 610 up", "frames 1");
		Turn t = Object.FindObjectOfType<Turn>();
		Assert.True(t.menu1);
		Assert.True(t.slotpage);
		// A 30-pixel drag to the left turns the gun to 20 degrees about y, which shows the earlier
		// menu taps left gun turning working.
		Run("mouse 300 400 down", "frames 1", "mouse 270 400 down", "frames 1", "mouse 270 400 up", "frames 1");
		Assert.Equal(20f, t.gun.transform.eulerAngles.y, 3);
	}
}
