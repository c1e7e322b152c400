using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Showcase scenes: the saved gun fired through the scene's buttons by its shootgun<gun> script.
[Collection("engine")]
public class ShowcaseTests
{
	const int m4 = 0;
	static int G(string gun) => System.Array.IndexOf(Host.guns, gun);

	// Saves slot 1 as the rack leaves it ("slotnumbering" picks it): variant 0 of every part group,
	// no rail accessory, and the given variants fitted ("siderail", 2 -> "1siderailmaterialon" = "0010...").
	static shootgunmain Open(int gun, params (string group, int index)[] fitted)
	{
		Host.Start();
		return Load(gun, fitted);
	}
	static shootgunmain Load(int gun, params (string group, int index)[] fitted)
	{
		gunrackmain rack = Resources.Load<GameObject>("gunrack" + Host.Gun(gun)).GetComponent<gunrackmain>();
		PlayerPrefs.SetInt("slotnumbering", 1);
		PlayerPrefs.SetString("1", "gun" + gun);
		foreach (FieldInfo f in rack.GetType().GetFields())
			if (f.FieldType == typeof(GameObject[]) && f.GetValue(rack) is GameObject[] parts)
			{
				string group = f.Name.Replace("material", "");
				char[] on = new string('0', parts.Length).ToCharArray();
				if (!group.EndsWith("rail")) on[0] = '1';
				foreach (var p in fitted.Where(p => p.group == group)) { on[0] = '0'; on[p.index] = '1'; }
				PlayerPrefs.SetString("1" + f.Name + "on", new string(on));
			}
		Engine.LoadScene(Host.Showcase(gun));
		Engine.Step(2);
		return UnityEngine.Object.FindObjectOfType<shootgunmain>();
	}

