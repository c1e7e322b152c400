using System.Linq;
using UnityEngine;
using Xunit;

// The arctic round: countdown, pop-up soldiers, scoring with headshots and combos, the timer and the
// kept stats.
[Collection("engine")]
public class ArcticTests
{
	static void Run(params string[] lines) { foreach (string l in lines) Program.Run(l); }
	static string Text(string name) => Host.Find(name).GetComponent<UnityEngine.UI.Text>().text;
	static arcticmove[] Soldiers => Object.FindObjectsOfType<arcticmove>();
	static arcticmove Up() => Soldiers.First(s => !s.dead);
	static Transform Part(arcticmove s, string part) => s.transform.Find(part + " " + s.name.Substring(8));
	static void NoException() => Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));

	static arcticscene Open()
	{
		Host.Start();
		ZombieTests.SaveM4();
		Engine.LoadScene(Host.arctic);
		Engine.Step();
		return Object.FindObjectOfType<arcticscene>();
	}

	// A head hit scores 30, the next body hit 10 times the combo 2; at the time-up the best score is kept
	// and kills, headshots and games add up.
	[Fact]
	public void RoundCountsDownScoresHitsWithComboAndKeepsTheTopScore()
	{
		arcticscene a = Open();
		Run("tap Start Button");
		Assert.Equal("3", Text("Count Text"));
		Run("seconds 1");
		Assert.Equal("2", Text("Count Text"));
		Run("seconds 1");
		Assert.Equal("1", Text("Count Text"));
		Run("seconds 1");
		Assert.False(Host.Find("Count").activeSelf);
		Assert.Contains("sound starts on Arctic Menu", Engine.Log);
		Run("seconds 1.1");
		arcticmove first = Up();
		ZombieTests.Shoot(Part(first, "Head"));
		Assert.Equal(30, a.score);
		Assert.Equal("+30", Text("Multiplier"));
		Assert.Contains("sound headshots on " + first.name, Engine.Log);
		Run("seconds 1");
		ZombieTests.Shoot(Part(Up(), "Body"));
		Assert.Equal("50", Text("Score Text"));
		Assert.Equal("+20", Text("Multiplier"));
		Run("seconds 50");
		Assert.Equal("00,00", Text("Timer Text"));
		Assert.True(Host.Find("Score Menu").activeSelf);
		Assert.Equal("50", Text("Top Score Result"));
		Assert.Equal((50, 2, 1, 1), (PlayerPrefs.GetInt("topscore"), PlayerPrefs.GetInt("targetkill"), PlayerPrefs.GetInt("headshot"), PlayerPrefs.GetInt("gamecount")));

		Engine.LoadScene(Host.arctic);
		Run("frames 1", "tap Start Button", "seconds 4.1");
		ZombieTests.Shoot(Part(Up(), "Body"));
		Run("seconds 50");
		Assert.Equal("10", Text("Score Result"));
		Assert.Equal("50", Text("Top Score Result"));
		Assert.Equal((50, 3, 1, 2), (PlayerPrefs.GetInt("topscore"), PlayerPrefs.GetInt("targetkill"), PlayerPrefs.GetInt("headshot"), PlayerPrefs.GetInt("gamecount")));
		NoException();
	}

	[Fact]
	public void ComboRisesUpToTenAndLapsesAfterThreeSeconds()
	{
		arcticscene a = Open();
		for (int i = 0; i < 11; i++) Host.Find("Arctic Menu").SendMessage("addpoint", 10);
		Assert.Equal(10 * 55 + 10 * 10, a.score);
		Assert.Equal(10, a.multiplier);
		Run("seconds 3.1");
		Assert.Equal(1, a.multiplier);
		Assert.False(Host.Find("Bonus").activeSelf);
	}

	// A soldier still rising when the round is stopped lies down dead: a shot on it scores nothing.
	[Fact]
	public void ASoldierStoppedWhileRisingStaysDead()
	{
		arcticscene a = Open();
		Run("tap Start Button", "seconds 3.5");
		arcticmove rising = Soldiers.Single(s => iTween.Count(s.gameObject) != 0);
		Run("tap Stop Button", "seconds 1");
		Assert.True(rising.dead);
		ZombieTests.Shoot(Part(rising, "Body"));
		Assert.Equal(0, a.score);
		NoException();
	}

	// One soldier rises a second; unhit it falls after six seconds up; stopping lowers all and the timer.
	[Fact]
	public void SoldiersRiseInTurnFallUnhitAndStopWithTheRound()
	{
		Open();
		Run("tap Start Button", "seconds 4.1");
		arcticmove first = Up();
		Assert.Single(Soldiers, s => !s.dead);
		Run("seconds 1");
		Assert.Equal(2, Soldiers.Count(s => !s.dead));
		Run("seconds 6.4");
		Assert.True(first.dead);
		Run("tap Stop Button", "seconds 0.5");
		string time = Text("Timer Text");
		Run("seconds 2");
		Assert.Equal(time, Text("Timer Text"));
		Assert.All(Soldiers, s => Assert.True(s.stop && s.dead && s.transform.localEulerAngles.x == 90));
		Assert.False(Host.Find("Score Menu").activeSelf);
		NoException();
	}
}
