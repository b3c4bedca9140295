/*
 * Counts experience picked up by trigger: each entering object tagged exp adds 10, grows the fill
 * image by one share and is destroyed. When the count reaches main.jogador.exp, FixedUpdate,
 * guarded by flag, awards one star, a second if the green time number is active, lights the glow
 * sprite and saves.
 */
using UnityEngine;
using UnityEngine.UI;


public class receptorExp : MonoBehaviour {

	public int quantidadeExp;
	private bool flag;

	public Image imagem;

	float partes;

	public GameObject explosaoPref;
	public GameObject brilho;

	public GameObject numTempoVerde;
	public GameObject numTempoVermelho;

	public GameObject estrelaExtraTempo;


	void Awake(){

		brilho.gameObject.GetComponent<SpriteRenderer> ().enabled = false;

		quantidadeExp = 0;
		flag = false;

		imagem.fillAmount = 0;
	}

	// Use this for initialization
	void Start () {

		quantidadeExp = 0;
		flag = false;

		imagem.fillAmount = 0;

		// Share per pickup: with an exp target of 50, partes is 10/50 = 0.2, so five pickups fill
		// the image.
		partes = 10f / main.jogador.exp;

		brilho.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
	}

	
	// Update is called once per frame
	void FixedUpdate (){

		if (quantidadeExp >= main.jogador.exp && flag == false) {

			Instantiate (explosaoPref, gameObject.transform.position, Quaternion.identity);

			flag = true;
			main.jogador.estrelasExp++;

            estrelaExtraSeTempoBom();
            brilho.gameObject.GetComponent<SpriteRenderer> ().enabled = true;

            main.mainScript.save ();

        }	

	}

	void OnTriggerEnter2D(Collider2D alvo){
		
		if (alvo.gameObject.tag == "exp") {

			quantidadeExp += 10;
			imagem.fillAmount += partes;

			Destroy (alvo.gameObject);
		}
	}


	public void estrelaExtraSeTempoBom(){

		if (numTempoVerde.gameObject.activeSelf) {
			estrelaExtraTempo.gameObject.SetActive (true);
			main.jogador.estrelasExp++;
		}
	}



}
