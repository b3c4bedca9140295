/*
 * A deck-building button bound by nomeCarta to an entry of main.cartas. Clicking it adds that card
 * to main.cartasSelecionadas and spends one of its restantes. Child number displays show the
 * card's stats, and each FixedUpdate refreshes the remaining and total counts.
 */
using UnityEngine;

public class clickaSetarCarta : MonoBehaviour {
	public string nomeCarta;
	Carta carta;
	private GameObject numeroRestante;
	private GameObject numeroTotal;
	private GameObject mana;
	private GameObject dano;
	GameObject[] slots;



	void Awake () {
		// The children "restante", "quantidadeTotal", "mana" and "dano" must exist, each with a
		// numeroAutomatico.
		numeroRestante = transform.FindChild ("restante").gameObject;
		numeroTotal = transform.FindChild ("quantidadeTotal").gameObject; 
		mana = transform.FindChild ("mana").gameObject;
		dano = transform.FindChild ("dano").gameObject;
		pegaCartaDaMain ();

	}
	void Start(){
		slots = GameObject.FindGameObjectsWithTag ("slot");
	}

	void FixedUpdate () {
		numeroRestante.gameObject.GetComponent<numeroAutomatico> ().numero = carta.restantes;
		numeroTotal.gameObject.GetComponent<numeroAutomatico> ().numero = carta.quantidade;

	}
	public void OnMouseDown(){

		// se o vetor de cartas selecionadas nao estiver cheio e o numero de cartas disponiveis na main for maior que 0, adiciona
		if ( (main.cartasSelecionadas.Count < main.baralho.quantidadeSlotsLiberados) && (carta.restantes > 0) ) {
			 main.cartasSelecionadas.Add (carta);

			carta.restantes--;

		};

	}
	
	public void pegaCartaDaMain(){
		// If several entries share the name, the last one wins.
		foreach (Carta carta in main.cartas) {
			if (carta.nome == nomeCarta) {
				this.carta = carta;

			}
		}	

		// Destroy takes effect at the end of the frame, so the display lines below still run.
		if (carta.quantidade <= 0) {
			Destroy (this.gameObject);
		}
		dano.gameObject.GetComponent<numeroAutomatico> ().numero = carta.dano;
		mana.gameObject.GetComponent<numeroAutomatico> ().numero = carta.mana;


	}

}
