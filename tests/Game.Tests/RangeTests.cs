using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Ranges: the saved gun in first person, aimed, zoomed, fired at the range's targets and reloaded by
// its fpsrange<gun> script through the scene's buttons.
[Collection("engine")]
public class RangeTests
{
	static readonly string[] groups = { "body", "grip", "buttstock", "handguard", "magazine", "bottomrail", "sights", "siderail",
		"toprail", "barrel", "front", "muzzle", "topreceiver", "slide", "handle", "chamber", "top" };

	// Opens the gun's range on slot 1 as the rack's save leaves it: variant 0 of every part group, no
	// rail accessory, the given parts fitted instead ("sights", 1 -> "1sightsmaterialon" = "010..."),
	// the sight's finish and the reticle style 1.
	static fpsrangemain Open(string gun, int finish = 0, params (string group, int index)[] fitted)
	{
		Host.Start();
		PlayerPrefs.SetInt("slotnumbering", 1);
		PlayerPrefs.SetInt("1style", 1);
		PlayerPrefs.SetInt("1sightsmaterial", finish);
		foreach (string group in groups)
		{
			char[] on = new string('0', 60).ToCharArray();
			if (!group.EndsWith("rail")) on[0] = '1';
			foreach (var p in fitted.Where(p => p.group == group)) { on[0] = '0'; on[p.index] = '1'; }
			PlayerPrefs.SetString("1" + group + "materialon", new string(on));
		}
		Engine.LoadScene(Host.Range(gun));
		Engine.Step(2);
		return Object.FindObjectOfType<fpsrangemain>();
	}

