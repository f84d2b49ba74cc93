/*
 * Runs a match-setup and customization screen. Awake builds the red texture list from the blue one
 * and turns the text gold prices into numbers. Start restores four saved indices from PlayerPrefs
 * and records where the dummies start. The button handlers step the saved power-up and weather
 * settings and show each new value on a pair of UILabels. Every handler reads the stored value,
 * writes the next one and updates both labels of its pair, and the weather handlers then ask the
 * MainScript on the MainObj object to rerun matchSettingsInitialize.
 */
using UnityEngine;

public partial class Customization : MonoBehaviour
{
	



	public GameObject[] powerUpTexts;
	public GameObject[] weatherTexts;
	public GameObject[] backgroundTexts;
	public AnimationCurve easeCurveIn;
	public AnimationCurve easeCurveOut;
	//....................................................Butonlar:
	public GameObject _1playerStartButton;
	public GameObject _2playersStartButton;
	public GameObject BUYCURRENTFORMbluepivot ;
	public GameObject BUYCURRENTFORMblueguard;
	public GameObject BUYCURRENTFORMredpivot;
	public GameObject BUYCURRENTFORMredguard;

	public GameObject priceBUYCURRENTFORMbluepivot;
	public GameObject priceBUYCURRENTFORMblueguard;
	public GameObject priceBUYCURRENTFORMredpivot ;
	public GameObject priceBUYCURRENTFORMredguard;

	public Texture[] Blue_formalar;
	public Texture[] Red_formalar;
	public Texture Red_forma1;

	public bool[] formalarLockStatusBluePivot;
	public bool[] formalarLockStatusBlueGuard;
	public bool[] formalarLockStatusRedPivot;
	public bool[] formalarLockStatusRedGuard;

	/// <summary>
	/// Prices as text. Awake parses the entries from index 1 on into formaFiyatListesiGoldint at
	/// the same index, so both arrays share indexing and entry 0 of the int array keeps its
	/// inspector value.
	/// </summary>
	public string[] formaFiyatListesiGold;
	public int[]formaFiyatListesiGoldint;


	public GameObject blueCustPanel;

	/// <summary>
	/// RGBA values in the 0–1 range: 52/255 ≈ 0.204, 164/255 ≈ 0.643, 201/255 ≈ 0.788, with alpha
	/// 1.
	/// </summary>
	public Vector4 blueColor = new Vector4(52f / 255f, 164f /255f,  201f /255f, 1);
	public Vector4 redColor = new Vector4(231f /255f, 29f /255f, 29f /255f, 1);

	public string currentStartStatus = "";
	int customizeRange;
	public Sprite[] hairs;
	public Sprite[] hairs_outlines;
	public Sprite[] shirts;
	public Sprite[]shirts_outlines;
	public Sprite[]shoes;

	//Tablar
	public GameObject bluepivotTab;
	public GameObject blueguardTab;
	public GameObject redpivotTab;
	public GameObject redguardTab;

	//Ok
	public GameObject bluepivorarrow;
	public GameObject blueguardarrow;
	public GameObject redpivorarrow;
	public GameObject redguardarrow;

	//DummyForms
	public GameObject dummybluepivot;
	public GameObject dummyblueguard;
	public GameObject dummyredpivot;
	public GameObject dummyredguard;
	public GameObject dummybluepivot_;
	public GameObject dummyblueguard_;
	public GameObject dummyredpivot_;
	public GameObject dummyredguard_;
	public GameObject dummybluepivot_Real;
	public GameObject dummyblueguard_Real;
	public GameObject dummyredpivot_Real;
	public GameObject dummyredguard_Real;

	//ChangeArrows
	public GameObject bluepivotChangeArrows;
	public GameObject blueguardChangeArrows;
	public GameObject redpivotChangeArrows;
	public GameObject redguardChangeArrows;

	//Counter
	public GameObject bluepivot_Counterform;
	public GameObject blueguard_Counterform;
	public GameObject redpivot_Counterform;
	public GameObject redguard_Counterform;
	//Label
	public GameObject customizemainlabel;
	public GameObject customizemainlabel2;
	public GameObject customizemainlabel3;
	public GameObject customizemainlabel4;

	//BackGround
	public GameObject BackgroundBlue;
	public GameObject BackgroundRed;


