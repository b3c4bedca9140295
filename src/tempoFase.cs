using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Counts the stage time down once a second and ends the stage when it runs out.
/// </summary>
public class tempoFase : MonoBehaviour {

	public int tempo;

	static public int tempoGlobal;

	// Use this for initialization
	void Start () {
		
		if (main.mainScript.faseDesafio == true) {

			tempo = main.mainScript.tempoFaseDesafio;

		}

		// The coroutine checks tempo at once, so it starts after a challenge stage replaced it.
		StartCoroutine ("cronometro");

	}
	
	// Update is called once per frame
	void FixedUpdate () {

		gameObject.GetComponent<numeroAutomatico> ().numero = tempo;
		main.mainScript.tempoFinalFase = tempo;

	}


	/// <summary>
	/// Counts tempo down to zero, then sets the player's hp to 0.
	/// </summary>
	IEnumerator cronometro() {

		while (tempo > 0) {
			// WaitForSeconds uses scaled time, so pausing with timeScale 0 pauses the timer.
			yield return new WaitForSeconds (1);
			tempo--;
			main.mainScript.tempoFinalFase = tempo;
		}
		// A tempo of zero or less at start sets hp to 0 straight away.
		main.jogador.hp = 0;
	}

}
