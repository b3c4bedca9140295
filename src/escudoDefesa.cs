/*
 * Makes the shield follow the player taken from mainB.jogador in Awake on every step; escudoTempo,
 * once started, destroys the shield after tempo seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class escudoDefesa : MonoBehaviour {
	public GameObject jogador;

	void Awake (){
		jogador = mainB.jogador;
	}
	// Use this for initialization
	void Start () {



	}
	
	void FixedUpdate () {
		this.gameObject.transform.position = jogador.gameObject.transform.position;
	}

	IEnumerator escudoTempo (float tempo){
		yield return new WaitForSeconds (tempo);
		Destroy (this.gameObject);
	}


}
