// The three scenes, built in code as the editor's scene files would hold them (no scene files here):
// scene 0 the loading screen, scene 1 the game with every object that src/ finds by name or tag,
// the components it takes from them and the inspector values that the jobs read, scene 2 the 2D
// boxer and launch pads. Art and sound are blank placeholders.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder clears Objects first and then creates everything through Obj, so Objects holds only
/// the scene last built. Register hands the three builders to the engine by scene number.
/// </summary>
public static class Scenes
{
	/// <summary>Every object the builders made, in the order made: `show` and `state` read it.</summary>
	public static readonly List<GameObject> Objects = new List<GameObject>();

	public static void Register()
	{
		Engine.RegisterScene(0, Loading);
		Engine.RegisterScene(1, Game);
		Engine.RegisterScene(2, Boxing);
	}

	/// <summary>An object by name or path, active ones first, then inactive ones.</summary>
	public static GameObject Get(string name)
	{
		// GameObject.Find is tried first and sees active objects only. The search below reaches
		// inactive ones through Objects.
		GameObject go = GameObject.Find(name);
		if (go != null) return go;
		// The name is split at its first slash only. So "EndGamePanel/BlueWins" gives the object
		// name "EndGamePanel" and the child path "BlueWins".
		string[] parts = name.Split('/', 2);
		foreach (GameObject o in Objects)
		{
			// Any object in Objects whose name equals the first part matches, children included,
			// in build order. Several objects share a name, such as Head_jnt or Base_mesh, so a
			// bare name that Find missed returns the first one built.
			if (o == null || o.name != parts[0]) continue;
			if (parts.Length == 1) return o;
			// With a path, every object of that name is tried until one has the child. A
			// same-named object that lacks the child does not end the search.
			Transform t = o.transform.Find(parts[1]);
			if (t != null) return t.gameObject;
		}
		return null;
	}

	public static void Loading()
	{
		// Clearing first keeps show and state from listing the previous scene's objects.
		Objects.Clear();
		GameObject screen = Obj("loadingScene");
		GameObject text = Obj("loadingText", screen);
		text.AddComponent<Text>().text = "% 0";
		screen.AddComponent<loadingScene>().loadingText = text;
	}

