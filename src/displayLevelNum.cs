/*
 * Shows main.jogador.level, refreshed on every physics step.
 */
using UnityEngine;

public class displayLevelNum : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        gameObject.GetComponent<numeroAutomatico>().numero = main.jogador.level;
	}
}
