using UnityEngine;

public class musicPlayerController : MonoBehaviour {

    /// <summary>
    /// Paired with musicNames by index; lengths are not checked here.
    /// </summary>
    public AudioClip[] musicList;
    public string[] musicNames;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

}
