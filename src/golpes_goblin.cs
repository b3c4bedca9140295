using UnityEngine;
using System.Collections;

/// <summary>
/// Goblin enemy that fires shots at the player and keeps toggling its weak point.
/// </summary>
public class golpes_goblin : MonoBehaviour {
    //esse script vai criar o tiro que ele atira no personagem
    //alvo é o personagem
    private GameObject alvo;
    private Vector3 pos;
    //direcao vai ser a direcao do goblin pro alvo
    private Vector3 direcao;
    public GameObject tiroPref;
    private GameObject clone;
    //esse script
    private golpes_goblin esseScript;
    //o pref da exclamacao
    public GameObject exclamacao_Pref;
    

    void Awake()
    {
        // Kept so desligaAtaques can disable this component.
        esseScript = this;
        //pega a posicao do goblin pra atribuir a posicao do tiro
        pos = gameObject.transform.position;
        //pega o alvo
        alvo = GameObject.Find("jogador");
        //faz a conta da direcao
        direcao = alvo.gameObject.transform.position - gameObject.transform.position;
        // The spawn position and the direction are fixed in Awake and need an active object named
        // "jogador". Shots leave from where the goblin stood then.
        Debug.Log(direcao);
        direcao.Normalize();
        Debug.Log(direcao);
    }
    void Start()
    {
        StartCoroutine("pontoFraco");
    }
        
    void Update()
    {
        
        
    }
    //esse primeiro golpe esta desativado no momento
    IEnumerator ataqueNormal()
    {
        yield return new WaitForSeconds(1.2f);
        // Each pass shows the exclamation, waits 1 s, animates, waits 0.4 s, and then fires at 60
        // units per second.
        while (gameObject.GetComponent<inimigo>().jaAtacou == false)
        {
            
            Instantiate(exclamacao_Pref, gameObject.transform.position,Quaternion.identity);
            yield return new WaitForSeconds(1);
            animAtaque();
            yield return new WaitForSeconds(0.4f);
            clone = Instantiate(tiroPref, pos, Quaternion.identity) as GameObject;
            clone.GetComponent<Rigidbody2D>().velocity = direcao * 60;
            gameObject.GetComponent<inimigo>().ataquesRealizados++;
            // apagaEspadas receives the updated attack count.
            gameObject.SendMessage("apagaEspadas", gameObject.GetComponent<inimigo>().ataquesRealizados);
            // After the last attack it waits 3 s, then marks jaAtacou, which ends the loop, and
            // counts this enemy once in inimigosQueJaAtacaram.
            if(gameObject.GetComponent<inimigo>().ataquesRealizados >= gameObject.GetComponent<inimigo>().quantidadeAtaques)
            {
                yield return new WaitForSeconds(3);
                gameObject.GetComponent<inimigo>().jaAtacou = true;
                mainB.inimigosQueJaAtacaram++;
            }
        }
    }
    /// <summary>
    /// Toggles the weak point three times per cycle: after 3 s, after 1 s more, then after
    /// expisicaoPontoFraco seconds. It then restarts itself, so it never ends on its own.
    /// </summary>
    IEnumerator pontoFraco()
    {
        yield return new WaitForSeconds(3);
        gameObject.SendMessage("trocaPontoFraco");
        yield return new WaitForSeconds(1);
        gameObject.SendMessage("trocaPontoFraco");
        yield return new WaitForSeconds(gameObject.GetComponent<inimigo>().expisicaoPontoFraco);
        gameObject.SendMessage("trocaPontoFraco");
        StartCoroutine("pontoFraco");
    }
    //animacao de dano
    public void animacaoDano()
    {
        // Runs only while hp is above 0. The "dano" trigger follows 0.5 s later.
        if (gameObject.GetComponent<inimigo>().hp > 0)
        {
            gameObject.GetComponent<Animator>().Play("Dead", 0, 0);
            StartCoroutine("idle");
        }
    }
    //desliga o script
    public void desligaAtaques()
    {
        // Disabling a MonoBehaviour does not stop coroutines that are already running.
        esseScript.enabled = false;
    }
    //anim de ataque
    public void animAtaque()
    {
        gameObject.GetComponent<Animator>().Play("Attack", 0, 0);
    }
    //anim do dano
    IEnumerator idle()
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.GetComponent<Animator>().SetTrigger("dano");
    }
   

   
}
