/*
 * Writes "seu turno" or "turno inimigo" to the Text component according to mainB.seuTurno, on
 * start and on every step.
 */
using UnityEngine;
using UnityEngine.UI;

public class displayTurno : MonoBehaviour {

	// Use this for initialization
	void Start () {
		this.gameObject.GetComponent<Text> ().text = "seu turno";
	}
	
	void FixedUpdate () {
		if (mainB.seuTurno) {
			this.gameObject.GetComponent<Text> ().text = "seu turno";
		} else {
			this.gameObject.GetComponent<Text> ().text = "turno inimigo";
		}
	}
}
