/*
 * An experience particle that spins while flying. It first drifts from a small random push, then
 * after 0.5 s is redirected toward "receptorExp" with a fixed force.
 */
using UnityEngine;
using System.Collections;

public class movimentoExp : MonoBehaviour {

	public GameObject alvo;
	public Vector2 direcao;
	public bool flag, acel = true;
	public Vector2 vetor;
	public float aceleracao = 1000;
	public GameObject particula;

	// Use this for initialization
	void Awake () {
		alvo = GameObject.Find ("receptorExp");
		direcao = (alvo.gameObject.transform.position - gameObject.transform.position);
		// Each component is an integer from 0 to 99, because Random.Range with int arguments
		// excludes the upper bound.
		GetComponent<Rigidbody2D> ().AddForce (new Vector2 (Random.Range (0, 100), Random.Range (0, 100)));
		}

		void Start(){
		StartCoroutine ("curvaDirecao");
	}
	void FixedUpdate () {
		gameObject.transform.Rotate (0, 0, 10);
	}

	/// <summary>
	/// Velocity is zeroed before the new force is applied. The direction is normalized, so the push
	/// of 650 does not depend on the distance to the target.
	/// </summary>
	IEnumerator curvaDirecao(){
		yield return new WaitForSeconds(0.5f);
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
		direcao = (alvo.gameObject.transform.position - gameObject.transform.position);
		direcao = direcao.normalized;
		GetComponent<Rigidbody2D> ().AddForce (direcao * 650);
	}

    }