	static string Ammo => Host.Find("Bullet Text").GetComponent<Text>().text;
	static bool Shown(string name) => Host.Find(name).GetComponent<Image>().enabled;
	static void Press(string name) { EventSystem.Click(Host.Find(name)); Engine.Step(); }
	static void Hold(string name, float seconds)
	{
		EventSystem.PointerDown(Host.Find(name), Vector2.zero);
		Engine.RunSeconds(seconds);
		EventSystem.PointerUp(Host.Find(name), Vector2.zero);
	}
	static Renderer Beam(GameObject part) => part.transform.Find("beam").GetComponent<Renderer>();
	static int Sounds(string clip) => Engine.Log.Count(l => l == "sound " + clip + " on Gun");
	static void NoException() => Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));

	// Auto: the held shoot button fires until released, at the gun's own rate.
	[Fact]
	public void M4AutoFiresWhileHeld()
	{
		Open(m4);
		Press("Auto Button");
		Hold("Shoot Button", 1);
		int left = int.Parse(Ammo);
		Assert.InRange(left, 20, 27);
		Engine.RunSeconds(1);
		Assert.Equal("" + (left - 1), Ammo); // the shot under way when released still counts
		NoException();
	}

	// Burst: the m14 shows the burst button; after it one press fires three rounds.
	[Fact]
	public void M14BurstFiresThreeRounds()
	{
		Open(G("m14"));
		Assert.True(Shown("Burst Button"));
		int full = int.Parse(Ammo);
		Press("Burst Button");
		Press("Shoot Button");
		Engine.RunSeconds(1.5f);
		Assert.Equal("" + (full - 3), Ammo);
		NoException();
	}

	// Reload refills after the magazine move; the reload button hides until a shot is fired, and
	// no shot leaves while reloading or when the magazine is empty.
	[Fact]
	public void M4ReloadRefillsAndGatesShots()
	{
		Open(m4);
		Assert.False(Shown("Reload Button"));
		Press("Shoot Button");
		Engine.RunSeconds(0.3f);
		Assert.True(Shown("Reload Button"));
		Press("Reload Button");
		Assert.False(Shown("Reload Button"));
		Press("Shoot Button");
		Engine.RunSeconds(0.3f);
		Assert.Equal("29", Ammo);
		Engine.RunSeconds(1);
		Assert.Equal("30", Ammo);
		Assert.Equal(1, Sounds("magazine"));
		Press("Auto Button");
		Hold("Shoot Button", 8);
		Assert.Equal("0", Ammo);
		int shots = Sounds("shootgun");
		Hold("Shoot Button", 1);
		Assert.Equal(shots, Sounds("shootgun"));
		NoException();
	}

	// Accessories: the fitted side laser shows its button alone, and each press switches its beam.
	[Fact]
	public void M4SideLaserButtonSwitchesTheBeam()
	{
		gunrackmain rack = Open(m4, ("siderail", 2)).guncode;
		Assert.True(Shown("SideLaser Button"));
		Assert.False(Shown("SideFlash Button") || Shown("SideAnpeq Button") || Shown("TopLaser Button"));
		Renderer beam = Beam(rack.siderailmaterial[2]);
		Assert.False(beam.enabled);
		Press("SideLaser Button");
		Assert.True(beam.enabled);
		Assert.Equal(1, Sounds("anpqs"));
		Press("SideLaser Button");
		Assert.False(beam.enabled);
		NoException();
	}

	// The mp7 bottom-rail buttons act on the fitted bottom-rail part (bottomnow).
	[Fact]
	public void Mp7BottomButtonsSwitchTheBottomPart()
	{
		gunrackmain rack = Open(G("mp7"), ("bottomrail", 5)).guncode;
		Assert.True(Shown("BottomLaser Button"));
		Press("BottomLaser Button");
		Assert.True(Beam(rack.bottomrailmaterial[5]).enabled);
		NoException();
	}

	// On the event-driven guns (aa) the fitted rail part shows its button and answers the rack's event.
	[Fact]
	public void AaRailButtonWorksThroughTheRackEvents()
	{
		gunrackmain rack = Open(G("aa"), ("siderail", 0)).guncode;
		Engine.RunSeconds(0.15f);
		Assert.True(Shown("SideLaser Button"));
		Assert.False(Shown("TopLaser Button"));
		Press("SideLaser Button");
		Assert.True(Beam(rack.siderailmaterial[0]).enabled);
		Assert.False(Beam(rack.siderailmaterial[1]).enabled);
		NoException();
	}

	// An event gun saved untouched from its build shows one muzzle: a shot sounds once, from its flash, the barrel's muted.
	[Fact]
	public void UntouchedAaShotSoundsOnce()
	{
		Host.Start();
		foreach (string l in new[] { "load 242", "tap Save", "tap Save 1", "seconds 2", "load 4", "tap Showcase 1", "frames 3" }) Program.Run(l);
		Engine.Log.Clear();
		Hold("Shoot Button", 0.1f);
		Assert.Single(Engine.Log, l => l.StartsWith("sound shootgun"));
		NoException();
	}

	// Stun gun: a zap pushes the prong and lights the sparks for 0.25 s, then puts them back.
	[Fact]
	public void M4StungunZaps()
	{
		gunrackmain rack = Open(m4, ("bottomrail", 10)).guncode;
		Assert.True(Shown("Stungun Button"));
		Press("Stungun Button");
		Assert.Equal(-0.02f, rack.bottomrailmaterial[13].transform.localPosition.z);
		Assert.True(rack.bottomrailmaterial[15].GetComponent<Renderer>().enabled);
		Assert.Contains("sound stunguns on Gun", Engine.Log);
		Engine.RunSeconds(0.3f);
		Assert.Equal(0f, rack.bottomrailmaterial[13].transform.localPosition.z);
		Assert.False(rack.bottomrailmaterial[15].GetComponent<Renderer>().enabled);
		NoException();
	}

	// M203: the grenade leaves, the barrel opens, the next grenade rises in and the launcher is ready again.
	[Fact]
	public void M4M203FiresAndReloadsTheGrenade()
	{
		shootgunmain main = Open(m4, ("bottomrail", 2));
		gunrackmain rack = main.guncode;
		Assert.True(Shown("Bomb Button") && main.m203);
		Press("Bomb Button");
		Assert.Equal(1, Sounds("m203s"));
		Assert.True(rack.bottomrailmaterial[20].GetComponent<Renderer>().enabled);
		Press("Bomb Button");
		Assert.Equal(1, Sounds("m203s"));
		Engine.RunSeconds(2);
		Assert.False(rack.bottomrailmaterial[20].GetComponent<Renderer>().enabled);
		Assert.Equal(0.385f, rack.bottomrailmaterial[20].transform.localPosition.y, 3);
		Assert.Equal(0.04f, rack.bottomrailmaterial[3].transform.localPosition.z, 3);
		Press("Bomb Button");
		Assert.Equal(2, Sounds("m203s"));
		NoException();
	}

	// Underbarrel shotgun: a shot, then the pump goes back and forward before the next.
	[Fact]
	public void M4ShotgunFiresAndPumps()
	{
		shootgunmain main = Open(m4, ("bottomrail", 6));
		gunrackmain rack = main.guncode;
		Assert.True(Shown("Shotgun Button") && main.shotgun);
		rack.bottomrailmaterial[8].transform.localPosition = new Vector3(0, 0, 1.5f); // the pump at rest, as in the prefab
		Press("Shotgun Button");
		Assert.Equal(1, Sounds("shotguns"));
		Engine.RunSeconds(0.1f);
		Assert.True(rack.bottomrailmaterial[8].transform.localPosition.z < 1.4f);
		Press("Shotgun Button");
		Assert.Equal(1, Sounds("shotguns"));
		Engine.RunSeconds(1);
		Assert.Equal(1.5f, rack.bottomrailmaterial[8].transform.localPosition.z, 2);
		Press("Shotgun Button");
		Assert.Equal(2, Sounds("shotguns"));
		NoException();
	}

	// The stick turns the gun and moves it in depth within its limits; reset brings it back.
	[Fact]
	public void JoystickTurnsAndMovesTheGunAndResetReturnsIt()
	{
		shootgunmain main = Open(m4);
		GameObject stick = Host.Find("Joystick");
		EventSystem.PointerDown(stick, new Vector2(130, 140));
		Engine.Step(10);
		EventSystem.PointerUp(stick, Vector2.zero);
		Assert.Equal(30f, main.cube.transform.eulerAngles.y, 1);
		Assert.Equal(-16f, main.transform.localPosition.z, 2);
		EventSystem.PointerDown(stick, new Vector2(100, 150));
		Engine.Step(100);
		EventSystem.PointerUp(stick, Vector2.zero);
		Assert.Equal(-10f, main.transform.localPosition.z, 3);
		Press("Reset Button");
		Engine.RunSeconds(1.1f);
		Assert.Equal(0f, main.cube.transform.eulerAngles.y, 1);
		Assert.Equal(-20f, main.transform.localPosition.z, 2);
		NoException();
	}

	// Knife: it follows the drag, slashes on a fast move right, and springs back on release.
	[Fact]
	public void KnifeFollowsTheDragAndSpringsBack()
	{
		shootgunmain main = Open(Host.knife);
		GameObject pad = Host.Find("Knife Pad");
		Vector3 start = main.guncode.transform.position;
		EventSystem.PointerDown(pad, Vector2.zero);
		EventSystem.Drag(pad, new Vector2(44, 0));
		Assert.Equal(start.x + 1f, main.guncode.transform.position.x, 3);
		Assert.Contains(Engine.Log, l => l.StartsWith("sound knifesounds"));
		EventSystem.PointerUp(pad, Vector2.zero);
		Engine.RunSeconds(0.5f);
		Assert.Equal(start, main.guncode.transform.position);
		NoException();
	}

	// Every gun with a showcase opens on its saved slot, shoots (ammo falls) and reloads (ammo refills).
	[Fact]
	public void EveryGunShootsAndReloads()
	{
		var faults = new System.Collections.Generic.List<string>();
		Host.Start();
		for (int gun = 0; gun < Host.knife; gun++)
		{
			if (Host.Script("shootgun" + Host.Gun(gun)) == null) continue;
			Engine.Log.Clear();
			Load(gun);
			string full = Ammo;
			Press("Shoot Button");
			for (int f = 0; f < 100 && Ammo == full; f++) Engine.Step();
			string shot = Ammo;
			Engine.RunSeconds(0.5f);
			Press("Reload Button");
			for (int f = 0; f < 250 && Ammo != full; f++) Engine.Step();
			string log = string.Join(" | ", Engine.Log.Where(l => l.StartsWith("Exception")).Distinct());
			if (!int.TryParse(full, out int n) || shot != "" + (n - 1) || Ammo != full || log != "")
				faults.Add(Host.Gun(gun) + ": " + full + " -> " + shot + " -> " + Ammo + " " + log);
		}
		Assert.Empty(faults);
	}

	// The bar's and the dsr's bolt stopped the shot's smoke in the frame the shot started it; it now
	// stops once the bolt is home.
	[Theory]
	[InlineData("bar")]
	[InlineData("dsr")]
	public void ABoltActionShotSmokesUntilTheBoltIsHome(string gun)
	{
		shootgunmain main = Open(G(gun));
		ParticleEmitter smoke = main.guncode.barrelmaterial[0].GetComponent<ParticleEmitter>();
		Press("Shoot Button");
		Assert.True(smoke.emit);
		Engine.RunSeconds(0.3f);
		Assert.False(smoke.emit);
		NoException();
	}
}
