using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rack scenes: saving a build into a slot (savegun), restoring and moving between racks, back, and
// picking a saved slot for its showcase or range (loadgun); every gun's rack code restoring a build.
[Collection("engine")]
public class RackTests
{
	static readonly string[] parts = { "body", "buttstock", "magazine", "barrel", "muzzle", "handguard", "bottomrail", "sights",
		"siderail", "toprail", "grip", "front", "handle", "top", "chamber", "slide", "topreceiver" };
	// Guns whose rack code restores saved colours (the knife as vertex colours of its meshes).
	static readonly string[] tinted = { "m14", "sig", "svu", "m60", "rpd", "thompson", "barold", "garand", "arx", "acr", "ms", "awp", "aa", "aac", "knife" };

	// The keys of a build: unprefixed as a builder leaves them, or under a slot's number as savegun copies
	// them. Each part's finish, its on/off string (a flag a part of the gun's rack: on at odd indexes
	// when odd, else at even ones) and its colours.
	static void Build(string prefix, int gun, int finish, bool odd, Color c)
	{
		gunrackmain rack = ((GameObject)Resources.Load("gunrack" + Host.Gun(gun))).GetComponent<gunrackmain>();
		foreach (string p in parts)
		{
			PlayerPrefs.SetInt(prefix + p + "material", finish);
			GameObject[] a = (GameObject[])typeof(gunrackmain).GetField(p + "material").GetValue(rack);
			PlayerPrefs.SetString(prefix + p + "materialon", string.Concat(Enumerable.Range(0, a.Length).Select(k => k % 2 == 1 == odd ? '1' : '0')));
		}
		foreach (string p in parts.Concat(new[] { "body1", "body2", "body3", "grip1", "grip2", "grip3" }))
		{
			PlayerPrefs.SetFloat(prefix + p + "colorr", c.r); PlayerPrefs.SetFloat(prefix + p + "colorg", c.g); PlayerPrefs.SetFloat(prefix + p + "colorb", c.b);
		}
	}

