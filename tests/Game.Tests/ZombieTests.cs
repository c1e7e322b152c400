using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Zombie mode: the zombie menu (level, kills, prestige, unlocks), the zombie rack, and the round's
// spawner, zombies, house and zombie-mode range.
[Collection("engine")]
public class ZombieTests
{
	static void Run(params string[] lines) { foreach (string l in lines) Program.Run(l); }
	static Image Img(string name) => Host.Find(name).GetComponent<Image>();
	static string Text(string name) => Host.Find(name).GetComponent<Text>().text;
	static void NoException() => Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));

	// Slot 1 holds an m4 as the rack's save leaves it (each part group's first variant) and is picked.
	internal static void SaveM4()
	{
		PlayerPrefs.SetString("1", "gun0");
		PlayerPrefs.SetInt("slotnumbering", 1);
		foreach (string g in new[] { "body", "grip", "buttstock", "handguard", "magazine", "bottomrail", "sights", "siderail", "toprail", "barrel" })
			PlayerPrefs.SetString("1" + g + "materialon", (g.EndsWith("rail") ? "0" : "1") + new string('0', 59));
	}
	// The player aims at a part and fires once through the Shoot Button.
	internal static void Shoot(Transform part)
	{
		Object.FindObjectOfType<fpsrangemain>().transform.LookAt(part.position);
		EventSystem.PointerDown(Host.Find("Shoot Button"), Vector2.zero);
		EventSystem.PointerUp(Host.Find("Shoot Button"), Vector2.zero);
		Engine.RunSeconds(0.2f);
	}

	static zombiescene Round()
	{
		Host.Start();
		SaveM4();
		Engine.LoadScene(Host.zombieround);
		Engine.Step();
		return Object.FindObjectOfType<zombiescene>();
	}

	[Fact]
	public void MenuShowsProgressAndUnlocksGunsFromTheirLevel()
	{
		Host.Start();
		register r = register.ins;
		r.level = 3; r.experience = 30; r.totalkill = 12; r.prestige = 2; r.registers[1].level = 4;
		Run("load 5", "frames 1");
		Assert.Equal("3", Text("Level Text"));
		Assert.Equal("12", Text("Kills Text"));
		Assert.Equal(0.2f, Img("Level Bar").fillAmount, 4);
		Assert.Equal("prestigeimages[2]", Img("Prestige Image").sprite.name);
		Assert.Equal("zombiem4", Img("Zombie m4").sprite.name);
		Assert.False(Img("Locked m4").enabled);
		Assert.False(Img("Banner m4").enabled);
		Assert.Null(Img("Zombie vector").sprite);
		Assert.True(Img("Locked vector").enabled);
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		NoException();
	}

	// Prestige is offered above level 24 while under 5: it resets the level and reports the achievement.
	[Fact]
	public void PrestigeOnlyAboveLevel24AndUnderFive()
	{
		Host.Start();
		register.ins.level = 24;
		Run("load 5", "frames 1", "tap Prestige Button");
		Assert.False(Img("Prestige Button").enabled);
		Assert.Equal(0, register.ins.prestige);

		register.ins.level = 25; register.ins.prestige = 4; register.ins.experience = 100;
		Run("load 5", "frames 1", "tap Prestige Button");
		Assert.Equal(5, register.ins.prestige);
		Assert.Equal(1, register.ins.level);
		Assert.Equal(0, PlayerPrefs.GetInt("experience"));
		Assert.Equal(5, PlayerPrefs.GetInt("prestige"));
		Assert.Equal("prestigeimages[5]", Img("Prestige Image").sprite.name);
		Assert.Contains("social progress prestige5 100", Engine.Log);

		register.ins.level = 30;
		Run("load 5", "frames 1");
		Assert.False(Img("Prestige Button").enabled);
		NoException();
	}

	// One offer raises prestige once: a second tap at level 1 changes nothing.
	[Fact]
	public void PrestigeTappedTwiceRisesOnce()
	{
		Host.Start();
		register.ins.level = 25;
		Run("load 5", "frames 1", "tap Prestige Button", "tap Prestige Button");
		Assert.Equal(1, register.ins.prestige);
		Assert.Equal(1, PlayerPrefs.GetInt("prestige"));
		NoException();
	}

	// Game Center opens from the menu; play leads through the zombie rack to a round with the picked gun.
	[Fact]
	public void PlayPicksASavedGunOnTheZombieRackForTheRound()
	{
		Host.Start();
		SaveM4();
		PlayerPrefs.SetInt("slotnumbering", 0);
		Run("load 5", "frames 1", "tap Achievements Button", "tap Leaderboards Button", "tap Play Button");
		Assert.Contains("social achievements", Engine.Log);
		Assert.Contains("social leaderboard", Engine.Log);
		Assert.Equal(1, PlayerPrefs.GetInt("zombiemenu"));
		Assert.Equal(Host.zombierack, Application.loadedLevel);
		Run("frames 1", "tap Zombie 2");
		Assert.Equal(Host.zombierack, Application.loadedLevel); // an empty slot
		Run("tap Zombie 1", "frames 1");
		Assert.Equal(Host.zombieround, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("slotnumbering"));
		fpsrangemain range = Object.FindObjectOfType<fpsrangemain>();
		Assert.IsType<fpsrangem4>(range);
		Assert.True(range.zombiemode);
		NoException();
	}

	[Fact]
	public void ZombiesSpawnAfterTheWaitWalkToTheHouseAndHitIt()
	{
		zombiescene zs = Round();
		spawner s = Object.FindObjectOfType<spawner>();
		Engine.RunSeconds(5.8f);
		Assert.Empty(zs.zombies);
		Engine.RunSeconds(0.3f);
		zombie z = Assert.Single(zs.zombies).GetComponent<zombie>();
		Assert.InRange(s.zombiecount + 1, 3, 4); // wave 1: 3 to 4 zombies
		Assert.Equal(7, s.targets.Count);
		float start = z.transform.position.z;
		Engine.RunSeconds(1);
		Assert.True(z.transform.position.z < start - 4);
		Engine.RunSeconds(8);
		Assert.True(z.attacking);
		Assert.Single(zs.collisions);
		Assert.Contains(zs.househealth, new[] { 85, 70 }); // 15 a blow
		Assert.Contains("house " + zs.househealth, Text("Zombie Menu"));
		NoException();
	}

	// A body shot takes 34, a head shot 100: the zombie dies, pays gold and a coin, and after its death
	// counts as a kill and frees its spawn point.
	[Fact]
	public void ShotZombieDiesWithGoldAndKillCounted()
	{
		zombiescene zs = Round();
		Engine.RunSeconds(9);
		zombie z = zs.zombies[0].GetComponent<zombie>();
		Shoot(z.transform.Find("Body"));
		Assert.Equal(66, z.health);
		Assert.Equal("29/90", Text("Bullet Text"));
		Shoot(z.transform.Find("Head"));
		Assert.True(z.dead);
		Assert.Equal(10, zs.gold);
		Assert.Equal(2, addcoin.ins.total);
		Assert.Contains("sound zombiedie on " + z.name, Engine.Log);
		Engine.RunSeconds(2);
		Assert.Equal(1, zs.kills);
		Assert.False(zs.zombies.Contains(z.transform));
		Assert.Equal(1, PlayerPrefs.GetInt("totalkill"));
		Assert.True(Object.FindObjectOfType<spawner>().targets.Contains(z.target.parent));
		Assert.Equal("wave 1  zombies 1  kills 1  gold 10  house 100", Text("Zombie Menu")); // the next one walks
		Engine.RunSeconds(6.5f);
		Assert.False(z);
		NoException();
	}

	// Zombie mode counts the reserve, refuses a reload without it, swings the melee once both are empty,
	// and limits grenades to the scene's count.
	[Fact]
	public void ZombieModeLimitsAmmoMeleeAndGrenades()
	{
		zombiescene zs = Round();
		fpsrangemain range = Object.FindObjectOfType<fpsrangemain>();
		Assert.Equal("30/90", Text("Bullet Text"));
		Engine.RunSeconds(15);
		zombie z = zs.zombies[0].GetComponent<zombie>();
		Assert.True(z.attacking);
		range.bullet = 1; range.zombiebullet = 0;
		Shoot(z.transform.Find("Body"));
		Assert.Equal(66, z.health);
		Run("press Reload Button", "release Reload Button", "seconds 2");
		Assert.Equal("0/0", Text("Bullet Text"));
		Shoot(z.transform.Find("Body"));
		Engine.RunSeconds(1);
		Assert.Equal(26, z.health); // the melee's 40
		Assert.Equal(new[] { true, true, true, false }, Enumerable.Range(0, 4).Select(_ => range.checkgrenadeshooting()));
		NoException();
	}

	// Waves follow once every zombie of the last is back; from wave 6 zombies get wave*20 more health.
	[Fact]
	public void WavesAdvanceAndToughenAfterWaveFive()
	{
		zombiescene zs = Round();
		spawner s = Object.FindObjectOfType<spawner>();
		for (int i = 0; i < 40 * 50 && zs.wave == 1; i++)
		{
			foreach (Transform t in zs.zombies.ToArray()) t.SendMessage("healthreduce", 100);
			Engine.Step();
		}
		Assert.Equal(2, zs.wave);
		s.wave = 6;
		Engine.RunSeconds(3.1f);
		Assert.Equal(220, zs.zombies.Last().GetComponent<zombie>().health);
		NoException();
	}

	// Each kill gives 10 experience (placeholder); a full bar of level*50 raises the level, and the menu shows it.
	[Fact]
	public void KillsRaiseExperienceAndLevel()
	{
		zombiescene zs = Round();
		while (zs.kills < 5)
		{
			foreach (Transform t in zs.zombies.ToArray()) t.SendMessage("healthreduce", 100);
			Engine.Step();
		}
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Equal(zs.kills * 10 - 50, PlayerPrefs.GetInt("experience"));
		Run("load 5", "frames 1");
		Assert.Equal("2", Text("Level Text"));
		NoException();
	}
}
