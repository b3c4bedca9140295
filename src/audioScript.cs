using UnityEngine;

/// <summary>
/// Mutes the AudioSource when the "audio" pref is 1.
/// </summary>
public class audioScript : MonoBehaviour {

	void Awake () {
			// The source is unmuted first so a 0 or missing pref always leaves it audible.
			gameObject.GetComponent<AudioSource>().mute = false;
		if (PlayerPrefs.GetInt ("audio") == 1) {
			GetComponent<AudioSource> ().mute = true;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
