/*
 * Turns this object's entry into tagged trigger volumes into goal or out-of-play events on the
 * MainScript found on "MainObj". A goal needs canGoal and canAutTrig true, gameEndFlag false and
 * goalEnable true on this object's ballStart; out-of-play needs the same except the gameEndFlag
 * check. The MainScript coroutines are started by this component, so Unity stops them if this
 * object is deactivated or destroyed. After a goal the camera shakes and Player_AI jumping is held
 * off for 1.55 s.
 */
using UnityEngine;
using System.Collections;

public class goalScript : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        // red gol //
        if (other.gameObject.tag == "redGoalTrigger" && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canGoal && !GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().gameEndFlag && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canAutTrig && GetComponent<ballStart>().goalEnable){
            // The red goal trigger credits blue, starting blueGoal_InFunction; the blue trigger
            // starts redGoal_InFunction. StartCoroutine runs that coroutine up to its first yield
            // before goalFlagChangerTrigger is called.
            StartCoroutine(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().blueGoal_InFunction());
            GameObject.Find("Main Camera").gameObject.GetComponent<FPSDisplay>().ShakeCam();
            StartCoroutine(externalFactorChanger());
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().goalFlagChangerTrigger();
        }

		// blue gol //
		if (other.gameObject.tag == "blueGoalTrigger" && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canGoal && !GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().gameEndFlag && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canAutTrig && GetComponent<ballStart>().goalEnable){
            StartCoroutine(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().redGoal_InFunction());
            GameObject.Find("Main Camera").gameObject.GetComponent<FPSDisplay>().ShakeCam();
            StartCoroutine(externalFactorChanger());
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().goalFlagChangerTrigger();
		}

		// red aut atisi //
		if (other.gameObject.tag == "redAutTrigger" && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canAutTrig && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canGoal && GetComponent<ballStart>().goalEnable){
            StartCoroutine(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().redAut_InFunction());
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().autFlagChangerTrigger();
        }

        // blue aut atisi //
        if (other.gameObject.tag == "blueAutTrigger" && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canAutTrig && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canGoal && GetComponent<ballStart>().goalEnable){
            StartCoroutine(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().blueAut_InFunction());
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().autFlagChangerTrigger();
        }
    }

    IEnumerator externalFactorChanger()
    {
        // The Player_AI is looked up again after the wait, so the flag is restored on whatever
        // "PluginDeposu" object exists at that moment.
        GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().canJumpNow_ExternalFactor = false;
        yield return new WaitForSeconds(1.55f);
        GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().canJumpNow_ExternalFactor = true;
    }

}
