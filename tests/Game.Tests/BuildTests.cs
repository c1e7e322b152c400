using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Building a gun: the builder (<gun>control) works its rack through the build scene's wheel,
// buttons and drags, and its save opens the rack scene with the build in PlayerPrefs.
[Collection("engine")]
public class BuildTests
{
	static GameObject F(string name) => Host.Find(name);
	static gunrackmain rack;

	static buildmain Open(int gun)
	{
		Host.Start();
		Engine.LoadScene(Host.BuildScene(gun));
		Engine.Step();
		buildmain b = UnityEngine.Object.FindObjectOfType<buildmain>();
		rack = b.main;
		return b;
	}

	// Turns the wheel from the piece now picked to the named one and lets go.
	static void Pick(buildmain b, int gun, string part)
	{
		string[] parts = Host.BuildOf(gun)[1].Split(' ');
		float slot = gun == Host.knife ? 40 : 360f / parts.Length;
		EventSystem.PointerDown(F("Wheel Area"), Vector2.zero);
		EventSystem.Drag(F("Wheel Area"), new Vector2(-(Array.IndexOf(parts, part) - b.wheelval) * slot / 0.375f, 0));
		EventSystem.PointerUp(F("Wheel Area"), Vector2.zero);
		Engine.RunSeconds(0.5f);
	}

	static void Tap(string name) { EventSystem.Click(F(name)); Engine.Step(); }
	static void Pinch(float from, float to)
	{
		Touch T(float x) => new Touch { position = new Vector2(x, 0), phase = TouchPhase.Moved };
		Input.SetTouches(T(0), T(from)); Engine.Step();
		Input.SetTouches(T(0), T(to)); Engine.Step();
		Input.SetTouches();
	}
	static GameObject[] Part(string part) => (GameObject[])typeof(gunrackmain).GetField(part + "material").GetValue(rack);
	static Renderer R(string part, int i) => Part(part)[i].GetComponent<Renderer>();
	static string On(string part) => string.Concat(Part(part).Select(g => g.GetComponent<Renderer>().enabled ? "1" : "0"));
	static bool Logged(string line) => Engine.Log.Contains(line);
	static void NoException() => Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
	// The colour wheel's pixel under a drag of (30, 60) from its centre.
	static readonly Color dragged = new Color(150 / 239f, 180 / 239f, 0.5f);

	[Fact]
	public void M4DragsRotateTheGunAndResetTurnsItBack()
	{
		Open(0);
		EventSystem.PointerDown(F("Gun Area"), Vector2.zero);
		EventSystem.Drag(F("Gun Area"), new Vector2(40, 0));
		Assert.Equal(345f, rack.transform.eulerAngles.y, 2);
		EventSystem.PointerDown(F("Reset"), Vector2.zero);
		Engine.RunSeconds(0.6f);
		Assert.Equal(1f, Mathf.Abs(Quaternion.Dot(rack.transform.rotation, Quaternion.Euler(0, 90, 180))), 3);
	}

	[Fact]
	public void M4WheelPickShowsThePiecesPartGroupAndRemoveButton()
	{
		buildmain b = Open(0);
		Pick(b, 0, "magazine");
		Assert.Same(b.magazine, b.piece);
		Assert.True(F("magazine parts").activeSelf);
		Assert.False(F("body parts").activeSelf);
		Assert.Same(F("magazine parts").transform, b.scrollrect.content);
		Assert.True(F("Remove").GetComponent<Image>().enabled);
		Vector3 rest = new Vector3(Mathf.Sin(80 * Mathf.Deg2Rad), 0, Mathf.Cos(80 * Mathf.Deg2Rad));
		Assert.True((b.magazine.transform.localPosition - rest * 1.2f).magnitude < 1e-4f);
		Assert.True(Logged("sound wheelstick on m4control"));
		Pick(b, 0, "barrel");
		Assert.Same(b.barrel, b.piece);
		Assert.False(F("magazine parts").activeSelf);
		Assert.False(F("Remove").GetComponent<Image>().enabled);
		Assert.True((b.magazine.transform.localPosition - rest).magnitude < 1e-4f);
	}

