/*
 * Drives one ragdoll player. The object's name sets its team, its key (A for Blue, D for Red) and
 * the sign of every force. A key press becomes a jump force on the root Rigidbody. For each team's
 * second player it also becomes an alternating arm punch, animated by DOTween on CharacterJoint
 * twist limits, and the key release retracts that arm. FixedUpdate applies tilt-proportional
 * balance torque and clamps spin and z speed, while short coroutines clear flags to pause
 * balancing after jumps, kicks and stuns. Punches fill an energy value that a self-restarting
 * coroutine drains and a slider displays.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class PlayerController2 : MonoBehaviour
{
    /// <summary>
    /// physicsParts_ and partsMassValue are parallel arrays. Start copies each part's Rigidbody
    /// mass into the same index of partsMassValue, so partsMassValue needs at least as many slots
    /// as physicsParts_. Update indexes physicsParts_ by partsMassValue's length, so partsMassValue
    /// must not be longer either.
    /// </summary>
    public GameObject[] physicsParts_;
    public float[] partsMassValue;

    /// <summary>
    /// Written to the root Rigidbody's centerOfMass every frame while centerOffMassChange is true,
    /// which overrides the zero set in OnEnable.
    /// </summary>
    public Vector3 centerOffMass_ = Vector3.zero;
    /// <summary>
    /// Euler x ranges in which balance_to_balance applies torque, read as open intervals (x is the
    /// exclusive low end, y the exclusive high end). The up band uses balance_factor as is and the
    /// down band uses its negation.
    /// </summary>
    public Vector2 balanceUpLimits;
    public Vector2 balanceDownLimits;

    /// <summary>
    /// Only its z component is read, as the forward multiplier for the second players' jump.
    /// </summary>
    public Vector3 transformPower;
    /// <summary>
    /// Multiplier applied to each part's stored base mass every frame while partsMassChange2 is
    /// true; 1 leaves the masses as captured.
    /// </summary>
    public float massMultiplier = 2.0F;

    /// <summary>
    /// Force passed to tekmeYedi by both kick-reaction gates: direction 1 uses the whole vector,
    /// direction -1 only its z.
    /// </summary>
    public Vector3 tekmeYemeFactor = Vector3.zero;
    /// <summary>
    /// balanceToBalance, balanceToBalance2 and balanceToBalance3 must all be true for balance
    /// torque to run, and each is cleared for a while by its own routine (stun, kick, jump).
    /// balanceToBalance4 only gates balanceFlagFuncChanger.
    /// </summary>
    public bool balanceToBalance = true;
    public bool balanceToBalance2 = true;
    public bool balanceToBalance3 = true;
    public bool balanceToBalance4 = true;
    /// <summary>
    /// z component of the push a player gets when jumping from inside its own goal area (|z| beyond
    /// 8.6); it is negated for Red.
    /// </summary>
    public float playerGoalAuterForce = 1.06F;
    /// <summary>
    /// Scale of every jump force except a first player's goal-area jump, which uses
    /// ziplama_factorGK_.
    /// </summary>
    public float ziplama_factor = 0f;
    /// <summary>
    /// Jump scale for a first player inside its own goal area only.
    /// </summary>
    public float ziplama_factorGK_ = 0f;
    public float ziplama_factorStrikerNear = 0f;
    public float ziplama_factorStrikerNearY = 0f;
    /// <summary>
    /// Multiplies the body's up.z in the first players' jumps outside the goal area.
    /// </summary>
    public float vector3UpY = 1.16F;
    /// <summary>
    /// Balance torque per unit of tilt: torque = balance_factor * angle / balancePercentFactor, so
    /// with -50 and 10 a 20 degree tilt gives -100.
    /// </summary>
    public float balance_factor = -50.0F;
    public float balanceAngleLimit = 85.0F;
    /// <summary>
    /// Divides the tilt angle before it is multiplied by balance_factor; a smaller value gives a
    /// stronger correction.
    /// </summary>
    public float balancePercentFactor = 10.0F;
    /// <summary>
    /// Cap on angular velocity x in FixedUpdate while not stunned. yikilNumerator changes it and
    /// leaves it at 1.85 when the stun ends.
    /// </summary>
    public float maxAngular = 1.4F;
    /// <summary>
    /// Cap on the root body's z velocity in either direction while not stunned.
    /// </summary>
    public float maxVelocity = 8.2F;
    public float spammingBalanceForce = 0f;
    public float thisPower = 0f;
    public float kafaHeadShotTorq = 4000f;

    public bool isOnGroundCertainly = false;
    public bool isOnGroundCertainlyFlag = true;
    public bool centerOffMassChange = true;
    public bool partsMassChange = true;
    public bool partsMassChange2 = true;
    public bool partsMassChange3 = true;
    /// <summary>
    /// Set in Start once the projector has been found and detached; Update moves the shadow only
    /// while it is true.
    /// </summary>
    public bool shadowFollowEnabled = false;
    public bool shootForceEnableFlag = true;
    /// <summary>
    /// Set after every grounded jump and cleared 0.1 s later by PlayerControllerCD. While it is
    /// true, KickHold skips spam timing and jumping but still punches.
    /// </summary>
    public bool jumpOnCD = false;
    /// <summary>
    /// Gates for kick reactions: each flag is false for 0.2 s after a reaction, so repeated calls
    /// in that window are ignored.
    /// </summary>
    public bool kickSoundEnableFlag = true;
    public bool kickFriendSoundEnableFlag = true;

    /// <summary>
    /// Contact flags that this class only reads; the leg flags decide whether KickHold may jump and
    /// whether balance torque runs.
    /// </summary>
    public bool leftArmOnGround = false;
    public bool rightArmOnGround = false;
    public bool spineOnGround = false;
    public bool headOnGround = false;
    public bool leftLegOnGround = false;
    public bool rightLegOnGround = false;

    /// <summary>
    /// True from a punch-key press until its release.
    /// </summary>
    public bool isShootingNow = false;
    /// <summary>
    /// Stun flag, set for three seconds by yikilNumerator. It blocks jumping, the velocity clamps
    /// and new stuns, and it makes a key press stop the arm tweens instead of punching.
    /// </summary>
    public bool isStunnedKafaPunch = false;
    /// <summary>
    /// Tilt flags recomputed every frame in Update from euler x. For Blue the 10 to 90 range sets
    /// oneYatik; for Red the same range sets arkayaYatik.
    /// </summary>
    public bool oneYatik = false;
    public bool arkayaYatik = false;
    public bool oneCokYatik = false;
    public bool arkayaCokYatik = false;
    public bool oneAzYatik = false;
    public bool arkayaAzYatik = false;

    public bool FriendlyFireTekme = true;

    public float TekmeGucFactor = -1100.0F;
    /// <summary>
    /// Each of these objects must carry a CharacterJoint, whose twist limits the matching setter
    /// methods write.
    /// </summary>
    public GameObject shooterLeg;
    public GameObject shooterArmLeft;
    public GameObject shooterArmLeftLower;
    public GameObject shooterArmRight;
    public GameObject shooterArmRightLower;
    /// <summary>
    /// Each punch or retraction tween lasts armShootTime / 2, which is 0.175 s at the default.
    /// </summary>
    public float legShootTime = 0.35F;
    public float legReleaseTime = 0.35F;
    public float armShootTime = 0.35F;
    public float armReleaseTime = 0.35F;
    /// <summary>
    /// Counts punch-key presses for both players of a team, stunned or not. Its parity picks the
    /// arm: an even count punches with the left arm and an odd count with the right, and
    /// KickRelease reads the value after it has been incremented.
    /// </summary>
    public int hitCount = 0;

    #region Tweening
    /// <summary>
    /// Each joint and phase has two tweens: those ending in 1 drive highTwistLimit and those ending
    /// in 2 drive lowTwistLimit. Each is killed before it is replaced, so the old and new tween do
    /// not both write the same limit.
    /// </summary>
    Tween legShootTween1;
    Tween legShootTween2;
    Tween legReleaseTween1;
    Tween legReleaseTween2;

    Tween armLeftShootTween2;
    Tween armLeftShootTween1;
    Tween armLeftReleaseTween2;
    Tween armLeftReleaseTween1;

    Tween armLeftLowerShootTween2;
    Tween armLeftLowerShootTween1;
    Tween armLeftLowerReleaseTween2;
    Tween armLeftLowerReleaseTween1;

    Tween armRightShootTween2;
    Tween armRightShootTween1;
    Tween armRightReleaseTween2;
    Tween armRightReleaseTween1;

    Tween armRightLowerShootTween2;
    Tween armRightLowerShootTween1;
    Tween armRightLowerReleaseTween2;
    Tween armRightLowerReleaseTween1;
    #endregion

    /// <summary>
    /// Found in Start by child name. shadowProjector is then unparented, so it no longer moves with
    /// the player and Update places it instead.
    /// </summary>
    public GameObject shadowRef;
    public GameObject shadowProjector;
    public Vector3 shadowProjectorFollowVector;
    /// <summary>
    /// Root Rigidbody, fetched in Awake; all jump, kick, stun and clamp forces act on it alone.
    /// </summary>
    public Rigidbody r;

    /// <summary>
    /// The ball: its z decides the jump direction, and its z distance and height feed the spam
    /// block.
    /// </summary>
    public GameObject Top_;



    /// <summary>
    /// Spam detector state: two alternating time stamps. Turn1 true means the next press writes
    /// Time1, and Turn2 true means it writes Time2. isSpamControlStarted turns true on the second
    /// press, so a single press never counts as spam.
    /// </summary>
    private bool isSpammingTurn1 = true;
    private float isSpammingTime1 = 0F;
    private float isSpammingTime2 = 0F;
    private bool isSpammingTurn2 = false;
    private bool isSpamControlStarted = false;
    /// <summary>
    /// True when the last two timed presses were at most 0.25 s apart; only then can the jump be
    /// blocked near the ball.
    /// </summary>
    public bool isSpamming = false;

    /// <summary>
    /// KickHold and KickRelease check isBlue2Arm and isRed2Arm before moving a second player's
    /// arms.
    /// </summary>
    public bool isRed1Arm = true;
    public bool isRed2Arm = true;
    public bool isBlue1Arm = true;
    public bool isBlue2Arm = true;



    /// <summary>
    /// Energy bar. Awake finds its child named "Overlay", which is the sprite enerjiKontrol tints.
    /// </summary>
    public UISlider mySlider;
    public UISprite mySliderSprite;

    public float maxAng = 70f;
    public float tekmeTorque = 1000f;

    /// <summary>
    /// Marks a full bar: Update sets it once enerji reaches 100, it blocks punches, and
    /// enerjiKontrol clears it after two seconds.
    /// </summary>
    public bool doldumu;
    /// <summary>
    /// Energy, kept at or below 100 by Update: punches add to it and enerjiKontrol drains it.
    /// </summary>
    public float enerji = 0f;
    /// <summary>
    /// Each run handles one step and then restarts itself by name, forming a loop that lasts as
    /// long as the component. While not full it drains 0.5 per 0.02 s wait (about 25 per second at
    /// most, since waits end on frames) and recolours the bar by band. While full it waits 2 s,
    /// drops to 99.5 and clears doldumu.
    /// </summary>
    public IEnumerator enerjiKontrol()
    {
        if (doldumu == false)
        {
            if (enerji > 0)
            {
               enerji -= .5f;
               // Both branches wait, so every pass yields; without a yield the self-restart at the
               // end would recurse inside a single frame.
               yield return new WaitForSeconds(0.02F);
            }
            else
            {
                yield return new WaitForSeconds(0.02F);
            }

            // The bands are 0 < e < 55, 55 <= e < 85 and 85 <= e < 100; at exactly 0, or at 100,
            // the colour is left as it was. Example: 60 after a drain lands in the second band.
            if (enerji > 0 && enerji < 55)
            {
                print("ben tester beni sikin");
                TweenColor.Begin(mySliderSprite.gameObject, 0.02f, new Color(38f / 255f, 1f, 50f / 255f, 1f));//yeşil
            }
            else if (enerji >= 55 && enerji < 85)
            {
                print("ben tester beni sikin 2");
                TweenColor.Begin(mySliderSprite.gameObject, 0.02f, new Color(1f, 139f / 255f, 38f / 255f, 1f));//sarı
            }
            else if (enerji >= 85 && enerji < 100)
            {
                print("ben tester beni sikin 3");
                TweenColor.Begin(mySliderSprite.gameObject, 0.02f, new Color(1f, 38f / 255f, 38f / 255f, 1f));//kırmızı
            }            
        }
        else if (doldumu == true)
        {
            // A full bar stays full for two seconds, during which KickHold lands no punches.
            yield return new WaitForSeconds(2f);
            // Dropping below 100 before clearing the flag keeps Update's >= 100 check from setting
            // doldumu again on the next frame.
            enerji -= .5f;
            doldumu = false;
        }
        // Restarting by the same string name that Start uses keeps the loop stoppable by that
        // name.
        StartCoroutine("enerjiKontrol");
    }


    /// <summary>
    /// Runs after Awake on the same object, so r is already set. For any of the four named players
    /// the centre of mass is zeroed, but Update overwrites it every frame while centerOffMassChange
    /// is true.
    /// </summary>
    public void OnEnable()
    {
        if (gameObject.name == "BluePlayer1" || gameObject.name == "BluePlayer2")
        {
            r.centerOfMass = new Vector3(0, 0, 0);
        }

        if (gameObject.name == "RedPlayer1" || gameObject.name == "RedPlayer2")
        {
            r.centerOfMass = new Vector3(0, 0, 0);
        }
    }


    /// <summary>
    /// Both lookups must succeed before Start and Update use r and mySliderSprite, so mySlider has
    /// to be assigned beforehand.
    /// </summary>
    void Awake()
    {
        r = GetComponent<Rigidbody>();

        mySliderSprite = mySlider.gameObject.transform.FindChild("Overlay").GetComponent<UISprite>();
    }

    /// <summary>
    /// Order matters here. The shadow is renamed with the player's name so each player's detached
    /// projector stays distinguishable. Base masses are captured before Update starts scaling them,
    /// and the energy loop starts last.
    /// </summary>
    void Start()
    {
        hitCount = 0;
        shadowProjector = this.gameObject.transform.FindChild("playerShadow_").gameObject;
        shadowRef = this.gameObject.transform.FindChild("shadowReference").gameObject;
        shadowProjector.gameObject.name = "playerShadow_" + gameObject.name;
        // Unparenting stops the projector from inheriting the body's motion; from now on Update
        // sets its position each frame.
        shadowProjector.transform.parent = null;
        // Enabled only after the projector has been found, so Update does not try to move a shadow
        // that was never assigned.
        shadowFollowEnabled = true;

        // Base masses are captured only here. If partsMassChange is false, partsMassValue keeps
        // its preset values and Update still multiplies those.
        if (partsMassChange)
        {
            for (int i = 0; i < physicsParts_.Length; i++)
            {
                partsMassValue[i] = physicsParts_[i].GetComponent<Rigidbody>().mass;
            }
        }

        // Interpolation on the root and on every part smooths rendering between physics steps.
        GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;

        for (int a = 0; a < physicsParts_.Length; a++)
        {
            physicsParts_[a].GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
        }

        StartCoroutine("enerjiKontrol");
    }

    /// <summary>
    /// Pauses balance torque for 0.5 s after a kick. While that pause runs further calls do
    /// nothing, so the pause is never stacked or extended.
    /// </summary>
    public void balanceToKickFuncChanger()
    {
        if (balanceToBalance2)
        {
            StartCoroutine("balanceToKickNumChanger");
        }
    }

    /// <summary>
    /// Always lasts the full 0.5 s, because the caller refuses to start another while the flag is
    /// false.
    /// </summary>
    public IEnumerator balanceToKickNumChanger()
    {
        balanceToBalance2 = false;
        yield return new WaitForSeconds(0.5F);
        balanceToBalance2 = true;
    }

    /// <summary>
    /// Pauses balance torque for 0.3 s on a jump. It acts only when the body is upright (no tilt
    /// flag set), no such pause is already running, and the post-reset block (balanceToBalance4) is
    /// not active.
    /// </summary>
    public void balanceFlagFuncChanger()
    {
        if ((balanceToBalance3 == true) && (balanceToBalance4 == true) && (oneYatik == false) && (arkayaYatik == false))//x ekseneegöre
        {
            StartCoroutine("balanceFlagNumChanger");
        }
    }

    public IEnumerator balanceFlagNumChanger()
    {
        balanceToBalance3 = false;
        yield return new WaitForSeconds(0.3F);
        balanceToBalance3 = true;
    }
    /// <summary>
    /// Started by resetPlayerPhysicsValues; for 0.3 s afterwards balanceFlagFuncChanger does
    /// nothing. balance_to_balance itself does not read this flag.
    /// </summary>
    public IEnumerator balanceFlag4NumChanger()
    {
        balanceToBalance4 = false;
        yield return new WaitForSeconds(0.3F);
        balanceToBalance4 = true;
    }

    /// <summary>
    /// Reacts to a kick hit at most once per 0.2 s: it plays the gate, pauses balancing and applies
    /// the full tekmeYemeFactor force and torque in the team's direction.
    /// </summary>
    public void shootSoundFuncChanger()
    {
        if (kickSoundEnableFlag)
        {
            StartCoroutine("shootSoundNumChanger");
            balanceToKickFuncChanger();
            tekmeYedi(tekmeYemeFactor,1,1);
        }
    }

    public IEnumerator shootSoundNumChanger()
    {
        kickSoundEnableFlag = false;
        yield return new WaitForSeconds(0.2F);
        kickSoundEnableFlag = true;
    }

    /// <summary>
    /// Same 0.2 s gate for a hit from a teammate, but direction -1 pushes only along z and adds no
    /// torque.
    /// </summary>
    public void shootFriendSoundFuncChanger()
    {
        if (kickFriendSoundEnableFlag)
        {
            StartCoroutine("shootFriendSoundNumChanger");
            tekmeYedi(tekmeYemeFactor, 1, -1);
        }
    }

    public IEnumerator shootFriendSoundNumChanger()
    {
        kickFriendSoundEnableFlag = false;
        yield return new WaitForSeconds(0.2F);
        kickFriendSoundEnableFlag = true;
    }

    /// <summary>
    /// Clears shootForceEnableFlag for 1.5 s unless it is already cleared, so a second call inside
    /// that window neither restarts nor extends it.
    /// </summary>
    public void shootForceFuncChanger()
    {
        if (shootForceEnableFlag)
        {
            StartCoroutine("shootForceNumChanger");
        }
    }

    public IEnumerator shootForceNumChanger()
    {
        shootForceEnableFlag = false;
        yield return new WaitForSeconds(1.5F);
        shootForceEnableFlag = true;
    }



    void Update()
    {
        // The clamp comes first so the slider never shows more than full. Example: 96 + 12 = 108
        // becomes 100 and marks the bar full.
        if (enerji >= 100)
        {
            enerji = 100;
            doldumu = true;
        }

        // The slider expects 0 to 1, so 50 energy shows as 0.5.
        mySlider.value = enerji / 100;

        if (centerOffMassChange)
        {
            r.centerOfMass = centerOffMass_;
        }

        // Scales from the stored base values rather than the current mass, so the result does not
        // compound. A base of 3 with massMultiplier 2 stays 6 every frame instead of doubling
        // again.
        if (partsMassChange2)
        {
            for (int i = 0; i < partsMassValue.Length; i++)
            {
                physicsParts_[i].GetComponent<Rigidbody>().mass = partsMassValue[i] * massMultiplier;
            }
        }
        // Loops over partsMassValue's length, so the angular cap reaches only parts that have a
        // stored mass.
        if (partsMassChange3)
        {
            for (int i = 0; i < partsMassValue.Length; i++)
            {
                physicsParts_[i].GetComponent<Rigidbody>().maxAngularVelocity = maxAng;
            }
        }

        // The root body gets the same per-body limit, which is separate from the x-only clamp in
        // balance_to_balance.
        r.maxAngularVelocity = maxAng;

        // Both players of a team answer to the same key, so one press jumps both teammates and
        // punches with the second one.
        if (Input.GetKeyDown(KeyCode.A))//Blue Tekme
        {
            if ((gameObject.name == "BluePlayer2") || (gameObject.name == "BluePlayer1"))
            {
                KickHold();
            }
        }
        if (Input.GetKeyUp(KeyCode.A))//Blue Tekme Bırak
        {
            if ((gameObject.name == "BluePlayer2") || (gameObject.name == "BluePlayer1"))
            {
                KickRelease();
            }
        }

        if (Input.GetKeyDown(KeyCode.D))//Red Tekme
        {
            if ((gameObject.name == "RedPlayer2") || (gameObject.name == "RedPlayer1"))
            {
                KickHold();
            }
        }
        if (Input.GetKeyUp(KeyCode.D))//Red Tekme Bırak
        {
            if ((gameObject.name == "RedPlayer2") || (gameObject.name == "RedPlayer1"))
            {
                KickRelease();
            }
        }

        // Unity reports euler x in the range 0 to 360, so a lean of -20 shows as 340. The 10
        // degree dead zone on either side of 0 leaves both flags false.
        if ((gameObject.name == "BluePlayer2") || (gameObject.name == "BluePlayer1"))//BLUE X EKSENİNE GÖRE DENGE
        {
            if ((transform.rotation.eulerAngles.x > 10) && (transform.rotation.eulerAngles.x < 90))
            {
                arkayaYatik = false;
                oneYatik = true;
            }
            else if ((transform.rotation.eulerAngles.x > 270) && (transform.rotation.eulerAngles.x < 350))
            {
                oneYatik = false;
                arkayaYatik = true;
            }
            else
            {
                oneYatik = false;
                arkayaYatik = false;
            }
        }

        // Red uses the same bands with the two flags swapped, mirroring Blue.
        if ((gameObject.name == "RedPlayer2") || (gameObject.name == "RedPlayer1"))//RED X EKSENİNE GÖRE DENGE
        {
            if ((transform.rotation.eulerAngles.x > 10) && (transform.rotation.eulerAngles.x < 90))
            {
                arkayaYatik = true;
                oneYatik = false;
            }
            else if ((transform.rotation.eulerAngles.x > 270) && (transform.rotation.eulerAngles.x < 350))
            {
                oneYatik = true;
                arkayaYatik = false;
            }
            else
            {
                oneYatik = false;
                arkayaYatik = false;
            }
        }

        // Offsets x and z by the player's height, so the shadow slides diagonally as the player
        // rises while staying at height 0.09. Example: position (2, 1, 5) with follow vector (0.5,
        // 0, 0.5) gives (0.5, 0.09, 3.5).
        if (shadowFollowEnabled == true)//Shadow Pozisyonu
        {
            Vector3 newPosShadowProjector = new Vector3((transform.position.x - transform.position.y) - shadowProjectorFollowVector.x,
                                                        0.09F,
                                                       (transform.position.z - transform.position.y) - shadowProjectorFollowVector.z);
            shadowProjector.transform.position = newPosShadowProjector;
        }
    }

    /// <summary>
    /// Ends the 0.1 s jump cooldown that KickHold starts.
    /// </summary>
    private IEnumerator PlayerControllerCD()
    {
        yield return new WaitForSeconds(0.1F);
        jumpOnCD = false;
    }

    /// <summary>
    /// Called after every jump force that is applied. It clears the certain-ground flag and, for
    /// any of the four named players standing upright, starts the 0.3 s balance pause so torque
    /// does not fight the jump.
    /// </summary>
    public void groundController()
    {
        isOnGroundCertainly = false;
        isOnGroundCertainlyFlag = true;

        if ((gameObject.name == "BluePlayer1") || (gameObject.name == "BluePlayer2"))
        {
            if ((oneYatik == false) && (arkayaYatik == false))
            {
                balanceFlagFuncChanger();
            }
        }
        else if ((gameObject.name == "RedPlayer1") || (gameObject.name == "RedPlayer2"))
        {
            if ((oneYatik == false) && (arkayaYatik == false))
            {
                balanceFlagFuncChanger();
            }
        }
    }


    /// <summary>
    /// DOTween setter. SoftJointLimit is a struct, so the limit is copied out, changed and assigned
    /// back; writing CJ.highTwistLimit.limit directly would not compile. Each tween tick calls it
    /// with the interpolated angle.
    /// </summary>
    public void LegMethodShoot1(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterLeg.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.highTwistLimit;
        SJLimit.limit = deger;
        CJ.highTwistLimit = SJLimit;
    }

    /// <summary>
    /// Same copy-modify-assign on the leg joint's low twist limit.
    /// </summary>
    public void LegMethodShoot2(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterLeg.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.lowTwistLimit;
        SJLimit.limit = deger;
        CJ.lowTwistLimit = SJLimit;
    }

    /// <summary>
    /// Writes the same high twist limit as LegMethodShoot1.
    /// </summary>
    public void LegMethodRelease1(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterLeg.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.highTwistLimit;
        SJLimit.limit = deger;
        CJ.highTwistLimit = SJLimit;
    }

    /// <summary>
    /// Writes the same low twist limit as LegMethodShoot2.
    /// </summary>
    public void LegMethodRelease2(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterLeg.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.lowTwistLimit;
        SJLimit.limit = deger;
        CJ.lowTwistLimit = SJLimit;
    }

    /// <summary>
    /// Upper left arm joint: the Shoot1 and Release1 setters write highTwistLimit, and Shoot2 and
    /// Release2 write lowTwistLimit. The same pattern repeats for every arm joint below.
    /// </summary>
    public void ArmMethodLeftShoot1(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.highTwistLimit;
        SJLimit.limit = deger;
        CJ.highTwistLimit = SJLimit;
    }

    public void ArmMethodLeftShoot2(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.lowTwistLimit;
        SJLimit.limit = deger;
        CJ.lowTwistLimit = SJLimit;
    }

    public void ArmMethodLeftRelease1(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.highTwistLimit;
        SJLimit.limit = deger;
        CJ.highTwistLimit = SJLimit;
    }

    public void ArmMethodLeftRelease2(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.lowTwistLimit;
        SJLimit.limit = deger;
        CJ.lowTwistLimit = SJLimit;
    }

    /// <summary>
    /// Lower left arm joint, same four-setter pattern.
    /// </summary>
    public void ArmLowerMethodLeftShoot1(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.highTwistLimit;
        SJLimit.limit = deger;
        CJ.highTwistLimit = SJLimit;
    }

    public void ArmLowerMethodLeftShoot2(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.lowTwistLimit;
        SJLimit.limit = deger;
        CJ.lowTwistLimit = SJLimit;
    }

    public void ArmLowerMethodLeftRelease1(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.highTwistLimit;
        SJLimit.limit = deger;
        CJ.highTwistLimit = SJLimit;
    }

    public void ArmLowerMethodLeftRelease2(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.lowTwistLimit;
        SJLimit.limit = deger;
        CJ.lowTwistLimit = SJLimit;
    }

    /// <summary>
    /// Upper right arm joint, same pattern.
    /// </summary>
    public void ArmMethodRightShoot1(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.highTwistLimit;
        SJLimit.limit = deger;
        CJ.highTwistLimit = SJLimit;
    }

    public void ArmMethodRightShoot2(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.lowTwistLimit;
        SJLimit.limit = deger;
        CJ.lowTwistLimit = SJLimit;
    }

    public void ArmMethodRightRelease1(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.highTwistLimit;
        SJLimit.limit = deger;
        CJ.highTwistLimit = SJLimit;
    }

    public void ArmMethodRightRelease2(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.lowTwistLimit;
        SJLimit.limit = deger;
        CJ.lowTwistLimit = SJLimit;
    }

    /// <summary>
    /// Lower right arm joint, same pattern.
    /// </summary>
    public void ArmLowerMethodRightShoot1(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.highTwistLimit;
        SJLimit.limit = deger;
        CJ.highTwistLimit = SJLimit;
    }

    public void ArmLowerMethodRightShoot2(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.lowTwistLimit;
        SJLimit.limit = deger;
        CJ.lowTwistLimit = SJLimit;
    }

    public void ArmLowerMethodRightRelease1(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.highTwistLimit;
        SJLimit.limit = deger;
        CJ.highTwistLimit = SJLimit;
    }

    public void ArmLowerMethodRightRelease2(float deger)
    {
        SoftJointLimit SJLimit;
        CharacterJoint CJ = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
        SJLimit = CJ.lowTwistLimit;
        SJLimit.limit = deger;
        CJ.lowTwistLimit = SJLimit;
    }


    /// <summary>
    /// Returns the player to a neutral state. Each body is toggled kinematic and back, the root's
    /// velocities and rotation are zeroed, and any stun routine is stopped. The spam state, punch
    /// parity and energy also start over. Position is not changed here.
    /// </summary>
    public void resetPlayerPhysicsValues()
    {
        for (int i = 0; i < physicsParts_.Length; i++)
        {
            physicsParts_[i].GetComponent<Rigidbody>().isKinematic = true;
            physicsParts_[i].GetComponent<Rigidbody>().isKinematic = false;
        }

        r.isKinematic = true;
        r.isKinematic = false;
        r.velocity = Vector3.zero;
        r.angularVelocity = Vector3.zero;
        transform.eulerAngles = Vector3.zero;
        // Stopping by name works because yikilFunc starts the routine by the same name; the flags
        // it would have restored are set directly on the next lines.
        StopCoroutine("yikilNumerator");
        balanceToBalance = true;
        isStunnedKafaPunch = false;
        isSpammingTime1 = 0;
        isSpammingTime2 = 0;
        isSpammingTurn1 = true;
        isSpammingTurn2 = false;
        isSpamControlStarted = false;
        isSpamming = false;
        hitCount = 0;
        doldumu = false;
        enerji = 0;
        // Blocks jump-triggered balance pauses for 0.3 s after the reset.
        StartCoroutine("balanceFlag4NumChanger");
    }

    #region Kick

    /// <summary>
    /// Runs on key press. Spam timing and the jump happen only while jumpOnCD is false. The punch
    /// logic for each team's second player then runs regardless of the cooldown, and hitCount
    /// advances for any team player.
    /// </summary>
    public void KickHold()
    {
        if (jumpOnCD == false)
        {
            // Each press stamps the other slot, so the difference between the two stamps is always
            // the gap between the last two presses. Example: presses at 1.00 and 1.20 give 0.20,
            // which is spam; a third press at 1.60 overwrites Time1 and gives 1.60 - 1.20 = 0.40,
            // which is not.
            if ((isSpammingTurn1 == true) && (isSpammingTurn2 == false))
            {
                isSpammingTime1 = Time.time;
                isSpammingTurn1 = false;
                isSpammingTurn2 = true;
            }
            else if ((isSpammingTurn2 == true) && (isSpammingTurn1 == false))
            {
                isSpammingTime2 = Time.time;
                isSpammingTurn1 = true;
                isSpammingTurn2 = false;
                isSpamControlStarted = true;
            }

            if (isSpamControlStarted == true)
            {
                if ((isSpammingTurn1 == true) && (isSpammingTurn2 == false))
                {
                    float timeTest = isSpammingTime2 - isSpammingTime1;
                    if (timeTest <= 0.25f)
                    {
                        isSpamming = true;
                    }
                    else
                    {
                        isSpamming = false;
                    }
                }
                else if ((isSpammingTurn2 == true) && (isSpammingTurn1 == false))
                {
                    float timeTest = isSpammingTime1 - isSpammingTime2;
                    if (timeTest <= 0.25f)
                    {
                        isSpamming = true;
                    }
                    else
                    {
                        isSpamming = false;
                    }
                }
            }

            // A jump needs a leg in contact and no stun.
            if ((leftLegOnGround == true) || (rightLegOnGround == true))
            {
                if (isStunnedKafaPunch == false)
                {
                    if (gameObject.name == "BluePlayer1")
                    {
                        // Inside its own goal area (z below -8.6), the first player pushes toward
                        // +z with the fixed playerGoalAuterForce and the goal-area factor,
                        // whatever its lean.
                        if ((transform.position.z < -8.6f))
                        {
                            r.AddForce(new Vector3(0, Mathf.Abs(transform.up.y), playerGoalAuterForce) * ziplama_factorGK_, ForceMode.Force);
                            groundController();

                        }
                        else if ((transform.position.z >= Top_.transform.position.z))
                        {
                            // At or past the ball's z, Abs(...) * -1 forces the z part to zero or
                            // below, so this jump never points toward +z whichever way the body
                            // leans.
                            r.AddForce(new Vector3(0, Mathf.Abs(transform.up.y), Mathf.Abs(transform.up.z * vector3UpY) * -1) * ziplama_factor, ForceMode.Force);
                            groundController();

                        }
                        else if (transform.position.z < Top_.transform.position.z)
                        {
                            // Behind the ball, a spammed press is refused when the ball is within
                            // 5 units and below height 2.5. The compared point differs from the
                            // player only in z, so the distance is |ball.z - player.z|. Example:
                            // player at z 2 and ball at z 6 gives 4, which blocks the jump if the
                            // ball is low.
                            bool spamBlocked = false;
                            if (isSpamming == true)
                            {
                                if ((Top_.transform.position.z > transform.position.z))
                                {
                                    if (Vector3.Distance(transform.position, new Vector3(transform.position.x, transform.position.y, Top_.transform.position.z)) <= 5.0f)
                                    {
                                        if (Top_.transform.position.y < 2.5f)
                                        {
                                            spamBlocked = true;
                                        }
                                    }
                                }
                            }

                            if (spamBlocked == false)
                            {
                                // Here the z part keeps the sign of the body's lean, unlike in the
                                // Abs branches above.
                                r.AddForce(new Vector3(0, Mathf.Abs(transform.up.y), transform.up.z * vector3UpY) * ziplama_factor, ForceMode.Force);
                                groundController();
                            }
                        }
                    }

                    // The Red first player mirrors Blue: its goal area is z above 8.6, its goal
                    // push is toward -z, and its push from the ball side is forced positive.
                    if (gameObject.name == "RedPlayer1")
                    {
                        if ((transform.position.z > 8.6f))
                        {
                            r.AddForce(new Vector3(0, Mathf.Abs(transform.up.y), (playerGoalAuterForce * (-1))) * ziplama_factorGK_, ForceMode.Force);
                            groundController();

                        }
                        else if ((transform.position.z <= Top_.transform.position.z))
                        {
                            r.AddForce(new Vector3(0, Mathf.Abs(transform.up.y), Mathf.Abs(transform.up.z * vector3UpY)) * ziplama_factor, ForceMode.Force);
                            groundController();

                        }
                        else if (transform.position.z > Top_.transform.position.z)
                        {
                            bool spamBlocked = false;
                            if (isSpamming == true)
                            {
                                if ((Top_.transform.position.z < transform.position.z))
                                {
                                    if (Vector3.Distance(transform.position, new Vector3(transform.position.x, transform.position.y, Top_.transform.position.z)) <= 5.0f)
                                    {
                                        if (Top_.transform.position.y < 2.5f)
                                        {
                                            spamBlocked = true;
                                        }
                                    }
                                }
                            }

                            if (spamBlocked == false)
                            {
                                r.AddForce(new Vector3(0, Mathf.Abs(transform.up.y), transform.up.z * vector3UpY) * ziplama_factor, ForceMode.Force);
                                groundController();
                            }
                        }
                    }

                    // Second players have no ball-side branch. Outside the goal area they always
                    // take the lean-signed jump, subject to the spam block, scaled by
                    // transformPower.z; their goal-area jump uses ziplama_factor, not the
                    // goal-area factor.
                    if (gameObject.name == "BluePlayer2")
                    {
                        if ((transform.position.z < -8.6f))
                        {
                            r.AddForce(new Vector3(0, Mathf.Abs(transform.up.y), playerGoalAuterForce) * ziplama_factor, ForceMode.Force);
                            groundController();

                        }
                        else
                        {
                            bool spamBlocked = false;
                            if (isSpamming == true)
                            {
                                if ((Top_.transform.position.z > transform.position.z))
                                {
                                    if (Vector3.Distance(transform.position, new Vector3(transform.position.x, transform.position.y, Top_.transform.position.z)) <= 5.0f)
                                    {
                                        if (Top_.transform.position.y < 2.5f)
                                        {
                                            spamBlocked = true;
                                        }
                                    }
                                }
                            }

                            if (spamBlocked == false)
                            {
                                r.AddForce(new Vector3(0, Mathf.Abs(transform.up.y), transform.up.z * transformPower.z) * ziplama_factor, ForceMode.Force);
                                groundController();
                            }
                        }
                    }

                    if (gameObject.name == "RedPlayer2")
                    {
                        if ((transform.position.z > 8.6f))
                        {

                            r.AddForce(new Vector3(0, Mathf.Abs(transform.up.y), (playerGoalAuterForce * (-1))) * ziplama_factor, ForceMode.Force);
                            groundController();

                        }
                        else
                        {
                            bool spamBlocked = false;
                            if (isSpamming == true)
                            {
                                if ((Top_.transform.position.z < transform.position.z))
                                {
                                    if (Vector3.Distance(transform.position, new Vector3(transform.position.x, transform.position.y, Top_.transform.position.z)) <= 5.0f)
                                    {
                                        if (Top_.transform.position.y < 2.5f)
                                        {
                                            spamBlocked = true;
                                        }
                                    }
                                }
                            }

                            if (spamBlocked == false)
                            {
                                r.AddForce(new Vector3(0, Mathf.Abs(transform.up.y), transform.up.z * transformPower.z) * ziplama_factor, ForceMode.Force);
                                groundController();
                            }
                        }
                    }
                    // The cooldown, sound and timer run for any grounded, unstunned press, even
                    // when the spam block withheld the force.
                    jumpOnCD = true;

                    // Looks up the effect object by tag on every press, so an object tagged
                    // "effectSource" that carries an effectController must exist or this line
                    // throws.
                    GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().PlayJump();
                    StartCoroutine(PlayerControllerCD());
                }
            }
        }

        // The punch section is reached even during the jump cooldown.
        if ((gameObject.name == "BluePlayer2") || (gameObject.name == "BluePlayer1"))
        {
            // While stunned, a press only kills the tweens of the arm its parity selects, leaving
            // that arm at whatever limits it had reached.
            if (isStunnedKafaPunch == true)
            {
                if (hitCount % 2 == 0)
                {
                    if (gameObject.name == "BluePlayer2")
                    {
                        if ((isBlue2Arm == true) && (doldumu == false))
                        {
                            armLeftShootTween2.Kill();
                            armLeftShootTween1.Kill();
                            armLeftReleaseTween2.Kill();
                            armLeftReleaseTween1.Kill();

                            armLeftLowerShootTween2.Kill();
                            armLeftLowerShootTween1.Kill();
                            armLeftLowerReleaseTween2.Kill();
                            armLeftLowerReleaseTween1.Kill();
                        }
                    }
                }
                else
                {
                    if (gameObject.name == "BluePlayer2")
                    {
                        if ((isBlue2Arm == true) && (doldumu == false))
                        {
                            armRightShootTween2.Kill();
                            armRightShootTween1.Kill();
                            armRightReleaseTween2.Kill();
                            armRightReleaseTween1.Kill();

                            armRightLowerShootTween2.Kill();
                            armRightLowerShootTween1.Kill();
                            armRightLowerReleaseTween2.Kill();
                            armRightLowerReleaseTween1.Kill();
                        }
                    }
                }
            }

            // When not stunned, the lying-down range and the normal case run the same punch; only
            // the log differs.
            if (isStunnedKafaPunch == false)//hit movements
            {

                if ((transform.rotation.eulerAngles.x > 65.0F) && (transform.rotation.eulerAngles.x < 90.0F))
                {
                    print("Blue Player Yattı balık");
                    if (gameObject.name == "BluePlayer2")
                    {
                        if ((isBlue2Arm == true) && (doldumu == false))
                        {
                            // An even count punches with the left arm: the lower arm's limits
                            // tween to -31 and -30 and the upper arm's to 45 and 45. Each tween
                            // starts from the joint's current limit, so an interrupted swing
                            // carries on from where it stopped.
                            if (hitCount % 2 == 0)
                            {
                                armLeftLowerShootTween2.Kill();
                                armLeftLowerShootTween1.Kill();
                                armLeftLowerReleaseTween2.Kill();
                                armLeftLowerReleaseTween1.Kill();
                                SoftJointLimit SJLimit2;
                                CharacterJoint CJ2 = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit2 = CJ2.highTwistLimit;

                                SoftJointLimit SJLimit;
                                CharacterJoint CJ = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit = CJ.lowTwistLimit;
                                armLeftLowerShootTween2 = DOTween.To(ArmLowerMethodLeftShoot2, SJLimit.limit, -31.0F, armShootTime / 2);
                                armLeftLowerShootTween1 = DOTween.To(ArmLowerMethodLeftShoot1, SJLimit2.limit, -30.0F, armShootTime / 2);


                                armLeftShootTween2.Kill();
                                armLeftShootTween1.Kill();
                                armLeftReleaseTween2.Kill();
                                armLeftReleaseTween1.Kill();
                                SoftJointLimit SJLimit4;
                                CharacterJoint CJ4 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                                SJLimit4 = CJ4.highTwistLimit;
                                SoftJointLimit SJLimit3;
                                CharacterJoint CJ3 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                                SJLimit3 = CJ3.lowTwistLimit;
                                armLeftShootTween2 = DOTween.To(ArmMethodLeftShoot2, SJLimit3.limit, 45.0F, armShootTime / 2);
                                armLeftShootTween1 = DOTween.To(ArmMethodLeftShoot1, SJLimit4.limit, 45.0F, armShootTime / 2);

                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBluePunchWhoosh2();
                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBlueAttack();
                            }
                            else
                            {
                                // An odd count punches with the right arm using mirrored targets:
                                // the lower arm goes to 29 and 30, the upper arm to -45 and -45.
                                armRightLowerShootTween2.Kill();
                                armRightLowerShootTween1.Kill();
                                armRightLowerReleaseTween2.Kill();
                                armRightLowerReleaseTween1.Kill();

                                SoftJointLimit SJLimit2;
                                CharacterJoint CJ2 = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit2 = CJ2.highTwistLimit;
                                SoftJointLimit SJLimit;
                                CharacterJoint CJ = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit = CJ.lowTwistLimit;
                                armRightLowerShootTween2 = DOTween.To(ArmLowerMethodRightShoot2, SJLimit.limit, 29.0F, armShootTime / 2);
                                armRightLowerShootTween1 = DOTween.To(ArmLowerMethodRightShoot1, SJLimit2.limit, 30.0F, armShootTime / 2);

                                armRightShootTween2.Kill();
                                armRightShootTween1.Kill();
                                armRightReleaseTween2.Kill();
                                armRightReleaseTween1.Kill();
                                SoftJointLimit SJLimit4;
                                CharacterJoint CJ4 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                                SJLimit4 = CJ4.highTwistLimit;
                                SoftJointLimit SJLimit3;
                                CharacterJoint CJ3 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                                SJLimit3 = CJ3.lowTwistLimit;
                                armRightShootTween2 = DOTween.To(ArmMethodRightShoot2, SJLimit3.limit, -45.0F, armShootTime / 2);
                                armRightShootTween1 = DOTween.To(ArmMethodRightShoot1, SJLimit4.limit, -45.0F, armShootTime / 2);

                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBluePunchWhoosh2();
                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBlueAttack();
                            }

                            // Each punch adds 12 energy, so nine punches from empty (108) reach
                            // the clamp and fill the bar.
                            enerji += 12f;
                        }
                    }
                    isShootingNow = true;
                }
                else
                {
                    if (gameObject.name == "BluePlayer2")
                    {
                        if ((isBlue2Arm == true) && (doldumu == false))
                        {
                            if (hitCount % 2 == 0)
                            {
                                armLeftLowerShootTween2.Kill();
                                armLeftLowerShootTween1.Kill();
                                armLeftLowerReleaseTween2.Kill();
                                armLeftLowerReleaseTween1.Kill();

                                SoftJointLimit SJLimit2;
                                CharacterJoint CJ2 = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit2 = CJ2.highTwistLimit;

                                SoftJointLimit SJLimit;
                                CharacterJoint CJ = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit = CJ.lowTwistLimit;
                                armLeftLowerShootTween2 = DOTween.To(ArmLowerMethodLeftShoot2, SJLimit.limit, -31.0F, armShootTime / 2);
                                armLeftLowerShootTween1 = DOTween.To(ArmLowerMethodLeftShoot1, SJLimit2.limit, -30.0F, armShootTime / 2);

                                armLeftShootTween2.Kill();
                                armLeftShootTween1.Kill();
                                armLeftReleaseTween2.Kill();
                                armLeftReleaseTween1.Kill();

                                SoftJointLimit SJLimit4;
                                CharacterJoint CJ4 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                                SJLimit4 = CJ4.highTwistLimit;
                                SoftJointLimit SJLimit3;
                                CharacterJoint CJ3 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                                SJLimit3 = CJ3.lowTwistLimit;
                                armLeftShootTween2 = DOTween.To(ArmMethodLeftShoot2, SJLimit3.limit, 45.0F, armShootTime / 2);
                                armLeftShootTween1 = DOTween.To(ArmMethodLeftShoot1, SJLimit4.limit, 45.0F, armShootTime / 2);

                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBluePunchWhoosh2();
                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBlueAttack();
                            }
                            else
                            {
                                armRightLowerShootTween2.Kill();
                                armRightLowerShootTween1.Kill();
                                armRightLowerReleaseTween2.Kill();
                                armRightLowerReleaseTween1.Kill();

                                SoftJointLimit SJLimit2;
                                CharacterJoint CJ2 = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit2 = CJ2.highTwistLimit;

                                SoftJointLimit SJLimit;
                                CharacterJoint CJ = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit = CJ.lowTwistLimit;

                                armRightLowerShootTween2 = DOTween.To(ArmLowerMethodRightShoot2, SJLimit.limit, 29.0F, armShootTime / 2);
                                armRightLowerShootTween1 = DOTween.To(ArmLowerMethodRightShoot1, SJLimit2.limit, 30.0F, armShootTime / 2);

                                armRightShootTween2.Kill();
                                armRightShootTween1.Kill();
                                armRightReleaseTween2.Kill();
                                armRightReleaseTween1.Kill();

                                SoftJointLimit SJLimit4;
                                CharacterJoint CJ4 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                                SJLimit4 = CJ4.highTwistLimit;
                                SoftJointLimit SJLimit3;
                                CharacterJoint CJ3 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                                SJLimit3 = CJ3.lowTwistLimit;
                                armRightShootTween2 = DOTween.To(ArmMethodRightShoot2, SJLimit3.limit, -45.0F, armShootTime / 2);
                                armRightShootTween1 = DOTween.To(ArmMethodRightShoot1, SJLimit4.limit, -45.0F, armShootTime / 2);

                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBluePunchWhoosh2();
                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxBlueAttack();
                            }
                            enerji += 12f;
                        }
                    }
                    isShootingNow = true;
                }
            }
            // Advances for both Blue players on every press, stunned or not, so the coming release
            // and the next press use the other arm.
            hitCount++;
        }

        else if ((gameObject.name == "RedPlayer2") || (gameObject.name == "RedPlayer1"))
        {
            // Red mirrors Blue with its own arm switch and sounds; its lying-down band is 270 to
            // 300 rather than 65 to 90.
            if (isStunnedKafaPunch == true)
            {
                if (hitCount % 2 == 0)
                {
                    if (gameObject.name == "RedPlayer2")
                    {
                        if ((isRed2Arm == true) && (doldumu == false))
                        {
                            armLeftShootTween2.Kill();
                            armLeftShootTween1.Kill();
                            armLeftReleaseTween2.Kill();
                            armLeftReleaseTween1.Kill();

                            armLeftLowerShootTween2.Kill();
                            armLeftLowerShootTween1.Kill();
                            armLeftLowerReleaseTween2.Kill();
                            armLeftLowerReleaseTween1.Kill();
                        }
                    }
                }
                else
                {
                    if (gameObject.name == "RedPlayer2")
                    {
                        if ((isRed2Arm == true) && (doldumu == false))
                        {
                            armRightShootTween2.Kill();
                            armRightShootTween1.Kill();
                            armRightReleaseTween2.Kill();
                            armRightReleaseTween1.Kill();

                            armRightLowerShootTween2.Kill();
                            armRightLowerShootTween1.Kill();
                            armRightLowerReleaseTween2.Kill();
                            armRightLowerReleaseTween1.Kill();
                        }
                    }
                }
            }

            if (isStunnedKafaPunch == false)//hit movements
            {
                if ((transform.rotation.eulerAngles.x > 270.0F) && (transform.rotation.eulerAngles.x < 300.0F))
                {
                    print("Red Player Yattı balık");
                    if (gameObject.name == "RedPlayer2")
                    {
                        if ((isRed2Arm == true) && (doldumu == false))
                        {
                            if (hitCount % 2 == 0)
                            {
                                armLeftLowerShootTween2.Kill();
                                armLeftLowerShootTween1.Kill();
                                armLeftLowerReleaseTween2.Kill();
                                armLeftLowerReleaseTween1.Kill();

                                SoftJointLimit SJLimit2;
                                CharacterJoint CJ2 = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit2 = CJ2.highTwistLimit;

                                SoftJointLimit SJLimit;
                                CharacterJoint CJ = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit = CJ.lowTwistLimit;
                                armLeftLowerShootTween2 = DOTween.To(ArmLowerMethodLeftShoot2, SJLimit.limit, -31.0F, armShootTime / 2);
                                armLeftLowerShootTween1 = DOTween.To(ArmLowerMethodLeftShoot1, SJLimit2.limit, -30.0F, armShootTime / 2);

                                armLeftShootTween2.Kill();
                                armLeftShootTween1.Kill();
                                armLeftReleaseTween2.Kill();
                                armLeftReleaseTween1.Kill();

                                SoftJointLimit SJLimit4;
                                CharacterJoint CJ4 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                                SJLimit4 = CJ4.highTwistLimit;
                                SoftJointLimit SJLimit3;
                                CharacterJoint CJ3 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                                SJLimit3 = CJ3.lowTwistLimit;
                                armLeftShootTween2 = DOTween.To(ArmMethodLeftShoot2, SJLimit3.limit, 45.0F, armShootTime / 2);
                                armLeftShootTween1 = DOTween.To(ArmMethodLeftShoot1, SJLimit4.limit, 45.0F, armShootTime / 2);
                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedPunchWhoosh2();
                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedAttack();
                            }
                            else
                            {
                                armRightLowerShootTween2.Kill();
                                armRightLowerShootTween1.Kill();
                                armRightLowerReleaseTween2.Kill();
                                armRightLowerReleaseTween1.Kill();

                                SoftJointLimit SJLimit2;
                                CharacterJoint CJ2 = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit2 = CJ2.highTwistLimit;
                                SoftJointLimit SJLimit;
                                CharacterJoint CJ = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit = CJ.lowTwistLimit;
                                armRightLowerShootTween2 = DOTween.To(ArmLowerMethodRightShoot2, SJLimit.limit, 29.0F, armShootTime / 2);
                                armRightLowerShootTween1 = DOTween.To(ArmLowerMethodRightShoot1, SJLimit2.limit, 30.0F, armShootTime / 2);

                                armRightShootTween2.Kill();
                                armRightShootTween1.Kill();
                                armRightReleaseTween2.Kill();
                                armRightReleaseTween1.Kill();

                                SoftJointLimit SJLimit4;
                                CharacterJoint CJ4 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                                SJLimit4 = CJ4.highTwistLimit;
                                SoftJointLimit SJLimit3;
                                CharacterJoint CJ3 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                                SJLimit3 = CJ3.lowTwistLimit;
                                armRightShootTween2 = DOTween.To(ArmMethodRightShoot2, SJLimit3.limit, -45.0F, armShootTime / 2);
                                armRightShootTween1 = DOTween.To(ArmMethodRightShoot1, SJLimit4.limit, -45.0F, armShootTime / 2);

                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedPunchWhoosh2();
                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedAttack();
                            }
                            enerji += 12f;
                        }
                    }
                    isShootingNow = true;
                }
                else
                {
                    if (gameObject.name == "RedPlayer2")
                    {
                        if ((isRed2Arm == true) && (doldumu == false))
                        {
                            if (hitCount % 2 == 0)
                            {
                                armLeftLowerShootTween2.Kill();
                                armLeftLowerShootTween1.Kill();
                                armLeftLowerReleaseTween2.Kill();
                                armLeftLowerReleaseTween1.Kill();

                                SoftJointLimit SJLimit2;
                                CharacterJoint CJ2 = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit2 = CJ2.highTwistLimit;

                                SoftJointLimit SJLimit;
                                CharacterJoint CJ = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit = CJ.lowTwistLimit;
                                armLeftLowerShootTween2 = DOTween.To(ArmLowerMethodLeftShoot2, SJLimit.limit, -31.0F, armShootTime / 2);
                                armLeftLowerShootTween1 = DOTween.To(ArmLowerMethodLeftShoot1, SJLimit2.limit, -30.0F, armShootTime / 2);

                                armLeftShootTween2.Kill();
                                armLeftShootTween1.Kill();
                                armLeftReleaseTween2.Kill();
                                armLeftReleaseTween1.Kill();

                                SoftJointLimit SJLimit4;
                                CharacterJoint CJ4 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                                SJLimit4 = CJ4.highTwistLimit;
                                SoftJointLimit SJLimit3;
                                CharacterJoint CJ3 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                                SJLimit3 = CJ3.lowTwistLimit;
                                armLeftShootTween2 = DOTween.To(ArmMethodLeftShoot2, SJLimit3.limit, 45.0F, armShootTime / 2);
                                armLeftShootTween1 = DOTween.To(ArmMethodLeftShoot1, SJLimit4.limit, 45.0F, armShootTime / 2);

                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedPunchWhoosh2();
                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedAttack();
                            }
                            else
                            {
                                armRightLowerShootTween2.Kill();
                                armRightLowerShootTween1.Kill();
                                armRightLowerReleaseTween2.Kill();
                                armRightLowerReleaseTween1.Kill();

                                SoftJointLimit SJLimit2;
                                CharacterJoint CJ2 = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit2 = CJ2.highTwistLimit;
                                SoftJointLimit SJLimit;
                                CharacterJoint CJ = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                                SJLimit = CJ.lowTwistLimit;
                                armRightLowerShootTween2 = DOTween.To(ArmLowerMethodRightShoot2, SJLimit.limit, 29.0F, armShootTime / 2);
                                armRightLowerShootTween1 = DOTween.To(ArmLowerMethodRightShoot1, SJLimit2.limit, 30.0F, armShootTime / 2);

                                armRightShootTween2.Kill();
                                armRightShootTween1.Kill();
                                armRightReleaseTween2.Kill();
                                armRightReleaseTween1.Kill();

                                SoftJointLimit SJLimit4;
                                CharacterJoint CJ4 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                                SJLimit4 = CJ4.highTwistLimit;
                                SoftJointLimit SJLimit3;
                                CharacterJoint CJ3 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                                SJLimit3 = CJ3.lowTwistLimit;
                                armRightShootTween2 = DOTween.To(ArmMethodRightShoot2, SJLimit3.limit, -45.0F, armShootTime / 2);
                                armRightShootTween1 = DOTween.To(ArmMethodRightShoot1, SJLimit4.limit, -45.0F, armShootTime / 2);

                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedPunchWhoosh2();
                                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playBoxRedAttack();
                            }
                            enerji += 12f;
                        }
                    }
                    isShootingNow = true;
                }
            }
            hitCount++;
        }
    }



    /// <summary>
    /// Runs on key release and retracts the arm the matching press used. The press has already
    /// advanced hitCount, so a left punch at count 0 is released with count 1, which is odd, and
    /// the left branch runs. Only the arm switch is checked, not energy or stun.
    /// </summary>
    public void KickRelease()
    {
        if (gameObject.name == "BluePlayer2")
        {
            if ((isBlue2Arm == true))
            {
                // Left release: the lower arm tweens to -91 and -90 and the upper arm to 44 and 45
                // over armShootTime / 2. The Shoot setters used here write the same limits as the
                // Release ones.
                if (hitCount % 2 != 0)
                {
                    armLeftLowerShootTween2.Kill();
                    armLeftLowerShootTween1.Kill();
                    armLeftLowerReleaseTween2.Kill();
                    armLeftLowerReleaseTween1.Kill();

                    SoftJointLimit SJLimit;
                    CharacterJoint CJ = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                    SJLimit = CJ.highTwistLimit;

                    SoftJointLimit SJLimit2;
                    CharacterJoint CJ2 = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                    SJLimit2 = CJ2.lowTwistLimit;

                    armLeftLowerReleaseTween2 = DOTween.To(ArmLowerMethodLeftRelease2, SJLimit2.limit, -91.0F, armShootTime / 2);
                    armLeftLowerReleaseTween1 = DOTween.To(ArmLowerMethodLeftRelease1, SJLimit.limit, -90.0F, armShootTime / 2);

                    armLeftShootTween2.Kill();
                    armLeftShootTween1.Kill();
                    armLeftReleaseTween2.Kill();
                    armLeftReleaseTween1.Kill();

                    SoftJointLimit SJLimit3;
                    CharacterJoint CJ3 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                    SJLimit3 = CJ3.highTwistLimit;

                    SoftJointLimit SJLimit4;
                    CharacterJoint CJ4 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                    SJLimit4 = CJ4.lowTwistLimit;

                    armLeftReleaseTween2 = DOTween.To(ArmMethodLeftShoot2, SJLimit4.limit, 44.0F, armShootTime / 2);
                    armLeftReleaseTween1 = DOTween.To(ArmMethodLeftShoot1, SJLimit3.limit, 45.0F, armShootTime / 2);
                }
                else
                {
                    // Right release mirrors it: the lower arm goes to 89 and 90, the upper arm to
                    // -46 and -45.
                    armRightLowerShootTween2.Kill();
                    armRightLowerShootTween1.Kill();
                    armRightLowerReleaseTween2.Kill();
                    armRightLowerReleaseTween1.Kill();

                    SoftJointLimit SJLimit;
                    CharacterJoint CJ = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                    SJLimit = CJ.highTwistLimit;

                    SoftJointLimit SJLimit2;
                    CharacterJoint CJ2 = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                    SJLimit2 = CJ2.lowTwistLimit;

                    armRightLowerReleaseTween2 = DOTween.To(ArmLowerMethodRightRelease2, SJLimit2.limit, 89.0F, armShootTime / 2);
                    armRightLowerReleaseTween1 = DOTween.To(ArmLowerMethodRightRelease1, SJLimit.limit, 90.0F, armShootTime / 2);

                    armRightShootTween2.Kill();
                    armRightShootTween1.Kill();
                    armRightReleaseTween2.Kill();
                    armRightReleaseTween1.Kill();

                    SoftJointLimit SJLimit3;
                    CharacterJoint CJ3 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                    SJLimit3 = CJ3.highTwistLimit;

                    SoftJointLimit SJLimit4;
                    CharacterJoint CJ4 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                    SJLimit4 = CJ4.lowTwistLimit;

                    armRightReleaseTween2 = DOTween.To(ArmMethodRightShoot2, SJLimit4.limit, -46.0F, armShootTime / 2);
                    armRightReleaseTween1 = DOTween.To(ArmMethodRightShoot1, SJLimit3.limit, -45.0F, armShootTime / 2);
                }
            }
        }


        // The Red second player's release mirrors Blue's exactly, gated on isRed2Arm.
        if (gameObject.name == "RedPlayer2")
        {
            if ((isRed2Arm == true))
            {

                if (hitCount % 2 != 0)
                {
                    armLeftLowerShootTween2.Kill();
                    armLeftLowerShootTween1.Kill();
                    armLeftLowerReleaseTween2.Kill();
                    armLeftLowerReleaseTween1.Kill();

                    SoftJointLimit SJLimit;
                    CharacterJoint CJ = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                    SJLimit = CJ.highTwistLimit;

                    SoftJointLimit SJLimit2;
                    CharacterJoint CJ2 = shooterArmLeftLower.gameObject.GetComponent<CharacterJoint>();
                    SJLimit2 = CJ2.lowTwistLimit;

                    armLeftLowerReleaseTween2 = DOTween.To(ArmLowerMethodLeftRelease2, SJLimit2.limit, -91.0F, armShootTime / 2);
                    armLeftLowerReleaseTween1 = DOTween.To(ArmLowerMethodLeftRelease1, SJLimit.limit, -90.0F, armShootTime / 2);

                    armLeftShootTween2.Kill();
                    armLeftShootTween1.Kill();
                    armLeftReleaseTween2.Kill();
                    armLeftReleaseTween1.Kill();

                    SoftJointLimit SJLimit3;
                    CharacterJoint CJ3 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                    SJLimit3 = CJ3.highTwistLimit;

                    SoftJointLimit SJLimit4;
                    CharacterJoint CJ4 = shooterArmLeft.gameObject.GetComponent<CharacterJoint>();
                    SJLimit4 = CJ4.lowTwistLimit;

                    armLeftReleaseTween2 = DOTween.To(ArmMethodLeftShoot2, SJLimit4.limit, 44.0F, armShootTime / 2);
                    armLeftReleaseTween1 = DOTween.To(ArmMethodLeftShoot1, SJLimit3.limit, 45.0F, armShootTime / 2);
                }
                else
                {
                    armRightLowerShootTween2.Kill();
                    armRightLowerShootTween1.Kill();
                    armRightLowerReleaseTween2.Kill();
                    armRightLowerReleaseTween1.Kill();

                    SoftJointLimit SJLimit;
                    CharacterJoint CJ = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                    SJLimit = CJ.highTwistLimit;

                    SoftJointLimit SJLimit2;
                    CharacterJoint CJ2 = shooterArmRightLower.gameObject.GetComponent<CharacterJoint>();
                    SJLimit2 = CJ2.lowTwistLimit;

                    armRightLowerReleaseTween2 = DOTween.To(ArmLowerMethodRightRelease2, SJLimit2.limit, 89.0F, armShootTime / 2);
                    armRightLowerReleaseTween1 = DOTween.To(ArmLowerMethodRightRelease1, SJLimit.limit, 90.0F, armShootTime / 2);

                    armRightShootTween2.Kill();
                    armRightShootTween1.Kill();
                    armRightReleaseTween2.Kill();
                    armRightReleaseTween1.Kill();

                    SoftJointLimit SJLimit3;
                    CharacterJoint CJ3 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                    SJLimit3 = CJ3.highTwistLimit;

                    SoftJointLimit SJLimit4;
                    CharacterJoint CJ4 = shooterArmRight.gameObject.GetComponent<CharacterJoint>();
                    SJLimit4 = CJ4.lowTwistLimit;

                    armRightReleaseTween2 = DOTween.To(ArmMethodRightShoot2, SJLimit4.limit, -46.0F, armShootTime / 2);
                    armRightReleaseTween1 = DOTween.To(ArmMethodRightShoot1, SJLimit3.limit, -45.0F, armShootTime / 2);
                }
            }
        }
        // Cleared for every player, including those whose arms did not move.
        isShootingNow = false;
    }
    #endregion


    /// <summary>
    /// Balance and clamps run in FixedUpdate, so the torque and velocity writes line up with
    /// physics steps.
    /// </summary>
    void FixedUpdate()
    {
        balance_to_balance();
    }

    /// <summary>
    /// Balance torque needs a leg on the ground and all three pause flags set.
    /// </summary>
    void balance_to_balance()
    {
        if ((leftLegOnGround == true) || (rightLegOnGround == true))
        {
            if ((balanceToBalance == true) && (balanceToBalance2 == true) && (balanceToBalance3 == true))//zıplanmaya calısılırken stabilizeyi kapatır
            {
                // Up band: the torque scales with the raw angle. With balance_factor -50,
                // balancePercentFactor 10 and x = 20 inside the band, the torque is -50 * 20 / 10
                // = -100 around x.
                if (transform.rotation.eulerAngles.x > (balanceUpLimits.x))
                {
                    if (transform.rotation.eulerAngles.x < (balanceUpLimits.y))
                    {
                        r.AddTorque(balance_factor * ((transform.rotation.eulerAngles.x) / balancePercentFactor), 0f, 0f);
                    }
                }

                // The down band measures tilt as 360 - x and uses the opposite sign. x = 340 gives
                // 50 * 20 / 10 = 100, so leans of equal size on either side of 0 get equal and
                // opposite torque.
                if (transform.rotation.eulerAngles.x > (balanceDownLimits.x))
                {
                    if (transform.rotation.eulerAngles.x < (balanceDownLimits.y))
                    {
                        r.AddTorque((-balance_factor) * ((360f - transform.rotation.eulerAngles.x) / balancePercentFactor), 0f, 0f);
                    }
                }
            }

        }

        // The clamps are skipped during a stun, so the hit can throw the body past them.
        if (isStunnedKafaPunch == false)
        {
            // Replacing the whole vector also zeroes angular y and z whenever x is over the cap.
            // Example: (2, 0.3, 0) with a cap of 1.4 becomes (1.4, 0, 0).
            if (r.angularVelocity.x > maxAngular)
            {
                r.angularVelocity = new Vector3(maxAngular, 0f, 0f);
            }

            if (r.angularVelocity.x < -(maxAngular))
            {
                r.angularVelocity = new Vector3(-(maxAngular), 0f, 0f);
            }

            // Only z is capped; x and y velocity are kept, so falling and sideways motion are
            // unaffected.
            if (r.velocity.z > maxVelocity)
            {
                r.velocity = new Vector3(r.velocity.x, r.velocity.y, maxVelocity);
            }

            if (r.velocity.z < -(maxVelocity))
            {
                r.velocity = new Vector3(r.velocity.x, r.velocity.y, -(maxVelocity));
            }
        }
    }

    /// <summary>
    /// percent divides both force and torque: 2 halves them, and 0 would give infinite values.
    /// Direction 1 applies the full vector plus tekmeTorque, -1 applies only the z part with no
    /// torque, and any other value does nothing. Blue receives the negated values and Red the
    /// positive ones.
    /// </summary>
    public void tekmeYedi(Vector3 force, float percent,int Direction)
    {
        if (Direction == 1)
        {
            if ((gameObject.name == "BluePlayer2") || (gameObject.name == "BluePlayer1"))
            {
                // With percent 1 this is the raw vector, negated for Blue.
                r.AddForce(-force / percent, ForceMode.Force);
                r.AddTorque(-tekmeTorque / percent, 0, 0, ForceMode.Force);
            }

            if ((gameObject.name == "RedPlayer2") || (gameObject.name == "RedPlayer1"))
            {
                r.AddForce(force / percent, ForceMode.Force);
                r.AddTorque(tekmeTorque / percent, 0, 0, ForceMode.Force);
            }
        }
        else if (Direction == -1)
        {
            if ((gameObject.name == "BluePlayer2") || (gameObject.name == "BluePlayer1"))
            {
                // Only z is kept, so a teammate's kick neither lifts nor spins the player.
                r.AddForce((new Vector3(0f, 0f, force.z / percent)), ForceMode.Force);
            }

            if ((gameObject.name == "RedPlayer2") || (gameObject.name == "RedPlayer1"))
            {
                r.AddForce((new Vector3(0f, 0f, -force.z / percent)), ForceMode.Force);
            }
        }
    }


    #region Yikil
    /// <summary>
    /// Starts a stun only when none is running, so repeated hits cannot extend the three seconds.
    /// </summary>
    public void yikilFunc()
    {
        if (isStunnedKafaPunch == false)
        {
            StopCoroutine("yikilNumerator");
            StartCoroutine("yikilNumerator");
        }
    }

    /// <summary>
    /// During the stun, balancing is disabled and an impulse torque plus a force and torque throw
    /// the body along -z for Blue or +z for Red. After three seconds the flags are restored, with
    /// maxAngular left at 1.85 rather than its initial 1.4.
    /// </summary>
    public IEnumerator yikilNumerator()
    {
        isStunnedKafaPunch = true;
        balanceToBalance = false;
        maxAngular = 5f;

        if ((gameObject.name == "BluePlayer2") || (gameObject.name == "BluePlayer1"))
        {
            r.AddTorque(-kafaHeadShotTorq, 0, 0, ForceMode.Impulse);
        }

        if ((gameObject.name == "RedPlayer2") || (gameObject.name == "RedPlayer1"))
        {
            r.AddTorque(kafaHeadShotTorq, 0, 0, ForceMode.Impulse);
        }

        if ((gameObject.name == "BluePlayer2") || (gameObject.name == "BluePlayer1"))
        {
            // ForceMode.Force given once acts over a single physics step, unlike the Impulse
            // torque above, which is applied whole at once.
            r.AddForce(new Vector3(0f, 0f, -20000f), ForceMode.Force);
            r.AddTorque(-tekmeTorque, 0, 0, ForceMode.Force);
        }

        if ((gameObject.name == "RedPlayer2") || (gameObject.name == "RedPlayer1"))
        {
            r.AddForce(new Vector3(0f, 0f, 20000f), ForceMode.Force);
            r.AddTorque(tekmeTorque, 0, 0, ForceMode.Force);
        }

        // resetPlayerPhysicsValues stops this routine by name and restores the two flags itself,
        // but it does not set maxAngular.
        yield return new WaitForSeconds(3f);
        maxAngular = 1.85f;
        balanceToBalance = true;
        isStunnedKafaPunch = false;
    }
    #endregion



    /// <summary>
    /// Makes the root and every listed part kinematic, so physics stops moving the player until
    /// unfreezePlayer runs.
    /// </summary>
    public void freezePlayer()
    {
        for (int i = 0; i < physicsParts_.Length; i++)
        {
            physicsParts_[i].GetComponent<Rigidbody>().isKinematic = true;
        }

        r.isKinematic = true;
    }

    /// <summary>
    /// Hands the root and the same parts list as freezePlayer back to physics control.
    /// </summary>
    public void unfreezePlayer()
    {
        for (int i = 0; i < physicsParts_.Length; i++)
        {
            physicsParts_[i].GetComponent<Rigidbody>().isKinematic = false;
        }

        r.isKinematic = false;
    }





}
