/*
 * Drives the match ball's Rigidbody: every physics step caps its y and z speed and, once the ball
 * has hit the ground after the first player touch, keeps its z speed at least minBallZVelo while
 * it sits between the players and inside |z| < 4.5. Each collision records the last touching side
 * in powerUps_.lastHit and plays sounds through the object tagged effectSourceBall. A collision
 * may also scale the velocity for blue2/red2 shots or player1_1/player2_1 contacts, knock a player
 * down on a fast head hit, or hand the round's first touch to Player_AI. Update places the shadow
 * and retunes the shared bounciness each frame. startFade makes the ball kinematic, and
 * startFading resets the per-round flags and mass, blinks the renderer, then releases it.
 */
using UnityEngine;
using System.Collections;

public class ballStart : MonoBehaviour
{
    /// <summary>
    /// Holds the tag of the previous collider; it is written as the last step of OnCollisionEnter,
    /// so the head checks in the same call still see the contact before this one.
    /// </summary>
    public string balllastHitTagName;
    /// <summary>
    /// Stays true until any of the four player tags touches the ball, and while true FixedUpdate
    /// adds no minimum z speed; startFading sets it back to true.
    /// </summary>
    public bool ilkVurus = true;
    /// <summary>
    /// Cleared by the first collision with anything not named "awwwwwww", the ground included; the
    /// Player_AI first-touch calls need it true and the head knockdowns need it false.
    /// </summary>
    public bool ilkCarpis = true;
    /// <summary>
    /// Set on the first Ground contact of a round, which is also when the mass drops to
    /// ballGamePlayMass; FixedUpdate's minimum z speed waits for it.
    /// </summary>
    public bool topYereCarpti = false;
    /// <summary>
    /// Only upward y is capped, so a falling ball has no limit, while z is capped at plus or minus
    /// maxBallZVelo in both directions.
    /// </summary>
    public float maxBallYVelo = 12.5f;
    public float minBallYVelo = 3.5f;
    public float maxBallZVelo = 12.5f;
    /// <summary>
    /// Floor on the absolute z velocity used in FixedUpdate: a slower ball is set to exactly this
    /// speed in its current direction.
    /// </summary>
    public float minBallZVelo = 5.5f;
    /// <summary>
    /// A head contact knocks the player down only when the absolute z velocity is strictly above
    /// this value, so 7.1 counts and 7 does not.
    /// </summary>
    public float kafaPunchForce = 7;
    /// <summary>
    /// Each torque axis on a striker shot is drawn uniformly between -ballShowTorque and
    /// +ballShowTorque.
    /// </summary>
    public float ballShowTorque = 400;

    /// <summary>
    /// True while |z| &gt;= 4.5, where FixedUpdate stops enforcing the minimum z speed; it is only
    /// refreshed while the floor conditions in FixedUpdate hold.
    /// </summary>
    public bool cezaSahasiIcinde = false;


    /// <summary>
    /// r is cached in Awake, while m, p and u are looked up in Start; GameObject.Find returns null
    /// for a missing name, so Start throws if MainObj or PluginDeposu is absent.
    /// </summary>
    private Rigidbody r;
    private MainScript m;
    private Player_AI p;
    private powerUps_ u;

    public Transform _ballShadow;


    /// <summary>
    /// externalEffectsStriker enables the velocity scaling for blue2/red2 contacts, and
    /// externalEffectsGK enables it for player1_1/player2_1 contacts.
    /// </summary>
    public bool externalEffectsStriker = false;
    public bool externalEffectsGK = true;
    public bool goalEnable = true;
    /// <summary>
    /// The four player roots; FixedUpdate reads all of their positions every step, so each one must
    /// be assigned.
    /// </summary>
    public GameObject blue1;
    public GameObject blue2;
    public GameObject red1;
    public GameObject red2;
    /// <summary>
    /// Shared material rewritten by Update every frame, so any other collider using the same asset
    /// gets the same bounciness.
    /// </summary>
    public PhysicMaterial pmat;
    /// <summary>
    /// ballStartMass is set by startFading before play, and ballGamePlayMass replaces it on the
    /// first ground contact.
    /// </summary>
    public float ballStartMass = 1.55f;
    public float ballGamePlayMass = 1.25f;

