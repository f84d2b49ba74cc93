/*
 * Plays the computer side of a one-button kicking match by pressing and releasing the kick buttons
 * on PlayerButtonControls with random timing. There are two parallel channels: the plain-named
 * members mostly drive the red button, and the members ending in an underscore drive the blue
 * button when MainScript also reports CPU-versus-CPU mode. Each channel stays idle while its
 * start-wait flag is true. A start sequence (startDelay, startDelay_ or the defence_FirstRedAttack
 * chain) fires one opening kick and clears that flag later, and after that Update starts kickFunc
 * cycles whenever the cooldown allows. resetVariables stops the sequences, releases both buttons
 * and re-arms the flags for the next round.
 */
using UnityEngine;
using System.Collections;

public class Player_AI : MonoBehaviour {

	/// <summary>
	/// True when a new kickFunc cycle may begin. kickFunc clears it on entry and sets it again 1 to
	/// 2.5 seconds after its release.
	/// </summary>
	bool canKick;
	/// <summary>
	/// Cooldown for the close-range restart in Update. It is cleared when the two second players
	/// come within 1.5 units, and canKick2Changer sets it again 0.4 to 1 second later.
	/// </summary>
	bool canKick2;
	/// <summary>
	/// Copy of MainScript.cpuMode, refreshed every frame in Update.
	/// </summary>
	bool cpuFlag;
	private Transform ballPoint;
	private GameObject bluePlayer2,redPlayer2;	
	#region SCRIPTLERI TUTMAK ICIN
	private MainScript m;
	#endregion
	/// <summary>
	/// Blocks every kick from Update while true. Only a start sequence clears it, and
	/// resetVariables sets it again.
	/// </summary>
	bool startWaitFlag=true;
	
	
	
	/// <summary>
	/// These three mirror canKick, canKick2 and startWaitFlag for the blue channel used in
	/// CPU-versus-CPU mode.
	/// </summary>
	bool canKick_;
	bool canKick2_;
	bool startWaitFlag_=true;
	/// <summary>
	/// While false, the offline branch of kickFunc and kickFunc_ skips the press but still releases
	/// and runs its cooldown.
	/// </summary>
	public bool canJumpNow_ExternalFactor=true;
	
	void Start () {                       
		

		canKick=true;
		canKick2=true;
		
		canKick_=true;
		canKick2_=true;
		canJumpNow_ExternalFactor=true;

		// Both second players must exist under these exact names, because their distance decides
		// the close-range case in Update.
		bluePlayer2=GameObject.Find("BluePlayer2").gameObject;
		redPlayer2=GameObject.Find("RedPlayer2").gameObject;

		startWaitFlag=true;
		startWaitFlag_=true;
		#region SCRIPTLERI TUTMAK ICIN
		// m keeps the MainScript on MainObj. The kick cycles read its macBittimi flag, and the
		// start sequences read its sira_Red flag.
		m=GameObject.Find("MainObj").GetComponent<MainScript>();
		#endregion

	}

	/// <summary>
	/// StopCoroutine with a name stops only coroutines started with that same name, which is how
	/// every coroutine here is started. kickFunc and kickFunc_ are not in this list, so a cycle
	/// already running still completes its release and cooldown.
	/// </summary>
	public void resetVariables(){
		StopCoroutine("startDelay");
		StopCoroutine("defence_FirstRedAttackNum");
		StopCoroutine("AI_TurnNormalMode");
		StopCoroutine("firstkickFunc");
		
		StopCoroutine("startDelay_");
		StopCoroutine("defence_FirstRedAttackNum_");
		StopCoroutine("AI_TurnNormalMode_");
		StopCoroutine("firstkickFunc_");
		
		// Releases both kick buttons so that no hold left by a stopped sequence stays pressed.
		GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
		GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
		GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
		GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
		
		
		// Restores the opening state: kicks are allowed again, but the start-wait flags block them
		// until a start sequence runs.
		canKick=true;
		canKick2=true;
		startWaitFlag=true;
		
		canKick_=true;
		canKick2_=true;
		startWaitFlag_=true;
	}
	
