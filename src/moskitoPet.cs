/*
 * A pet whose attack becomes available every turnosPraAtacar turns. The turn countdown is read
 * from mainB.mainBscript.turnoNumero.
 */
using UnityEngine;

public class moskitoPet : MonoBehaviour {
	public int turnosPraAtacar;
	int turnoQueAtaca;
	public GameObject ataquePref, numeroDisplayTurnos, tempo, petReadyPref, fundo;
	bool flag = false;
	// Use this for initialization
	void Start () {
		flag = true;
		turnoQueAtaca = turnosPraAtacar;
		numeroDisplayTurnos.gameObject.GetComponent<numeroAutomatico>().numero = turnosPraAtacar;
	}
	void FixedUpdate(){
		numeroDisplayTurnos.gameObject.GetComponent<numeroAutomatico> ().numero = turnoQueAtaca - mainB.mainBscript.turnoNumero;
		// flag true means the pet is waiting. When the countdown reaches 0, the pet is marked
		// ready once, turns green and spawns petReadyPref.
		if(turnoQueAtaca - mainB.mainBscript.turnoNumero <= 0 && flag == true){
			tempo.gameObject.SetActive(false);
			fundo.gameObject.GetComponent<SpriteRenderer>().color = new Color(0.2f, 1f, 0.2f);
			Instantiate(petReadyPref);
			flag = false;
		}
	}
	void OnMouseDown(){
		if(flag == false){
			Instantiate(ataquePref);
			tempo.gameObject.SetActive(true);
			flag = true;
			fundo.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,0.5f,0.5f);
			// The next attack is counted from the turn of the click: clicking on turn 7 with
			// turnosPraAtacar 3 makes it ready again on turn 10.
			turnoQueAtaca = mainB.mainBscript.turnoNumero + turnosPraAtacar;
		}
	}
}
