/*
 * Tests for the title screen and main menu (scene 19), covering a first start, new games with and
 * without an existing save, continuing in a second run, the sound option, the ranking and the
 * intro frames. Each test starts either with Inicia or with JogoNovo and checks the loaded scene,
 * the player fields and the console output kept in saida.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTeste : Base
{
    [Fact]
    public void ComecaNaPrimeiraTelaEVaiAoMenu()
    {
        Inicia();
        Faz("espera 0.1", "clica jogar", "espera 1");
        Assert.Equal(19, Application.loadedLevel);
        // Going through to the menu leaves exactly one live object with a main component.
        Assert.Single(Motor.Vivos(), o => o.GetComponent<main>() != null);
        Assert.Contains("autenticou GooglePlayGames", saida);
        // Without a save, the menu has no continue button.
        Assert.Null(Acha("continuar"));
    }

    [Fact]
    public void JogoNovoSemSaveReiniciaDeUmaVez()
    {
        JogoNovo();
        Assert.Equal(18, Application.loadedLevel);
        Assert.Equal(1, main.jogador.mundoAtual);
        Assert.Equal(200, main.jogador.exp);
        Assert.Equal("aprendiceStaff", main.jogador.nomeArma);
        // A new game fills diamantesFases with 1000 entries, sets jogoSalvo and writes player.dat
        // right away.
        Assert.Equal(1000, main.jogador.diamantesFases.Count);
        Assert.Equal(1, PlayerPrefs.GetInt("jogoSalvo"));
        Assert.Equal(3, main.baralho.quantidadeSlotsLiberados);
        Assert.True(File.Exists(Path.Combine(pasta, "player.dat")));
    }

    [Fact]
    public void JogoNovoComSavePedeConfirmacao()
    {
        JogoNovo();
        main.jogador.moedas = 40;
        main.jogador.diamantesFases[1] = 1;
        Motor.CarregaCena(19);
        // With a save present, novoJogo stays on scene 19 and keeps the coins until confirmar is
        // clicked.
        Faz("espera 0.1", "clica novoJogo", "espera 1");
        Assert.Equal(19, Application.loadedLevel);
        Assert.Equal(40, main.jogador.moedas);
        Faz("clica confirmar", "espera 1");
        Assert.Equal(18, Application.loadedLevel);
        Assert.Equal(1000, main.jogador.diamantesFases.Count);
        // Confirming rebuilds the phase list, so the diamond set earlier at index 1 is back to 0.
        Assert.Equal(0, main.jogador.diamantesFases[1]);
    }

    [Fact]
    public void ContinuarAbreOMundoSalvoNumaSegundaExecucao()
    {
        JogoNovo();
        main.jogador.moedas = 33;
        main.jogador.mundoAtual = 2;
        main.mainScript.save();
        // Replacing jogador and calling Inicia(19) acts as a fresh run, so the 33 coins can only
        // return from the file written by save.
        main.jogador = new PlayerData();
        Inicia(19);
        Faz("espera 0.1", "clica continuar", "espera 1");
        Assert.Equal(33, main.jogador.moedas);
        // Continuing with mundoAtual 2 loads scene 2, the same scene that clicking mundo2 opens on
        // the map.
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void OpcoesLigamEDesligamOSom()
    {
        Inicia(19);
        Faz("clica opcoes", "espera 0.1");
        Assert.True(Acha("iconeSomLigado").GetComponent<SpriteRenderer>().enabled);
        Assert.False(Acha("iconeSomDesligado").GetComponent<SpriteRenderer>().enabled);
        Faz("clica iconeSomLigado", "espera 0.1");
        // Muting stores 1 under audio and mutes the music source, and the options screen then
        // shows the muted icon.
        Assert.Equal(1, PlayerPrefs.GetInt("audio"));
        Assert.True(Acha("musica").GetComponent<AudioSource>().mute);
        Faz("clica opcoes", "espera 0.1");
        Assert.True(Acha("iconeSomDesligado").GetComponent<SpriteRenderer>().enabled);
        Faz("clica iconeSomDesligado", "espera 0.1");
        Assert.False(Acha("musica").GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void RankingMostraOPlacar()
    {
        Inicia();
        Faz("espera 0.1", "clica jogar", "espera 1", "clica ranking");
        Assert.Contains("ranking: vazio", saida);
    }

    [Fact]
    public void ApresentacaoMostraOsQuadrosEmOrdem()
    {
        JogoNovo();
        Assert.Null(Acha("quadro3"));
        Faz("espera 0.6");
        Assert.NotNull(Acha("quadro3"));
        // Frame 3 appears before frame 2: quadro3 by 0.6 seconds, quadro2 by 1.0 second, and
        // quadro4 not yet.
        Assert.Null(Acha("quadro2"));
        Faz("espera 0.4");
        Assert.NotNull(Acha("quadro2"));
        Assert.Null(Acha("quadro4"));
        Faz("espera 1", "clica continuar", "espera 1");
        Assert.Equal(1, Application.loadedLevel);
    }
}
