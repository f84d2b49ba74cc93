/*
 * Runs the main menu: it opens team customization for one-player, two-player and CPU-versus-CPU
 * starts, then turns a start-match tap into a running match. It does this through MainScript,
 * Customization, adsManager, PlayerButtonControls and ApiClass_ components, which it finds by
 * object name on each call. Match mode is held in MainScript's _1player, _2players, _penaltymode,
 * _cpuvscpumode and cpuMode flags and in PlayerPrefs keys, chiefly sira_customizePanel and
 * isMultiplayer_. A *Start method writes sira_customizePanel and opens customization;
 * StartAfterMatchSettings later reads that key to pick onePlayergo or twoPlayersgo and then fills
 * the player name labels. It also fades the daily reward canvas, runs the claim sequence, sets
 * tournament cup states, shows timed arrow hints and loops a coin sprite animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;


/// <summary>
/// Menu button handlers plus a few coroutines. Two bool flags, each reset by its own 1.5 s
/// coroutine, make repeated taps on the ready and start-match buttons do nothing for a short time.
/// </summary>
public class MainMenuScript : MonoBehaviour
{



    /// <summary>
    /// Activated and faded in by onePlayerStart, twoPlayerStart and cpuvscpuPlayerStart before
    /// customization opens.
    /// </summary>
    public GameObject blueCustPanel;
    public GameObject redCustPanel;
    /// <summary>
    /// The seven gold sprite objects each need a UISprite; goldSpriteTurner sets the same frame
    /// name, gold1 through gold8, on all seven at once.
    /// </summary>
    public GameObject goldSpriteObj;
    public GameObject goldSpriteObj2;
    public GameObject goldSpriteObj3;
    public GameObject goldSpriteObj4;
    public GameObject goldSpriteObj5;
    public GameObject goldSpriteObj6;
    public GameObject goldSpriteObj7;
    public GameObject MatchSettingsPanel;
    /// <summary>
    /// Start button pair: onePlayerStart shows only the first, while twoPlayerStart and
    /// cpuvscpuPlayerStart show only the second.
    /// </summary>
    public GameObject _1playerStartButton;
    public GameObject _2playersStartButton;
    public GameObject tournamentPanel;
    /// <summary>
    /// Must carry a CanvasGroup; closeDailyFull, dailyAc and claimclaim fade its alpha through
    /// DOTween.
    /// </summary>
    public GameObject Canvas;
    /// <summary>
    /// Both daily reward labels need a UILabel and always get the same text from claimclaim.
    /// </summary>
    public GameObject dailyrewLabelAmounthtext1;
    public GameObject dailyrewLabelAmounthtext2;
    /// <summary>
    /// Cached in Start and read only by goldSpriteTurner; every other method fetches MainScript
    /// again with GameObject.Find.
    /// </summary>
    public MainScript m;

    Tween t1;
    Tween t2;
    Tween t3;
    Tween t4;
    Tween t5;
    Tween t6;
    Tween t7;
    Tween t8;
    Tween t9;
    Tween t10;

    /// <summary>
    /// Hides the daily reward canvas and passes the close on to MainScript.dailyRewPanelClose.
    /// </summary>
    public void closeDailyFull()
    {
        Canvas.gameObject.GetComponent<CanvasGroup>().DOFade(0, 0.35f).SetEase(Ease.Linear);
        // Input is turned off at once, not when the 0.35 s fade ends, so taps during the fade have
        // no effect.
        Canvas.gameObject.GetComponent<CanvasGroup>().interactable = false;
        GameObject.Find("MainObj").GetComponent<MainScript>().dailyRewPanelClose();

    }

    /// <summary>
    /// Shows the daily reward canvas again. Input is turned on at the start of the 0.25 s fade, so
    /// the canvas takes taps while it is still partly transparent.
    /// </summary>
    public void dailyAc()
    {
        Canvas.gameObject.GetComponent<CanvasGroup>().DOFade(1, 0.25f).SetEase(Ease.Linear);
        Canvas.gameObject.GetComponent<CanvasGroup>().interactable = true;

    }


    /// <summary>
    /// Daily reward claim sequence. The close button is locked for its whole run, about 1.75 s in
    /// total: a 0.25 s fade out, then 1.25 s for the coin gain animation, then a 0.25 s fade in
    /// before closing is allowed again. If the coroutine is stopped early, dailyRewardcanClosable
    /// stays false.
    /// </summary>
    public IEnumerator claimclaim(int GoldAmounth)
    {
        // MainScript is looked up again at each step rather than kept, so the object named
        // "MainObj" must still exist when the later steps run.
        GameObject.Find("MainObj").GetComponent<MainScript>().dailyRewardcanClosable = false;
        Canvas.gameObject.GetComponent<CanvasGroup>().DOFade(0, 0.25f).SetEase(Ease.Linear);
        // The square brackets are NGUI label colour markup. A hex code opens a colour and [-]
        // closes it. With GoldAmounth 50 the label reads "YOU GOT 50 COINS!!!", and only the
        // number is coloured.
        dailyrewLabelAmounthtext1.gameObject.GetComponent<UILabel>().text = "YOU GOT [FFff00]" + GoldAmounth + " [-]COINS!!!";
        dailyrewLabelAmounthtext2.gameObject.GetComponent<UILabel>().text = "YOU GOT [FFff00]" + GoldAmounth + " [-]COINS!!!";
        // The wait matches the 0.25 s fade-out, so the coin animation starts after the canvas is
        // hidden.
        yield return new WaitForSeconds(0.25f);
        // The animation is started on MainScript by string name, so it runs among MainScript's
        // coroutines. Stopping claimclaim or disabling this object does not stop it.
        GameObject.Find("MainObj").GetComponent<MainScript>().StartCoroutine("gainGoldAnimDailyRew", GoldAmounth);
        yield return new WaitForSeconds(1.25f);
        // The fade-in starts 1.25 s after the coin animation starts, whether or not that animation
        // has finished.
        Canvas.gameObject.GetComponent<CanvasGroup>().DOFade(1, 0.25f).SetEase(Ease.Linear);
        yield return new WaitForSeconds(0.25f);
        GameObject.Find("MainObj").GetComponent<MainScript>().dailyRewardcanClosable = true;


    }

    /// <summary>
    /// True while the ready button is accepted; readyToGoMatchSettingsScreenSpamFlagNum holds it
    /// false for 1.5 s.
    /// </summary>
    bool readyToGoButtonSpamFlag = true;


    /// <summary>
    /// Started by string name from readyToGoMatchSettingsScreen. If it is stopped before it
    /// resumes, the flag stays false and the ready button stays ignored.
    /// </summary>
    IEnumerator readyToGoMatchSettingsScreenSpamFlagNum()
    {

        readyToGoButtonSpamFlag = false;
        yield return new WaitForSeconds(1.5f);
        readyToGoButtonSpamFlag = true;
    }




    /// <summary>
    /// In an offline game (isMultiplayer_ 0) this closes customization and slides the match
    /// settings panel in. In any other mode it only starts the lockout.
    /// </summary>
    public void readyToGoMatchSettingsScreen()
    {


        if (readyToGoButtonSpamFlag)
        {
            if (PlayerPrefs.GetInt("isMultiplayer_") == 0)
            {
                GameObject.Find("MainObj").GetComponent<Customization>().successcloseCustomize();
                GameObject.Find("MainObj").GetComponent<Customization>().MatchSettingsPanelPanelIn();
            }




            // The lockout starts in both modes, so any tap within 1.5 s of an accepted one is
            // dropped.
            StartCoroutine("readyToGoMatchSettingsScreenSpamFlagNum");
        }
    }




    /// <summary>
    /// Starts a match with one human side. Offline, it sets the one-player flags, picks a layout
    /// from oneButtonMode and picks a random team look. Online (isMultiplayer_ 1), it starts
    /// network control and picks the red or blue layout from currentSide. Any other isMultiplayer_
    /// value runs only the panel-out and topAktifles at the top and the kick releases at the
    /// bottom. Called from StartAfterMatchSettings when sira_customizePanel is 0 or 1.
    /// </summary>
    public void onePlayergo()
    {

        GameObject.Find("MainObj").GetComponent<Customization>().MatchSettingsPanelPanelOut();
        GameObject.Find("MainObj").GetComponent<MainScript>().topAktifles();


        if (PlayerPrefs.GetInt("isMultiplayer_") == 0)
        {


            // Offline, endless mode is switched off only for tournament matches; a normal match
            // keeps whatever endlessMode was set to.
            if (PlayerPrefs.GetInt("isThisTournamentMatch") == 1)
            {


                // endlessToggleFunction runs with settingsPanel set active, and the panel is then
                // set inactive. All three calls run in one frame, so the panel is never drawn. It
                // ends up inactive whatever its state was before.
                if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().endlessMode == true)
                {
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().settingsPanel.SetActive(true);
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().endlessToggleFunction();
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().settingsPanel.SetActive(false);

                }


            }


            GameObject.Find("MainObj").GetComponent<Customization>().successcloseCustomize();
            // An interstitial ad is requested on every match start path, including online and
            // CPU-versus-CPU.
            GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
            // Fades the main menu button panel to alpha 0 over 0.1 s with no delay; turnToMainMenu
            // fades it back to 1.
            TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0, 0);

            if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneButtonMode == true)
            {
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneplayer_onebuttonIn();

            }
            else
            {
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneplayer_twobuttonsIn();


            }

            // The mode flags are written before newRound and Kale_InFunction run. cpuMode is set
            // only after both, so anything in those calls that reads cpuMode sees its earlier
            // value.
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = true;
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().newRound();
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().Kale_InFunction();
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode = true;


            // tournamentMatchStatus becomes 1 when only turnuvaReadymatch1Start is 1, and 2 when
            // only turnuvaReadymatch2Start is 1. With both keys at 1, or both at 0, the stored
            // status is left as it was.
            if (PlayerPrefs.GetInt("turnuvaReadymatch1Start") == 1 && PlayerPrefs.GetInt("turnuvaReadymatch2Start") == 0)
            {
                PlayerPrefs.SetInt("tournamentMatchStatus", 1);
            }
            else if (PlayerPrefs.GetInt("turnuvaReadymatch2Start") == 1 && PlayerPrefs.GetInt("turnuvaReadymatch1Start") == 0)
            {
                PlayerPrefs.SetInt("tournamentMatchStatus", 2);
            }

            // A normal match calls randomCustFormsNormal and a tournament match calls
            // randomCustFormsTournament; these are the only two outcomes.
            if (PlayerPrefs.GetInt("isThisTournamentMatch") == 0)
            {
                print("blueRandomCust");
                GameObject.Find("MainObj").GetComponent<Customization>().randomCustFormsNormal();
            }
            else
            {
                print("blueRandomCust Tournament");
                GameObject.Find("MainObj").GetComponent<Customization>().randomCustFormsTournament();

            }


        }
        else if (PlayerPrefs.GetInt("isMultiplayer_") == 1)
        {
            // Network control starts before any layout work and before currentSide is checked, so
            // it runs even when currentSide is neither 0 nor 1.
            GameObject.Find("Online Root").GetComponent<ApiClass_>().startnetworkControl();

            // Unlike the offline branch, online play turns endless mode off whenever it is on,
            // with no tournament check. The same hidden settings panel toggle is used.
            if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().endlessMode == true)
            {
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().settingsPanel.SetActive(true);
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().endlessToggleFunction();
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().settingsPanel.SetActive(false);

            }

            // currentSide 0 gives the red layouts and also closes customization. currentSide 1
            // gives the blue layouts without calling successcloseCustomize. Any other value skips
            // layout, flags and newRound completely.
            if (PlayerPrefs.GetInt("currentSide") == 0)
            {

                GameObject.Find("MainObj").GetComponent<Customization>().successcloseCustomize();
                GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
                TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0, 0);

                if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneButtonMode == true)
                {
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().multiplayer_red_onebuttonIn();

                }
                else
                {
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().multiplayer_red_twobuttonsIn();


                }

                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = true;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().newRound();
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().Kale_InFunction();
                // Online matches also set cpuMode to true, after newRound and Kale_InFunction, the
                // same as offline.
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode = true;
            }
            else if (PlayerPrefs.GetInt("currentSide") == 1)
            {

                GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
                TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0, 0);

                if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneButtonMode == true)
                {
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().multiplayer_blue_onebuttonIn();

                }
                else
                {
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().multiplayer_blue_twobuttonsIn();


                }

                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = true;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().newRound();
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().Kale_InFunction();
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode = true;

            }


        }

        // Both kick buttons are released on every path through this method, whatever mode was
        // chosen.
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
    }



    /// <summary>
    /// Prepares a one-player start. It writes sira_customizePanel 0, which StartAfterMatchSettings
    /// later sends to onePlayergo, and it marks currentStartStatus "1" on Customization. It then
    /// opens customization with the blue panel showing and only the one-player start button
    /// visible. Unlike twoPlayerStart, it does not load the saved selections into Customization
    /// first.
    /// </summary>
    public void onePlayerStart()
    {
        GameObject.Find("MainObj").GetComponent<MainScript>().requestVideoAdsFunc();
        GameObject.Find("MainObj").GetComponent<Customization>().currentStartStatus = "1";
        PlayerPrefs.SetInt("sira_customizePanel", 0);

        // Copies each of the four saved selections into the key with "2" appended, so each pair
        // matches. For example, sira_bluepivot 3 makes sira_bluepivot2 3.
        PlayerPrefs.SetInt("sira_bluepivot2", PlayerPrefs.GetInt("sira_bluepivot"));
        PlayerPrefs.SetInt("sira_blueguard2", PlayerPrefs.GetInt("sira_blueguard"));
        PlayerPrefs.SetInt("sira_redpivot2", PlayerPrefs.GetInt("sira_redpivot"));
        PlayerPrefs.SetInt("sira_redguard2", PlayerPrefs.GetInt("sira_redguard"));

        // The panel is activated before its fade starts, so the 0.1 s tween to alpha 1 runs on an
        // active object.
        blueCustPanel.SetActive(true);
        TweenAlpha.Begin(blueCustPanel, 0.1f, 1, 0);

        GameObject.Find("MainObj").GetComponent<Customization>().openCustomize();
        _1playerStartButton.SetActive(true);
        _2playersStartButton.SetActive(false);
    }





    /// <summary>
    /// Starts a two-side match. If _cpuvscpumode is false, two humans play: layout from
    /// oneButtonMode, the two-player flags, a new round and kick releases. Otherwise it hands
    /// everything to cpuvscpuPlayersgo. Called from StartAfterMatchSettings when
    /// sira_customizePanel is 2 or 3.
    /// </summary>
    public void twoPlayersgo()
    {
        GameObject.Find("MainObj").GetComponent<Customization>().MatchSettingsPanelPanelOut();


        if (GameObject.Find("MainObj").GetComponent<MainScript>()._cpuvscpumode == false)
        {
            GameObject.Find("MainObj").GetComponent<MainScript>().topAktifles();

            GameObject.Find("MainObj").GetComponent<Customization>().successcloseCustomize();
            GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
            TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0, 0);

            if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneButtonMode == true)
            {
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().twoplayers_onebuttonIn();

            }
            else
            {
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().twoplayers_twobuttonsIn();


            }


            // cpuMode is not written on this path, so it keeps whatever value an earlier match
            // left.
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = true;
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;

            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().newRound();
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().Kale_InFunction();
            GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
            GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
        }
        else
        {


            cpuvscpuPlayersgo();




        }


    }

    /// <summary>
    /// Restarts the arrow hint for a team code: 0, 1, or 2 for both. Any running hint is stopped
    /// and all four arrows are hidden first, so the new 5.25 s timer starts from the beginning.
    /// </summary>
    public void arrowActivatorTrig(int team)
    {
        // Stopping by name matches only coroutines that were started by the same string name, as
        // at the end of this method.
        StopCoroutine("arrowActivator");

        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[2].SetActive(false);
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[3].SetActive(false);
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[0].SetActive(false);
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[1].SetActive(false);
        StartCoroutine("arrowActivator", team);


    }


    /// <summary>
    /// Stops the running hint at once and hides all four arrows without waiting for its timer.
    /// </summary>
    public void arrowActivatorStop()
    {
        StopCoroutine("arrowActivator");

        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[2].SetActive(false);
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[3].SetActive(false);
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[0].SetActive(false);
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[1].SetActive(false);


    }

    /// <summary>
    /// Whichteam 0 shows arrows 0 and 1, 1 shows arrows 2 and 3, and 2 shows all four; any other
    /// value shows none. For example, a one-player start passes 1, so arrows 2 and 3 show. After
    /// 5.25 s all four are hidden, whichever were shown.
    /// </summary>
    IEnumerator arrowActivator(int Whichteam)
    {


        if (Whichteam == 0)
        {
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[0].SetActive(true);
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[1].SetActive(true);
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[2].SetActive(false);
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[3].SetActive(false);
        }
        else if (Whichteam == 2)
        {
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[0].SetActive(true);
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[1].SetActive(true);
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[2].SetActive(true);
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[3].SetActive(true);

        }
        else if (Whichteam == 1)
        {
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[2].SetActive(true);
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[3].SetActive(true);
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[0].SetActive(false);
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[1].SetActive(false);
        }

        // If arrowActivatorTrig or arrowActivatorStop runs during this wait, the coroutine is
        // stopped and the hide below never runs; both callers hide the arrows themselves.
        yield return new WaitForSeconds(5.25F);

        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[2].SetActive(false);
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[3].SetActive(false);
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[0].SetActive(false);
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().arrowIcons[1].SetActive(false);



    }

    /// <summary>
    /// Lockout for the start match button: StartAfterMatchSettings does nothing for 1.5 s after it
    /// ran.
    /// </summary>
    bool startMatchButtonSpamFlag = true;


    /// <summary>
    /// Started at the end of StartAfterMatchSettings. The flag is false for 1.5 s and then true
    /// again.
    /// </summary>
    IEnumerator StartAfterMatchSettingsSpamFlagNum()
    {

        startMatchButtonSpamFlag = false;
        yield return new WaitForSeconds(1.5f);
        startMatchButtonSpamFlag = true;
    }


    /// <summary>
    /// Closes customization, then sends sira_customizePanel 0 or 1 to onePlayergo and 2 or 3 to
    /// twoPlayersgo; any other value starts nothing. Offline, it then sets the player labels and
    /// the arrow hint to match the mode that just started. The 1.5 s lockout starts last.
    /// </summary>
    public void StartAfterMatchSettings()
    {
        if (!startMatchButtonSpamFlag) return;

        GameObject.Find("MainObj").GetComponent<Customization>().successcloseCustomize();


        // A sira_customizePanel value outside 0 to 3 still lets the labels below be set and the
        // lockout start, even though no match was started.
        if (PlayerPrefs.GetInt("sira_customizePanel") == 0 || PlayerPrefs.GetInt("sira_customizePanel") == 1)
        {
            onePlayergo();
        }
        else if (PlayerPrefs.GetInt("sira_customizePanel") == 2 || PlayerPrefs.GetInt("sira_customizePanel") == 3)
        {
            twoPlayersgo();
        }


        // Labels are read after the match start calls, so for a CPU-versus-CPU start _cpuvscpumode
        // is already true here and both labels show "CPU". The online branch leaves the labels as
        // they are.
        if (PlayerPrefs.GetInt("isMultiplayer_") == 0)
        {

            if (GameObject.Find("MainObj").GetComponent<MainScript>()._cpuvscpumode == false)
            {
                if (PlayerPrefs.GetInt("sira_customizePanel") == 0 || PlayerPrefs.GetInt("sira_customizePanel") == 1)
                {

                    // A saved nickname goes on the blue label; with none, the blue label shows
                    // "YOU". In both cases the red label shows CPU and the hint points at arrows 2
                    // and 3.
                    if (PlayerPrefs.GetString("myUserNickName") != string.Empty)
                    {
                        GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                        GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text = "CPU";
                        arrowActivatorTrig(1);
                    }
                    else
                    {
                        GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text = "YOU";
                        GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text = "CPU";
                        arrowActivatorTrig(1);
                    }
                }
                else if (PlayerPrefs.GetInt("sira_customizePanel") == 2 || PlayerPrefs.GetInt("sira_customizePanel") == 3)
                {
                    // With two human players both team names are shown and all four arrows light
                    // up.
                    GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text = "RED TEAM";
                    GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text = "BLUE TEAM";
                    arrowActivatorTrig(2);
                }
            }
            else
            {
                // CPU versus CPU sets both labels to "CPU" and starts no arrow hint.
                GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text = "CPU";
                GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text = "CPU";


            }



        }

        else if (PlayerPrefs.GetInt("isMultiplayer_") == 1)
        {

        }

        // Reached only when the guard at the top passed, so a tap during the lockout does not
        // extend it.
        StartCoroutine("StartAfterMatchSettingsSpamFlagNum");




    }


    /// <summary>
    /// Prepares a two-player start. It loads the four saved selections into Customization's fields
    /// and applies each with its *Start method before customization opens. It then writes
    /// sira_customizePanel 2, marks currentStartStatus "2", copies the selections to their "2" keys
    /// and shows only the two-player start button.
    /// </summary>
    public void twoPlayerStart()
    {
        GameObject.Find("MainObj").GetComponent<MainScript>().requestVideoAdsFunc();


        GameObject.Find("MainObj").GetComponent<Customization>().sira_bluepivot = PlayerPrefs.GetInt("sira_bluepivot");
        GameObject.Find("MainObj").GetComponent<Customization>().sira_blueguard = PlayerPrefs.GetInt("sira_blueguard");
        GameObject.Find("MainObj").GetComponent<Customization>().sira_redpivot = PlayerPrefs.GetInt("sira_redpivot");
        GameObject.Find("MainObj").GetComponent<Customization>().sira_redguard = PlayerPrefs.GetInt("sira_redguard");

        // The fields must be set before these four calls, since they are what each *Start method
        // has to work from.
        GameObject.Find("MainObj").GetComponent<Customization>().bluepivotStart();
        GameObject.Find("MainObj").GetComponent<Customization>().blueguardStart();
        GameObject.Find("MainObj").GetComponent<Customization>().redpivotStart();
        GameObject.Find("MainObj").GetComponent<Customization>().redguardStart();

        GameObject.Find("MainObj").GetComponent<Customization>().currentStartStatus = "2";
        PlayerPrefs.SetInt("sira_customizePanel", 2);


        PlayerPrefs.SetInt("sira_bluepivot2", PlayerPrefs.GetInt("sira_bluepivot"));
        PlayerPrefs.SetInt("sira_blueguard2", PlayerPrefs.GetInt("sira_blueguard"));
        PlayerPrefs.SetInt("sira_redpivot2", PlayerPrefs.GetInt("sira_redpivot"));
        PlayerPrefs.SetInt("sira_redguard2", PlayerPrefs.GetInt("sira_redguard"));




        blueCustPanel.SetActive(true);
        TweenAlpha.Begin(blueCustPanel, 0.1f, 1, 0);
        GameObject.Find("MainObj").GetComponent<Customization>().openCustomize();
        _1playerStartButton.SetActive(false);
        _2playersStartButton.SetActive(true);
    }


    /// <summary>
    /// Starts a match with the CPU controlling both sides. It clears _1player and _2players, sets
    /// _cpuvscpumode and cpuMode to true, and runs newRound and Kale_InFunction. Unlike the human
    /// paths, it also requests a video ad. Reached through twoPlayersgo when _cpuvscpumode is
    /// already true.
    /// </summary>
    public void cpuvscpuPlayersgo()
    {
        GameObject.Find("MainObj").GetComponent<MainScript>().requestVideoAdsFunc();
        GameObject.Find("MainObj").GetComponent<MainScript>().topAktifles();
        GameObject.Find("MainObj").GetComponent<Customization>().successcloseCustomize();
        GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();

        TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0, 0);
        // cpuvscpuIn is the only layout call here; oneButtonMode plays no part in this mode.
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuvscpuIn();
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._cpuvscpumode = true;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode = true;


        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().newRound();
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().Kale_InFunction();
        // The kick buttons are released here too, so no press held over from the menu carries into
        // the CPU match.
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();


    }


    /// <summary>
    /// Prepares a CPU-versus-CPU start. It does the same as twoPlayerStart except the video ad
    /// request, and it sets _cpuvscpumode to true. Because sira_customizePanel is 2,
    /// StartAfterMatchSettings then calls twoPlayersgo, which sees the flag and calls
    /// cpuvscpuPlayersgo.
    /// </summary>
    public void cpuvscpuPlayerStart()
    {
        GameObject.Find("MainObj").GetComponent<Customization>().sira_bluepivot = PlayerPrefs.GetInt("sira_bluepivot");
        GameObject.Find("MainObj").GetComponent<Customization>().sira_blueguard = PlayerPrefs.GetInt("sira_blueguard");
        GameObject.Find("MainObj").GetComponent<Customization>().sira_redpivot = PlayerPrefs.GetInt("sira_redpivot");
        GameObject.Find("MainObj").GetComponent<Customization>().sira_redguard = PlayerPrefs.GetInt("sira_redguard");

        GameObject.Find("MainObj").GetComponent<Customization>().bluepivotStart();
        GameObject.Find("MainObj").GetComponent<Customization>().blueguardStart();
        GameObject.Find("MainObj").GetComponent<Customization>().redpivotStart();
        GameObject.Find("MainObj").GetComponent<Customization>().redguardStart();

        GameObject.Find("MainObj").GetComponent<Customization>().currentStartStatus = "2";
        PlayerPrefs.SetInt("sira_customizePanel", 2);


        PlayerPrefs.SetInt("sira_bluepivot2", PlayerPrefs.GetInt("sira_bluepivot"));
        PlayerPrefs.SetInt("sira_blueguard2", PlayerPrefs.GetInt("sira_blueguard"));
        PlayerPrefs.SetInt("sira_redpivot2", PlayerPrefs.GetInt("sira_redpivot"));
        PlayerPrefs.SetInt("sira_redguard2", PlayerPrefs.GetInt("sira_redguard"));


        blueCustPanel.SetActive(true);
        TweenAlpha.Begin(blueCustPanel, 0.1f, 1, 0);
        GameObject.Find("MainObj").GetComponent<Customization>().openCustomize();
        _1playerStartButton.SetActive(false);
        _2playersStartButton.SetActive(true);


        // The mode flags are set now, before customization closes. Any other code that checks
        // _cpuvscpumode while the panel is open already sees CPU-versus-CPU mode.
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._cpuvscpumode = true;



    }


    /// <summary>
    /// Opens the tournament chooser and sets tournamentOpenFlag. While is_in_tournament is nonzero,
    /// only the cup matching whichTournament (1 to 3) gets its collider and full alpha; the other
    /// two are disabled at alpha 0.3. Outside a tournament all three are enabled at alpha 1. Each
    /// cup keeps its own RGB; only the alpha changes.
    /// </summary>
    public void playerTournamentMode()
    {
        tournamentPanel.SetActive(true);
        // GameObject.Find returns only active objects, so this lookup needs chooseTournamentPanel
        // to be active; tournamentPanel is activated first.
        TweenAlpha.Begin(GameObject.Find("chooseTournamentPanel"), 0.1f, 1, 0);
        GameObject.Find("MainObj").GetComponent<MainScript>().tournamentOpenFlag = true;
        // When is_in_tournament is nonzero and whichTournament is not 1, 2 or 3, no branch runs,
        // and the cups keep their colliders and colours from before.
        if (PlayerPrefs.GetInt("is_in_tournament") != 0)
        {

            if (PlayerPrefs.GetInt("whichTournament") == 1)
            {
                GameObject.Find("MainObj").GetComponent<MainScript>().cup1.GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("MainObj").GetComponent<MainScript>().cup1.GetComponent<UISprite>().color = new Vector4(0.80784315f, 0.80784315f, 0.80784315f, 1);

                GameObject.Find("MainObj").GetComponent<MainScript>().cup2.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("MainObj").GetComponent<MainScript>().cup2.GetComponent<UISprite>().color = new Vector4(0.8980392f, 0.17254902f, 0.17254902f, 0.3f);

                GameObject.Find("MainObj").GetComponent<MainScript>().cup3.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("MainObj").GetComponent<MainScript>().cup3.GetComponent<UISprite>().color = new Vector4(1, 0.80784315f, 0, 0.3f);


            }
            else if (PlayerPrefs.GetInt("whichTournament") == 2)
            {

                GameObject.Find("MainObj").GetComponent<MainScript>().cup1.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("MainObj").GetComponent<MainScript>().cup1.GetComponent<UISprite>().color = new Vector4(0.80784315f, 0.80784315f, 0.80784315f, 0.3f);

                GameObject.Find("MainObj").GetComponent<MainScript>().cup2.GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("MainObj").GetComponent<MainScript>().cup2.GetComponent<UISprite>().color = new Vector4(0.8980392f, 0.17254902f, 0.17254902f, 1);

                GameObject.Find("MainObj").GetComponent<MainScript>().cup3.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("MainObj").GetComponent<MainScript>().cup3.GetComponent<UISprite>().color = new Vector4(1, 0.80784315f, 0, 0.3f);
            }
            else if (PlayerPrefs.GetInt("whichTournament") == 3)
            {
                GameObject.Find("MainObj").GetComponent<MainScript>().cup1.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("MainObj").GetComponent<MainScript>().cup1.GetComponent<UISprite>().color = new Vector4(0.80784315f, 0.80784315f, 0.80784315f, 0.3f);

                GameObject.Find("MainObj").GetComponent<MainScript>().cup2.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("MainObj").GetComponent<MainScript>().cup2.GetComponent<UISprite>().color = new Vector4(0.8980392f, 0.17254902f, 0.17254902f, 0.3f);

                GameObject.Find("MainObj").GetComponent<MainScript>().cup3.GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("MainObj").GetComponent<MainScript>().cup3.GetComponent<UISprite>().color = new Vector4(1, 0.80784315f, 0, 1);
            }





        }
        else
        {

            GameObject.Find("MainObj").GetComponent<MainScript>().cup1.GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("MainObj").GetComponent<MainScript>().cup1.GetComponent<UISprite>().color = new Vector4(0.80784315f, 0.80784315f, 0.80784315f, 1);

            GameObject.Find("MainObj").GetComponent<MainScript>().cup2.GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("MainObj").GetComponent<MainScript>().cup2.GetComponent<UISprite>().color = new Vector4(0.8980392f, 0.17254902f, 0.17254902f, 1);

            GameObject.Find("MainObj").GetComponent<MainScript>().cup3.GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("MainObj").GetComponent<MainScript>().cup3.GetComponent<UISprite>().color = new Vector4(1, 0.80784315f, 0, 1);
        }
    }

    /// <summary>
    /// Fades the chooser to alpha 0 over 0.1 s and clears tournamentOpenFlag at once.
    /// tournamentPanel is switched off after the fade by panelDeaktif.
    /// </summary>
    public void closeTournamentModeScreen()
    {
        // Started by string name with one argument, which the string overload of StartCoroutine
        // allows.
        StartCoroutine("panelDeaktif", tournamentPanel);
        TweenAlpha.Begin(GameObject.Find("chooseTournamentPanel"), 0.1f, 0, 0);

        GameObject.Find("MainObj").GetComponent<MainScript>().tournamentOpenFlag = false;

    }

    /// <summary>
    /// Waits 0.1 s, the same length as the fade, and then deactivates the given object, so the fade
    /// can play before the object is switched off.
    /// </summary>
    IEnumerator panelDeaktif(GameObject g)
    {
        yield return new WaitForSeconds(0.1f);
        g.SetActive(false);

    }

    /// <summary>
    /// Hides the menu buttons, brings in the penalty layout and sets _penaltymode. _cpuvscpumode
    /// and cpuMode are not touched and keep their earlier values.
    /// </summary>
    public void penaltyMode()
    {
        TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0, 0);

        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().penaltyMode_oneButtonIn();
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = true;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
    }

    /// <summary>
    /// Fades the menu buttons back in and clears the three human mode flags. _cpuvscpumode and
    /// cpuMode are not cleared, so after a CPU-versus-CPU match a later twoPlayersgo still goes to
    /// cpuvscpuPlayersgo until something else resets the flag.
    /// </summary>
    public void turnToMainMenu()
    {
        TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 1, 0);

        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
    }

    /// <summary>
    /// m must be set before goldSpriteTurner reads it. The coroutine's first yield puts that read
    /// after this assignment.
    /// </summary>
    void Start()
    {
        m = GameObject.Find("MainObj").gameObject.GetComponent<MainScript>();
        StartCoroutine(goldSpriteTurner());
    }

    /// <summary>
    /// Each run waits for the end of the frame. If neither _1player nor _2players is set, it steps
    /// all seven sprites through frames gold1 to gold8 at 0.1 s each, an 0.8 s cycle, and then
    /// starts a fresh copy of itself. During a match the body is skipped, so the loop only checks
    /// once per frame until the flags clear again.
    /// </summary>
    IEnumerator goldSpriteTurner()
    {
        // Without this wait, a skipped body would start the next copy in the same call. Each copy
        // would run straight into starting another, and the chain would never yield.
        yield return new WaitForEndOfFrame();

        float animTime = 0.1f;
        // Checked once per cycle, so a mode change part-way through takes effect only after gold8
        // has shown.
        if (m._1player == false && m._2players == false)
        {
            goldSpriteObj.gameObject.GetComponent<UISprite>().spriteName = "gold1";
            goldSpriteObj2.gameObject.GetComponent<UISprite>().spriteName = "gold1";
            goldSpriteObj3.gameObject.GetComponent<UISprite>().spriteName = "gold1";
            goldSpriteObj4.gameObject.GetComponent<UISprite>().spriteName = "gold1";
            goldSpriteObj5.gameObject.GetComponent<UISprite>().spriteName = "gold1";
            goldSpriteObj6.gameObject.GetComponent<UISprite>().spriteName = "gold1";
            goldSpriteObj7.gameObject.GetComponent<UISprite>().spriteName = "gold1";
            yield return new WaitForSeconds(animTime);

            goldSpriteObj.gameObject.GetComponent<UISprite>().spriteName = "gold2";
            goldSpriteObj2.gameObject.GetComponent<UISprite>().spriteName = "gold2";
            goldSpriteObj3.gameObject.GetComponent<UISprite>().spriteName = "gold2";
            goldSpriteObj4.gameObject.GetComponent<UISprite>().spriteName = "gold2";
            goldSpriteObj5.gameObject.GetComponent<UISprite>().spriteName = "gold2";
            goldSpriteObj6.gameObject.GetComponent<UISprite>().spriteName = "gold2";
            goldSpriteObj7.gameObject.GetComponent<UISprite>().spriteName = "gold2";
            yield return new WaitForSeconds(animTime);

            goldSpriteObj.gameObject.GetComponent<UISprite>().spriteName = "gold3";
            goldSpriteObj2.gameObject.GetComponent<UISprite>().spriteName = "gold3";
            goldSpriteObj3.gameObject.GetComponent<UISprite>().spriteName = "gold3";
            goldSpriteObj4.gameObject.GetComponent<UISprite>().spriteName = "gold3";
            goldSpriteObj5.gameObject.GetComponent<UISprite>().spriteName = "gold3";
            goldSpriteObj6.gameObject.GetComponent<UISprite>().spriteName = "gold3";
            goldSpriteObj7.gameObject.GetComponent<UISprite>().spriteName = "gold3";

            yield return new WaitForSeconds(animTime);

            goldSpriteObj.gameObject.GetComponent<UISprite>().spriteName = "gold4";
            goldSpriteObj2.gameObject.GetComponent<UISprite>().spriteName = "gold4";
            goldSpriteObj3.gameObject.GetComponent<UISprite>().spriteName = "gold4";
            goldSpriteObj4.gameObject.GetComponent<UISprite>().spriteName = "gold4";
            goldSpriteObj5.gameObject.GetComponent<UISprite>().spriteName = "gold4";
            goldSpriteObj6.gameObject.GetComponent<UISprite>().spriteName = "gold4";
            goldSpriteObj7.gameObject.GetComponent<UISprite>().spriteName = "gold4";
            yield return new WaitForSeconds(animTime);
            goldSpriteObj.gameObject.GetComponent<UISprite>().spriteName = "gold5";
            goldSpriteObj2.gameObject.GetComponent<UISprite>().spriteName = "gold5";
            goldSpriteObj3.gameObject.GetComponent<UISprite>().spriteName = "gold5";
            goldSpriteObj4.gameObject.GetComponent<UISprite>().spriteName = "gold5";
            goldSpriteObj5.gameObject.GetComponent<UISprite>().spriteName = "gold5";
            goldSpriteObj6.gameObject.GetComponent<UISprite>().spriteName = "gold5";
            goldSpriteObj7.gameObject.GetComponent<UISprite>().spriteName = "gold5";
            yield return new WaitForSeconds(animTime);
            goldSpriteObj.gameObject.GetComponent<UISprite>().spriteName = "gold6";
            goldSpriteObj2.gameObject.GetComponent<UISprite>().spriteName = "gold6";
            goldSpriteObj3.gameObject.GetComponent<UISprite>().spriteName = "gold6";
            goldSpriteObj4.gameObject.GetComponent<UISprite>().spriteName = "gold6";
            goldSpriteObj5.gameObject.GetComponent<UISprite>().spriteName = "gold6";
            goldSpriteObj6.gameObject.GetComponent<UISprite>().spriteName = "gold6";
            goldSpriteObj7.gameObject.GetComponent<UISprite>().spriteName = "gold6";

            yield return new WaitForSeconds(animTime);
            goldSpriteObj.gameObject.GetComponent<UISprite>().spriteName = "gold7";
            goldSpriteObj2.gameObject.GetComponent<UISprite>().spriteName = "gold7";
            goldSpriteObj3.gameObject.GetComponent<UISprite>().spriteName = "gold7";
            goldSpriteObj4.gameObject.GetComponent<UISprite>().spriteName = "gold7";
            goldSpriteObj5.gameObject.GetComponent<UISprite>().spriteName = "gold7";
            goldSpriteObj6.gameObject.GetComponent<UISprite>().spriteName = "gold7";
            goldSpriteObj7.gameObject.GetComponent<UISprite>().spriteName = "gold7";
            yield return new WaitForSeconds(animTime);
            goldSpriteObj.gameObject.GetComponent<UISprite>().spriteName = "gold8";
            goldSpriteObj2.gameObject.GetComponent<UISprite>().spriteName = "gold8";
            goldSpriteObj3.gameObject.GetComponent<UISprite>().spriteName = "gold8";
            goldSpriteObj4.gameObject.GetComponent<UISprite>().spriteName = "gold8";
            goldSpriteObj5.gameObject.GetComponent<UISprite>().spriteName = "gold8";
            goldSpriteObj6.gameObject.GetComponent<UISprite>().spriteName = "gold8";
            goldSpriteObj7.gameObject.GetComponent<UISprite>().spriteName = "gold8";
            // This last wait keeps gold8 on screen for a full frame time before the next cycle
            // shows gold1.
            yield return new WaitForSeconds(animTime);
        }


        // Each cycle is a new coroutine started with the IEnumerator overload, so StopCoroutine by
        // name cannot stop the loop. Disabling this behaviour stops it, and nothing in this class
        // starts it again after that.
        StartCoroutine(goldSpriteTurner());





    }


}
