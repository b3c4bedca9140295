/*
 * Mirrors main.jogador.hp into numeroAutomatico, writing only when it differs from the cached hp
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class display_HP : MonoBehaviour {
	public int hp;

	// Use this for initialization
	void Start () {


		this.gameObject.GetComponent<numeroAutomatico> ().numero = main.jogador.hp;
		hp = main.jogador.hp;

	}
	
	void FixedUpdate () {
		if (hp != main.jogador.hp) {
			this.gameObject.GetComponent<numeroAutomatico> ().numero = main.jogador.hp;
			hp = main.jogador.hp;
		}
	}
}
