// The menu's jobs, one test each, through the example's scenes and typed commands; then the rules
// they rest on, with the one-button kick buttons and closeCustomize.
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// Each test starts a fresh launch through Play and checks labels, component fields and
/// PlayerPrefs. Tests that check saved data across launches share one prefs file between two Play
/// instances, so the second instance acts as the next launch.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// The button's name is appended straight after the trailing space, so the space must stay for
	/// the tap command to split target and button.
	/// </summary>
	const string MenuTap = "tap MainMenuButtonsPanel ";
	/// <summary>
	/// The order fixes the indexes that Kicks and Shooting return: 0 and 1 are blue, 2 and 3 are
	/// red. Job4 relies on this when it reads k[2] and k[3] as the red pair.
	/// </summary>
	static readonly string[] Four = { "BluePlayer1", "BluePlayer2", "RedPlayer1", "RedPlayer2" };

	/// <summary>A match as a user starts one: the mode's button, ready, start.</summary>
	static Play Match(string start, params string[] first)
	{
		// The commands in first run from the menu before the mode's button is tapped, so a test
		// can change settings beforehand. FifthGoalEndsTheMatchUnlessEndless uses this to switch
		// endless mode on before the match starts.
		return Play.Menu().Do(first).Do(MenuTap + start, "wait 0.5", MenuTap + "readyToGoMatchSettingsScreen", "wait 0.5", MenuTap + "StartAfterMatchSettings", "wait 1");
	}

	/// <summary>
	/// Array equality checks against these values compare the blue pair first, then the red pair.
	/// </summary>
	static int[] Kicks(Play p) { return Four.Select(n => p.Get<PlayerController2>(n).hitCount).ToArray(); }
	static bool[] Shooting(Play p) { return Four.Select(n => p.Get<PlayerController2>(n).isShootingNow).ToArray(); }
	/// <summary>
	/// Blue's score comes first. For example, Job6 sends one ball into redGoalTrigger and two into
	/// blueGoalTrigger and gets "1-2", so a red-trigger goal counts for blue.
	/// </summary>
	static string Score(Play p) { return p.Label("blueScore") + "-" + p.Label("redScore"); }
	static string Names(Play p) { return p.Label("playerinfo_Blue") + "/" + p.Label("playerinfo_Red"); }
	/// <summary>
	/// activeInHierarchy is false when the object or any of its parents is inactive, so a child of
	/// a closed panel reads as off.
	/// </summary>
	static bool On(Play p, string name) { return p.Obj(name).activeInHierarchy; }
	/// <summary>
	/// Alpha and x scale are joined by an x. In Job3 a switched-off sound toggle reads "0x2".
	/// </summary>
	static string Look(Play p, string sprite) { return p.Get<UISprite>(sprite).alpha + "x" + p.Obj(sprite).transform.localScale.x; }
	static bool Sound(Play p, string source) { return p.Get<AudioSource>(source).enabled; }
	/// <summary>
	/// The value is read from saved PlayerPrefs rather than from the gold label, so it shows what
	/// was actually stored.
	/// </summary>
	static int Gold() { return PlayerPrefs.GetInt("currentGold_"); }

	static Play Goals(Play p, string trigger, int n)
	{
		// Each goal is followed by 6 seconds of waiting.
		// GoalTriggersScoreForTheRightSideOncePerRound shows that a second trigger within 1 second
		// is ignored and one after 6 seconds counts.
		for (int i = 0; i < n; i++) p.Do("enter SoccerBall " + trigger, "wait 6");
		return p;
	}

	static string Jerseys(Play p)
	{
		// The snapshot is the texture names on six player and preview meshes plus two counter
		// labels, joined with commas. Equal snapshots before and after a screen mean the
		// customization was put back.
		return string.Join(",", new[] { "BluePlayer2", "RedPlayer1", "blueStrikerPreview", "redKeeperPreview", "BluePlayer1", "blueKeeperPreview" }.Select(n => p.Obj(n).transform.Find("Base_mesh").GetComponent<SkinnedMeshRenderer>().material.mainTexture.name)) + "," + p.Label("bluepivotCounter") + "," + p.Label("redguardCounter");
	}

	[Fact]
	public void Job1_LoadingShowsProgressThenOpensTheMenu()
	{
		// At 0.03 seconds the loading text already shows its progress value, and by 1 second later
		// the menu is open.
		Play p = new Play().Do("wait 0.03");
		Assert.Equal("% 0.9", p.Get<UnityEngine.UI.Text>("loadingText").text);
		p.Do("wait 1");
		Assert.True(On(p, "MainMenuButtonsPanel"));
	}

	[Fact]
	public void Job2_DailyRewardOnTheFirstLaunchOnly()
	{
		// A new prefs file makes this the first launch. The second Play on the same file below is
		// the following launch.
		string file = Play.NewPrefsFile();
		Play p = new Play(file).Do("wait 1.5");
		Assert.True(On(p, "DailyRewardPanel"));
		p.Do(MenuTap + "claimclaim 50", "wait 0.5");
		Assert.Equal("YOU GOT [FFff00]50 [-]COINS!!!", p.Label("dailyRewardText"));
		// Claiming does not change the shown gold yet; it reads 50 only after closeDailyFull, as
		// the next check shows.
		Assert.Equal("0", p.Label("goldLabel"));
		p.Do("wait 1", MenuTap + "closeDailyFull", "wait 1");
		Assert.Equal("50 50", p.Label("goldLabel") + " " + p.Label("goldLabelCustomize"));
		Assert.False(On(p, "DailyRewardPanel"));
		// On the relaunch with the same file the reward panel stays closed and the 50 gold is
		// kept.
		p = new Play(file).Do("wait 1.5");
		Assert.False(On(p, "DailyRewardPanel"));
		Assert.Equal("50", p.Label("goldLabel"));
	}

	[Fact]
	public void Job3_SettingsFlipAndMusicEffectsEndlessLast()
	{
		string file = Play.NewPrefsFile();
		Play p = Play.Menu(file).Do("tap MainObj settingsMenuIn", "wait 0.3");
		Assert.True(On(p, "SettingsPanel"));
		// Each toggle is tapped exactly once, and the assertions below give the state after that
		// single flip.
		foreach (string t in new[] { "music", "effect", "replays", "twoButtons", "endless" }) p.Do("tap MainObj " + t + "ToggleFunction");
		p.Do("wait 0.3");
		Assert.False(Sound(p, "musicSource") || Sound(p, "effectSource") || Sound(p, "effectSourceBall"));
		// Both sound sprites read alpha 0 at scale 2 when switched off. The other three toggles
		// read 1x1 after their flip.
		Assert.Equal("0x2 0x2 1x1 1x1 1x1", string.Join(" ", new[] { "music", "effects", "replays", "twoButtons", "endless" }.Select(s => Look(p, s + "ToggleSprite"))));
		Assert.True(p.Main.replayMode && !p.Main.oneButtonMode && p.Main.endlessMode);
		p.Do("key Escape", "wait 0.5");
		Assert.False(On(p, "SettingsPanel"));
		// A relaunch on the same file still has sound off and endless on. With endless mode on,
		// goalThreshold is 500.
		p = Play.Menu(file);
		Assert.False(Sound(p, "musicSource") || Sound(p, "effectSource"));
		Assert.True(p.Main.endlessMode && p.Main.goalThreshold == 500);
	}

	[Fact]
	public void Job4_OnePlayerAgainstTheCpu()
	{
		Play p = Match("onePlayerStart");
		Assert.Equal("YOU/CPU", Names(p));
		// held records that both red players were shooting in the same poll. let records that they
		// later both stopped. Polling 100 times at 0.05 s, about 5 s in all, catches a CPU press
		// and its release.
		bool held = false, let = false;
		for (int i = 0; i < 100; i++)
		{
			bool[] s = Shooting(p.Do("wait 0.05"));
			held |= s[2] && s[3];
			let |= held && !s[2] && !s[3];
		}
		int[] k = Kicks(p);
		// Only red, the CPU side, kicked. Both red players have the same count because one press
		// drives both, and blue's total is 0.
		Assert.True(held && let && k[2] > 0 && k[2] == k[3] && k[0] + k[1] == 0);
		// Key A and one hold/release of the blue kick button each kick both blue players once,
		// giving 2 each.
		p.Do("key A", "wait 0.2", "tap ControlButtonsPanel twoplayersBlue_onebuttonmodeKickHold", "tap ControlButtonsPanel twoplayersBlue_onebuttonmodeKickRelease");
		Assert.Equal(new[] { 2, 2 }, Kicks(p).Take(2));
		Goals(Goals(p, "redGoalTrigger", 1), "blueGoalTrigger", 1);
		Assert.Equal("1-1", Score(p));
		// Take clears the output gathered so far, so the interstitial check below sees only what
		// the match end printed.
		p.Take();
		Goals(p, "redGoalTrigger", 4);
		Assert.Equal("5-1", Score(p));
		// At 5-1 the match ends, the BlueWins banner sits at y 178, and the win has paid 50 gold.
		Assert.Equal(178, p.Obj("BlueWins").transform.localPosition.y, 1);
		Assert.Equal(50, Gold());
		Assert.Contains("ad shown interstitial", p.Take());
		// A rematch from the end screen resets the score to 0-0 and closes the end panel.
		p.Do("tap MainObj rematchButtonFunction_EndGame", "wait 1");
		Assert.Equal("0-0", Score(p));
		Assert.False(On(p, "EndGamePanel"));
		p.Do("key Escape", "tap MainObj returnMenuinGame", "wait 1");
		// Output is read without a Take, so it shows that returning to the menu printed another
		// interstitial.
		Assert.Contains("ad shown interstitial", p.Output);
		Assert.Equal(1, p.Get<UIWidget>("MainMenuButtonsPanel").alpha);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Job5_MatchSettingsOnTheWay()
	{
		// This stops before StartAfterMatchSettings, leaving the match settings screen open.
		Play p = Play.Menu().Do(MenuTap + "onePlayerStart", "wait 0.5", MenuTap + "readyToGoMatchSettingsScreen", "wait 0.5");
		Assert.True(On(p, "MatchSettingsPanel"));
		p.Do("tap MainObj powerUpButtonRight");
		Assert.Equal("OFF", p.Label("powerUpText"));
		p.Do("tap MainObj powerUpButtonLeft");
		Assert.Equal("ON", p.Label("powerUpText"));
		string seen = "";
		// Each right tap moves the weather on one step: RAIN, SNOW, then NORMAL, with only the
		// matching effect object active.
		for (int i = 0; i < 3; i++) seen += p.Do("tap MainObj WeatherButtonRight").Label("weatherText") + On(p, "rain") + On(p, "snow") + " ";
		Assert.Equal("RAINTrueFalse SNOWFalseTrue NORMALFalseFalse ", seen);
		// The snapshot is taken here so the test can show that backing out through customize
		// leaves the jerseys unchanged. The first Escape returns to customize and the second
		// leaves it.
		string jerseys = Jerseys(p);
		p.Do("key Escape", "wait 0.5");
		Assert.True(On(p, "CustomizePanel") && !On(p, "MatchSettingsPanel"));
		p.Do("key Escape", "wait 0.5");
		Assert.True(!On(p, "CustomizePanel") && jerseys == Jerseys(p));
	}

	[Fact]
	public void Job6_TwoPlayersKickWithAAndD()
	{
		Play p = Match("twoPlayerStart").Do("wait 4");
		Assert.Equal("BLUE TEAM/RED TEAM", Names(p));
		Assert.Equal(new[] { 0, 0, 0, 0 }, Kicks(p));
		// Key A kicks both blue players once, and key D then does the same for red.
		p.Do("key A");
		Assert.Equal(new[] { 1, 1, 0, 0 }, Kicks(p));
		p.Do("key D");
		Assert.Equal(new[] { 1, 1, 1, 1 }, Kicks(p));
		Goals(Goals(p, "redGoalTrigger", 1), "blueGoalTrigger", 2);
		Assert.Equal("1-2", Score(p));
	}

	[Fact]
	public void Job7_CpuAgainstCpu()
	{
		Play p = Match("cpuvscpuPlayerStart").Do("wait 8");
		Assert.Equal("CPU/CPU", Names(p));
		Assert.All(Kicks(p), k => Assert.True(k > 0));
	}

	[Fact]
	public void Job8_PenaltyModeAndBack()
	{
		Play p = Play.Menu().Do(MenuTap + "penaltyMode", "wait 0.5");
		// The penalty panel is fully shown while the main menu buttons are hidden at alpha 0.
		Assert.Equal("1 0", p.Get<UIWidget>("penaltyMode_oneButtonMode").alpha + " " + p.Get<UIWidget>("MainMenuButtonsPanel").alpha);
		p.Do(MenuTap + "turnToMainMenu", "wait 0.5");
		// Going back restores the menu and clears _penaltymode.
		Assert.True(p.Get<UIWidget>("MainMenuButtonsPanel").alpha == 1 && !p.Main._penaltymode);
	}

	[Fact]
	public void Job9_PauseStopsTimeAndResumes()
	{
		// The pause comes after one goal, so a round is already in progress when Escape is
		// pressed.
		Play p = Goals(Match("onePlayerStart"), "redGoalTrigger", 1).Do("key Escape", "wait 0.5");
		Assert.True(On(p, "InGamePanel"));
		int[] k = Kicks(p);
		p.Do("wait 5");
		// While paused, 5 seconds pass without any new kicks.
		Assert.Equal(k, Kicks(p));
		p.Do("key Escape", "wait 4");
		// After resuming, the CPU's red kick count goes up again.
		Assert.True(Kicks(p)[2] > k[2]);
		p.Do("key Escape", "tap MainObj rematchButtonFunction_InGame", "wait 1");
		Assert.Equal("0-0", Score(p));
		// A rematch from the pause menu restores timeScale to 1 as well as resetting the score.
		Assert.Equal(1, Time.timeScale);
		Goals(p, "redGoalTrigger", 1).Do("key Escape", "tap MainObj returnMenuinGame", "wait 1");
		Assert.Equal("0-0", Score(p));
		// A goal followed by a return to the menu still leaves the scores at 0 and the game out of
		// one-player mode.
		Assert.True(p.Main.blueTeamScore == 0 && On(p, "MainMenuButtonsPanel") && !p.Main._1player);
	}

	[Fact]
	public void Job10_RewardedVideoGivesGoldInTenSteps()
	{
		Play p = Play.Menu().Do("tap MainObj inGoldPanelOpen", "wait 0.5", "tap MainObj admVidRequest", "wait 1", "tap MainObj admVidShow", "wait 0.6");
		int mid = int.Parse(p.Label("goldLabel"));
		// Partway through, the gold is a nonzero multiple of 12 below 120, so the 120 is added in
		// ten steps of 12.
		Assert.True(mid > 0 && mid < 120 && mid % 12 == 0);
		p.Do("wait 3");
		Assert.Equal("120", p.Label("goldLabel"));
		Assert.False(On(p, "clickGoldPanel"));
		// A skipped video gives nothing but still closes the panels.
		p = Play.Menu().Do("tap MainObj inGoldPanelOpen", "tap MainObj admVidRequest", "wait 1");
		// The result is set before the show tap, so that video ends as skipped.
		Advertisement.NextResult = ShowResult.Skipped;
		p.Do("tap MainObj admVidShow", "wait 3");
		Assert.Equal(0, Gold());
		Assert.False(On(p, "clickGoldPanel"));
	}

	[Fact]
	public void Job11_QuitCountsDownAndCancels()
	{
		Play p = Play.Menu().Do("key Escape");
		Assert.True(On(p, "quitPanel") && p.Label("quittimercounter") == "3");
		p.Do("wait 1.5");
		Assert.Equal("2", p.Label("quittimercounter"));
		// The back tap stops the countdown at 2, and 5 more seconds leave it there.
		p.Do("tap MainObj quitBackFunction", "wait 5");
		Assert.Equal("2", p.Label("quittimercounter"));
		// Escape reopens the panel with the counter back at 3 instead of quitting. Only a second
		// Escape while the panel is open quits.
		p.Do("key Escape");
		Assert.False(Engine.HasQuit);
		Assert.Equal("3", p.Label("quittimercounter"));
		p.Do("key Escape");
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void Job12_KeypadPlusWipesSavedData()
	{
		string file = Play.NewPrefsFile();
		// This claims 50 and switches music off, so the wipe has both gold and a setting to clear.
		Play p = new Play(file).Do("wait 1.5", MenuTap + "claimclaim 50", "wait 3", "tap MainObj settingsMenuIn", "tap MainObj musicToggleFunction");
		Assert.Equal(50, Gold());
		p.Do("key KeypadPlus");
		p = new Play(file).Do("wait 1.5");
		// After KeypadPlus the next launch behaves like a first one: the daily reward shows, music
		// is on and gold is 0.
		Assert.True(On(p, "DailyRewardPanel") && Sound(p, "musicSource"));
		Assert.Equal("0", p.Label("goldLabel"));
	}

	[Fact]
	public void GoalTriggersScoreForTheRightSideOncePerRound()
	{
		// Outside a match a goal trigger does not score.
		Play p = Play.Menu().Do("enter SoccerBall redGoalTrigger", "wait 1");
		Assert.Equal("0-0", Score(p));
		// The blue trigger scores for red. The red trigger 1 second later is ignored because the
		// next round has not started yet.
		p = Match("onePlayerStart").Do("enter SoccerBall blueGoalTrigger", "wait 1", "enter SoccerBall redGoalTrigger", "wait 1");
		Assert.Equal("0-1", Score(p));
		// After 5 more seconds the red trigger counts, making it 1-1.
		p.Do("wait 5", "enter SoccerBall redGoalTrigger", "wait 1");
		Assert.Equal("1-1", Score(p));
	}

	[Fact]
	public void FifthGoalEndsTheMatchUnlessEndless()
	{
		// Four goals leave the match running, and the fifth ends it with RedWins at y 178.
		Play p = Goals(Match("twoPlayerStart"), "blueGoalTrigger", 4);
		Assert.False(p.Main.gameEndFlag);
		Goals(p, "blueGoalTrigger", 1);
		Assert.True(p.Main.gameEndFlag);
		Assert.Equal(178, p.Obj("RedWins").transform.localPosition.y, 1);
		// No gold is added for this match.
		Assert.Equal(0, Gold());
		// A further goal after the end leaves the score at 0-5, and Escape then opens no pause
		// panel.
		Goals(p, "blueGoalTrigger", 1).Do("key Escape");
		Assert.Equal("0-5", Score(p));
		Assert.False(On(p, "InGamePanel"));
		// Endless mode is switched on from settings through Match's first commands, so six goals
		// give 0-6 with no end.
		p = Goals(Match("twoPlayerStart", "tap MainObj settingsMenuIn", "tap MainObj endlessToggleFunction", "key Escape", "wait 0.5"), "blueGoalTrigger", 6);
		Assert.Equal("0-6", Score(p));
		Assert.False(p.Main.gameEndFlag);
	}

	[Fact]
	public void KickButtonDrivesBothPlayersOfItsTeamOnly()
	{
		Play p = Match("twoPlayerStart").Do("tap ControlButtonsPanel twoplayersBlue_onebuttonmodeKickHold");
		Assert.Equal(new[] { true, true, false, false }, Shooting(p));
		p.Do("tap ControlButtonsPanel twoplayersBlue_onebuttonmodeKickRelease");
		Assert.Equal(new[] { false, false, false, false }, Shooting(p));
		p.Do("tap ControlButtonsPanel twoplayersRed_onebuttonmodeKickHold");
		Assert.Equal(new[] { false, false, true, true }, Shooting(p));
		// Each hold counted one kick for both players of its team only.
		Assert.Equal(new[] { 1, 1, 1, 1 }, Kicks(p));
		p.Do("tap ControlButtonsPanel twoplayersRed_onebuttonmodeKickRelease");
		Assert.DoesNotContain(true, Shooting(p));
	}

	[Fact]
	public void EscapeOnCustomizePutsBackTheJerseysAndYKeepsThem()
	{
		Play p = Play.Menu().Do(MenuTap + "twoPlayerStart", "wait 0.5");
		Customization c = p.Get<Customization>("MainObj");
		// An edit on the open screen: other saved choices, applied.
		System.Func<string> Edit = () =>
		{
			// The choices are saved under these keys and then reapplied through the start methods,
			// as picking them on the open screen would.
			PlayerPrefs.SetInt("sira_bluepivot", 3);
			PlayerPrefs.SetInt("sira_redguard", 5);
			PlayerPrefs.SetInt("sira_blueguard", 6);
			c.bluepivotStart();
			c.redguardStart();
			c.blueguardStart();
			return Jerseys(p);
		};
		string before = Jerseys(p), edited = Edit();
		Assert.NotEqual(before, edited);
		// The keeper wears his own choice, not the striker's.
		Assert.StartsWith("jersey4,", edited);
		Assert.Contains(",jersey7,jersey7,", edited);
		// Escape closes customize and puts back the jerseys from before the edit.
		p.Do("key Escape", "wait 0.5");
		Assert.False(On(p, "CustomizePanel"));
		Assert.Equal(before, Jerseys(p));
		p.Do(MenuTap + "twoPlayerStart", "wait 0.5");
		Edit();
		// After reopening and editing again, Y closes the screen and keeps the edited jerseys.
		p.Do("key Y", "wait 0.5");
		Assert.False(On(p, "CustomizePanel"));
		Assert.Equal(edited, Jerseys(p));
	}

	[Fact]
	public void EscapeOutOfCpuAgainstCpuCustomizeLeavesThatMode()
	{
		// The first Escape leaves cpu-vs-cpu customize. The second, now at the menu, opens the
		// quit panel, not the in-game panel.
		Play p = Play.Menu().Do(MenuTap + "cpuvscpuPlayerStart", "wait 0.5", "key Escape", "wait 0.5", "key Escape");
		Assert.True(On(p, "quitPanel") && !On(p, "InGamePanel"));
		p.Do("tap MainObj quitBackFunction", MenuTap + "twoPlayerStart", "wait 0.5", MenuTap + "readyToGoMatchSettingsScreen", "wait 0.5", MenuTap + "StartAfterMatchSettings", "wait 1");
		// The two-player names show that the cpu-vs-cpu mode was left.
		Assert.Equal("BLUE TEAM/RED TEAM", Names(p));
	}

	[Fact]
	public void QuitCountdownRunsOutAndStartsOver()
	{
		Play p = Play.Menu().Do("key Escape", "wait 7");
		// After 7 seconds the countdown has reached 0 and closed the panel without quitting.
		Assert.True(p.Label("quittimercounter") == "0" && !On(p, "quitPanel"));
		p.Do("key Escape");
		Assert.False(Engine.HasQuit);
		// Escape then opens a new countdown at 3.
		Assert.Equal("3", p.Label("quittimercounter"));
	}
}