	IEnumerator canKick2Changer(){
		// A random gap of 0.4 to 1 second before the close-range restart may fire again.
		float cooldown=Random.Range(0.4f,1f);
		yield return new WaitForSeconds(cooldown);
		canKick2=true;
	}
	IEnumerator canKick2Changer_(){
		float cooldown=Random.Range(0.4f,1f);
		yield return new WaitForSeconds(cooldown);
		canKick2_=true;
	}
	
	
	
	void Update () {                      
		
		// Read every frame, so switching CPU mode off in MainScript stops new cycles at once,
		// while coroutines already running continue.
		cpuFlag=GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode;
		
		if(cpuFlag){
			// The close-range case comes first. When canKick2 is set, it restarts the kick at once
			// and ignores the canKick cooldown. Otherwise a cycle starts only when canKick is
			// true. Because kickFunc clears canKick before its first yield, later frames do not
			// start a second cycle.
			if(Vector2.Distance(redPlayer2.gameObject.transform.position,bluePlayer2.gameObject.transform.position)<1.5f && canKick2 && !startWaitFlag){
				StartCoroutine("canKick2Changer");
				canKick2=false;
				// kickFunc sets canKick=false at its start, so stopping it mid-cycle would leave
				// canKick false and the CPU would never kick again. Starting it again at once lets
				// the new cycle set it back.
				StopCoroutine("kickFunc");
				canKick=true;
				StartCoroutine("kickFunc");
			}else if(cpuFlag && canKick && !startWaitFlag){
				StartCoroutine("kickFunc");
			}
		}
		
		
		// Same logic for the blue channel, which runs only when CPU-versus-CPU mode is on as well.
		if(cpuFlag && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._cpuvscpumode){
			
			if(Vector2.Distance(redPlayer2.gameObject.transform.position,bluePlayer2.gameObject.transform.position)<1.5f && canKick2_ && !startWaitFlag_){
				Debug.Log("yakin");
				StartCoroutine("canKick2Changer_");
				canKick2_=false;
				StopCoroutine("kickFunc_");
				canKick_=true;
				StartCoroutine("kickFunc_");
			}else if(cpuFlag && canKick_ && !startWaitFlag_){
				StartCoroutine("kickFunc_");
			}
			
		}
		
	}
	
