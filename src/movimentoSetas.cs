/*
 * An arrow button that scrolls cameraPai sideways while it is held. Pressing sets a moving flag
 * and releasing clears it.
 */
using UnityEngine;

public class movimentoSetas : MonoBehaviour {
	public float distanciaDireita, distanciaEsquerda;
	public bool ehDireita, indoDireita, indoEsquerda;
	public GameObject cameraPai;
	// Use this for initialization
	void Start () {
	
	}
	void FixedUpdate(){
		if(indoDireita == true){
			// Moves 1 unit per physics step while x is below the bound, so it can pass the bound
			// by under 1: x 9.5 with bound 10 ends at 10.5.
			if(cameraPai.transform.position.x < distanciaDireita){
				cameraPai.transform.position = cameraPai.transform.position + new Vector3(1,0,0);
			}
		}if(indoEsquerda == true){
			if(cameraPai.transform.position.x > distanciaEsquerda){
				cameraPai.transform.position = cameraPai.transform.position + new Vector3(-1,0,0);
			}
		}
	}
	void OnMouseDown(){
		if(ehDireita == true){
			indoDireita = true;
		}
		if(ehDireita == false){
			indoEsquerda = true;
		}
	}
	void OnMouseUp(){
		if(ehDireita == true){
			indoDireita = false;
		}
		if(ehDireita == false){
			indoEsquerda = false;
		}
	}
}
