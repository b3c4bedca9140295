/*
 * Shows main.jogador.chaves, refreshed on every physics step.
 */
using UnityEngine;

public class displayChavesNumero : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        gameObject.GetComponent<numeroAutomatico>().numero = main.jogador.chaves;
	}
}
