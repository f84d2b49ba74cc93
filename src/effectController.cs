/*
 * Plays sound effects through this object's AudioSource with PlayOneShot, looking the source up on
 * every call. Array-based methods pick one random clip per call, and many methods fire the same
 * clip several times at once so the copies overlap. The jump sound and each side's attack sound
 * are gated by flags that a coroutine clears and then restores after a delay, so calls made during
 * the delay are dropped, while hurt and punch sounds have no gate.
 */
using UnityEngine;
using System.Collections;

public class effectController : MonoBehaviour
{
    public AudioClip Click;
    public AudioClip Jump;
    public AudioClip potayaCarpma;
    public AudioClip bigwin;
    public AudioClip cspend;
    public AudioClip kafaPunch;
    public AudioClip hakemDudukKisa;
    public AudioClip hakemDudukMacSonu;
    public AudioClip multiClick;
    public AudioClip popInst;
    public AudioClip popTake;

    /// <summary>
    /// Every array played here must hold at least one clip: Random.Range(0, 0) returns 0, and
    /// indexing an empty array then throws.
    /// </summary>
    public AudioClip[] punchs;


    public AudioClip[] BoxPunchsDry;
    public AudioClip[] BoxPunchsWhoosh;

    public AudioClip[] BoxPunchsWhoosh2;

    public AudioClip[] BoxRedAttacking;
    public AudioClip[] BoxRedHurt;
    public AudioClip[] BoxBlueAttacking;
    public AudioClip[] BoxBlueHurt;

    public AudioClip jumpDownSound;
    public AudioClip swooshBacak1;

    /// <summary>
    /// Cleared for 0.01 s after each jump sound, so a second PlayJump in that moment is dropped.
    /// </summary>
    private bool isAvailableJump = true;
    private bool isAvailableJump2 = true;
    public MainScript m;

    /// <summary>
    /// Per-side gates that stop a new attack clip from starting until the previous one has played
    /// plus 0.05 s.
    /// </summary>
    private bool isAvailableAttackSoundRed = true;
    private bool isAvailableAttackSoundBlue = true;


    public void PlayClick()
    {
        GetComponent<AudioSource>().PlayOneShot(Click);
    }

    public void playJumpUp()
    {
        GetComponent<AudioSource>().PlayOneShot(swooshBacak1);
    }

