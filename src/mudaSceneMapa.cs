using UnityEngine;

public class mudaSceneMapa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		// Returns to the current world's map; the world number is used as the scene index.
		main.mainScript.mudaScene (main.jogador.mundoAtual);
	}
}
