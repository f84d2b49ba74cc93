/*
 * Decides on start whether to show a full-screen ad by counting down a stored PlayerPrefs value,
 * "adsShowd", that survives between sessions. When the count is zero and the daily reward is not
 * open, it requests ad JSON for the current platform. A status of "1" stores the link and
 * landscape image URL, downloads that image into the panel's UITexture and fades the panel in.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class selnonia_ads : MonoBehaviour {

	private string adsStatus;
	private string adsName;
	private string adsStoreURL;
	private string adsImageURLPortrait;
	private string adsImageURLLandscape;

	private Texture2D texture;

	public GameObject AdsUnitInGamePanel;
	public GameObject AdsUnitInGame;

	// Use this for initialization
	void Start () {
		StartCoroutine (adChecker ());
	}

	public IEnumerator adChecker(){

		yield return new WaitForSeconds (0.3f);

		// Worked count: closing the ad stores 5, the next five starts each subtract one, and the
		// start after that fetches an ad and stores 3.
		if (PlayerPrefs.GetInt("adsShowd") == 0) {

			if(!GameObject.Find("MainObj").GetComponent<MainScript>().dailyRewardOpenFlag){

				getAllAdsData();
				PlayerPrefs.SetInt("adsShowd", 3);

			}else if(GameObject.Find("MainObj").GetComponent<MainScript>().dailyRewardOpenFlag){
				
				// The count stays at 0, so the next start tries again once the daily reward is
				// closed.
				PlayerPrefs.SetInt("adsShowd", 0);

			}

		} else if ( PlayerPrefs.GetInt("adsShowd") > 0) {
				PlayerPrefs.SetInt ("adsShowd", PlayerPrefs.GetInt ("adsShowd") - 1);	
		}

	}

	// Update is called once per frame
	void Update () {
	
	}

	void reklamAc(){
		AdsUnitInGamePanel.SetActive (true);
		TweenAlpha.Begin (AdsUnitInGamePanel, 0.75f, 1.0f, 0.0f);
	}

	public void reklamKapa(){

		// Restarts the countdown at 5, so the ad stays hidden for the next five starts.
		PlayerPrefs.SetInt("adsShowd", 5);

		// The 0.25 second wait in panelDeaktif matches the fade-out below, so the fade finishes
		// before the panel is hidden.
		StartCoroutine ("panelDeaktif", AdsUnitInGamePanel);
		TweenAlpha.Begin (AdsUnitInGamePanel, 0.25f, 0.0f, 0.0f);
	}

	public void linkOpeningOnStore(){
		Application.OpenURL (adsStoreURL);
		print ("link aciliyor");
		Debug.Log (adsStoreURL);

		StopCoroutine ("reklamAc");
		StartCoroutine ("reklamKapa");
	}

	//SERVERDAN REKLAM BILGILERINI CEKEN FONKSÝYON
	private void getAllAdsData(){

		// Other platforms make no request, so no ad ever appears there.
		if (Application.platform == RuntimePlatform.Android) {
			WWW adsList = new WWW ("http://ads.example/games/Cubic_Boxing_3D/export/oyun_reklam?device=android");
			StartCoroutine (getAllAdsDataRoutin(adsList));


		}
		
		if (Application.platform == RuntimePlatform.IPhonePlayer) {

			WWW adsList = new WWW ("http://ads.example/games/Cubic_Boxing_3D/export/oyun_reklam?device=ios");
			StartCoroutine (getAllAdsDataRoutin (adsList));
			

	
	
		}
		
		if (Application.platform == RuntimePlatform.OSXEditor) {

			WWW adsList = new WWW ("http://ads.example/games/Cubic_Boxing_3D/export/oyun_reklam?device=android");
			StartCoroutine (getAllAdsDataRoutin(adsList));

		}

		if (Application.platform == RuntimePlatform.WindowsEditor) {
			WWW adsList = new WWW ("http://ads.example/games/Cubic_Boxing_3D/export/oyun_reklam?device=android");
			StartCoroutine (getAllAdsDataRoutin(adsList));
			
		}
	}


	IEnumerator panelDeaktif(GameObject g){
		yield return new WaitForSeconds (0.25f); 
		g.SetActive (false);	
	}
	
	
	IEnumerator Show_Ads_LandScape(){
		
		AdsUnitInGamePanel.SetActive (true);


		WWW www = new WWW( adsImageURLLandscape );

		yield return www;

		// The material is set before the downloaded texture is applied to the UITexture.
		AdsUnitInGame.gameObject.GetComponent<UITexture> ().material =  new Material (Shader.Find ("Unlit/Transparent Colored"));
		AdsUnitInGame.gameObject.GetComponent<UITexture> ().mainTexture =  www.texture;

		StartCoroutine("reklamAc");
	}
	
	IEnumerator Show_Ads_Portrait(){

		WWW www = new WWW( adsImageURLPortrait );
		
		yield return www;
	}
	
	IEnumerator getAllAdsDataRoutin(WWW adsList){
		yield return adsList;
		JsonData data = JsonMapper.ToObject (adsList.text);

		if (data.IsObject) {
			
			// Any other status leaves the stored fields unchanged and shows nothing.
			if(data["status"].ToString() == "1"){
				adsName = data["game_name"].ToString();
				adsStoreURL = data["link"].ToString();
				adsImageURLLandscape = data["img_land"].ToString();

				StartCoroutine(Show_Ads_LandScape());
				

				
			}
			
		} else {
			print("Reklam yok.");
		}
	}
}
