/*
 * Shows the next level, so level 4 displays 5.
 */
using UnityEngine;

public class displayLevelUPmaisUm : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        gameObject.GetComponent<numeroAutomatico>().numero = main.jogador.level + 1;
	}
}
