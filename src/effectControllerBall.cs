/*
 * Plays sound effects through the AudioSource on this object, choosing one of three hit clips at
 * random and rate-limiting some sounds. Three gates (the isAvailableBall flags) are each closed by
 * a coroutine for a fixed wait; while a gate is closed, calls to its play method are dropped
 * rather than queued. The kick and ground-impact gates reopen after 0.15 s when m reports either
 * side attacking, otherwise after 1 s. The post, basket, match-end and goal-frame sounds have no
 * gate.
 */
using UnityEngine;
using System.Collections;

public class effectControllerBall : MonoBehaviour {

    public AudioClip ballSek1;
    public AudioClip ballSek2;
    public AudioClip ballSek3;
    public AudioClip ballShootSound;
    public AudioClip macBitti;
    public AudioClip potayaCarpma;
    public AudioClip basket_;
    public AudioClip topDirek1, topDirek2, topYereCarma;
    public MainScript m;
    /// <summary>
    /// Each flag starts true; its play method sounds only while the flag is true, then starts the
    /// coroutine that clears it and sets it back after a delay.
    /// </summary>
    bool isAvailableBall = true, isAvailableBall2 = true, isAvailableBall3 = true;

    // ses tanimlama //

	public void PlayBallHit()
    {
        if (isAvailableBall) {
            // Integer Random.Range excludes the upper bound, so rndm is 0, 1 or 2 and each hit
            // clip has an equal chance.
            int rndm = Random.Range(0, 3);
            if (rndm == 0) {
                GetComponent<AudioSource>().PlayOneShot(ballSek1);
            }
            else if (rndm == 1) {
                GetComponent<AudioSource>().PlayOneShot(ballSek2);
            }
            else if (rndm == 2) {
                GetComponent<AudioSource>().PlayOneShot(ballSek3);
            }
            // Closes the gate for 0.025 s, so several hits inside that window give one sound.
            StartCoroutine(fixerBallHit());

        }

    }


    public void PlayTopDirek() {
        GetComponent<AudioSource>().PlayOneShot(topDirek1);
    }

    public void PlayTopYereCarpma() {
        if (isAvailableBall3) {
            GetComponent<AudioSource>().PlayOneShot(topYereCarma);
            StartCoroutine(fixerBallHit3());
        }
    }

    public void BallKickSound()
    {
        if (isAvailableBall2) {
            GetComponent<AudioSource>().PlayOneShot(ballShootSound);
            StartCoroutine(fixerBallHit2());
        }

    }

    public void PlayBasket()
    {
        GetComponent<AudioSource>().PlayOneShot(basket_);
    }

    public void MacBitti()
    {
        GetComponent<AudioSource>().PlayOneShot(macBitti);
    }

    public void PotayaCarpma()
    {
        GetComponent<AudioSource>().PlayOneShot(potayaCarpma);
    }

    IEnumerator fixerBallHit() {
        isAvailableBall = false;
        yield return new WaitForSeconds(0.025f);
        isAvailableBall = true;
    }

    IEnumerator fixerBallHit2() {
        isAvailableBall2 = false;
        // The wait length is chosen once, when the coroutine starts; a change in attacking state
        // during the wait does not shorten or lengthen it.
        if (m.redttacking || m.blueAttacking) {
            yield return new WaitForSeconds(0.15f);
        }
        else {
            yield return new WaitForSeconds(1f);
        }
        isAvailableBall2 = true;
    }

    IEnumerator fixerBallHit3() {
        isAvailableBall3 = false;
        if (m.redttacking || m.blueAttacking) {
            yield return new WaitForSeconds(0.15f);
        }
        else {
            yield return new WaitForSeconds(1f);
        }
        isAvailableBall3 = true;
    }
}
