// Os resultados de uma batalha vencida (cena 14): recorde, experiencia, estrelas e moedas.
using UnityEngine;
using static Pecas;

public static partial class Cenas
{
    /// <summary>
    /// The experience receiver is built first because the final time, the exp counter and the
    /// submit button all take it or its numbers.
    /// </summary>
    static void Resultados()
    {
        Carregador();
        GameObject receptor = Obj("receptorExp", null, "receptorExp");
        receptor.AddComponent<Collider2D>();
        receptorExp r = receptor.AddComponent<receptorExp>();
        r.imagem = Obj("barraExp", receptor).AddComponent<UnityEngine.UI.Image>();
        r.brilho = Obj("brilho", receptor, "brilho");
        r.estrelaExtraTempo = Inativo(Obj("estrelaExtraTempo", receptor, "estrela"));
        r.numTempoVerde = Numero("tempoVerde", receptor);
        r.numTempoVermelho = Numero("tempoVermelho", receptor);
        Completa(r);
        tempoFinalFase t = Obj("tempoFinal").AddComponent<tempoFinalFase>();
        // The final time shares the same two number objects that receptorExp keeps, so both update
        // the same displays.
        t.numVerde = r.numTempoVerde;
        t.numVermelho = r.numTempoVermelho;
        // Contador returns the object, so the component is fetched again to link it to the
        // receiver.
        Contador<quantidadeExpNum>("expNum").GetComponent<quantidadeExpNum>().receptorExp = receptor;

        GameObject exp = Prefab("exp", "orbeExp");
        exp.tag = "exp";
        exp.AddComponent<Rigidbody2D>();
        exp.AddComponent<Collider2D>();
        exp.AddComponent<movimentoExp>();
        // Each result counter is named "resultado" plus its kind, such as "resultadovida". All
        // five share one exp orb prefab.
        foreach (string qual in new[] { "vida", "mana", "critical", "block", "raio" })
        {
            numerosFinalResults n = Numero("resultado" + qual).AddComponent<numerosFinalResults>();
            n.qual = qual;
            n.expPref = exp;
        }

        // The submit and ads buttons are built before the high-score display, which receives both.
        GameObject postar = Inativo(Obj("postar", null, "botaoPostar"));
        submitScore s = postar.AddComponent<submitScore>();
        s.receptorExp = receptor;
        Completa(s);
        GameObject anuncio = Obj("anuncio", null, "botaoAnuncio");
        Completa(anuncio.AddComponent<playAds>());
        highScoreDisplay h = Numero("recorde").AddComponent<highScoreDisplay>();
        h.botaoSubmitHighScore = postar;
        h.botaoAds = anuncio;
        Contador<moedasGanhasDisplay>("moedasGanhas");
        Obj("voltar", null, "botaoVoltar").AddComponent<mudaSceneMapa>();
    }
}
