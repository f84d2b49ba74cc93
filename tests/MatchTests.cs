// The tournament and the in-match parts, through the example's scenes and typed commands.
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests
{
	/// <summary>
	/// Opens the cup list from the main menu; repeated later to come back to the cups.
	/// </summary>
	const string Cups = "tap MainMenuButtonsPanel playerTournamentMode";
	/// <summary>
	/// Steps after any tap that begins a match, through the settings screen into play.
	/// </summary>
	static readonly string[] Ready = { "wait 2", "tap MainMenuButtonsPanel readyToGoMatchSettingsScreen", "wait 1", "tap MainMenuButtonsPanel onePlayergo", "wait 1" };

	/// <summary>
	/// Do changes the Play it is called on and returns it, so Cameras can call Match(p) and go on
	/// using p.
	/// </summary>
	static Play Match(Play p = null) { return (p ?? Play.Menu()).Do("tap MainMenuButtonsPanel onePlayerStart").Do(Ready); }

	// Five goals, each once goals count again.
	static Play Goals(Play p, string trigger)
	{
		// Five redGoalTrigger goals win a match and five blueGoalTrigger goals lose one, as the
		// panels checked after Goals show.
		for (int i = 0; i < 5; i++) p.Do("enter SoccerBall " + trigger, "wait 6");
		return p;
	}

	static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	static int Gold { get { return Pref("currentGold_"); } }
	/// <summary>
	/// Uses activeInHierarchy, so an object under a hidden parent counts as hidden.
	/// </summary>
	static bool Shown(Play p, string name) { return p.Obj(name).activeInHierarchy; }
	static bool Down(Play p, string name) { return p.Get<PlayerController2>(name).isStunnedKafaPunch; }
	/// <summary>
	/// Punch("LowerArm_Right") touches RedPlayer2/LowerArm_Right_jnt to
	/// BluePlayer2/Head_jnt/punchTarget, so every punch here is red player 2 on blue player 2.
	/// </summary>
	static string Punch(string arm) { return "touch RedPlayer2/" + arm + "_jnt BluePlayer2/Head_jnt/punchTarget"; }

	/// <summary>
	/// claimclaim adds the given gold: 99 and 1 make the first cup's fee of 100 in
	/// TournamentEntryFeeAndGates.
	/// </summary>
	static Play AtCups(int gold) { return Play.Menu().Do("tap MainMenuButtonsPanel claimclaim " + gold, "wait 2", Cups, "wait 1"); }

	/// <summary>
	/// Pays for cup 1 (150 down to 50 gold), picks TUR and starts the first fixture match, so a
	/// tournament is in progress.
	/// </summary>
	static Play InSemifinal() { return AtCups(150).Do("tap MainObj tournament_1", "wait 1", "tap MainObj pickCountry TUR", "wait 2", "tap MainObj fiksturstartmatch1").Do(Ready); }

	[Fact]
	public void Tournament()
	{
		Play p = AtCups(150).Do("tap MainObj tournament_2", "wait 1");
		Assert.True(Shown(p, "needAmateurPanel"));
		p.Do("tap MainObj amateurNeedClose", "wait 1", "tap MainObj tournament_1", "wait 1");
		// 150 less the fee of 100.
		Assert.Equal(50, Gold);
		Assert.True(Shown(p, "countrypickPanel"));
		p.Do("tap MainObj pickCountry TUR", "wait 2");
		string[] flags = Enumerable.Range(1, 4).Select(i => p.Get<UISprite>("flagRow" + i).spriteName).ToArray();
		Assert.Equal("TUR", flags[0]);
		Assert.Equal(4, flags.Distinct().Count());
		Assert.True(Shown(p, "fiksturStartbuttonMatch1"));
		Goals(p.Do("tap MainObj fiksturstartmatch1").Do(Ready), "redGoalTrigger");
		Assert.True(Shown(p, "startSecondMatchAfterFirstWininTournament"));
		Goals(p.Do("tap MainObj startSecondMatchAfterFirstWin").Do(Ready), "redGoalTrigger");
		Assert.True(Shown(p, "getRewardAfterSecondWininTournament"));
		p.Do("tap MainObj getRewardAfterSecondWin", "wait 3");
		// 50 plus 150 for winning cup 1.
		Assert.Equal(200, Gold);
		Assert.Equal(0, Pref("is_in_tournament"));
		p.Do(Cups, "wait 1", "tap MainObj tournament_2", "wait 1");
		Assert.False(Shown(p, "needAmateurPanel"));
		// Cup 2 is unlocked now, but it costs more than the 200 held.
		Assert.True(Shown(p, "insuffPanel"));
		// The second cup, won without a loss before it: its own reward.
		p.Do("key Escape", "tap MainMenuButtonsPanel claimclaim 100", "wait 2", "tap MainObj tournament_2", "wait 1", "tap MainObj pickCountry TUR", "wait 2");
		Goals(p.Do("tap MainObj fiksturstartmatch1").Do(Ready), "redGoalTrigger");
		Goals(p.Do("tap MainObj startSecondMatchAfterFirstWin").Do(Ready), "redGoalTrigger");
		p.Do("tap MainObj getRewardAfterSecondWin", "wait 3");
		// From 300 (200 and the claimed 100), cup 2's fee and reward together add 200.
		Assert.Equal(500, Gold);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TournamentEntryFeeAndGates()
	{
		Play p = AtCups(99).Do("tap MainObj tournament_3", "wait 1");
		Assert.True(Shown(p, "needSeniorPanel"));
		p.Do("tap MainObj seniorNeedClose", "wait 1", "tap MainObj tournament_1", "wait 1");
		Assert.True(Shown(p, "insuffPanel"));
		Assert.Equal(99, Gold);
		p.Do("key Escape", "tap MainMenuButtonsPanel claimclaim 1", "wait 2", "tap MainObj tournament_1", "wait 1");
		Assert.False(Shown(p, "insuffPanel"));
		// 99 and 1 is exactly the fee, paid down to 0; whichTournament records cup 1.
		Assert.Equal(0, Gold);
		Assert.Equal(1, Pref("whichTournament"));
		Assert.False(p.Main.cup2.GetComponent<BoxCollider>().enabled);
		// A paid tournament without a country reopens the country pick without charging again.
		p.Do("tap MainObj chooseCountryClose", "wait 1", Cups, "wait 1", "tap MainObj tournament_1", "wait 1");
		Assert.True(Shown(p, "countrypickPanel"));
		Assert.Equal(0, Gold);
	}

	[Fact]
	public void TournamentLossAsksBeforeLeavingAndPaysConsolation()
	{
		Play p = InSemifinal().Do("tap MainObj returnMenuinGame", "wait 1");
		Assert.True(Shown(p, "tournamentSurePanel"));
		Assert.True(p.Main._1player);
		// Escape dismisses the question and the same match goes on, so the five blue goals below
		// decide it.
		p.Do("key Escape", "wait 1");
		Assert.False(Shown(p, "tournamentSurePanel"));
		Goals(p, "blueGoalTrigger");
		Assert.True(Shown(p, "getRewardAfterFirstLoseinTournament"));
		p.Do("tap MainObj getRewardAfterFirstLose", "wait 3");
		// 50 after the fee plus 20 for losing the first match.
		Assert.Equal(70, Gold);
		Assert.Equal(0, Pref("is_in_tournament"));
	}

	[Fact]
	public void LeavingATournamentMatchForfeitsIt()
	{
		Play p = InSemifinal().Do("tap MainObj returnMenuinGame", "wait 1", "tap MainObj tournamentSureQuitCloseLEAVEGAME", "wait 1");
		Assert.True(Shown(p, "MainMenuButtonsPanel"));
		Assert.Equal(1, Pref("is_in_tournament"));
		// Back at the fixture, unpaid again, the left semifinal counts as lost: the cup's button pays 25.
		p.Do(Cups, "wait 1", "tap MainObj tournament_1", "wait 8");
		Assert.Equal(50, Gold);
		Assert.Equal("25", p.Label("getRewardText"));
		p.Do("tap MainObj getRewardClaimTournament", "wait 3");
		// 50 plus the 25 on the label; claiming it ends the tournament.
		Assert.Equal(75, Gold);
		Assert.Equal(0, Pref("is_in_tournament"));
	}

	// Each pickup with a red touch last: the object it scales, bigger (B) or smaller.
	const float B = 1.5f, S = 0.6f;
	/// <summary>
	/// Each factor applies to the current scale, so repeats stack: redKale goes 1, 0.6, 0.36, 0.54,
	/// 0.81 down the table, and blueKale goes 1, 1.5, 0.9.
	/// </summary>
	static readonly (string pickup, string target, float factor)[] Pickups =
	{
		("YELLOWpowerupballBiggerObj", "SoccerBall", B), ("YELLOWpowerupballSmallerObj", "SoccerBall", S),
		("GREENpowerupHeadOwnIncrease", "RedPlayer1/Head_jnt", B), ("GREENpowerupHeadOppDecrease", "BluePlayer2/Head_jnt", S),
		("REDpowerupHeadOppIncrease", "BluePlayer1/Head_jnt", B), ("REDpowerupHeadOwnDecrease", "RedPlayer2/Head_jnt", S),
		("GREENpowerupBasketSmaller", "redKale", S), ("GREENpowerupBasketOwnDecrease", "redKale", S), ("GREENpowerupBasketOppIncrease", "blueKale", B),
		("REDpowerupBasketBigger", "redKale", B), ("REDpowerupBasketOppDecrease", "blueKale", S), ("REDpowerupBasketOwnIncrease", "redKale", B),
	};

	[Fact]
	public void PowerUps()
	{
		// The red header makes red the last toucher, which sets Own and Opp for every pickup
		// below.
		Play p = Match().Do("touch SoccerBall RedPlayer2/Head_jnt");
		foreach (var (pickup, target, factor) in Pickups)
		{
			float before = p.Obj(target).transform.localScale.x;
			p.Do("enter SoccerBall " + pickup);
			// Compared with the scale just before, to three decimals, so stacked effects must
			// multiply.
			Assert.Equal(before * factor, p.Obj(target).transform.localScale.x, 3);
			Assert.Null(p.Obj(pickup));
		}
		p.Do("enter SoccerBall GREENpowerupPlayerJumpIncrease", "enter SoccerBall REDpowerupPlayerOwnFreeze");
		// RedPlayer1's jump factor goes from 300 to 450; the Own freeze stops RedPlayer2 and
		// leaves blue moving.
		Assert.Equal(300 * B, p.Get<PlayerController2>("RedPlayer1").ziplama_factor, 3);
		Assert.True(p.Get<Rigidbody>("RedPlayer2").isKinematic);
		Assert.False(p.Get<Rigidbody>("BluePlayer2").isKinematic);
		// After 10.5 s every scale is back at exactly 1, however many pickups stacked on it.
		p.Do("wait 10.5");
		foreach (string o in new[] { "SoccerBall", "RedPlayer1/Head_jnt", "BluePlayer2/Head_jnt", "redKale", "blueKale" })
			Assert.Equal(1f, p.Obj(o).transform.localScale.x, 3);
		Assert.Equal(300f, p.Get<PlayerController2>("RedPlayer1").ziplama_factor, 3);
		Assert.False(p.Get<Rigidbody>("RedPlayer2").isKinematic);
	}

	[Fact]
	public void PowerUpTeamFollowsTheLastTouch()
	{
		// Nobody touched the ball yet: the pickup goes, with no effect.
		Play p = Match().Do("enter SoccerBall GREENpowerupHeadOwnIncrease");
		Assert.Null(p.Obj("GREENpowerupHeadOwnIncrease"));
		Assert.Equal(1f, p.Obj("RedPlayer1/Head_jnt").transform.localScale.x);
		// A player is not the ball.
		p.Do("enter BluePlayer2/Head_jnt GREENpowerupPlayerOppFreeze");
		Assert.NotNull(p.Obj("GREENpowerupPlayerOppFreeze"));
		// A blue touch: "Opp" effects hit red, "Own" ones blue.
		p.Do("touch SoccerBall BluePlayer2/Head_jnt", "enter SoccerBall GREENpowerupPlayerOppFreeze", "enter SoccerBall REDpowerupPlayerJumpDecrease");
		Assert.True(p.Get<Rigidbody>("RedPlayer1").isKinematic);
		Assert.False(p.Get<Rigidbody>("BluePlayer1").isKinematic);
		// 300 times 0.6 is 180: the jump decrease lands on blue, the team that touched last, and
		// red keeps 300.
		Assert.Equal(300 * S, p.Get<PlayerController2>("BluePlayer1").ziplama_factor, 3);
		Assert.Equal(300f, p.Get<PlayerController2>("RedPlayer1").ziplama_factor, 3);
	}

	// Ground, then two touches by the blue keeper: his boost makes the ball fast (8.25).
	static readonly string[] FastBall = { "touch SoccerBall Ground", "touch SoccerBall BluePlayer1/BluePlayer1LowerLeg_Left_jnt", "wait 0.1", "touch SoccerBall BluePlayer1/BluePlayer1LowerLeg_Left_jnt" };

	[Fact]
	public void KnockdownsAndPunches()
	{
		// The fast ball knocks down the red player who heads it; the lower-arm punch then downs
		// blue player 2 and scores 1 for red.
		Play p = Match().Do(FastBall).Do("touch SoccerBall RedPlayer2/Head_jnt");
		Assert.True(Down(p, "RedPlayer2"));
		p.Do(Punch("LowerArm_Right"));
		Assert.True(Down(p, "BluePlayer2"));
		Assert.Equal("1", p.Label("redScore"));
		p.Do("touch BluePlayer2/LowerArm_Left_jnt bugControl");
		Assert.False(Down(p, "BluePlayer2"));
		Assert.Equal(Vector3.zero, p.Get<Rigidbody>("BluePlayer2").velocity);
		// Legs off the ground (as the physics reports), the keeper cannot hop; back on it he can.
		foreach (string leg in new[] { "Left", "Right" })
			p.Obj("BluePlayer1/BluePlayer1LowerLeg_" + leg + "_jnt").SendMessage("OnCollisionExit", new Collision(p.Obj("Ground")));
		Rigidbody keeper = p.Get<Rigidbody>("BluePlayer1");
		// Cleared first, so any rise after key A can only come from a hop.
		keeper.velocity = Vector3.zero;
		p.Do("key A");
		Assert.Equal(0f, keeper.velocity.y);
		// Take drains the output gathered so far, so the jump sound checked below comes from the
		// second key press.
		p.Take();
		p.Do("touch BluePlayer1/BluePlayer1LowerLeg_Left_jnt Ground", "key A");
		Assert.Contains("sound jumpDownSound", p.Output);
		Assert.True(keeper.velocity.y > 0);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void HeadersAndPunchesThatDoNotCount()
	{
		// A slow header; a header by the player who touched the ball last.
		Play p = Match().Do(FastBall.Take(3).ToArray()).Do("touch SoccerBall RedPlayer2/Head_jnt");
		// Only three FastBall steps give one keeper touch, not two, so the ball is not fast yet.
		Assert.False(Down(p, "RedPlayer2"));
		p.Do(FastBall.Skip(3).ToArray()).Do("touch SoccerBall BluePlayer1/Head_jnt");
		Assert.False(Down(p, "BluePlayer1"));
		// An upper arm does not punch; a second punch within the 5 s shield does not score again.
		p.Do(Punch("UpperArm_Right"));
		Assert.False(Down(p, "BluePlayer2"));
		p.Do(Punch("LowerArm_Right"), "wait 1", Punch("LowerArm_Left"));
		Assert.Equal("1", p.Label("redScore"));
		p.Do("wait 5", Punch("LowerArm_Left"));
		// 1 s plus 5 s puts this punch 6 s after the first scoring one, past the shield, so the
		// score moves to 2.
		Assert.Equal("2", p.Label("redScore"));
	}

	// Scene 2 (--scene 2): the launch pads and the boxer.
	[Fact]
	public void LaunchPads()
	{
		Play p = new Play(scene: 2);
		Rigidbody2D top = p.Get<Rigidbody2D>("Top");
		SpriteRenderer light = p.Get<SpriteRenderer>("shooterLeft/New Sprite");
		Color white = new Color(1, 1, 1, 1);
		p.Do("touch Boxer shooterLeft");
		Assert.Equal(default(Vector2), top.velocity);
		p.Do("touch Top shooterLeft");
		Vector2 first = top.velocity;
		Assert.True(first.x > 0 && first.y > 0);
		Assert.Equal(new Color(1, 0, 0, 1), light.color);
		Assert.Contains("sound potayaCarpma", p.Take());
		p.Do("touch Top shooterLeft");
		// A repeat touch at once neither changes the velocity nor plays a sound; 1.1 s later the
		// light is white again.
		Assert.Equal(first, top.velocity);
		Assert.DoesNotContain("sound", p.Take());
		p.Do("wait 1.1");
		Assert.Equal(white, light.color);
		p.Do("touch Top shooterRight");
		Assert.True(top.velocity.x < first.x && top.velocity.y > first.y);
	}

	[Fact]
	public void Boxer()
	{
		// Both arms' hinges drive.
		Play p = new Play(scene: 2).Do("wait 0.1", "state Boxer/RightArm/Leg1", "state Boxer/LeftArm/Leg1");
		// The number of pieces after the split, less one, counts the line: two means a hinge in
		// each arm at -100. Carriage returns are removed first so Windows line ends still match.
		Assert.Equal(2, p.Take().Replace("\r", "").Split("hinge motor speed -100\n").Length - 1);
		p.Do("key RightArrow", "state Boxer/RightArm", "state Boxer/RightArm/Leg1", "state Boxer/Head/Mouth");
		string s = p.Take();
		Assert.Contains("hinge motor speed 1000\n", s);
		Assert.Contains("hinge motor speed -1000\n", s);
		Assert.Contains("sprite mouthClosed", s);
	}

	[Fact]
	public void Cameras()
	{
		// One prefs file for both launches, so the second launch sees what the first saved.
		string prefs = Play.NewPrefsFile();
		Play p = Play.Menu(prefs);
		foreach (string cam in new[] { "cam2", "cam3", "cam1", "cam2" })
		{
			p.Do("tap MainObj ChangeCam");
			// From cam1 each tap moves on and wraps (cam2, cam3, cam1, cam2); exactly one camera
			// shows and the sound sources sit at it.
			Assert.Equal(new[] { cam }, new[] { "cam1", "cam2", "cam3" }.Where(c => Shown(p, c)));
			Assert.Equal(p.Obj(cam).transform.position, p.Obj("soundSources").transform.position);
		}
		p = Play.Menu(prefs);
		// A new launch shows cam1; the saved cam2 returns only when CheckCam is tapped.
		Assert.True(Shown(p, "cam1"));
		p.Do("tap MainObj CheckCam");
		Assert.True(Shown(p, "cam2") && !Shown(p, "cam1"));
		Match(p);
		Vector3 rest = p.Obj("Main Camera").transform.position;
		p.Do("enter SoccerBall redGoalTrigger");
		// A goal moves the main camera, which is back exactly in place half a second later.
		Assert.NotEqual(rest, p.Obj("Main Camera").transform.position);
		p.Do("wait 0.5");
		Assert.Equal(rest, p.Obj("Main Camera").transform.position);
	}

	/// <summary>
	/// A header, a goal and a tap: SoundsAndCrowd hears their sounds and
	/// EffectsOffSilenceTheGameAcrossLaunches hears none.
	/// </summary>
	static readonly string[] KickGoalClick = { "touch SoccerBall BluePlayer2/Head_jnt", "enter SoccerBall redGoalTrigger", "wait 6", "tap MainObj stopFunction" };

	[Fact]
	public void SoundsAndCrowd()
	{
		Play p = Match();
		Transform crowd = p.Obj("blueCrowd").transform;
		// Twelve samples 0.1 s apart stay between -20.151 and -19.999 yet span more than 0.1, so
		// the crowd moves near -20.
		float[] ys = Enumerable.Range(0, 12).Select(i => { p.Do("wait 0.1"); return crowd.localPosition.y; }).ToArray();
		Assert.All(ys, y => Assert.InRange(y, -20.151f, -19.999f));
		Assert.True(ys.Max() - ys.Min() > 0.1f);
		p.Take();
		p.Do(KickGoalClick);
		foreach (string s in new[] { "ballShootSound", "basket_", "Click" }) Assert.Contains("sound " + s, p.Output);
	}

	[Fact]
	public void EffectsOffSilenceTheGameAcrossLaunches()
	{
		string prefs = Play.NewPrefsFile();
		Play.Menu(prefs).Do("tap MainObj settingsMenuIn", "wait 0.5", "tap MainObj effectToggleFunction", "tap MainObj settingsMenuOut", "wait 1");
		Play p = Match(Play.Menu(prefs));
		Assert.False(p.Get<AudioSource>("effectSource").enabled);
		p.Take();
		p.Do(KickGoalClick);
		// No sound line at all, though the goal still scores for blue.
		Assert.DoesNotContain("sound ", p.Output);
		Assert.Equal("1", p.Label("blueScore"));
	}
}
