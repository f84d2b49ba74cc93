/*
 * Tracks which body part of one player touches objects tagged Ground and writes the result into
 * that player's PlayerController2. Awake maps this object's tag to one of four named player
 * objects and caches that player's controller and Rigidbody. On entry and while touching, a leg
 * sets its left or right flag. On entry only, the leg also calls balanceFlagFuncChanger and, if
 * the landing flag is armed, confirms grounding. On exit, each part type clears its own flag.
 */
using UnityEngine;

public class CheckOnGorund : MonoBehaviour
{
    /// <summary>
    /// Player whose controller receives the flags; Awake replaces it only when this object's tag is
    /// one of the four player tags.
    /// </summary>
    public GameObject thisParent;
    /// <summary>
    /// Set by Awake only for the four known tags; for any other tag they stay null.
    /// </summary>
    Rigidbody r;
    PlayerController2 pc;
    public GameObject blue1;
    public GameObject blue2;
    public GameObject red1;
    public GameObject red2;
    /// <summary>
    /// On exit these are tested in the order leg, arm, spine, head, so only the first true one is
    /// handled.
    /// </summary>
    public bool isThisLeg;
    /// <summary>
    /// Must be exactly "Left" or "Right"; any other value sets no leg flag, though entry still runs
    /// the balance and landing steps.
    /// </summary>
    public string thisLegName;

    public bool isThisArm;
    public string thisArmName;
    public bool isThisSpine;
    public bool isThisHead;

    private void Awake()
    {
        if (this.gameObject.tag == "player1_2")
        {
            thisParent = GameObject.Find("BluePlayer2");
            pc = thisParent.GetComponent<PlayerController2>();
            r = thisParent.GetComponent<Rigidbody>();
        }
        else if (this.gameObject.tag == "player1_1")
        {
            thisParent = GameObject.Find("BluePlayer1");
            pc = thisParent.GetComponent<PlayerController2>();
            r = thisParent.GetComponent<Rigidbody>();
        }
        else if (this.gameObject.tag == "player2_2")
        {
            thisParent = GameObject.Find("RedPlayer2");
            pc = thisParent.GetComponent<PlayerController2>();
            r = thisParent.GetComponent<Rigidbody>();
        }
        else if (this.gameObject.tag == "player2_1")
        {
            thisParent = GameObject.Find("RedPlayer1");
            pc = thisParent.GetComponent<PlayerController2>();
            r = thisParent.GetComponent<Rigidbody>();
        }
        blue1 = GameObject.Find("BluePlayer1");
        blue2 = GameObject.Find("BluePlayer2");
        red1 = GameObject.Find("RedPlayer1");
        red2 = GameObject.Find("RedPlayer2");
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Only legs react on entry. Reading and clearing isOnGroundCertainlyFlag here consumes it, so
    /// the grounded mark and the landing sound happen once each time the controller arms the flag.
    /// </summary>
    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Ground")
        {
            if (isThisLeg == true)
            {
                if (thisLegName == "Left")
                {
                    thisParent.GetComponent<PlayerController2>().leftLegOnGround = true;

                }
                else if (thisLegName == "Right")
                {

                    thisParent.GetComponent<PlayerController2>().rightLegOnGround = true;
                }
                // Called after the leg flag is updated, so the controller sees the new contact
                // state.
                thisParent.GetComponent<PlayerController2>().balanceFlagFuncChanger();
                if (pc.isOnGroundCertainlyFlag == true)
                {
                    pc.isOnGroundCertainly = true;
                    pc.isOnGroundCertainlyFlag = false;

                    //サウンド
                    GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playJumpDown();

                }
            }
        }
    }

    /// <summary>
    /// Re-sets the leg flag on every physics step of contact, without the balance call or the
    /// landing sound that entry triggers.
    /// </summary>
    private void OnCollisionStay(Collision col)
    {
        if (col.gameObject.tag == "Ground")
        {
            if (isThisLeg == true)
            {
                if (thisLegName == "Left")
                {
                    thisParent.GetComponent<PlayerController2>().leftLegOnGround = true;

                }
                else if (thisLegName == "Right")
                {

                    thisParent.GetComponent<PlayerController2>().rightLegOnGround = true;
                }
            }
        }


    }

    /// <summary>
    /// Clears the flag of the part that leaves the ground; in this class the arm, spine and head
    /// flags are only ever cleared, never set.
    /// </summary>
    private void OnCollisionExit(Collision col)
    {
        if (col.gameObject.tag == "Ground")
        {
            if (isThisLeg == true)
            {
                if (thisLegName == "Left")
                {
                    thisParent.GetComponent<PlayerController2>().leftLegOnGround = false;

                }
                else if (thisLegName == "Right")
                {

                    thisParent.GetComponent<PlayerController2>().rightLegOnGround = false;
                }
            }
            else if (isThisArm == true)
            {
                if (thisArmName == "Left")
                {

                    thisParent.GetComponent<PlayerController2>().leftArmOnGround = false;
                }
                else if (thisArmName == "Right")
                {
                    thisParent.GetComponent<PlayerController2>().rightArmOnGround = false;
                }
            }
            else if (isThisSpine==true)
            {
                thisParent.GetComponent<PlayerController2>().spineOnGround = false;
            }
            else if (isThisHead == true)
            {
                thisParent.GetComponent<PlayerController2>().headOnGround = false;
            }
        }
    }
}
