/*
 * Starts loading build index 1 on Start with activation held back, then polls every 0.02 s,
 * writing progress to loadingText. Unity stops reported progress at 0.9 while activation is held,
 * so reaching 0.9 triggers activation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class loadingScene : MonoBehaviour {
	public GameObject loadingText;
	AsyncOperation async;
	bool asyncflag;
	
	IEnumerator sahneyukle(){
		
		async = Application.LoadLevelAsync(1);
		async.allowSceneActivation=false;
		asyncflag=true;
		yield return async;
		
	}
	
	public void yukleamkq(){
		StartCoroutine(sahneyukle());
	}
	
	
	public void yuklendimiamkq(){
		if(async!=null&&async.progress==.9f){
			async.allowSceneActivation=true;
		}
	}
	
	
	IEnumerator progressCheck(){
		yield return new WaitForSeconds(.02f);
		loadingText.GetComponent<Text>().text="% "+async.progress.ToString();
		if(async!=null&&async.progress==.9f){
			yuklendimiamkq();
		}else{
			StartCoroutine(progressCheck());
		}
	}
	
	
	void Start(){
		StartCoroutine(sahneyukle());
		StartCoroutine(progressCheck());
	}	
}
