/*
 * A chest entry bought with diamonds. Its unlock state comes from main.jogador.fasesCompletas, and
 * its owned state from a PlayerPrefs key named after the GameObject. Start tints the sprite and
 * sets the check mark. Clicking buys the item if all conditions hold and shows a warning
 * otherwise.
 */
using UnityEngine;

public class itemBau : MonoBehaviour {
	public int faseQueLibera;
	public GameObject item;
	public int preco;
	string nomeItem;
	GameObject camera1, check, numeroPreco;
	public GameObject semDiamanteAviso;
	// Use this for initialization
	void Start () {
		check = transform.FindChild ("check").gameObject;
		numeroPreco = transform.FindChild ("numeroAutomatico").gameObject;
		nomeItem = gameObject.name;
		// The check child must be found before these two calls. verificaSeJaPegou runs second, so
		// an owned item shows its check even after the unlock step has hidden it.
		verificaSeFaseLiberou ();
		verificaSeJaPegou ();
		camera1 = GameObject.Find ("cameraPai");
		numeroPreco.gameObject.GetComponent<numeroAutomatico> ().numero = preco;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		compraBau ();
	}

	public void verificaSeFaseLiberou(){
		if(main.jogador.fasesCompletas >= faseQueLibera){
			gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1);
			check.gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}else{
			gameObject.GetComponent<SpriteRenderer> ().color = new Color (0.3f, 0.3f, 0.3f);
		}
	}
	public void verificaSeJaPegou(){
		if(PlayerPrefs.GetInt(nomeItem) == 1){
		check.gameObject.GetComponent<SpriteRenderer>().enabled = true;
	}else{
		check.gameObject.GetComponent<SpriteRenderer>().enabled = false;
	}
	}

	public void compraBau(){
		// All three must hold: the stage is reached, the item is not owned yet (key is 0), and
		// diamantes is at least preco. For example, 50 diamonds with preco 40 leaves 10 after the
		// buy, and the result is saved at once.
		if(main.jogador.fasesCompletas >= faseQueLibera && PlayerPrefs.GetInt(nomeItem) == 0 && main.jogador.diamantes >= preco){
			PlayerPrefs.SetInt(nomeItem,1);
			Instantiate(item, camera1.gameObject.transform.position, Quaternion.identity);
			check.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			main.jogador.diamantes -= preco;
			main.mainScript.save();
		}else{
			// The same warning appears for a locked chest, an owned item or too few diamonds.
			Instantiate(semDiamanteAviso);
		}
	}
}
