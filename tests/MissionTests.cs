/*
 * Tests the mission scoring HUD, the end-of-mission screen, the countdown timer, the strength and
 * overwhelm logic, the bonus text and the statistics screen. Each test seeds PlayerPrefs and
 * builds the needed objects, often filling Text fields by reflection with labels named after each
 * field. It then runs frames or seconds and checks labels, active flags and saved keys.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : SceneTest
{
	/// <summary>
	/// levelBase is the part of the mission score that depends on the level, and it is 0 for
	/// Citytest.
	/// </summary>
	[Theory]
	[InlineData("e1m1", 1000, 4500, "Specialist")]
	[InlineData("som1", 2500, 4500, "Specialist")]
	[InlineData("AD3", 10000, 4500, "Corporal")]
	[InlineData("Citytest", 0, 1000, "Private")]
	public void MissionHudShowsTheLevelsCountsRankAndScore(string level, int levelBase, int score, string newRank)
	{
		Scenes(level);
		// Time passes before the level loads. The timer later reads 289 secs, counted down from
		// the 300 set below.
		Engine.Run(60);
		Engine.LoadScene(level);
		PlayerPrefs.SetString("Rank", "Private");
		PlayerPrefs.SetInt("Score", score);
		PlayerPrefs.SetInt("TotalEnemiesKilled", 10);
		PlayerPrefs.SetInt("EnemiesKilledCurrentLevel", 5);
		Scoring hud = Add<Scoring>("HUD");
		hud.theTimer = 300;
		foreach (var f in typeof(Scoring).GetFields().Where(f => f.FieldType == typeof(Text)))
			f.SetValue(hud, Label(f.Name));
		// Two active Flesh-tagged enemies remain, and the remaining-enemies label of 2 shows the
		// inactive one is not counted.
		Obj("Enemy", tag: "Flesh");
		Obj("Enemy", tag: "Flesh");
		Obj("Dead enemy", false, "Flesh");
		Engine.Frame();
		Assert.Equal("Private", hud.RankGUI.text);
		Assert.Equal("Private", PlayerPrefs.GetString("OldRank"));
		Assert.Equal("Private", PlayerPrefs.GetString("OVRRank"));
		Assert.Equal("0", hud.enemieskilledthislevel.text);
		// Three Monstercount objects raise the kills this level from 0 to 3 and the total from 10
		// to 13.
		for (int i = 0; i < 3; i++)
			Add<Monstercount>("Kill");
		PlayerPrefs.SetInt("SecretsFoundCurrentLevel", 2);
		// Holding Fire for 0.72 s is expected to bring ammunition efficiency down to 99%.
		Engine.HoldButton("Fire", true);
		Engine.Run(0.72f);
		Engine.HoldButton("Fire", false);
		Engine.Run(10);
		Assert.Equal("289 secs", hud.timerfield.text);
		Assert.Equal(new[] { (score + 300).ToString("n0"), "3", "13", "2", "99%", "2" },
			new[] { hud.PlayerScore, hud.enemieskilledthislevel, hud.totalenemieskilled, hud.secretsfound, hud.ammunitionefficiency, hud.enemiesremaining }.Select(t => t.text));
		Assert.Equal(99, PlayerPrefs.GetInt("AmmoEfficiencyLevel"));
		// For e1m1 the sum is 1000 + 1000 + 495 + 300 - 11 = 2784, and the label adds 300 more to
		// show "3,084".
		int missionScore = levelBase + 1000 + 495 + 300 - 11;
		Assert.Equal(missionScore, PlayerPrefs.GetInt("MissionScore"));
		Assert.Equal((missionScore + 300).ToString("n0"), hud.MissionScore.text);
		Assert.Equal(newRank, PlayerPrefs.GetString("NewRank"));
		Assert.Equal(newRank == "Private" ? "" : "Congratulations, you've achieved the Rank of <color=lime>" + newRank + "</color>. New Weapons Unlocked!", hud.RankUpdate.text);
		// With ammocount at 950, one more frame of firing is expected to show 0%.
		hud.ammocount = 950;
		Engine.HoldButton("Fire", true);
		Engine.Frame();
		Assert.Equal("0%", hud.ammunitionefficiency.text);
	}

	[Fact]
	public void MissionEndsOnceTheLastEnemyIsGone()
	{
		Scenes("e1m2");
		Engine.LoadScene("e1m2");
		// Worked totals: MissionsPlayed goes from 2 to 3, AmmoEfficiencyTotal 150 + 100 = 250,
		// AmmoEfficiencyAvg 250 / 3 = 83 in integer division, Score 4000 + 2500 = 6500, and
		// TotalSecrets 3 + 2 = 5.
		foreach (var (key, value) in new[] { ("MissionsPlayed", 2), ("AmmoEfficiencyTotal", 150), ("AmmoEfficiencyLevel", 100), ("MissionScore", 2500), ("Score", 4000), ("SecretsFoundCurrentLevel", 2), ("TotalSecrets", 3) })
			PlayerPrefs.SetInt(key, value);
		PlayerPrefs.SetString("NewRank", "Specialist");
		p end = Add<p>("End");
		foreach (var f in typeof(p).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			f.SetValue(end, Obj(f.Name, false));
		end.TotalScore = Label("TotalScore");
		GameObject[] hud = Shown("Master Mobile Controls", "Pause", "Crosshair(Clone)", "Weapon Name", "Weapon Text", "Rank", "RankPanel", "MUSIC", "Timer", "Strength", "Overwhelm", "!!!FPS Player", "!!!FPS Weapons", "!!!FPS Effects");
		GameObject enemy = Obj("Enemy", tag: "Flesh");
		Engine.Run(5);
		Assert.False(end.endmissionpanel.active);
		// The end panel is expected between 1.9 and 2.1 s after the last Flesh enemy goes
		// inactive, with the HUD hidden and time stopped.
		enemy.active = false;
		Engine.Run(1.9f);
		Assert.False(end.endmissionpanel.active);
		Engine.Run(0.2f);
		Assert.True(end.endmissionpanel.active);
		Assert.All(hud, g => Assert.False(g.active));
		Assert.Equal(0, Time.timeScale);
		Assert.All(new[] { end.enemyscore, end.secretsscore, end.accuracyscore, end.timescore, end.totalscore, end.finalscore, end.ranktext }, g => Assert.True(g.active));
		// Time restarts so the next three seconds can pass before the saved totals are checked.
		Time.timeScale = 1;
		Engine.Run(3);
		Assert.Equal(new[] { 3, 250, 83, 6500, 5 }, new[] { "MissionsPlayed", "AmmoEfficiencyTotal", "AmmoEfficiencyAvg", "Score", "TotalSecrets" }.Select(PlayerPrefs.GetInt));
		Assert.Equal("Specialist", PlayerPrefs.GetString("Rank"));
		Assert.Equal("e1m2", PlayerPrefs.GetString("CampaignMission"));
		Assert.Equal("6,500", end.TotalScore.text);
	}

	[Fact]
	public void MissionTimerCountsDownAndEndsTheMission()
	{
		hudtimer timer = Label("Timer").gameObject.AddComponent<hudtimer>();
		timer.endmissionpanel = Obj("endmissionpanel", false);
		timer.startpanel = Obj("startpanel", false);
		GameObject[] hud = Shown("Master Mobile Controls", "Pause", "Crosshair(Clone)", "Weapon Name", "Rank", "RankPanel", "MUSIC", "Timer Panel", "Weapon Text");
		// 174.5 s leaves 125.5 s of 300, which shows as 2:05. At 299.9 s the timer reads 0:00 with
		// time still running, and the mission ends within the next 0.2 s.
		Engine.Run(174.5f);
		Assert.Equal("2:05", timer.someText.text);
		Engine.Run(125.4f);
		Assert.Equal("0:00", timer.someText.text);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.2f);
		Assert.Equal(0, Time.timeScale);
		Assert.True(timer.endmissionpanel.active && timer.startpanel.active);
		Assert.All(hud.Append(timer.gameObject), g => Assert.False(g.active));
	}

	[Theory]
	[InlineData(6000, "Specialist")]
	[InlineData(3000, "Private")]
	public void StrengthColoursItsLabelAndOverwhelmEndsTheFight(int score, string earned)
	{
		PlayerPrefs.SetInt("Score", score);
		PlayerPrefs.SetString("OldRank", "Private");
		PlayerPrefs.SetString("Rank", "Private");
		StrengthText strength = Add<StrengthText>("Strength Logic");
		strength.strengthtext = Label("Strength");
		strength.overwhelmtext = Label("Overwhelm");
		strength.overwhelmdont = Label("Overwhelm Dont");
		strength.overwhelmtext.enabled = strength.overwhelmdont.enabled = false;
		strength.ranktext = Label("ranktext", "Rank");
		GameObject[] hud = Shown("Crosshair(Clone)", "Weapon Name", "Pause", "Master Mobile Controls");
		foreach (var (value, colour) in new[] { ("150", Color.green), ("100", Color.white), ("80", Color.white), ("75", Color.yellow), ("35", Color.red) })
		{
			strength.strengthtext.text = value;
			Engine.Frame();
			Assert.Equal(colour, strength.strengthtext.color);
		}
		Assert.True(strength.strengthtext.gameObject.active);
		// A strength of 0 triggers overwhelm. The score decides the rank earned: 6000 gives
		// Specialist and 3000 stays Private, and only a new rank rewrites the rank text.
		strength.strengthtext.text = "0";
		Engine.Frame();
		Assert.True(strength.overwhelmtext.enabled && strength.overwhelmdont.enabled);
		Assert.Equal(earned, PlayerPrefs.GetString("OVRRank"));
		Assert.Equal(earned, PlayerPrefs.GetString("Rank"));
		Assert.Equal(earned == "Private" ? "Rank" : "Congratulations, you've achieved the Rank of <color=lime>Specialist</color>. New Weapons Unlocked!", strength.ranktext.text);
		Assert.All(hud.Append(strength.strengthtext.gameObject), g => Assert.False(g.active));
	}

	[Fact]
	public void BonusTextGoesWhenItsSoundEnds()
	{
		AudioSource sound = Add<AudioSource>("Strength Bonus");
		sound.gameObject.AddComponent<StrengthBonusStartText>();
		// The clip lasts three seconds at 44100 samples per second, and the object is expected to
		// deactivate between 2.9 and 3.1 s.
		sound.clip = AudioClip.Create("bonus", 3 * 44100, 1, 44100, false);
		sound.Play();
		Engine.Run(2.9f);
		Assert.True(sound.gameObject.active);
		Engine.Run(0.2f);
		Assert.False(sound.gameObject.active);
	}

	[Theory]
	[InlineData("Private", 3000, "2,000")]
	[InlineData("General", 2500000, "0")]
	public void StatisticsShowTheTotals(string rank, int score, string toNextRank)
	{
		PlayerPrefs.SetString("Rank", rank);
		PlayerPrefs.SetInt("Score", score);
		PlayerPrefs.SetString("Charity", "Courage Fund");
		foreach (var (key, value) in new[] { ("TotalEnemiesKilled", 1234), ("TotalSecrets", 7), ("AmmoEfficiencyAvg", 87), ("AdsforCharity", 12), ("MissionsPlayed", 4) })
			PlayerPrefs.SetInt(key, value);
		StatisticsWorkArea stats = Add<StatisticsWorkArea>();
		foreach (var f in typeof(StatisticsWorkArea).GetFields().Where(f => f.FieldType == typeof(Text)))
			f.SetValue(stats, Label(f.Name));
		Engine.Frame();
		Assert.Equal(new[] { "1,234", "7", "87%", "Courage Fund", "12", score.ToString("n0"), "4", toNextRank },
			new[] { stats.totalenemieskilled, stats.secretsfoundtotal, stats.avgammunitionefficiency, stats.charityname, stats.charityads, stats.totalscore, stats.missionsplayed, stats.nextranktext }.Select(t => t.text));
	}
}
