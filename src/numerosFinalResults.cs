/*
 * Shows one end-of-stage result, chosen by qual, and turns it into experience particles. estrelas
 * is derived from the result, then particles are spawned while it drains by 10 per spawn.
 */
using UnityEngine;
using System.Collections;

public class numerosFinalResults : MonoBehaviour {
	public string qual;
	int estrelas;
	public GameObject expPref;
	float velocidade;
	// Use this for initialization
	void Start () {
		if(qual == "vida"){
			gameObject.GetComponent<numeroAutomatico>().numero = main.mainScript.hpResults;
			estrelas = main.mainScript.hpResults;
			estrelas *= 2;
		}
		if(qual == "mana"){
			gameObject.GetComponent<numeroAutomatico>().numero = main.mainScript.manaResults;
			estrelas = main.mainScript.manaResults;
			// Mana counts one-to-one with a cap of 500. Block is worth 20 each, capped at 1000.
			// Raio is worth 10 each, capped at 500. Life and critical are not capped.
			if(estrelas > 500){
				estrelas = 500;
			}
		}
		if(qual == "critical"){
			gameObject.GetComponent<numeroAutomatico>().numero = main.mainScript.criticalResults;
			estrelas = main.mainScript.criticalResults;
			estrelas *= 30;
		}
		if(qual == "block"){
			gameObject.GetComponent<numeroAutomatico>().numero = main.mainScript.blockResults;
			estrelas = main.mainScript.blockResults;
			estrelas *= 20;
			if(estrelas > 1000){
				estrelas = 1000;
			}
		}
		if(qual == "raio"){
			gameObject.GetComponent<numeroAutomatico>().numero = main.mainScript.raioResults;
			estrelas = main.mainScript.raioResults;
			estrelas *= 10;
			if(estrelas > 500){
				estrelas = 500;
			}
		}
		velocidade = 0.005f;
		StartCoroutine ("chama");
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
	}
	IEnumerator chama(){
		yield return new WaitForSeconds(0.5f);
		// Spawns one particle per started 10 points: estrelas 25 spawns 3, at 25, 15 and 5.
		while(estrelas > 0){
			Instantiate(expPref, gameObject.transform.position, Quaternion.identity);
			estrelas -= 10;
			yield return new WaitForSeconds(velocidade);
		}
	}
}
