using UnityEngine;

/// <summary>
/// On "ControlButtonsPanel": the one-button-mode kick buttons. One button kicks with both players
/// of a team, as keys A (blue) and D (red) do in PlayerController2.Update.
/// </summary>
public class PlayerButtonControls : MonoBehaviour
{
    GameObject blue1;
    GameObject blue2;
    GameObject red1;
    GameObject red2;

    void Awake()
    {
        blue1 = GameObject.Find("BluePlayer1");
        blue2 = GameObject.Find("BluePlayer2");
        red1 = GameObject.Find("RedPlayer1");
        red2 = GameObject.Find("RedPlayer2");
    }

    public void twoplayersBlue_onebuttonmodeKickHold()
    {
        blue1.GetComponent<PlayerController2>().KickHold();
        blue2.GetComponent<PlayerController2>().KickHold();
    }

    public void twoplayersBlue_onebuttonmodeKickRelease()
    {
        blue1.GetComponent<PlayerController2>().KickRelease();
        blue2.GetComponent<PlayerController2>().KickRelease();
    }

    public void twoplayersRed_onebuttonmodeKickHold()
    {
        red1.GetComponent<PlayerController2>().KickHold();
        red2.GetComponent<PlayerController2>().KickHold();
    }

    public void twoplayersRed_onebuttonmodeKickRelease()
    {
        red1.GetComponent<PlayerController2>().KickRelease();
        red2.GetComponent<PlayerController2>().KickRelease();
    }
}
