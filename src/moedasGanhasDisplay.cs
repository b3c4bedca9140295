/*
 * Shows the coins won this stage. After 3 s it moves them one at a time into the player's purse
 * and saves when done.
 */
using UnityEngine;
using System.Collections;

public class moedasGanhasDisplay : MonoBehaviour {
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<numeroAutomatico> ().numero = main.mainScript.moedasAdquiridas;
		StartCoroutine ("troca");
	}

	void FixedUpdate(){
		gameObject.GetComponent<numeroAutomatico> ().numero = main.mainScript.moedasAdquiridas;
	}

	IEnumerator troca(){
		yield return new WaitForSeconds(3f);
		// For example, 100 coins move at one per 0.03 s, which takes about 3 s. FixedUpdate keeps
		// the label in step as the count drops.
		while(main.mainScript.moedasAdquiridas > 0){
			main.mainScript.moedasAdquiridas -= 1;
			main.jogador.moedas += 1;
			yield return new WaitForSeconds(0.03f);
		}
		main.mainScript.save ();
	}
}
