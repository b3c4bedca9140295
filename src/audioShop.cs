using UnityEngine;

/// <summary>
/// Music source that survives scene loads and is unmuted when the pref is 1.
/// </summary>
public class audioShop : MonoBehaviour {
	public int[] scenas;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
		if (PlayerPrefs.GetInt ("audio") == 1) {
			gameObject.GetComponent<AudioSource>().mute = false;
				} 
	}
	
	void FixedUpdate () {

	}
}
