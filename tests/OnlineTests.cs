// Online play against the server stand-in (HTTP_PROXY points the game at it) and the house
// ad. The server keeps its state across tests, so ratings are compared before and after.
using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test launches with its own prefs file through Launch. Join opens the room list and taps a
/// room; the tests check that this takes the room's entry fee when the gold covers it.
/// </summary>
public class OnlineTests
{
	/// <summary>A launch at the menu with saved gold, the daily reward already seen and no house ad due.</summary>
	static Play Launch(int gold, string prefs = null)
	{
		prefs = prefs ?? Play.NewPrefsFile();
		// The file has to be written before Play.Menu opens it. Each line holds a key and a value
		// separated by a tab.
		File.WriteAllText(prefs, "firstOpenforDailyRew\t1\nadsShowd\t3\ncurrentGold_\t" + gold + "\n");
		return Play.Menu(prefs);
	}

	static Play Join(Play p, string room = "mpRoom_1")
	{
		// The 2-second wait after the room tap is enough for the match to start, as the tests
		// check next.
		return p.Do("tap MainObj MuliplayerMenuIn", "tap MainObj openRoomsButtonIn", "wait 1", "tap Online Root " + room, "wait 2");
	}

	/// <summary>Five goals for the player's side (mine) or the opponent's: the match's end.</summary>
	static Play Goals(Play p, bool mine)
	{
		// When currentSide is 0 the player is red. For example, with side 0 and mine true, red is
		// true, so balls go into blueGoalTrigger, which scores for red.
		bool red = (PlayerPrefs.GetInt("currentSide") == 0) == mine;
		// Five goals reach the end of the match, and each one waits 7 seconds for the next round.
		for (int i = 0; i < 5; i++) p.Do("enter SoccerBall " + (red ? "blueGoalTrigger" : "redGoalTrigger"), "wait 7");
		return p;
	}

	/// <summary>
	/// The rating is read straight from the server's player record, independent of what the game
	/// shows.
	/// </summary>
	static int Rating(string id) { return (int)JsonMapper.ToObject(new WWW("http://api.example/player?id=" + id).text)["score"]; }

	static ApiClass_ Api(Play p) { return p.Get<ApiClass_>("Online Root"); }
	static string OpponentId(Play p) { return Api(p).opponentId[Api(p).selectedOpponentHomeArrayId]; }
	static string Me { get { return PlayerPrefs.GetString("myUserId"); } }

