/*
 * Fills the bar with player mana over 100, at start and then every physics step, so mana 25 gives
 * a quarter bar.
 */
using UnityEngine;

public class barraSP : MonoBehaviour {
	public UnityEngine.UI.Image barra;

	// Use this for initialization
	void Start () {
		barra.fillAmount = (main.jogador.mana* 1.0f) / 100;
	}
	
	void FixedUpdate () {
		barra.fillAmount = (main.jogador.mana* 1.0f) / 100;
	}
}
