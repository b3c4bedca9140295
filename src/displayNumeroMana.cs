/*
 * Copies main.jogador.mana into numeroAutomatico on every physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class displayNumeroMana : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		this.gameObject.GetComponent<numeroAutomatico> ().numero = main.jogador.mana;
	}
}
