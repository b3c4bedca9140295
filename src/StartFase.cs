/*
 * A start-stage button that pulses while enough cards are chosen to fill every unlocked deck slot,
 * and on click loads the chosen stage scene only in that case.
 */
using UnityEngine;

public class StartFase : MonoBehaviour
{
    public int fase;
    public int aux;
    bool flag;

    // Use this for initialization
    void Start ()
    {
        GetComponent<Animation>().Stop();
	}

    void FixedUpdate()
    {
        // flag makes Play and Stop run once per crossing of the threshold instead of on every
        // physics step.
        if(main.cartasSelecionadas.Count >= main.baralho.quantidadeSlotsLiberados && !flag)
        {
            flag = true;
            GetComponent<Animation>().Play("destaque_Pulsando_Anim");
        }

        if(main.cartasSelecionadas.Count < main.baralho.quantidadeSlotsLiberados && flag == true)
        {
            flag = false;
            GetComponent<Animation>().Stop();
        }
    }


    void OnMouseDown()
    {
        if(main.cartasSelecionadas.Count >= main.baralho.quantidadeSlotsLiberados)
        {
            main.mainScript.mudaScene(main.mainScript.faseSceneEscolhida);
        }
        else
        {
            Debug.Log("deu erro");
        }
    }
}
