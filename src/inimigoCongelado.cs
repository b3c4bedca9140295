/*
 * Follows alvo every frame and destroys itself once alvo is gone. It also destroys each
 * "tiroInimigo" object that enters its trigger and disappears after blocking quantidadeBloqueio of
 * them.
 */
using UnityEngine;

public class inimigoCongelado : MonoBehaviour {
	public int quantidadeBloqueio, quantidadeBloqueado;
	public GameObject alvo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(alvo != null){
			gameObject.transform.position = alvo.gameObject.transform.position;
		}else{
			Destroy(gameObject);
		}
	}
	void OnTriggerEnter2D(Collider2D alvo){
		if(alvo.gameObject.tag == "tiroInimigo"){
			Destroy (alvo.gameObject);
			quantidadeBloqueado++;
			// The test is exact equality, so with a starting count of 0 and quantidadeBloqueio 3,
			// it ends on the third blocked shot.
			if(quantidadeBloqueado == quantidadeBloqueio){
				Destroy(gameObject);
			}
		}
	}
}
