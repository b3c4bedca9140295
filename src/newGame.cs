/*
 * A new-game button. With semLogin it resets at once. With confirmaNew and an existing save it
 * opens a confirm window instead. Otherwise it resets only when no save exists. resetaPrefs writes
 * the starting player state, saves it and loads scene 18.
 */
using UnityEngine;

public class newGame : MonoBehaviour {
	public bool semLogin, confirmaNew;
	public GameObject janelaConfirm, somPlay;
	public bool debugFasesCompletas;
	public GameObject falhaLogin;
	int flag;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown (){
		if(semLogin == true){
			resetaPrefs();
			return;
		}
		// When jogoSalvo is 1 and confirmaNew is false, the click does nothing.
		if(confirmaNew == true && PlayerPrefs.GetInt("jogoSalvo") == 1){
			janelaConfirm.gameObject.SetActive(true);
			Instantiate(somPlay);
			return;
		}
		if(PlayerPrefs.GetInt("jogoSalvo") == 0){
			resetaPrefs();
		}
	}

	public void resetaPrefs(){
		main.mainScript.posAtualX = -20;
		main.jogador.mundoAtual = 1;
		main.jogador.estrelasExp = 0;
		main.jogador.level = 1;
		main.jogador.exp = 200;
		main.jogador.nomeArma = "aprendiceStaff";
		main.jogador.cartasPet = 0;
		main.jogador.nomeArmadura = "normal";
		main.jogador.nomePet = "nenhum";
		main.jogador.focus = "thunder";
		main.jogador.hpAdicional = 0;
		main.jogador.manaAdicional= 0;
		main.jogador.fasesCompletas = 0;
		// The per-stage diamond list is emptied, then filled with 1000 zero entries.
		main.jogador.diamantesFases.Clear();
		// 1000 zero entries are added, one for each stage slot.
		flag = 1000;
		while(flag > 0){
			main.jogador.diamantesFases.Add(0);
			flag --;
		}
		// This option overrides the 0 set above, marking 99 stages as complete.
		if(debugFasesCompletas == true){
			main.jogador.fasesCompletas = 99;
		}
		
		
		// jogoSalvo 1 makes later clicks take the confirm path. The starter staff and armor are
		// marked owned, and every other item and chest key is cleared.
		PlayerPrefs.SetInt ("jogoSalvo", 1);
		PlayerPrefs.SetInt ("aprendiceStaff", 1);
		PlayerPrefs.SetInt ("normal",1);
		PlayerPrefs.SetInt ("hunter",0);
		PlayerPrefs.SetInt ("redMage",0);
		PlayerPrefs.SetInt ("brown",0);
		PlayerPrefs.SetInt ("elegant",0);
		PlayerPrefs.SetInt ("pernyLv1",0);
		PlayerPrefs.SetInt ("pernyLv2",0);
		PlayerPrefs.SetInt ("pernyLv3",0);
		PlayerPrefs.SetInt ("bauItem (1)",0);
		PlayerPrefs.SetInt ("bauItem (2)",0);
		PlayerPrefs.SetInt ("bauItem (3)",0);
		PlayerPrefs.SetInt ("bauItem (4)",0);
		PlayerPrefs.SetInt ("bauItem (5)",0);
		PlayerPrefs.SetInt ("bauItem (6)",0);
		PlayerPrefs.SetInt ("bauItem (7)",0);
		PlayerPrefs.SetInt ("bauItem (8)",0);
		PlayerPrefs.SetInt ("bauItem (9)",0);
		// The deck is set to 3 slots and then rebuilt with 3, both before the save.
		main.baralho.quantidadeSlotsLiberados = 3;
		main.baralho = new main.BaralhoCartas (3, main.cartas);
		main.mainScript.save ();
		main.mainScript.mudaScene (18);
	}
}
