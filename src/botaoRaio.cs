/*
 * Keeps the button at its start position during the player's turn and far away otherwise, and
 * shows its icon only while mana is at least custoRaio, 25.
 */
using UnityEngine;

public class botaoRaio : MonoBehaviour {
	public Vector3 pos;
	public GameObject escudoImagem;
	public static int custoRaio = 25;
	public bool flag;
	// Use this for initialization
	void Start () {
	pos = gameObject.transform.position;
	}
	
	void FixedUpdate () {
		if(mainB.seuTurno == false)
		{
			gameObject.transform.position = new Vector3(1500f,1500f,0f);
		}
		else
		{
			gameObject.transform.position = pos;
		}

		if (main.jogador.mana < custoRaio)
			escudoImagem.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
		else {
			escudoImagem.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	void OnMouseDown()
	{

			}
		  

 }
