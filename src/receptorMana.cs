using UnityEngine;

public class receptorMana : MonoBehaviour {

	public bool pausarManaDaProxCarta;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D alvo){
		if(alvo.gameObject.tag == "mana"){
			alvo.gameObject.GetComponent<movimentoMana>().particula.gameObject.GetComponent<ParticleAnimator>().autodestruct = true;
			Destroy(alvo.gameObject);
			// While pausarManaDaProxCarta is set, orbs are still consumed but give no mana and are
			// not counted in the results.
			if(!pausarManaDaProxCarta){
				main.jogador.mana++;
				main.mainScript.manaResults++;
			}
		}
		
	}
}