	public static void Game()
	{
		Objects.Clear();
		GameObject mainObj = Obj("MainObj");
		MainScript m = mainObj.AddComponent<MainScript>();
		Customization c = mainObj.AddComponent<Customization>();
		m._timeScale = 1;

		// Sound sources: they follow the active camera (MainScript.ChangeCam).
		GameObject sounds = Obj("soundSources");
		// The sound parent starts at the same point as Main Camera, (0, 8, -14).
		sounds.transform.position = new Vector3(0, 8, -14);
		m.soundSources_ = sounds;
		// The effect sources are tagged because ApiClass_ looks up the effect controller by the
		// tag effectSource. Fill gives the controller blank clips and the MainScript. With no
		// parent, its GameObject fields stay null.
		GameObject fx = Obj("effectSource", sounds, true, "effectSource");
		fx.AddComponent<AudioSource>();
		Fill(fx.AddComponent<effectController>(), m, null);
		GameObject fxBall = Obj("effectSourceBall", sounds, true, "effectSourceBall");
		fxBall.AddComponent<AudioSource>();
		Fill(fxBall.AddComponent<effectControllerBall>(), m, null);
		Obj("musicSource", sounds).AddComponent<AudioSource>().clip = new AudioClip { name = "music" };

		GameObject cam = Obj("Main Camera");
		cam.transform.position = new Vector3(0, 8, -14);
		cam.AddComponent<Camera>();
		cam.AddComponent<FPSDisplay>();
		// Only cam1 starts active. All three cameras are children of Main Camera, placed by local
		// offset.
		m.cam1_ = Cam("cam1", cam, Vector3.zero, true);
		m.cam2_ = Cam("cam2", cam, new Vector3(10, 4, 14), false);
		m.cam3_ = Cam("cam3", cam, new Vector3(-10, 4, 14), false);

		// The pitch: ground, goals with their triggers, the ball and the four players.
		Obj("Ground", null, true, "Ground").AddComponent<BoxCollider>();
		// The blue goal sits at z -10 and the red one at z 10. The blue players stand at z -7 and
		// -3 and the red ones at 7 and 3, with the ball between them at the centre, 3 high.
		m.blueKale = Goal("blueKale", "blue", -10);
		m.redKale = Goal("redKale", "red", 10);
		GameObject ball = Obj("SoccerBall");
		ball.transform.position = new Vector3(0, 3, 0);
		ball.AddComponent<Rigidbody>().mass = 1.55f;
		ball.AddComponent<MeshRenderer>();
		ball.AddComponent<BoxCollider>();
		ballStart bs = ball.AddComponent<ballStart>();
		ball.AddComponent<goalScript>();
		ball.AddComponent<powerUps_>();
		bs._ballShadow = Obj("ballShadow").transform;
		bs.pmat = new PhysicMaterial { name = "ballMaterial" };
		// The striker's and keeper's shot boosts (zero would stop the ball on their touch).
		bs.gkCritShootVector = bs.strikerCritShootVector = Vector3.one * 1.5f;
		m._Top = ball;
		// The customize previews below are tied to these players: blue2 and red2 to the striker
		// dummies, blue1 and red1 to the keeper dummies. Only the two player-2s are also handed to
		// MainScript.
		bs.blue1 = Player("BluePlayer1", "player1_1", -7, ball);
		bs.blue2 = m.blue2 = Player("BluePlayer2", "player1_2", -3, ball);
		bs.red1 = Player("RedPlayer1", "player2_1", 7, ball);
		bs.red2 = m.red2 = Player("RedPlayer2", "player2_2", 3, ball);
		// Both effects start hidden and are shared by the two punch targets.
		GameObject smoke = Obj("hitSmoke", null, false);
		GameObject spark = Obj("hitParticle", null, false);
		foreach (string side in new[] { "blue", "red" })
		{
			// Each player-2's Head_jnt, made by Player, gets a punchTarget child tagged blue2Head
			// or red2Head. Both targets are given both heads.
			GameObject head = (side == "blue" ? bs.blue2 : bs.red2).transform.Find("Head_jnt").gameObject;
			yumrukScript y = Obj("punchTarget", head, true, side + "2Head").AddComponent<yumrukScript>();
			y.blue2head = bs.blue2.transform.Find("Head_jnt").gameObject;
			y.red2head = bs.red2.transform.Find("Head_jnt").gameObject;
			y.smokeObj = smoke;
			y.hitParticleObjs = new[] { spark };
		}
		GameObject bug = Obj("bugControl");
		bug.AddComponent<BoxCollider>();
		bug.AddComponent<bugScript>().m = m;
		// Sixteen pick-ups, each with a collider. thisPowerUp is the colour prefix before
		// "powerup", lowercased: "GREENpowerupPlayerOppFreeze" gives "green", and the YELLOW and
		// RED names give "yellow" and "red".
		foreach (string n in new[] { "YELLOWpowerupballBiggerObj", "YELLOWpowerupballSmallerObj", "GREENpowerupHeadOwnIncrease", "GREENpowerupHeadOppDecrease", "GREENpowerupPlayerJumpIncrease", "GREENpowerupPlayerOppFreeze", "GREENpowerupBasketSmaller", "GREENpowerupBasketOwnDecrease", "GREENpowerupBasketOppIncrease", "REDpowerupBasketBigger", "REDpowerupBasketOppDecrease", "REDpowerupBasketOwnIncrease", "REDpowerupHeadOppIncrease", "REDpowerupHeadOwnDecrease", "REDpowerupPlayerJumpDecrease", "REDpowerupPlayerOwnFreeze" })
		{
			GameObject p = Obj(n);
			p.AddComponent<BoxCollider>();
			p.AddComponent<powerUps_Taken>().thisPowerUp = n.Substring(0, n.IndexOf("powerup")).ToLower();
		}
		// Both weather effects start hidden.
		m.rainObj = Obj("rain", null, false);
		m.snowObj = Obj("snow", null, false);

		// Plugins: ads, the computer opponent, the crowds.
		GameObject plugins = Obj("PluginDeposu");
		plugins.AddComponent<adsManager>();
		plugins.AddComponent<Player_AI>();
		crowdControl crowds = plugins.AddComponent<crowdControl>();
		crowds.crowd1 = Obj("blueCrowd");
		crowds.crowd1.transform.localPosition = new Vector3(5.3f, -20.15f, -5.4f);
		crowds.crowd2 = Obj("redCrowd");
		crowds.crowd2.transform.localPosition = new Vector3(5.3f, -20.15f, 31.1f);
		selnonia_ads houseAd = plugins.AddComponent<selnonia_ads>();

		// The UI.
		GameObject ui = Obj("UI Root");
		// The house-ad panel starts hidden, and as a Panel made inactive it also has alpha 0.
		houseAd.AdsUnitInGamePanel = Panel("AdsUnitInGamePanel", ui, false);
		houseAd.AdsUnitInGame = Obj("AdsUnitInGame", houseAd.AdsUnitInGamePanel);
		houseAd.AdsUnitInGame.AddComponent<UITexture>();

		GameObject menu = Panel("MainMenuButtonsPanel", ui, true);
		m.MainMenuButtonsPanel_ = menu;
		MainMenuScript mm = menu.AddComponent<MainMenuScript>();
		// Reflection reaches the seven fields goldSpriteObj and goldSpriteObj2 to goldSpriteObj7.
		// Every sprite shows gold1, and only the first carries the goldSprite tag.
		for (int i = 1; i <= 7; i++)
			typeof(MainMenuScript).GetField(i == 1 ? "goldSpriteObj" : "goldSpriteObj" + i).SetValue(mm, Sprite("goldSprite" + i, menu, "gold1", i == 1 ? "goldSprite" : null));
		m.settingsButtonShadow = Obj("settingsButtonShadow", menu);

		GameObject hud = Obj("HUD", ui);
		Label("playerinfo_Blue", hud);
		Label("playerinfo_Red", hud);
		// Each score label starts at "0" and is handed over as a one-element array.
		m.blueScoreStatusLabel = new[] { Label("blueScore", hud, "0") };
		m.redScoreStatusLabel = new[] { Label("redScore", hud, "0") };
		// The pause button is the only HUD object that gets a collider.
		m.backButtons = new[] { Sprite("pauseButton", hud, "pause") };
		m.backButtons[0].AddComponent<BoxCollider>();
		m.arrowIcons = new[] { "arrowRed1", "arrowRed2", "arrowBlue1", "arrowBlue2" }.Select(n => Obj(n, hud, false)).ToArray();

		GameObject controls = Obj("ControlButtonsPanel", ui);
		controls.AddComponent<PlayerButtonControls>();
		// Ten control-button panels, all hidden. Their order here is their order in
		// m.controlButtons.
		m.controlButtons = new[] { "onePlayer_oneButtonMode", "twoPlayers_oneButtonMode", "onePlayer_twoButtonsMode", "twoPlayers_TwoButtonsMode", "penaltyMode_oneButtonMode", "multiplayer_RedoneButtonMode", "multiplayer_RedtwoButtonsMode", "multiplayer_BlueoneButtonMode", "multiplayer_BluetwoButtonsMode", "cpuvscpuModeButtons" }.Select(n => Panel(n, controls, false)).ToArray();

		// Settings: open at start so startInit finds the toggles, hidden 0.4 s later.
		GameObject settings = m.settingsPanel = Panel("SettingsPanel", ui, true);
		Sprite("musicToggleSprite", settings, "toggle");
		Sprite("effectsToggleSprite", settings, "toggle");
		Sprite("endlessToggleSprite", settings, "toggle");
		foreach (string n in new[] { "replaysToggleSprite", "twoButtonsToggleSprite" })
		{
			// Replays and one-button mode start off: the toggle's faded, enlarged look.
			GameObject t = Sprite(n, settings, "toggle");
			t.GetComponent<UISprite>().alpha = 0;
			t.transform.localScale = new Vector3(2, 2, 2);
		}

		m.dailyRewPanel = Panel("DailyRewardPanel", ui, false);
		mm.dailyrewLabelAmounthtext1 = Label("dailyRewardText", m.dailyRewPanel);
		mm.dailyrewLabelAmounthtext2 = Label("dailyRewardTextShadow", m.dailyRewPanel);
		// One hidden object serves as both MainScript's and MainMenuScript's daily-reward canvas,
		// and it gets a CanvasGroup.
		m.dailyRewPanelCanvas = mm.Canvas = Obj("DailyRewardCanvas", ui, false);
		mm.Canvas.AddComponent<CanvasGroup>();

		// Customize screen (jerseys) and match settings.
		GameObject cust = c.blueCustPanel = mm.blueCustPanel = Panel("CustomizePanel", ui, false);
		c.BlueCustomizePanelObj = Obj("BlueCustomizePanel", cust, false);
		// The red customize panel is a hidden child of the customize panel and is also
		// MainMenuScript's redCustPanel. The chained assignments around here make one object fill
		// fields of several scripts.
		c.RedCustomizePanelObj = mm.redCustPanel = Obj("RedCustomizePanel", cust, false);
		c.bluepivot_Counterform = Label("bluepivotCounter", c.BlueCustomizePanelObj);
		c.blueguard_Counterform = Label("blueguardCounter", c.BlueCustomizePanelObj);
		c.redpivot_Counterform = Label("redpivotCounter", c.RedCustomizePanelObj);
		c.redguard_Counterform = Label("redguardCounter", c.RedCustomizePanelObj);
		c._1playerStartButton = mm._1playerStartButton = Obj("onePlayerReadyButton", cust);
		c._2playersStartButton = mm._2playersStartButton = Obj("twoPlayersReadyButton", cust);
		// The blue jerseys are ten textures named jersey1 to jersey10. The red array has ten empty
		// slots plus one separate red jersey. The gold prices run "0", "100" up to "900", while
		// the int price list stays all zero.
		c.Blue_formalar = Enumerable.Range(1, 10).Select(i => (Texture)new Texture2D { name = "jersey" + i }).ToArray();
		c.Red_formalar = new Texture[10];
		c.Red_forma1 = new Texture2D { name = "jerseyRed" };
		c.formaFiyatListesiGold = Enumerable.Range(0, 10).Select(i => (i * 100).ToString()).ToArray();
		c.formaFiyatListesiGoldint = new int[10];
		// Four preview models stand side by side at x -1.5, -0.5, 0.5 and 1.5, at z -20. Each is
		// stored in both the plain field and the underscored one.
		c.dummybluepivot = c.dummybluepivot_ = Dummy("blueStrikerPreview", -1.5f);
		c.dummyblueguard = c.dummyblueguard_ = Dummy("blueKeeperPreview", -0.5f);
		c.dummyredpivot = c.dummyredpivot_ = Dummy("redStrikerPreview", 0.5f);
		c.dummyredguard = c.dummyredguard_ = Dummy("redKeeperPreview", 1.5f);
		c.dummybluepivot_Real = bs.blue2;
		c.dummyblueguard_Real = bs.blue1;
		c.dummyredpivot_Real = bs.red2;
		c.dummyredguard_Real = bs.red1;
		c.startDummyPositions = new Vector3[8];
		m.dummiesForMPEnd = Enumerable.Range(1, 4).Select(i => Obj("resultDummy" + i, null, false)).ToArray();
		// One gold label sits on the main menu and one on the customize panel. Both are rewritten
		// together through goldBarLabels, as joinRoomNum does after taking the entry fee.
		c.goldBarLabels = new[] { Label("goldLabel", menu, "0"), Label("goldLabelCustomize", cust, "0") };
		GameObject settingsMatch = c.MatchSettingsPanel = mm.MatchSettingsPanel = Panel("MatchSettingsPanel", ui, false);
		c.powerUpTexts = new[] { Label("powerUpText", settingsMatch), Label("powerUpTextShadow", settingsMatch) };
		c.weatherTexts = new[] { Label("weatherText", settingsMatch), Label("weatherTextShadow", settingsMatch) };

		// In-match panels that the code finds by name.
		GameObject end = m.endgamePanel = Panel("EndGamePanel", ui, false);
		Sprite("BlueWins", end, "BlueWins").transform.localPosition = new Vector3(0, 700, 0);
		Sprite("RedWins", end, "RedWins").transform.localPosition = new Vector3(0, 700, 0);
		Sprite("menuButtonEndGame", end, "menu").transform.localPosition = new Vector3(0, 803, 0);
		Sprite("rematchButtonEndGame", end, "rematch").transform.localPosition = new Vector3(0, 603, 0);
		Sprite("fbShareButtonEndGame", end, "share").transform.localPosition = new Vector3(0, 701, 0);
		GameObject pause = m.ingamePanel = Panel("InGamePanel", ui, false);
		Sprite("resumeButton", pause, "resume").transform.localPosition = new Vector3(0, 537, 0);
		Sprite("rematchButton", pause, "rematch").transform.localPosition = new Vector3(0, 638, 0);
		Sprite("menuButton", pause, "menu").transform.localPosition = new Vector3(0, 740, 0);
		m.AutPanelObj = Panel("AutPanel", ui, false);
		Sprite("autSprite", m.AutPanelObj, "blueAut").transform.localScale = Vector3.zero;
		m.quitPanelObj = Panel("quitPanel", ui, false);
		Label("quittimercounter", m.quitPanelObj, "3");
		m.areyousureexitPanelObj = Panel("areyousureexit", ui, false);

		// Online panels; "Online Root" sits in OnlinePanel, which stays active.
		m.OnlinePanel = Obj("OnlinePanel", ui);
		// This overrides the field's default URL before ApiClass_.Start sends its first request.
		ApiClass_ api = Obj("Online Root", m.OnlinePanel).AddComponent<ApiClass_>();
		api.serverUrl = "http://api.example/";
		m.MuliplayerMenuPanel = Panel("MultiplayerPanel", ui, false);
		m.joinRoomPanelObj = Panel("joinRoomPanel", ui, false);
		// getHourlyOnlineCountNum writes the count into this label under the join-room panel.
		api.hourlyOnlineLabel = Label("hourlyOnlineCount", m.joinRoomPanelObj);
		m.leaderBoardFullPanel = Panel("LeaderBoardFull", ui, false);
		// There are ten name labels and ten score labels. The leaderboard loop runs over the name
		// labels and uses the same index on the score labels, so both arrays must be the same
		// length. Rows past the end of the server's list are blanked.
		api.leaderBoardNameLabels = Enumerable.Range(1, 10).Select(i => Label("leaderName" + i, m.leaderBoardFullPanel)).ToArray();
		api.leaderBoardScoreLabels = Enumerable.Range(1, 10).Select(i => Label("leaderScore" + i, m.leaderBoardFullPanel)).ToArray();
		m.MultiRematchRequestPanel = Panel("RematchRequestPanel", ui, false);
		// MultiRematchRequestIncoming writes the last opponent's name here.
		api.rematchRequestNameLabel = Label("rematchRequestName", m.MultiRematchRequestPanel);
		m.netProblemDetectedPanel = Panel("netProblemDetected", ui, false);
		m.networkErrorPanelObj = Panel("networkErrorPanel", ui, false);
		m.firstnetworkErrorPanelObj = Panel("firstnetworkErrorPanel", ui, false);
		m.ServerErrorOccurredObj = Panel("ServerErrorOccurred", ui, false);
		m.startingMultiplayerMatchObj = Panel("startingMultiplayerMatch", ui, false);
		GameObject mpEnd = m.MultiEndGamePanel = Panel("MultiEndGamePanel", ui, false);
		Label("MpEndStatusText_", mpEnd);
		Label("MpEndStatusText_S", mpEnd);
		Sprite("EndMultiplayerMatchBackground_", mpEnd, "background");
		foreach (string n in new[] { "LeftLastStatusEndMatch", "RightLastStatusEndMatch" }) Label(n, mpEnd);
		// This makes eight labels, such as EndMultiLeftRank_mp and
		// EndMultiRightNickSearchingPlayer_mpS.
		foreach (string side in new[] { "Left", "Right" })
			foreach (string n in new[] { "NickSearchingPlayer_mp", "NickSearchingPlayer_mpS", "Rank_mp", "Rank_mpS" }) Label("EndMulti" + side + n, mpEnd);

		// Tournament: cups, countries, fixture.
		GameObject tour = mm.tournamentPanel = Obj("tournamentPanel", ui, false);
		// The choose panel is active, but its parent tournamentPanel starts hidden, so the cups
		// are not active in the hierarchy until the parent is shown.
		GameObject choose = Panel("chooseTournamentPanel", tour, true);
		m.cup1 = Sprite("cup1", choose, "cup");
		m.cup2 = Sprite("cup2", choose, "cup");
		m.cup3 = Sprite("cup3", choose, "cup");
		foreach (GameObject cup in new[] { m.cup1, m.cup2, m.cup3 }) cup.AddComponent<BoxCollider>();
		m.inProgressTournament = Enumerable.Range(1, 4).Select(i => Obj("inProgress" + i, choose, false)).ToArray();
		m.countrypickPanel = Panel("countrypickPanel", ui, false);
		// Sixteen country codes are appended to MainScript's list. Each gets a sprite with a
		// collider, named after its code and drawn with it, as with TUR.
		m.countriesIOC.AddRange("TUR GER ENG ESP ITA FRA BRA ARG POR NED BEL USA JPN KOR MEX RUS".Split(' '));
		foreach (string ioc in m.countriesIOC) Sprite(ioc, m.countrypickPanel, ioc).AddComponent<BoxCollider>();
		GameObject fix = m.fixturPanel = Panel("FixturePanel", ui, false);
		// The four flag rows start with an empty sprite name.
		m.cflag_rows = Enumerable.Range(1, 4).Select(i => Sprite("flagRow" + i, fix, "")).ToArray();
		m.champLabel = Label("champLabel", fix);
		m.runnerupLabel = Label("runnerupLabel", fix);
		m.fixCupSprite = Sprite("fixCupSprite", fix, "cup");
		m.fiksturbackButton = Sprite("fiksturbackButton", fix, "back");
		m.fiksturbackButton.AddComponent<BoxCollider>();
		// The reward buttons and panels, each with the amount that its claim reads back (the first
		// cup's amounts until a result writes them).
		m.getRewardButton = Obj("getRewardButton", fix, false);
		m.getRewardText = Label("getRewardText", m.getRewardButton, "0");
		GameObject lose1 = m.getRewardAfterFirstLoseinTournament = Obj("getRewardAfterFirstLoseinTournament", fix, false);
		m.afterrewCount1 = Label("afterrewCount1", lose1, "20");
		m.getRewardText_afterEndTournamentFirstLoss = Label("getRewardText_afterEndTournamentFirstLoss", lose1, "0");
		GameObject win2 = m.getRewardAfterSecondWininTournament = Obj("getRewardAfterSecondWininTournament", fix, false);
		m.afterrewCount2 = Label("afterrewCount2", win2, "150");
		m.getRewardText_afterEndTournament = Label("getRewardText_afterEndTournament", win2, "0");
		GameObject lose2 = m.getRewardAfterSecondLoseinTournament = Obj("getRewardAfterSecondLoseinTournament", fix, false);
		m.afterrewCount3 = Label("afterrewCount3", lose2, "100");
		m.getRewardText_afterEndTournamentSecLoss = Label("getRewardText_afterEndTournamentSecLoss", lose2, "0");

		// The rest of MainScript's panels, buttons and effect sprites: plain objects, hidden.
		Fill(m, m, Obj("Panels", ui));
	}

