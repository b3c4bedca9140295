/*
 * Moves a mana particle in two phases. Awake finds the receptorMana object and launches the body
 * with a random force, x from -200 to 200 and y from 450 to 1000. After 0.7 seconds curvaDirecao
 * stops the body and pushes it with a force of 4000 toward the receptor, while FixedUpdate spins
 * it 10 degrees per step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class movimentoMana : MonoBehaviour {

	public GameObject alvo;
	public Vector2 direcao;
	public bool flag;
	public bool acel = true;
	public float aceleracao = 1000;
	public Vector2 vetor;
	public GameObject particula;
	// Use this for initialization
	void Awake () {
		alvo = GameObject.Find ("receptorMana");
		vetor = new Vector2(Random.Range(-200f, 200f), 0);
		vetor.y+=Random.Range(450f,1000f);
		direcao = alvo.gameObject.transform.position - gameObject.transform.position;
		gameObject.GetComponent<Rigidbody2D>().AddForce(vetor);	
	}
	void Start() {
		StartCoroutine("curvaDirecao");
	}
	void FixedUpdate () {
		gameObject.transform.Rotate(0,0,10);

	}
	IEnumerator curvaDirecao(){
		yield return new WaitForSeconds(0.7f);
		// The velocity is zeroed so the homing push does not add to the launch momentum.
		gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
		direcao = alvo.gameObject.transform.position - gameObject.transform.position;
		direcao = direcao.normalized;
		gameObject.GetComponent<Rigidbody2D>().AddForce(direcao * 4000);
	}
}
