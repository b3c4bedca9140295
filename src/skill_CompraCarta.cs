using UnityEngine;

/// <summary>
/// Clicking this object spends mana to draw a card.
/// </summary>
public class skill_CompraCarta : MonoBehaviour {

	public int mana;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){

		// The mana field is the cost; with too little mana the click does nothing.
		if(main.jogador.mana >= mana){

			main.jogador.mana -= mana;

			// SendMessage calls compraCarta by name on the mainB script, so that method name must
			// not change.
			mainB.mainBscript.SendMessage ("compraCarta");
			main.mainScript.raioResults++;

			Instantiate (mainB.mainBscript.somUsaRaio);
		}

	}
}
