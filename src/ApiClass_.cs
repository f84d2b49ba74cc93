using UnityEngine;
using System.Collections;
using LitJson;

/// <summary>
/// The online part, on "Online Root". Every call is a GET to serverUrl, answered in JSON. The
/// player is known to the server by the id saved in myUserId, which the first room join gets
/// from the server together with a name when myUserNickName is still empty.
/// </summary>
public class ApiClass_ : MonoBehaviour {

	public string serverUrl="http://api.example/";

	// The opponents of the last joined room: at most 50, which resetAllVariablesForQuit clears.
	public string[] opponentName=new string[50];
	public string[] opponentId=new string[50];
	public string[] opponentScores=new string[50];
	public int selectedOpponentHomeArrayId;
	public int myCurrentlyScore;

	public GameObject hourlyOnlineLabel;
	public GameObject rematchRequestNameLabel;
	public GameObject[] leaderBoardNameLabels;
	public GameObject[] leaderBoardScoreLabels;

	// Kept apart from the arrays, which the return to the menu clears before startFake runs.
	private string lastOpponentName;

	void Start()
	{
		StartCoroutine(netControl(false));
	}

	/// <summary>
	/// Saves netStatus_ as "NetVerified" when the server answers, "NetNotVerified" when not. In a
	/// match a lost connection opens the net-problem panel.
	/// </summary>
	IEnumerator netControl(bool inMatch)
	{
		WWW www=new WWW(serverUrl+"online?id="+PlayerPrefs.GetString("myUserId"));
		yield return www;
		if(string.IsNullOrEmpty(www.error))
		{
			PlayerPrefs.SetString("netStatus_","NetVerified");
		}
		else
		{
			PlayerPrefs.SetString("netStatus_","NetNotVerified");
			if(inMatch)
			{
				GameObject.Find("MainObj").GetComponent<MainScript>().netProblemMenuIn();
			}
		}
	}

	public void startnetworkControl()
	{
		StartCoroutine(netControl(true));
	}

	public void getHourlyOnlineCount()
	{
		StartCoroutine(getHourlyOnlineCountNum());
	}

	IEnumerator getHourlyOnlineCountNum()
	{
		WWW www=new WWW(serverUrl+"online?id="+PlayerPrefs.GetString("myUserId"));
		yield return www;
		if(string.IsNullOrEmpty(www.error))
		{
			hourlyOnlineLabel.GetComponent<UILabel>().text=JsonMapper.ToObject(www.text)["online"].ToString();
		}
	}

	public void updateLastInfoStatus()
	{
		StartCoroutine(updateLastInfoStatusNum());
	}

	/// <summary>
	/// Reads the player's rating. With no saved id the server registers the player and gives the
	/// id, and a name that is saved only when myUserNickName is empty.
	/// </summary>
	IEnumerator updateLastInfoStatusNum()
	{
		WWW www=new WWW(serverUrl+"player?id="+PlayerPrefs.GetString("myUserId")+"&name="+System.Uri.EscapeDataString(PlayerPrefs.GetString("myUserNickName")));
		yield return www;
		if(string.IsNullOrEmpty(www.error))
		{
			JsonData data=JsonMapper.ToObject(www.text);
			PlayerPrefs.SetString("myUserId",data["id"].ToString());
			if(PlayerPrefs.GetString("myUserNickName")=="")
			{
				PlayerPrefs.SetString("myUserNickName",data["name"].ToString());
			}
			myCurrentlyScore=(int)data["score"];
		}
	}

	// Entry fees 100, 300 and 1000 gold, as MultiGoNextMatch checks.
	public void mpRoom_1()
	{
		joinRoom("1",100);
	}

	public void mpRoom_2()
	{
		joinRoom("2",300);
	}

	public void mpRoom_3()
	{
		joinRoom("3",1000);
	}

	/// <summary>
	/// One join at a time: mpRoomEnterSpamFlag is set back to true only by MainScript's resets
	/// (or here when the server fails). Without the fee the gold panel opens.
	/// </summary>
	void joinRoom(string roomId, int entryFee)
	{
		MainScript m=GameObject.Find("MainObj").GetComponent<MainScript>();
		if(!m.mpRoomEnterSpamFlag)
		{
			return;
		}
		if(PlayerPrefs.GetInt("currentGold_")>=entryFee)
		{
			m.mpRoomEnterSpamFlag=false;
			StartCoroutine(joinRoomNum(roomId,entryFee));
		}
		else
		{
			m.insuffGoldOpen();
		}
	}

