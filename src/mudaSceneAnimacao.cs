using UnityEngine;
using UnityEngine.SceneManagement;

public class mudaSceneAnimacao : MonoBehaviour {
	public int numeroScena;
	// Use this for initialization
	void Start () {
		// Loads the target scene as soon as this object starts, through the built-in level loader.
		Application.LoadLevel (numeroScena);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		
	}
}
