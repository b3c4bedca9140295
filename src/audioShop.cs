using UnityEngine;

/// <summary>
/// Music source that survives scene loads and is muted when the pref is 1, as audioScript does.
/// </summary>
public class audioShop : MonoBehaviour {
	public int[] scenas;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
		gameObject.GetComponent<AudioSource>().mute = PlayerPrefs.GetInt ("audio") == 1;
	}
	
	void FixedUpdate () {

	}
}