    public Vector3 forceVector = Vector3.zero;
    public Vector3 externalShootVectorUp = Vector3.zero;
    public Vector3 externalShootVectorDown = Vector3.zero;
    /// <summary>
    /// Only the y and z components are read, as multipliers on the ball velocity; x is never used.
    /// </summary>
    public Vector3 gkCritShootVector = Vector3.zero;
    public Vector3 strikerCritShootVector = Vector3.zero;

    public float ballMinYForceDist = 0.85f;

    /// <summary>
    /// Goes false for 0.2 s after a right-leg contact, so the minimum z speed does not rewrite the
    /// kick's velocity during that window.
    /// </summary>
    public bool ballMinZSync = true;

    /// <summary>
    /// Recomputed each FixedUpdate: false when the ball is ahead of all four players or behind all
    /// of them.
    /// </summary>
    public bool ballCanMinZSync = true;

    public bool ballCanMinYSync = true;


    /// <summary>
    /// Caching the Rigidbody here makes r ready before Start sets maxAngularVelocity and before the
    /// first FixedUpdate.
    /// </summary>
    void Awake()
    {
        r = this.gameObject.GetComponent<Rigidbody>();
    }

    void Start()
    {
        m = GameObject.Find("MainObj").GetComponent<MainScript>();
        p = GameObject.Find("PluginDeposu").GetComponent<Player_AI>();
        u = this.gameObject.GetComponent<powerUps_>();
        // Raises the spin cap above Unity's default of 7 rad/s, so the random shot torque can
        // produce faster spin.
        r.maxAngularVelocity = 25;
    }


    /// <summary>
    /// Freezes the ball by making it kinematic; physics is turned back on by the last step of
    /// startFading.
    /// </summary>
    public void startFade()
    {
        this.gameObject.GetComponent<Rigidbody>().isKinematic = true;
    }

    public void stopFade()
    {

    }

