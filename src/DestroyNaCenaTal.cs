/*
 * Keeps this object alive across scene loads until the level with build index scenaNum loads.
 */
using UnityEngine;

public class DestroyNaCenaTal : MonoBehaviour {
	
	public int scenaNum;	
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
	}
	
	void FixedUpdate(){
		// Checked each physics step, so the object is destroyed soon after that level loads.
		if(Application.loadedLevel == scenaNum){
			Destroy(gameObject);
		}
	}
	
}
