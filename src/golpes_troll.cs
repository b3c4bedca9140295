/*
 * Runs an enemy's attack timing and its weak-point cycle. Awake stores the spawn position and a
 * unit vector toward the object named "jogador"; both stay fixed for the object's life, so shots
 * aim where the player was at spawn. Start launches pontoFraco, which sends trocaPontoFraco
 * messages on a repeating timer. Each call of ataqueNormal flips golpeCarregado and runs either a
 * charge attack or a projectile attack. Each loops until the inimigo component's jaAtacou is set.
 * Attack counts are kept on that component and reported through apagaEspadas messages.
 */
using UnityEngine;
using System.Collections;

public class golpes_troll : MonoBehaviour {
	GameObject alvo;
	Vector3 pos;
	Vector3 direcao;
	public GameObject tiroPref;
	GameObject clone;
	golpes_troll esseScript;
	public GameObject exclamacao_Pref;
	bool golpeCarregado;
	public GameObject animGolpeCarregando;

	// Use this for initialization
	void Awake () {
		golpeCarregado = false;
		esseScript = this;
		pos = gameObject.transform.position;
		alvo = GameObject.Find ("jogador");
		direcao = alvo.gameObject.transform.position - gameObject.transform.position;
		direcao.Normalize ();
	}

	void Start() {
		StartCoroutine("pontoFraco");
	}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Calls alternate: the first runs the charge branch, the next runs the shot branch, and so on.
	/// Each wait in the loop comes to about 1.4 s for a charge and 2.3 s for a shot.
	/// </summary>
	IEnumerator ataqueNormal(){
		if(!golpeCarregado){
			golpeCarregado = true;
			yield return new WaitForSeconds(1.2f);
			while(!gameObject.GetComponent<inimigo>().jaAtacou){
				Instantiate(exclamacao_Pref, gameObject.transform.position, Quaternion.identity);
				yield return new WaitForSeconds(1f);
				animAtaque();
				yield return new WaitForSeconds(0.4f);
				if(clone != null){
					Destroy(clone.gameObject);
				}
				// Only one clone exists at a time, because the previous charge effect or shot is
				// destroyed first.
				clone = Instantiate(animGolpeCarregando, pos, Quaternion.identity) as GameObject;
				gameObject.GetComponent<inimigo>().ataquesRealizados += 1;
				gameObject.SendMessage("apagaEspadas", gameObject.GetComponent<inimigo>().ataquesRealizados);
				// For example, with quantidadeAtaques 3, the third attack waits 3 s and then sets
				// jaAtacou, which ends the loop. It also adds this enemy to
				// mainB.inimigosQueJaAtacaram.
				if(gameObject.GetComponent<inimigo>().ataquesRealizados >= gameObject.GetComponent<inimigo>().quantidadeAtaques){
					yield return new WaitForSeconds(3f);
					gameObject.GetComponent<inimigo>().jaAtacou = true;
					mainB.inimigosQueJaAtacaram++;
				}
			}
		}else{
			golpeCarregado = false;
			yield return new WaitForSeconds(1.2f);
			while(!gameObject.GetComponent<inimigo>().jaAtacou){
				Instantiate(exclamacao_Pref, gameObject.transform.position, Quaternion.identity);
				yield return new WaitForSeconds(1f);
				animAtaque();
				yield return new WaitForSeconds(1.3f);
				if(clone != null){
					Destroy(clone.gameObject);
				}
				clone = Instantiate(tiroPref, pos , Quaternion.identity) as GameObject;
				clone.GetComponent<Rigidbody2D>().velocity = direcao*60;
				gameObject.GetComponent<inimigo>().ataquesRealizados += 1;
				gameObject.SendMessage("apagaEspadas", gameObject.GetComponent<inimigo>().ataquesRealizados);
				if(gameObject.GetComponent<inimigo>().ataquesRealizados >= gameObject.GetComponent<inimigo>().quantidadeAtaques){
					yield return new WaitForSeconds(3f);
					gameObject.GetComponent<inimigo>().jaAtacou = true;
					mainB.inimigosQueJaAtacaram++;
				}
			}
		}
	}

	/// <summary>
	/// Sends trocaPontoFraco at 3 s, at 4 s, and again after expisicaoPontoFraco more seconds. It
	/// then restarts itself, so the cycle repeats for as long as the coroutine runs.
	/// </summary>
	IEnumerator pontoFraco(){
		yield return new WaitForSeconds(3f);
		gameObject.SendMessage("trocaPontoFraco");
		yield return new WaitForSeconds(1f);
		gameObject.SendMessage("trocaPontoFraco");
		yield return new WaitForSeconds(gameObject.GetComponent<inimigo>().expisicaoPontoFraco);
		gameObject.SendMessage("trocaPontoFraco");

		StartCoroutine("pontoFraco");
	}

	/// <summary>
	/// Only reacts while hp is above 0. It plays "Dead" from halfway through on layer 0, then idle
	/// sets the "dano" trigger 0.5 s later.
	/// </summary>
	public void animacaoDano(){
		if(gameObject.GetComponent<inimigo>().hp > 0){
			gameObject.GetComponent<Animator>().Play("Dead",0,0.5f);
		StartCoroutine ("idle");
		}
	}

	public void desligaAtaques(){
		esseScript.enabled = false;
	}
	public void animAtaque(){
		gameObject.GetComponent<Animator> ().Play ("Attack", 0, 0);
	}
	IEnumerator idle(){
		yield return new WaitForSeconds (0.5f);
		gameObject.GetComponent<Animator>().SetTrigger("dano");
	}
}
