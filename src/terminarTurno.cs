/*
 * End-turn button: outside the player's turn it moves 1100 right and 100 up from its spot. A click
 * ends the turn: it fuses cards, bumps the turn number and resets turn state in mainB, and makes
 * every enemy attack. It then spawns the enemy-turn animation.
 */
using UnityEngine;

public class terminarTurno : MonoBehaviour {
	public Vector3 pos;
	private int verificaFusao;
	public GameObject botaoUP;
	public GameObject botaoDOWN;
	public Vector3 posFusion;
	bool flag;
	public GameObject cardFocus;
	private GameObject cloneFocus;

	void Awake()
	{
		botaoDOWN.GetComponent<SpriteRenderer> ().enabled = false;
		pos = gameObject.transform.position;
	}

	// Use this for initialization
	void Start () {
		flag = true;
	}
	
	void FixedUpdate () {
		if (mainB.seuTurno == false) {
			gameObject.transform.position = pos + new Vector3(1100f,100f,0f);
		} else {
			gameObject.transform.position = pos;
				}
	}
	
	void OnMouseDown()
	{
		// Only one focus card exists at a time; a click makes a new one only after the previous
		// one has been destroyed.
		if(cloneFocus==null)
		{
			cloneFocus = (GameObject)Instantiate(cardFocus);
		}

		if(flag == true)
		{
			flag = false;
			// Two equal cards side by side are fused as the turn ends.
			verificaFusao = mainB.mainBscript.verificaFusao ();
			if (verificaFusao > 0) mainB.mainBscript.fusaoCartas (verificaFusao);
			botaoDOWN.GetComponent<SpriteRenderer> ().enabled = true;
			botaoUP.GetComponent<SpriteRenderer> ().enabled = false;
			Debug.Log("comecou turno inimigo");
			Debug.Log(mainB.mainBscript.inimigos.Length);
			mainB.mainBscript.turnoNumero ++;
		mainB.seuTurno = false;
		mainB.jaUsouCartaNoTurno = false;
		mainB.inimigosQueJaAtacaram = 0;

		comecoTurnoInimigo ();
					botaoDOWN.GetComponent<SpriteRenderer> ().enabled = false;
			botaoUP.GetComponent<SpriteRenderer> ().enabled = true;
		Instantiate(main.mainScript.enemyTurnAnim);
			flag = true;
		}
		}

	void OnMouseUp()
	{
	}

	public void comecoTurnoInimigo()
	{
		// Null entries in inimigos are skipped. For each other enemy, the attack flag and counter
		// are reset and quantidadeAtaques goes to chamaReiniciaEspadas before inimigoAtaca runs.
		foreach(GameObject inim in mainB.mainBscript.inimigos)
		{
			if(inim!=null)
			{
				inim.GetComponent<inimigo>().jaAtacou = false;
				inim.GetComponent<inimigo> ().SendMessage ("chamaReiniciaEspadas", inim.GetComponent<inimigo> ().quantidadeAtaques);
				inim.GetComponent<inimigo> ().ataquesRealizados = 0;
				inim.GetComponent<inimigo>().inimigoAtaca();
			}
		}
	}
}