	/// <summary>Scene 2, the 2D parts that the soccer scene does not use: the boxer, the two launch
	/// pads, their ball "Top" and the sound source that the pads play.</summary>
	public static void Boxing()
	{
		Objects.Clear();
		// Scene 2 has its own tagged effect source. Fill is given no MainScript and no parent, so
		// MainScript and GameObject fields stay null and only the clips are filled.
		GameObject fx = Obj("effectSource", null, true, "effectSource");
		fx.AddComponent<AudioSource>();
		Fill(fx.AddComponent<effectController>(), null, null);
		GameObject boxer = Obj("Boxer");
		boxer.AddComponent<Rigidbody2D>();
		// The two mouth sprites go to PlayerScript in this order: open, then closed.
		boxer.AddComponent<PlayerScript>().mouths = new[] { new Sprite { name = "mouthOpen" }, new Sprite { name = "mouthClosed" } };
		// Each arm and its child Leg1 get a HingeJoint2D. Both arms use the child name Leg1, so a
		// bare "Leg1" finds one match only, while a path such as "LeftArm/Leg1" picks the one
		// wanted.
		foreach (string arm in new[] { "RightArm", "LeftArm" })
		{
			GameObject upper = Obj(arm, boxer);
			upper.AddComponent<HingeJoint2D>();
			Obj("Leg1", upper).AddComponent<HingeJoint2D>();
		}
		// Mouth is a child of Head, which is a child of Boxer.
		Obj("Mouth", Obj("Head", boxer)).AddComponent<SpriteRenderer>();
		// Each pad has a child named New Sprite with a SpriteRenderer. The ball Top is a separate
		// root object.
		foreach (string pad in new[] { "shooterLeft", "shooterRight" })
		{
			GameObject p = Obj(pad);
			p.AddComponent<shooterShoot>();
			Obj("New Sprite", p).AddComponent<SpriteRenderer>();
		}
		Obj("Top").AddComponent<Rigidbody2D>();
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			// Zeroing the local position after parenting puts the child at its parent's origin.
			// Cam and other callers move it afterwards where needed.
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
		}
		if (tag != null) go.tag = tag;
		if (!active) go.SetActive(false);
		// Every object, active or not, is added to Objects. That is how Get and state reach hidden
		// ones.
		Objects.Add(go);
		return go;
	}

	static GameObject Panel(string name, GameObject parent, bool active)
	{
		GameObject go = Obj(name, parent, active);
		// A hidden panel gets alpha 0 and a shown one alpha 1, so the widget's look matches its
		// active state from the start.
		go.AddComponent<UIWidget>().alpha = active ? 1 : 0;
		return go;
	}

	static GameObject Label(string name, GameObject parent, string text = "")
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<UILabel>().text = text;
		return go;
	}

	static GameObject Sprite(string name, GameObject parent, string sprite, string tag = null)
	{
		GameObject go = Obj(name, parent, true, tag);
		go.AddComponent<UISprite>().spriteName = sprite;
		return go;
	}

	static GameObject Cam(string name, GameObject parent, Vector3 local, bool active)
	{
		GameObject go = Obj(name, parent, active);
		// The offset is set after Obj has zeroed the local position.
		go.transform.localPosition = local;
		go.AddComponent<Camera>();
		return go;
	}

	/// <summary>A jersey model: its mesh is the child "Base_mesh".</summary>
	static GameObject Dummy(string name, float x)
	{
		GameObject go = Obj(name);
		go.transform.position = new Vector3(x, 0, -20);
		Obj("Base_mesh", go).AddComponent<SkinnedMeshRenderer>();
		return go;
	}

	/// <summary>A goal: the triggers that goalScript tells apart by tag, and its upper post.</summary>
	static GameObject Goal(string name, string side, float z)
	{
		GameObject go = Obj(name);
		go.transform.position = new Vector3(0, 1.5f, z);
		// For side "blue" this makes blueGoalTrigger and blueAutTrigger, each tagged with its own
		// name, and bluePost, tagged kaleDirekUst. All three get a BoxCollider.
		foreach (string t in new[] { side + "GoalTrigger", side + "AutTrigger", "kaleDirekUst" })
			Obj(t == "kaleDirekUst" ? side + "Post" : t, go, true, t).AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>A ragdoll player: body parts with joints, all tagged as the player, standing on the
	/// ground (the legs' contact, which the physics would report, is set here).</summary>
	static GameObject Player(string name, string tag, float z, GameObject ball)
	{
		GameObject p = Obj(name, null, true, tag);
		p.transform.position = new Vector3(0, 0.36f, z);
		p.AddComponent<Rigidbody>();
		PlayerController2 pc = p.AddComponent<PlayerController2>();
		pc.Top_ = ball;
		pc.ziplama_factor = pc.ziplama_factorGK_ = 300;
		pc.transformPower = new Vector3(0, 0, 1);
		pc.tekmeYemeFactor = new Vector3(0, 0, 300);
		pc.leftLegOnGround = pc.rightLegOnGround = true;
		GameObject bar = Obj("energyBar", p);
		pc.mySlider = bar.AddComponent<UISlider>();
		Obj("Overlay", bar).AddComponent<UISprite>();
		Obj("playerShadow_", p);
		Obj("shadowReference", p);
		Obj("Base_mesh", p).AddComponent<SkinnedMeshRenderer>();
		// Nine parts: 0 is the head, 1 to 4 the arms, and 5 to 8 the legs (upper left, lower left,
		// upper right, lower right). Only the leg names carry the player's name, as in
		// BluePlayer1LowerLeg_Left_jnt, so they differ between players while the head and arm
		// names repeat.
		string[] parts = { "Head_jnt", "UpperArm_Left_jnt", "LowerArm_Left_jnt", "UpperArm_Right_jnt", "LowerArm_Right_jnt", name + "UpperLeg_Left_jnt", name + "LowerLeg_Left_jnt", name + "UpperLeg_Right_jnt", name + "LowerLeg_Right_jnt" };
		pc.physicsParts_ = parts.Select(n =>
		{
			// Each part carries the player's own tag and gets a Rigidbody, a CharacterJoint and a
			// BoxCollider.
			GameObject j = Obj(n, p, true, tag);
			j.AddComponent<Rigidbody>();
			j.AddComponent<CharacterJoint>();
			j.AddComponent<BoxCollider>();
			return j;
		}).ToArray();
		// One mass slot per part, nine in all, each starting at zero.
		pc.partsMassValue = new float[parts.Length];
		pc.shooterArmLeft = pc.physicsParts_[1];
		pc.shooterArmLeftLower = pc.physicsParts_[2];
		pc.shooterArmRight = pc.physicsParts_[3];
		pc.shooterArmRightLower = pc.physicsParts_[4];
		// shooterLeg is index 7, the upper right leg.
		pc.shooterLeg = pc.physicsParts_[7];
		// Indices 6 and 8 are the lower legs. Each gets a ground check named Left or Right.
		foreach (int i in new[] { 6, 8 })
		{
			CheckOnGorund leg = pc.physicsParts_[i].AddComponent<CheckOnGorund>();
			leg.isThisLeg = true;
			leg.thisLegName = i == 6 ? "Left" : "Right";
		}
		return p;
	}

	/// <summary>Fills a script's empty public fields: blank clips for its sounds, the MainScript, and
	/// (when a parent is given) hidden plain objects named after the fields.</summary>
	static void Fill(MonoBehaviour mb, MainScript m, GameObject parent)
	{
		// Only public instance fields are visited.
		foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// A field that already holds a value is kept. Value-type fields come back boxed and
			// never null, so they are never touched. Because of this skip, Fill(m, m, ...) at the
			// end of Game keeps every MainScript field assigned before it and fills only the ones
			// still empty.
			if (f.GetValue(mb) != null) continue;
			// A clip field gets a blank clip named after the field. A clip-array field gets two,
			// so a field named hit gets hit1 and hit2. GameObject fields become hidden children of
			// the parent, named after the field, and only when a parent is given.
			if (f.FieldType == typeof(AudioClip)) f.SetValue(mb, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(AudioClip[])) f.SetValue(mb, new[] { new AudioClip { name = f.Name + "1" }, new AudioClip { name = f.Name + "2" } });
			else if (f.FieldType == typeof(MainScript)) f.SetValue(mb, m);
			else if (f.FieldType == typeof(GameObject) && parent != null) f.SetValue(mb, Obj(f.Name, parent, false));
		}
	}
}