	static string Ammo => Host.Find("Bullet Text").GetComponent<Text>().text;
	static void Press(string name, float seconds = 0.5f) { EventSystem.PointerDown(Host.Find(name), Vector2.zero); EventSystem.PointerUp(Host.Find(name), Vector2.zero); Engine.RunSeconds(seconds); }
	static Image Img(string name) => Host.Find(name).GetComponent<Image>();
	static int Health => Host.Find("Target").GetComponent<moving>().health;
	static void NoException() => Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));

	[Fact]
	public void M4ShotHitsTheTargetAndLeavesAMark()
	{
		Open("m4");
		Assert.Equal("30", Ammo);
		Press("Shoot Button");
		Assert.Equal("29", Ammo);
		Assert.Equal(4, Health);
		Assert.Contains(Engine.Log, l => l.StartsWith("sound audios[0] on hit"));
		Assert.Equal("hitmark(Clone)", Host.Find("Target").transform.GetChild(0).name);
		NoException();
	}

	// Aiming shows the fitted sight's reticle (sight 1, finish 2: aimpoint "c") with the coloured dot and hides the crosshair.
	[Fact]
	public void AimShowsTheChosenSightsReticle()
	{
		Open("m4", 2, ("sights", 1));
		Press("Aim Button");
		Assert.True(Img("zoom image").enabled);
		Assert.Equal("aim/aim_aimpointc", Img("zoom image").sprite.name);
		Assert.True(Img("colored crosshair").enabled);
		Assert.False(Img("crosshair").enabled);
		Press("Aim Button");
		Assert.False(Img("zoom image").enabled);
		Assert.True(Img("crosshair").enabled);
		NoException();
	}

	// The ACOG (sight 0) zooms the camera to 10 degrees; the telescope (dsr sight 1) to 2.5 + the zoom
	// panel's scroll, which a drag on the panel changes while zoomed.
	[Fact]
	public void ScopesZoomAndTheTelescopeScrolls()
	{
		Open("m4");
		Press("Aim Button");
		Assert.Equal(10, Camera.main.fieldOfView);
		Press("Aim Button");
		Assert.Equal(35, Camera.main.fieldOfView);
		Open("dsr", 0, ("sights", 1));
		Press("Aim Button");
		Assert.Equal(3, Camera.main.fieldOfView, 3);
		EventSystem.Drag(Host.Find("zoom panel"), new Vector2(0, 5));
		Assert.Equal(2.75f, Camera.main.fieldOfView, 3);
		NoException();
	}

	// Tracer rounds draw a tracer from the muzzle, incendiary ones flash where they hit; each kind reloads.
	[Fact]
	public void AmmoKindsTracerAndIncendiary()
	{
		Open("m4");
		Press("Tracer Ammo", 2);
		Press("Shoot Button", 0.02f);
		Assert.NotNull(Host.Find("tracer(Clone)"));
		Press("Incendiary Ammo", 2);
		Press("Shoot Button");
		Assert.Null(Host.Find("tracer(Clone)"));
		Assert.Equal(9.9f, Host.Find("incendiary(Clone)").transform.position.z, 1);
		NoException();
	}

	// The M203 (bottom rail 2) enables the bomb button; its round flies to the target, which falls and pays a coin.
	[Fact]
	public void GrenadeBringsTheTargetDown()
	{
		Open("m4", 0, ("bottomrail", 2));
		Assert.True(Img("Bomb Button").enabled);
		Press("Bomb Button", 1);
		Assert.NotNull(Host.Find("explosion(Clone)"));
		Assert.True(Host.Find("Target").GetComponent<moving>().dead);
		Assert.Equal(1, PlayerPrefs.GetInt("coins"));
		NoException();
	}

	// Dragging the look panel turns the player 30 degrees onto the figure: its first hit pays a coin
	// and scatters its pieces.
	[Fact]
	public void TurnOntoTheFigureAndShootItForACoin()
	{
		Open("m4");
		GameObject look = Host.Find("Look Panel");
		EventSystem.PointerDown(look, Vector2.zero);
		EventSystem.Drag(look, new Vector2(1, 0));
		EventSystem.Drag(look, new Vector2(250, 0));
		Press("Shoot Button");
		Assert.Equal(5, Health);
		Assert.Equal(1, PlayerPrefs.GetInt("coins"));
		Assert.False(Host.Find("Figure").GetComponent<Renderer>().enabled);
		Assert.Null(Host.Find("Body").transform.parent);
		NoException();
	}

	// Turned onto the barrel, three hits burst it: a coin, its waiting lid removed, its stave left behind.
	[Fact]
	public void ABarrelBurstsOnItsThirdHit()
	{
		Open("m4");
		GameObject look = Host.Find("Look Panel");
		EventSystem.PointerDown(look, Vector2.zero);
		EventSystem.Drag(look, new Vector2(-1, 0));
		EventSystem.Drag(look, new Vector2(-250, 0));
		Press("Shoot Button");
		Press("Shoot Button");
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Press("Shoot Button");
		Assert.Equal(1, PlayerPrefs.GetInt("coins"));
		Assert.Null(Host.Find("Barrel"));
		Assert.Null(Host.Find("Barrel Lid"));
		Assert.Null(Host.Find("Barrel Stave").transform.parent);
		NoException();
	}

	// Melee reaches the zombie's healthreduce(int): the rifle's butt when empty in zombie mode (40), the knife's swing (240).
	[Fact]
	public void MeleeHitsLowerAZombiesHealth()
	{
		foreach (var (gun, blow) in new[] { ("m4", 40), ("knife", 240) })
		{
			fpsrangemain main = Open(gun);
			// A zombie 3 ahead; the zombie menu (zombiescene) puts the range in zombie mode.
			zombie z = null;
			Engine.Build(() =>
			{
				Host.Add<zombiescene>(new GameObject("Zombie Menu"));
				GameObject body = new GameObject("zombie", typeof(BoxCollider)) { tag = "aims" };
				body.transform.position = new Vector3(0, 1.6f, 3);
				z = body.AddComponent<zombie>();
				z.target = body.transform;
				z.health = 1000;
			});
			Assert.True(main.zombiemode);
			for (int i = 0; i < 30 && gun == "m4"; i++) Press("Shoot Button", 0.12f);
			Assert.Equal(gun == "m4" ? "0/0" : "0", Ammo);
			Press("Shoot Button", 1);
			Assert.Equal(1000 - blow, z.health);
			NoException();
		}
	}

	// Every gun with a range script: on a saved slot its range opens, a shot reaches the target on the
	// line of fire (gotshot), the ammo falls, reload refills it and aiming zooms in and out.
	[Fact]
	public void EveryGunsRangeDoesItsMainJob()
	{
		var faults = new System.Collections.Generic.List<string>();
		foreach (string gun in Host.guns.Concat(Host.unlisted))
		{
			fpsrangemain main = Open(gun);
			string full = Ammo;
			Press("Shoot Button", 1);
			string after = Ammo;
			int health = Health;
			Press("Reload Button", 4);
			string reloaded = Ammo;
			Press("Aim Button", 1);
			bool aimed = main.zoom && !Img("crosshair").enabled;
			Press("Aim Button", 1);
			bool back = !main.zoom && Img("crosshair").enabled;
			string ex = Engine.Log.FirstOrDefault(l => l.StartsWith("Exception"));
			if (health >= 5 || int.Parse(after) != int.Parse(full) - 1 || reloaded != full || !aimed || !back || ex != null)
				faults.Add($"{gun}: ammo {full}->{after}->{reloaded} target {health} aimed {aimed} back {back} {ex}");
		}
		Assert.Empty(faults);
	}

	// The knife's throw (its shotgun button) flies to the target: the hit reaches its gotshot and the
	// knife sticks there, past the time a knife still flying is removed.
	[Fact]
	public void AThrownKnifeHitsTheTarget()
	{
		Open("knife");
		Press("Shotgun Button", 1);
		Assert.Equal(4, Health);
		GameObject knife = Host.Find("throwknife(Clone)");
		Vector3 at = knife.transform.position;
		Assert.Equal(10, at.z, 0);
		Engine.RunSeconds(8);
		Assert.Equal(at, Host.Find("throwknife(Clone)").transform.position);
		NoException();
	}

	// The light (side rail 1) shows the grip light's dot, sized by the distance to the target ahead
	// (about 10: 32.5 - 19.9); the scope hides it, and the back camera zooms with the main one (60 * 10 / 35).
	[Fact]
	public void TheGripLightsDotAndTheBackCameraFollowTheScope()
	{
		Open("m4", 0, ("siderail", 1));
		Press("SideFlash Button");
		Assert.True(Img("grip light").enabled);
		Assert.Equal(12.6f, Host.Find("grip light").GetComponent<RectTransform>().sizeDelta.x, 1);
		Press("Aim Button");
		Assert.False(Img("grip light").enabled);
		Assert.Equal(60 * 10 / 35f, Host.Find("Back Camera").GetComponent<Camera>().fieldOfView, 2);
		NoException();
	}

	// Each kind of target beside the line of fire answers its shot: the figure shatters (emit), a shown
	// bottle and the can are knocked off the table and shrink away on the ground, the melon bursts into
	// its halves for a coin, and a fallen course target pays a coin and raises another.
	[Fact]
	public void EachTargetKindAnswersItsShot()
	{
		Open("m4");
		ZombieTests.Shoot(Host.Find("Body").transform);
		Assert.Contains("particles on effects", Engine.Log);
		Assert.Contains("sound bottlesx on Figure", Engine.Log);
		GameObject[] shown = Host.Find("Bottles").GetComponentsInChildren<bottle>().Select(b => b.gameObject).ToArray();
		Assert.Equal(2, shown.Length);
		GameObject bottle = shown[0], can = Host.Find("Can");
		ZombieTests.Shoot(bottle.transform);
		ZombieTests.Shoot(can.transform);
		Assert.Contains(Engine.Log, l => l.StartsWith("force") && l.EndsWith("on " + bottle.name));
		Engine.RunSeconds(2);
		Assert.True(bottle.transform.position.y < 0.3f && can.transform.position.y < 0.3f);
		Engine.RunSeconds(5.5f);
		Assert.True(can.transform.localScale.x < 1);
		Assert.Null(Host.Find(bottle.name));
		Engine.RunSeconds(3);
		Assert.False(can.activeSelf);
		ZombieTests.Shoot(Host.Find("Melon").transform);
		Assert.False(Host.Find("Melon").GetComponent<Renderer>().enabled);
		Assert.True(Host.Find("Melon Left").GetComponent<Renderer>().enabled);
		Assert.Null(Host.Find("Melon Right").transform.parent);
		Assert.Null(Host.Find("Melon Stalk"));
		Assert.Equal(2, PlayerPrefs.GetInt("coins"));
		moving2[] course = Host.Find("Course").GetComponentsInChildren<moving2>();
		Assert.Equal(new[] { "1" }, course.Where(t => !t.dead).Select(t => t.name));
		for (int i = 0; i < 5; i++) ZombieTests.Shoot(course[0].transform);
		Assert.Equal(3, PlayerPrefs.GetInt("coins"));
		Engine.RunSeconds(1);
		Assert.Equal(357, course[0].transform.eulerAngles.x, 1);
		Assert.Single(course, t => !t.dead);
		NoException();
	}

	// The aa's M203 (bottom rail 11, its builder's option 5) shows the bomb button; on bombthrow it launches the
	// range's grenade round, which brings the target down.
	[Fact]
	public void AaM203LaunchesARoundThatBringsTheTargetDown()
	{
		Open("aa", 0, ("bottomrail", 11));
		Engine.RunSeconds(0.2f);
		Assert.True(Img("Bomb Button").enabled);
		Press("Bomb Button", 1);
		Assert.NotNull(Host.Find("explosion(Clone)"));
		Assert.True(Host.Find("Target").GetComponent<moving>().dead);
		NoException();
	}

	// Switched off and on again (a weapon swap), the gun still fires and the crosshair still hides on aim.
	[Fact]
	public void GunAndCrosshairAnswerAfterBeingSwitchedOffAndOn()
	{
		fpsrangemain main = Open("m4");
		aim cross = Host.Find("crosshair").GetComponent<aim>();
		main.enabled = cross.enabled = false;
		Engine.Step();
		main.enabled = cross.enabled = true;
		Press("Shoot Button");
		Assert.Equal("29", Ammo);
		Press("Aim Button");
		Assert.False(Img("crosshair").enabled);
		NoException();
	}

	// A shot shows the m4's muzzle flash (barrel part 4, which the script sends Startbuild) for one step.
	[Fact]
	public void M4ShotFlashesTheMuzzleForAStep()
	{
		Renderer flash = Open("m4").guncode.barrelmaterial[4].GetComponent<Renderer>();
		Assert.False(flash.enabled);
		EventSystem.PointerDown(Host.Find("Shoot Button"), Vector2.zero);
		Assert.True(flash.enabled);
		Engine.Step();
		Assert.False(flash.enabled);
		Assert.DoesNotContain(Engine.Log, l => l.Contains("Startbuild has no receiver"));
	}
}
