/*
 * Start sets the count once and FixedUpdate keeps it in step with main.jogador.cartasPet.
 */
using UnityEngine;

public class displayCartaPet : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<numeroAutomatico>().numero = main.jogador.cartasPet;
	}
	
	void FixedUpdate () {
        gameObject.GetComponent<numeroAutomatico>().numero = main.jogador.cartasPet;
	}
}
