using UnityEngine;

/// <summary>
/// A bubble holding this stage's diamond. Breaking it costs mana, and the diamond is only granted
/// once the battle ends.
/// </summary>
public class diamanteFlutuante : MonoBehaviour
{

    private int faseNum;
    public int mana;
    public GameObject bolha;
    public GameObject explosao;
    public GameObject numeroObj;
    public GameObject somBolhaAbrindo;
    private bool clicouBolha;

    void Start()
    {
        //pega qual fase 
        faseNum = main.mainScript.numeroFaseEscolhida;
        // faseNum must be read before this check, which destroys the bubble when this stage's
        // diamond was already taken.
        verificaSeJaPegouDiamante();
        clicouBolha = false;
        numeroObj.gameObject.GetComponent<numeroAutomatico>().numero = mana;
    }

    /// <summary>
    /// Both conditions must hold: the bubble was broken and no enemies remain. Breaking it alone
    /// grants nothing.
    /// </summary>
    void FixedUpdate()
    {
        //quando a batalha termina ele da o diamante
        if (clicouBolha && mainB.quantidadeInimigos <= 0)
        {
            main.jogador.diamantes++;
            // faseNum indexes diamantesFases, and marking it with 1 stops the bubble from
            // appearing on this stage again.
            main.jogador.diamantesFases[faseNum] = 1;
            main.mainScript.save();
            Destroy(gameObject);
        }
    }
    //cria as fumacinhas e desativa a bolha
    void OnMouseDown()
    {
        pegaDiamante();
    }
    //pega a fase que voce esta e vê se você ja pegou o diamante dessa fase
    public void verificaSeJaPegouDiamante()
    {
        if (main.jogador.diamantesFases[faseNum] == 1)
        {
            Destroy(gameObject);
        }
    }
    //checa se voce tem mana pra quebrar a bolha
    public void pegaDiamante()
    {
        // clicouBolha prevents a second mana charge. Mana equal to the cost is enough, and too
        // little mana shows the low-SP prefab instead.
        if (main.jogador.mana >= mana && clicouBolha == false)
        {
            clicouBolha = true;
            main.jogador.mana -= mana;
            Instantiate(somBolhaAbrindo);
            Instantiate(explosao, gameObject.transform.position, Quaternion.identity);
            bolha.gameObject.SetActive(false);
        }
        else if (clicouBolha == false)
        {
            Instantiate(mainB.mainBscript.lowSpPref);
        }
    }
}
