using UnityEngine;
using System.Collections;

public class potionHpUso : MonoBehaviour {
	public int quantidadeCura;
	// Use this for initialization
	void Start () {
		StartCoroutine ("cura");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator cura(){
		yield return new WaitForSeconds(0.1f);
		// Heals 1 hp per 0.1 s, not above 100; stops once no point remains, so
		// quantidadeCura 10 heals 10.
		quantidadeCura -= 1;
		if(main.jogador.hp < 100){
			main.jogador.hp += 1;
		}
		if(quantidadeCura > 0){
			StartCoroutine ("cura");
		}
	}
}
