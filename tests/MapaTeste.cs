/*
 * Tests for the map scene. Each test enters the map with NoMapa, changes fields on main.jogador or
 * main.mainScript directly, and reloads with Recarrega so the scene reads them again. It drives
 * clicks, holds and waits through Faz. It then checks scene objects found with Acha, fields on
 * main.mainScript, or Application.loadedLevel. Several tests call main.mainScript.load() after a
 * change to prove the change was already written to the save, since load would otherwise restore
 * the older value.
 */
using UnityEngine;
using Xunit;

public class MapaTeste : Base
{
    [Fact]
    public void EscolheUmaFaseAberta()
    {
        NoMapa();
        // Phase 2 is still locked, so its dark background is enabled; phase 1 is open and has no
        // fundoEscuro child at all.
        Assert.True(Acha("fase2").transform.FindChild("fundoEscuro").GetComponent<SpriteRenderer>().enabled);
        Assert.Null(Acha("fase1").transform.FindChild("fundoEscuro"));
        Faz("clica fase2");
        // Clicking the locked phase leaves the choice at 0 and keeps the fundoLevel panel in the
        // scene.
        Assert.Equal(0, main.mainScript.numeroFaseEscolhida);
        Assert.NotNull(Acha("fundoLevel"));
        Faz("clica fase1");
        Assert.Equal(1, main.mainScript.numeroFaseEscolhida);
        // Choosing phase 1 sets scene 4 and camera position 10; SetasMovemACameraAteOLimite later
        // expects the camera at 10 after a reload.
        Assert.Equal(4, main.mainScript.faseSceneEscolhida);
        Assert.Equal(10f, main.mainScript.posAtualX);
        Assert.True(Acha("cameraPai").GetComponent<Animation>().tocando);
        Assert.Null(Acha("fundoLevel"));
        // The value is overwritten with 0 so that getting 1 back from load proves the choice was
        // saved when phase 1 was clicked.
        main.jogador.mundoAtual = 0;
        main.mainScript.load();
        Assert.Equal(1, main.jogador.mundoAtual);
        Faz("clica jogar", "espera 0.02");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void MedalhasDasFasesCompletasEEspeciais()
    {
        NoMapa();
        Assert.False(Acha("fase1").transform.FindChild("medalha").GetComponent<SpriteRenderer>().enabled);
        // The medal follows fasesCompletas: with 1 completed, phase 1 shows it and phase 2 does
        // not; the special phase's medal follows the especial1 PlayerPref.
        main.jogador.fasesCompletas = 1;
        PlayerPrefs.SetInt("especial1", 1);
        Recarrega();
        Assert.True(Acha("fase1").transform.FindChild("medalha").GetComponent<SpriteRenderer>().enabled);
        Assert.False(Acha("fase2").transform.FindChild("medalha").GetComponent<SpriteRenderer>().enabled);
        Assert.True(Acha("faseEspecial1").transform.FindChild("medalha").GetComponent<SpriteRenderer>().enabled);
        Faz("clica faseEspecial1");
        Assert.True(main.mainScript.ehFaseEspecial);
        Assert.Equal("especial1", main.mainScript.faseEspecialEscolhida);
        // A special phase is stored by its PlayerPrefs key and goes to scene 5 instead of scene 4.
        Assert.Equal(5, main.mainScript.faseSceneEscolhida);
    }

    [Fact]
    public void SegundoMundoSoDepoisDaFase3()
    {
        NoMapa();
        Assert.Null(Acha("mundo2"));
        main.jogador.fasesCompletas = 3;
        // The diamond flag is set only for index 4, so fase4 shows a diamond and fase5 does not.
        main.jogador.diamantesFases[4] = 1;
        Recarrega();
        Faz("clica mundo2", "espera 1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Acha("fase4").transform.FindChild("diamante").gameObject.activeSelf);
        Assert.False(Acha("fase5").transform.FindChild("diamante").gameObject.activeSelf);
        // fase6 is a timed challenge (60 seconds) and does not set numeroFaseEscolhida, which
        // stays 0 until fase4 is clicked.
        Faz("clica fase6");
        Assert.True(main.mainScript.faseDesafio);
        Assert.Equal(60, main.mainScript.tempoFaseDesafio);
        Assert.Equal(2, main.jogador.mundoAtual);
        Assert.Equal(0, main.mainScript.numeroFaseEscolhida);
        Faz("clica fase4");
        Assert.False(main.mainScript.faseDesafio);
        Assert.Equal(4, main.mainScript.numeroFaseEscolhida);
    }

    [Fact]
    public void EscolhasDeUmMundoNaoVazamParaOOutro()
    {
        NoMapa();
        main.jogador.fasesCompletas = 3;
        Recarrega();
        // A special phase picked in world 1 and the challenge fase6 picked in world 2 must not
        // carry over into later battles.
        Faz("clica faseEspecial1", "clica mundo2", "espera 1");
        NaBatalha("fase4", "fireballL1", "esquivaL1", "potionHp");
        MataOsInimigos();
        Faz("espera 5.2");
        Assert.Equal(4, main.jogador.fasesCompletas);
        Faz("espera 3", "clica voltar", "espera 1", "clica fase6", "clica voltar", "espera 1");
        Assert.Equal(1, Application.loadedLevel);
        NaBatalha();
        // The map battle runs with a 300 timer, not the 60 seconds of the fase6 challenge visited
        // just before.
        Assert.Equal(300, Acha("tempo").GetComponent<tempoFase>().tempo);
    }

    [Fact]
    public void SetasMovemACameraAteOLimite()
    {
        NoMapa();
        // The camera starts at its left limit of -20, moves right to 5 within half a second and
        // stays there once released.
        Assert.Equal(-20f, Acha("cameraPai").transform.position.x);
        Faz("segura setaDireita", "espera 0.5");
        Assert.Equal(5f, Acha("cameraPai").transform.position.x);
        Faz("solta setaDireita", "espera 0.5");
        Assert.Equal(5f, Acha("cameraPai").transform.position.x);
        Faz("segura setaEsquerda", "espera 2");
        // Holding left for 2 seconds returns to -20 and no further, so -20 is the lower bound.
        Assert.Equal(-20f, Acha("cameraPai").transform.position.x);
        Faz("solta setaEsquerda", "clica fase1", "clica voltar");
        Recarrega();
        // After phase 1 is chosen, a reload places the camera at that phase's saved position of
        // 10.
        Assert.Equal(10f, Acha("cameraPai").transform.position.x);
    }

    [Fact]
    public void MuroAbreComChave()
    {
        NoMapa();
        // With no keys, clicking the wall does nothing.
        Faz("clica muro", "espera 1");
        Assert.NotNull(Acha("muro"));
        main.jogador.chaves = 2;
        // Two clicks 0.1 seconds apart use only one of the 2 keys and spawn a single bomb, so a
        // click while the wall is opening is not charged again.
        Faz("clica muro", "espera 0.1", "clica muro");
        Assert.Equal(1, main.jogador.chaves);
        Assert.Equal(1, Quantos("bomba(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("muro1"));
        Faz("espera 1");
        Assert.Null(Acha("muro"));
        main.jogador.chaves = 5;
        main.mainScript.load();
        // load brings back 1 key instead of the 5 set above, so the spent key and the muro1 flag
        // were saved when the wall opened.
        Assert.Equal(1, main.jogador.chaves);
        Recarrega();
        Assert.Null(Acha("muro"));
    }

    [Fact]
    public void CincoEstrelasSobemDeLevel()
    {
        NoMapa();
        main.jogador.estrelasExp = 2;
        Recarrega();
        // With 2 stars, only stars 1 and 2 appear and the level-up button is missing; it shows
        // only at 5.
        Assert.NotNull(Acha("estrela2"));
        Assert.Null(Acha("estrela3"));
        Assert.Null(Acha("levelUp"));
        main.jogador.estrelasExp = 5;
        Recarrega();
        Assert.NotNull(Acha("estrela5"));
        Faz("clica levelUp", "espera 0.02");
        Assert.Equal(2, main.jogador.level);
        Assert.Equal(0, main.jogador.estrelasExp);
        // Levelling up empties the stars, sets exp to 250 and keeps the map loaded.
        Assert.Equal(250, main.jogador.exp);
        Assert.Null(Acha("estrela1"));
        Assert.Null(Acha("levelUp"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MontaOBaralho()
    {
        NoMapa();
        // A new save has 3 open slots (see MenuTeste), so slot 4 is still padlocked during deck
        // building.
        Faz("clica fase1", "clica jogar", "espera 0.1");
        Assert.NotNull(Acha("fireballL1"));
        Assert.Null(Acha("thunderL1"));
        Assert.Equal(15, Acha("potionHp").transform.FindChild("mana").GetComponent<numeroAutomatico>().numero);
        Assert.Equal(20, Acha("fireballL1").transform.FindChild("dano").GetComponent<numeroAutomatico>().numero);
        // The second click on the single fireballL1 copy is refused, which the output shows as
        // "deu erro", and only one card stays selected.
        Faz("clica comecar", "clica fireballL1", "clica fireballL1", "espera 0.1");
        Assert.Contains("deu erro", saida);
        Assert.Single(main.cartasSelecionadas);
        Assert.Equal(0, Acha("fireballL1").transform.FindChild("restante").GetComponent<numeroAutomatico>().numero);
        Assert.Equal(1, Acha("fireballL1").transform.FindChild("quantidadeTotal").GetComponent<numeroAutomatico>().numero);
        Assert.NotNull(Acha("fireball"));
        Assert.True(Visivel("cadeado4"));
        // limpar empties the selection and removes the fireball preview.
        Faz("clica limpar", "espera 0.1");
        Assert.Empty(main.cartasSelecionadas);
        Assert.Null(Acha("fireball"));
        Faz("clica fireballL1", "clica esquivaL1", "clica potionHp", "espera 0.1");
        // Once three cards fill the three open slots, the start button starts its animation.
        Assert.True(Acha("comecar").GetComponent<Animation>().tocando);
        Faz("clica comecar", "espera 1");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void LiberaOSegundoAtaque()
    {
        NoMapa();
        Faz("clica fase1", "clica jogar", "espera 0.1", "clica liberaAtaque2", "espera 0.1");
        // Unlocking the second attack raises the open slots from 3 to 4, moves the padlock to slot
        // 5 and makes one fireballL2 available.
        Assert.Equal(4, main.baralho.quantidadeSlotsLiberados);
        Assert.False(Visivel("cadeado4"));
        Assert.True(Visivel("cadeado5"));
        Assert.Equal(1, Acha("fireballL2").transform.FindChild("restante").GetComponent<numeroAutomatico>().numero);
        Faz("clica fireballL2", "espera 0.1");
        Assert.NotNull(Acha("fireball"));
    }

    [Fact]
    public void SalvaECarregaNoMapa()
    {
        NoMapa();
        // Coins are set to 12, saved, then overwritten with 99, so getting 12 back after carregar
        // shows the save was read. The HUD counter must also show 12.
        main.jogador.moedas = 12;
        Faz("clica salvar");
        main.jogador.moedas = 99;
        Faz("clica carregar", "espera 0.1");
        Assert.Equal(12, main.jogador.moedas);
        Assert.Equal(12, Acha("moedas").GetComponent<numeroAutomatico>().numero);
    }
}