    public void playBoxPunchDry()
    {
        // The integer Range excludes its upper bound, so with four clips rndm is 0 to 3, and the
        // one chosen clip is then layered three times.
        int rndm = Random.Range(0, BoxPunchsDry.Length);

        GetComponent<AudioSource>().PlayOneShot(BoxPunchsDry[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsDry[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsDry[rndm]);
    }

    public void playBoxPunchWhoosh()
    {
        int rndm = Random.Range(0, BoxPunchsWhoosh.Length);

        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh[rndm]);
    }

    /// <summary>
    /// The red and blue versions both draw from BoxPunchsWhoosh2 and layer the chosen clip five
    /// times.
    /// </summary>
    public void playBoxRedPunchWhoosh2()
    {
        int rndm = Random.Range(0, BoxPunchsWhoosh2.Length);

        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh2[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh2[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh2[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh2[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh2[rndm]);
    }

    public void playBoxBluePunchWhoosh2()
    {
        int rndm = Random.Range(0, BoxPunchsWhoosh2.Length);

        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh2[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh2[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh2[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh2[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxPunchsWhoosh2[rndm]);
    }



    public void playBoxRedAttack()
    {
        // Calls made while the gate is closed do nothing; with a 0.8 s clip, further red attack
        // calls are ignored for 0.85 s.
        if (isAvailableAttackSoundRed == true)
        {
            int rndm = Random.Range(0, BoxRedAttacking.Length);

            GetComponent<AudioSource>().PlayOneShot(BoxRedAttacking[rndm]);
            GetComponent<AudioSource>().PlayOneShot(BoxRedAttacking[rndm]);
            GetComponent<AudioSource>().PlayOneShot(BoxRedAttacking[rndm]);

            // The delay comes from the chosen clip's own length, so a longer clip blocks for
            // longer.
            StartCoroutine(fixerAttackSoundRed(BoxRedAttacking[rndm].length));
        }
    }


    /// <summary>
    /// There is no gate here, so overlapping hurt calls each add four more copies.
    /// </summary>
    public void playBoxRedHurt()
    {
        int rndm = Random.Range(0, BoxRedHurt.Length);

        GetComponent<AudioSource>().PlayOneShot(BoxRedHurt[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxRedHurt[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxRedHurt[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxRedHurt[rndm]);
    }

    public void playBoxBlueAttack()
    {
        // Same gate as the red side but with its own flag, so a red attack sound never blocks a
        // blue one.
        if (isAvailableAttackSoundBlue == true)
        {
            int rndm = Random.Range(0, BoxBlueAttacking.Length);

            GetComponent<AudioSource>().PlayOneShot(BoxBlueAttacking[rndm]);
            GetComponent<AudioSource>().PlayOneShot(BoxBlueAttacking[rndm]);
            GetComponent<AudioSource>().PlayOneShot(BoxBlueAttacking[rndm]);

            StartCoroutine(fixerAttackSoundBlue(BoxBlueAttacking[rndm].length));
        }
    }


    public void playBoxBlueHurt()
    {
        int rndm = Random.Range(0, BoxBlueHurt.Length);

        GetComponent<AudioSource>().PlayOneShot(BoxBlueHurt[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxBlueHurt[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxBlueHurt[rndm]);
        GetComponent<AudioSource>().PlayOneShot(BoxBlueHurt[rndm]);
    }


    public void playPopInst()
    {
        GetComponent<AudioSource>().PlayOneShot(popInst);
        GetComponent<AudioSource>().PlayOneShot(popInst);
        GetComponent<AudioSource>().PlayOneShot(popInst);
    }

    public void playPopTake()
    {
        GetComponent<AudioSource>().PlayOneShot(popTake);
        GetComponent<AudioSource>().PlayOneShot(popTake);
        GetComponent<AudioSource>().PlayOneShot(popTake);
    }

    public void playMultiClick()
    {
        GetComponent<AudioSource>().PlayOneShot(multiClick);
        GetComponent<AudioSource>().PlayOneShot(multiClick);
        GetComponent<AudioSource>().PlayOneShot(multiClick);
    }

    public void playJumpDown()
    {
        GetComponent<AudioSource>().PlayOneShot(jumpDownSound);
    }



    public void playPunch()
    {
        int rndm = Random.Range(0, punchs.Length);

        GetComponent<AudioSource>().PlayOneShot(punchs[rndm]);
        GetComponent<AudioSource>().PlayOneShot(punchs[rndm]);
        GetComponent<AudioSource>().PlayOneShot(punchs[rndm]);
    }



    /// <summary>
    /// The end whistle is layered twice in one call.
    /// </summary>
    public void PlaymacSonu()
    {
        GetComponent<AudioSource>().PlayOneShot(hakemDudukMacSonu);
        GetComponent<AudioSource>().PlayOneShot(hakemDudukMacSonu);
    }

    public void PlaykafaPunch()
    {
        GetComponent<AudioSource>().PlayOneShot(kafaPunch);
    }

    public void PlayhakemDudukKisa()
    {
        GetComponent<AudioSource>().PlayOneShot(hakemDudukKisa);
    }


    public void bigwingold()//maci kazanma sesi
    {
        GetComponent<AudioSource>().PlayOneShot(bigwin);
    }

    public void coin_spending()//para harcama sesi
    {


        GetComponent<AudioSource>().PlayOneShot(cspend);
        GetComponent<AudioSource>().PlayOneShot(cspend);
        GetComponent<AudioSource>().PlayOneShot(cspend);
        GetComponent<AudioSource>().PlayOneShot(cspend);
        GetComponent<AudioSource>().PlayOneShot(cspend);
        GetComponent<AudioSource>().PlayOneShot(cspend);
        GetComponent<AudioSource>().PlayOneShot(cspend);
        GetComponent<AudioSource>().PlayOneShot(cspend);
        GetComponent<AudioSource>().PlayOneShot(cspend);
    }

    /// <summary>
    /// Uses the same bigwin clip as bigwingold.
    /// </summary>
    public void unlockedform()
    {
        GetComponent<AudioSource>().PlayOneShot(bigwin);
    }


    public void PotayaCarpma()
    {
        GetComponent<AudioSource>().PlayOneShot(potayaCarpma);
    }

    /// <summary>
    /// The coroutine clears the flag before its first yield, inside this same call, so the gate is
    /// closed before any other PlayJump can run.
    /// </summary>
    public void PlayJump()
    {
        if (isAvailableJump == true)
        {
            GetComponent<AudioSource>().PlayOneShot(Jump);
            StartCoroutine(fixerJump());
        }
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the flag stays false until time
    /// runs again; the attack gates below behave the same way.
    /// </summary>
    IEnumerator fixerJump()
    {
        isAvailableJump = false;
        yield return new WaitForSeconds(0.01f);
        isAvailableJump = true;
    }

    /// <summary>
    /// Adding 0.05 s keeps the gate closed slightly past the end of the clip.
    /// </summary>
    IEnumerator fixerAttackSoundBlue(float time)
    {
        isAvailableAttackSoundBlue = false;
        yield return new WaitForSeconds(time + 0.05f);
        isAvailableAttackSoundBlue = true;
    }

    IEnumerator fixerAttackSoundRed(float time)
    {
        isAvailableAttackSoundRed = false;
        yield return new WaitForSeconds(time + 0.05f);
        isAvailableAttackSoundRed = true;
    }
}
