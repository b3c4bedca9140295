/*
 * Shows or hides a sprite by the "audio" pref; a click flips the pref between 0 and 1 and reloads
 * the current scene.
 */
using UnityEngine;

public class audioOptions : MonoBehaviour {
	public bool ativado;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		// ativado true shows the sprite only when the pref is not 0, and false shows it only when
		// the pref is 0.
		if (ativado == true) {
			if (PlayerPrefs.GetInt ("audio") == 0) {
				GetComponent<SpriteRenderer>().enabled = false;
			} else {
				GetComponent<SpriteRenderer>().enabled = true;
			}
				}
		if (ativado == false) {
			if (PlayerPrefs.GetInt ("audio") == 0) {
				GetComponent<SpriteRenderer>().enabled = true;
			} else {
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}
	}

	void OnMouseDown()
	{
		if (PlayerPrefs.GetInt ("audio") == 1) {
			PlayerPrefs.SetInt ("audio", 0);
		} else {
			PlayerPrefs.SetInt ("audio", 1);
		}
		DontDestroyOnLoad (gameObject);
		Application.LoadLevel (Application.loadedLevel);
	}
}
