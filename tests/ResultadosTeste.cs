/*
 * Tests for the results screen (scene 14). NosResultados sets up the score fields a battle would
 * leave and opens the scene. The tests then check the high score, experience orbs and stars, the
 * one-by-one coin count, score posting through PlayGamesPlatform and Social, and the coin reward
 * for an ad. Most tests follow with load or Recarrega to prove the result was saved.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class ResultadosTeste : Base
{
    // Os resultados como uma batalha os deixa, e a cena 14.
    void NosResultados(int hp, int mana, int critical, int block, int raio, int moedas = 0, int tempo = 100)
    {
        // JogoNovo runs first, so the result fields set after it are not reset by the new game.
        JogoNovo();
        main m = main.mainScript;
        m.hpResults = hp; m.manaResults = mana; m.criticalResults = critical; m.blockResults = block; m.raioResults = raio;
        m.moedasAdquiridas = moedas;
        m.tempoFinalFase = tempo;
        m.mudaScene(14);
        Faz("espera 0.6");
    }

    [Fact]
    public void PontuacaoViraRecorde()
    {
        main.jogador.highScore = 0;
        NosResultados(50, 100, 1, 2, 3);
        // These inputs give a score of 300, which becomes the record, and the post button appears.
        Assert.Equal(300, main.jogador.highScore);
        Assert.Equal(300, Acha("recorde").GetComponent<numeroAutomatico>().numero);
        Assert.NotNull(Acha("postar"));
        main.jogador.highScore = 0;
        main.mainScript.load();
        Assert.Equal(300, main.jogador.highScore);
        main.jogador.highScore = 1000;
        Recarrega();
        Assert.Equal(1000, main.jogador.highScore);
        // A stored record of 1000 is above this score, so the record is not replaced and there is
        // nothing to post.
        Assert.Null(Acha("postar"));
    }

    [Fact]
    public void OrbesDeExperienciaDaoEstrelas()
    {
        NosResultados(5, 600, 1, 60, 60, 0, 250);
        Faz("espera 3");
        // The terms add up to 204 orbs.
        Assert.Equal(1 + 50 + 3 + 100 + 50, Quantos("exp(Clone)"));
        Faz("toca exp receptorExp", "espera 0.02");
        // The receiver collects 2040 experience, ten times the 204 orbs counted above, which gives
        // 2 stars.
        Assert.Equal(2040, Acha("receptorExp").GetComponent<receptorExp>().quantidadeExp);
        Assert.Equal(2, main.jogador.estrelasExp);
        Assert.True(Acha("tempoVerde") != null && Acha("tempoVermelho") == null);
        Assert.NotNull(Acha("estrelaExtraTempo"));
        main.jogador.estrelasExp = 0;
        main.mainScript.load();
        Assert.Equal(2, main.jogador.estrelasExp);
    }

    [Fact]
    public void PoucaExperienciaNaoDaEstrela()
    {
        NosResultados(50, 0, 0, 0, 0);
        Faz("espera 1", "toca exp receptorExp", "espera 0.02");
        // This run gives half a bar of experience and no star, and the red time marker shows for a
        // time of 100.
        Assert.Equal(0.5f, Acha("barraExp").GetComponent<UnityEngine.UI.Image>().fillAmount, 3);
        Assert.Equal(0, main.jogador.estrelasExp);
        Assert.NotNull(Acha("tempoVermelho"));
    }

    [Fact]
    public void MoedasGanhasPassamUmaAUma()
    {
        main.jogador.moedas = 0;
        NosResultados(0, 0, 0, 0, 0, 10);
        Faz("espera 2.6");
        Assert.Equal(0, main.jogador.moedas);
        Faz("espera 0.5");
        // No coin has arrived after 2.6 seconds, some but not all have arrived by 3.1, and all 10
        // by 4.1.
        Assert.InRange(main.jogador.moedas, 1, 9);
        Faz("espera 1");
        Assert.Equal(10, main.jogador.moedas);
        main.jogador.moedas = 0;
        main.mainScript.load();
        Assert.Equal(10, main.jogador.moedas);
    }

    [Fact]
    public void PostarORecorde()
    {
        NosResultados(50, 0, 0, 0, 0);
        Faz("espera 1", "toca exp receptorExp", "clica postar");
        // Posting sends the score of 100 and adds 20 coins.
        Assert.Equal(new long[] { 100 }, PlayGamesPlatform.Instance.pontos);
        Assert.Equal(20, main.jogador.moedas);
        Faz("espera 0.02");
        Assert.Null(Acha("postar"));
        main.jogador.highScore = 0;
        Social.Active = new Social.SemPlataforma();
        // With SemPlataforma active, posting fails: falhouPostar appears, the post button stays
        // and no further 20 coins are added.
        Recarrega();
        Faz("clica postar", "espera 0.02");
        Assert.NotNull(Acha("falhouPostar"));
        Assert.NotNull(Acha("postar"));
        Assert.Equal(20, main.jogador.moedas);
    }

    [Fact]
    public void RecordePostadoFicaNoRankingDaProximaExecucao()
    {
        NosResultados(50, 0, 0, 0, 0);
        Faz("espera 1", "toca exp receptorExp", "clica postar");
        // A fresh platform instance and Inicia act as the next run, and the ranking still lists
        // the 100 posted before.
        PlayGamesPlatform.Instance = new PlayGamesPlatform();
        Inicia();
        Faz("espera 0.1", "clica jogar", "espera 1", "clica ranking");
        Assert.Contains("ranking: 100", saida);
    }

    [Fact]
    public void AnuncioDaMoedas()
    {
        JogoNovo();
        main.mainScript.contadorAds = 4;
        main.mainScript.mudaScene(14);
        Faz("espera 0.6", "clica anuncio", "espera 0.02");
        Assert.Equal(50, main.jogador.moedas);
        // The ad counter goes from 4 to 5 and pays 50 coins; after that the ad button stays
        // hidden, even after a reload.
        Assert.Equal(5, main.mainScript.contadorAds);
        Assert.Contains("anuncio mostrado", saida);
        Assert.NotNull(Acha("avisoGanhouGold"));
        Assert.Null(Acha("anuncio"));
        Recarrega();
        Assert.Null(Acha("anuncio"));
    }

    [Fact]
    public void DaBatalhaVencidaDeVoltaAoMapa()
    {
        NoMapa();
        NaBatalha();
        MataOsInimigos();
        Faz("espera 5.2");
        Assert.Equal(14, Application.loadedLevel);
        // Winning the first map battle leads to results after 5.2 seconds with a record of 200,
        // then back to the map with one star and phase 1's medal.
        Assert.Equal(200, main.jogador.highScore);
        Faz("espera 3", "toca exp receptorExp", "espera 0.02", "clica voltar", "espera 1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(Acha("estrela1"));
        Assert.True(Acha("fase1").transform.FindChild("medalha").GetComponent<SpriteRenderer>().enabled);
    }
}
