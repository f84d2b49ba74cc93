/*
 * Turns a lower-arm hit on a tagged head into a knockdown and a goal for the other side. This
 * happens only when that side's shield is off, MainScript's canGoal is true and gameEndFlag is
 * false. It then knocks the player down, raises a five-second shield, starts the opposing goal
 * coroutine, attaches smoke to the head, spawns a random hit particle and shakes the camera.
 */
using UnityEngine;
using System.Collections;

public class yumrukScript : MonoBehaviour {

	public GameObject blue2;
	public GameObject red2;

	public GameObject blue2head;
	public GameObject red2head;

	/// <summary>
	/// While true, hits on that side's head are ignored. Only blueProtect and redProtect set these
	/// flags, and each clears its own after five seconds.
	/// </summary>
	public bool blueShield;
	public bool redShield;

	public GameObject smokeObj;

	/// <summary>
	/// Random.Range with integer bounds excludes the upper bound, so with three entries the index
	/// is 0, 1 or 2; the array needs at least one entry.
	/// </summary>
	public GameObject[] hitParticleObjs;

	void Awake () {

		// Found by name in Awake, which replaces any Inspector value; the head fields are not
		// looked up here.
		blue2 = GameObject.Find ("BluePlayer2");
		red2 = GameObject.Find ("RedPlayer2");

		blueShield = false;
		redShield = false;
	}

	void Start () {
	}

	void Update () {

	}

	public IEnumerator blueProtect()
	{
		print ("Blue Shield Açıldı.");
		blueShield = true;
		yield return new WaitForSeconds (5f);
		blueShield = false;
		print ("Blue Shield Kapandı.");
	}

	public IEnumerator redProtect()
	{
		print ("Red Shield Açıldı.");
		redShield = true;
		yield return new WaitForSeconds (5f);
		redShield = false;
		print ("Red Shield Kapandı.");
	}

	void OnCollisionEnter(Collision col)
	{
		if (this.gameObject.tag == "blue2Head") {
			if (col.gameObject.name == "LowerArm_Right_jnt" || col.gameObject.name == "LowerArm_Left_jnt") {
				if (blueShield == false) {
					if (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal == true) {
						if (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().gameEndFlag == false) {


							print ("Blue yere düş");

							blue2.GetComponent<PlayerController2> ().yikilFunc ();
							// The shield check above blocks new hits while blueShield is true, so
							// this coroutine cannot be started again while a shield is running.
							StartCoroutine ("blueProtect");

							// Hitting the blue head scores for red. The goal coroutine runs on
							// this component, not on MainScript.
							StartCoroutine (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().redGoal_InFunction ());

							GameObject smoke = Instantiate (smokeObj, blue2head.transform.position, Quaternion.identity) as GameObject;
							smoke.SetActive (true);
							// Parented so the smoke follows the head, then lifted 0.25 units above
							// the head's position.
							smoke.transform.parent = blue2head.transform;
							smoke.transform.position += new Vector3 (0, 0.25f, 0);

							GameObject hitParticle = Instantiate (hitParticleObjs [Random.Range (0, hitParticleObjs.Length)], col.contacts [0].point, Quaternion.identity) as GameObject;
							hitParticle.SetActive (true);

							GameObject.Find ("Main Camera").gameObject.GetComponent<FPSDisplay> ().ShakeCam ();
						}
					}
				}
			}
		} else if (this.gameObject.tag == "red2Head") {
			if (col.gameObject.name == "LowerArm_Right_jnt" || col.gameObject.name == "LowerArm_Left_jnt") {
				if (redShield == false) {
					if (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal == true) {
						if (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().gameEndFlag == false) {


							print ("Red yere düş");

							red2.GetComponent<PlayerController2> ().yikilFunc ();
							StartCoroutine ("redProtect");

							StartCoroutine (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().blueGoal_InFunction ());

							GameObject smoke = Instantiate (smokeObj, red2head.transform.position, Quaternion.identity) as GameObject;
							smoke.SetActive (true);
							smoke.transform.parent = red2head.transform;
							smoke.transform.position += new Vector3 (0, 0.25f, 0);

							GameObject hitParticle = Instantiate (hitParticleObjs [Random.Range (0, hitParticleObjs.Length)], col.contacts [0].point, Quaternion.identity) as GameObject;
							hitParticle.SetActive (true);

							GameObject.Find ("Main Camera").gameObject.GetComponent<FPSDisplay> ().ShakeCam ();
						}
					}
				}
			}
		}
	}
}