	[Fact]
	public void LaunchReachesServerAndRoomPanelShowsPlayersOnline()
	{
		Play p = Launch(0);
		// After launch the saved network status is NetVerified.
		Assert.Equal("NetVerified", PlayerPrefs.GetString("netStatus_"));
		p.Do("tap MainObj MuliplayerMenuIn", "tap MainObj openRoomsButtonIn", "wait 1");
		Assert.True(p.Obj("joinRoomPanel").activeInHierarchy);
		Assert.True(int.Parse(p.Label("hourlyOnlineCount")) > 0);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ServerDownOpensConnectionErrorAndRetryReloads()
	{
		Play p = new Play(Play.NewPrefsFile());
		// Scene 1 is registered again so that the ApiClass_ in it points at a down URL when it
		// loads.
		Engine.RegisterScene(1, () => { Scenes.Game(); Scenes.Get("Online Root").GetComponent<ApiClass_>().serverUrl = "http://api.example/down/"; });
		// This launch does not go through Launch, so the daily reward panel has to be closed by a
		// tap.
		p.Do("wait 1.5", "tap MainMenuButtonsPanel closeDailyFull", "wait 1");
		Assert.NotEqual("NetVerified", PlayerPrefs.GetString("netStatus_"));
		MainScript before = p.Main;
		p.Do("tap MainObj MuliplayerMenuIn", "tap MainObj openRoomsButtonIn", "wait 1");
		Assert.True(p.Obj("networkErrorPanel").activeInHierarchy);
		Assert.False(p.Obj("joinRoomPanel").activeInHierarchy);
		p.Do("tap MainObj connectionErrorFirstOut", "wait 1");
		// The retry reloads the scene, so a new MainScript instance replaces the old one.
		Assert.NotSame(before, p.Main);
		Assert.False(p.Obj("networkErrorPanel").activeInHierarchy);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void RoomOneWinAgainstServerOpponent()
	{
		Play p = Join(Launch(150));
		ApiClass_ api = Api(p);
		int side = PlayerPrefs.GetInt("currentSide");
		string opp = api.opponentName[api.selectedOpponentHomeArrayId], oppId = OpponentId(p), myName = PlayerPrefs.GetString("myUserNickName");
		// The 150 gold minus room 1's fee leaves 50, so the fee is 100.
		Assert.Equal(50, PlayerPrefs.GetInt("currentGold_"));
		Assert.Contains("\"id\":\"" + oppId + "\"", new WWW("http://api.example/room?id=1&player=" + Me).text);
		Assert.Equal(myName, p.Label(side == 0 ? "playerinfo_Red" : "playerinfo_Blue"));
		Assert.Equal(opp, p.Label(side == 0 ? "playerinfo_Blue" : "playerinfo_Red"));
		// Player_AI presses the opponent's kick.
		PlayerController2 cpu = p.Get<PlayerController2>(side == 0 ? "BluePlayer1" : "RedPlayer1");
		bool kicked = false;
		// The loop steps up to 600 frames and stops as soon as the opponent's player shoots.
		for (int i = 0; i < 600 && !kicked; i++) { Engine.Step(); kicked = cpu.isShootingNow; }
		Assert.True(kicked);

		int myBefore = api.myCurrentlyScore, oppBefore = int.Parse(api.opponentScores[api.selectedOpponentHomeArrayId]);
		Goals(p, true);
		string mine = side == 0 ? "Right" : "Left", theirs = side == 0 ? "Left" : "Right";
		Assert.Equal("VICTORY", p.Label("MpEndStatusText_"));
		Assert.Equal(myName, p.Label("EndMulti" + mine + "NickSearchingPlayer_mp"));
		Assert.Equal(opp, p.Label("EndMulti" + theirs + "NickSearchingPlayer_mp"));
		// The rank labels show the pre-match rating with +25 for the winner and -25 for the loser.
		Assert.Equal(myBefore + "[00ff00] + 25[-]", p.Label("EndMulti" + mine + "Rank_mp"));
		Assert.Equal(oppBefore + "[ff0000] - 25[-]", p.Label("EndMulti" + theirs + "Rank_mp"));
		// 50 after the fee plus the win gives 250, so a win pays 200.
		Assert.Equal(250, PlayerPrefs.GetInt("currentGold_"));
		Assert.Equal(myBefore + 25, Rating(Me));
		Assert.Equal(oppBefore - 25, Rating(oppId));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LossShowsDefeatMovesRatingsAndNextMatchNeedsTheFee()
	{
		Play p = Join(Launch(100));
		string oppId = OpponentId(p);
		int myBefore = Api(p).myCurrentlyScore, oppBefore = Rating(oppId);
		Goals(p, false);
		Assert.Equal("DEFEAT", p.Label("MpEndStatusText_"));
		// 100 minus the 100 fee leaves 0, and a loss pays nothing.
		Assert.Equal(0, PlayerPrefs.GetInt("currentGold_"));
		Assert.Equal(myBefore - 25, Rating(Me));
		Assert.Equal(oppBefore + 25, Rating(oppId));
		// Next match without the 100 gold: the gold panel, still on the result screen.
		p.Do("tap MainObj MultiGoNextMatch", "wait 2");
		// Without the fee, the gold panel opens over the result screen and isMultiplayer_ stays 1.
		Assert.True(p.Obj("clickGoldPanel").activeInHierarchy);
		Assert.True(p.Obj("MultiEndGamePanel").activeInHierarchy);
		Assert.Equal(1, PlayerPrefs.GetInt("isMultiplayer_"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EntryFeePerRoomAndGoldPanelWhenShort()
	{
		Play p = Join(Launch(50));
		// Room 1 needs 100, so 50 gold opens insuffPanel, takes nothing and starts no match.
		Assert.True(p.Obj("insuffPanel").activeInHierarchy);
		Assert.Equal(0, PlayerPrefs.GetInt("isMultiplayer_"));
		Assert.Equal(50, PlayerPrefs.GetInt("currentGold_"));

		p = Join(Launch(999), "mpRoom_3");
		// Room 3's fee is more than 999, so that gold is left as it is.
		Assert.True(p.Obj("insuffPanel").activeInHierarchy);
		Assert.Equal(999, PlayerPrefs.GetInt("currentGold_"));

		p = Join(Launch(300), "mpRoom_2");
		// Room 2 takes all 300, and it is saved as the last joined room.
		Assert.Equal(0, PlayerPrefs.GetInt("currentGold_"));
		Assert.Equal("2", PlayerPrefs.GetString("lastJoinedRoomId"));
		Assert.Equal(1, PlayerPrefs.GetInt("isMultiplayer_"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void NextMatchTakesFeeAndLastOpponentAsksForRematch()
	{
		Play p = Goals(Join(Launch(100)), true);
		// 100 minus the fee plus the 200 prize leaves 200. The next match then takes 100 from
		// that.
		Assert.Equal(200, PlayerPrefs.GetInt("currentGold_"));
		p.Do("tap MainObj MultiGoNextMatch", "wait 2");
		Assert.Equal(100, PlayerPrefs.GetInt("currentGold_"));
		Assert.Equal("1", PlayerPrefs.GetString("lastJoinedRoomId"));
		ApiClass_ api = Api(p);
		string opp = api.opponentName[api.selectedOpponentHomeArrayId];
		Assert.Equal(opp, p.Label(PlayerPrefs.GetInt("currentSide") == 0 ? "playerinfo_Blue" : "playerinfo_Red"));

		// After a loss and a return to the menu, no rematch request is shown yet; 5 seconds later
		// it appears with the last opponent's name.
		Goals(p, false).Do("tap MainObj MultiEnds_OutFunction", "wait 1");
		Assert.True(p.Obj("MainMenuButtonsPanel").activeInHierarchy);
		Assert.False(p.Obj("RematchRequestPanel").activeInHierarchy);
		p.Do("wait 5");
		Assert.True(p.Obj("RematchRequestPanel").activeInHierarchy);
		Assert.Equal(opp, p.Label("rematchRequestName"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LeaderboardFromServer()
	{
		// The top ten are read from the server first and then compared label by label.
		JsonData top = JsonMapper.ToObject(new WWW("http://api.example/leaderboard").text)["players"];
		Play p = Launch(0).Do("tap MainObj MuliplayerMenuIn", "tap MainObj leaderBoardFullMenuIn", "wait 1");
		for (int i = 0; i < 10; i++)
		{
			Assert.Equal(top[i]["name"].ToString(), p.Label("leaderName" + (i + 1)));
			Assert.Equal(top[i]["score"].ToString(), p.Label("leaderScore" + (i + 1)));
		}
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void QuitInMatchReportsALoss()
	{
		Play p = Join(Launch(100));
		string oppId = OpponentId(p);
		int myBefore = Api(p).myCurrentlyScore, oppBefore = Rating(oppId);
		// Quitting mid-match moves the ratings as a loss would: -25 for the player and +25 for the
		// opponent.
		p.Do("wait 3", "tap MainObj areyousureexitButtonIn", "wait 1", "tap MainObj quitInMultiplayerGame", "wait 1");
		Assert.True(p.Obj("MainMenuButtonsPanel").activeInHierarchy);
		Assert.Equal(0, PlayerPrefs.GetInt("isMultiplayer_"));
		Assert.Equal(myBefore - 25, Rating(Me));
		Assert.Equal(oppBefore + 25, Rating(oppId));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ServerLostAfterLaunch()
	{
		Play p = Launch(150);
		// The URL is changed after a successful launch, so the failure happens at the join and no
		// gold is taken.
		Api(p).serverUrl = "http://api.example/down/";
		Join(p);
		Assert.True(p.Obj("ServerErrorOccurred").activeInHierarchy);
		Assert.Equal(150, PlayerPrefs.GetInt("currentGold_"));
		Assert.Equal(0, PlayerPrefs.GetInt("isMultiplayer_"));
		// A match's connection check that fails opens the net-problem panel.
		p.Do("tap Online Root startnetworkControl", "wait 1");
		Assert.True(p.Obj("netProblemDetected").activeInHierarchy);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void HouseAdOnLaunchWithNoCountdownLeft()
	{
		string f = Play.NewPrefsFile();
		Play p = Play.Menu(f);
		Assert.False(p.Obj("AdsUnitInGamePanel").activeInHierarchy);
		// On the first launch no house ad shows and the counter is 0.
		Assert.Equal(0, PlayerPrefs.GetInt("adsShowd"));

		p = new Play(f).Do("wait 2");
		Assert.True(p.Obj("AdsUnitInGamePanel").activeInHierarchy);
		Assert.EndsWith("/ads/land.png", p.Get<UITexture>("AdsUnitInGame").mainTexture.name);
		p.Take();
		p.Do("tap PluginDeposu linkOpeningOnStore", "wait 1");
		Assert.Contains("open URL http://store.example/android/house-ad-game", p.Output);
		Assert.False(p.Obj("AdsUnitInGamePanel").activeInHierarchy);
		// Tapping the store link closes the ad and sets the counter to 5.
		Assert.Equal(5, PlayerPrefs.GetInt("adsShowd"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AdsShowdCountsDownToTheNextAd()
	{
		string f = Play.NewPrefsFile();
		// Starting at 1, the counter drops to 0 with no ad. The next launch shows the ad and sets
		// it to 3, and the one after that lowers it to 2.
		File.WriteAllText(f, "firstOpenforDailyRew\t1\nadsShowd\t1\n");
		Play p = new Play(f).Do("wait 2");
		Assert.False(p.Obj("AdsUnitInGamePanel").activeInHierarchy);
		Assert.Equal(0, PlayerPrefs.GetInt("adsShowd"));
		p = new Play(f).Do("wait 2");
		Assert.True(p.Obj("AdsUnitInGamePanel").activeInHierarchy);
		Assert.Equal(3, PlayerPrefs.GetInt("adsShowd"));
		p = new Play(f).Do("wait 2");
		Assert.Equal(2, PlayerPrefs.GetInt("adsShowd"));
	}
}
