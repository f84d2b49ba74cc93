/*
 * Handles a power-up pickup touched by the ball. When the object named SoccerBall enters this
 * trigger, it plays a pickup sound and spawns a copy of MainScript's takenObj at the ball. It then
 * picks an effect on the ball's powerUps_ component from this object's colour group and its exact
 * GameObject name. Player effects use u.lastHit to choose a side index, and the pickup destroys
 * itself once its effect is applied. Start must have cached m and u before any trigger fires.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using DG;
using DG.Tweening;
public class powerUps_Taken : MonoBehaviour
{

	/// <summary>
	/// Cached in Start from the objects named MainObj and SoccerBall; if either object is absent,
	/// GameObject.Find returns null and the GetComponent call throws.
	/// </summary>
	MainScript m;
	powerUps_ u;

	/// <summary>
	/// Colour group set in the Inspector. Only the exact, case-sensitive values "yellow", "green"
	/// and "red" select an effect.
	/// </summary>
	public string thisPowerUp;

	void Start ()
	{

		m = GameObject.Find ("MainObj").GetComponent<MainScript> ();
		u = GameObject.Find ("SoccerBall").gameObject.GetComponent<powerUps_> ();

	}

	void Update ()
	{
	}

	void OnTriggerEnter (Collider coll)
	{


		// Only the ball triggers a pickup. The sound and the taken effect below run before any
		// name check, so they play even when no branch matches this object's name.
		if (coll.gameObject.name == "SoccerBall") {

			print ("Ball triggered to powerup.");
			GameObject.FindWithTag ("effectSource").GetComponent<effectController> ().playPopTake ();

			// Spawned at the ball's position rather than the pickup's; SetActive(true) makes the
			// copy active whatever the state of the takenObj template.
			GameObject takenEffect = Instantiate (m.takenObj, coll.gameObject.transform.position, Quaternion.identity) as GameObject;
			takenEffect.SetActive (true);


			// Yellow pickups change the ball itself, so lastHit is not consulted. A yellow object
			// whose name matches neither case stays in the scene.
			if (thisPowerUp == "yellow") {
				if(this.gameObject.name == "YELLOWpowerupballBiggerObj")
				{

					u.ballBig ();


					Destroy (gameObject);
				}
				if(this.gameObject.name == "YELLOWpowerupballSmallerObj")
				{
					u.ballSmall ();

					Destroy (gameObject);
				}
            }
            else if (thisPowerUp == "green")
            {
				// Green and red pickups share one mapping. Names with Own or no side act on the
				// last hitter: lastHit "red" gives 0 and "blue" gives 1. Names with Opp act on the
				// other index. Any other lastHit applies nothing, but the pickup is still
				// destroyed.
				if(this.gameObject.name == "GREENpowerupHeadOwnIncrease")
                {
                    if (u.lastHit == "red")
                    {
                        u.PlayerHeadIncrease(0);
                    } else if (u.lastHit == "blue") {
						u.PlayerHeadIncrease(1);
					} else {

					}

                    Destroy(gameObject);
                }
				if(this.gameObject.name == "GREENpowerupHeadOppDecrease")
                {
                    // Example: lastHit "red" passes 1 here, so the head of side 1 shrinks; "blue"
                    // passes 0.
                    if (u.lastHit == "red") {
						u.PlayerHeadDecrease(1);
					} else if (u.lastHit == "blue") {
						u.PlayerHeadDecrease(0);
					} else {

					}

                    Destroy(gameObject);
                }
				if(this.gameObject.name == "GREENpowerupPlayerJumpIncrease")
                {
                    if (u.lastHit == "red") {
						u.PlayerJumpIncrease(0);
					} else if (u.lastHit == "blue") {
						u.PlayerJumpIncrease(1);
					} else {

					}

                    Destroy(gameObject);
                }
				if(this.gameObject.name == "GREENpowerupPlayerOppFreeze")
                {
                    if (u.lastHit == "red") {
						u.PlayerFreeze(1);
					} else if (u.lastHit == "blue") {
						u.PlayerFreeze(0);
					} else {

					}
						
                    Destroy(gameObject);
                }
				// GREENpowerupBasketSmaller and GREENpowerupBasketOwnDecrease make the same call,
				// PlayerBasketDecrease on the last hitter's index.
				if(this.gameObject.name == "GREENpowerupBasketSmaller")
                {
                    if (u.lastHit == "red") {
						u.PlayerBasketDecrease(0);
					} else if (u.lastHit == "blue") {
						u.PlayerBasketDecrease(1);
					} else {

					}
						
                    Destroy(gameObject);
                }
				if(this.gameObject.name == "GREENpowerupBasketOwnDecrease")
                {
                    if (u.lastHit == "red") {
						u.PlayerBasketDecrease(0);
					} else if (u.lastHit == "blue") {
						u.PlayerBasketDecrease(1);
					} else {

					}

                    Destroy(gameObject);
                }
				if(this.gameObject.name == "GREENpowerupBasketOppIncrease")
                {
                    if (u.lastHit == "red") {
						u.PlayerBasketIncrease(1);
					} else if (u.lastHit == "blue") {
						u.PlayerBasketIncrease(0);
					} else {

					}

                    Destroy(gameObject);
                }
            }
            else if (thisPowerUp == "red")
            {
				if(this.gameObject.name == "REDpowerupHeadOppIncrease")
                {
                    if (u.lastHit == "red") {
						u.PlayerHeadIncrease(1);
					} else if (u.lastHit == "blue") {
						u.PlayerHeadIncrease(0);
					} else {

					}

                    Destroy(gameObject);
                }
				if(this.gameObject.name == "REDpowerupHeadOwnDecrease")
                {
                    if (u.lastHit == "red") {
						u.PlayerHeadDecrease(0);
					} else if (u.lastHit == "blue") {
						u.PlayerHeadDecrease(1);
					} else {

					}

                    Destroy(gameObject);
                }
				if(this.gameObject.name == "REDpowerupPlayerJumpDecrease")
                {
                    if (u.lastHit == "red") {
						u.PlayerJumpDecrease(0);
					} else if (u.lastHit == "blue") {
						u.PlayerJumpDecrease(1);
					} else {

					}

                    Destroy(gameObject);
                }
				if(this.gameObject.name == "REDpowerupPlayerOwnFreeze")
                {
                    if (u.lastHit == "red") {
						u.PlayerFreeze(0);
					} else if (u.lastHit == "blue") {
						u.PlayerFreeze(1);
					} else {

					}

                    Destroy(gameObject);
                }
				// REDpowerupBasketBigger and REDpowerupBasketOwnIncrease make the same call,
				// PlayerBasketIncrease on the last hitter's index.
				if(this.gameObject.name == "REDpowerupBasketBigger")
                {
                    if (u.lastHit == "red") {
						u.PlayerBasketIncrease(0);
					} else if (u.lastHit == "blue") {
						u.PlayerBasketIncrease(1);
					} else {

					}

                    Destroy(gameObject);
                }
				if(this.gameObject.name == "REDpowerupBasketOppDecrease")
                {
                    if (u.lastHit == "red") {
						u.PlayerBasketDecrease(1);
					} else if (u.lastHit == "blue") {
						u.PlayerBasketDecrease(0);
					} else {

					}

                    Destroy(gameObject);
                }
				if(this.gameObject.name == "REDpowerupBasketOwnIncrease")
                {
                    if (u.lastHit == "red") {
						u.PlayerBasketIncrease(0);
					} else if (u.lastHit == "blue") {
						u.PlayerBasketIncrease(1);
					} else {

					}

                    Destroy(gameObject);
                }
            }
        }
    }
}