	// The textures a gun shows: placeholders "<array>[finish]", or files the rack code loads by name.
	static string[] Textures(GameObject g) =>
		g.GetComponentsInChildren<Renderer>(true).Select(r => r.material.mainTexture?.name).Where(n => n != null).Distinct().ToArray();
	static bool Finish(string[] textures, int finish) => textures.Length > 0 && textures.All(n => !n.EndsWith("]") || n.EndsWith("[" + finish + "]"));
	static bool Tinted(GameObject g, Color c) => g.GetComponentsInChildren<Renderer>(true).Any(r => r.material.color == c)
		|| g.GetComponentsInChildren<MeshFilter>(true).Any(m => m.mesh.colors.Length > 0 && m.mesh.colors.All(x => x == c));
	static void NoException() => Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));

	[Fact]
	public void SavingPutsTheBuildInTheSlotUnderItsNumberAndGoesToTheMenu()
	{
		Host.Start();
		Color c = new Color(0.5f, 0.25f, 1f);
		Build("2", 0, 2, false, Color.white);
		PlayerPrefs.SetString("2", "gun0");
		Build("", 21, 1, true, c);
		PlayerPrefs.SetString("gunnumber", "gun21");
		Engine.LoadScene(Host.savegunrack);
		Engine.Step();
		GameObject old = Host.Find("gunrackm4(Clone)");
		Program.Run("tap Save 2");
		Engine.Step();
		// Slot 2 held an m4: it goes, and the m14 just built hangs there, built from the unprefixed keys.
		Assert.False(old);
		Assert.Contains("sound gundelete on Rack", Engine.Log);
		GameObject gun = Host.Find("gunrackm14(Clone)");
		Assert.Equal(new Vector3(0, 0, 0), gun.transform.position);
		Assert.True(Finish(Textures(gun), 1) && Tinted(gun, c));
		Assert.False(Host.Find("Save 1").activeSelf);
		Engine.RunSeconds(1);
		Assert.Equal(Host.menu, Application.loadedLevel);
		Assert.Equal("gun21", PlayerPrefs.GetString("2"));
		Assert.Equal(1, PlayerPrefs.GetInt("2sightsmaterial"));
		Assert.Equal(PlayerPrefs.GetString("sightsmaterialon"), PlayerPrefs.GetString("2sightsmaterialon"));
		Assert.Equal(c.g, PlayerPrefs.GetFloat("2bodycolorg"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("bodycolorg"));
		// The next gun's build scene starts from its defaults, not from the m14's keys.
		PlayerPrefs.SetInt("construct", 1);
		Engine.LoadScene(Host.savegunrack);
		Engine.Step();
		Program.Run("tap Save 3");
		Engine.RunSeconds(1);
		Engine.LoadScene(Host.buildscenes[7]);
		Engine.Step(2);
		Assert.Equal(0, PlayerPrefs.GetInt("construct"));
		NoException();
	}

	// A cleared slot (an empty saved id) is passed over, at start and on a move.
	[Fact]
	public void OpeningRestoresTheFirstRackAndMovingRestoresTheNext()
	{
		Host.Start();
		Build("1", 0, 1, true, Color.white);
		PlayerPrefs.SetString("1", "gun0");
		PlayerPrefs.SetString("2", "");
		PlayerPrefs.SetString("4", "");
		Build("5", 7, 2, false, Color.white);
		PlayerPrefs.SetString("5", "gun7");
		Engine.LoadScene(Host.savegunrack);
		Engine.Step();
		savegun rack = UnityEngine.Object.FindObjectOfType<savegun>();
		Assert.Equal("gunrackm4(Clone)", rack.guns[1].name);
		Assert.Equal(rack.placing[1], rack.guns[1].transform.position);
		Assert.True(Finish(Textures(rack.guns[1]), 1));
		Assert.True(rack.slots[1].enabled);
		Assert.False(rack.slots[2].enabled);
		Assert.True(Host.Find("Save 1").activeSelf);
		Assert.False(Host.Find("Save 5").activeSelf);
		// There is no rack below the first.
		Program.Run("tap Previous Rack");
		Engine.RunSeconds(3);
		Assert.Equal(0f, rack.transform.position.y);
		Program.Run("tap Next Rack");
		Engine.RunSeconds(3);
		Assert.Equal(-7.4f, rack.transform.position.y, 3);
		Assert.False(rack.guns[1]);
		Assert.Equal("gunrackak47(Clone)", rack.guns[5].name);
		Assert.True(Finish(Textures(rack.guns[5]), 2));
		Assert.True(Host.Find("Save 5").activeSelf);
		Assert.False(Host.Find("Save 1").activeSelf);
		Assert.Equal(-0.05151547f, rack.door[1].localPosition.z, 4);
		Assert.Equal(-1.150991f, rack.door[2].localPosition.z, 4);
		NoException();
	}

	[Fact]
	public void WithoutABuildSavingWarnsAndBackGoesToTheMenuElseToTheGunsBuildScene()
	{
		Host.Start();
		Engine.LoadScene(Host.savegunrack);
		Engine.Step();
		Program.Run("tap Save 1");
		Assert.True(Host.Find("Problem Text").activeSelf);
		Assert.False(PlayerPrefs.HasKey("1"));
		Program.Run("tap Back");
		Assert.Equal(Host.menu, Application.loadedLevel);
		// Moving to rack 2, which holds an m4, leaves Back on the gun just built.
		PlayerPrefs.SetString("gunnumber", "gun7");
		Build("4", 0, 1, true, Color.white);
		PlayerPrefs.SetString("4", "gun0");
		Engine.LoadScene(Host.savegunrack);
		Engine.Step();
		Program.Run("tap Next Rack");
		Engine.RunSeconds(3);
		Program.Run("tap Back");
		Assert.Equal(Host.buildscenes[7], Application.loadedLevel);
	}

	[Fact]
	public void PickingASavedSlotOnTheLoadRackOpensItsShowcaseOrRangeWithThatBuild()
	{
		Host.Start();
		Build("1", 9, 1, true, Color.white);
		PlayerPrefs.SetString("1", "gun9");
		Engine.LoadScene(Host.loadgunrack);
		Engine.Step();
		Program.Run("tap Showcase 2");
		Assert.Equal("loadgun", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("slotnumbering"));
		Program.Run("tap Showcase 1");
		Assert.Equal("shootgunmp7", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("slotnumbering"));
		Assert.True(Finish(Textures(Host.Find("gunrackmp7")), 1));
		Engine.LoadScene(Host.loadgunrack);
		Engine.Step();
		Program.Run("tap Range 1");
		Assert.Equal("fpsrangemp7", Application.loadedLevelName);
	}

	// A saved colour whose red is 0, such as (0, 0.5, 1), comes back on the rack like any other; only
	// (0, 0, 0), which savegun copies for a colour never saved, leaves the part's tint alone.
	[Fact]
	public void ASavedColourWithNoRedIsRestored()
	{
		Host.Start();
		Color c = new Color(0, 0.5f, 1f);
		foreach (string gun in new[] { "awp", "arx" })
		{
			int i = Array.IndexOf(Host.guns, gun);
			PlayerPrefs.DeleteAll();
			Build("1", i, 1, true, c);
			PlayerPrefs.SetString("1", "gun" + i);
			Engine.LoadScene(Host.savegunrack);
			Engine.Step();
			Assert.True(Tinted(UnityEngine.Object.FindObjectOfType<savegun>().guns[1], c), gun);
			NoException();
		}
	}

	// A rail piece shown together with the handgrip gets its finish's rail texture loaded, not the
	// texture the model was left with.
	[Fact]
	public void RailPiecesShownWithTheHandgripGetTheirTextureLoaded()
	{
		Host.Start();
		foreach (var (gun, odd, rail) in new[] { ("arx", true, 1), ("awp", false, 2) })
		{
			int i = Array.IndexOf(Host.guns, gun);
			PlayerPrefs.DeleteAll();
			Build("1", i, 2, odd, Color.white);
			PlayerPrefs.SetString("1", "gun" + i);
			Engine.LoadScene(Host.savegunrack);
			Engine.Step();
			Renderer r = UnityEngine.Object.FindObjectOfType<savegun>().guns[1].GetComponent<gunrackmain>().bottomrailmaterial[rail].GetComponent<Renderer>();
			Assert.True(r.enabled, gun);
			Assert.False(r.material.mainTexture.name.EndsWith("]"), gun + " " + r.material.mainTexture.name);
		}
	}

	// A slot whose on/off strings are shorter than the gun's part arrays (another gun's, or saved
	// before parts were added) or empty still comes back: the flags past a string's end read as hidden.
	[Fact]
	public void ASlotWithShortOrEmptyFlagStringsRestoresWithTheMissingPartsHidden()
	{
		Host.Start();
		foreach (string gun in Host.guns.Take(Host.knife + 1))
		{
			int i = Array.IndexOf(Host.guns, gun);
			PlayerPrefs.DeleteAll();
			Build("1", i, 1, true, Color.white);
			PlayerPrefs.SetString("1", "gun" + i);
			foreach (string p in parts) PlayerPrefs.SetString("1" + p + "materialon", "01");
			PlayerPrefs.SetString("1sightsmaterialon", "");
			Engine.LoadScene(Host.savegunrack);
			Engine.Step();
			NoException();
			gunrackmain g = UnityEngine.Object.FindObjectOfType<savegun>().guns[1].GetComponent<gunrackmain>();
			// The p90's and the magnum's loaders leave the bottom rail as it stands.
			Assert.True(g.bottomrailmaterial[1].GetComponent<Renderer>().enabled || gun == "p90" || gun == "magnum", gun);
			Assert.DoesNotContain(g.bottomrailmaterial.Skip(2).Concat(g.sightsmaterial), m => m.GetComponent<Renderer>().enabled);
		}
	}

	// The l85a2's last bottom-rail option is parts 15 and 16 together (l85a2control); a slot saved with it shows both.
	[Fact]
	public void AnL85a2SavedWithItsLastBottomRailOptionShowsBothParts()
	{
		Host.Start();
		Build("1", 14, 1, false, Color.white);
		PlayerPrefs.SetString("1", "gun14");
		PlayerPrefs.SetString("1bottomrailmaterialon", new string('0', 15) + "11" + new string('0', 35));
		Engine.LoadScene(Host.savegunrack);
		Engine.Step();
		GameObject[] rail = UnityEngine.Object.FindObjectOfType<savegun>().guns[1].GetComponent<gunrackmain>().bottomrailmaterial;
		Assert.True(rail[15].GetComponent<Renderer>().enabled);
		Assert.True(rail[16].GetComponent<Renderer>().enabled);
		NoException();
	}

	// The m14's handguard piece 1 comes with the grip, piece 2, and each takes its own camo (m14control):
	// piece 1 shows the handguard's, not the grip's.
	[Fact]
	public void AnM14HandguardShowsItsOwnCamoBesideAGripOfAnother()
	{
		Host.Start();
		Build("1", 21, 0, false, Color.white);
		PlayerPrefs.SetString("1", "gun21");
		PlayerPrefs.SetString("1handguardmaterialon", "01100" + new string('0', 13));
		PlayerPrefs.SetInt("1handguardmaterial", 2);
		PlayerPrefs.SetInt("1gripmaterial", 1);
		Engine.LoadScene(Host.savegunrack);
		Engine.Step();
		GameObject[] handguard = UnityEngine.Object.FindObjectOfType<savegun>().guns[1].GetComponent<gunrackmain>().handguardmaterial;
		Assert.Equal("m14_c", handguard[1].GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal("m14_b", handguard[2].GetComponent<Renderer>().material.mainTexture.name);
		NoException();
	}

	// The rack: for every gun, a build saved in slots 1 and 2 comes back through its Startbuild
	// (on/off flags, finishes, colours where its code keeps them); in its build scene a gun never
	// built takes its defaults through Startbuild1.
	[Fact]
	public void EveryGunsRackRestoresItsSavedBuildsAndANewBuildItsDefaults()
	{
		Host.Start();
		Color c1 = new Color(0.5f, 0.25f, 1f), c2 = new Color(0.25f, 1f, 0.5f);
		for (int i = 0; i <= Host.knife; i++)
		{
			string gun = Host.Gun(i);
			PlayerPrefs.DeleteAll();
			Build("1", i, 1, true, c1);
			Build("2", i, 2, false, c2);
			PlayerPrefs.SetString("1", "gun" + i);
			PlayerPrefs.SetString("2", "gun" + i);
			Engine.LoadScene(Host.savegunrack);
			Engine.Step();
			savegun rack = UnityEngine.Object.FindObjectOfType<savegun>();
			GameObject g1 = rack.guns[1], g2 = rack.guns[2];
			Assert.True(g1 && g2, gun);
			// Slot 1 shows the odd parts, slot 2 the even ones: each part the two show differently follows its flag.
			int differ = 0;
			foreach (string p in parts)
			{
				GameObject[] a1 = (GameObject[])typeof(gunrackmain).GetField(p + "material").GetValue(g1.GetComponent<gunrackmain>());
				GameObject[] a2 = (GameObject[])typeof(gunrackmain).GetField(p + "material").GetValue(g2.GetComponent<gunrackmain>());
				for (int k = 0; k < a1.Length; k++)
				{
					bool on = a1[k].GetComponent<Renderer>().enabled;
					if (on == a2[k].GetComponent<Renderer>().enabled) continue;
					differ++;
					Assert.True(on == (k % 2 == 1), gun + " " + p + k);
				}
			}
			Assert.True(differ > 0, gun);
			string[] t1 = Textures(g1), t2 = Textures(g2);
			Assert.True(Finish(t1, 1) && Finish(t2, 2) && !t1.Intersect(t2).Any(), gun);
			Assert.True(tinted.Contains(gun) == Tinted(g1, c1) && tinted.Contains(gun) == Tinted(g2, c2), gun);
			NoException();

			// Only guns with a builder have a build scene, where Start calls Startbuild1 when nothing was built.
			int scene = i == Host.knife ? Host.knifebuild : Host.buildscenes[i];
			PlayerPrefs.DeleteAll();
			Engine.LoadScene(scene);
			if (Application.loadedLevel != scene) continue;
			Engine.Step();
			Assert.True(Textures(Host.Find("gunrack" + gun)).All(n => n.EndsWith("[0]")), gun);
			NoException();
		}
	}

	// An acr slot with the first muzzle finish gives its muzzles the muzzle texture, not the body's.
	[Fact]
	public void AnAcrMuzzleOfTheFirstFinishGetsTheMuzzleTexture()
	{
		Host.Start();
		Build("1", 30, 0, true, Color.white);
		PlayerPrefs.SetString("1", "gun30");
		Engine.LoadScene(Host.savegunrack);
		Engine.Step();
		Renderer r = UnityEngine.Object.FindObjectOfType<savegun>().guns[1].GetComponent<gunrackmain>().muzzlematerial[1].GetComponent<Renderer>();
		Assert.Equal("muzzle_a", r.material.mainTexture.name);
	}

	// A saved rpd colour tints every shown piece of its part: top rail 1-5, bottom rail 13-20, sight 9,
	// buttstock and handguard 3 kept their old colour.
	[Fact]
	public void AnRpdSavedColourTintsEveryShownPieceOfItsPart()
	{
		Host.Start();
		Color c = new Color(0.5f, 0.25f, 1f);
		Build("1", 25, 1, true, c);
		PlayerPrefs.SetString("1", "gun25");
		Engine.LoadScene(Host.savegunrack);
		Engine.Step();
		gunrackmain g = UnityEngine.Object.FindObjectOfType<savegun>().guns[1].GetComponent<gunrackmain>();
		foreach (GameObject piece in new[] { g.toprailmaterial[5], g.bottomrailmaterial[19], g.sightsmaterial[9], g.buttstockmaterial[3], g.handguardmaterial[3] })
		{
			Assert.True(piece.GetComponent<Renderer>().enabled);
			Assert.Equal(c, piece.GetComponent<Renderer>().material.color);
		}
	}
}
