/*
 * Calls MainScript.nextRoundforRed when the object named bugControl is hit by a lower-arm joint; m
 * comes from the inspector, while blue2 and red2 are found by name in Awake.
 */
using UnityEngine;

public class bugScript : MonoBehaviour
{
    public GameObject blue2;
    public GameObject red2;
    public MainScript m;


    void Awake()
    {
        blue2 = GameObject.Find("BluePlayer2");
        red2 = GameObject.Find("RedPlayer2");
    }

    void OnCollisionEnter(Collision col)
    {
        if (this.gameObject.name == "bugControl")
        {
            if (col.gameObject.name == "LowerArm_Right_jnt" || col.gameObject.name == "LowerArm_Left_jnt")
            {
                m.nextRoundforRed();
            }
        }
    }
}
