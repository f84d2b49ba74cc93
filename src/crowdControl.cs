/*
 * Bobs two crowd objects using DOTween: each coroutine tweens the local y to -20.0 and then to
 * -20.15, each leg over the given time, and then restarts itself, with red starting 0.12 s after
 * blue so the two stands move out of step.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class crowdControl : MonoBehaviour
{
    public GameObject crowd1;
    public GameObject crowd2;

    public float blueCrowdSpeed = 0.6f;
    public float redCrowdSpeed = 0.6f;

    void Start()
    {
        StartCoroutine("startCrowds");
    }

    IEnumerator startCrowds()
    {
        StartCoroutine("crowdPlaying_Blue", blueCrowdSpeed);
        yield return new WaitForSeconds(0.12f);
        StartCoroutine("crowdPlaying_Red", redCrowdSpeed);
    }
    void Update()
    {
    }



    IEnumerator crowdPlaying_Blue(float time)
    {
        crowd1.transform.DOLocalMove(new Vector3(5.3f, -20.0f, -5.4f), time, false).SetEase(Ease.Linear);
        yield return new WaitForSeconds(time);
        crowd1.transform.DOLocalMove(new Vector3(5.3f, -20.15f, -5.4f), time, false).SetEase(Ease.Linear);
        yield return new WaitForSeconds(time);

        // The restart reads the current speed field, so a new value applies from the next cycle;
        // at 0.6, one full bob takes 1.2 s.
        StartCoroutine("crowdPlaying_Blue", blueCrowdSpeed);
    }

    IEnumerator crowdPlaying_Red(float time)
    {
        crowd2.transform.DOLocalMove(new Vector3(5.3f, -20.0f, 31.1f), time, false).SetEase(Ease.Linear);
        yield return new WaitForSeconds(time);
        crowd2.transform.DOLocalMove(new Vector3(5.3f, -20.15f, 31.1f), time, false).SetEase(Ease.Linear);
        yield return new WaitForSeconds(time);

        StartCoroutine("crowdPlaying_Red", redCrowdSpeed);
    }
}