	IEnumerator kickFunc(){
		canKick=false;
		// Offline the red button is pressed, and both tournament values lead to the same press.
		// Any other value of isThisTournamentMatch presses nothing.
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {			
			if (PlayerPrefs.GetInt ("isThisTournamentMatch") == 0) {
				if(canJumpNow_ExternalFactor){
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickHold ();
				}
			} else if (PlayerPrefs.GetInt ("isThisTournamentMatch") == 1) {				
				if(canJumpNow_ExternalFactor){
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickHold ();
				}
			}			
		} else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1) {
			// Online, the kick is pressed only once the connection status reads NetVerified, and
			// it uses the button for the opponent's side (currentSide 0 plays red, so blue).
			if (PlayerPrefs.GetString ("netStatus_") == "NetVerified") {
				if (PlayerPrefs.GetInt ("currentSide") == 0) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
				} else if (PlayerPrefs.GetInt ("currentSide") == 1) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickHold ();
				}
			}
		}
		// The hold lasts a random 0.1 to 0.4 seconds before the release. Offline the release
		// happens even when the press was skipped.
		float t=Random.Range(0.1f,0.4f);
		yield return new WaitForSeconds(t);
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {
			GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease ();
		} else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1) {
			if (PlayerPrefs.GetString ("netStatus_") == "NetVerified") {
				if (PlayerPrefs.GetInt ("currentSide") == 0) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease ();
				} else if (PlayerPrefs.GetInt ("currentSide") == 1) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease ();
				}
			}
		}

		// Once macBittimi is true, both buttons are released, whichever side this cycle pressed.
		if(m.macBittimi){
			GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease();
			GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease();
		}

		
		// A cooldown of 1 to 2.5 seconds, so a full cycle spans about 1.1 to 2.9 seconds between
		// presses.
		t=Random.Range(1f,2.5f);
		yield return new WaitForSeconds(t);
		canKick=true;
	}

	/// <summary>
	/// Blue-channel twin of kickFunc. Offline it holds the blue button, and online it picks the
	/// button by currentSide exactly as kickFunc does.
	/// </summary>
	IEnumerator kickFunc_(){
		
		canKick_=false;
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {			
			if (PlayerPrefs.GetInt ("isThisTournamentMatch") == 0) {
				if(canJumpNow_ExternalFactor){
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
				}
			} else if (PlayerPrefs.GetInt ("isThisTournamentMatch") == 1) {				
				if(canJumpNow_ExternalFactor){
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
				}
			}			
		} else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1) {
			if (PlayerPrefs.GetString ("netStatus_") == "NetVerified") {
				if (PlayerPrefs.GetInt ("currentSide") == 0) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
				} else if (PlayerPrefs.GetInt ("currentSide") == 1) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickHold ();
				}
			}
		}
		float t=Random.Range(0.1f,0.4f);
		yield return new WaitForSeconds(t);
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {
			GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease ();
		} else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1) {
			if (PlayerPrefs.GetString ("netStatus_") == "NetVerified") {
				if (PlayerPrefs.GetInt ("currentSide") == 0) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease ();
				} else if (PlayerPrefs.GetInt ("currentSide") == 1) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease ();
				}
			}
		}

		if(m.macBittimi){
		GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease();
		GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease();
		}

		t=Random.Range(1f,2.5f);
		yield return new WaitForSeconds(t);
		canKick_=true;
	}


	/// <summary>
	/// One press and release with the same 0.1 to 0.4 second hold as kickFunc. It touches no
	/// cooldown flag and skips the canJumpNow_ExternalFactor check, so it runs even while the
	/// start-wait flag still blocks Update.
	/// </summary>
	IEnumerator firstkickFunc(){
		
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {
			GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickHold ();
		} else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1) {
			if (PlayerPrefs.GetString ("netStatus_") == "NetVerified") {
				if (PlayerPrefs.GetInt ("currentSide") == 0) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
				} else if (PlayerPrefs.GetInt ("currentSide") == 1) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickHold ();
				}
			}
		}

		float t=Random.Range(0.1f,0.4f);
		yield return new WaitForSeconds(t);
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {
			GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease ();
		} else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1) {
			if (PlayerPrefs.GetString ("netStatus_") == "NetVerified") {
				if (PlayerPrefs.GetInt ("currentSide") == 0) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease ();
				} else if (PlayerPrefs.GetInt ("currentSide") == 1) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease ();
				}
			}
		}
	}

	/// <summary>
	/// Blue-channel version of firstkickFunc, pressing the blue button offline.
	/// </summary>
	IEnumerator firstkickFunc_(){
		
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {
			GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
		} else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1) {
			if (PlayerPrefs.GetString ("netStatus_") == "NetVerified") {
				if (PlayerPrefs.GetInt ("currentSide") == 0) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
				} else if (PlayerPrefs.GetInt ("currentSide") == 1) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickHold ();
				}
			}
		}
		
		float t=Random.Range(0.1f,0.4f);
		yield return new WaitForSeconds(t);
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {
			GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease ();
		} else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1) {
			if (PlayerPrefs.GetString ("netStatus_") == "NetVerified") {
				if (PlayerPrefs.GetInt ("currentSide") == 0) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease ();
				} else if (PlayerPrefs.GetInt ("currentSide") == 1) {
					GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease ();
				}
			}
		}
	}

	/// <summary>
	/// Does nothing when CPU mode is off, which leaves startWaitFlag true. Otherwise it fires the
	/// opening kick and unblocks Update 2.5 seconds later.
	/// </summary>
	IEnumerator AI_TurnNormalMode(){
		
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode){
			StartCoroutine("firstkickFunc");
			
			yield return new WaitForSeconds(2.5f);
			startWaitFlag=false;
			
		}
		
		
	}

	/// <summary>
	/// Needs both CPU mode and CPU-versus-CPU mode before firing the blue opening kick.
	/// </summary>
	IEnumerator AI_TurnNormalMode_(){
		
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._cpuvscpumode){
			StartCoroutine("firstkickFunc_");
			
			yield return new WaitForSeconds(2.5f);
			startWaitFlag_=false;
			
		}
		
		
	}

	/// <summary>
	/// Entry point for other scripts. After a random 0.32 to 0.42 second delay in
	/// defence_FirstRedAttackNum, it starts AI_TurnNormalMode.
	/// </summary>
	public void defence_FirstRedAttack(){
		print("defence_FirstRedAttack");
		StartCoroutine("defence_FirstRedAttackNum");
		
	}
	
	public void defence_FirstRedAttack_(){
		print("defence_FirstRedAttack_");
		StartCoroutine("defence_FirstRedAttackNum_");
		
	}

	public IEnumerator defence_FirstRedAttackNum(){
		print("defence_FirstRedAttackNum");
		yield return new WaitForSeconds(Random.Range(0.32f,0.42f));
		StartCoroutine("AI_TurnNormalMode");
	}

	public IEnumerator defence_FirstRedAttackNum_(){
		print("defence_FirstRedAttackNum_");
		yield return new WaitForSeconds(Random.Range(0.32f,0.42f));
		StartCoroutine("AI_TurnNormalMode_");
	}



	/// <summary>
	/// Red-channel opening sequence. After one frame it stops any running kickFunc. In CPU mode it
	/// then waits 3 seconds when sira_Red is false, or 2.2 seconds when sira_Red is true, and runs
	/// a tap and hold on the red button unless currentSide is 1.
	/// </summary>
	IEnumerator startDelay(float t){
		yield return new WaitForEndOfFrame();
		StopCoroutine("kickFunc");
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode){
		if(!m.sira_Red){
			yield return new WaitForSeconds(3f);
			print("first kick HERE 1");

		}else if(m.sira_Red){
        print("first kick HERE 2");
			yield return new WaitForSeconds(2.2f);
        if(PlayerPrefs.GetInt("currentSide")!=1) {
            // A tap (hold, one frame, release) comes first, then a hold kept through the next
            // second. Offline, firstkickFunc starts right after and presses and releases red,
            // which ends this hold.
            GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickHold();
            yield return new WaitForEndOfFrame();
            GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();

            yield return new WaitForSeconds(0.5f);
            GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickHold();
            yield return new WaitForSeconds(1f);
        }

}
}
		// Whichever branch ran, CPU mode then gets the opening kick, and startWaitFlag clears 2.5
		// seconds later. For example, with sira_Red false that is 3 + 2.5 = 5.5 seconds after the
		// call.
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode){
			StartCoroutine("firstkickFunc");
			

			yield return new WaitForSeconds(2.5f);
			startWaitFlag=false;
			
		}
		
		
	}

	/// <summary>
	/// Blue-channel opening sequence, run only in CPU-versus-CPU mode. It taps and then holds for 1
	/// second the red button when sira_Red is false, or the blue button when it is true, releasing
	/// each time. The blue case adds a further 3 second wait.
	/// </summary>
	IEnumerator startDelay_(float t){
		
		
		StopCoroutine("kickFunc_");
		if(!m.sira_Red && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._cpuvscpumode){
			
			yield return new WaitForSeconds(2.2f);
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickHold();
			yield return new WaitForEndOfFrame();
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
			
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickHold();
			yield return new WaitForSeconds(1f);
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
		}
		
		if(m.sira_Red && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._cpuvscpumode){
			yield return new WaitForSeconds(2.2f);
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
			yield return new WaitForEndOfFrame();
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
			
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
			yield return new WaitForSeconds(1f);
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
			yield return new WaitForSeconds(3f);
		}
		
		
		// Fires the blue opening kick, and startWaitFlag_ clears 1.5 seconds later. With sira_Red
		// false that is 2.2 + 0.5 + 1 + 1.5 = 5.2 seconds plus one frame after the call.
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._cpuvscpumode){
			StartCoroutine("firstkickFunc_");
			

			yield return new WaitForSeconds(1.5f);
			startWaitFlag_=false;
			
		}
		
		
	}


	

	
	
	

}
