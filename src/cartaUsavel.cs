/*
 * Represents one playable card in the battle hand, built in Awake from the entry of main.cartas at
 * index numeroCarta. Each FixedUpdate reads the static turn flags on mainB to lock or unlock the
 * card, shows its level marker, rebuilds its visual child and spawns its mana objects once per
 * enemy turn. A click that passes the turn rules starts the efeitoCarta coroutine. That coroutine
 * moves the card off-screen, plays the effect chosen by atual.nome and then destroys the card.
 * Because the coroutine dies with the GameObject, the card must stay alive until the effect ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class cartaUsavel : MonoBehaviour {
	/// <summary>
	/// Index into main.cartas read in Awake, so it must be set in the inspector and must be a valid
	/// index before Awake runs.
	/// </summary>
	public int numeroCarta;
	GameObject pontaCajado;
	GameObject jogador;
	/// <summary>
	/// Filled in Awake from main.clone; its nome, tipo, level and mana drive every decision in this
	/// class, and displayNumeroCard reads it in its own Start.
	/// </summary>
	public Carta atual;
	/// <summary>
	/// Assigned (0, 6000) in Awake, which replaces any inspector value; used as the upward push of
	/// the esquiva cards.
	/// </summary>
	public Vector2 forcaPulo;
	public GameObject clone;
	public GameObject mana;
	GameObject cloneMana;
	Vector3 vetor;
	/// <summary>
	/// Makes InstanciaMana run once per enemy turn: it is set when mana is spawned and cleared
	/// whenever it is the player's turn.
	/// </summary>
	public bool flag;
	int aux;
	Vector2 pos;
	/// <summary>
	/// Set when the card is played, so later clicks cannot start efeitoCarta a second time while
	/// the effect is still running.
	/// </summary>
	bool usouEstaCarta;

	/// <summary>
	/// Level markers; FixedUpdate enables at most one of their SpriteRenderers according to
	/// atual.level.
	/// </summary>
	public GameObject lv1;
	public GameObject lv2;
	public GameObject lv3;
	/// <summary>
	/// Lock overlay shown whenever naoPodeUsarCarta returns true.
	/// </summary>
	public GameObject cartaTrancada;

	/// <summary>
	/// The visual card prefab currently parented to this card; instanciaCartaNova destroys it and
	/// creates its replacement.
	/// </summary>
	GameObject cartaNovaClone;

	[Header ("cartasNovas")]
	public GameObject fireballCardLv1;
	public GameObject fireballCardLv2;
	public GameObject fireballCardLv3;
	public GameObject esquivaCardLv1;
	public GameObject hpPotionCard;
	public GameObject thunderCardLv1;
	public GameObject thunderCardLv2;
	public GameObject thunderCardLv3;
	public GameObject iceCardLv1;
	public GameObject iceCardLv2;
	public GameObject iceCardLv3;
	public GameObject rockCardLv1;
	public GameObject rockCardLv2;
	public GameObject rockCardLv3;

	void Awake(){
		forcaPulo = new Vector2 (0, 6000);
		jogador = GameObject.Find ("jogador");
		// Awake runs before any Start, so atual is ready when displayNumeroCard.Start reads its
		// mana and dano.
		atual = main.clone (main.cartas [numeroCarta]);

	}

	// Use this for initialization
	void Start () {
		pos = this.gameObject.transform.position;
		// Looked up by name, so the scene needs an object called "pontaCajado"; efeitoCarta spawns
		// projectiles at its position.
		pontaCajado = GameObject.Find ("pontaCajado");
		Instantiate (mainB.mainBscript.novaCartaAnim, this.gameObject.transform.position, Quaternion.identity);
		// Builds the visual once here, so the card is visible before the first FixedUpdate.
		instanciaCartaNova ();
	}
	
	void FixedUpdate () {
		// When the turn passes to the enemy, the first step with flag false spawns the mana and
		// sets flag. For example, with atual.mana 3, three mana objects appear once, and none
		// appear again until seuTurno has been true at least once.
		if (!mainB.seuTurno && (!flag)) {
			flag = true;
			InstanciaMana ();
		}
		if (mainB.seuTurno) {
			flag = false;
		}
		if (naoPodeUsarCarta () == true) {
			cartaTrancada.gameObject.SetActive (true);
		} else {
			cartaTrancada.gameObject.SetActive (false);
		}
		// Level 2 shows only lv2 and level 3 only lv3; any other level, including 1, hides all
		// three. Every branch calls instanciaCartaNova, so the visual child is destroyed and
		// recreated on each physics step.
		if (atual.level == 2) {
			lv1.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			lv2.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			lv3.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			instanciaCartaNova ();
		} else if (atual.level == 3) {
			lv1.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			lv2.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			lv3.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			instanciaCartaNova ();
		} else {
			lv1.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			lv2.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			lv3.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			instanciaCartaNova ();
		}

	}

	/// <summary>
	/// Returns true when the card is locked: item and attack cards on the enemy's turn, attack
	/// cards once jaUsouCartaNoTurno is set, and defence cards on the player's turn. Any other tipo
	/// is never locked, and items ignore jaUsouCartaNoTurno.
	/// </summary>
	public bool naoPodeUsarCarta (){
		if (mainB.seuTurno == false && atual.tipo == "item") {
			return true;
		} else if (atual.tipo == "ataque" && mainB.seuTurno == false) { //se for carta de ataque e não for seu turno, nao pode usar
			return true;
		} else if(mainB.jaUsouCartaNoTurno == true && (atual.tipo == "ataque") ) { //se ja usou carta no turno, nao pode usa-la mais
			return true;
		} else if (atual.tipo == "defesa" && mainB.seuTurno){//se for carta de defesa e for seu turno, nao pode usar
			return true;
		} else {
			return false;
		}
	}



	/// <summary>
	/// The three checks need different tipo values, so at most one can start the effect on a click,
	/// and usouEstaCarta keeps it to once per card.
	/// </summary>
	void OnMouseDown () {
		// An attack sets jaUsouCartaNoTurno, so only one attack is played per turn.
		if ((mainB.jaUsouCartaNoTurno == false) && (atual.tipo=="ataque") && (mainB.seuTurno) && !usouEstaCarta) {
			// Both flags are set before the coroutine starts, so a click on another card in the
			// same turn is already refused.
			mainB.jaUsouCartaNoTurno = true;
			usouEstaCarta = true;
			StartCoroutine ("efeitoCarta");
		}

		// A defence card only runs on the enemy's turn, as naoPodeUsarCarta shows it.
		if ((mainB.jaUsouCartaNoTurno == false) && (atual.tipo=="defesa") && !mainB.seuTurno && !usouEstaCarta) {
			mainB.jaUsouCartaNoTurno = true;
			usouEstaCarta = true;
			StartCoroutine ("efeitoCarta");
		}

		// Items neither check nor set jaUsouCartaNoTurno, so any number of items can be played
		// alongside the turn's attack.
		if (mainB.seuTurno && !usouEstaCarta && atual.tipo == "item") {
			usouEstaCarta = true;
			StartCoroutine ("efeitoCarta");
		}

	}



	/// <summary>
	/// Picks a prefab by exact match on atual.nome. All three esquiva levels share esquivaCardLv1,
	/// and names with no branch, such as "defesaL1" or "potionSp", get no new visual.
	/// </summary>
	public void instanciaCartaNova (){
		if (cartaNovaClone != null) {
			Destroy (cartaNovaClone.gameObject);
		}
		if (atual.nome == "fireballL1") {
			cartaNovaClone = Instantiate (fireballCardLv1, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "fireballL2") {
			cartaNovaClone = Instantiate (fireballCardLv2, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "fireballL3") {
			cartaNovaClone = Instantiate (fireballCardLv3, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "esquivaL1" || atual.nome == "esquivaL2" || atual.nome == "esquivaL3") {
			cartaNovaClone = Instantiate (esquivaCardLv1, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "potionHp") {
			cartaNovaClone = Instantiate (hpPotionCard, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "thunderL1") {
			cartaNovaClone = Instantiate (thunderCardLv1, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "thunderL2") {
			cartaNovaClone = Instantiate (thunderCardLv2, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "thunderL3") {
			cartaNovaClone = Instantiate (thunderCardLv3, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "rockL1") {
			cartaNovaClone = Instantiate (rockCardLv1, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "rockL2") {
			cartaNovaClone = Instantiate (rockCardLv2, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "rockL3") {
			cartaNovaClone = Instantiate (rockCardLv3, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "iceL1") {
			cartaNovaClone = Instantiate (iceCardLv1, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "iceL2") {
			cartaNovaClone = Instantiate (iceCardLv2, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "iceL3") {
			cartaNovaClone = Instantiate (iceCardLv3, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (cartaNovaClone != null) {
			// Parenting makes the visual move with the card and go away with it when the card is
			// destroyed.
			cartaNovaClone.gameObject.transform.parent = this.gameObject.transform;
		}
	}

	IEnumerator efeitoCarta(){
		// Moves the card out of the hand view rather than destroying it, because destroying it now
		// would stop this coroutine.
		this.gameObject.transform.position = new Vector3 (1000, 200, 0);

		// Each effect block instantiates a mainBscript object, fires the player's "ataque" trigger
		// and waits 1 s so the projectile appears in time with the animation. The names are
		// distinct, so only one block runs.
		if (atual.nome == "fireballL1") {
			Instantiate (mainB.mainBscript.fireballLv1);
			Debug.Log ("Ataque lvl 1");
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			clone = Instantiate (main.mainScript.ataque1Pref, pontaCajado.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		// Three shots 1 s apart, about 3 s in all; clone is overwritten each time and ends up
		// holding only the last shot.
		if (atual.nome == "fireballL2") {
			Instantiate (mainB.mainBscript.fireballLv2);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			clone = Instantiate (main.mainScript.ataque1Pref, pontaCajado.gameObject.transform.position, Quaternion.identity) as GameObject;

			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			clone = Instantiate (main.mainScript.ataque1Pref, pontaCajado.gameObject.transform.position, Quaternion.identity) as GameObject;

			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			clone = Instantiate (main.mainScript.ataque1Pref, pontaCajado.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "fireballL3") {
			Instantiate (mainB.mainBscript.fireballLv3);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			// Spawned 3 units to the right of the staff tip.
			Instantiate (main.mainScript.ataque3Pref, new Vector3(pontaCajado.gameObject.transform.position.x + 3, pontaCajado.gameObject.transform.position.y, 0), Quaternion.identity);
		}

		if (atual.nome == "iceL1") {
			Instantiate (mainB.mainBscript.iceLv1);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			clone = Instantiate (main.mainScript.ice1Pref, pontaCajado.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "iceL2") {
			Instantiate (mainB.mainBscript.iceLv2);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			clone = Instantiate (main.mainScript.ice2Pref, pontaCajado.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (atual.nome == "iceL3") {
			Instantiate (mainB.mainBscript.iceLv3);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			clone = Instantiate (main.mainScript.ice3Pref, pontaCajado.gameObject.transform.position, Quaternion.identity) as GameObject;
		}

		if (atual.nome == "thunderL1") {
			Instantiate (mainB.mainBscript.thunderLv1);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			// Thunder strikes spawn on the current target, mainB.alvo, rather than at the staff.
			Instantiate (main.mainScript.thunder1Pref, mainB.alvo.gameObject.transform.position, Quaternion.identity);
		}
		if (atual.nome == "rockL1") {
			Instantiate (mainB.mainBscript.rockLv1);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			// Rocks spawn 40 units above the target's position.
			Instantiate (main.mainScript.rock1Pref, new Vector3(mainB.alvo.gameObject.transform.position.x,mainB.alvo.gameObject.transform.position.y + 40,0), Quaternion.identity);
		}
		if (atual.nome == "rockL2") {
			Instantiate (mainB.mainBscript.rockLv2);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			Instantiate (main.mainScript.rock2Pref, new Vector3(mainB.alvo.gameObject.transform.position.x,mainB.alvo.gameObject.transform.position.y + 40,0), Quaternion.identity);
		}
		if (atual.nome == "rockL3") {
			Instantiate (mainB.mainBscript.rockLv3);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			Instantiate (main.mainScript.rock3Pref, new Vector3(mainB.alvo.gameObject.transform.position.x,mainB.alvo.gameObject.transform.position.y + 40,0), Quaternion.identity);
		}

		// Two strikes 1 s apart; each one spawns only if the null check passes at that moment.
		if (atual.nome == "thunderL2") {
			Instantiate (mainB.mainBscript.thunderLv2);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			if (mainB.alvo.gameObject != null) {
				Instantiate (main.mainScript.thunder1Pref, mainB.alvo.gameObject.transform.position, Quaternion.identity);
			}
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			if (mainB.alvo.gameObject != null) {
				Instantiate (main.mainScript.thunder1Pref, mainB.alvo.gameObject.transform.position, Quaternion.identity);
			}
		}

		if (atual.nome == "thunderL3") {
			Instantiate (mainB.mainBscript.thunderLv3);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			Instantiate (main.mainScript.thunder3Pref, mainB.alvo.gameObject.transform.position, Quaternion.identity);
		}
		// Pushes jogador up with forcaPulo, then after 0.5 s zeroes its velocity and gravity to
		// hold it in the air for 2 s. It then returns to idle with gravityScale 10, so the whole
		// effect takes 2.5 s. The physics act on the object found by name in Awake, while the
		// effect spawns at mainB.jogador.
		if (atual.nome == "esquivaL1") {
			Instantiate (mainB.mainBscript.esquivaLv1);
			Instantiate(main.mainScript.esquiva1Pref, mainB.jogador.gameObject.transform.position, Quaternion.identity);
			jogador.gameObject.GetComponent<Animator> ().SetTrigger ("voando");
			jogador.gameObject.GetComponent<Rigidbody2D> ().AddForce (forcaPulo);
			yield return new WaitForSeconds (0.5f);
			jogador.gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
			jogador.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0;
			yield return new WaitForSeconds (2f);
			jogador.gameObject.GetComponent<Animator> ().SetTrigger ("idle");
			// Sets gravity to 10 whatever its value was before the dodge.
			jogador.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 10;
		}
		// The L2 and L3 blocks repeat L1 step for step; only the order of AddForce and the
		// "voando" trigger differs.
		if (atual.nome == "esquivaL2") {
			Instantiate (mainB.mainBscript.esquivaLv1);
			Instantiate(main.mainScript.esquiva1Pref, mainB.jogador.gameObject.transform.position, Quaternion.identity);
			jogador.gameObject.GetComponent<Rigidbody2D> ().AddForce (forcaPulo);
			jogador.gameObject.GetComponent<Animator> ().SetTrigger ("voando");
			yield return new WaitForSeconds (0.5f);
			jogador.gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
			jogador.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0;
			yield return new WaitForSeconds (2f);
			jogador.gameObject.GetComponent<Animator> ().SetTrigger ("idle");
			jogador.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 10;
		}
		if (atual.nome == "esquivaL3") {
			Instantiate (mainB.mainBscript.esquivaLv1);
			Instantiate(main.mainScript.esquiva1Pref, mainB.jogador.gameObject.transform.position, Quaternion.identity);
			jogador.gameObject.GetComponent<Rigidbody2D> ().AddForce (forcaPulo);
			jogador.gameObject.GetComponent<Animator> ().SetTrigger ("voando");
			yield return new WaitForSeconds (0.5f);
			jogador.gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
			jogador.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0;
			yield return new WaitForSeconds (2f);
			jogador.gameObject.GetComponent<Animator> ().SetTrigger ("idle");
			jogador.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 10;
		}

		// Shield spawns on the player at once, with no animation or wait.
		if (atual.nome == "defesaL1") {
			clone = Instantiate (main.mainScript.defesa1Pref, jogador.gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		// Potions follow the attack timing: trigger, wait 1 s, then spawn 3 units to the right of
		// the staff tip.
		if (atual.nome == "potionHp") {
			Instantiate (mainB.mainBscript.hpPotion);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			Instantiate (main.mainScript.potionHpPref, new Vector3(pontaCajado.gameObject.transform.position.x + 3, pontaCajado.gameObject.transform.position.y, 0), Quaternion.identity);
		}
		if (atual.nome == "potionSp") {
			Instantiate (mainB.mainBscript.spPotion);
			mainB.jogador.GetComponent<Animator> ().SetTrigger ("ataque");
			yield return new WaitForSeconds (1f);
			Instantiate (main.mainScript.potionSpPref, new Vector3(pontaCajado.gameObject.transform.position.x + 3, pontaCajado.gameObject.transform.position.y, 0), Quaternion.identity);
		}

		// Reached after whichever branch ran; a name that matches no branch reaches it at once.
		Destroy (this.gameObject);

	}

	/// <summary>
	/// Spawns atual.mana copies of the mana prefab at the card's position; a value of 0 or less
	/// spawns none. cloneMana keeps only the last copy.
	/// </summary>
	public void InstanciaMana(){
		aux = 0;
		while (aux < atual.mana) {
			cloneMana = Instantiate (mana, this.gameObject.transform.position, Quaternion.identity) as GameObject;
			flag = true;
			aux++;
		}
	}


}