	IEnumerator joinRoomNum(string roomId, int entryFee)
	{
		MainScript m=GameObject.Find("MainObj").GetComponent<MainScript>();

		// Finding an opponent takes a moment. It also lets a return to the menu (MultiGoNextMatch)
		// switch off its control buttons, 0.3 s later, before the match switches its own on.
		yield return new WaitForSeconds(1f);

		// The id and rating first: the result panel shows myCurrentlyScore.
		yield return StartCoroutine(updateLastInfoStatusNum());

		WWW www=new WWW(serverUrl+"room?id="+roomId+"&player="+PlayerPrefs.GetString("myUserId"));
		yield return www;
		if(!string.IsNullOrEmpty(www.error) || JsonMapper.ToObject(www.text)["players"].Count==0)
		{
			m.mpRoomEnterSpamFlag=true;
			m.serverErrorOccurredFirstIn();
			yield break;
		}

		JsonData list=JsonMapper.ToObject(www.text)["players"];
		for(int i=0;i<list.Count;++i)
		{
			opponentId[i]=list[i]["id"].ToString();
			opponentName[i]=list[i]["name"].ToString();
			opponentScores[i]=list[i]["score"].ToString();
		}
		selectedOpponentHomeArrayId=Random.Range(0,list.Count);
		lastOpponentName=opponentName[selectedOpponentHomeArrayId];

		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().coin_spending();
		PlayerPrefs.SetInt("currentGold_",PlayerPrefs.GetInt("currentGold_")-entryFee);
		for(int i=0;i<m.GetComponent<Customization>().goldBarLabels.Length;i++)
		{
			m.GetComponent<Customization>().goldBarLabels[i].GetComponent<UILabel>().text=PlayerPrefs.GetInt("currentGold_").ToString();
		}

		// currentSide 0 plays red, 1 plays blue. Player_AI plays the opponent's side.
		PlayerPrefs.SetString("lastJoinedRoomId",roomId);
		PlayerPrefs.SetInt("isMultiplayer_",1);
		PlayerPrefs.SetInt("currentSide",Random.Range(0,2));

		m.openRoomsButtonOutMulti();
		GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().onePlayergo();

		if(PlayerPrefs.GetInt("currentSide")==0)
		{
			GameObject.Find("playerinfo_Red").GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
			GameObject.Find("playerinfo_Blue").GetComponent<UILabel>().text=lastOpponentName;
		}
		else
		{
			GameObject.Find("playerinfo_Blue").GetComponent<UILabel>().text=PlayerPrefs.GetString("myUserNickName");
			GameObject.Find("playerinfo_Red").GetComponent<UILabel>().text=lastOpponentName;
		}
	}

	/// <summary>
	/// 0: the match ended, a win or a loss by the score and currentSide. 1: the player quit. The
	/// server moves both ratings by 25; updateLastInfoStatus reads the new one back.
	/// </summary>
	public void endGameFunction(int status)
	{
		MainScript m=GameObject.Find("MainObj").GetComponent<MainScript>();
		string result="quit";
		if(status==0)
		{
			bool redWon=m.redTeamScore>m.blueTeamScore;
			result=(redWon==(PlayerPrefs.GetInt("currentSide")==0)) ? "win" : "lose";
		}
		// Sent at once: a quit clears the opponent arrays right after this call.
		new WWW(serverUrl+"result?player="+PlayerPrefs.GetString("myUserId")+"&opponent="+opponentId[selectedOpponentHomeArrayId]+"&result="+result);
	}

	public void LeaderBoardFullStart()
	{
		StartCoroutine(LeaderBoardFullStartNum());
	}

	IEnumerator LeaderBoardFullStartNum()
	{
		WWW www=new WWW(serverUrl+"leaderboard");
		yield return www;
		if(string.IsNullOrEmpty(www.error))
		{
			JsonData list=JsonMapper.ToObject(www.text)["players"];
			for(int i=0;i<leaderBoardNameLabels.Length;++i)
			{
				leaderBoardNameLabels[i].GetComponent<UILabel>().text=i<list.Count ? list[i]["name"].ToString() : "";
				leaderBoardScoreLabels[i].GetComponent<UILabel>().text=i<list.Count ? list[i]["score"].ToString() : "";
			}
		}
	}

	/// <summary>
	/// After the result panel closes, the last opponent asks for a rematch 5 s later, unless the
	/// player has started another match by then.
	/// </summary>
	public void startFake()
	{
		StartCoroutine(startFakeNum());
	}

	IEnumerator startFakeNum()
	{
		yield return new WaitForSeconds(5f);
		MainScript m=GameObject.Find("MainObj").GetComponent<MainScript>();
		if(!m._1player && !m._2players && !m._cpuvscpumode && !m._penaltymode)
		{
			m.RematchRequestMenuIn();
		}
	}

	public void MultiRematchRequestIncoming()
	{
		rematchRequestNameLabel.GetComponent<UILabel>().text=lastOpponentName;
	}
}