	/// <summary>
	/// Start fills indices 0–3 with the four customization dummies' positions and 4–7 with those of
	/// MainScript.dummiesForMPEnd, so the array needs at least eight slots.
	/// </summary>
	public Vector3[] startDummyPositions;

	public Color[] tenrenkleri;
	public Color[] sacrenkleri;

	/// <summary>
	/// Start loads these from the PlayerPrefs keys of the same name, and a missing key gives 0.
	/// </summary>
	public int sira_bluepivot;
	public int sira_blueguard;
	public int sira_redpivot;
	public int sira_redguard;

	/// <summary>
	/// Fills the first oppCount slots of both opponent arrays with random indices in [0,
	/// Blue_formalar.Length). The int overload of Random.Range excludes its upper bound, so with 5
	/// textures each value is 0–4. Both arrays need at least oppCount entries, and an oppCount of
	/// zero or less changes nothing.
	/// </summary>
	public void foundOppForms(int oppCount)
	{
		for(int i = 0; i < oppCount; i++)
		{
			oppFoundedForms1[i] = Random.Range (0,Blue_formalar.Length);
			oppFoundedForms2[i] = Random.Range (0,Blue_formalar.Length);
		}
	}

	public GameObject[] goldBarLabels;
	public MainScript m;

	public int[] oppFoundedForms1;
	public int[] oppFoundedForms2;

    public GameObject MatchSettingsPanel;
    public GameObject RedCustomizePanelObj;
    public GameObject BlueCustomizePanelObj;

    void Awake()
	{
		
		// If no object has that name, Find returns null and this line throws.
		m = GameObject.Find ("MainObj").GetComponent<MainScript> ();
		
		customizeRange = Blue_formalar.Length;
		// Slot 0 of the red list gets its own texture, and every later slot reuses the blue
		// texture at the same index. Red_formalar must be no longer than Blue_formalar, or the
		// copy overruns.
		Red_formalar [0] = Red_forma1;
		for (int i = 1; i < Red_formalar.Length; i++) 
		{
			Red_formalar[i] = Blue_formalar[i];
		}
		// Starts at 1, like the copy above. int.Parse throws on any entry that is not a plain
		// integer, and formaFiyatListesiGold must be at least as long as the int array.
		for(int i = 1; i< formaFiyatListesiGoldint.Length; i++)
		{
			formaFiyatListesiGoldint [i] = int.Parse(formaFiyatListesiGold[i]);
		}
	}

	/// <summary>
	/// A stored 0 means ON and 1 means OFF. Each press flips the value and writes the new state to
	/// both labels, and any other stored value leaves everything unchanged. The left button does
	/// exactly the same, because a two-state toggle has no direction.
	/// </summary>
	public void powerUpButtonRight()
	{
		if(PlayerPrefs.GetInt("powerUpStatus_") == 0)
		{
			PlayerPrefs.SetInt("powerUpStatus_",1);
			powerUpTexts[0].GetComponent<UILabel>().text =  "OFF";
			powerUpTexts[1].GetComponent<UILabel>().text =  "OFF";

		}
		else if(PlayerPrefs.GetInt("powerUpStatus_") == 1)
		{
			PlayerPrefs.SetInt("powerUpStatus_",0);
			powerUpTexts[0].GetComponent<UILabel>().text =  "ON";
			powerUpTexts[1].GetComponent<UILabel>().text =  "ON";
		}
	}
	public void powerUpButtonLeft()
	{
		if(PlayerPrefs.GetInt("powerUpStatus_") == 0)
		{
			PlayerPrefs.SetInt("powerUpStatus_",1);
			powerUpTexts[0].GetComponent<UILabel>().text =  "OFF";
			powerUpTexts[1].GetComponent<UILabel>().text =  "OFF";
		}
		else if(PlayerPrefs.GetInt("powerUpStatus_") == 1)
		{
			PlayerPrefs.SetInt("powerUpStatus_",0);
			powerUpTexts[0].GetComponent<UILabel>().text =  "ON";
			powerUpTexts[1].GetComponent<UILabel>().text =  "ON";
		}
	}
	
