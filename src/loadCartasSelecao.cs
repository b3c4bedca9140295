using UnityEngine;
using UnityEngine.SceneManagement;

public class loadCartasSelecao : MonoBehaviour {
	public int numeroScena;

	// Use this for initialization
	void Start () {
		// Jumps to scene 3 immediately on start.
		main.mainScript.mudaScene(3);


	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		
	}
}
