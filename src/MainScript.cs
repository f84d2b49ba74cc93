/*
 * Runs a two-team ball game's menus, match flow, tournaments, multiplayer end screens and gold
 * rewards from one MonoBehaviour. Popups follow one pattern: an open method sets a flag, activates
 * the object and fades it in, and a close method clears the flag, fades it out and deactivates it
 * 0.3 s later through panelDeaktif. Update reads those flags in a fixed priority order to decide
 * what Escape closes, pauses or quits. Goal and out coroutines update the scores and check
 * goalThreshold, then send a finished match to the single-player, tournament or multiplayer end
 * screen. Gold, tournament progress, toggles and camera choice live in PlayerPrefs keys, some of
 * which this class only reads. Gold gains are animated by coroutines that save the new total first
 * and refresh the gold labels last.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;

/// <summary>
/// Relies on a Customization component on the same GameObject and on scene objects found by name
/// (MainObj, MainMenuButtonsPanel, PluginDeposu, Online Root, ControlButtonsPanel and many UI
/// objects). GameObject.Find and FindWithTag only return active objects, so each of these must be
/// active when the method that looks it up runs.
/// </summary>
public class MainScript : MonoBehaviour {

	
	/// <summary>
	/// True while a kick may be accepted; kickFlagNumChanger clears it for 0.75 s after each
	/// accepted call.
	/// </summary>
	public bool kickFlagEnable=true;
	/// <summary>
	/// Separate 0.75 s lock with the same rules as kickFlagEnable, so the two locks never block
	/// each other.
	/// </summary>
	public bool kickFriendFlagEnable=true;
	
	/// <summary>
	/// Starts the ad polling coroutine and returns at once, so the ad may still be loading when
	/// this call ends.
	/// </summary>
	public void admVidRequest()
	{
		StartCoroutine(requestVideoAds());
	}

	/// <summary>
	/// Passes straight to video_reklam_izle, which does nothing when the rewarded placement is not
	/// ready.
	/// </summary>
	public void admVidShow()
	{
		video_reklam_izle();
	}
	/// <summary>
	/// Set in Start from Application.platform and passed to Advertisement.Initialize by
	/// requestVideoAds.
	/// </summary>
	private string gameId;
	/// <summary>
	/// Passed to Advertisement.Initialize together with gameId.
	/// </summary>
	private bool enableTestMode =false;
	
	/// <summary>
	/// Initializes the ad service once, then polls every 0.5 s until it is both initialized and
	/// ready. The coroutine ends only at that point, so it keeps polling for as long as ads never
	/// report ready. Each panel opener starts its own copy, so several polling loops can run at the
	/// same time.
	/// </summary>
	public IEnumerator requestVideoAds()
	{
		// When ads are unsupported Initialize is skipped, but the polling loop below still runs.
		if (Advertisement.isSupported)
		{
			if(!Advertisement.isInitialized)
			{
				Advertisement.Initialize(gameId, enableTestMode);	
			}
			
		}
		// IsReady() with no argument checks the default placement, while video_reklam_izle checks
		// the rewardedVideo placement by name.
		while(!Advertisement.isInitialized || !Advertisement.IsReady()) {
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	/// <summary>
	/// Shows the rewardedVideo placement with HandleShowResult as the callback. If the placement is
	/// not ready the method returns, no callback fires, and any open gold panel stays open.
	/// </summary>
	public void video_reklam_izle() 
	
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			// The result callback is the only path that grants the video reward and closes the
			// gold panels.
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}

	private int forceChanger;
	
	/// <summary>
	/// Normal game speed, set in the inspector. Every resume path writes it back into
	/// Time.timeScale, and the goal flash briefly runs at 0.55 times this value.
	/// </summary>
	public float _timeScale;

	/// <summary>
	/// Static fields hold one value for the whole class rather than one per instance, and are
	/// reached as MainScript.redKaleXPos without a component reference.
	/// </summary>
	public static float redKaleXPos;
	public static float saverTopPos;
	public static float saverRightPosX;
	public static float saverRightPosY;
	public static float blueKaleXPos;
	public static float saverLeftPosX;
	public static float saverLeftPosY;

	/// <summary>
	/// Goal counts for the current match. Both reset methods set them to 0, and the goal coroutines
	/// compare them with goalThreshold.
	/// </summary>
	public int blueTeamScore;
	public int redTeamScore;
	/// <summary>
	/// Goals needed to end a match: 5 normally, 500 in endless mode. startInit sets it and Update
	/// recomputes it from endlessMode every frame.
	/// </summary>
	public int goalThreshold;
	/// <summary>
	/// Per-match statistics counters, zeroed by both reset methods; each out coroutine adds one to
	/// totalBoundCount and each goal adds one to totalGoalCount.
	/// </summary>
	public int totalGoalCount;
	public int totalBoundCount;
	public int redTeamNearGoal;
	public int blueTeamNearGoal;
	public int redTeamTotalKick;
	public int blueTeamTotalKick;

	/// <summary>
	/// Captured in Start from the first back button and the settings button shadow, before any
	/// tween has moved them.
	/// </summary>
	private float currentBackButtonPositionX;
	private float currentBackButtonShadowPositionX;
	
	
	/// <summary>
	/// Update compares these two players along z to detect blue getting ahead of red during
	/// 1-player and 2-player matches.
	/// </summary>
	public GameObject blue2;
	public GameObject red2;
	/// <summary>
	/// Overlays flashed by the goal punch coroutines: a red goal flashes blueHurt and a blue goal
	/// flashes redHurt.
	/// </summary>
	public GameObject blueHurt;
	public GameObject redHurt;
	/// <summary>
	/// Grants the rewarded-video gold in ten steps of 12 (120 in total), with 0.2 s between steps,
	/// and rewrites every gold label with the saved total at each step. The big-win sound plays
	/// once at the start and once more per step when there are at least six labels, because that
	/// extra sound is tied to label index 5.
	/// </summary>
	private IEnumerator SuccessVideo_ClaimGold()
	{
		yield return new WaitForSeconds(0.1f);

		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
		for(int x=0;x<10;x++)
		{
			// Each step saves to PlayerPrefs before the labels are refreshed, so the stored gold
			// always includes every step already taken, even if the coroutine stops midway.
			PlayerPrefs.SetInt("currentGold_",PlayerPrefs.GetInt("currentGold_")+12);
			yield return new WaitForSeconds(0.2f);
			for(int i=0;i<gameObject.GetComponent<Customization>().goldBarLabels.Length;i++)
			{
				
				if(i==5)
				{
					GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();

				}
				gameObject.GetComponent<Customization>().goldBarLabels[i].GetComponent<UILabel>().text=PlayerPrefs.GetInt("currentGold_").ToString();
			}
			
		}
		
	}

	/// <summary>
	/// Each of the three results closes the same three gold panels; only Finished also starts the
	/// 120-gold claim, whose first change comes 0.1 s later.
	/// </summary>
	private void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("Video completed. User rewarded 10 credits.");

		StartCoroutine(SuccessVideo_ClaimGold());

			// Both insuffGold_formClose and inGoldPanelClose run restoreCustomizeDummies, so the
			// preview dummies are moved back to Customization.startDummyPositions twice, to the
			// same positions.
			insuffGold_formClose();
			insuffGoldClose();
			inGoldPanelClose();
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			insuffGold_formClose();
			insuffGoldClose();
			inGoldPanelClose();
			break;
		case ShowResult.Failed:
			Debug.LogError ("Video failed to show.");
			insuffGold_formClose();
			insuffGoldClose();
			inGoldPanelClose();
			break;
		}
	}

	/// <summary>
	/// Only starts the lock and performs no kick itself, so whatever acts on a kick has to read
	/// kickFlagEnable to honour the lock.
	/// </summary>
	public void kickFlagFuncChanger()
	{
		if(kickFlagEnable)
			{
			// While the flag is false, further calls within the 0.75 s window are ignored.
			StartCoroutine("kickFlagNumChanger");
		}
	}
	
	/// <summary>
	/// WaitForSeconds follows scaled time, so while Time.timeScale is 0 during a pause the lock
	/// does not expire until play resumes.
	/// </summary>
	public IEnumerator kickFlagNumChanger()
	{
		kickFlagEnable=false;
		yield return new WaitForSeconds(0.75f);
		kickFlagEnable=true;
		
	}

	/// <summary>
	/// Same 0.75 s debounce as kickFlagFuncChanger, using kickFriendFlagEnable.
	/// </summary>
	public void kickFriendFlagFuncChanger()
	{
		if(kickFriendFlagEnable)
		{
			StartCoroutine("kickFriendNumChanger");
		}
	}
	
	public IEnumerator kickFriendNumChanger()
	{
		kickFriendFlagEnable=false;
		yield return new WaitForSeconds(0.75f);
		kickFriendFlagEnable=true;
		
	}
	
	
	/// <summary>
	/// Changed only by replaysToggleFunction. Start sets it false whatever the saved
	/// replaysToggleStatus says, and startInit does not read that pref back into it.
	/// </summary>
	public bool replayMode;
	/// <summary>
	/// True selects the one-button control sets in contiuneFunction. Start forces it true, and only
	/// twoButtonsToggleFunction changes it.
	/// </summary>
	public bool oneButtonMode;

	/// <summary>
	/// Empty, "rain" or "snow", written by matchSettingsInitialize from the weatherStatus_ pref.
	/// </summary>
	public string weatherStatus_;
	/// <summary>
	/// After a goal that does not end the match, redGoal_InFunction sets this false and
	/// blueGoal_InFunction sets it true.
	/// </summary>
	public bool sira_Red;

	/// <summary>
	/// Loaded from endlessToggleStatus in startInit and flipped by endlessToggleFunction; decides
	/// the 5 or 500 goal target.
	/// </summary>
	public bool endlessMode;

	/// <summary>
	/// Each of these flags marks one open popup. Update checks them in a fixed order, so Escape
	/// closes whichever popup comes first in that order.
	/// </summary>
	public bool tournamentOpenFlag;
	public bool youcantrestartFlag;
	public bool tournamentSureQuitFlag;
	public bool dailyRewardOpenFlag;
	public bool inSelectCountryOpenFlag;
	public bool insufficientGoldOpenFlag;
	public bool insufficientGoldFormOpenFlag;
	/// <summary>
	/// Escape closes the daily reward only while this is true as well as dailyRewardOpenFlag. It
	/// starts true in Start.
	/// </summary>
	public bool dailyRewardcanClosable;
	public bool inFixtureOpenFlag;

	public bool inClickGoldOpenFlag;

	public bool inNeedCompleteAmateur;
	public bool firstRegistertoMultiplayer;
	public bool inNeedCompleteSenior;

	/// <summary>
	/// goalFlagChanger clears this for 5 s. While it is false, stopFunction in multiplayer does not
	/// open the exit prompt and quitInMultiplayerGame does nothing.
	/// </summary>
	public bool canGoal;
	/// <summary>
	/// autFlagChanger clears this for 3.6 s.
	/// </summary>
	public bool canAutTrig;
	/// <summary>
	/// Set when a score reaches goalThreshold. It blocks the Escape pause toggle until one of the
	/// reset methods clears it.
	/// </summary>
	public bool gameEndFlag;

	/// <summary>
	/// Master switch for all Escape handling in Update, set by escapeButtonStatusEnable and
	/// escapeButtonStatusDisable.
	/// </summary>
	public bool escapeButtonStatusEnabled;

	
	public GameObject settingsButton;
	public GameObject settingsButtonShadow;
	public GameObject blueKale;
	public GameObject redKale;
	public GameObject _Top;
	
	public GameObject settingsPanel;
	

	public GameObject MuliplayerMenuPanel;

	public GameObject leaderBoardFullPanel;

	public GameObject MultiRematchRequestPanel;
	public GameObject MultiRematchRequestPanelCancelButton;
	

	public GameObject netProblemDetectedPanel;
	public GameObject countrypickPanel;
	public GameObject needAmateurPanel;
	public GameObject needSeniorPanel;
	public GameObject dailyRewPanel;
	public GameObject dailyRewPanelCanvas;
	public GameObject clickGoldPanel;
	public GameObject insuffPanel;

	public GameObject insuffGoldinFormPanel;

	public GameObject fixturPanel;
	public GameObject youcantrestartPanel;
	public GameObject firstRegisterScreenPanel;
	public GameObject endgamePanel;
	public GameObject MultiEndGamePanel;
	public GameObject tournamentSurePanel;
	public GameObject ingamePanel;
	public GameObject mainMenuPanel;
	public GameObject backMenuButtonAfterWin;

	public GameObject joinRoomPanelObj;
	public GameObject networkErrorPanelObj;
	public GameObject firstnetworkErrorPanelObj;
	public GameObject startingMultiplayerMatchObj;
	

	public GameObject startSecondMatchAfterFirstWininTournament;
	public GameObject getRewardAfterFirstLoseinTournament;
	public GameObject getRewardAfterSecondWininTournament;
	public GameObject getRewardAfterSecondLoseinTournament;
	public GameObject afterrewCount1;
	public GameObject afterrewCount2;
	public GameObject afterrewCount3;
	
	
	public GameObject everyplayOpenButtoninSetMenu;
	
	public GameObject cup1;
	public GameObject cup2;
	public GameObject cup3;
	public bool canClaimGold;
	public GameObject getRewardButton;
	public GameObject getRewardText;
	public GameObject getRewardText_afterEndTournament;
	public GameObject getRewardText_afterEndTournamentSecLoss;
	public GameObject getRewardText_afterEndTournamentFirstLoss;
	public GameObject fiksturStartbuttonMatch1;
	public GameObject fiksturStartbuttonMatch2;

	public GameObject champLabel;
	public GameObject runnerupLabel;
	public GameObject fixCupSprite;

	public GameObject ServerErrorOccurredObj;

	public GameObject rewAfterAfter1;
	public GameObject rewAfterAfter2;
	public GameObject rewAfterAfter3;

	public GameObject fiksturbackButton;
	public GameObject GoalPanelObj;
	public GameObject AutPanelObj;
	
	public GameObject endGameWinSprite1;
	public GameObject endGameWinSprite2;
	public GameObject endGameWinSprite3;

	public GameObject endGameMultiWinSprite1;
	public GameObject endGameMultiWinSprite2;
	public GameObject endGameMultiWinSprite3;

	public GameObject tournamentgoldSpriteWin;

	public GameObject dailygoldSpriteWin;
	public GameObject dailygoldSpriteWin2;
	public GameObject dailygoldSpriteWin3;
	

	
	
	public GameObject quitPanelObj;
	public GameObject areyousureexitPanelObj;

	
	public GameObject cam1_;
	public GameObject cam2_;
	public GameObject cam3_;

	
	public GameObject soundSources_;
	
	public GameObject everyplayPanel;
	public GameObject OnlinePanel;
	public GameObject MainMenuButtonsPanel_;
	public GameObject everyplayOpenButtonMainMenu;
	public GameObject rainObj;
	public GameObject snowObj;
	public GameObject takenObj;

	public GameObject hitSmokeObj;
	
	
	
	/// <summary>
	/// Arrow icons used by the menu screens.
	/// </summary>
	public GameObject[] arrowIcons;
	
	/// <summary>
	/// Needs at least four entries: indexes 0 to 2 mark which cup is in progress, and index 3 is
	/// shown whenever any of them is.
	/// </summary>
	public GameObject[] inProgressTournament;
	
	/// <summary>
	/// All entries are faded and have their BoxCollider switched together. Start caches the x
	/// position of index 0.
	/// </summary>
	public GameObject[] backButtons;

	/// <summary>
	/// Every label in each array shows the same score text, reset to "0" by both reset methods.
	/// </summary>
	public GameObject[] blueScoreStatusLabel;
	public GameObject[] redScoreStatusLabel;
	/// <summary>
	/// Shown on the multiplayer end screen and hidden when it is left. restoreCustomizeDummies
	/// reads startDummyPositions[4 + i] for entry i, so that array needs four more entries than
	/// this one.
	/// </summary>
	public GameObject[] dummiesForMPEnd;

	/// <summary>
	/// Four fixture flags: 0 is the player's country, 1 the first opponent, and 2 and 3 the other
	/// semifinal pair. FixturStarting indexes 0 to 3 directly.
	/// </summary>
	public GameObject[] cflag_rows;

	/// <summary>
	/// Needs ten entries: 0 one-player one-button, 1 two-players one-button, 2 one-player
	/// two-buttons, 3 two-players two-buttons, 4 penalty, 5 to 8 multiplayer red and blue one- or
	/// two-button, 9 CPU versus CPU.
	/// </summary>
	public GameObject[] controlButtons;
	
	/// <summary>
	/// Curves applied to position tweens: In for elements sliding on screen, Out for elements
	/// leaving it.
	/// </summary>
	public AnimationCurve easeCurveIn;
	public AnimationCurve easeCurveOut;
	
	
	/// <summary>
	/// countriesIOC entries are used as fixture flag sprite names and are matched against the
	/// tapped flag's GameObject name. pickCountry draws opponent indexes 0 to 15, so the list needs
	/// at least 16 entries.
	/// </summary>
	public List<string> countries=new List<string>();
	public List<string> countriesIOC=new List<string>();
	
	private string multiLoggedin="";
	
	/// <summary>
	/// Private popup and state flags. Start and the reset methods clear most of them, and the ones
	/// tied to panels decide what Escape does in Update.
	/// </summary>
	private bool stoppedFlag;
	private bool quitFlag;
	private bool settingsOpenFlag;
	private bool goalWidgetEnable;
	private bool playersUpdateReset;
	private bool multiplayerOpenFlag;
	private bool connectionErrorOpenFlag;
	private bool joinRoomFlag;
	private bool firstconnectionErrorOpenFlag;
	private bool areyousureexitPanel;
	private bool inMultiOppSearching;
	private bool inBigLeaderBoardFlag;
	private bool serverErrorOccurred;
	public bool redCostimizeEnable;
	public bool blueCostimizeEnable;
	private bool leaderBoardFullFlag;
	public bool matchSettingsEnable;
	public bool cpuMode;
	public bool blueAttacking;
	/// <summary>
	/// Attack-side flags: resetAllVariablesForStart sets blue attacking, and
	/// resetAllVariablesForQuit clears both.
	/// </summary>
	public bool redttacking;
	
	/// <summary>
	/// Match mode flags. When all four are false, Update treats the game as being in the main menu
	/// and Escape leads to the quit countdown.
	/// </summary>
	public bool _1player;
	public bool _2players;
	public bool _penaltymode;
	public bool _cpuvscpumode;
	private bool multiRematchRequestFlag;
	/// <summary>
	/// Set when a goal will end the match. Leaving to the menu adds to turnedMenuCount only while
	/// it is false.
	/// </summary>
	public bool macBittimi;
	public bool escCanClickable;
	/// <summary>
	/// Lets RematchRequestMenuIn run once. It stays false until Start or a reset method sets it
	/// back to true.
	/// </summary>
	public bool multiRematchSpamFlag;
	public bool mpRoomEnterSpamFlag;
	private bool netProblemDetectFlag;
	
	private bool everyPlayButtonOnRight;


	public void escapeButtonStatusEnable()
	{
		escapeButtonStatusEnabled=true;
	}

	public void escapeButtonStatusDisable()
	{
		escapeButtonStatusEnabled=false;
	}

	/// <summary>
	/// Deactivates the panel 0.3 s after a fade-out starts, which matches most fades here so the
	/// fade can finish first. The wait uses scaled time, so it stalls while the game is paused.
	/// </summary>
	private IEnumerator panelDeaktif(GameObject panel)
	{
		yield return new WaitForSeconds(0.3f);
		panel.SetActive(false);
	}

	/// <summary>
	/// Waits 4.3 s and ends without touching the panel it is given.
	/// </summary>
	private IEnumerator panelDeaktif2(GameObject panel)
	{
		yield return new WaitForSeconds(4.3f);
	}

	/// <summary>
	/// Slides a credits label in over 2 s, holds it for 8 s, then slides it out. The y targets are
	/// written as fractions times 1000, so -0.310f*1000 is -310.
	/// </summary>
	private IEnumerator musicByRoutin()
	{
		yield return new WaitForSeconds(0.1f);
		TweenPosition musicByTweenIn = TweenPosition.Begin(GameObject.Find("musicByMelvira"), 2f, new Vector3(0,-0.310f*1000,0));
		musicByTweenIn.animationCurve=easeCurveIn;
		yield return new WaitForSeconds(8f);
		TweenPosition musicByTweenOut = TweenPosition.Begin(GameObject.Find("musicByMelvira"), 2f, new Vector3(0,-0.440f*1000,0));
		musicByTweenOut.animationCurve=easeCurveOut;
	}

	/// <summary>
	/// Resets every session flag and clears the per-match prefs so a match state saved by an
	/// earlier session is not carried over. It then starts startInit, applies _timeScale, and opens
	/// the daily reward on the very first launch.
	/// </summary>
	void Start()
	{
		// The editor uses the Android id. The three checks are separate ifs, and on a platform
		// none of them matches gameId stays unset.
		if(Application.platform==RuntimePlatform.OSXEditor || Application.platform==RuntimePlatform.WindowsEditor)
		{
			gameId="UNITY_ADS_ANDROID_GAME_ID";
		}
		if(Application.platform==RuntimePlatform.Android)
		{
			gameId="UNITY_ADS_ANDROID_GAME_ID";
		}
		if(Application.platform==RuntimePlatform.IPhonePlayer)
		{
			gameId="UNITY_ADS_IOS_GAME_ID";
		}

		// Keeps the screen from dimming for the whole session.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;

		_1player=false;
		_cpuvscpumode=false;
		_2players=false;
		_penaltymode=false;
		oneButtonMode=true;
		replayMode=false;
		weatherStatus_="";
		redCostimizeEnable=false;
		matchSettingsEnable=false;
		escCanClickable=true;
		multiRematchSpamFlag=true;
		mpRoomEnterSpamFlag=true;
		playersUpdateReset=false;
		blueCostimizeEnable=false;
		firstRegistertoMultiplayer=false;
		gameEndFlag=false;
		cpuMode=false;
		sira_Red=false;
		escapeButtonStatusEnabled=true;
		tournamentSureQuitFlag=false;
		dailyRewardOpenFlag=false;
		dailyRewardcanClosable=true;
		goalWidgetEnable=false;
		stoppedFlag=false;
		youcantrestartFlag=false;
		settingsOpenFlag=false;
		leaderBoardFullFlag=false;
		multiRematchRequestFlag=false;
		netProblemDetectFlag=false;
		canClaimGold=true;
		insufficientGoldOpenFlag=false;
		insufficientGoldFormOpenFlag=false;
		multiplayerOpenFlag=false;
		tournamentOpenFlag=false;
		inFixtureOpenFlag=false;
		inSelectCountryOpenFlag=false;
		connectionErrorOpenFlag=false;
		canClickBack=true;

		// Clears only the which-match prefs. Tournament progress (is_in_tournament,
		// whichTournament, match statuses) survives, so the fixture can be reopened later.
		PlayerPrefs.SetInt("isMultiplayer_",0);
		PlayerPrefs.SetInt("isThisTournamentMatch",0);
		PlayerPrefs.SetInt("turnuvaReadymatch1Start",0);
		PlayerPrefs.SetInt("turnuvaReadymatch2Start",0);

		firstconnectionErrorOpenFlag=false;
		serverErrorOccurred=false;
		joinRoomFlag=false;
		inBigLeaderBoardFlag=false;
		inMultiOppSearching=false;
		macBittimi=false;
		areyousureexitPanel=false;
		quitFlag=false;
		canGoal=true;
		_Top.GetComponent<ballStart>().goalEnable=false;
		everyPlayButtonOnRight=true;
		canAutTrig=true;
		endlessMode=false;

		// Cached before any tween moves the button, so the x value is the layout position.
		currentBackButtonPositionX=backButtons[0].transform.localPosition.x;
		currentBackButtonShadowPositionX=settingsButtonShadow.transform.localPosition.x;

		// Started by name. It waits 0.1 s, by which time every object's Start has run, before it
		// reads toggle sprites and cups.
		StartCoroutine("startInit");
		// startInit does not change the time scale, so this value holds until a pause or goal
		// flash.
		Time.timeScale=_timeScale;

		// firstOpenforDailyRew is 0 only until it is first written, so this opens the daily reward
		// on the first launch and never again from here.
		if(PlayerPrefs.GetInt("firstOpenforDailyRew")==0)
		{
			dailyRewardOpenFlag=true;
			dailyRewPanelOpen();
			PlayerPrefs.SetInt("firstOpenforDailyRew",1);
		}
	}

	/// <summary>
	/// Maps weatherStatus_ 0, 1 and 2 to none, rain and snow and shows only that effect. Any other
	/// saved value leaves the earlier weather in place.
	/// </summary>
	public void matchSettingsInitialize()
	{
		if(PlayerPrefs.GetInt("weatherStatus_")==0)
		{
			weatherStatus_="";
			rainObj.SetActive(false);
			snowObj.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("weatherStatus_")==1)
		{
			weatherStatus_="rain";
			rainObj.SetActive(true);
			snowObj.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("weatherStatus_")==2)
		{
			weatherStatus_="snow";
			rainObj.SetActive(false);
			snowObj.SetActive(true);
		}
	}

	private IEnumerator topAktifNum()
	{
		yield return new WaitForSeconds(0.5f);
	}

	private IEnumerator topPasifNum()
	{
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// Both public starters only launch a 0.5 s wait coroutine.
	/// </summary>
	public void topAktifles()
	{
		StartCoroutine(topAktifNum());
	}

	public void topPasifles()
	{
		StartCoroutine(topPasifNum());
	}

	/// <summary>
	/// Puts the scene back into main-menu state. It shows the menu buttons, clears every mode and
	/// popup flag, zeroes scores and labels, and empties the opponent lists. It also deactivates
	/// the control sets 0.3 s later and resets the AI.
	/// </summary>
	public void resetAllVariablesForQuit()
	{
		MainMenuButtonsPanel_.SetActive(true);
		MainMenuButtonsPanel_.GetComponent<MainMenuScript>().arrowActivatorStop();

		_1player=false;
		_cpuvscpumode=false;
		_2players=false;
		_penaltymode=false;
		canGoal=true;
		_Top.GetComponent<ballStart>().goalEnable=false;
		canAutTrig=true;
		goalWidgetEnable=false;
		gameEndFlag=false;
		quitFlag=false;
		redCostimizeEnable=false;
		matchSettingsEnable=false;
		escCanClickable=true;
		multiRematchSpamFlag=true;
		mpRoomEnterSpamFlag=true;
		blueCostimizeEnable=false;
		cpuMode=false;
		weatherStatus_="";
		topPasifles();
		stoppedFlag=false;
		canClickBack=true;
		settingsOpenFlag=false;
		leaderBoardFullFlag=false;
		multiRematchRequestFlag=false;
		multiplayerOpenFlag=false;
		connectionErrorOpenFlag=false;

		PlayerPrefs.SetInt("isMultiplayer_",0);
		PlayerPrefs.SetInt("isThisTournamentMatch",0);
		PlayerPrefs.SetInt("turnuvaReadymatch1Start",0);
		PlayerPrefs.SetInt("turnuvaReadymatch2Start",0);

		firstconnectionErrorOpenFlag=false;
		serverErrorOccurred=false;
		joinRoomFlag=false;
		inBigLeaderBoardFlag=false;
		macBittimi=false;
		areyousureexitPanel=false;

		blueTeamScore=0;
		redTeamScore=0;
		totalGoalCount=0;
		totalBoundCount=0;
		redTeamNearGoal=0;
		blueTeamNearGoal=0;
		redTeamTotalKick=0;
		blueTeamTotalKick=0;

		for(int i=0;i<blueScoreStatusLabel.Length;++i)
		{
			blueScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text="0";
		}
		for(int i=0;i<redScoreStatusLabel.Length;++i)
		{
			redScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text="0";
		}

		// GameObject.Find needs these labels to be active. Their text is cleared so the next match
		// writes its own names.
		GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text="";
		GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text="";

		// Clears 50 opponent slots, so opponentName, opponentId and opponentScores must each hold
		// at least 50 entries. OnlinePanel is activated before each lookup of Online Root, because
		// Find only locates active objects.
		for(int i=0;i<50;++i)
		{
			OnlinePanel.SetActive(true);
			GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentName[i]="";
			GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentId[i]="";
			GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentScores[i]="";
		}

		Kale_OutFunction();

		// Each control set is deactivated 0.3 s later, after the Out methods called by the exit
		// paths have faded it.
		for(int i=0;i<controlButtons.Length;++i)
		{
			StartCoroutine("panelDeaktif", controlButtons[i]);
		}

		redttacking=false;
		blueAttacking=false;

		// Resets the AI so a new match begins from its initial state.
		GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().resetVariables();
	}

	/// <summary>
	/// Prepares a new match. It enables goals on the ball, clears popup and end flags, zeroes
	/// scores and labels, fades the player names in and sets blue as the attacker. Unlike
	/// resetAllVariablesForQuit, it leaves the mode flags and the multiplayer and tournament prefs
	/// as they are.
	/// </summary>
	public void resetAllVariablesForStart()
	{
		canGoal=true;
		_Top.GetComponent<ballStart>().goalEnable=true;
		canAutTrig=true;
		stoppedFlag=false;
		settingsOpenFlag=false;
		leaderBoardFullFlag=false;
		multiRematchRequestFlag=false;
		multiplayerOpenFlag=false;
		connectionErrorOpenFlag=false;
		firstconnectionErrorOpenFlag=false;
		serverErrorOccurred=false;
		joinRoomFlag=false;
		inBigLeaderBoardFlag=false;
		inMultiOppSearching=false;
		areyousureexitPanel=false;
		gameEndFlag=false;
		quitFlag=false;
		macBittimi=false;
		redCostimizeEnable=false;
		matchSettingsEnable=false;
		escCanClickable=true;
		multiRematchSpamFlag=true;
		mpRoomEnterSpamFlag=true;
		blueCostimizeEnable=false;
		goalWidgetEnable=false;
		canClickBack=true;

		blueTeamScore=0;
		redTeamScore=0;
		totalGoalCount=0;
		totalBoundCount=0;
		redTeamNearGoal=0;
		blueTeamNearGoal=0;
		redTeamTotalKick=0;
		blueTeamTotalKick=0;

		for(int i=0;i<blueScoreStatusLabel.Length;++i)
		{
			blueScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text="0";
		}
		for(int i=0;i<redScoreStatusLabel.Length;++i)
		{
			redScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text="0";
		}

		TweenAlpha.Begin(GameObject.Find("playerinfo_Blue"), 0.05f, 1);
		TweenAlpha.Begin(GameObject.Find("playerinfo_Red"), 0.05f, 1);

		// panelDeaktif2 only waits, so this call does not deactivate the menu button panel.
		StartCoroutine("panelDeaktif2", MainMenuButtonsPanel_);

		redttacking=false;
		blueAttacking=true;
	}

	/// <summary>
	/// Writes the four in-progress markers in one call; index 3 is the shared marker.
	/// </summary>
	private void setInProgressTournament(bool first, bool second, bool third, bool marker)
	{
		inProgressTournament[0].SetActive(first);
		inProgressTournament[1].SetActive(second);
		inProgressTournament[2].SetActive(third);
		inProgressTournament[3].SetActive(marker);
	}

	/// <summary>
	/// Shows which cup is in progress and locks the other two; a locked cup loses its collider and
	/// drops to alpha 0.3. With no tournament, all three cups are open. A saved whichTournament
	/// outside 1 to 3 during a tournament returns before the cups are touched, so they keep their
	/// previous state.
	/// </summary>
	private void tournamentCheck()
	{
		if(PlayerPrefs.GetInt("is_in_tournament")!=0)
		{
			if(PlayerPrefs.GetInt("whichTournament")==1)
			{
				setInProgressTournament(true,false,false,true);
			}
			else if(PlayerPrefs.GetInt("whichTournament")==2)
			{
				setInProgressTournament(false,true,false,true);
			}
			else if(PlayerPrefs.GetInt("whichTournament")==3)
			{
				setInProgressTournament(false,false,true,true);
			}
		}
		else
		{
			setInProgressTournament(false,false,false,false);
		}

		// Reaches the cups through the MainObj lookup rather than this instance's fields; if this
		// script is the one on MainObj, both point to the same objects.
		MainScript mainObj=GameObject.Find("MainObj").GetComponent<MainScript>();

		// RGBA colours with components from 0 to 1, where 206/255 is about 0.81. Only the alpha
		// channel changes with the lock state below.
		Vector4 cup1Color=new Vector4(206/255f,206/255f,206/255f,1);
		Vector4 cup2Color=new Vector4(229/255f,44/255f,44/255f,1);
		Vector4 cup3Color=new Vector4(1,206/255f,0,1);

		bool cup1Open=true;
		bool cup2Open=true;
		bool cup3Open=true;

		if(PlayerPrefs.GetInt("is_in_tournament")!=0)
		{
			if(PlayerPrefs.GetInt("whichTournament")==1)
			{
				cup2Open=false;
				cup3Open=false;
			}
			else if(PlayerPrefs.GetInt("whichTournament")==2)
			{
				cup1Open=false;
				cup3Open=false;
			}
			else if(PlayerPrefs.GetInt("whichTournament")==3)
			{
				cup1Open=false;
				cup2Open=false;
			}
			else
			{
				return;
			}
		}

		mainObj.cup1.GetComponent<BoxCollider>().enabled=cup1Open;
		cup1Color.w=cup1Open ? 1f : 0.3f;
		mainObj.cup1.GetComponent<UISprite>().color=cup1Color;

		mainObj.cup2.GetComponent<BoxCollider>().enabled=cup2Open;
		cup2Color.w=cup2Open ? 1f : 0.3f;
		mainObj.cup2.GetComponent<UISprite>().color=cup2Color;

		mainObj.cup3.GetComponent<BoxCollider>().enabled=cup3Open;
		cup3Color.w=cup3Open ? 1f : 0.3f;
		mainObj.cup3.GetComponent<UISprite>().color=cup3Color;
	}

	/// <summary>
	/// Applies saved settings 0.1 s after Start. It writes first-launch defaults, applies the music
	/// and effect toggles, sets endless mode and the goal threshold, and then hides the settings
	/// panel.
	/// </summary>
	private IEnumerator startInit()
	{
		yield return new WaitForSeconds(0.1f);

		tournamentCheck();

		// firstStartStatus 0 marks a fresh install. The two-button toggle is written as on and
		// replays as off, once only.
		if(PlayerPrefs.GetInt("firstStartStatus")==0)
		{
			PlayerPrefs.SetInt("twoButtonsToggleStatus",1);
			PlayerPrefs.SetInt("replaysToggleStatus",0);
			PlayerPrefs.SetInt("firstStartStatus",1);
		}

		// Music and effect prefs use 0 for on. When off, the toggle sprite is hidden and its scale
		// grows by (1,1,1) from 1 to 2, matching the doubled scale the toggle functions use for
		// off.
		if(PlayerPrefs.GetInt("musicToggleStatus")==0)
		{
			GameObject.Find("musicSource").gameObject.GetComponent<AudioSource>().enabled=true;
		}
		else
		{
			GameObject.Find("musicSource").gameObject.GetComponent<AudioSource>().enabled=false;
			GameObject.Find("musicToggleSprite").gameObject.GetComponent<UISprite>().alpha=0;
			GameObject.Find("musicToggleSprite").gameObject.transform.localScale+=new Vector3(1,1,1);
		}

		if(PlayerPrefs.GetInt("effectToggleStatus")==0)
		{
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<AudioSource>().enabled=true;
			GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<AudioSource>().enabled=true;
		}
		else
		{
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<AudioSource>().enabled=false;
			GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<AudioSource>().enabled=false;
			GameObject.Find("effectsToggleSprite").gameObject.GetComponent<UISprite>().alpha=0;
			GameObject.Find("effectsToggleSprite").gameObject.transform.localScale+=new Vector3(1,1,1);
		}

		// endlessToggleStatus uses the opposite convention from music and effects: 1 means on, and
		// then the sprite is shown at scale 1.
		if(PlayerPrefs.GetInt("endlessToggleStatus")==0)
		{
			endlessMode=false;
			TweenScale.Begin(GameObject.Find("endlessToggleSprite").gameObject, 0.1f, new Vector3(2,2,2));
			TweenAlpha.Begin(GameObject.Find("endlessToggleSprite").gameObject, 0.1f, 0);
		}
		else
		{
			TweenScale.Begin(GameObject.Find("endlessToggleSprite").gameObject, 0.1f, new Vector3(1,1,1));
			TweenAlpha.Begin(GameObject.Find("endlessToggleSprite").gameObject, 0.1f, 1);
			endlessMode=true;
		}

		// Same rule that Update applies every frame: 500 goals in endless mode, otherwise 5.
		if(endlessMode)
		{
			goalThreshold=500;
		}
		else
		{
			goalThreshold=5;
		}

		// The settings panel has to be active at startup so the toggle sprites above can be found.
		// It is hidden 0.3 s after this.
		StartCoroutine("panelDeaktif", settingsPanel);
	}

	private IEnumerator timeScaler()
	{
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// Receives the tapped flag object. Its name is saved as the country code and looked up in
	/// countriesIOC to get currentCountry_id. If the name is missing, the id keeps its earlier
	/// saved value. If the name appears twice, the last index wins.
	/// </summary>
	public void pickCountry(GameObject c_ioc)
	{
		PlayerPrefs.SetString("currentCountry",c_ioc.name);
		PlayerPrefs.SetInt("CountrySelected",1);
		chooseCountryClose();
		print("ilk girdin fikstur acildi");

		for(int i=0;i<countriesIOC.Count;++i)
		{
			if(countriesIOC[i]==PlayerPrefs.GetString("currentCountry"))
			{
				PlayerPrefs.SetInt("currentCountry_id",i);
			}
		}

		int myCountryId=PlayerPrefs.GetInt("currentCountry_id");

		// Random.Range with int bounds excludes the maximum, so ids run from 0 to 15. Each draw
		// repeats until it differs from the player and the earlier picks. For example, with
		// myCountryId 4 and opp1 9, opp2 rerolls while it is 4 or 9.
		int opp1=Random.Range(0,16);
		while(opp1==myCountryId)
		{
			opp1=Random.Range(0,16);
		}
		PlayerPrefs.SetInt("oppCountry_id1",opp1);

		int opp2=Random.Range(0,16);
		while(opp2==myCountryId || opp2==opp1)
		{
			opp2=Random.Range(0,16);
		}
		PlayerPrefs.SetInt("oppCountry_id2",opp2);

		int opp3=Random.Range(0,16);
		while(opp3==myCountryId || opp3==opp1 || opp3==opp2)
		{
			opp3=Random.Range(0,16);
		}
		PlayerPrefs.SetInt("oppCountry_id3",opp3);

		// FixturStarting reads the three saved ids back as indexes into countriesIOC.
		FixturStarting();
	}

	/// <summary>
	/// Shows the first-match start button after 1 s, once the flag rise (0.5 s wait plus 0.5 s
	/// tween) has finished.
	/// </summary>
	private IEnumerator startNumeratorFor1()
	{
		yield return new WaitForSeconds(1f);
		fiksturStartbuttonMatch1.SetActive(true);
	}

	/// <summary>
	/// The 2.5 s wait covers the winner flag's 0.5 s wait, 0.5 s rise and 1.5 s pause before it
	/// moves sideways.
	/// </summary>
	private IEnumerator startNumeratorFor2()
	{
		yield return new WaitForSeconds(2.5f);
		fiksturStartbuttonMatch2.SetActive(true);
	}

	/// <summary>
	/// After 0.5 s, the flag rises from the start row to y 36 over 0.5 s. flagMove1UpRight below
	/// does exactly the same.
	/// </summary>
	private IEnumerator flagMove1UpLeft(GameObject flag)
	{
		yield return new WaitForSeconds(0.5f);
		TweenPosition.Begin(flag, 0.5f, new Vector3(0,36,0));
		yield return new WaitForSeconds(0.5f);
	}

	private IEnumerator flagMove1UpRight(GameObject flag)
	{
		yield return new WaitForSeconds(0.5f);
		TweenPosition.Begin(flag, 0.5f, new Vector3(0,36,0));
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// Moves a semifinal winner up to y 36, then after 1.5 s across to x -29.5, then 1.5 s later up
	/// to y 60; about 5 s in all (0.5 + 1.5 + 0.5 + 1 + 1.5). The Right variant below is the same
	/// with x 28.
	/// </summary>
	private IEnumerator flagMove1UpLeftWinFirst(GameObject flag)
	{
		yield return new WaitForSeconds(0.5f);
		TweenPosition.Begin(flag, 0.5f, new Vector3(0,36,0));
		yield return new WaitForSeconds(1.5f);
		TweenPosition.Begin(flag, 1f, new Vector3(-29.5f,36,0));
		yield return new WaitForSeconds(0.5f);
		yield return new WaitForSeconds(1f);
		TweenPosition.Begin(flag, 0.5f, new Vector3(-29.5f,60,0));
		yield return new WaitForSeconds(1.5f);
	}

	private IEnumerator flagMove1UpRightWinFirst(GameObject flag)
	{
		yield return new WaitForSeconds(0.5f);
		TweenPosition.Begin(flag, 0.5f, new Vector3(0,36,0));
		yield return new WaitForSeconds(1.5f);
		TweenPosition.Begin(flag, 1f, new Vector3(28,36,0));
		yield return new WaitForSeconds(0.5f);
		yield return new WaitForSeconds(1f);
		TweenPosition.Begin(flag, 0.5f, new Vector3(28,60,0));
		yield return new WaitForSeconds(1.5f);
	}

	/// <summary>
	/// Starts after 4.5 s so the semifinal moves can finish. It slides the champion flag to x 127,
	/// raises it to y 100, and then shows the reward button. The four Win variants differ only in
	/// x: 127, 70, -70 and -128.
	/// </summary>
	private IEnumerator flagMoveWin1(GameObject flag)
	{
		yield return new WaitForSeconds(4.5f);
		TweenPosition.Begin(flag, 1f, new Vector3(127,60,0));
		yield return new WaitForSeconds(1.5f);
		TweenPosition.Begin(flag, 0.5f, new Vector3(127,100,0));
		yield return new WaitForSeconds(1f);
		getRewardButton.SetActive(true);
	}

	private IEnumerator flagMoveWin2(GameObject flag)
	{
		yield return new WaitForSeconds(4.5f);
		TweenPosition.Begin(flag, 1f, new Vector3(70,60,0));
		yield return new WaitForSeconds(1.5f);
		TweenPosition.Begin(flag, 0.5f, new Vector3(70,100,0));
		yield return new WaitForSeconds(1f);
		getRewardButton.SetActive(true);
	}

	private IEnumerator flagMoveWin3(GameObject flag)
	{
		yield return new WaitForSeconds(4.5f);
		TweenPosition.Begin(flag, 1f, new Vector3(-70,60,0));
		yield return new WaitForSeconds(1.5f);
		TweenPosition.Begin(flag, 0.5f, new Vector3(-70,100,0));
		yield return new WaitForSeconds(1f);
		getRewardButton.SetActive(true);
	}

	private IEnumerator flagMoveWin4(GameObject flag)
	{
		yield return new WaitForSeconds(4.5f);
		TweenPosition.Begin(flag, 1f, new Vector3(-128,60,0));
		yield return new WaitForSeconds(1.5f);
		TweenPosition.Begin(flag, 0.5f, new Vector3(-128,100,0));
		yield return new WaitForSeconds(1f);
		getRewardButton.SetActive(true);
	}

	/// <summary>
	/// Marks the coming match as tournament match 1 and draws sagAltKazanan as 0 or 1 now. That
	/// value later decides whether row 2 or row 3 wins the other semifinal.
	/// </summary>
	public void fiksturstartmatch1()
	{
		PlayerPrefs.SetInt("isThisTournamentMatch",1);
		PlayerPrefs.SetInt("turnuvaReadymatch1Start",1);
		PlayerPrefs.SetInt("turnuvaReadymatch2Start",0);
		int bottomRightWinner=Random.Range(0,2);
		PlayerPrefs.SetInt("sagAltKazanan",bottomRightWinner);
		FixturClose();
		GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().onePlayerStart();
	}

	/// <summary>
	/// Match two reuses the sagAltKazanan value drawn before match one, so the other semifinal's
	/// winner stays the same.
	/// </summary>
	public void fiksturstartmatch2()
	{
		PlayerPrefs.SetInt("isThisTournamentMatch",1);
		PlayerPrefs.SetInt("turnuvaReadymatch1Start",0);
		PlayerPrefs.SetInt("turnuvaReadymatch2Start",1);
		FixturClose();
		GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().onePlayerStart();
	}

	/// <summary>
	/// After 1 s, resets every tournament pref to its empty value and closes the fixture. The
	/// tournament_Ncompleted_1time unlock prefs are not touched.
	/// </summary>
	private IEnumerator successendTournament()
	{
		yield return new WaitForSeconds(1f);

		getRewardButton.SetActive(false);
		fiksturStartbuttonMatch1.SetActive(false);
		fiksturStartbuttonMatch2.SetActive(false);

		PlayerPrefs.SetInt("is_in_tournament",0);
		PlayerPrefs.SetInt("isThisTournamentMatch",0);
		PlayerPrefs.SetInt("turnuvaReadymatch1Start",0);
		PlayerPrefs.SetInt("turnuvaReadymatch2Start",0);
		PlayerPrefs.SetInt("tournamentMatchStatus",0);
		PlayerPrefs.SetInt("whichTournament",0);
		PlayerPrefs.SetInt("sagAltKazanan",0);
		PlayerPrefs.SetString("currentCountry","");
		PlayerPrefs.SetInt("CountrySelected",0);
		PlayerPrefs.SetInt("currentCountry_id",0);
		PlayerPrefs.SetInt("oppCountry_id1",0);
		PlayerPrefs.SetInt("oppCountry_id2",0);
		PlayerPrefs.SetInt("oppCountry_id3",0);
		PlayerPrefs.SetInt("tournament_firstMatch_Status",0);
		PlayerPrefs.SetInt("tournament_secondMatch_Status",0);

		setInProgressTournament(false,false,false,false);

		FixturClose();
	}

	/// <summary>
	/// sagAltKazanan 0 moves row 2 into the right final slot; any other value moves row 3 into the
	/// left one.
	/// </summary>
	private void startSemiFinalWinnerFlag()
	{
		if(PlayerPrefs.GetInt("sagAltKazanan")==0)
		{
			StartCoroutine("flagMove1UpRightWinFirst", cflag_rows[2]);
		}
		else
		{
			StartCoroutine("flagMove1UpLeftWinFirst", cflag_rows[3]);
		}
	}

	/// <summary>
	/// Rebuilds the bracket from prefs every time it opens. It writes the prize labels for the cup,
	/// snaps the flags to the start row and sets their sprites. It then plays the animation chosen
	/// by tournamentMatchStatus (0 nothing played, 1 after match one, 2 after match two) and the
	/// saved win statuses. After a first-match loss the final's winner is drawn here, so reopening
	/// the fixture can show a different champion.
	/// </summary>
	public void FixturStarting()
	{
		FixturOpen();

		if(PlayerPrefs.GetInt("whichTournament")==1)
		{
			champLabel.GetComponent<UILabel>().text="250";
			runnerupLabel.GetComponent<UILabel>().text="100";
			fixCupSprite.GetComponent<UISprite>().color=new Vector4(186/255f,125/255f,18/255f,1);
		}
		else if(PlayerPrefs.GetInt("whichTournament")==2)
		{
			champLabel.GetComponent<UILabel>().text="600";
			runnerupLabel.GetComponent<UILabel>().text="300";
			fixCupSprite.GetComponent<UISprite>().color=new Vector4(251/255f,251/255f,251/255f,1);
		}
		else if(PlayerPrefs.GetInt("whichTournament")==3)
		{
			champLabel.GetComponent<UILabel>().text="1500";
			runnerupLabel.GetComponent<UILabel>().text="800";
			fixCupSprite.GetComponent<UISprite>().color=new Vector4(220/255f,1,0,1);
		}

		for(int i=0;i<4;++i)
		{
			// A 0.01 s tween snaps each flag back to y 1, so no earlier animation position carries
			// over.
			TweenPosition.Begin(cflag_rows[i], 0.01f, new Vector3(0,1,0));
		}

		// Flag sprite names are the codes themselves; row 0 uses the saved country string and the
		// others index countriesIOC.
		cflag_rows[0].GetComponent<UISprite>().spriteName=PlayerPrefs.GetString("currentCountry");
		cflag_rows[1].GetComponent<UISprite>().spriteName=countriesIOC[PlayerPrefs.GetInt("oppCountry_id1")];
		cflag_rows[2].GetComponent<UISprite>().spriteName=countriesIOC[PlayerPrefs.GetInt("oppCountry_id2")];
		cflag_rows[3].GetComponent<UISprite>().spriteName=countriesIOC[PlayerPrefs.GetInt("oppCountry_id3")];

		// Nothing played yet: the player's and first opponent's flags rise, and the match-one
		// start button appears after 1 s.
		if(PlayerPrefs.GetInt("tournamentMatchStatus")==0)
		{
			StartCoroutine("flagMove1UpLeft", cflag_rows[0]);
			StartCoroutine("flagMove1UpRight", cflag_rows[1]);
			StartCoroutine(startNumeratorFor1());
		}
		else if(PlayerPrefs.GetInt("tournamentMatchStatus")==1)
		{
			// First match won: the player's flag and the other semifinal winner advance, and the
			// match-two button appears after 2.5 s.
			if(PlayerPrefs.GetInt("tournament_firstMatch_Status")==1)
			{
				StartCoroutine("flagMove1UpRightWinFirst", cflag_rows[0]);
				startSemiFinalWinnerFlag();
				StartCoroutine(startNumeratorFor2());
			}
			else
			{
				// First match lost: the consolation prize shown is 25, 60 or 200 for cups 1, 2 and
				// 3.
				if(PlayerPrefs.GetInt("whichTournament")==1)
				{
					getRewardText_afterEndTournamentFirstLoss.GetComponent<UILabel>().text="25";
					getRewardText.GetComponent<UILabel>().text="25";
				}
				else if(PlayerPrefs.GetInt("whichTournament")==2)
				{
					getRewardText_afterEndTournamentFirstLoss.GetComponent<UILabel>().text="60";
					getRewardText.GetComponent<UILabel>().text="60";
				}
				else if(PlayerPrefs.GetInt("whichTournament")==3)
				{
					getRewardText_afterEndTournamentFirstLoss.GetComponent<UILabel>().text="200";
					getRewardText.GetComponent<UILabel>().text="200";
				}

				StartCoroutine("flagMove1UpLeftWinFirst", cflag_rows[1]);
				startSemiFinalWinnerFlag();

				// Draws the final: 0 gives the title to the opponent who beat the player (row 1),
				// and 1 to the other semifinal winner chosen by sagAltKazanan.
				int finalWinner=Random.Range(0,2);
				if(finalWinner==0)
				{
					StartCoroutine("flagMoveWin2", cflag_rows[1]);
				}
				else if(PlayerPrefs.GetInt("sagAltKazanan")==0)
				{
					StartCoroutine("flagMoveWin3", cflag_rows[2]);
				}
				else
				{
					StartCoroutine("flagMoveWin4", cflag_rows[3]);
				}
			}
		}
		else if(PlayerPrefs.GetInt("tournamentMatchStatus")==2)
		{
			// Final won: shows 250, 600 or 1500 and moves row 0 to the champion slot. For cups 1
			// and 2, the completion pref written here is the one tournament_2 or tournament_3
			// checks before letting the player enter.
			if(PlayerPrefs.GetInt("tournament_secondMatch_Status")==1)
			{
				if(PlayerPrefs.GetInt("whichTournament")==1)
				{
					PlayerPrefs.SetInt("tournament_1completed_1time",1);
					getRewardText_afterEndTournament.GetComponent<UILabel>().text="250";
					getRewardText.GetComponent<UILabel>().text="250";
					print("1 - 250");
				}
				else if(PlayerPrefs.GetInt("whichTournament")==2)
				{
					PlayerPrefs.SetInt("tournament_2completed_1time",1);
					getRewardText_afterEndTournament.GetComponent<UILabel>().text="600";
					getRewardText.GetComponent<UILabel>().text="600";
					print("2 - 600");
				}
				else if(PlayerPrefs.GetInt("whichTournament")==3)
				{
					PlayerPrefs.SetInt("tournament_2completed_1time",1);
					getRewardText_afterEndTournament.GetComponent<UILabel>().text="1500";
					getRewardText.GetComponent<UILabel>().text="1500";
					print("3 - 1500");
				}

				StartCoroutine("flagMove1UpRightWinFirst", cflag_rows[0]);
				startSemiFinalWinnerFlag();
				StartCoroutine("flagMoveWin1", cflag_rows[0]);
			}
			else
			{
				// Final lost: shows the runner-up prize of 100, 300 or 800, and the other
				// semifinal winner takes the title slot.
				if(PlayerPrefs.GetInt("whichTournament")==1)
				{
					getRewardText_afterEndTournamentSecLoss.GetComponent<UILabel>().text="100";
					getRewardText.GetComponent<UILabel>().text="100";
				}
				else if(PlayerPrefs.GetInt("whichTournament")==2)
				{
					getRewardText_afterEndTournamentSecLoss.GetComponent<UILabel>().text="300";
					getRewardText.GetComponent<UILabel>().text="300";
				}
				else if(PlayerPrefs.GetInt("whichTournament")==3)
				{
					getRewardText_afterEndTournamentSecLoss.GetComponent<UILabel>().text="800";
					getRewardText.GetComponent<UILabel>().text="800";
				}

				StartCoroutine("flagMove1UpRightWinFirst", cflag_rows[0]);
				startSemiFinalWinnerFlag();

				if(PlayerPrefs.GetInt("sagAltKazanan")==0)
				{
					StartCoroutine("flagMoveWin3", cflag_rows[2]);
				}
				else
				{
					StartCoroutine("flagMoveWin4", cflag_rows[3]);
				}
			}
		}
	}

	/// <summary>
	/// Closes the fixture and reopens the tournament choice screen.
	/// </summary>
	public void fixturBack()
	{
		FixturClose();
		GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().playerTournamentMode();
	}

	/// <summary>
	/// Hides both start buttons and all four post-match reward buttons. Anything that needs one of
	/// them must turn it on after this call.
	/// </summary>
	public void FixturOpen()
	{
		fiksturbackbuttonOpen();
		backMenuButtonAfterWin.SetActive(false);
		startSecondMatchAfterFirstWininTournament.SetActive(false);
		getRewardAfterFirstLoseinTournament.SetActive(false);
		getRewardAfterSecondWininTournament.SetActive(false);
		getRewardAfterSecondLoseinTournament.SetActive(false);
		fiksturStartbuttonMatch1.SetActive(false);
		fiksturStartbuttonMatch2.SetActive(false);
		getRewardButton.SetActive(false);
		inFixtureOpenFlag=true;
		fixturPanel.SetActive(true);
		TweenAlpha.Begin(fixturPanel, 0.3f, 1);
	}

	/// <summary>
	/// Deactivation is delayed 0.3 s so the 0.3 s alpha fade can finish.
	/// </summary>
	public void FixturClose()
	{
		getRewardButton.SetActive(false);
		fiksturStartbuttonMatch1.SetActive(false);
		fiksturStartbuttonMatch2.SetActive(false);
		inFixtureOpenFlag=false;
		StartCoroutine("panelDeaktif", fixturPanel);
		TweenAlpha.Begin(fixturPanel, 0.3f, 0);
	}

	/// <summary>
	/// Moves the preview dummies to (1000,1000,1000), keeping them out of view while a gold popup
	/// is open. restoreCustomizeDummies puts them back from Customization.startDummyPositions.
	/// </summary>
	private void hideCustomizeDummies()
	{
		Vector3 farAway=new Vector3(1000,1000,1000);
		Customization customization=gameObject.GetComponent<Customization>();
		customization.dummybluepivot.transform.position=farAway;
		customization.dummyblueguard.transform.position=farAway;
		customization.dummyredpivot.transform.position=farAway;
		customization.dummyredguard.transform.position=farAway;
		for(int i=0;i<dummiesForMPEnd.Length;++i)
		{
			dummiesForMPEnd[i].transform.position=farAway;
		}
	}

	private void restoreCustomizeDummies()
	{
		Customization customization=gameObject.GetComponent<Customization>();
		customization.dummybluepivot.transform.position=customization.startDummyPositions[0];
		customization.dummyblueguard.transform.position=customization.startDummyPositions[1];
		customization.dummyredpivot.transform.position=customization.startDummyPositions[2];
		customization.dummyredguard.transform.position=customization.startDummyPositions[3];
		for(int i=0;i<dummiesForMPEnd.Length;++i)
		{
			dummiesForMPEnd[i].transform.position=customization.startDummyPositions[4+i];
		}
	}

	/// <summary>
	/// Starts an ad request as the panel opens, so the rewarded video has time to load before the
	/// player asks for it.
	/// </summary>
	public void insuffGoldOpen()
	{
		StartCoroutine(requestVideoAds());
		insufficientGoldOpenFlag=true;
		insuffPanel.SetActive(true);
		TweenAlpha.Begin(insuffPanel, 0.3f, 1);
	}

	public void insuffGoldClose()
	{
		insufficientGoldOpenFlag=false;
		StartCoroutine("panelDeaktif", insuffPanel);
		TweenAlpha.Begin(insuffPanel, 0.3f, 0);
	}

	public void insuffGold_formOpen()
	{
		StartCoroutine(requestVideoAds());
		insufficientGoldFormOpenFlag=true;
		insuffGoldinFormPanel.SetActive(true);
		TweenAlpha.Begin(insuffGoldinFormPanel, 0.3f, 1);
		hideCustomizeDummies();
	}

	public void insuffGold_formClose()
	{
		insufficientGoldFormOpenFlag=false;
		StartCoroutine("panelDeaktif", insuffGoldinFormPanel);
		TweenAlpha.Begin(insuffGoldinFormPanel, 0.3f, 0);
		restoreCustomizeDummies();
	}

	/// <summary>
	/// Also tells the menu script to open its daily reward view; dailyRewPanelClose undoes the flag
	/// and both objects.
	/// </summary>
	public void dailyRewPanelOpen()
	{
		dailyRewardOpenFlag=true;
		dailyRewPanel.SetActive(true);
		dailyRewPanelCanvas.SetActive(true);
		TweenAlpha.Begin(dailyRewPanel, 0.3f, 1);
		GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().dailyAc();
	}

	public void dailyRewPanelClose()
	{
		dailyRewardOpenFlag=false;
		StartCoroutine("panelDeaktif", dailyRewPanel);
		StartCoroutine("panelDeaktif", dailyRewPanelCanvas);
		// Panel and canvas both deactivate after 0.3 s, while the fade takes 0.2 s.
		TweenAlpha.Begin(dailyRewPanel, 0.2f, 0);
	}

	public void youCantRestartOpen()
	{
		youcantrestartFlag=true;
		youcantrestartPanel.SetActive(true);
		TweenAlpha.Begin(youcantrestartPanel, 0.3f, 1);
	}

	public void youCantRestartClose()
	{
		youcantrestartFlag=false;
		StartCoroutine("panelDeaktif", youcantrestartPanel);
		TweenAlpha.Begin(youcantrestartPanel, 0.3f, 0);
	}

	public void amateurNeedOpen()
	{
		inNeedCompleteAmateur=true;
		needAmateurPanel.SetActive(true);
		TweenAlpha.Begin(needAmateurPanel, 0.3f, 1);
	}

	public void amateurNeedClose()
	{
		StartCoroutine("panelDeaktif", needAmateurPanel);
		inNeedCompleteAmateur=false;
		TweenAlpha.Begin(needAmateurPanel, 0.3f, 0);
	}

	public void firstRegisterOpen()
	{
		firstRegistertoMultiplayer=true;
		firstRegisterScreenPanel.SetActive(true);
		TweenAlpha.Begin(firstRegisterScreenPanel, 0.3f, 1);
	}

	/// <summary>
	/// Also sets escCanClickable back to true, which the main-menu quit prompt in Update requires.
	/// </summary>
	public void firstRegisterClose()
	{
		StartCoroutine("panelDeaktif", firstRegisterScreenPanel);
		firstRegistertoMultiplayer=false;
		escCanClickable=true;
		TweenAlpha.Begin(firstRegisterScreenPanel, 0.3f, 0);
	}

	/// <summary>
	/// Button-friendly wrapper that starts the same polling coroutine as admVidRequest.
	/// </summary>
	public void requestVideoAdsFunc()
	{
		StartCoroutine(requestVideoAds());
	}

	public void inGoldPanelOpen()
	{
		StartCoroutine(requestVideoAds());
		inClickGoldOpenFlag=true;
		clickGoldPanel.SetActive(true);
		TweenAlpha.Begin(clickGoldPanel, 0.3f, 1);
		hideCustomizeDummies();
	}

	public void inGoldPanelClose()
	{
		StartCoroutine("panelDeaktif", clickGoldPanel);
		inClickGoldOpenFlag=false;
		TweenAlpha.Begin(clickGoldPanel, 0.3f, 0);
		restoreCustomizeDummies();
	}

	public void tournamentSureQuitOpen()
	{
		tournamentSureQuitFlag=true;
		tournamentSurePanel.SetActive(true);
		TweenAlpha.Begin(tournamentSurePanel, 0.3f, 1);
	}

	public void tournamentSureQuitClose()
	{
		StartCoroutine("panelDeaktif", tournamentSurePanel);
		tournamentSureQuitFlag=false;
		TweenAlpha.Begin(tournamentSurePanel, 0.3f, 0);
	}

	/// <summary>
	/// Confirms leaving a tournament match. It closes the prompt and the in-game panel, counts an
	/// unfinished exit in turnedMenuCount, shows an interstitial, fades all control sets out and
	/// runs the quit reset. That reset clears only the which-match prefs, so tournament progress is
	/// kept.
	/// </summary>
	public void tournamentSureQuitCloseLEAVEGAME()
	{
		StartCoroutine("panelDeaktif", tournamentSurePanel);
		tournamentSureQuitFlag=false;
		TweenAlpha.Begin(tournamentSurePanel, 0.3f, 0);

		StartCoroutine("panelDeaktif", ingamePanel);

		if(!macBittimi)
		{
			PlayerPrefs.SetInt("turnedMenuCount",PlayerPrefs.GetInt("turnedMenuCount")+1);
		}

		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().showIntAd();

		TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.55f, 1);

		returnMenu_inGameWidgetsOutFunction();
		oneplayer_onebuttonOut();
		oneplayer_twobuttonsOut();
		twoplayers_onebuttonOut();
		twoplayers_twobuttonsOut();
		penaltyMode_oneButtonOut();

		multiplayer_red_onebuttonOut();
		multiplayer_red_twobuttonsOut();

		multiplayer_blue_onebuttonOut();
		multiplayer_blue_twobuttonsOut();

		cpuvscpuOut();

		resetAllVariablesForQuit();
	}

	public void seniorNeedOpen()
	{
		inNeedCompleteSenior=true;
		needSeniorPanel.SetActive(true);
		TweenAlpha.Begin(needSeniorPanel, 0.3f, 1);
	}

	public void seniorNeedClose()
	{
		StartCoroutine("panelDeaktif", needSeniorPanel);
		inNeedCompleteSenior=false;
		TweenAlpha.Begin(needSeniorPanel, 0.3f, 0);
	}

	public void chooseCountryOpen()
	{
		inSelectCountryOpenFlag=true;
		countrypickPanel.SetActive(true);
		TweenAlpha.Begin(countrypickPanel, 0.3f, 1);
	}

	public void chooseCountryClose()
	{
		StartCoroutine("panelDeaktif", countrypickPanel);
		inSelectCountryOpenFlag=false;
		TweenAlpha.Begin(countrypickPanel, 0.3f, 0);
	}

	/// <summary>
	/// When is_in_tournament is 0, the fee is charged only if currentGold_ covers it; for example,
	/// 250 gold against cup 2's fee of 300 opens the insufficient-gold panel instead. When it is 1,
	/// the tournament resumes: the fixture opens if a country was picked, otherwise the picker
	/// opens. Any other saved value does nothing.
	/// </summary>
	private void enterTournament(int tournamentId, int entryFee)
	{
		if(PlayerPrefs.GetInt("is_in_tournament")==0)
		{
			if(PlayerPrefs.GetInt("currentGold_")>=entryFee)
			{
				GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().coin_spending();
				chooseCountryOpen();
				GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();

				// Gold is taken and saved before a country is picked, so closing the picker leaves
				// the tournament entered and paid. The next entry then reopens the picker.
				PlayerPrefs.SetInt("currentGold_",PlayerPrefs.GetInt("currentGold_")-entryFee);
				for(int i=0;i<gameObject.GetComponent<Customization>().goldBarLabels.Length;i++)
				{
					gameObject.GetComponent<Customization>().goldBarLabels[i].GetComponent<UILabel>().text=PlayerPrefs.GetInt("currentGold_").ToString();
				}

				PlayerPrefs.SetInt("is_in_tournament",1);
				PlayerPrefs.SetInt("whichTournament",tournamentId);
				tournamentCheck();
			}
			else
			{
				insuffGoldOpen();
			}
		}
		else if(PlayerPrefs.GetInt("is_in_tournament")==1)
		{
			if(PlayerPrefs.GetInt("CountrySelected")==1)
			{
				print("sonradan girdin fikstur acildi");
				GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
				FixturStarting();
			}
			else
			{
				GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
				chooseCountryOpen();
			}
		}
	}

	public void tournament_1()
	{
		enterTournament(1,100);
	}

	/// <summary>
	/// Cup 2 requires tournament_1completed_1time, which FixturStarting writes when cup 1's final
	/// is won.
	/// </summary>
	public void tournament_2()
	{
		if(PlayerPrefs.GetInt("tournament_1completed_1time")==1)
		{
			enterTournament(2,300);
		}
		else
		{
			print("amateur tamamla");
			amateurNeedOpen();
		}
	}

	/// <summary>
	/// Cup 3 requires tournament_2completed_1time, written when the final of cup 2 (or cup 3) is
	/// won.
	/// </summary>
	public void tournament_3()
	{
		if(PlayerPrefs.GetInt("tournament_2completed_1time")==1)
		{
			enterTournament(3,800);
		}
		else
		{
			print("senior tamamla");
			seniorNeedOpen();
		}
	}

	
/// <summary>
/// Runs the reset as a coroutine so it can wait for the end of the frame.
/// </summary>
public void playersReset()
{
	StartCoroutine(playerresetupdatechanger());
	
}


	/// <summary>
	/// Resets both players' physics, then places blue at z -3 and red at z +3, 6 units apart,
	/// before waiting for the frame to end.
	/// </summary>
	private IEnumerator playerresetupdatechanger()
	{
		GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController2>().resetPlayerPhysicsValues();
		GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController2>().resetPlayerPhysicsValues();

		GameObject.Find("BluePlayer2").gameObject.transform.position=new Vector3(0f,0.36f,-3f);
		GameObject.Find("RedPlayer2").gameObject.transform.position=new Vector3(0f,0.36f,3f);
		yield return new WaitForEndOfFrame();
	}

	public void playersOut()
	{
		
	}




	/// <summary>
	/// Every frame it handles a prefs-wipe key, the overtake check, Escape routing and the goal
	/// threshold refresh, in that order.
	/// </summary>
	void Update () {
		// KeypadPlus erases every PlayerPrefs key, including gold and tournament progress.
		if(Input.GetKeyDown(KeyCode.KeypadPlus))
		{
			PlayerPrefs.DeleteAll();
		}
		// In 1-player and 2-player matches, blue being more than 1.5 ahead of red on z restarts
		// the round for red. For example, blue at z 2.0 with red at 0.4 triggers it, but red at
		// 0.6 does not. playersReset moves blue back to -3, which ends the condition.
		if(_1player==true || _2players==true)
		{
			if(blue2.transform.position.z > red2.transform.position.z+1.5f)
			{
				nextRoundforRed();
			}
		}
		
		// Escape is ignored entirely while it is disabled or while the network problem panel is
		// open.
		if(escapeButtonStatusEnabled)
		{
			if(!netProblemDetectFlag)
			{
				
				// Only the first matching branch runs, so a popup earlier in this chain hides
				// every later one, including the pause and quit handling at the end.
				if(firstRegistertoMultiplayer)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						firstRegisterClose();
						print("firstRegisterClose");
					}
				}
				
				else if(inClickGoldOpenFlag)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						inGoldPanelClose();
						print("inGoldPanelClose");
						
					}
				}
				else if(insufficientGoldFormOpenFlag)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						insuffGold_formClose();
						print("insuffGold_formClose");
						
					}
				}
				
				else if(insufficientGoldOpenFlag)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						insuffGoldClose();
						print("insuffGoldClose");
						
					}
				}
				
				else if(dailyRewardOpenFlag==true && dailyRewardcanClosable==true)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						// Escape closes the daily reward through the menu script's closeDailyFull
						// rather than dailyRewPanelClose.
						GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeDailyFull();
						
						print("dailyRewardOpenFlag");
						
					}
				}
				
				else if(youcantrestartFlag==true)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						youCantRestartClose();
						print("youCantRestartClose");
						
					}
				}
				
				
				else if(tournamentSureQuitFlag==true)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						tournamentSureQuitClose();
						
						print("tournamentSureQuitClose");
					}
				}
				else if(inNeedCompleteAmateur==true && _1player==false)
				{
					// The amateur, senior, fixture, country and tournament popups respond to
					// Escape only outside one-player matches.
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						amateurNeedClose();
						print("amateurNeedClose");
						
					}
				}
				else if(inNeedCompleteSenior==true && _1player==false)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						seniorNeedClose();
						
						print("seniorNeedClose");
					}
				}
				else if(inFixtureOpenFlag==true && _1player==false)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						
						FixturClose();
						GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().playerTournamentMode();
						print("FixturClose");
						
					}
				}
				
				else if(inSelectCountryOpenFlag==true && _1player==false)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						chooseCountryClose();
						print("chooseCountryClose");
						
					}
				}
				
				else if(tournamentOpenFlag==true && _1player==false)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
						print("tournamentOpenFlag");
						
					}
				}
				
				
				else if(redCostimizeEnable)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						gameObject.GetComponent<Customization>().closeCustomize();
						
					}
					// Y confirms the customization and Escape cancels it.
					if(Input.GetKeyDown(KeyCode.Y))
					{
						gameObject.GetComponent<Customization>().successcloseCustomize();
						
					}
				}
				else if(matchSettingsEnable)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						gameObject.GetComponent<Customization>().MatchSettingsPanelPanelOut();
						
						// sira_customizePanel 0 or 1 returns to the one-player setup and 2 or 3 to
						// the two-player setup; any other value only closes the panel.
						if(PlayerPrefs.GetInt("sira_customizePanel")==0 || PlayerPrefs.GetInt("sira_customizePanel")==1)
						{
							GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().onePlayerStart();
							
						}
						else if(PlayerPrefs.GetInt("sira_customizePanel")==2 || PlayerPrefs.GetInt("sira_customizePanel")==3)
						{
							GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().twoPlayerStart();
							
						}
					}
				}
				else if(settingsOpenFlag)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						settingsMenuOut();
					}
				}	
				
				else if(leaderBoardFullFlag)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						leaderBoardFullMenuOut();
					}
				}	
				else if(multiRematchRequestFlag)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						RematchRequestMenuOut();
					}
				}	
				else if(multiplayerOpenFlag)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						MuliplayerMenuOut();
					}
				}
				
				
				
				
				else if(connectionErrorOpenFlag)
				{
					// Escape on the network error reloads the whole scene through
					// connectionErrorFirstOut.
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						connectionErrorFirstOut();
					}
				}
				else if(firstconnectionErrorOpenFlag)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						firstconnectionErrorFirstOut();
					}
				}	
				else if(serverErrorOccurred)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						serverErrorOccurredFirstOut();
					}
				}	
				else if(joinRoomFlag)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						openRoomsButtonOut();
					}
				}
				else if(areyousureexitPanel)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						areyousureexitButtonOut();
					}
				}
				else if(inBigLeaderBoardFlag)
				{
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						openBigLeaderBoardButtonOut();
					}
				}
				
				
				else if(_1player==false && _2players==false && _penaltymode==false && _cpuvscpumode==false)
				{
					// when in MAIN MENU
					
					if(Input.GetKeyDown(KeyCode.Escape) && quitFlag==false && escCanClickable)
					{
						// The first Escape shows the quit panel with 3 on the counter.
						// quitFunction keeps quitFlag true for 6.4 s, and a second Escape within
						// that time quits.
						quitPanelObj.SetActive(true);
						GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text="3";
						StartCoroutine("quitFunction");
						
					}
					else if(Input.GetKeyDown(KeyCode.Escape) && quitFlag==true)
					{
						// Application.Quit has no effect in the editor.
						Application.Quit();
						Debug.Log("App quit");
					}
					
				}
				
				else if(_1player==true || _2players==true || _penaltymode==true || _cpuvscpumode==true)
				{
					// During a match, Escape pauses or resumes, except after the match has ended
					// or while a goal is being processed.
					if(Input.GetKeyDown(KeyCode.Escape) && stoppedFlag==false && gameEndFlag==false && goalWidgetEnable==false)
					{
						stopFunction();
					}
					else if(Input.GetKeyDown(KeyCode.Escape) && stoppedFlag==true && gameEndFlag==false && goalWidgetEnable==false)
					{
						contiuneFunction();
					}
				}
			}
		}
		
		// Recomputed every frame, so changing the endless toggle takes effect without a restart;
		// startInit applies the same rule at launch.
		if(endlessMode)
		{
			goalThreshold=500;
		}
		
		else
		{
			goalThreshold=5;
		}
		
		
		
	}
	
	/// <summary>
	/// Same routing as Escape on the match settings panel, but this method also clears
	/// matchSettingsEnable itself.
	/// </summary>
	public void backButtonforMatchStartPanel()
	{
		gameObject.GetComponent<Customization>().MatchSettingsPanelPanelOut();
		
		if(PlayerPrefs.GetInt("sira_customizePanel")==0 || PlayerPrefs.GetInt("sira_customizePanel")==1)
		{
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().onePlayerStart();
			
		}
		else if(PlayerPrefs.GetInt("sira_customizePanel")==2 || PlayerPrefs.GetInt("sira_customizePanel")==3)
		{
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().twoPlayerStart();
			
		}
		
		matchSettingsEnable=false;
	}
	
	
	
	/// <summary>
	/// Each In method activates its control set and fades the named UI object to alpha 1 over 0.1
	/// s.
	/// </summary>
	public void multiplayer_red_onebuttonIn()
	{
		controlButtons[5].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedoneButtonMode"), 0.1f, 1);
	}
	public void multiplayer_red_twobuttonsIn()
	{
		controlButtons[6].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedtwoButtonsMode"), 0.1f, 1);
	}
	
	
	public void multiplayer_blue_onebuttonIn()
	{
		controlButtons[7].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_BlueoneButtonMode"), 0.1f, 1);
	}
	public void multiplayer_blue_twobuttonsIn()
	{
		controlButtons[8].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_BluetwoButtonsMode"), 0.1f, 1);
	}
	
	
	
	/// <summary>
	/// The Out methods also activate the set, because a fade only plays on an active object.
	/// resetAllVariablesForQuit deactivates the sets afterwards.
	/// </summary>
	public void multiplayer_red_onebuttonOut()
	{
		controlButtons[5].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedoneButtonMode"), 0.1f, 0);
	}
	public void multiplayer_red_twobuttonsOut()
	{
		controlButtons[6].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedtwoButtonsMode"), 0.1f, 0);
	}
	
	
	public void multiplayer_blue_onebuttonOut()
	{
		controlButtons[7].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_BlueoneButtonMode"), 0.1f, 0); 
	}
	public void multiplayer_blue_twobuttonsOut()
	{
		controlButtons[8].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_BluetwoButtonsMode"), 0.1f, 0);
	}
	

	
	
	/// <summary>
	/// Unlike the other In methods, this one skips the one-player one-button set when
	/// isMultiplayer_ is not 0.
	/// </summary>
	public void oneplayer_onebuttonIn()
	{
		if(PlayerPrefs.GetInt("isMultiplayer_")==0)
		{
			controlButtons[0].SetActive(true);
			TweenAlpha.Begin(GameObject.Find("onePlayer_oneButtonMode"), 0.1f, 1);
		}
	}
	
	
	public void oneplayer_onebuttonOut()
	{
		controlButtons[0].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("onePlayer_oneButtonMode"), 0.1f, 0);
	}

	public void oneplayer_twobuttonsIn()
	{
		controlButtons[2].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("onePlayer_twoButtonsMode"), 0.1f, 1);
	}
	
	
	
	public void oneplayer_twobuttonsOut()
	{
		controlButtons[2].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("onePlayer_twoButtonsMode"), 0.1f, 0);
	}

	
	
	public void twoplayers_onebuttonIn()
	{
		controlButtons[1].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("twoPlayers_oneButtonMode"), 0.1f, 1);
	}
	
	
	public void twoplayers_onebuttonOut()
	{
		controlButtons[1].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("twoPlayers_oneButtonMode"), 0.1f, 0);
	}
	
	
	public void twoplayers_twobuttonsIn()
	{
		controlButtons[3].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("twoPlayers_TwoButtonsMode"), 0.1f, 1);
	}
	
	
	public void twoplayers_twobuttonsOut()
	{
		controlButtons[3].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("twoPlayers_TwoButtonsMode"), 0.1f, 0);
	}

	
	public void cpuvscpuIn()
	{
		controlButtons[9].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("cpuvscpuModeButtons"), 0.1f, 1);
	}
	
	public void cpuvscpuOut()
	{
		controlButtons[9].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("cpuvscpuModeButtons"), 0.1f, 0);
	}
	
	
	
	public void penaltyMode_oneButtonIn()
	{
		controlButtons[4].SetActive(true);

		TweenAlpha.Begin(GameObject.Find("penaltyMode_oneButtonMode"), 0.1f, 1);
	}
	
	public void penaltyMode_oneButtonOut()
	{
		controlButtons[4].SetActive(true);

		TweenAlpha.Begin(GameObject.Find("penaltyMode_oneButtonMode"), 0.1f, 0);
	}
	
	/// <summary>
	/// False while the back buttons are hidden; single-player stopFunction does not pause the game
	/// then.
	/// </summary>
	private bool canClickBack=true;
	
	
	/// <summary>
	/// Fades every back button out over 0.2 s and turns off its collider, so the buttons cannot be
	/// tapped while fading.
	/// </summary>
	public void backButtonOutFunction()
	{
		for(int i=0;i<backButtons.Length;++i)
		{
			TweenAlpha.Begin(backButtons[i], 0.2f, 0);
			backButtons[i].GetComponent<BoxCollider>().enabled=false;
		}
		canClickBack=false;
	}
	
	public void backButtonInFunction()
	{
		for(int i=0;i<backButtons.Length;++i)
		{
			TweenAlpha.Begin(backButtons[i], 0.2f, 1);
			backButtons[i].GetComponent<BoxCollider>().enabled=true;
		}
		canClickBack=true;
	}
	
	
	
	public void updateMultiPanel()
	{
		
	}
	
	
	
	public List<GameObject> handsArray=new List<GameObject>();
	
	/// <summary>
	/// In single-player, pauses by setting Time.timeScale to 0, hides the controls and player
	/// names, and slides in the resume, rematch and menu buttons. In multiplayer it never pauses
	/// and asks about leaving instead, and only while canGoal is true. ingamePanel is activated
	/// before either branch, even when neither branch runs.
	/// </summary>
	public void stopFunction()
	{
		ingamePanel.SetActive(true);
		
		if(PlayerPrefs.GetInt("isMultiplayer_")==0 && canClickBack)
		{
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().PlayClick();			

			// Every WaitForSeconds coroutine in this class stalls until the time scale is
			// restored.
			Time.timeScale=0;
			stoppedFlag=true;
			
			
			TweenAlpha.Begin(GameObject.Find("InGamePanel"), 0.4f, 1);
			
			backButtonOutFunction();
			
			
			
			oneplayer_onebuttonOut();
			oneplayer_twobuttonsOut();
			twoplayers_onebuttonOut();
			twoplayers_twobuttonsOut();
			penaltyMode_oneButtonOut();
			
			multiplayer_red_onebuttonOut();
			multiplayer_red_twobuttonsOut();
			
			multiplayer_blue_onebuttonOut();
			multiplayer_blue_twobuttonsOut();
			
			cpuvscpuOut();
			
			
			// The y targets 97, 0 and -100 stack the three pause buttons about 100 units apart;
			// contiuneFunction sends them back to 537, 638 and 740.
			TweenPosition quittwn1 = TweenPosition.Begin(GameObject.Find("resumeButton"), 0.4f, new Vector3(0,0.097f*1000,0));
			quittwn1.animationCurve=easeCurveIn;

			TweenPosition quittwn2  = TweenPosition.Begin(GameObject.Find("rematchButton"), 0.4f, new Vector3(0,0.000f*1000,0));
			quittwn2.animationCurve=easeCurveIn;

			TweenPosition quittwn3 = TweenPosition.Begin(GameObject.Find("menuButton"), 0.4f, new Vector3(0,-0.100f*1000,0));
			quittwn3.animationCurve=easeCurveIn;
			
			
			
			TweenAlpha.Begin(GameObject.Find("playerinfo_Blue"), 0.2f, 0);
			TweenAlpha.Begin(GameObject.Find("playerinfo_Red"), 0.2f, 0);
			
			
		}
		else if(PlayerPrefs.GetInt("isMultiplayer_")==1 && canGoal)
		{
			areyousureexitButtonIn();
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().PlayClick();
		}
		
	}
	
	
	
	
	/// <summary>
	/// Undoes stopFunction. It restores _timeScale, slides the pause buttons away, turns the back
	/// buttons back on, and fades in the control set that matches the current mode and
	/// oneButtonMode.
	/// </summary>
	public void contiuneFunction()
	{
		
		StartCoroutine("panelDeaktif", ingamePanel);
		
		Time.timeScale=_timeScale;
		stoppedFlag=false;
		
		
		TweenAlpha.Begin(GameObject.Find("InGamePanel"), 0.3f, 0);
		backButtonInFunction();
		
		TweenPosition quittwn1 = TweenPosition.Begin(GameObject.Find("resumeButton"), 0.4f, new Vector3(0,0.537f*1000,0));
		quittwn1.animationCurve=easeCurveOut;

		TweenPosition quittwn2  = TweenPosition.Begin(GameObject.Find("rematchButton"), 0.4f, new Vector3(0,0.638f*1000,0));
		quittwn2.animationCurve=easeCurveOut;

		TweenPosition quittwn3 = TweenPosition.Begin(GameObject.Find("menuButton"), 0.4f, new Vector3(0,0.740f*1000,0));
		quittwn3.animationCurve=easeCurveOut;
		
		
		
		if(_1player==true && oneButtonMode==true)
		{
			oneplayer_onebuttonIn();
		}
		else if(_1player==true && oneButtonMode==false)
		{
			oneplayer_twobuttonsIn();
		}
		
		
		
		if(_2players==true && oneButtonMode==true)
		{
			twoplayers_onebuttonIn();
		}
		else if(_2players==true && oneButtonMode==false)
		{
			twoplayers_twobuttonsIn();
		}
		
		
		if(_penaltymode==true)
		{
			penaltyMode_oneButtonIn();
		}
		
		
		if(_cpuvscpumode==true)
		{
			cpuvscpuIn();
		}
		
		
		TweenAlpha.Begin(GameObject.Find("playerinfo_Blue"), 0.2f, 1);
		TweenAlpha.Begin(GameObject.Find("playerinfo_Red"), 0.2f, 1);
		
	}

	/// <summary>
	/// Restores the normal time scale as well, because leaving from the pause menu would otherwise
	/// keep Time.timeScale at 0.
	/// </summary>
	public void returnMenu_inGameWidgetsOutFunction()
	{
		ingamePanel.SetActive(true);
		Time.timeScale=_timeScale;
		TweenAlpha.Begin(GameObject.Find("InGamePanel"), 0.35f, 0);
		backButtonInFunction();
		
		TweenPosition quittwn1 = TweenPosition.Begin(GameObject.Find("resumeButton"), 0.4f, new Vector3(0,0.537f*1000,0));
		quittwn1.animationCurve=easeCurveOut;
		TweenPosition quittwn2  = TweenPosition.Begin(GameObject.Find("rematchButton"), 0.4f, new Vector3(0,0.638f*1000,0));
		quittwn2.animationCurve=easeCurveOut;
		TweenPosition quittwn3 = TweenPosition.Begin(GameObject.Find("menuButton"), 0.4f, new Vector3(0,0.740f*1000,0));
		quittwn3.animationCurve=easeCurveOut;

	}
	/// <summary>
	/// Unlike returnMenuinGame, it does not touch the in-game panel or turnedMenuCount, and it has
	/// no tournament guard.
	/// </summary>
	public void returnMenuinGameAfterTournamentEnds()
	{
		
		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().showIntAd();

		TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.55f, 1);
		
		
		oneplayer_onebuttonOut();
		oneplayer_twobuttonsOut();
		twoplayers_onebuttonOut();
		twoplayers_twobuttonsOut();
		penaltyMode_oneButtonOut();
		
		multiplayer_red_onebuttonOut();
		multiplayer_red_twobuttonsOut();
		
		multiplayer_blue_onebuttonOut();
		multiplayer_blue_twobuttonsOut();
		
		cpuvscpuOut();
		
		resetAllVariablesForQuit();
	}

	
	/// <summary>
	/// Refused during tournament matches, which open the leave confirmation instead. Otherwise it
	/// shows the menu, counts an early exit, shows an interstitial, fades out every control set and
	/// runs the quit reset.
	/// </summary>
	public void returnMenuinGame()
	{
		if(PlayerPrefs.GetInt("isThisTournamentMatch")==0)
		{
			MainMenuButtonsPanel_.SetActive(true);
		StartCoroutine("panelDeaktif", ingamePanel);


		if(!macBittimi)
		{
			PlayerPrefs.SetInt("turnedMenuCount",PlayerPrefs.GetInt("turnedMenuCount")+1);
		}
		
		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().showIntAd();

		TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.55f, 1);
		
		
		returnMenu_inGameWidgetsOutFunction();
		oneplayer_onebuttonOut();
		oneplayer_twobuttonsOut();
		twoplayers_onebuttonOut();
		twoplayers_twobuttonsOut();
		penaltyMode_oneButtonOut();
		
		multiplayer_red_onebuttonOut();
		multiplayer_red_twobuttonsOut();
		
		multiplayer_blue_onebuttonOut();
		multiplayer_blue_twobuttonsOut();
		
		cpuvscpuOut();
		
		resetAllVariablesForQuit();
		}
		else
		{
			print("turnuvada cıkılamaz");
			 tournamentSureQuitOpen();
		}
	}
	
	
	
	public void faceShare()
	{
	}
	
	
	
	/// <summary>
	/// Releases both kick buttons first so a held kick does not carry into the new round, and
	/// tournaments refuse a rematch. The player labels are rewritten for the setup: CPU against the
	/// saved nickname or YOU in one-player, and blank in two-player.
	/// </summary>
	public void rematchButtonFunction_InGame()
	{
		
		
		GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
		GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
		
		
		if(PlayerPrefs.GetInt("isThisTournamentMatch")==0)
		{
		StartCoroutine("panelDeaktif", endgamePanel);
		StartCoroutine("panelDeaktif", ingamePanel);
		
		
		contiuneFunction();
		newRound();
		
		if(PlayerPrefs.GetInt("sira_customizePanel")==0 || PlayerPrefs.GetInt("sira_customizePanel")==1)
		{
			if(PlayerPrefs.GetString("myUserNickName")!="")
			{
				
				GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text="CPU";
				GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
				
				MainMenuButtonsPanel_.SetActive(true);
				GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().arrowActivatorTrig(1);
				StartCoroutine("panelDeaktif2", MainMenuButtonsPanel_);
				
			}
			else
			{
				GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text="CPU";
				GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text="YOU";
				MainMenuButtonsPanel_.SetActive(true);
				GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().arrowActivatorTrig(1);
				StartCoroutine("panelDeaktif2", MainMenuButtonsPanel_);
			}
		}
		
		
		else if(PlayerPrefs.GetInt("sira_customizePanel")==2 || PlayerPrefs.GetInt("sira_customizePanel")==3)
		{
			GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text="";
			GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text="";
			MainMenuButtonsPanel_.SetActive(true);
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().arrowActivatorTrig(2);
			StartCoroutine("panelDeaktif2", MainMenuButtonsPanel_);
			
		}
		}
		else
		{
			print("turnuvada rematch calısmaz");
			youCantRestartOpen();
		}
		
		
		
	}
	
	
	
	/// <summary>
	/// Requests the next interstitial, then closes the end screen and starts a new round.
	/// Tournament matches refuse it.
	/// </summary>
	public void rematchButtonFunction_EndGame()
	{
		
		GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
		GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();

		if(PlayerPrefs.GetInt("isThisTournamentMatch")==0)
		{
		StartCoroutine("panelDeaktif", endgamePanel);
		
		
		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
		
		whoWins_OutFunctionforRematch();
		
		
		backButtonInFunction();
		newRound();
		}
		else
		{
			print("turnuvada rematch calısmaz");
			youCantRestartOpen();
			
		}
		
	}
	
	
	
	/// <summary>
	/// Only the failure path acts: when netStatus_ is not NetVerified, the connection error panel
	/// opens.
	/// </summary>
	public void findMatchRoom1()
	{
		if(PlayerPrefs.GetString("netStatus_")=="NetVerified")
		{
			
		}
		else
		{
			connectionErrorFirstIn();
		}
	}
	
	
	
	public void areyousureexitButtonIn()
	{
		areyousureexitPanelObj.SetActive(true);
		areyousureexitPanel=true;
		TweenAlpha.Begin(GameObject.Find("areyousureexit"), 0.3f, 1);
		
	}
	
	
	public void areyousureexitButtonOut()
	{
		areyousureexitPanel=false;
		TweenAlpha.Begin(GameObject.Find("areyousureexit"), 0.3f, 0);
		StartCoroutine("panelDeaktif", areyousureexitPanelObj);
		
		
	}
	
	
	
	/// <summary>
	/// Swaps the multiplayer menu for the room list and asks the online component for the hourly
	/// player count; without a verified connection it shows the connection error instead.
	/// </summary>
	public void openRoomsButtonIn()
	{		
		if(PlayerPrefs.GetString("netStatus_")=="NetVerified")
		{
			joinRoomPanelObj.SetActive(true);
			MuliplayerMenuOut();
			joinRoomFlag=true;
			TweenAlpha.Begin(GameObject.Find("joinRoomPanel"), 0.3f, 1);
			
			GameObject.Find("Online Root").GetComponent<ApiClass_>().getHourlyOnlineCount();
			
		}
		else
		{
			connectionErrorFirstIn();
		}
		
		
	}

	public void openBigLeaderBoardButtonIn()
	{
		
		if(PlayerPrefs.GetString("netStatus_")=="NetVerified")
		{
			
			
			startingMultiplayerMatchObj.SetActive(true);
			
			inBigLeaderBoardFlag = true;
			TweenAlpha.Begin(GameObject.Find("startingMultiplayerMatch"), 0.3f, 1);
			
		}
		else
		{
			connectionErrorFirstIn();
		}
		
	}
	
	
	
	public void openBigLeaderBoardButtonOut()
	{
		inBigLeaderBoardFlag = false;
		
		TweenAlpha.Begin(GameObject.Find("startingMultiplayerMatch"), 0.3f, 0);
		StartCoroutine("panelDeaktif", startingMultiplayerMatchObj);
	}
	
	
	
	/// <summary>
	/// Activates the panel so its fade can play, deactivates it 0.3 s later, and reopens the
	/// multiplayer menu.
	/// </summary>
	public void openRoomsButtonOut()
	{
		MuliplayerMenuIn();
		joinRoomPanelObj.SetActive(true);
		joinRoomFlag=false;
		TweenAlpha.Begin(GameObject.Find("joinRoomPanel"), 0.3f, 0);
		StartCoroutine("panelDeaktif", joinRoomPanelObj);
	}
	
	
	
	/// <summary>
	/// Same as openRoomsButtonOut but leaves the multiplayer menu closed.
	/// </summary>
	public void openRoomsButtonOutMulti()
	{
		joinRoomFlag=false;
		joinRoomPanelObj.SetActive(true);
		TweenAlpha.Begin(GameObject.Find("joinRoomPanel"), 0.3f, 0);
		StartCoroutine("panelDeaktif", joinRoomPanelObj);
	}
	
	
	
	public void openStartMatchButtonIn()
	{
		if(PlayerPrefs.GetString("netStatus_")=="NetVerified")
		{
			startingMultiplayerMatchObj.SetActive(true);
			
			inMultiOppSearching = true;
			TweenAlpha.Begin(GameObject.Find("startingMultiplayerMatch"), 0.3f, 1);
		}
		else
		{
			connectionErrorFirstIn();
		}
	}
	
	
	
	public void openStartMatchButtonOut()
	{
		inMultiOppSearching = false;
		
		TweenAlpha.Begin(GameObject.Find("startingMultiplayerMatch"), 0.3f, 0);
		StartCoroutine("panelDeaktif", startingMultiplayerMatchObj);
	}
	
	
	
	/// <summary>
	/// Leaves only while canGoal is true. It reports the match end to the online component with
	/// argument 1 and then returns to the menu.
	/// </summary>
	public void quitInMultiplayerGame()
	{
		
		
		if(GameObject.Find("MainObj").GetComponent<MainScript>().canGoal)
		{
			GameObject.Find("Online Root").GetComponent<ApiClass_>().endGameFunction(1);
			returnMenuinGame();
			areyousureexitButtonOut();
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().PlayClick();
			
		}
		
	}
	
	
	public void firstconnectionErrorFirstIn()
	{
		firstnetworkErrorPanelObj.SetActive(true);
		firstconnectionErrorOpenFlag=true;
		TweenAlpha.Begin(GameObject.Find("firstnetworkErrorPanel"), 0.3f, 1);
	}
	
	public void firstconnectionErrorFirstOut()
	{
		firstconnectionErrorOpenFlag=false;
		TweenAlpha.Begin(GameObject.Find("firstnetworkErrorPanel"), 0.3f, 0);
		StartCoroutine("panelDeaktif", firstnetworkErrorPanelObj);
	}
	
	
	public void serverErrorOccurredFirstIn()
	{
		ServerErrorOccurredObj.SetActive(true);
		serverErrorOccurred=true;
		TweenAlpha.Begin(GameObject.Find("ServerErrorOccurred"), 0.3f, 1);
	}
	
	public void serverErrorOccurredFirstOut()
	{
		serverErrorOccurred=false;
		TweenAlpha.Begin(GameObject.Find("ServerErrorOccurred"), 0.3f, 0);
		StartCoroutine("panelDeaktif", ServerErrorOccurredObj);
	}
	
	
	
	public void connectionErrorFirstIn()
	{
		networkErrorPanelObj.SetActive(true);
		connectionErrorOpenFlag=true;
		TweenAlpha.Begin(GameObject.Find("networkErrorPanel"), 0.3f, 1);
	}
	
	public void connectionErrorFirstOut()
	{
		// Reloads the current scene by build index, which discards all runtime state held by this
		// object.
		UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
	}
	
	
	
	
	public void MuliplayerMenuIn()
	{
		MuliplayerMenuPanel.SetActive(true);
		multiplayerOpenFlag=true;
		TweenAlpha.Begin(GameObject.Find("MultiplayerPanel"), 0.3f, 1);
	}
	
	public void MuliplayerMenuOut()
	{
		multiplayerOpenFlag=false;
		TweenAlpha.Begin(GameObject.Find("MultiplayerPanel"), 0.3f, 0);
		StartCoroutine("panelDeaktif", MuliplayerMenuPanel);
	}
	
	
	
	
	
	public void settingsMenuIn()
	{
		settingsPanel.SetActive(true);
		settingsOpenFlag=true;
		TweenAlpha.Begin(GameObject.Find("SettingsPanel"), 0.1f, 1);
		
	}
	
	public void settingsMenuOut()
	{
		settingsOpenFlag=false;
		TweenAlpha.Begin(GameObject.Find("SettingsPanel"), 0.1f, 0);
		StartCoroutine("panelDeaktif", settingsPanel);
		
	}
	
	
	
	public void leaderBoardFullMenuIn()
	{
		leaderBoardFullPanel.SetActive(true);
		leaderBoardFullFlag=true;
		TweenAlpha.Begin(GameObject.Find("LeaderBoardFull"), 0.2f, 1);
		
		GameObject.Find("Online Root").GetComponent<ApiClass_>().LeaderBoardFullStart();
		
	}
	
	
	
	public void leaderBoardFullMenuOut()
	{
		leaderBoardFullFlag=false;
		TweenAlpha.Begin(GameObject.Find("LeaderBoardFull"), 0.2f, 0);
		
		StartCoroutine("panelDeaktif", leaderBoardFullPanel);
		
	}
	
	
	
	/// <summary>
	/// Runs once until multiRematchSpamFlag is set back to true by Start or a reset, and it also
	/// hides the end-screen dummies.
	/// </summary>
	public void RematchRequestMenuIn()
	{
		if(multiRematchSpamFlag)
		{
			MultiRematchRequestPanel.SetActive(true);
			multiRematchRequestFlag=true;
			TweenAlpha.Begin(GameObject.Find("RematchRequestPanel"), 0.2f, 1);
			
			GameObject.Find("Online Root").GetComponent<ApiClass_>().MultiRematchRequestIncoming();
			
			multiRematchSpamFlag = false;
			
			
			for(int i=0;i<dummiesForMPEnd.Length;++i)
			{
				dummiesForMPEnd[i].SetActive(false);
			}
		}
	}
	
	
	
	public void RematchRequestMenuOut()
	{
		StartCoroutine("panelDeaktif", MultiRematchRequestPanel);		
		multiRematchRequestFlag=false;
		TweenAlpha.Begin(GameObject.Find("RematchRequestPanel"), 0.2f, 0);
		
	}
	
	
	
	
	public void netProblemMenuIn()
	{
		netProblemDetectedPanel.SetActive(true);
		netProblemDetectFlag=true;
		TweenAlpha.Begin(GameObject.Find("netProblemDetected"), 0.2f, 1);
		
	}
	
	
	
	public void netProblemMenuOut()
	{
		StartCoroutine("panelDeaktif", netProblemDetectedPanel);		
		netProblemDetectFlag=false;
		TweenAlpha.Begin(GameObject.Find("netProblemDetected"), 0.2f, 0);
		
	}
	
	
	
	/// <summary>
	/// Flips musicToggleStatus, where 0 means on and 1 off. Off doubles the sprite scale and fades
	/// it out, on restores scale 1 and alpha 1, and the music AudioSource is switched to match.
	/// </summary>
	public void musicToggleFunction()
	{
		if(PlayerPrefs.GetInt("musicToggleStatus")==0)
		{
			PlayerPrefs.SetInt("musicToggleStatus",1);
			TweenScale.Begin(GameObject.Find("musicToggleSprite").gameObject, 0.1f, new Vector3(2,2,2));
			TweenAlpha.Begin(GameObject.Find("musicToggleSprite").gameObject, 0.1f, 0);
			GameObject.Find("musicSource").gameObject.GetComponent<AudioSource>().enabled=false;
		}
		else
		{
			PlayerPrefs.SetInt("musicToggleStatus",0);
			TweenScale.Begin(GameObject.Find("musicToggleSprite").gameObject, 0.1f, new Vector3(1,1,1));
			TweenAlpha.Begin(GameObject.Find("musicToggleSprite").gameObject, 0.1f, 1);
			GameObject.Find("musicSource").gameObject.GetComponent<AudioSource>().enabled=true;
			
		}
		
	}
	
	/// <summary>
	/// Same scheme as the music toggle for both effect audio sources.
	/// </summary>
	public void effectToggleFunction()
	{
		if(PlayerPrefs.GetInt("effectToggleStatus")==0)
		{
			PlayerPrefs.SetInt("effectToggleStatus",1);
			TweenScale.Begin(GameObject.Find("effectsToggleSprite").gameObject, 0.1f, new Vector3(2,2,2));
			TweenAlpha.Begin(GameObject.Find("effectsToggleSprite").gameObject, 0.1f, 0);
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<AudioSource>().enabled=false;
			GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<AudioSource>().enabled=false;
		}
		else
		{
			PlayerPrefs.SetInt("effectToggleStatus",0);
			TweenScale.Begin(GameObject.Find("effectsToggleSprite").gameObject, 0.1f, new Vector3(1,1,1));
			TweenAlpha.Begin(GameObject.Find("effectsToggleSprite").gameObject, 0.1f, 1);
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<AudioSource>().enabled=true;
			GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<AudioSource>().enabled=true;
		}
		
	}
	
	
	
	/// <summary>
	/// Here 1 means on, the reverse of the music and effect toggles.
	/// </summary>
	public void replaysToggleFunction()
	{
		if(PlayerPrefs.GetInt("replaysToggleStatus")==1)
		{
			PlayerPrefs.SetInt("replaysToggleStatus",0);
			TweenScale.Begin(GameObject.Find("replaysToggleSprite").gameObject, 0.1f, new Vector3(2,2,2));
			TweenAlpha.Begin(GameObject.Find("replaysToggleSprite").gameObject, 0.1f, 0);
			
			replayMode=false;
			
		}
		else
		{
			PlayerPrefs.SetInt("replaysToggleStatus",1);
			TweenScale.Begin(GameObject.Find("replaysToggleSprite").gameObject, 0.1f, new Vector3(1,1,1));
			TweenAlpha.Begin(GameObject.Find("replaysToggleSprite").gameObject, 0.1f, 1);
			
			replayMode=true;
		}
		
	}
	
	
	/// <summary>
	/// twoButtonsToggleStatus 1 shows the sprite; the new value sets oneButtonMode directly, so 1
	/// means two-button controls.
	/// </summary>
	public void twoButtonsToggleFunction()
	{
		if(PlayerPrefs.GetInt("twoButtonsToggleStatus")==0)
		{
			PlayerPrefs.SetInt("twoButtonsToggleStatus",1);
			TweenScale.Begin(GameObject.Find("twoButtonsToggleSprite").gameObject, 0.1f, new Vector3(2,2,2));
			TweenAlpha.Begin(GameObject.Find("twoButtonsToggleSprite").gameObject, 0.1f, 0);
			oneButtonMode=true;
		}
		else
		{
			PlayerPrefs.SetInt("twoButtonsToggleStatus",0);
			TweenScale.Begin(GameObject.Find("twoButtonsToggleSprite").gameObject, 0.1f, new Vector3(1,1,1));
			TweenAlpha.Begin(GameObject.Find("twoButtonsToggleSprite").gameObject, 0.1f, 1);
			oneButtonMode=false;
		}
		
	}
	
	
	
	/// <summary>
	/// 1 means endless; Update turns the new endlessMode into a 500 or 5 goal target from the next
	/// frame on.
	/// </summary>
	public void endlessToggleFunction()
	{
		if(PlayerPrefs.GetInt("endlessToggleStatus")==0)
		{
			PlayerPrefs.SetInt("endlessToggleStatus",1);
			TweenScale.Begin(GameObject.Find("endlessToggleSprite").gameObject, 0.1f, new Vector3(1,1,1));
			TweenAlpha.Begin(GameObject.Find("endlessToggleSprite").gameObject, 0.1f, 1);
			endlessMode=true;
		}
		else
		{
			PlayerPrefs.SetInt("endlessToggleStatus",0);
			TweenScale.Begin(GameObject.Find("endlessToggleSprite").gameObject, 0.1f, new Vector3(2,2,2));
			TweenAlpha.Begin(GameObject.Find("endlessToggleSprite").gameObject, 0.1f, 0);
			endlessMode=false;
		}
		
	}
	
	
	
	/// <summary>
	/// Counts down 3, 2, 1, 0 at 1.4 s, 3.4 s and 5.4 s, then after 1 s more clears quitFlag and
	/// closes the panel. It is started by name so quitBackFunction can stop it by name.
	/// </summary>
	private IEnumerator quitFunction()
	{
		TweenAlpha.Begin(GameObject.Find("quitPanel").gameObject, 0.3f, 1);
		quitFlag=true;
		
		
		
		yield return new WaitForSeconds(1.4f);
		GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text="2";
		yield return new WaitForSeconds(2f);
		
		GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text="1";
		yield return new WaitForSeconds(2f);
		GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text="0";
		
		yield return new WaitForSeconds(1);
		
		quitFlag=false;
		TweenAlpha.Begin(GameObject.Find("quitPanel").gameObject, 0.35f, 0);
		StartCoroutine("panelDeaktif", quitPanelObj);
		
	}
	
	/// <summary>
	/// Cancels the countdown. The panel is only faded out here, not deactivated, and the counter
	/// keeps its current text until the next Escape sets it to 3 again.
	/// </summary>
	public void quitBackFunction()
	{
		StopCoroutine("quitFunction");
		TweenAlpha.Begin(GameObject.Find("quitPanel").gameObject, 0.3f, 0);
		quitFlag=false;
		Debug.Log("quit iptal edildi");
		
	}
	
	
	public void goalFlagChangerTrigger()
	{
		StartCoroutine(goalFlagChanger());
	}
	
	/// <summary>
	/// Starting this twice runs two copies; each one sets canGoal true 5 s after its own start.
	/// </summary>
	public IEnumerator goalFlagChanger()
	{
		canGoal=false;
		yield return new WaitForSeconds(5f);
		
		canGoal=true;
		
	}
	
	public void autFlagChangerTrigger()
	{
		StartCoroutine(autFlagChanger());
	}
	
	/// <summary>
	/// Same pattern for outs, with a 3.6 s lock.
	/// </summary>
	public IEnumerator autFlagChanger()
	{
		canAutTrig=false;
		yield return new WaitForSeconds(3.6f);
		
		canAutTrig=true;
		
	}
	
	
	
	/// <summary>
	/// Shows the single-player end panel with the blue banner: banner at y 178, menu at -244,
	/// rematch at -44 and share at -144. whoWins_OutFunction sends them back off screen.
	/// </summary>
	public void blueWins_InFunction()
	{
		
		endgamePanel.SetActive(true);
		
		TweenAlpha.Begin(GameObject.Find("EndGamePanel").gameObject, 0.7f, 1);
		
		TweenPosition winsTween = TweenPosition.Begin(GameObject.Find("BlueWins"), 1f, new Vector3(0,0.178f*1000,0));
		winsTween.animationCurve=easeCurveIn;
		
		TweenPosition menuTween = TweenPosition.Begin(GameObject.Find("menuButtonEndGame"), 0.9f, new Vector3(0,-0.244f*1000,0));
		menuTween.animationCurve=easeCurveIn;

		TweenPosition rematchTween = TweenPosition.Begin(GameObject.Find("rematchButtonEndGame"), 0.9f, new Vector3(0,-0.044f*1000,0));
		rematchTween.animationCurve=easeCurveIn;


		TweenPosition shareTween = TweenPosition.Begin(GameObject.Find("fbShareButtonEndGame"), 0.9f, new Vector3(0,-0.144f*1000,0));
		shareTween.animationCurve=easeCurveIn;
		
		backButtonOutFunction();
	}
	
	/// <summary>
	/// Same layout as blueWins_InFunction with the red banner.
	/// </summary>
	public void redWins_InFunction()
	{
		
		endgamePanel.SetActive(true);
		
		TweenAlpha.Begin(GameObject.Find("EndGamePanel").gameObject, 0.7f, 1);
		
		TweenPosition winsTween=TweenPosition.Begin(GameObject.Find("RedWins"), 1f, new Vector3(0,0.178f*1000,0));
		winsTween.animationCurve=easeCurveIn;
		
		TweenPosition menuTween=TweenPosition.Begin(GameObject.Find("menuButtonEndGame"), 0.9f, new Vector3(0,-0.244f*1000,0));
		menuTween.animationCurve=easeCurveIn;

		TweenPosition rematchTween=TweenPosition.Begin(GameObject.Find("rematchButtonEndGame"), 0.9f, new Vector3(0,-0.044f*1000,0));
		rematchTween.animationCurve=easeCurveIn;


		TweenPosition shareTween=TweenPosition.Begin(GameObject.Find("fbShareButtonEndGame"), 0.9f, new Vector3(0,-0.144f*1000,0));
		shareTween.animationCurve=easeCurveIn;
		
		backButtonOutFunction();
	}
	

	
/// <summary>
/// winnerTeam 0 means red reached the target and 1 means blue. The local player wins when
/// winnerTeam equals currentSide. The match end is reported to the online component with 0 before
/// the panel is filled.
/// </summary>
public void MultiEnds_InFunction(int winnerTeam)
{
	
	GameObject.Find("Online Root").GetComponent<ApiClass_>().endGameFunction(0);
	
if(winnerTeam==0)
{

	MultiEndGamePanel.SetActive(true);
	for(int i=0;i<dummiesForMPEnd.Length;++i)
	{
		dummiesForMPEnd[i].SetActive(true);
	}
	TweenAlpha.Begin(GameObject.Find("MultiEndGamePanel").gameObject, 0.7f, 1);
	
	backButtonOutFunction();
	
	
	// currentSide 0 means the local player is on the red side, so red winning is a victory for
	// the local player.
	if(PlayerPrefs.GetInt("currentSide")==0)
	{
		
		
		
		// A win pays by room: 200 for room 1, 600 for room 2 and 2000 for room 3. Any other room
		// id pays nothing.
		if(PlayerPrefs.GetString("lastJoinedRoomId")=="1")
		{
						StartCoroutine("gainGoldAnimMultiEnds", 200);
		}
		else if(PlayerPrefs.GetString("lastJoinedRoomId")=="2")
		{
			StartCoroutine("gainGoldAnimMultiEnds", 600);
		}
		else if(PlayerPrefs.GetString("lastJoinedRoomId")=="3")
		{
			StartCoroutine("gainGoldAnimMultiEnds", 2000);
			
		}
		
		
		GameObject.Find("MpEndStatusText_").GetComponent<UILabel>().text="VICTORY";
		GameObject.Find("MpEndStatusText_S").GetComponent<UILabel>().text="VICTORY";
		GameObject.Find("MpEndStatusText_").GetComponent<UILabel>().color=new Vector4(0,1,0,1);//0 ff 00
		GameObject.Find("EndMultiplayerMatchBackground_").GetComponent<UISprite>().color=new Vector4(39/255f,236/255f,23/255f,1);
		// The left label always shows blue's score and the right one red's, whichever side the
		// player is on.
		GameObject.Find("LeftLastStatusEndMatch").GetComponent<UILabel>().text=blueTeamScore.ToString();
		GameObject.Find("RightLastStatusEndMatch").GetComponent<UILabel>().text=redTeamScore.ToString();
		
		
		GameObject.Find("EndMultiRightNickSearchingPlayer_mp").GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
		GameObject.Find("EndMultiRightNickSearchingPlayer_mpS").GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
		// The ±25 rank change is only shown as text with colour tags; no score value is changed
		// here.
		GameObject.Find("EndMultiRightRank_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().myCurrentlyScore.ToString()+"[00ff00] + 25[-]";
		GameObject.Find("EndMultiRightRank_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().myCurrentlyScore.ToString()+"[00ff00] + 25[-]";
		
		
		
		// Opponent name and score come from the online component's arrays at
		// selectedOpponentHomeArrayId.
		GameObject.Find("EndMultiLeftNickSearchingPlayer_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentName[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId];
		GameObject.Find("EndMultiLeftNickSearchingPlayer_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentName[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId];
		GameObject.Find("EndMultiLeftRank_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentScores[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId]+"[ff0000] - 25[-]";
		GameObject.Find("EndMultiLeftRank_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentScores[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId]+"[ff0000] - 25[-]";

	}
	
	else if(PlayerPrefs.GetInt("currentSide")==1)
	{
		GameObject.Find("MpEndStatusText_").GetComponent<UILabel>().text="DEFEAT";
		GameObject.Find("MpEndStatusText_S").GetComponent<UILabel>().text="DEFEAT";
		GameObject.Find("MpEndStatusText_").GetComponent<UILabel>().color=new Vector4(1,0,0,1);
		GameObject.Find("EndMultiplayerMatchBackground_").GetComponent<UISprite>().color=new Vector4(233/255f,22/255f,22/255f,1);
		GameObject.Find("LeftLastStatusEndMatch").GetComponent<UILabel>().text=blueTeamScore.ToString();
		GameObject.Find("RightLastStatusEndMatch").GetComponent<UILabel>().text=redTeamScore.ToString();
		
		

		
		GameObject.Find("EndMultiLeftNickSearchingPlayer_mp").GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
		GameObject.Find("EndMultiLeftNickSearchingPlayer_mpS").GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
		GameObject.Find("EndMultiLeftRank_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().myCurrentlyScore.ToString()+"[ff0000] - 25[-]";
		GameObject.Find("EndMultiLeftRank_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().myCurrentlyScore.ToString()+"[ff0000] - 25[-]";
		
		
		GameObject.Find("EndMultiRightNickSearchingPlayer_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentName[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId];
		GameObject.Find("EndMultiRightNickSearchingPlayer_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentName[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId];
		GameObject.Find("EndMultiRightRank_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentScores[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId]+"[00ff00] + 25[-]";
		GameObject.Find("EndMultiRightRank_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentScores[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId]+"[00ff00] + 25[-]";

		
	}
	
	
}
	else if(winnerTeam==1)
	{
		
			MultiEndGamePanel.SetActive(true);
			for(int i=0;i<dummiesForMPEnd.Length;++i)
			{
				dummiesForMPEnd[i].SetActive(true);
			}
			TweenAlpha.Begin(GameObject.Find("MultiEndGamePanel").gameObject, 0.7f, 1);
			
			backButtonOutFunction();
		
			
			if(PlayerPrefs.GetInt("currentSide")==0)
			{
				GameObject.Find("MpEndStatusText_").GetComponent<UILabel>().text="DEFEAT";
				GameObject.Find("MpEndStatusText_S").GetComponent<UILabel>().text="DEFEAT";
				GameObject.Find("MpEndStatusText_").GetComponent<UILabel>().color=new Vector4(1,0,0,1);
				GameObject.Find("EndMultiplayerMatchBackground_").GetComponent<UISprite>().color=new Vector4(233/255f,22/255f,22/255f,1);


				GameObject.Find("LeftLastStatusEndMatch").GetComponent<UILabel>().text=blueTeamScore.ToString();
				GameObject.Find("RightLastStatusEndMatch").GetComponent<UILabel>().text=redTeamScore.ToString();



				GameObject.Find("EndMultiRightNickSearchingPlayer_mp").GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
				GameObject.Find("EndMultiRightNickSearchingPlayer_mpS").GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
				GameObject.Find("EndMultiRightRank_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().myCurrentlyScore.ToString()+"[ff0000] - 25[-]";
				GameObject.Find("EndMultiRightRank_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().myCurrentlyScore.ToString()+"[ff0000] - 25[-]";


				GameObject.Find("EndMultiLeftNickSearchingPlayer_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentName[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId];
				GameObject.Find("EndMultiLeftNickSearchingPlayer_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentName[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId];
				GameObject.Find("EndMultiLeftRank_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentScores[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId]+"[00ff00] + 25[-]";
				GameObject.Find("EndMultiLeftRank_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentScores[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId]+"[00ff00] + 25[-]";


			}
			
			else if(PlayerPrefs.GetInt("currentSide")==1)
			{
				
				
				if(PlayerPrefs.GetString("lastJoinedRoomId")=="1")
				{
					StartCoroutine("gainGoldAnimMultiEnds", 200);
				}
				else if(PlayerPrefs.GetString("lastJoinedRoomId")=="2")
				{
					StartCoroutine("gainGoldAnimMultiEnds", 600);
				}
				else if(PlayerPrefs.GetString("lastJoinedRoomId")=="3")
				{
					StartCoroutine("gainGoldAnimMultiEnds", 2000);
					
				}


				GameObject.Find("MpEndStatusText_").GetComponent<UILabel>().text="VICTORY";
				GameObject.Find("MpEndStatusText_S").GetComponent<UILabel>().text="VICTORY";
				
				GameObject.Find("MpEndStatusText_").GetComponent<UILabel>().color=new Vector4(0,1,0,1);
				GameObject.Find("EndMultiplayerMatchBackground_").GetComponent<UISprite>().color=new Vector4(39/255f,236/255f,23/255f,1);
				GameObject.Find("LeftLastStatusEndMatch").GetComponent<UILabel>().text=blueTeamScore.ToString();
				GameObject.Find("RightLastStatusEndMatch").GetComponent<UILabel>().text=redTeamScore.ToString();
				




				GameObject.Find("EndMultiLeftNickSearchingPlayer_mp").GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
				GameObject.Find("EndMultiLeftNickSearchingPlayer_mpS").GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
				GameObject.Find("EndMultiLeftRank_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().myCurrentlyScore.ToString()+"[00ff00] + 25[-]";
				GameObject.Find("EndMultiLeftRank_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().myCurrentlyScore.ToString()+"[00ff00] + 25[-]";


				GameObject.Find("EndMultiRightNickSearchingPlayer_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentName[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId];
				GameObject.Find("EndMultiRightNickSearchingPlayer_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentName[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId];
				GameObject.Find("EndMultiRightRank_mp").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentScores[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId]+"[ff0000] - 25[-]";
				GameObject.Find("EndMultiRightRank_mpS").GetComponent<UILabel>().text=GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentScores[GameObject.Find("Online Root").GetComponent<ApiClass_>().selectedOpponentHomeArrayId]+"[ff0000] - 25[-]";

				
			}
			
	}
	
}
	
	
	/// <summary>
	/// Re-enters the same room only if gold covers its minimum: 100 for room 1, 300 for room 2,
	/// 1000 for room 3. Otherwise the gold panel opens, so 250 gold allows room 1 but not room 2.
	/// An unknown room id only activates OnlinePanel.
	/// </summary>
	public void MultiGoNextMatch()
	{
		OnlinePanel.SetActive(true);
		if(PlayerPrefs.GetString("lastJoinedRoomId")=="1")
		{
			if(PlayerPrefs.GetInt("currentGold_")>=100)
			{
				for(int i=0;i<dummiesForMPEnd.Length;++i)
				{
					dummiesForMPEnd[i].SetActive(false);
				}
				// returnMenuinGame runs the quit reset first, so the room call below starts from
				// menu state.
				returnMenuinGame();
				
				backButtonInFunction();
				
				GameObject.Find("Online Root").GetComponent<ApiClass_>().updateLastInfoStatus();
				TweenAlpha.Begin(GameObject.Find("MultiEndGamePanel").gameObject, 0.3f, 0);
				if(PlayerPrefs.GetString("lastJoinedRoomId")=="1")
				{
					GameObject.Find("Online Root").GetComponent<ApiClass_>().mpRoom_1();
				}
				else if(PlayerPrefs.GetString("lastJoinedRoomId")=="2")
				{
					GameObject.Find("Online Root").GetComponent<ApiClass_>().mpRoom_2();
				}
				else if(PlayerPrefs.GetString("lastJoinedRoomId")=="3")
				{
					GameObject.Find("Online Root").GetComponent<ApiClass_>().mpRoom_3();
				}
				
			}
			else
			{
				inGoldPanelOpen();
			}
		}
		else if(PlayerPrefs.GetString("lastJoinedRoomId")=="2")
		{
			if(PlayerPrefs.GetInt("currentGold_")>=300)
			{
				for(int i=0;i<dummiesForMPEnd.Length;++i)
				{
					dummiesForMPEnd[i].SetActive(false);
				}
				returnMenuinGame();
				
				backButtonInFunction();
				
				GameObject.Find("Online Root").GetComponent<ApiClass_>().updateLastInfoStatus();
				TweenAlpha.Begin(GameObject.Find("MultiEndGamePanel").gameObject, 0.3f, 0);
				if(PlayerPrefs.GetString("lastJoinedRoomId")=="1")
				{
					GameObject.Find("Online Root").GetComponent<ApiClass_>().mpRoom_1();
				}
				else if(PlayerPrefs.GetString("lastJoinedRoomId")=="2")
				{
					GameObject.Find("Online Root").GetComponent<ApiClass_>().mpRoom_2();
				}
				else if(PlayerPrefs.GetString("lastJoinedRoomId")=="3")
				{
					GameObject.Find("Online Root").GetComponent<ApiClass_>().mpRoom_3();
				}
				
			}
			else
			{
				inGoldPanelOpen();
			}
		}
		else if(PlayerPrefs.GetString("lastJoinedRoomId")=="3")
		{
			if(PlayerPrefs.GetInt("currentGold_")>=1000)
			{
				for(int i=0;i<dummiesForMPEnd.Length;++i)
				{
					dummiesForMPEnd[i].SetActive(false);
				}
				returnMenuinGame();
				
				backButtonInFunction();
				
				GameObject.Find("Online Root").GetComponent<ApiClass_>().updateLastInfoStatus();
				TweenAlpha.Begin(GameObject.Find("MultiEndGamePanel").gameObject, 0.3f, 0);
				if(PlayerPrefs.GetString("lastJoinedRoomId")=="1")
				{
					GameObject.Find("Online Root").GetComponent<ApiClass_>().mpRoom_1();
				}
				else if(PlayerPrefs.GetString("lastJoinedRoomId")=="2")
				{
					GameObject.Find("Online Root").GetComponent<ApiClass_>().mpRoom_2();
				}
				else if(PlayerPrefs.GetString("lastJoinedRoomId")=="3")
				{
					GameObject.Find("Online Root").GetComponent<ApiClass_>().mpRoom_3();
				}
				
			}
			else
			{
				inGoldPanelOpen();
			}
		}
	}
	
	
	/// <summary>
	/// Leaves the multiplayer end screen for the main menu, re-allows the quit prompt and
	/// deactivates the panel after its fade.
	/// </summary>
	public void MultiEnds_OutFunction()
	{
		
		for(int i=0;i<dummiesForMPEnd.Length;++i)
		{
			dummiesForMPEnd[i].SetActive(false);
		}
		
		escCanClickable=true;
		returnMenuinGame();
		
		backButtonInFunction();
		
		
		
		TweenAlpha.Begin(GameObject.Find("MultiEndGamePanel").gameObject, 0.3f, 0);
		
		GameObject.Find("Online Root").GetComponent<ApiClass_>().startFake();
		StartCoroutine("panelDeaktif", GameObject.Find("MultiEndGamePanel"));
	}
	
	
	
	/// <summary>
	/// Called from redGoal_InFunction when red wins a tournament match, so it records a loss: match
	/// status 1 writes 0 to the first-match status and 2 writes 0 to the second. It then reopens
	/// the fixture and sets the after-match prizes: cup 1 gets 20, 150 and 100, cup 2 gets 50, 500
	/// and 300, and cup 3 gets 100, 1400 and 800.
	/// </summary>
	public void blueWinsTournament_InFunction()
	{
		
		fiksturStartbuttonMatch1.SetActive(false);
		fiksturStartbuttonMatch2.SetActive(false);
		getRewardButton.SetActive(false);
		
		if(PlayerPrefs.GetInt("isThisTournamentMatch")==1)
		{
			if(PlayerPrefs.GetInt("tournamentMatchStatus")==1)
			{
				PlayerPrefs.SetInt("tournament_firstMatch_Status",0);
				print("ilk macdan gg");
				getRewardAfterFirstLoseinTournament.SetActive(true);
			}
			else if(PlayerPrefs.GetInt("tournamentMatchStatus")==2 && PlayerPrefs.GetInt("tournament_firstMatch_Status")==1)
			{
				PlayerPrefs.SetInt("tournament_secondMatch_Status",0);
				print("ikinci mac gg");
				getRewardAfterSecondLoseinTournament.SetActive(true);
				
			}
			
			
		}
		
		
		GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().playerTournamentMode();
		
		
		
		// A whichTournament outside 1 to 3 skips the fixture and the prize labels.
		if(PlayerPrefs.GetInt("whichTournament")==1)
		{
			
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
			FixturStarting();
			fiksturbackbuttonClose();
			afterrewCount1.GetComponent<UILabel>().text="20";
			afterrewCount2.GetComponent<UILabel>().text="150";
			afterrewCount3.GetComponent<UILabel>().text="100";
			
		}
		else if(PlayerPrefs.GetInt("whichTournament")==2)
		{
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
			FixturStarting();
			fiksturbackbuttonClose();
			afterrewCount1.GetComponent<UILabel>().text="50";
			afterrewCount2.GetComponent<UILabel>().text="500";
			afterrewCount3.GetComponent<UILabel>().text="300";
		}
		else if(PlayerPrefs.GetInt("whichTournament")==3)
		{
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
			FixturStarting();
			fiksturbackbuttonClose();
			afterrewCount1.GetComponent<UILabel>().text="100";
			afterrewCount2.GetComponent<UILabel>().text="1400";
			afterrewCount3.GetComponent<UILabel>().text="800";
		}
		
		
		
		// FixturStarting opens the fixture through FixturOpen, which hides these reward buttons,
		// so they are shown again here after it.
		if(PlayerPrefs.GetInt("isThisTournamentMatch")==1)
		{
			if(PlayerPrefs.GetInt("tournamentMatchStatus")==1)
			{
				
				getRewardAfterFirstLoseinTournament.SetActive(true);
			}
			else if(PlayerPrefs.GetInt("tournamentMatchStatus")==2 && PlayerPrefs.GetInt("tournament_firstMatch_Status")==1)
			{
				
				getRewardAfterSecondLoseinTournament.SetActive(true);
				
			}
			
			
		}
		
		fiksturStartbuttonMatch1.SetActive(false);
		fiksturStartbuttonMatch2.SetActive(false);
		getRewardButton.SetActive(false);
		
		
		GameObject.FindWithTag("goldSprite").gameObject.GetComponent<UISprite>().spriteName="gold8";
	}

	/// <summary>
	/// Called from blueGoal_InFunction when blue wins a tournament match, so it records a win.
	/// After match one it shows the second-match and back buttons, and after match two the final
	/// prize button. Only afterrewCount2 is updated on this path.
	/// </summary>
	public void redWinsTournament_InFunction()
	{
		
		fiksturStartbuttonMatch1.SetActive(false);
		fiksturStartbuttonMatch2.SetActive(false);
		getRewardButton.SetActive(false);
		
		if(PlayerPrefs.GetInt("isThisTournamentMatch")==1)
		{
			if(PlayerPrefs.GetInt("tournamentMatchStatus")==1)
			{
				PlayerPrefs.SetInt("tournament_firstMatch_Status",1);
				print("ilk mac win");
			}
			else if(PlayerPrefs.GetInt("tournamentMatchStatus")==2 && PlayerPrefs.GetInt("tournament_firstMatch_Status")==1)
			{
				PlayerPrefs.SetInt("tournament_secondMatch_Status",1);
				print("ikinci mac win");
				
			}
			
			
		}
		
		
		GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().playerTournamentMode();
		
		
		
		if(PlayerPrefs.GetInt("whichTournament")==1)
		{
			
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
			FixturStarting();
			
			fiksturbackbuttonClose();
			afterrewCount2.GetComponent<UILabel>().text="150";
			
			
		}
		else if(PlayerPrefs.GetInt("whichTournament")==2)
		{
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
			FixturStarting();
			
			fiksturbackbuttonClose();
			afterrewCount2.GetComponent<UILabel>().text="500";
		}
		else if(PlayerPrefs.GetInt("whichTournament")==3)
		{
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
			FixturStarting();
			
			fiksturbackbuttonClose();
			afterrewCount2.GetComponent<UILabel>().text="1400";
		}
		
		
		
		if(PlayerPrefs.GetInt("isThisTournamentMatch")==1)
		{
			if(PlayerPrefs.GetInt("tournamentMatchStatus")==1)
			{
				
				startSecondMatchAfterFirstWininTournament.SetActive(true);
				backMenuButtonAfterWin.SetActive(true);
				
			}
			else if(PlayerPrefs.GetInt("tournamentMatchStatus")==2 && PlayerPrefs.GetInt("tournament_firstMatch_Status")==1)
			{
				
				getRewardAfterSecondWininTournament.SetActive(true);
				
			}
			
			
		}
		
		
		fiksturStartbuttonMatch1.SetActive(false);
		fiksturStartbuttonMatch2.SetActive(false);
		getRewardButton.SetActive(false);
		
		
		GameObject.FindWithTag("goldSprite").gameObject.GetComponent<UISprite>().spriteName="gold8";
	}

	
/// <summary>
/// Shared by the three after-match reward claims. It waits 1 s and starts successendTournament,
/// which wipes the prefs after another 1 s. It then waits 1 s more and returns to the menu.
/// </summary>
private IEnumerator succTourAfterLossSec()
{
	yield return new WaitForSeconds(1f);
	StartCoroutine(successendTournament());
	yield return new WaitForSeconds(1f);
	PlayerPrefs.SetInt("isThisTournamentMatch",0);
	returnMenuinGameAfterTournamentEnds();
}


/// <summary>
/// Leaves to the menu, which resets state and clears isThisTournamentMatch, then 0.15 s later
/// starts match two, which sets that pref again.
/// </summary>
private IEnumerator succTourAfterWinFirst()
{
	backMenuafterWinGameButtonFunc();
	yield return new WaitForSeconds(0.15f);
	fiksturstartmatch2();
	
	
}


public void startSecondMatchAfterFirstWin()
{
	StartCoroutine(succTourAfterWinFirst());
}

	
	
	/// <summary>
	/// canClaimGold blocks repeat taps for 3 s. The amount is parsed from the afterrewCount1 label,
	/// so the label text is the prize: cup 2 shows 50 and pays 50. int.Parse throws if the text is
	/// not a whole number.
	/// </summary>
	public void getRewardAfterFirstLose()
	{
		if(canClaimGold)
		{
			StartCoroutine(canClaimGoldStatusChanger());
			canClaimGold=false;
			int amountOfGold=int.Parse(afterrewCount1.GetComponent<UILabel>().text);
			StartCoroutine("gainGoldAnimAfterTournamentMatch",amountOfGold);
			
			StartCoroutine(succTourAfterLossSec());
		}
	}
	
	
	
	/// <summary>
	/// Pays the afterrewCount2 amount (150, 500 or 1400) and ends the tournament the same way.
	/// </summary>
	public void getRewardAfterSecondWin()
	{
		if(canClaimGold)
		{
			StartCoroutine(canClaimGoldStatusChanger());
			canClaimGold=false;
			int amountOfGold=int.Parse(afterrewCount2.GetComponent<UILabel>().text);
			StartCoroutine("gainGoldAnimAfterTournamentMatch",amountOfGold);
			StartCoroutine(succTourAfterLossSec());
		}
	}
	
	
	
	/// <summary>
	/// Pays the afterrewCount3 amount (100, 300 or 800) and ends the tournament the same way.
	/// </summary>
	public void getRewardAfterSecondLose()
	{
		if(canClaimGold)
		{
			StartCoroutine(canClaimGoldStatusChanger());
			canClaimGold=false;
			int amountOfGold=int.Parse(afterrewCount3.GetComponent<UILabel>().text);
			StartCoroutine("gainGoldAnimAfterTournamentMatch",amountOfGold);
			StartCoroutine(succTourAfterLossSec());
		}
	}
	
	

	
	/// <summary>
	/// The fixture back button is shown and tappable only between these two calls; the close hides
	/// it with alpha 0.
	/// </summary>
	public void fiksturbackbuttonOpen()
	{
		fiksturbackButton.GetComponent<BoxCollider>().enabled=true;
		fiksturbackButton.GetComponent<UISprite>().color=new Vector4(1,1,1,1);
	}
	public void fiksturbackbuttonClose()
	{
		fiksturbackButton.GetComponent<BoxCollider>().enabled=false;
		fiksturbackButton.GetComponent<UISprite>().color=new Vector4(1,1,1,0);
	}
	
	
	
	/// <summary>
	/// Pays the amount FixturStarting wrote into getRewardText, for example 600 for winning cup 2,
	/// and then ends the tournament.
	/// </summary>
	public void getRewardClaimTournament()
	{
		if(canClaimGold)
		{
			StartCoroutine(canClaimGoldStatusChanger());
			canClaimGold=false;
			int amountOfGold=int.Parse(getRewardText.GetComponent<UILabel>().text);
			StartCoroutine("gainGoldAnimTournament",amountOfGold);
			StartCoroutine(successendTournament());
		}
	}
	
	/// <summary>
	/// Leaves the match for the menu while keeping tournament progress; the back buttons stay
	/// hidden and the fixture closes after the reset.
	/// </summary>
	public void backMenuafterWinGameButtonFunc()
	{
		StartCoroutine("panelDeaktif", ingamePanel);
		
		
		TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.55f, 1);
		
		returnMenu_inGameWidgetsOutFunction();
		oneplayer_onebuttonOut();
		oneplayer_twobuttonsOut();
		twoplayers_onebuttonOut();
		twoplayers_twobuttonsOut();
		penaltyMode_oneButtonOut();
		
		multiplayer_red_onebuttonOut();
		multiplayer_red_twobuttonsOut();
		
		multiplayer_blue_onebuttonOut();
		multiplayer_blue_twobuttonsOut();
		
		cpuvscpuOut();
		
		resetAllVariablesForQuit();
		
		backButtonOutFunction();
		FixturClose();
		
	}

	
	
	/// <summary>
	/// Slides the end screen elements back to their off-screen y positions (700, 803, 603 and 701)
	/// and returns to the menu; the ForRematch variant below does the same without leaving.
	/// </summary>
	public void whoWins_OutFunction()
	{
		Time.timeScale=_timeScale;
		
		TweenAlpha.Begin(GameObject.Find("EndGamePanel").gameObject, 0.3f, 0);
		
		TweenPosition blueWinsTween=TweenPosition.Begin(GameObject.Find("BlueWins"), 0.4f, new Vector3(0,0.700f*1000,0));
		blueWinsTween.animationCurve=easeCurveOut;
		
		TweenPosition redWinsTween=TweenPosition.Begin(GameObject.Find("RedWins"), 0.4f, new Vector3(0,0.700f*1000,0));
		redWinsTween.animationCurve=easeCurveOut;
		
		TweenPosition menuTween=TweenPosition.Begin(GameObject.Find("menuButtonEndGame"), 0.4f, new Vector3(0,0.803f*1000,0));
		menuTween.animationCurve=easeCurveOut;

		TweenPosition rematchTween=TweenPosition.Begin(GameObject.Find("rematchButtonEndGame"), 0.4f, new Vector3(0,0.603f*1000,0));
		rematchTween.animationCurve=easeCurveOut;

		TweenPosition shareTween=TweenPosition.Begin(GameObject.Find("fbShareButtonEndGame"), 0.4f, new Vector3(0,0.701f*1000,0));
		shareTween.animationCurve=easeCurveOut;
		
		
		returnMenuinGame();
		
		backButtonInFunction();
	}
	
	public void whoWins_OutFunctionforRematch()
	{
		Time.timeScale=_timeScale;
		
		TweenAlpha.Begin(GameObject.Find("EndGamePanel").gameObject, 0.3f, 0);
		
		TweenPosition blueWinsTween=TweenPosition.Begin(GameObject.Find("BlueWins"), 0.4f, new Vector3(0,0.700f*1000,0));
		blueWinsTween.animationCurve=easeCurveOut;
		
		TweenPosition redWinsTween=TweenPosition.Begin(GameObject.Find("RedWins"), 0.4f, new Vector3(0,0.700f*1000,0));
		redWinsTween.animationCurve=easeCurveOut;
		
		TweenPosition menuTween=TweenPosition.Begin(GameObject.Find("menuButtonEndGame"), 0.4f, new Vector3(0,0.803f*1000,0));
		menuTween.animationCurve=easeCurveOut;

		TweenPosition rematchTween=TweenPosition.Begin(GameObject.Find("rematchButtonEndGame"), 0.4f, new Vector3(0,0.603f*1000,0));
		rematchTween.animationCurve=easeCurveOut;

		TweenPosition shareTween=TweenPosition.Begin(GameObject.Find("fbShareButtonEndGame"), 0.4f, new Vector3(0,0.701f*1000,0));
		shareTween.animationCurve=easeCurveOut;
		
		backButtonInFunction();
	}
	
	
	
	public IEnumerator topResetforBlue()
	{
		yield return null;
	}
	
	
	public IEnumerator topResetforRed()
	{
		yield return null;
		
	}
	
	
	
	public void Kale_InFunction()
	{
		
	}
	public void Kale_OutFunction()
	{
		
	}
	
	/// <summary>
	/// Restarts a match completely: state reset, players repositioned, AI reset, and its two start
	/// delays of 10 s started on the AI component.
	/// </summary>
	public void newRound()
	{
		resetAllVariablesForStart();
		
		playersReset();
		StartCoroutine(topResetforBlue());
		
		GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().resetVariables();
		GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().StartCoroutine("startDelay",10f);
		GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().StartCoroutine("startDelay_",10f);
		
		
	}
	
	/// <summary>
	/// Restarts the round after red's out, or when blue overtakes red in Update. The AI delays here
	/// are 10 s, against 0.5 s in nextRoundforBlue, and only apply in cpuMode.
	/// </summary>
	public void nextRoundforRed()
	{
		if(cpuMode==true)
		{
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().resetVariables();
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().StartCoroutine("startDelay",10f);
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().StartCoroutine("startDelay_",10f);
		}
		
		playersReset();
		
		StartCoroutine(topResetforRed());
	}
	
	public void nextRoundforBlue()
	{
		if(cpuMode==true)
		{
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().resetVariables();
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().StartCoroutine("startDelay", 0.5f);
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().StartCoroutine("startDelay_",0.5f);
		}
		
		playersReset();
		StartCoroutine(topResetforBlue());
	}
	
	
	
	
	public void watchGoal()
	{
	}
	
	
	public void openEveryPlay()
	{
	}
	
	
	
	/// <summary>
	/// Runs only outside multiplayer; the coroutine adds a random 0.3 to 1.5 s delay before any
	/// press.
	/// </summary>
	public void fakeBotJumperAfterSingle()
	{
		if(PlayerPrefs.GetInt("isMultiplayer_")==0)
		{
			StartCoroutine("fakeBotJumperAfterSingleNum");
		}
		
	}
	
	/// <summary>
	/// In normal play, it presses blue's kick for 0 to 0.32 s, and only when a nickname is saved
	/// and the setup is one-player. In CPU versus CPU mode it presses both sides in random order,
	/// 0.1 to 0.42 s apart. Random.Range(0, 0.32f) uses the float overload because one bound is a
	/// float.
	/// </summary>
	private IEnumerator fakeBotJumperAfterSingleNum()
	{
		
		
		yield return new WaitForSeconds(Random.Range(0.3f,1.5f));
		if(GameObject.Find("MainObj").GetComponent<MainScript>()._cpuvscpumode==false)
		{
			if(PlayerPrefs.GetInt("sira_customizePanel")==0 || PlayerPrefs.GetInt("sira_customizePanel")==1)
			{
				
				if(PlayerPrefs.GetString("myUserNickName")!="")
				{
					GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
					yield return new WaitForSeconds(Random.Range(0,0.32f));
					GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
				}
			}
		}
		
		else
		{
			int mixRateJumpMode=Random.Range(0,2);
			
			if(mixRateJumpMode==0)
			{
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
				yield return new WaitForSeconds(Random.Range(0,0.32f));
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
				
				yield return new WaitForSeconds(Random.Range(0.1f,0.42f));
				
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickHold();
				yield return new WaitForSeconds(Random.Range(0,0.32f));
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
			}
			
			if(mixRateJumpMode==1)
			{
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickHold();
				yield return new WaitForSeconds(Random.Range(0,0.32f));
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
				
				
				yield return new WaitForSeconds(Random.Range(0.1f,0.42f));
				
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
				yield return new WaitForSeconds(Random.Range(0,0.32f));
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
			}
			
			
		}
		
		yield return new WaitForSeconds(0.5f);
		
		
	}
	
	
	
	public IEnumerator redGoal_InFunction()
	{
		
		// The crowd slows to 0.085 while the goal is processed and goes back to 0.6 at the end.
		GameObject.Find("PluginDeposu").gameObject.GetComponent<crowdControl>().redCrowdSpeed=0.085f;
		goalWidgetEnable=true;
		if(endlessMode==false)
		{
			// Checked before the increment: with goalThreshold 5 and redTeamScore 4, this goal
			// ends the match, so the end sound also plays and macBittimi is set.
			if(redTeamScore+1==goalThreshold)
			{
				
				GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
				GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedHurt();
							GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().PlaymacSonu();
				macBittimi=true;
			}
			else
			{
								GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
				GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedHurt();

			}
		}
		
		
		
		else if(redTeamScore+1!=goalThreshold)
		{
			// In endless mode, the goal that reaches 500 plays no goal sound.
			GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedHurt();

		}

		
		
		// The new score is saved to redScorePref after every goal.
		redTeamScore++;

		
		PlayerPrefs.SetInt("redScorePref",redTeamScore);
		
		totalGoalCount++;
		for(int i=0;i<redScoreStatusLabel.Length;++i)
		{
			redScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text=redTeamScore.ToString();
		}
		
		
		StartCoroutine("redScoredPunch");
		
		// The 0.25 s wait lets redScoredPunch run before the end screen. It uses scaled time, so
		// at _timeScale 1 and the 0.55 slow-down it lasts about 0.45 s in real time.
		yield return new WaitForSeconds(0.25f);
		if(endlessMode==false)
		{
			if(redTeamScore==goalThreshold)
			{
				// playedGameCount only counts matches that reach 5 goals outside endless mode.
				PlayerPrefs.SetInt("playedGameCount",PlayerPrefs.GetInt("playedGameCount")+1);
				StartCoroutine(gameAndAdsinComing());
				gameEndFlag=true;
				
				if(PlayerPrefs.GetInt("isMultiplayer_")==0)
				{
					if(PlayerPrefs.GetInt("isThisTournamentMatch")==0)
					{
						redWins_InFunction();
					}
					else
					{
						// Red winning a tournament match is the player's loss, so it goes through
						// blueWinsTournament_InFunction.
						blueWinsTournament_InFunction();
						//kırmızı kazandı maçı
					}
				}
				else if (PlayerPrefs.GetInt("isMultiplayer_")==1)
				{
					MultiEnds_InFunction(0);
				}
				
			}
			else
			{
				sira_Red=false;
			}
		}
		
		else
			
			
		{
			if(redTeamScore==goalThreshold)
			{
				StartCoroutine(gameAndAdsinComing());
				gameEndFlag=true;
				redWins_InFunction();
			}
			
			else if(redTeamScore%7==0)
			{
				// Every seventh red goal in endless mode shows an interstitial, at 7, 14, 21 and
				// so on, but not at 500, where the end branch runs instead.
				StartCoroutine(gameAndAdsinComingEndless());
			}
			
		}
		
		
		goalWidgetEnable=false;
		Debug.Log("red goal");
		GameObject.Find("PluginDeposu").gameObject.GetComponent<crowdControl>().redCrowdSpeed=0.6f;
	}






	/// <summary>
	/// Seconds for each half of the goal flash.
	/// </summary>
	private float hurtSpeed = 0.25f;
	
	/// <summary>
	/// Flashes blueHurt to alpha 0.7 and back to 0. In single-player it also slows time to 0.55 of
	/// _timeScale for the flash, so 1.0 becomes 0.55.
	/// </summary>
	private IEnumerator redScoredPunch()
	{
		TweenAlpha.Begin(blueHurt, hurtSpeed, 0.7f, 0f);
		
		if(PlayerPrefs.GetInt("isMultiplayer_")==0)
		{
			Time.timeScale = _timeScale * 0.55f;
		}
		
		yield return new WaitForSeconds(hurtSpeed);
		TweenAlpha.Begin(blueHurt, hurtSpeed, 0f, 0f);
		
		if(PlayerPrefs.GetInt("isMultiplayer_")==0)
		{
			Time.timeScale=_timeScale;
		}
		
	}
	
	private IEnumerator blueScoredPunch()
	{
		
		TweenAlpha.Begin(redHurt, hurtSpeed, 0.7f, 0f);
		if(PlayerPrefs.GetInt("isMultiplayer_")==0)
		{
			Time.timeScale=_timeScale*0.55f;
		}
		
		yield return new WaitForSeconds(hurtSpeed);
		TweenAlpha.Begin(redHurt, hurtSpeed, 0f, 0f);
		
		if(PlayerPrefs.GetInt("isMultiplayer_")==0)
		{
			Time.timeScale=_timeScale;
		}
		
	}
	
	
	/// <summary>
	/// Mirror of redGoal_InFunction for blue. The differences: a tournament win is recorded as the
	/// player's win, and a one-player non-tournament win also pays 50 gold.
	/// </summary>
	public IEnumerator blueGoal_InFunction()
	{
		
		GameObject.Find("PluginDeposu").gameObject.GetComponent<crowdControl>().blueCrowdSpeed=0.085f;
		
		goalWidgetEnable=true;
		
		
		
		if(endlessMode==false)
		{
			if(blueTeamScore+1==goalThreshold)
			{
				
				
				GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
				GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBlueHurt();
				
				GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().PlaymacSonu();
				macBittimi=true;
			}
			else
			{
								GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
				GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBlueHurt();
				
			}
		}
		
		
		
		else if(blueTeamScore+1!=goalThreshold)
		{
			GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBlueHurt();
			
		}
		blueTeamScore++;
		totalGoalCount++;
		PlayerPrefs.SetInt("blueScorePref",blueTeamScore);
		
		for(int i=0;i<blueScoreStatusLabel.Length;++i)
		{
			blueScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text=blueTeamScore.ToString();
		}
		
		StartCoroutine("blueScoredPunch");
		
		yield return new WaitForSeconds(0.25f);
		
		
		if(endlessMode==false)
		{
			if(blueTeamScore==goalThreshold)
			{
				PlayerPrefs.SetInt("playedGameCount",PlayerPrefs.GetInt("playedGameCount")+1);
				StartCoroutine(gameAndAdsinComing());
				
				gameEndFlag=true;
				if(PlayerPrefs.GetInt("isMultiplayer_")==0)
				{
					
					if(PlayerPrefs.GetInt("isThisTournamentMatch")==0)
					{
						blueWins_InFunction();
					}
					else
					{
						redWinsTournament_InFunction();
						//mavi kazandi mac
					}
					
					if(_1player==true && _2players==false && PlayerPrefs.GetInt("isThisTournamentMatch")==0)
					{
						StartCoroutine("gainGoldAnim", 50);
					}
					
					
				}
				else if(PlayerPrefs.GetInt("isMultiplayer_")==1 )
				{
					MultiEnds_InFunction(1);
				}
				
			}
			else
			{
				sira_Red=true;
			}
		}
		
		else
			
			
		{
			if(blueTeamScore==goalThreshold)
			{
				StartCoroutine(gameAndAdsinComing());
				
				gameEndFlag=true;
				blueWins_InFunction();
			}
			else if(blueTeamScore%7==0)
			{
				StartCoroutine(gameAndAdsinComingEndless());
			}
		}
		goalWidgetEnable=false;
		Debug.Log("blue goal");
		GameObject.Find("PluginDeposu").gameObject.GetComponent<crowdControl>().blueCrowdSpeed=0.6f;
	}
	
	
	
	
	/// <summary>
	/// Shows an interstitial 0.05 s after a match ends or an endless milestone is reached.
	/// </summary>
	private IEnumerator gameAndAdsinComing()
	{
		
		yield return new WaitForSeconds(0.05f);
		
		
		
		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().showIntAd();
		
	}
	
	private IEnumerator gameAndAdsinComingEndless()
	{
		
		yield return new WaitForSeconds(0.05f);
		
		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().showIntAd();
		
		
	}
	
	
	
	/// <summary>
	/// Plays the whistle, counts the out, hides the back buttons and shows the red out sprite for
	/// 1.8 s. It then fades the sprite, waits 1.1 s, restores the back buttons and restarts the
	/// round for red; 2.9 s in all, in scaled time.
	/// </summary>
	public IEnumerator redAut_InFunction()
	{
		
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().PlayhakemDudukKisa();
		totalBoundCount++;
		backButtonOutFunction();
		AutPanelObj.SetActive(true);
		GameObject.Find("autSprite").gameObject.GetComponent<UISprite>().spriteName="redAut";
		
		
		TweenAlpha.Begin(GameObject.Find("AutPanel").gameObject, 0.1f, 1);
		TweenScale.Begin(GameObject.Find("autSprite").gameObject, 0.2f, new Vector3(1,1,1));
		
		
		yield return new WaitForSeconds(1.8f);
		TweenScale.Begin(GameObject.Find("autSprite").gameObject, 0.2f, new Vector3(0,0,0));
		TweenAlpha.Begin(GameObject.Find("AutPanel").gameObject, 0.1f, 0);
		StartCoroutine("panelDeaktif", AutPanelObj);
		
		
		yield return new WaitForSeconds(1.1f);
		
		backButtonInFunction();
		
		
		nextRoundforRed();
		
		
	}
	
	
	/// <summary>
	/// Same sequence for blue, ending in nextRoundforBlue with its shorter AI delay.
	/// </summary>
	public IEnumerator blueAut_InFunction()
	{
		
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().PlayhakemDudukKisa();
		
		totalBoundCount++;
		backButtonOutFunction();
		AutPanelObj.SetActive(true);
		GameObject.Find("autSprite").gameObject.GetComponent<UISprite>().spriteName="blueAut";
		
		
		TweenAlpha.Begin(GameObject.Find("AutPanel").gameObject, 0.1f, 1);
		TweenScale.Begin(GameObject.Find("autSprite").gameObject, 0.2f, new Vector3(1,1,1));
		
		
		yield return new WaitForSeconds(1.8f);
		TweenScale.Begin(GameObject.Find("autSprite").gameObject, 0.2f, new Vector3(0,0,0));
		TweenAlpha.Begin(GameObject.Find("AutPanel").gameObject, 0.1f, 0);
		StartCoroutine("panelDeaktif", AutPanelObj);
		
		
		yield return new WaitForSeconds(1.1f);
		
		backButtonInFunction();
		
		
		nextRoundforBlue();
	}
	
	
	
	
	
	private void gainGold(int amounth)
	{

	}
	
	/// <summary>
	/// Saves the gold 0.65 s after starting. It then moves three coin sprites from (-370, -310) to
	/// (5, -7) while shrinking them, and refreshes the gold labels only at the end. The labels
	/// therefore lag the saved total by about 0.75 s.
	/// </summary>
	private IEnumerator gainGoldAnim(int amounth)
	{
		
		
		yield return new WaitForSeconds(0.65f);
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
		
		
		PlayerPrefs.SetInt("currentGold_",PlayerPrefs.GetInt("currentGold_")+amounth);
		
		
		TweenPosition.Begin(endGameWinSprite1, 0.05f, new Vector3(-0.370f*1000,-0.310f*1000,0));
		TweenPosition.Begin(endGameWinSprite2, 0.05f, new Vector3(-0.370f*1000,-0.310f*1000,0));
		TweenPosition.Begin(endGameWinSprite3, 0.05f, new Vector3(-0.370f*1000,-0.310f*1000,0));
		
		yield return new WaitForSeconds(0.05f);
		TweenScale.Begin(endGameWinSprite1, 0.1f, Vector3.one);
		
		
		yield return new WaitForSeconds(0.1f);
		TweenScale.Begin(endGameWinSprite2, 0.1f, Vector3.one);
		
		yield return new WaitForSeconds(0.1f);
		TweenScale.Begin(endGameWinSprite3, 0.1f, Vector3.one);
		
		
		
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
		
		
		TweenPosition.Begin(endGameWinSprite1, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		
		yield return new WaitForSeconds(0.1f);
		TweenPosition.Begin(endGameWinSprite2, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		yield return new WaitForSeconds(0.1f);
		TweenPosition.Begin(endGameWinSprite3, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		
		
		
		TweenScale.Begin(endGameWinSprite1, 0.65f, Vector3.zero);
		yield return new WaitForSeconds(0.15f);
		TweenScale.Begin(endGameWinSprite2, 0.65f, Vector3.zero);
		yield return new WaitForSeconds(0.15f);
		TweenScale.Begin(endGameWinSprite3, 0.65f, Vector3.zero);
		
		for(int i=0;i<gameObject.GetComponent<Customization>().goldBarLabels.Length;i++)
		{
			gameObject.GetComponent<Customization>().goldBarLabels[i].GetComponent<UILabel>().text=PlayerPrefs.GetInt("currentGold_").ToString();
		}

	}
	/// <summary>
	/// Same sequence as gainGoldAnim, using the multiplayer end-screen coin sprites.
	/// </summary>
	private IEnumerator gainGoldAnimMultiEnds(int amounth)
	{
		
		
		yield return new WaitForSeconds(0.65f);
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
		
		
		PlayerPrefs.SetInt("currentGold_",PlayerPrefs.GetInt("currentGold_")+amounth);
		
		
		TweenPosition.Begin(endGameMultiWinSprite1, 0.05f, new Vector3(-0.370f*1000,-0.310f*1000,0));
		TweenPosition.Begin(endGameMultiWinSprite2, 0.05f, new Vector3(-0.370f*1000,-0.310f*1000,0));
		TweenPosition.Begin(endGameMultiWinSprite3, 0.05f, new Vector3(-0.370f*1000,-0.310f*1000,0));
		
		yield return new WaitForSeconds(0.05f);
		TweenScale.Begin(endGameMultiWinSprite1, 0.1f, Vector3.one);
		
		
		yield return new WaitForSeconds(0.1f);
		TweenScale.Begin(endGameMultiWinSprite2, 0.1f, Vector3.one);
		
		yield return new WaitForSeconds(0.1f);
		TweenScale.Begin(endGameMultiWinSprite3, 0.1f, Vector3.one);
		
		
		
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
		
		
		TweenPosition.Begin(endGameMultiWinSprite1, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		
		yield return new WaitForSeconds(0.1f);
		TweenPosition.Begin(endGameMultiWinSprite2, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		yield return new WaitForSeconds(0.1f);
		TweenPosition.Begin(endGameMultiWinSprite3, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		
		
		
		TweenScale.Begin(endGameMultiWinSprite1, 0.65f, Vector3.zero);
		yield return new WaitForSeconds(0.15f);
		TweenScale.Begin(endGameMultiWinSprite2, 0.65f, Vector3.zero);
		yield return new WaitForSeconds(0.15f);
		TweenScale.Begin(endGameMultiWinSprite3, 0.65f, Vector3.zero);
		
		for(int i=0;i<gameObject.GetComponent<Customization>().goldBarLabels.Length;i++)
		{
			gameObject.GetComponent<Customization>().goldBarLabels[i].GetComponent<UILabel>().text=PlayerPrefs.GetInt("currentGold_").ToString();
		}

	}
	
	/// <summary>
	/// Starts at once without the 0.65 s delay and animates a single coin that starts at x -440.
	/// </summary>
	public IEnumerator gainGoldAnimTournament(int amounth)
	{
		
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
		
		
		PlayerPrefs.SetInt("currentGold_",PlayerPrefs.GetInt("currentGold_")+amounth);
		
		
		TweenPosition.Begin(tournamentgoldSpriteWin, 0.05f, new Vector3(-0.440f*1000,-0.310f*1000,0));
		
		yield return new WaitForSeconds(0.05f);
		TweenScale.Begin(tournamentgoldSpriteWin, 0.1f, Vector3.one);
		
		
		yield return new WaitForSeconds(0.1f);
		
		
		TweenPosition.Begin(tournamentgoldSpriteWin, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		yield return new WaitForSeconds(0.1f);
		
		
		TweenScale.Begin(tournamentgoldSpriteWin, 0.65f, Vector3.zero);
		
		
		for(int i=0;i<gameObject.GetComponent<Customization>().goldBarLabels.Length;i++)
		{
			gameObject.GetComponent<Customization>().goldBarLabels[i].GetComponent<UILabel>().text=PlayerPrefs.GetInt("currentGold_").ToString();
		}
		
		
	}

	
	/// <summary>
	/// After the labels update, waits 1.25 s and closes the daily reward screen through the menu
	/// script.
	/// </summary>
	public IEnumerator gainGoldAnimDailyRew(int amounth)
	{
		
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
		
		
		PlayerPrefs.SetInt("currentGold_",PlayerPrefs.GetInt("currentGold_")+amounth);
		
		
		TweenPosition.Begin(dailygoldSpriteWin, 0.05f, new Vector3(-0.37f*1000,-0.310f*1000,0));
		TweenPosition.Begin(dailygoldSpriteWin2, 0.05f, new Vector3(-0.37f*1000,-0.310f*1000,0));
		TweenPosition.Begin(dailygoldSpriteWin3, 0.05f, new Vector3(-0.37f*1000,-0.310f*1000,0));
		
		
		yield return new WaitForSeconds(0.05f);
		TweenScale.Begin(dailygoldSpriteWin, 0.1f, Vector3.one);
		
		
		yield return new WaitForSeconds(0.1f);

		TweenScale.Begin(dailygoldSpriteWin2, 0.1f, Vector3.one);
		
		yield return new WaitForSeconds(0.1f);
		TweenScale.Begin(dailygoldSpriteWin3, 0.1f, Vector3.one);
		
		
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
		
		
		TweenPosition.Begin(dailygoldSpriteWin, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		yield return new WaitForSeconds(0.1f);
		TweenPosition.Begin(dailygoldSpriteWin2, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		
		yield return new WaitForSeconds(0.1f);
		TweenPosition.Begin(dailygoldSpriteWin3, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		TweenScale.Begin(dailygoldSpriteWin, 0.65f, Vector3.zero);
		
		yield return new WaitForSeconds(0.15f);
		TweenScale.Begin(dailygoldSpriteWin2, 0.65f, Vector3.zero);
		
		yield return new WaitForSeconds(0.15f);
		TweenScale.Begin(dailygoldSpriteWin3, 0.65f, Vector3.zero);
		
		
		for(int i=0;i<gameObject.GetComponent<Customization>().goldBarLabels.Length;i++)
		{
			gameObject.GetComponent<Customization>().goldBarLabels[i].GetComponent<UILabel>().text=PlayerPrefs.GetInt("currentGold_").ToString();
		}
		
		yield return new WaitForSeconds(1.25f);
		
		 GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeDailyFull();
		
		
	}
	
	/// <summary>
	/// Same three-coin sequence on the after-match reward sprites, with no initial delay.
	/// </summary>
	public IEnumerator gainGoldAnimAfterTournamentMatch(int amounth)
	{
		
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
		
		
		PlayerPrefs.SetInt("currentGold_",PlayerPrefs.GetInt("currentGold_")+amounth);
		
		
		TweenPosition.Begin(rewAfterAfter1, 0.05f, new Vector3(-0.37f*1000,-0.310f*1000,0));
		TweenPosition.Begin(rewAfterAfter2, 0.05f, new Vector3(-0.37f*1000,-0.310f*1000,0));
		TweenPosition.Begin(rewAfterAfter3, 0.05f, new Vector3(-0.37f*1000,-0.310f*1000,0));
		
		
		yield return new WaitForSeconds(0.05f);
		TweenScale.Begin(rewAfterAfter1, 0.1f, Vector3.one);
		
		
		yield return new WaitForSeconds(0.1f);
		TweenScale.Begin(rewAfterAfter2, 0.1f, Vector3.one);
		
		yield return new WaitForSeconds(0.1f);
		TweenScale.Begin(rewAfterAfter3, 0.1f, Vector3.one);
		
		
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
		
		
		TweenPosition.Begin(rewAfterAfter1, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		yield return new WaitForSeconds(0.1f);
		TweenPosition.Begin(rewAfterAfter2, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		
		yield return new WaitForSeconds(0.1f);
		TweenPosition.Begin(rewAfterAfter3, 0.5f, new Vector3(0.005f*1000,-0.007f*1000,0));
		
		TweenScale.Begin(rewAfterAfter1, 0.65f, Vector3.zero);
		
		yield return new WaitForSeconds(0.15f);
		TweenScale.Begin(rewAfterAfter2, 0.65f, Vector3.zero);
		
		yield return new WaitForSeconds(0.15f);
		TweenScale.Begin(rewAfterAfter3, 0.65f, Vector3.zero);
		
		
		for(int i=0;i<gameObject.GetComponent<Customization>().goldBarLabels.Length;i++)
		{
			gameObject.GetComponent<Customization>().goldBarLabels[i].GetComponent<UILabel>().text=PlayerPrefs.GetInt("currentGold_").ToString();
		}

	}
	
	/// <summary>
	/// Applies the saved currentCam_ value (0, 1 or 2) and moves soundSources_ to that camera's
	/// position; any other value changes nothing.
	/// </summary>
	public void CheckCam()
	{
		if(PlayerPrefs.GetInt("currentCam_")==0)
		{
			cam1_.SetActive(true);
			cam2_.SetActive(false);
			cam3_.SetActive(false);
			
			soundSources_.transform.position=cam1_.transform.position;

		}
		else if(PlayerPrefs.GetInt("currentCam_")==1)
		{
			cam1_.SetActive(false);
			cam2_.SetActive(true);
			cam3_.SetActive(false);
			
			soundSources_.transform.position=cam2_.transform.position;
			
		}
		else if(PlayerPrefs.GetInt("currentCam_")==2)
		{
			cam1_.SetActive(false);
			cam2_.SetActive(false);
			cam3_.SetActive(true);
			
			soundSources_.transform.position=cam3_.transform.position;
			
		}
	}
	
	/// <summary>
	/// Cycles 0 to 1 to 2 and back to 0, saving the new index and moving soundSources_ with the
	/// camera; a saved 2 switches to the first camera and saves 0.
	/// </summary>
	public void ChangeCam()
	{
		
		if(PlayerPrefs.GetInt("currentCam_")==0)
		{
			cam1_.SetActive(false);
			cam2_.SetActive(true);
			cam3_.SetActive(false);
			
			soundSources_.transform.position=cam2_.transform.position;
			
			PlayerPrefs.SetInt("currentCam_",1);
		}
		else if(PlayerPrefs.GetInt("currentCam_")==1)
		{
			cam1_.SetActive(false);
			cam2_.SetActive(false);
			cam3_.SetActive(true);
			
			soundSources_.transform.position=cam3_.transform.position;
			
			PlayerPrefs.SetInt("currentCam_",2);
		}
		else if(PlayerPrefs.GetInt("currentCam_")==2)
		{
			cam1_.SetActive(true);
			cam2_.SetActive(false);
			cam3_.SetActive(false);
			
			soundSources_.transform.position=cam1_.transform.position;
			
			PlayerPrefs.SetInt("currentCam_",0);
		}
		
	}
	
	
	/// <summary>
	/// Callers also set canClaimGold false right after starting this. The coroutine runs up to its
	/// first yield at once, so the flag is already false by then, and it turns true again 3 s later
	/// in scaled time.
	/// </summary>
	private IEnumerator canClaimGoldStatusChanger()
	{
		
		canClaimGold=false;
		yield return new WaitForSeconds(3);
		
		canClaimGold=true;
	}
	
	
}
