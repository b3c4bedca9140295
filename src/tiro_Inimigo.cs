/*
 * Enemy projectile: on hitting the object named "jogador" it deals dano and shows a damage number;
 * a shield stops it instead and counts a block. It also removes itself once player hp is 0 or
 * less.
 */
using UnityEngine;

public class tiro_Inimigo : MonoBehaviour {
	public int dano;
	public GameObject danoPref;
	private GameObject clone;


	// Use this for initialization
	void Start () {

	}
	
	void FixedUpdate () {

				if (main.jogador.hp <= 0) {
						Destroy (this.gameObject);
				}
	}

	void OnTriggerEnter2D(Collider2D alvo)
	{
				if(alvo.gameObject.name == "jogador") 
				{
				main.jogador.hp -= dano;
				mainB.jogador.gameObject.GetComponent<Animator>().SetTrigger("dano");
				clone = Instantiate(danoPref, mainB.jogador.gameObject.transform.position, Quaternion.identity) as GameObject;
				clone.gameObject.GetComponent<danoInimigo>().quantidade = dano;
				Destroy(this.gameObject);
				
				}
			if(alvo.gameObject.tag == "escudoAliado" ) 
			{
				// A shield tagged "escudoAliado" is used up by the block, while one tagged
				// "escudoAliadoItem" stays.
				Destroy(alvo.gameObject);
				main.mainScript.blockResults += 1;
				Instantiate(mainB.mainBscript.blockAnimPref);
				Destroy(gameObject);
			}	
		if(alvo.gameObject.tag == "escudoAliadoItem" ) 
		{
			main.mainScript.blockResults += 1;
			Instantiate(mainB.mainBscript.blockAnimPref);
			Destroy(gameObject);
		}	
		}
}