	/// <summary>
	/// Cycles forward: 0 NORMAL → 1 RAIN → 2 SNOW → 0. Only one branch runs because the chain is
	/// else-if, even though each test rereads the key. An out-of-range value changes no label but
	/// still triggers the refresh below.
	/// </summary>
	public void WeatherButtonRight()
	{
		if(PlayerPrefs.GetInt("weatherStatus_") == 0)
		{
			PlayerPrefs.SetInt("weatherStatus_",1);
			weatherTexts[0].GetComponent<UILabel>().text =  "RAIN";
			weatherTexts[1].GetComponent<UILabel>().text =  "RAIN";
		}
		else if(PlayerPrefs.GetInt("weatherStatus_") == 1)
		{
			PlayerPrefs.SetInt("weatherStatus_",2);
			weatherTexts[0].GetComponent<UILabel>().text =  "SNOW";
			weatherTexts[1].GetComponent<UILabel>().text =  "SNOW";
		}
        else if (PlayerPrefs.GetInt("weatherStatus_") == 2)
        {
            PlayerPrefs.SetInt("weatherStatus_", 0);
            weatherTexts[0].GetComponent<UILabel>().text = "NORMAL";
            weatherTexts[1].GetComponent<UILabel>().text = "NORMAL";
        }
        // Makes MainScript rebuild the match settings from the new stored value. This looks
        // MainObj up again instead of using the cached m.
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().matchSettingsInitialize();
    }
	
	/// <summary>
	/// The same cycle in reverse, 0 → 2 → 1 → 0. For example, one press from RAIN (1) gives NORMAL.
	/// </summary>
	public void WeatherButtonLeft()
	{
		if(PlayerPrefs.GetInt("weatherStatus_") == 0)
		{
			PlayerPrefs.SetInt("weatherStatus_",2);
			weatherTexts[0].GetComponent<UILabel>().text =  "SNOW";
			weatherTexts[1].GetComponent<UILabel>().text =  "SNOW";
		}
		else if(PlayerPrefs.GetInt("weatherStatus_") == 2)
		{
			PlayerPrefs.SetInt("weatherStatus_",1);
			weatherTexts[0].GetComponent<UILabel>().text =  "RAIN";
			weatherTexts[1].GetComponent<UILabel>().text =  "RAIN";
		}
		else if(PlayerPrefs.GetInt("weatherStatus_") == 1)
		{
			PlayerPrefs.SetInt("weatherStatus_",0);
			weatherTexts[0].GetComponent<UILabel>().text =  "NORMAL";
			weatherTexts[1].GetComponent<UILabel>().text =  "NORMAL";
		}
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().matchSettingsInitialize();
	}
	
	/// <summary>
	/// Both background handlers are empty, so pressing either arrow has no effect.
	/// </summary>
	public void backgroundButtonRight()
	{
	}
	
	public void backgroundButtonLeft()
	{
		
	}
	
	// Use this for initialization
	void Start ()
	{
		
		// Starting a coroutine by name needs a method called setet on this component. It runs to
		// its first yield before the lines below execute.
		StartCoroutine ("setet");
		sira_bluepivot = PlayerPrefs.GetInt ("sira_bluepivot");
		sira_blueguard = PlayerPrefs.GetInt ("sira_blueguard");
		sira_redpivot = PlayerPrefs.GetInt ("sira_redpivot");
		sira_redguard = PlayerPrefs.GetInt ("sira_redguard");
		
		// These run after the four indices are loaded, so any use of them in these calls sees the
		// saved values.
		bluepivotStart ();
		blueguardStart ();
		redpivotStart ();
		redguardStart ();
		

		// Read once from the scene layout at startup. A dummy moved before Start would be recorded
		// at its new place.
		startDummyPositions [0] = dummybluepivot.transform.position;
		startDummyPositions [1] = dummyblueguard.transform.position;
		startDummyPositions [2] = dummyredpivot.transform.position;
		startDummyPositions [3] = dummyredguard.transform.position;

        startDummyPositions[4] = GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().dummiesForMPEnd[0].transform.position;
        startDummyPositions[5] = GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().dummiesForMPEnd[1].transform.position;
        startDummyPositions[6] = GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().dummiesForMPEnd[2].transform.position;
        startDummyPositions[7] = GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().dummiesForMPEnd[3].transform.position;
    }
	

}
