using UnityEngine;

/// <summary>
/// A MonoBehaviour whose Awake, Start, FixedUpdate and OnMouseDown bodies are all empty.
/// </summary>
public class clicaAtivaCarta : MonoBehaviour {

	void Awake () {
	}

	void Start(){
	}

	void FixedUpdate () {
	}


	void OnMouseDown () {
	}




}