	// A press on the wheel while the picked piece still slid out put it back at rest, but the slide,
	// never kept in wheeltween, was not killed and pushed it out again under the held wheel.
	[Fact]
	public void M4WheelPressDuringThePushKeepsThePieceAtRest()
	{
		buildmain b = Open(0);
		EventSystem.PointerDown(F("Wheel Area"), Vector2.zero);
		EventSystem.Drag(F("Wheel Area"), new Vector2(-80 / 0.375f, 0));
		EventSystem.PointerUp(F("Wheel Area"), Vector2.zero);
		Engine.RunSeconds(0.3f);
		EventSystem.PointerDown(F("Wheel Area"), Vector2.zero);
		Engine.RunSeconds(0.3f);
		Vector3 rest = new Vector3(Mathf.Sin(80 * Mathf.Deg2Rad), 0, Mathf.Cos(80 * Mathf.Deg2Rad));
		Assert.True((b.magazine.transform.localPosition - rest).magnitude < 1e-4f);
	}

	[Fact]
	public void M4PartButtonShowsOneMagazine()
	{
		buildmain b = Open(0);
		Pick(b, 0, "magazine");
		Tap("magazine1");
		Assert.StartsWith("0100", On("magazine"));
		Assert.True(Logged("sound equip2 on m4control"));
	}

	[Fact]
	public void M4SightsShowTheCrosshairAndTheChoosersPickReticleAndColour()
	{
		buildmain b = Open(0);
		Pick(b, 0, "sights");
		Tap("sights3");
		Assert.True(F("crosshairbackgr").activeSelf);
		EventSystem.Drag(F("Reticle Chooser"), new Vector2(-10, 0));
		EventSystem.Drag(F("Color Chooser"), new Vector2(-10, 0));
		Engine.RunSeconds(0.3f);
		Assert.Equal(2, b.style);
		Assert.Equal(1, b.colornumber);
		Assert.True(F("reticle1").activeSelf);
		Assert.False(F("reticle0").activeSelf);
	}

	[Fact]
	public void M4RemoveHidesARemovablePieceOnly()
	{
		buildmain b = Open(0);
		Pick(b, 0, "barrel");
		string barrel = On("barrel");
		Tap("Remove");
		Assert.Equal(barrel, On("barrel"));
		Pick(b, 0, "buttstock");
		Tap("Remove");
		Assert.StartsWith("00000", On("buttstock"));
		Assert.True(Logged("sound remove on m4control"));
	}

	[Fact]
	public void M4PinchSeparatesAndJoinsTheGun()
	{
		buildmain b = Open(0);
		Pinch(100, 400);
		Engine.RunSeconds(1);
		Assert.True(b.seperated);
		Assert.False(b.wheelarea.enabled);
		Assert.Equal(new Vector2(700, 0), b.panelseperator.anchoredPosition);
		Assert.True(b.magazinesep.transform.localPosition.y <= -0.4f);
		Pinch(400, 100);
		Engine.RunSeconds(1);
		Assert.False(b.seperated);
		Assert.True(b.wheelarea.enabled);
		Assert.Equal(Vector2.zero, b.panelseperator.anchoredPosition);
		Assert.Equal(0f, b.magazinesep.transform.localPosition.y);
		Assert.True(Logged("sound pinchin on m4control"));
	}

	public static IEnumerable<object[]> Builders() =>
		Enumerable.Range(0, Host.knife + 1).Where(g => Host.BuildOf(g) != null).Select(g => new object[] { g });

