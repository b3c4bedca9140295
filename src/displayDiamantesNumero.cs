/*
 * Shows main.jogador.diamantes, refreshed on every physics step.
 */
using UnityEngine;

public class displayDiamantesNumero : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        gameObject.GetComponent<numeroAutomatico>().numero = main.jogador.diamantes;
	}
}
