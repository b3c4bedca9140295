/*
 * Shield button whose icon shows only while mana covers custoEscudo; a click spends that mana and
 * spawns a shield prefab.
 */
using UnityEngine;

public class botaoEscudo : MonoBehaviour {
	public GameObject escudoPref;
	public GameObject escudoImagem;
	public GameObject efeito;
	public static int custoEscudo = 10;

	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		if (main.jogador.mana < custoEscudo)
						escudoImagem.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
		else {
						escudoImagem.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				}
	}
	
	void OnMouseDown()
	{
				// With mana 15 and cost 10, a click leaves 5 mana; below 10, a click does nothing.
				if (main.jogador.mana >= custoEscudo) {
						main.jogador.mana = main.jogador.mana - custoEscudo;
						Instantiate (escudoPref);
				}
	}
}