	// Every builder's main job: pick a removable part group on the wheel (the knife's grip), remove the
	// part, show one of it again, give it a camo and a colour on the rack, save: the saved keys hold it.
	[Theory, MemberData(nameof(Builders))]
	public void EveryBuilderBuildsItsGunAndSavesItToTheRack(int gun)
	{
		buildmain b = Open(gun);
		string part = gun == Host.knife ? "grip" : Host.BuildOf(gun)[2].Split(' ').First(p => p != "body");
		Pick(b, gun, part);
		Assert.Same(b.GetType().GetField(part).GetValue(b), b.piece);
		Assert.True(F(part + " parts").activeSelf);
		int shown = On(part).Count(c => c == '1');
		Tap("Remove");
		Assert.True(gun == Host.knife || On(part).Count(c => c == '1') < shown);
		string before = On(part);
		Tap(part + (gun == Host.knife ? "1" : "0")); // the knife removes nothing: its grip 0 still shows
		Assert.NotEqual(before, On(part));
		Tap("camo2");
		Assert.Contains(Part(part), g => g.GetComponent<Renderer>().material.mainTexture.name.EndsWith("[2]"));
		EventSystem.PointerDown(F("Color Wheel"), Vector2.zero);
		EventSystem.Drag(F("Color Wheel"), new Vector2(30, 60));
		Assert.Contains(Part(part), g => Near(g.GetComponent<Renderer>().material.color) || g.GetComponent<MeshFilter>() && g.GetComponent<MeshFilter>().mesh.colors.All(Near));
		string on = On(part);
		NoException();

		Tap("Save");
		Assert.Equal(Host.savegunrack, Application.loadedLevel);
		Assert.Equal("gun" + gun, PlayerPrefs.GetString("gunnumber"));
		Assert.Equal(1, PlayerPrefs.GetInt("construct"));
		Assert.Equal(2, PlayerPrefs.GetInt(part + "material"));
		string saved = PlayerPrefs.GetString(part + "materialon");
		Assert.True(saved.Length >= Math.Min(on.Length, 16));
		Assert.StartsWith(saved, on);
		string colour = new[] { part + "colorr", part + "1colorr" }.FirstOrDefault(PlayerPrefs.HasKey);
		if (colour != null) Assert.Equal(dragged.r, PlayerPrefs.GetFloat(colour), 3);
	}
	static bool Near(Color c) => Mathf.Abs(c.r - dragged.r) + Mathf.Abs(c.g - dragged.g) + Mathf.Abs(c.b - dragged.b) < 1e-3f;

	// The knife's camo 4 takes its three colours from the three colour sliders (column 27 of their
	// gradient, the row at the value), and the rack restores them as the body's vertex colours, laid
	// along x from the third colour to the first.
	[Fact]
	public void KnifeCamo4TakesItsThreeColoursFromTheSlidersAndTheRackRestoresThem()
	{
		buildmain b = Open(Host.knife);
		Pick(b, Host.knife, "body");
		Tap("camo4");
		for (int k = 0; k < 3; k++) F("multicolor" + k).GetComponent<Slider>().value = 0.25f * (k + 1);
		Tap("Save");
		Program.Run("tap Save 1");
		Engine.RunSeconds(2);
		Engine.LoadScene(Host.savegunrack);
		Engine.Step();
		gunrackmain knife = UnityEngine.Object.FindObjectOfType<savegun>().guns[1].GetComponent<gunrackmain>();
		Color C(int row) => new Color(27 / 239f, row / 239f, 0.5f);
		Assert.Equal(new[] { C(178), C(119), C(59) }.Select(c => c.ToString()), knife.bodymaterial[0].GetComponent<MeshFilter>().mesh.colors.Select(c => c.ToString()));
		Assert.Equal("knife1textures[4]", knife.bodymaterial[0].GetComponent<Renderer>().material.mainTexture.name);
	}

