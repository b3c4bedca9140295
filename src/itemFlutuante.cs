/*
 * A bubble item that costs mana to open. Its effect depends on the item string at the moment it is
 * clicked. A unique item is removed on load if its PlayerPrefs key is already 1. A non-unique item
 * cycles its sprite and effect through troca.
 */
using UnityEngine;
using System.Collections;

public class itemFlutuante : MonoBehaviour {
	public GameObject somBolhaAbrindo;
	public bool itemUnico;
	public string nome;
	public int mana;
	public string item;
	public int quantidadeVida, quantidadeMoeda;
	public GameObject explosao, numeroObj;
	public Sprite moeda, vida, escudo, lupa;
	public GameObject spriteItem, jogador, pontaCajado;

	void Awake(){
		numeroObj.GetComponent<numeroAutomatico> ().numero = mana;
		// The mana cost is shown before the destroy check, so the label is set even on an object
		// that is about to be removed.
		if(PlayerPrefs.GetInt(nome) == 1 && itemUnico == true){
			Destroy(gameObject);
		}
		if(itemUnico == false){
			StartCoroutine ("troca");
		}
	}

	// Use this for initialization
	void Start () {
		jogador = GameObject.Find ("jogador");
		pontaCajado = GameObject.Find ("pontaCajado");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if(main.jogador.mana >= mana){
			Instantiate(somBolhaAbrindo);
			main.jogador.mana -= mana;
			if(itemUnico == true){
				mainB.mainBscript.itemAdquirido = nome;
			}
			if(item == "moeda"){
				// Coins grow with the chosen stage: stage 2 adds 6 to moedasAdquiridas.
				main.mainScript.moedasAdquiridas += main.mainScript.numeroFaseEscolhida + 4;

			}
			if(item == "vida"){
				Instantiate(main.mainScript.potionHpPref, new Vector3(pontaCajado.gameObject.transform.position.x+3, pontaCajado.gameObject.transform.position.y, 0), Quaternion.identity);
				main.jogador.hp += quantidadeVida;
				// Healing is clamped at 100: hp 95 plus quantidadeVida 20 gives 100.
				if(main.jogador.hp > 100){
					main.jogador.hp = 100;
				}
			}
			if(item == "escudo"){
				Instantiate(main.mainScript.escudoItemPref, new Vector3(pontaCajado.gameObject.transform.position.x+3, pontaCajado.gameObject.transform.position.y, 0), Quaternion.identity);
			}
			if(item == "lupa"){
				mainB.showAt = true;
				mainB.showHp = true;
				mainB.mainBscript.SendMessage("chamaLupa");
			}
			Instantiate(explosao, gameObject.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}else{
			Instantiate(mainB.mainBscript.lowSpPref, gameObject.transform.position, Quaternion.identity);
		}
	}
	/// <summary>
	/// Shows coin, life and shield for 1 s each, sets item to match, and then restarts. The
	/// magnifier step is included only while either mainB.showAt or mainB.showHp is still false, so
	/// it drops out of the cycle once both are on.
	/// </summary>
	IEnumerator troca(){
		spriteItem.gameObject.GetComponent<SpriteRenderer> ().sprite = moeda;
		item = "moeda";
		yield return new WaitForSeconds (1f);
		spriteItem.gameObject.GetComponent<SpriteRenderer> ().sprite = vida;
		item = "vida";
		yield return new WaitForSeconds (1f);
		spriteItem.gameObject.GetComponent<SpriteRenderer> ().sprite = escudo;
		item = "escudo";
		yield return new WaitForSeconds (1f);
		if(mainB.showAt == false || mainB.showHp == false){
		spriteItem.gameObject.GetComponent<SpriteRenderer> ().sprite = lupa;
		item = "lupa";
		yield return new WaitForSeconds (1f);
		}
		StartCoroutine ("troca");
	}
}
