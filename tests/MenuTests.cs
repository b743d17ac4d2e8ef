/*
 * Covers the menu, intro and ops-center scripts: scene loading, the intro trigger and cutscene
 * timeline, first-run defaults, rank from score, header and badge, map locks, mission loading, the
 * barracks menu handlers, pausing and rank writing. Scenes registers empty scenes so that loads
 * can be read from Application.loadedLevelName. Timed behaviour is tested with a run just short of
 * each expected moment and another just past it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	[Theory]
	[InlineData(true, "main")]
	[InlineData(false, "biopsy")]
	public void LoadIntroSkipsTheIntroOnceARankIsSaved(bool rankSaved, string level)
	{
		Scenes("main", "biopsy");
		if (rankSaved)
			PlayerPrefs.SetString("Rank", "Private");
		Add<RalvaTorLink>().LoadIntro();
		Engine.Frame();
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void IntroTriggerFreezesThePlayerHidesTheHudAndLoadsMain()
	{
		Scenes("intro", "main");
		Engine.LoadScene("intro");
		GameObject player = Obj("Player", tag: "Player");
		Rigidbody body = player.AddComponent<Rigidbody>();
		MonoBehaviour[] controls = { player.AddComponent<FPSRigidBodyWalker>(), player.AddComponent<HorizontalBob>(), player.AddComponent<VerticalBob>() };
		player.AddComponent<introstartprocess>().kickoff = Obj("kickoff", false);
		// These HUD objects start active and are expected hidden once the player enters the
		// Intro-tagged zone.
		GameObject[] hud = Shown("Master Mobile Controls", "Pause", "!!!FPS Weapons", "Weapon Text", "Crosshair(Clone)");
		GameObject wall = Collider("Wall"), zone = Collider("Intro Zone", "Intro");
		Engine.Frame();
		// Entering an untagged collider is expected to change nothing, which the next asserts
		// confirm.
		Engine.EnterTrigger(player, wall);
		Engine.Frame();
		Assert.Equal(RigidbodyConstraints.None, body.constraints);
		Assert.All(hud, g => Assert.True(g.active));
		Assert.All(controls, c => Assert.True(c.enabled));
		Engine.EnterTrigger(player, zone);
		Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
		Assert.All(hud, g => Assert.False(g.active));
		Assert.All(controls, c => Assert.False(c.enabled));
		Assert.True(GameObject.Find("kickoff").active);
		// Main is expected to load about ten seconds after the player enters the zone.
		Engine.Run(9.9f);
		Assert.Equal("intro", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void CutsceneFollowsItsTimeline()
	{
		Scenes("intro", "main");
		Engine.LoadScene("intro");
		cameramovecutscene camera = Add<cameramovecutscene>("Main Camera");
		GameObject panel = camera.panelmsg = Obj("panelmsg"), sound = camera.soundfield = Obj("soundfield", false), panel2 = camera.panelmsg2 = Obj("panelmsg2", false);
		Transform character = Add<rotatecharacter>("Character").transform;
		// Timeline checked here: panelmsg hides near 20 s, soundfield shows near 43 s, panelmsg2
		// shows near 45 s, and main loads near 55 s, each between a step before and a step after.
		Engine.Run(19.9f);
		Assert.True(panel.active);
		Engine.Run(0.2f);
		Assert.False(panel.active);
		Engine.Run(22.8f);
		Assert.False(sound.active);
		Engine.Run(0.2f);
		Assert.True(sound.active);
		Assert.InRange(camera.transform.position.y, -23.1f, -22.9f);
		// The character is expected unturned at about 43 s and near 200 degrees by about 45 s.
		Assert.InRange(Turned(character), 0, 0.1);
		Engine.Run(1.8f);
		Assert.False(panel2.active);
		Engine.Run(0.2f);
		Assert.True(panel2.active);
		Assert.InRange(Turned(character), 199, 201);
		Engine.Run(9.8f);
		Assert.Equal("intro", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void OpsCenterWritesFirstRunDefaults()
	{
		// timeScale starts at 0 so the test can show the startup setting it back to 1.
		Time.timeScale = 0;
		Add<OPSCENTERStartup>();
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("Adthreshold"));
		Assert.Equal(new[] { "Private", "Private", "Hope Relief Fund", "AR18 Rifle", "Shotgun", "Sidearm G7" },
			new[] { "Rank", "NewRank", "Charity", "PrimaryWeapon", "SupportWeapon", "SidearmWeapon" }.Select(PlayerPrefs.GetString));
		Assert.True(PlayerPrefs.HasKey("Score") && PlayerPrefs.HasKey("TotalEnemiesKilled"));
	}

	[Fact]
	public void OpsCenterKeepsSavedValuesAndSetsRankFromScore()
	{
		PlayerPrefs.SetInt("Adthreshold", 4);
		PlayerPrefs.SetString("Rank", "Corporal");
		PlayerPrefs.SetInt("Score", 30000);
		PlayerPrefs.SetString("Charity", "Courage Fund");
		PlayerPrefs.SetString("SidearmWeapon", "M1911");
		PlayerPrefs.SetInt("TotalEnemiesKilled", 7);
		Add<OPSCENTERStartup>();
		Engine.Frame();
		// Adthreshold goes from 4 to 5 after one frame. The other saved values are kept, and
		// NewRank is not written when a Rank already exists.
		Assert.Equal(5, PlayerPrefs.GetInt("Adthreshold"));
		Assert.Equal(30000, PlayerPrefs.GetInt("Score"));
		Assert.Equal(7, PlayerPrefs.GetInt("TotalEnemiesKilled"));
		Assert.Equal("Courage Fund", PlayerPrefs.GetString("Charity"));
		Assert.Equal("M1911", PlayerPrefs.GetString("SidearmWeapon"));
		Assert.False(PlayerPrefs.HasKey("NewRank"));
		// The rank is derived from Score each frame. 30000 replaces the saved Corporal with
		// Sergeant, 2000000 gives General, and a negative score leaves General unchanged.
		Assert.Equal("Sergeant", PlayerPrefs.GetString("Rank"));
		PlayerPrefs.SetInt("Score", 2000000);
		Engine.Frame();
		Assert.Equal("General", PlayerPrefs.GetString("Rank"));
		PlayerPrefs.SetInt("Score", -5);
		Engine.Frame();
		Assert.Equal("General", PlayerPrefs.GetString("Rank"));
	}

	[Fact]
	public void HeaderShowsScoreAndRankAndTheBadgeFollowsTheRankText()
	{
		PlayerPrefs.SetInt("Score", 12345);
		PlayerPrefs.SetString("Rank", "Major");
		OPSCenterHeader header = Add<OPSCenterHeader>();
		header.highscore = Label("highscore");
		header.rank = Label("rank");
		Text rankText = Label("ranktext", "Captain");
		RankImage badge = Add<RankImage>("Badge");
		Image image = badge.gameObject.AddComponent<Image>();
		badge.ranktext = rankText.gameObject;
		badge.rankcaptain = new Sprite();
		badge.rankgeneral = new Sprite();
		Engine.Frame();
		// 12345 is shown as "12,345" under the invariant culture SceneTest sets.
		Assert.Equal("12,345", header.highscore.text);
		Assert.Equal("Major", header.rank.text);
		// The badge follows the ranktext object's text, not the saved Rank, and keeps its last
		// sprite when the text is not a rank.
		Assert.Same(badge.rankcaptain, image.sprite);
		rankText.text = "General";
		Engine.Frame();
		Assert.Same(badge.rankgeneral, image.sprite);
		rankText.text = "Congratulations";
		Engine.Frame();
		Assert.Same(badge.rankgeneral, image.sprite);
	}

	[Theory]
	[InlineData("Sergeant", true, true, true)]
	[InlineData("Warrant Officer", false, true, true)]
	[InlineData("Lieutenant", false, false, true)]
	[InlineData("Captain", false, false, false)]
	public void MapsUnlockByRank(string rank, bool first, bool second, bool third)
	{
		PlayerPrefs.SetString("Rank", rank);
		OPSCenterLockAD locks = Add<OPSCenterLockAD>();
		locks.LockedObject = Obj("Lock 1");
		locks.LockedObject2 = Obj("Lock 2");
		locks.LockedObject3 = Obj("Lock 3");
		Engine.Frame();
		Assert.Equal(new[] { first, second, third }, new[] { locks.LockedObject.active, locks.LockedObject2.active, locks.LockedObject3.active });
	}

	[Fact]
	public void MissionChoiceIsSavedAndLoaded()
	{
		Scenes("main", "e1m1", "e1m2", "som1");
		Engine.LoadScene("main");
		GameObject map = Obj("som1");
		// The map object's name is saved as MaptoLoad, and the rename to e1m1 is in place for the
		// frame before loadmission is added.
		Add<OPSCenterPLAY>().mapload = map;
		Engine.Frame();
		Assert.Equal("som1", PlayerPrefs.GetString("MaptoLoad"));
		map.name = "e1m1";
		Engine.Frame();
		Add<loadmission>();
		Engine.Frame();
		Assert.Equal("e1m1", Application.loadedLevelName);
		Add<loadmissione1m2>();
		Engine.Frame();
		Assert.Equal("e1m2", Application.loadedLevelName);
		Add<loadsom1>();
		Engine.Frame();
		Assert.Equal("som1", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("LoadBarracks", "main", 1)]
	[InlineData("LoadCityRuins", "Citytest", 1)]
	[InlineData("LoadUnderground", "e1m2", 1)]
	[InlineData("LoadWalkthrough", "Citywalkthrough", 1)]
	[InlineData("LoadE1M1", "e1m1", 1)]
	[InlineData("LoadingScreenE1M1", "LoadingScreenE1M1", 1)]
	[InlineData("LoadingScreenE1M2", "LoadingScreenE1M2", 1)]
	[InlineData("LoadingScreenSOM1", "LoadingScreenSOM1", 1)]
	[InlineData("OverwhelmM1", "overwhelmm1", 1)]
	[InlineData("Finale", "e1final", 1)]
	[InlineData("Restart", "som1", 1)]
	[InlineData("Continue", "som1", 0)]
	public void MenuHandlersLoadTheirLevels(string handler, string level, float timeScale)
	{
		// Every target level is registered and som1 is loaded first, so a switch to another level
		// and staying on som1 can both be observed.
		Scenes("main", "Citytest", "e1m2", "Citywalkthrough", "e1m1", "LoadingScreenE1M1", "LoadingScreenE1M2", "LoadingScreenSOM1", "overwhelmm1", "e1final", "som1");
		Engine.LoadScene("som1");
		Loadlevelbarracks menu = Add<Loadlevelbarracks>();
		Engine.Run(1);
		// timeScale is set to 0 before the handler runs, so each handler's effect shows: all
		// except Continue are expected to set it back to 1.
		Time.timeScale = 0;
		typeof(Loadlevelbarracks).GetMethod(handler).Invoke(menu, null);
		Assert.Equal(timeScale, Time.timeScale);
		Engine.Frame();
		Assert.Equal(level, Application.loadedLevelName);
		// The Scripts object is expected to remain only after Continue.
		Assert.Equal(handler == "Continue", GameObject.Find("Scripts") != null);
	}

	[Fact]
	public void PauseStallsTimedWaitsWhileUpdateRuns()
	{
		// While paused, deltaTime reads 0 and neither the timer text nor the timed object moves
		// on. After unpause the object goes between 1.9 and 2.1 s later, and the timer has
		// advanced by two more seconds.
		pausegui pause = Add<pausegui>();
		GameObject timed = Add<fivesecdestroy>("Timed").gameObject;
		Text timer = Label("Timer");
		timer.gameObject.AddComponent<hudtimer>();
		Engine.Frame();
		pause.Pause();
		Engine.Run(5);
		Assert.Equal(0, Time.deltaTime);
		Assert.Equal("4:59", timer.text);
		Assert.Same(timed, GameObject.Find("Timed"));
		pause.UnPause();
		Engine.Run(1.9f);
		Assert.Same(timed, GameObject.Find("Timed"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Timed"));
		Assert.Equal("4:57", timer.text);
	}

	[Fact]
	public void TestRankWritesItsLabelToRankEveryFrame()
	{
		// The label's text is copied to the saved Rank every frame, including after the text
		// changes.
		Text label = Label("testing", "Colonel");
		Add<TestRank>().testingrank = label;
		Engine.Frame();
		Assert.Equal("Colonel", PlayerPrefs.GetString("Rank"));
		label.text = "Major";
		Engine.Frame();
		Assert.Equal("Major", PlayerPrefs.GetString("Rank"));
	}
}