	// shotguncontrol set the side rail's camo but its save never wrote "siderailmaterial", so the
	// rack restored camo 0.
	[Fact]
	public void ShotgunSideRailCamoSurvivesSaveAndRackRestore()
	{
		buildmain b = Open(11);
		Pick(b, 11, "siderail");
		Tap("camo2");
		Tap("Save");
		Assert.Equal(2, PlayerPrefs.GetInt("siderailmaterial"));
		gunrackmain r = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("gunrackshotgun"))).GetComponent<gunrackmain>();
		r.Startbuild("");
		Assert.Equal("sg2_c", r.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture.name);
	}

	// Handguard options 4 and 5 swap barrel 0 for barrel 1, but the top rail stayed on its barrel-0
	// piece [0] instead of moving to its barrel 1-2 twin [1].
	[Theory]
	[InlineData("handguard4")]
	[InlineData("handguard5")]
	public void Mp5HandguardThatSwapsBarrel0MovesTheTopRailWithIt(string tap)
	{
		buildmain b = Open(8);
		Pick(b, 8, "handguard");
		Tap(tap);
		Assert.StartsWith("01", On("barrel"));
		Assert.StartsWith("010", On("toprail"));
	}

	// Remove hid only the first variants: mp5's stocks 5-13 (7-13 go with handguard option 1), scar's
	// stock 5, arx's M203 and SARX rails (15-17) stayed on the gun. From a gun without the part, what
	// the buttons show, Remove hides again.
	[Theory]
	[InlineData(8, "handguard1 buttstock2")]
	[InlineData(2, "buttstock5")]
	[InlineData(29, "bottomrail5")]
	[InlineData(29, "bottomrail6")]
	public void RemoveHidesEveryVariantThePartButtonsShow(int gun, string taps)
	{
		buildmain b = Open(gun);
		string[] t = taps.Split(' ');
		string part = t[^1][..^1];
		foreach (GameObject g in Part(part)) g.GetComponent<Renderer>().enabled = false;
		foreach (string tap in t) { Pick(b, gun, tap[..^1]); Tap(tap); }
		Assert.Contains('1', On(part));
		Tap("Remove");
		Assert.DoesNotContain('1', On(part));
	}

	// A handguard swap moved an equipped bottom rail onto another handguard's mesh: acr's handguard 3
	// put rails 2 and 3 on 4 and 7 (its rail buttons give 6 and 9), ak47's handguard 2 put rails 0 and
	// 2 on handguard 1's slots 1 and 4. After the swap the rail sits where its button puts it on that
	// handguard.
	[Theory]
	[InlineData(30, "bottomrail2 handguard3", "handguard3 bottomrail2")]
	[InlineData(7, "bottomrail0 handguard2", "handguard2 bottomrail0")]
	public void HandguardSwapMovesTheBottomRailWhereItsButtonPutsIt(int gun, string taps, string reference)
	{
		string Build(string t)
		{
			buildmain b = Open(gun);
			foreach (string tap in t.Split(' ')) { Pick(b, gun, tap[..^1]); Tap(tap); }
			return On("bottomrail");
		}
		string expected = Build(reference);
		Assert.Equal(expected, Build(taps));
	}

	// dsr's sights camo painted sight 3 three times, gave the thermal sight (6) nothing and sight 4 the
	// thermal texture; the rack (gunrackdsr) paints 4 internal, 5 plain and 6 thermal.
	[Fact]
	public void DsrSightsCamoPaintsEverySightWithItsOwnTextures()
	{
		buildmain b = Open(15);
		Pick(b, 15, "sights");
		Tap("camo2");
		string T(int i) => R("sights", i).material.mainTexture.name;
		Assert.Equal("intsightstextures[2]", T(4));
		Assert.Equal("sightstextures[2]", T(5));
		Assert.Equal("thermaltextures[2]", T(6));
	}

	// A sig body swap moves the magazine to the same option of the new body's set (0-2 body 0, 3-5 body 1).
	[Fact]
	public void SigBodySwapMovesTheMagazineToTheNewBodysSet()
	{
		buildmain b = Open(22);
		Pick(b, 22, "magazine");
		Tap("magazine1");
		Pick(b, 22, "body");
		Tap("body1");
		Assert.Equal("000010", On("magazine")[..6]);
		Tap("body0");
		Assert.Equal("010000", On("magazine")[..6]);
	}
}
