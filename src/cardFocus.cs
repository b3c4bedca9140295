/*
 * Focus card: after 10 seconds it shows the icon for main.jogador.focus, and a click then spawns
 * that focus's prefab and removes the card. If the player's hp drops before use, the card spawns
 * perdeuFocusPref and removes itself. flag marks readiness, and hpFocusEstavel holds the last hp
 * seen.
 */
using UnityEngine;
using System.Collections;

public class cardFocus : MonoBehaviour {
	public GameObject tiroFocusPref;
	public GameObject perdeuFocusPref;
	private bool podeUsarFocus;
	public GameObject focusReadyPref;
	bool flag;
	public int hpFocusEstavel;
	public GameObject particula;
	public GameObject spriteFocus;
	private GameObject pontaCajado;
	//thunder
	public GameObject thunderFocusPref;
	public Sprite thunderSprite;
	//defend
	public GameObject defendFocusPref;
	public Sprite defendSprite;
	//inferno
	public GameObject infernoFocusPref;
	public Sprite infernoSprite;
	//heal
	public GameObject healFocusPref;
	public Sprite healSprite;
	//mindReader
	public GameObject mindReaderFocusPref;
	public Sprite mindReaderSprite;
				

	// Use this for initialization
	void Start () {
		spriteFocus.gameObject.SetActive (false);
		flag = false;
		podeUsarFocus = false;
		// Starting from the current hp means only later losses count: from 80, a drop to 70
		// cancels the focus, while a rise to 90 becomes the new baseline.
		hpFocusEstavel = main.jogador.hp;
		StartCoroutine ("tempoFocus");
}

	void FixedUpdate () {
		if (main.jogador.hp < hpFocusEstavel) {
						Instantiate (perdeuFocusPref);
						Destroy (this.gameObject);
				} else {
						hpFocusEstavel = main.jogador.hp;
				}
 }

	IEnumerator tempoFocus()
	{
		// Destroying the object stops this coroutine, so a focus that was already lost never
		// becomes ready.
		yield return new WaitForSeconds (10);
		podeUsarFocus = true;
		Instantiate (focusReadyPref);
		flag = true;
		particula.gameObject.SetActive (true);
		readyFocus ();
	}
	void OnMouseDown()
	{
		if (flag && mainB.seuTurno == true) {
						instanciaFocus ();
						Destroy (this.gameObject);
				}
		// The defend focus can also be used outside the player's turn, once.
		else if (flag && main.jogador.focus == "defend") {
			instanciaFocus();
			Destroy (this.gameObject);
		}
	}

	public void readyFocus()
	{
		spriteFocus.gameObject.SetActive (true);
		// A focus name outside these five cases still shows spriteFocus but leaves its sprite
		// unchanged.
		switch (main.jogador.focus) {
		case "thunder":
			spriteFocus.gameObject.GetComponent<SpriteRenderer>().sprite = thunderSprite ;
			break;
		case "mindReader":
			spriteFocus.gameObject.GetComponent<SpriteRenderer>().sprite = mindReaderSprite ;
			break;
		case "inferno":
			spriteFocus.gameObject.GetComponent<SpriteRenderer>().sprite = infernoSprite ;
			break;
		case "heal":
			spriteFocus.gameObject.GetComponent<SpriteRenderer>().sprite = healSprite ;
			break;
		case "defend":
			spriteFocus.gameObject.GetComponent<SpriteRenderer>().sprite = defendSprite ;
			break;

		}
	}

	public void instanciaFocus()
	{
		switch (main.jogador.focus) {
		case "thunder":
			Instantiate(thunderFocusPref);
			break;
		case "mindReader":
			Instantiate(mindReaderFocusPref);
			break;
		case "inferno":
			// Fires the player's "ataque" trigger, then places the inferno prefab 3 units right of
			// the object named pontaCajado, at z 0.
			pontaCajado = GameObject.Find("pontaCajado");
			mainB.jogador.GetComponent<Animator>().SetTrigger("ataque");
			Instantiate(infernoFocusPref, new Vector3(pontaCajado.gameObject.transform.position.x +3, pontaCajado.gameObject.transform.position.y,0), Quaternion.identity);
			break;
		case "heal":
			Instantiate(healFocusPref);
			break;
		case "defend":
			Instantiate(defendFocusPref);
			break;
			
		}
	}
}
