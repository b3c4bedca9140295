/*
 * Runs one card battle. Awake resets the player's hp and mana from the stored bonuses, finds the
 * player and every object tagged inimigo, and publishes itself in mainBscript. Start clears the
 * per-battle result counters, falls back to a default deck when fewer than two cards are selected,
 * and fills the hand through comecoBatalha. The hand is the static slots carta1 to carta5, drawn
 * in a cycle over main.cartasSelecionadas. FixedUpdate keeps mana within 0 to 100, hands the turn
 * back once every enemy has attacked, and starts the defeat coroutine when hp reaches 0; victory
 * is handled by the vitoria coroutine.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class mainB : MonoBehaviour{

	/// <summary>
	/// When true, Start spawns menuPreBatalha and hides both showAt and showHp.
	/// </summary>
	public bool temMenuPreBatalha;
	public GameObject menuPreBatalha;

	/// <summary>
	/// Start sets these to true, the pre-battle menu clears them, and escondeLupa clears them 8
	/// seconds after chamaLupa runs.
	/// </summary>
	public static bool showAt;
	public static bool showHp = false;

	/// <summary>
	/// Set in Awake, so static callers and FixedUpdate can reach this instance's inimigos array.
	/// </summary>
	public static mainB mainBscript;

	public static GameObject jogador;
	public GameObject[] inimigos;
	public static GameObject alvo;

	/// <summary>
	/// Hand slots: null means an empty slot. carta4 and carta5 are only filled or checked when
	/// quantidadeSlotsLiberados is above 3 and above 4.
	/// </summary>
	public static GameObject carta1;
	public static GameObject carta2;
	public static GameObject carta3;
	public static GameObject carta4;
	public static GameObject carta5;
	/// <summary>
	/// Reset to false at the start of the battle and at the start of each player turn.
	/// </summary>
	public static bool jaUsouCartaNoTurno;

	/// <summary>
	/// The preview card shown behind the hand; it is destroyed and rebuilt on every draw.
	/// </summary>
	public static GameObject cartaProx;

	/// <summary>
	/// FixedUpdate compares this, counted once in Awake, with inimigosQueJaAtacaram to decide when
	/// the enemies' turn is over.
	/// </summary>
	public static int quantidadeInimigos;
	public static int inimigosQueJaAtacaram;

	public GameObject slot1;
	public GameObject slot2;
	public GameObject slot3;
	public GameObject slot4;
	public GameObject slot5;

	bool flag;
	public int aux3;

	/// <summary>
	/// Index into main.cartasSelecionadas of the next card to draw; Start resets it to 0.
	/// </summary>
	public static int proxCarta;
	public GameObject cartaPref;
	public Carta auxCarta;

	/// <summary>
	/// Keeps the defeat branch in FixedUpdate from starting the music and coroutine more than once.
	/// </summary>
	bool flagTerminouFase;
	public static bool defesaAtivada;
	public GameObject fusaoAnim;
	public GameObject vitoriaAnim;

	public GameObject blockAnimPref;

	public GameObject danoAliadoPref;
	int hpAtual;

	public bool aux2;

	/// <summary>
	/// True while the player acts; FixedUpdate sets it back to true once every enemy has attacked.
	/// </summary>
	public static bool seuTurno;
	public int turnoNumero;
	/// <summary>
	/// Preview index, kept one ahead of proxCarta. With 4 cards the draws take 0, 1, 2, 3 while the
	/// preview shows 1, 2, 3, 0, which is always the card the next draw will take.
	/// </summary>
	public int aux = 1;

	GameObject clone;

	public GameObject botaoRaio;
	public string itemAdquirido;

	public GameObject novaCartaAnim;

	public GameObject congelaInimigo;
	public GameObject flashPref;
	public GameObject manaPref;
	public GameObject lowSpPref;

	public GameObject morteAnimPref;
	public GameObject gameOverMusic;

	public int levelFocus;

	public GameObject tempo;

	public int dificuldade;
	public int tempoFinalFase;

	[Header("Sons")]
	public GameObject somCardEvol;
	public GameObject somUsaCarta;
	public GameObject somUsaRaio;

	[Header("pets")]
	public GameObject ratoPref;
	public GameObject warriorFiendPref;
	public GameObject iceElementalPref;

	[Header("cartasAvisoUsadas")]
	public GameObject fireballLv1;
	public GameObject fireballLv2;
	public GameObject fireballLv3;

	public GameObject iceLv1;
	public GameObject iceLv2;
	public GameObject iceLv3;

	public GameObject rockLv1;
	public GameObject rockLv2;
	public GameObject rockLv3;

	public GameObject thunderLv1;
	public GameObject thunderLv2;
	public GameObject thunderLv3;

	public GameObject esquivaLv1;

	public GameObject spPotion;
	public GameObject hpPotion;

	void Awake(){
		Instantiate (tempo);
		main.jogador.hp = 100;
		main.jogador.hp += main.jogador.hpAdicional;
		main.jogador.mana = 0;
		main.jogador.mana += main.jogador.manaAdicional;

		jogador = GameObject.Find ("jogador");
		inimigos = GameObject.FindGameObjectsWithTag ("inimigo");
		// Needs at least one object tagged inimigo, because the default target is read from index
		// 0.
		alvo = inimigos [0];

		quantidadeInimigos = inimigos.Length;
		mainBscript = this;
	}
	// Use this for initialization
	void Start () {
		Debug.Log ("a dificuldade da fase e");
		Debug.Log (dificuldade);

		chamaPet();

		// These counters are filled during the battle, for example by manaResults, so they must
		// start at 0 here.
		main.mainScript.moedasAdquiridas = 0;
		main.mainScript.hpResults = 0;
		main.mainScript.manaResults = 0;
		main.mainScript.criticalResults = 0;
		main.mainScript.blockResults = 0;
		main.mainScript.raioResults = 0;

		hpAtual = main.jogador.hp;

		itemAdquirido = null;

		showAt = true;
		showHp = true;
		if (temMenuPreBatalha) {
			Instantiate (menuPreBatalha);
			showAt = false;
			showHp = false;
		}

		Instantiate (main.mainScript.yourTurnAnim);

		Debug.Log ("numero de slots liberados");
		Debug.Log (main.baralho.quantidadeSlotsLiberados);

		Debug.Log ("numero de cartas nas cartas selecionadas");
		Debug.Log (main.cartasSelecionadas.Count);
		// Appends the five fallback cards, indices 0, 3, 16, 0 and 3, to whatever is already
		// selected. One selected card therefore gives a deck of six, with the original card first.
		// main.cartas must hold at least 17 entries.
		if (main.cartasSelecionadas.Count < 2) {
			main.cartasSelecionadas.Add(main.cartas[0]);
			main.cartasSelecionadas.Add(main.cartas[3]);
			main.cartasSelecionadas.Add(main.cartas[16]);
			main.cartasSelecionadas.Add(main.cartas[0]);
			main.cartasSelecionadas.Add(main.cartas[3]);
		}

		// proxCarta must be 0 before comecoBatalha draws, so the hand starts at the first selected
		// card.
		seuTurno = true;
		turnoNumero = 0;
		proxCarta = 0;
		comecoBatalha ();
	}

	//adiciona uma carta na mão (slots vazios)
	public bool addCarta(){
		// proxCarta wraps at the size of cartasSelecionadas, so every selected card is drawn in turn.
		if(proxCarta>=main.cartasSelecionadas.Count){
			proxCarta=0;
		}
		// Slots fill in order 1 to 5, and only one card is added per call. False means every
		// unlocked slot is occupied.
		if(carta1==null){
			carta1 = Instantiate(cartaPref,slot1.gameObject.transform.position, Quaternion.identity) as GameObject;
			carta1.GetComponent<cartaUsavel>().atual = main.clone(main.cartasSelecionadas[proxCarta]);
			carta1.GetComponent<SpriteRenderer>().sprite = main.mainScript.retornaSprite(carta1.GetComponent<cartaUsavel>().atual);
			// The preview is drawn before aux is incremented, so it shows index aux, which is the
			// card proxCarta will reach after its own increment.
			proxCartaDisplay();
			proxCarta++;
			aux++;
			return true;
		}
		else if(carta2==null){
			carta2 = Instantiate(cartaPref,slot2.gameObject.transform.position, Quaternion.identity) as GameObject;
			carta2.GetComponent<cartaUsavel>().atual = main.clone(main.cartasSelecionadas[proxCarta]);
			carta2.GetComponent<SpriteRenderer>().sprite = main.mainScript.retornaSprite(carta2.GetComponent<cartaUsavel>().atual);
			proxCartaDisplay();
			proxCarta++;
			aux++;
			return true;
		}
		else if(carta3==null){
			carta3 = Instantiate(cartaPref,slot3.gameObject.transform.position, Quaternion.identity) as GameObject;
			carta3.GetComponent<cartaUsavel>().atual = main.clone(main.cartasSelecionadas[proxCarta]);
			carta3.GetComponent<SpriteRenderer>().sprite = main.mainScript.retornaSprite(carta3.GetComponent<cartaUsavel>().atual);
			proxCartaDisplay();
			proxCarta++;
			aux++;
			return true;
		}
		else if(carta4==null && main.baralho.quantidadeSlotsLiberados>3){
			carta4 = Instantiate(cartaPref,slot4.gameObject.transform.position, Quaternion.identity) as GameObject;
			carta4.GetComponent<cartaUsavel>().atual = main.clone(main.cartasSelecionadas[proxCarta]);
			carta4.GetComponent<SpriteRenderer>().sprite = main.mainScript.retornaSprite(carta4.GetComponent<cartaUsavel>().atual);
			proxCartaDisplay();
			proxCarta++;
			aux++;
			return true;
		}
		else if(carta5==null && main.baralho.quantidadeSlotsLiberados>4){
			carta5 = Instantiate(cartaPref,slot5.gameObject.transform.position, Quaternion.identity) as GameObject;
			carta5.GetComponent<cartaUsavel>().atual = main.clone(main.cartasSelecionadas[proxCarta]);
			carta5.GetComponent<SpriteRenderer>().sprite = main.mainScript.retornaSprite(carta5.GetComponent<cartaUsavel>().atual);
			proxCartaDisplay();
			aux++;
			proxCarta++;
			return true;
		}
		return false;
	}
	//desenha carta atras da mão que volta pra mão
	public void proxCartaDisplay(){
		// Removes the old preview so only one preview object exists at a time.
		if (cartaProx != null) {
			Destroy(cartaProx.gameObject);
		}
		// Same wrap as proxCarta: the preview index cycles over the selected cards, e.g. with 4
		// cards it goes 1, 2, 3, 0, 1.
		if(aux >= main.cartasSelecionadas.Count){
			aux=0;
		}
		cartaProx = Instantiate(cartaPref) as GameObject;
		cartaProx.GetComponent<cartaUsavel>().atual = main.clone(main.cartasSelecionadas[aux]);
		cartaProx.GetComponent<SpriteRenderer>().sprite = main.mainScript.retornaSprite(cartaProx.GetComponent<cartaUsavel>().atual);
		if (cartaProx != null) {
			// Fixed world position of the preview behind the hand.
			cartaProx.gameObject.transform.position = new Vector3(41.9f,-15.6f,0);
		}
	}
	//verifica se tem slot vazio para adicionar carta
	public bool slotVazio(){
		// Uses the same order and unlock checks as addCarta. While this returns true, addCarta can
		// fill a slot, which is why the while loop in comecoBatalha ends.
		if(carta1==null){
			return true;
		}
		else if(carta2==null){
			return true;
		}
		else if(carta3==null){
			return true;
		}
		else if(carta4==null && main.baralho.quantidadeSlotsLiberados>3){
			return true;
		}
		else if(carta5==null && main.baralho.quantidadeSlotsLiberados>4){
			return true;
		}
		return false;
	}
	//acontecimentos continuos no jogo
	void FixedUpdate(){
		// The raio button is only visible while at least one unlocked slot is empty.
		if(slotVazio()){
			botaoRaio.SetActive(true);
		}
		else{
			botaoRaio.SetActive(false);
		}
		
		// Mana added elsewhere, such as by acumulaMana or receptorMana, can go past 100 until the
		// next physics step brings it back into range.
		if(main.jogador.mana>100){
			main.jogador.mana=100;
		}if(main.jogador.mana<0){
			main.jogador.mana=0;
		}
		if(main.jogador.hp<=0){
			main.jogador.hp = 0;
		}
		// Runs once per enemy phase: setting seuTurno to true stops it from running again. Each
		// surviving enemy is sent chamaReiniciaEspadas with its own quantidadeAtaques before the
		// player's turn begins.
		if(inimigosQueJaAtacaram>= quantidadeInimigos && !seuTurno){
			seuTurno = true;
			foreach(GameObject inim in mainBscript.inimigos){
				if(inim!=null){
					inim.GetComponent<inimigo>().SendMessage("chamaReiniciaEspadas",inim.GetComponent<inimigo>().quantidadeAtaques);
				}
			}
			Instantiate(main.mainScript.yourTurnAnim);
			comecoTurnoAliado ();
		}

		// flagTerminouFase makes the game-over music and the defeat coroutine start only once.
		if(verificaGameOver() && !flagTerminouFase){
			Debug.Log("voce morreu");
			flagTerminouFase = true;
			Instantiate(gameOverMusic);
			StartCoroutine("terminouFaseFracasso");
		}
	}
	public bool verificaGameOver(){
		if(main.jogador.hp<=0){
			return true;
		}
		return false;
	}
	/// <summary>
	/// Plays the death trigger, waits 5 seconds, then reloads the scene stored in mundoAtual.
	/// </summary>
	IEnumerator terminouFaseFracasso () {
		jogador.gameObject.GetComponent<Animator>().SetTrigger("morte");
		yield return new WaitForSeconds(5f);
		Application.LoadLevel (main.jogador.mundoAtual);
	}
	//coomeco de batalha inicializa varias coisas
	public void comecoBatalha(){
		jaUsouCartaNoTurno = false;
		while(slotVazio()){
			flag=addCarta();
		}
		turnoNumero++;
		Debug.Log ("começou batalha");
	}
	//compra carta no meio do turno
	public void compraCarta(){
		if(slotVazio()){
			flag=addCarta();
		}
	}
	/// <summary>
	/// Draws at most one card per player turn, and only if a slot is free.
	/// </summary>
	public void comecoTurnoAliado(){

		jaUsouCartaNoTurno = false;
		if(slotVazio()){
			flag=addCarta();
		}
		turnoNumero++;
		Debug.Log ("começou turno aliado");
	}
	//acumula mana no comeco do turno
	public void acumulaMana(){
		if(carta1!=null){
			main.jogador.mana+= carta1.GetComponent<cartaUsavel>().atual.mana;
		}
		if(carta2!=null){
			main.jogador.mana+= carta2.GetComponent<cartaUsavel>().atual.mana;
		}
		if(carta3!=null){
			main.jogador.mana+= carta3.GetComponent<cartaUsavel>().atual.mana;
		}
		if(carta4!=null){
			main.jogador.mana+= carta4.GetComponent<cartaUsavel>().atual.mana;
		}
		if(carta5!=null){
			main.jogador.mana+= carta5.GetComponent<cartaUsavel>().atual.mana;
		}
	}
	//verifica cartas adjacentes simultaneamente
	public int verificaFusao(){
		Debug.Log("comecou verificar fusao");
		if(carta1!=null && carta2 != null && carta1.GetComponent<cartaUsavel>().atual.fusao!=null && carta1.GetComponent<cartaUsavel>().atual.nome==carta2.GetComponent<cartaUsavel>().atual.nome){
			return 1;
		}
		else if(carta2!=null && carta3 != null && carta2.GetComponent<cartaUsavel>().atual.fusao!=null && carta2.GetComponent<cartaUsavel>().atual.nome==carta3.GetComponent<cartaUsavel>().atual.nome){
			return 2;
		}
		else if(main.baralho.quantidadeSlotsLiberados>3 && carta3!=null && carta4 != null && carta3.GetComponent<cartaUsavel>().atual.fusao!=null && carta3.GetComponent<cartaUsavel>().atual.nome==carta4.GetComponent<cartaUsavel>().atual.nome){
			return 3;
		}
		else if(main.baralho.quantidadeSlotsLiberados>4 && carta4!=null && carta5 != null && carta4.GetComponent<cartaUsavel>().atual.fusao!=null && carta4.GetComponent<cartaUsavel>().atual.nome==carta5.GetComponent<cartaUsavel>().atual.nome){
			return 4;
		}
		return -1;
	}
	//quando zera os inimigos acaba o jogo
	public void terminouFase(){
		Debug.Log("terminou fase");
		StartCoroutine("vitoria");
		main.mainScript.tempoFinalFase = tempoFase.tempoGlobal;
	}
	/// <summary>
	/// Records the final hp, marks any acquired item in PlayerPrefs, and counts it as a key or a
	/// diamond by its first letter. A special phase is also marked in PlayerPrefs. After 5 seconds
	/// the coroutine loads the results scene.
	/// </summary>
	IEnumerator vitoria(){
		main.mainScript.hpResults = main.jogador.hp;
		Instantiate(vitoriaAnim);
		jogador.gameObject.GetComponent<Animator>().SetTrigger("feliz");
		if(itemAdquirido != null){
			PlayerPrefs.SetInt(itemAdquirido, 1);

			if(itemAdquirido[0] == 'b'){
				main.jogador.chaves ++;
			}
			if(itemAdquirido[0] == 'd'){
				main.jogador.diamantes ++;
			}
			itemAdquirido = null;
		}
		if(main.mainScript.ehFaseEspecial){
			PlayerPrefs.SetInt(main.mainScript.faseEspecialEscolhida, 1);
		}
		yield return new WaitForSeconds(5f);
		// Progress advances only when the chosen phase is the next uncompleted one. With
		// fasesCompletas 2, choosing phase 3 raises it to 3, while replaying phase 2 leaves it at
		// 2.
		if(main.jogador.fasesCompletas + 1 == main.mainScript.numeroFaseEscolhida && !main.mainScript.ehFaseEspecial){
			main.jogador.fasesCompletas ++;
		}

		// Reports the first-phase achievement whenever the count equals 1 at this point.
		if(main.jogador.fasesCompletas == 1)
			conquistaPrimeiraFase();
		Application.LoadLevel(14);
	}
	public void verificaFimFase(){
		if(inimigos.Length<=0){
			Debug.Log ("terminou fase");
			StartCoroutine("vitoria");
		}
	}
	//fusao das cartas para obter a proxima carta na hierarquia
	public void fusaoCartas(int numCarta){
		Debug.Log("comecou fundir cartas");
		Instantiate(somCardEvol);
		if(numCarta == 1){
			if(carta1==null){
				return;
			}
			// Each slot has a fixed effect position, spaced about 8 units apart on x.
			Instantiate(mainBscript.fusaoAnim, new Vector3(-4.94f,-11.67f,0), Quaternion.identity);
			// carta1 is reassigned a few lines below, so its data is saved here first so its fusao
			// can still be read.
			auxCarta = main.clone(carta1.GetComponent<cartaUsavel>().atual);
			Destroy(carta2.gameObject);
			Destroy(carta1.gameObject);
			carta1 = Instantiate(cartaPref,slot1.gameObject.transform.position, Quaternion.identity) as GameObject;
			carta1.GetComponent<cartaUsavel>().atual = main.clone(auxCarta.fusao);
			// The sprite comes from the fusao result, the new card.
			carta1.GetComponent<SpriteRenderer>().sprite = main.mainScript.retornaSprite(auxCarta.fusao);

		}
		else if(numCarta == 2){
			if(carta2==null){
				return;
			}
			Instantiate(mainBscript.fusaoAnim, new Vector3(3.04f,-11.67f,0), Quaternion.identity);
			auxCarta = main.clone(carta2.GetComponent<cartaUsavel>().atual);
			Destroy(carta3.gameObject);
			Destroy(carta2.gameObject);
			carta2 = Instantiate(cartaPref,slot2.gameObject.transform.position, Quaternion.identity) as GameObject;
			carta2.GetComponent<cartaUsavel>().atual = main.clone(auxCarta.fusao);
			carta2.GetComponent<SpriteRenderer>().sprite = main.mainScript.retornaSprite(auxCarta.fusao);
		}
		else if(numCarta == 3){
			if(carta3==null){
				return;
			}
			Instantiate(mainBscript.fusaoAnim, new Vector3(11.03f,-11.67f,0), Quaternion.identity);
			auxCarta = main.clone(carta3.GetComponent<cartaUsavel>().atual);
			Destroy(carta4.gameObject);
			Destroy(carta3.gameObject);
			carta3 = Instantiate(cartaPref,slot3.gameObject.transform.position, Quaternion.identity) as GameObject;
			carta3.GetComponent<cartaUsavel>().atual = main.clone(auxCarta.fusao);
			carta3.GetComponent<SpriteRenderer>().sprite = main.mainScript.retornaSprite(auxCarta.fusao);
		}
		else if(numCarta == 4){
			if(carta4==null){
				return;
			}
			Instantiate(mainBscript.fusaoAnim, new Vector3(18.93f,-11.67f,0), Quaternion.identity);
			auxCarta = main.clone(carta4.GetComponent<cartaUsavel>().atual);
			Destroy(carta5.gameObject);
			Destroy(carta4.gameObject);
			carta4 = Instantiate(cartaPref,slot4.gameObject.transform.position, Quaternion.identity) as GameObject;
			carta4.GetComponent<cartaUsavel>().atual = main.clone(auxCarta.fusao);
			carta4.GetComponent<SpriteRenderer>().sprite = main.mainScript.retornaSprite(auxCarta.fusao);
		}
	}
	/// <summary>
	/// Reports the achievement at 100 percent progress through the Social API and logs whether the
	/// report succeeded.
	/// </summary>
	void conquistaPrimeiraFase(){
		Social.ReportProgress ("YOUR_ACHIEVEMENT_ID", 100, 
			                   (bool success) => {
				if (success) {
					Debug.Log ("liberou achiev");
				} else {
					Debug.Log (" nao liberou achiev");
				}
			});
	}
	/// <summary>
	/// Spawns the pet prefab that matches nomePet, with "armorFiend" mapping to warriorFiendPref;
	/// any other name spawns nothing.
	/// </summary>
	void chamaPet(){
		switch (main.jogador.nomePet) {
		case "rato":
			Instantiate(ratoPref);
			break;
		case "armorFiend":
			Instantiate(warriorFiendPref);
			break;
		case "iceElemental": 
			Instantiate(iceElementalPref);
			break;
		}
	}
	IEnumerator escondeLupa(){
		yield return new WaitForSeconds (8.0f);
		showAt = false;
		showHp = false;
		
	}
	public void chamaLupa(){
		StartCoroutine ("escondeLupa");
	}
}
