using UnityEngine;

public class mudaScene : MonoBehaviour {
	public int numeroScena;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		// Switches to the configured scene through the main script on tap.
		main.mainScript.mudaScene (numeroScena);
	}
}
