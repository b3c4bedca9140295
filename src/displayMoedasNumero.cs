/*
 * Shows main.jogador.moedas, refreshed on every physics step.
 */
using UnityEngine;

public class displayMoedasNumero : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        gameObject.GetComponent<numeroAutomatico>().numero = main.jogador.moedas;
	}
}
