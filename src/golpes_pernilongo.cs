/*
 * Gives the enemy its shooting and hit animations. Awake fixes the spawn point and a unit vector
 * toward the object named jogador once, so shots travel along that line even if the target moves.
 * ataqueNormal fires until the inimigo component on the same object reports jaAtacou, counting
 * shots and hiding sword icons through SendMessage. pontoFraco meanwhile cycles the weak point for
 * as long as the object lives, restarting itself after each pass.
 */
using UnityEngine;
using System.Collections;

public class golpes_pernilongo : MonoBehaviour {

    GameObject alvo;
    Vector3 pos;
    Vector3 direcao;
    public GameObject tiroPref;
    GameObject clone;

    golpes_pernilongo esseScript;

    public GameObject exclamacao_Pref;

    // Use this for initialization
    void Awake () {
        esseScript = this;
        pos = gameObject.transform.position;
        alvo = GameObject.Find("jogador");
        // With jogador at (10, 0) and this object at (0, 0), direcao becomes (1, 0) after
        // Normalize, and each shot moves at (30, 0).
        direcao = (alvo.gameObject.transform.position - gameObject.transform.position);

        Debug.Log(direcao);
        direcao.Normalize();
        Debug.Log(direcao);
    }
	
    void Start()
    {
        StartCoroutine("pontoFraco");
    }

	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator ataqueNormal()
    {
        yield return new WaitForSeconds(1.5f);

        while (gameObject.GetComponent<inimigo>().jaAtacou == false)
        {
            Instantiate(exclamacao_Pref, gameObject.transform.position, Quaternion.identity);
            yield return new WaitForSeconds(1);

            animAtaque();

            yield return new WaitForSeconds(0.7f);


            clone = Instantiate(tiroPref, pos, Quaternion.identity) as GameObject;
            clone.GetComponent<Rigidbody2D>().velocity = (direcao * 30);
            gameObject.GetComponent<inimigo>().ataquesRealizados++;
            gameObject.SendMessage("apagaEspadas", gameObject.GetComponent<inimigo>().ataquesRealizados);

            // With quantidadeAtaques 3, the third shot waits 3 seconds, sets jaAtacou and ends the
            // loop; the first two shots loop back to another warning mark.
            if (gameObject.GetComponent<inimigo>().ataquesRealizados >= gameObject.GetComponent<inimigo>().quantidadeAtaques)
            {
                yield return new WaitForSeconds(3f);
                gameObject.GetComponent<inimigo>().jaAtacou = true;
                mainB.inimigosQueJaAtacaram++;
            }
        }
    }



    IEnumerator pontoFraco()
    {
        // Each pass sends three trocaPontoFraco calls, moving inimigo.pontoFraco from 0 to 1 to 2
        // and back to 0, since it wraps after 2.
        yield return new WaitForSeconds(3);
        gameObject.SendMessage("trocaPontoFraco");
        yield return new WaitForSeconds(1);
        gameObject.SendMessage("trocaPontoFraco");
        yield return new WaitForSeconds(gameObject.GetComponent<inimigo>().expisicaoPontoFraco);
        gameObject.SendMessage("trocaPontoFraco");

        StartCoroutine("pontoFraco");


    }

    public void animacaoDano()
    {
        // Playing on layer 0 from normalized time 0 restarts the clip even if it is already
        // running.
        if (gameObject.GetComponent<inimigo>().hp > 0)
        {
            gameObject.GetComponent<inimigo>().ObjetoSprite.gameObject.GetComponent<Animator>().Play("pernilongo_TomandoDano", 0, 0f);
        }
        else
        {
            gameObject.GetComponent<inimigo>().ObjetoSprite.gameObject.GetComponent<Animator>().Play("pernilongo_Morte", 0, 0f);
        }
    }

    public void desligaAtaques()
    {
        // esseScript was set to this component in Awake, so this disables this same script.
        esseScript.enabled = false;
    }

    public void animAtaque()
    {
        gameObject.GetComponent<inimigo>().ObjetoSprite.gameObject.GetComponent<Animator>().Play("pernilongo_Ataque_Anim", 0, 0f);
    }
}