    /// <summary>
    /// The window starts only when none is running, so repeated leg contacts within 0.2 s do not
    /// extend it: it always ends 0.2 s after the first contact.
    /// </summary>
    public void ballMinZSyncFunc()
    {
        if (ballMinZSync == true)
        {
            StartCoroutine("ballMinZSyncNum");
        }
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so while Time.timeScale is 0 the window does not run out.
    /// </summary>
    public IEnumerator ballMinZSyncNum()
    {
        ballMinZSync = false;
        yield return new WaitForSeconds(0.2f);
        ballMinZSync = true;
    }

    /// <summary>
    /// The caps run before the minimum-speed step, so the floor works on already clamped values;
    /// with the defaults, velocity (1, 15, -20) becomes (1, 12.5, -12.5).
    /// </summary>
    void FixedUpdate()
    {

        if (r.velocity.y >= maxBallYVelo)
        {
            r.velocity = new Vector3(r.velocity.x, maxBallYVelo, r.velocity.z);
        }

        if (r.velocity.z >= maxBallZVelo)
        {
            r.velocity = new Vector3(r.velocity.x, r.velocity.y, maxBallZVelo);
        }

        if (r.velocity.z <= -maxBallZVelo)
        {
            r.velocity = new Vector3(r.velocity.x, r.velocity.y, -maxBallZVelo);
        }


        // A ball beyond every player in either direction turns the floor off; an equal z does not
        // count as beyond, so a ball level with one player falls to the else branch.
        if (transform.position.z > blue1.transform.position.z
            && transform.position.z > blue2.transform.position.z
            && transform.position.z > red1.transform.position.z
            && transform.position.z > red2.transform.position.z)
        {
            ballCanMinZSync = false;
        }
        else if (transform.position.z < blue1.transform.position.z
            && transform.position.z < blue2.transform.position.z
            && transform.position.z < red1.transform.position.z
            && transform.position.z < red2.transform.position.z)
        {
            ballCanMinZSync = false;
        }
        else
        {
            ballCanMinZSync = true;
        }


        if (topYereCarpti == true && ilkVurus == false && ballCanMinZSync == true)
        {
            if (transform.position.z <= -4.5f || transform.position.z >= 4.5f)
            {
                cezaSahasiIcinde = true;
            }
            else
            {
                cezaSahasiIcinde = false;
            }


            // The sign of z picks the direction: -2 becomes -5.5, 2 becomes 5.5, and an exact 0
            // goes to +5.5; speeds above 5.5 and the |z| >= 4.5 zones are left alone.
            if (Mathf.Abs(r.velocity.z) <= minBallZVelo && cezaSahasiIcinde == false && ballMinZSync == true)
            {
                if (r.velocity.z < 0)
                {
                    r.velocity = new Vector3(r.velocity.x, r.velocity.y, -minBallZVelo);
                }
                else
                {
                    r.velocity = new Vector3(r.velocity.x, r.velocity.y, minBallZVelo);
                }
            }
            else if (Mathf.Abs(r.velocity.z) <= minBallZVelo && cezaSahasiIcinde == true)
            {
            }
        }
    }

    public IEnumerator massChanger()
    {
        yield return null;
    }

    /// <summary>
    /// Steps run in a fixed order: team and leg checks, ground, shot scaling, first-kick flag,
    /// sounds, head knockdowns and the Player_AI first touch, with ilkCarpis and the last-hit tag
    /// updated last, so every earlier check sees the state from before this contact.
    /// </summary>
    void OnCollisionEnter(Collision coll)
    {
        // Contact with any part of a team's players marks that side in powerUps_.lastHit, but only
        // the listed right-leg joints open the 0.2 s minimum-speed pause.
        if (coll.gameObject.tag == "player1_1" || coll.gameObject.tag == "player1_2")
        {
            u.lastHit = "blue";
            if (coll.gameObject.name == "BluePlayer2LowerLeg_Right_jnt" || coll.gameObject.name == "BluePlayer2UpperLeg_Right_jnt" || coll.gameObject.name == "BluePlayer1LowerLeg_Right_jnt" || coll.gameObject.name == "BluePlayer1UpperLeg_Right_jnt")
            {
                ballMinZSyncFunc();
            }
        }
        else
        {
            if (coll.gameObject.tag == "player2_1" || coll.gameObject.tag == "player2_2")
            {
                u.lastHit = "red";
                if (coll.gameObject.name == "RedPlayer2LowerLeg_Right_jnt" || coll.gameObject.name == "RedPlayer2UpperLeg_Right_jnt" || coll.gameObject.name == "RedPlayer1LowerLeg_Right_jnt" || coll.gameObject.name == "RedPlayer1UpperLeg_Right_jnt")
                {
                    ballMinZSyncFunc();
                }
            }
        }

        // The impact sound plays on every ground contact, while the mass change happens once per
        // round until startFading resets topYereCarpti.
        if (coll.gameObject.tag == "Ground")
        {
            GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayTopYereCarpma();

            if (topYereCarpti == false)
            {
                r.mass = ballGamePlayMass;
                topYereCarpti = true;
            }
        }


        // For blue2, scaling needs a non-head part, both shoot flags set, no stun and the ball
        // ahead in +z; velocity is scaled only if z is already positive, but the random torque is
        // added either way.
        if (externalEffectsStriker == true)
        {
            if (coll.gameObject.tag == "player1_2")
            {
                if (coll.gameObject.name != "Head_jnt")
                {
                    print("yo blue2");
                    PlayerController2 bl2 = blue2.GetComponent<PlayerController2>();

                    if (bl2.shootForceEnableFlag == true && bl2.isShootingNow == true)
                    {
                        if (transform.position.z > blue2.transform.position.z)
                        {
                            if (bl2.isStunnedKafaPunch == false)
                            {
                                if (r.velocity.z > 0)
                                {
                                    // A positive y is scaled as it is, and zero or negative y is
                                    // multiplied by -strikerCritShootVector.y, so with 1.5 a ball
                                    // at y -2 leaves at +3; a z of 8 scaled by 2 gives 16, which
                                    // the next FixedUpdate caps to 12.5.
                                    if (r.velocity.y > 0)
                                    {
                                        r.velocity = new Vector3(r.velocity.x, r.velocity.y * strikerCritShootVector.y, r.velocity.z * strikerCritShootVector.z);
                                        bl2.shootForceFuncChanger();
                                    }
                                    else
                                    {
                                        r.velocity = new Vector3(r.velocity.x, r.velocity.y * strikerCritShootVector.y * -1, r.velocity.z * strikerCritShootVector.z);
                                        bl2.shootForceFuncChanger();
                                    }
                                }

                                r.AddTorque(Random.Range(-ballShowTorque, ballShowTorque), Random.Range(-ballShowTorque, ballShowTorque), Random.Range(-ballShowTorque, ballShowTorque));
                            }
                        }
                    }
                }
            }

            if (coll.gameObject.tag == "player2_2")
            {
                if (coll.gameObject.name != "Head_jnt")
                {
                    PlayerController2 r2 = red2.GetComponent<PlayerController2>();

                    if (r2.shootForceEnableFlag == true && r2.isShootingNow == true)
                    {
                        // Red plays toward -z: the mirror of the blue striker case.
                        if (transform.position.z < red2.transform.position.z)
                        {
                            if (r2.isStunnedKafaPunch == false)
                            {
                                // Only a ball already heading toward -z is scaled, and a positive
                                // multiplier keeps it heading that way.
                                if (r.velocity.z < 0)
                                {
                                    if (r.velocity.y > 0)
                                    {
                                        r.velocity = new Vector3(r.velocity.x, r.velocity.y * strikerCritShootVector.y, r.velocity.z * strikerCritShootVector.z);
                                        r2.shootForceFuncChanger();
                                    }
                                    else
                                    {
                                        r.velocity = new Vector3(r.velocity.x, r.velocity.y * strikerCritShootVector.y * -1, r.velocity.z * strikerCritShootVector.z);
                                        r2.shootForceFuncChanger();
                                    }
                                }

                                r.AddTorque(Random.Range(-ballShowTorque, ballShowTorque), Random.Range(-ballShowTorque, ballShowTorque), Random.Range(-ballShowTorque, ballShowTorque));
                            }
                        }
                    }
                }
            }
        }


        // Unlike the striker case, any part counts, the head included, and there is no shoot-state
        // or stun check; instead blue1 must be behind blue2 and within 5 units of it.
        if (externalEffectsGK == true)
        {
            if (coll.gameObject.tag == "player1_1")
            {
                // Compares against the touched body part's transform, not blue1's root, while the
                // 5-unit test uses the roots.
                if (this.gameObject.transform.position.z > coll.gameObject.transform.position.z)
                {
                    if (blue1.transform.position.z < blue2.transform.position.z)
                    {
                        if (Vector3.Distance(blue1.transform.position, blue2.transform.position) <= 5)
                        {

                            PlayerController2 bl1 = blue1.GetComponent<PlayerController2>();
                            print("yo blue1 gk");
                            if (r.velocity.z > 0)
                            {
                                if (r.velocity.y > 0)
                                {
                                    r.velocity = new Vector3(r.velocity.x, r.velocity.y * gkCritShootVector.y, r.velocity.z * gkCritShootVector.z);
                                    bl1.shootForceFuncChanger();
                                }
                                else
                                {
                                    r.velocity = new Vector3(r.velocity.x, r.velocity.y * gkCritShootVector.y * -1, r.velocity.z * gkCritShootVector.z);
                                    bl1.shootForceFuncChanger();
                                }
                            }
                        }
                    }
                }
            }

            // Red's mirror toward -z: the ball lies below the touched part in z, red1 is above
            // red2 and the two are within 5 units.
            if (coll.gameObject.tag == "player2_1")
            {
                if (this.gameObject.transform.position.z < coll.gameObject.transform.position.z)
                {
                    if (red1.transform.position.z > red2.transform.position.z)
                    {
                        if (Vector3.Distance(red1.transform.position, red2.transform.position) <= 5)
                        {
                            PlayerController2 r1 = red1.GetComponent<PlayerController2>();
                            print("yo red1 gk");
                            if (r.velocity.z < 0)
                            {
                                if (r.velocity.y > 0)
                                {
                                    r.velocity = new Vector3(r.velocity.x, r.velocity.y * gkCritShootVector.y, r.velocity.z * gkCritShootVector.z);
                                    r1.shootForceFuncChanger();
                                }
                                else
                                {
                                    r.velocity = new Vector3(r.velocity.x, r.velocity.y * gkCritShootVector.y * -1, r.velocity.z * gkCritShootVector.z);
                                    r1.shootForceFuncChanger();
                                }
                            }
                        }
                    }
                }
            }

        }


        // Clearing this lets FixedUpdate's minimum z speed start once the ball has also touched
        // the ground.
        if (coll.gameObject.tag == "player1_1"
        || coll.gameObject.tag == "player1_2"
        || coll.gameObject.tag == "player2_1"
        || coll.gameObject.tag == "player2_2")
        {
            if (ilkVurus == true)
            {
                ilkVurus = false;
            }
        }

        if (coll.gameObject.tag == "player1_1"
       || coll.gameObject.tag == "player1_2"
       || coll.gameObject.tag == "player2_1"
       || coll.gameObject.tag == "player2_2")
        {
            GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<effectControllerBall>().BallKickSound();
        }

        if (coll.gameObject.tag == "kaleDirekUst")
        {
            GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayTopDirek();
            GameObject.FindWithTag("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayTopDirek();
        }

        // After the round's first collision, a player goes down when the previous contact was any
        // other player tag, teammate included, and the z speed beats kafaPunchForce; for example,
        // red2 touches the ball and it then meets blue1's head at z -9, and since 9 > 7, yikilFunc
        // runs, whereas a ground bounce in between would store Ground and block it.
        if (coll.gameObject.name == "Head_jnt")
        {
            if (ilkCarpis == false)
            {
                if (coll.gameObject.tag == "player1_1" || coll.gameObject.tag == "player1_2")
                {
                    if (this.GetComponent<Rigidbody>().velocity.z >= 0)
                    {
                    }
                }

                else if (coll.gameObject.tag == "player2_1" || coll.gameObject.tag == "player2_2")
                {
                    if (this.GetComponent<Rigidbody>().velocity.z >= 0)
                    {
                    }
                }

                if (coll.gameObject.tag == "player1_1")
                {
                    if (Mathf.Abs(r.velocity.z) > kafaPunchForce)
                    {
                        if (balllastHitTagName == "player2_1" || balllastHitTagName == "player2_2" || balllastHitTagName == "player1_2")
                        {
                            blue1.GetComponent<PlayerController2>().yikilFunc();
                        }
                    }
                }

                if (coll.gameObject.tag == "player1_2")
                {
                    if (balllastHitTagName == "player2_1" || balllastHitTagName == "player2_2" || balllastHitTagName == "player1_1")
                    {

                        if (Mathf.Abs(r.velocity.z) > kafaPunchForce)
                        {
                            blue2.GetComponent<PlayerController2>().yikilFunc();
                        }
                    }
                }

                if (coll.gameObject.tag == "player2_1")
                {
                    if (balllastHitTagName == "player1_1" || balllastHitTagName == "player1_2" || balllastHitTagName == "player2_2")
                    {
                        if (Mathf.Abs(r.velocity.z) > kafaPunchForce)
                        {
                            red1.GetComponent<PlayerController2>().yikilFunc();
                        }
                    }
                }

                if (coll.gameObject.tag == "player2_2")
                {
                    if (balllastHitTagName == "player1_1" || balllastHitTagName == "player1_2" || balllastHitTagName == "player2_1")
                    {
                        if (Mathf.Abs(r.velocity.z) > kafaPunchForce)
                        {
                            red2.GetComponent<PlayerController2>().yikilFunc();
                        }
                    }
                }
            }
        }


        // Only the round's first collision hands off to Player_AI, and only when the touching side
        // matches m.sira_Red; StopCoroutine with a string stops only coroutines that were started
        // by that name on p.
        if (coll.gameObject.tag == "player2_1" || coll.gameObject.tag == "player2_2")
        {
            if (ilkCarpis == true && m.sira_Red == true)
            {
                p.StopCoroutine("startDelay");
                p.defence_FirstRedAttack();
                print("kırmızı ilk carpıs yaptı");
            }
        }

        if (coll.gameObject.tag == "player1_1" || coll.gameObject.tag == "player1_2")
        {
            if (ilkCarpis == true && m.sira_Red == false)
            {
                p.StopCoroutine("startDelay_");
                p.defence_FirstRedAttack_();
                print("mavi ilk carpıs yaptı");
            }
        }


        // Every collision except with an object named "awwwwwww" clears the flag, so a ground
        // bounce before any player contact also uses up the first-touch handling.
        if (coll.gameObject.name != "awwwwwww")
        {
            if (ilkCarpis == true)
            {
                ilkCarpis = false;
            }
        }




        // Written last so that this contact becomes the previous one for the next collision.
        balllastHitTagName = coll.gameObject.tag;
    }



    void Update()
    {
        // The shadow shifts by 0.65 times the ball's height on both x and z and sits at y 0.02, so
        // a ball at (1, 2, 3) casts it at (-0.3, 0.02, 1.7).
        Vector3 shadowPos = new Vector3(transform.position.x - (transform.position.y * 0.65f), 0.02f, transform.position.z - (transform.position.y * 0.65f));

        _ballShadow.position = shadowPos;


        // Above 0.52 with y velocity under 1 (a slow rise or any fall) the material gets 0.98, and
        // the return keeps the 0.86 line from overwriting it; for example, y 1 with vy -4 gives
        // 0.98, while y 0.4 gives 0.86.
        if (transform.position.y > 0.52f)
        {
            if (r.velocity.y < 1)
            {
                pmat.bounciness = 0.98f;
                return;
            }
        }

        pmat.bounciness = 0.86f;
    }


    /// <summary>
    /// Resets the round state first, then waits seven times 0.16 s, 1.12 s in all, while hiding and
    /// showing the renderer three times, before turning physics back on; the waits use scaled time.
    /// </summary>
    IEnumerator startFading()
    {


        ilkVurus = true;
        ilkCarpis = true;
        topYereCarpti = false;
        r.mass = ballStartMass;



        float waitTime = 0.16f;

        yield return new WaitForSeconds(waitTime);
        this.gameObject.GetComponent<MeshRenderer>().enabled = false;
        yield return new WaitForSeconds(waitTime);
        this.gameObject.GetComponent<MeshRenderer>().enabled = true;
        yield return new WaitForSeconds(waitTime);
        this.gameObject.GetComponent<MeshRenderer>().enabled = false;
        yield return new WaitForSeconds(waitTime);
        this.gameObject.GetComponent<MeshRenderer>().enabled = true;
        yield return new WaitForSeconds(waitTime);
        this.gameObject.GetComponent<MeshRenderer>().enabled = false;
        yield return new WaitForSeconds(waitTime);
        this.gameObject.GetComponent<MeshRenderer>().enabled = true;
        yield return new WaitForSeconds(waitTime);
        this.gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
}
