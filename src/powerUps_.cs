using UnityEngine;
using System.Collections;

/// <summary>
/// On "SoccerBall": who touched the ball last, and the pickup effects that powerUps_Taken applies.
/// Player index 0 is the red team (RedPlayer1/2, redKale), 1 the blue team (BluePlayer1/2,
/// blueKale). Each effect lasts powerUpTime and then undoes itself; scales and jump factors are
/// divided back by the same factor, so effects that overlap also undo cleanly.
/// </summary>
public class powerUps_ : MonoBehaviour
{
	// "red" or "blue", written by ballStart on each touch.
	public string lastHit;

	float powerUpTime = 10f;
	float buyukFactor = 1.5f;
	float kucukFactor = 0.6f;

	MainScript m;

	void Start ()
	{
		m = GameObject.Find ("MainObj").GetComponent<MainScript> ();
	}

	GameObject[] takim (int player)
	{
		if (player == 0) {
			return new GameObject[] { GameObject.Find ("RedPlayer1"), GameObject.Find ("RedPlayer2") };
		}
		return new GameObject[] { GameObject.Find ("BluePlayer1"), GameObject.Find ("BluePlayer2") };
	}

	GameObject kale (int player)
	{
		if (player == 0) {
			return m.redKale;
		}
		return m.blueKale;
	}

	public void ballBig ()
	{
		StartCoroutine (olcekle (transform, buyukFactor));
	}

	public void ballSmall ()
	{
		StartCoroutine (olcekle (transform, kucukFactor));
	}

	public void PlayerHeadIncrease (int player)
	{
		kafalar (player, buyukFactor);
	}

	public void PlayerHeadDecrease (int player)
	{
		kafalar (player, kucukFactor);
	}

	void kafalar (int player, float factor)
	{
		GameObject[] p = takim (player);
		for (int i = 0; i < p.Length; i++) {
			StartCoroutine (olcekle (p [i].transform.FindChild ("Head_jnt"), factor));
		}
	}

	public void PlayerJumpIncrease (int player)
	{
		StartCoroutine (ziplama (player, buyukFactor));
	}

	public void PlayerJumpDecrease (int player)
	{
		StartCoroutine (ziplama (player, kucukFactor));
	}

	public void PlayerFreeze (int player)
	{
		StartCoroutine (dondur (player));
	}

	public void PlayerBasketIncrease (int player)
	{
		StartCoroutine (olcekle (kale (player).transform, buyukFactor));
	}

	public void PlayerBasketDecrease (int player)
	{
		StartCoroutine (olcekle (kale (player).transform, kucukFactor));
	}

	IEnumerator olcekle (Transform t, float factor)
	{
		t.localScale = t.localScale * factor;
		yield return new WaitForSeconds (powerUpTime);
		t.localScale = t.localScale / factor;
	}

	IEnumerator ziplama (int player, float factor)
	{
		GameObject[] p = takim (player);
		for (int i = 0; i < p.Length; i++) {
			p [i].GetComponent<PlayerController2> ().ziplama_factor *= factor;
			p [i].GetComponent<PlayerController2> ().ziplama_factorGK_ *= factor;
		}
		yield return new WaitForSeconds (powerUpTime);
		for (int i = 0; i < p.Length; i++) {
			p [i].GetComponent<PlayerController2> ().ziplama_factor /= factor;
			p [i].GetComponent<PlayerController2> ().ziplama_factorGK_ /= factor;
		}
	}

	IEnumerator dondur (int player)
	{
		GameObject[] p = takim (player);
		for (int i = 0; i < p.Length; i++) {
			p [i].GetComponent<PlayerController2> ().freezePlayer ();
		}
		yield return new WaitForSeconds (powerUpTime);
		for (int i = 0; i < p.Length; i++) {
			p [i].GetComponent<PlayerController2> ().unfreezePlayer ();
		}
	}
}
