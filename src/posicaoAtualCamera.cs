using UnityEngine;

public class posicaoAtualCamera : MonoBehaviour {


	// Use this for initialization
	void Awake(){
		// Restores the saved horizontal camera position, set to -20 on a new game.
		gameObject.transform.position = new Vector3 (main.mainScript.posAtualX, 0, 0);
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
