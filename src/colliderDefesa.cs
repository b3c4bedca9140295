using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class colliderDefesa : MonoBehaviour {
	public GameObject escudoPref;
	GameObject clone;
	Vector3 pos;

	// Use this for initialization
	void Start () {
		pos = this.gameObject.transform.position;
		StartCoroutine ("escudoTempo");
	}
	
	/// <summary>
	/// The shield follows mainB.defesaAtivada. It is created once while the flag is active and
	/// destroyed when it is cleared.
	/// </summary>
	void FixedUpdate () {
		if (mainB.defesaAtivada == true) {
			if (clone == null) {
				clone = Instantiate (escudoPref, mainB.jogador.gameObject.transform.position, Quaternion.identity) as GameObject;
			}

		} else {
			if (clone != null) {
				Destroy (clone.gameObject);
			}

		}

		if (mainB.seuTurno) {
			// On the player's turn z grows by 100 on every step, pushing the collider further away
			// each time. The stored pos restores it on the enemy's turn.
			this.gameObject.transform.position = this.gameObject.transform.position + new Vector3 (0, 0, 100);	
		} else {
			this.gameObject.transform.position = pos;
		}


	}
	void OnMouseDown () {
		// Pressing on the enemy's turn costs 1 mana. The shield stays up only while the button is
		// held.
		if (main.jogador.mana > 0 && !mainB.seuTurno) {
			main.jogador.mana--;
			mainB.defesaAtivada = true;
		}
	}
	void OnMouseUp () {
		mainB.defesaAtivada = false;
	}

	/// <summary>
	/// While the shield is held, this drains 1 mana every 0.5 s; with no mana left the shield
	/// drops. It restarts itself and never stops.
	/// </summary>
	IEnumerator escudoTempo(){
		if (mainB.defesaAtivada) {
			if (main.jogador.mana > 0) main.jogador.mana--; else mainB.defesaAtivada = false;
		}
		yield return new WaitForSeconds (.5f);
		StartCoroutine ("escudoTempo");
	}

}
