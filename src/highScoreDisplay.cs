using UnityEngine;

public class highScoreDisplay : MonoBehaviour {

	public GameObject botaoSubmitHighScore, botaoAds;

	// Use this for initialization
	void Start () {
		// Score is hp*2 + mana + critical*30 + block*20 + raio*10; e.g. hp 50, mana 100, critical
		// 1, block 2, raio 3 gives 100+100+30+40+30 = 300.
		if(main.jogador.highScore < (main.mainScript.hpResults*2)+(main.mainScript.manaResults) + (main.mainScript.criticalResults*30) + (main.mainScript.blockResults*20) + (main.mainScript.raioResults*10)){
			main.jogador.highScore = (main.mainScript.hpResults*2)+(main.mainScript.manaResults) + (main.mainScript.criticalResults*30) + (main.mainScript.blockResults*20) + (main.mainScript.raioResults*10);
			// Only a new record is saved and enables the submit button.
			main.mainScript.save();
			botaoSubmitHighScore.gameObject.SetActive(true);
		}
		// Shown after the check, so a new record is the number on screen.
		gameObject.GetComponent<numeroAutomatico> ().numero = main.jogador.highScore;
	}
	
	// Update is called once per frame
	void FixedUpdate () {


	}
}
