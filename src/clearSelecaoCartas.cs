/*
 * Clears main.cartasSelecionadas and resets the card counts on start and on click; a click also
 * loads scene index 3.
 */
using UnityEngine;

public class clearSelecaoCartas : MonoBehaviour {

	// Use this for initialization
	void Start () {
		main.cartasSelecionadas.Clear ();
		main.resetaNumeroCartas ();
	}

	void OnMouseDown(){
		main.cartasSelecionadas.Clear ();
		main.resetaNumeroCartas ();
		Application.LoadLevel (3);
	}
}
