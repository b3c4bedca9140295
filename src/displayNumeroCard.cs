/*
 * Sets its numeroAutomatico number once in Start, to the mana or dano of pai's cartaUsavel.atual
 * chosen by atributo; any other atributo leaves it unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class displayNumeroCard : MonoBehaviour {
	public string atributo;
	public GameObject pai;

	// Use this for initialization
	void Start () {
		
		if (atributo == "mana") {
			this.gameObject.GetComponent<numeroAutomatico> ().numero = pai.gameObject.GetComponent<cartaUsavel> ().atual.mana;
		}
		if (atributo == "dano") {
			this.gameObject.GetComponent<numeroAutomatico> ().numero = pai.gameObject.GetComponent<cartaUsavel> ().atual.dano;
		}

	}
	
	void FixedUpdate () {
	}
}
