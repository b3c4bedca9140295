/*
 * Each physics step fills the bar with player hp over 100, so hp 50 gives a half bar.
 */
using UnityEngine;

public class barraHP : MonoBehaviour {
	public UnityEngine.UI.Image barra;

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		barra.fillAmount = (main.jogador.hp * 1.0f) / 100;
	}
}
