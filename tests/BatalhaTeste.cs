/*
 * Battle tests. Each one goes from a new game to the first world's map through Base's helpers,
 * enters a stage with a chosen deck, then drives the fight with click, wait and touch commands.
 * After that it checks the player, the hand slots held in mainB and which named objects still
 * exist. Fields on main and mainB are written directly between commands to skip setup, and values
 * written on the map are picked up when the battle scene loads. Base's Dispose also fails any test
 * in which a script recorded an error along the way.
 */
using UnityEngine;
using Xunit;

public class BatalhaTeste : Base
{
    [Fact]
    public void ComecaComAMaoCheia()
    {
        NoMapa();
        // Both bonuses are set on the map, before the battle loads. The 110 asserted below is the
        // 100 that the other tests start with, plus this 10.
        main.jogador.hpAdicional = 10;
        main.jogador.manaAdicional = 5;
        NaBatalha();
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(110, main.jogador.hp);
        Assert.Equal(5, main.jogador.mana);
        Assert.Equal("fireballL1", mainB.carta1.GetComponent<cartaUsavel>().atual.nome);
        Assert.Equal("ataque1", mainB.carta1.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("esquivaL1", mainB.carta2.GetComponent<cartaUsavel>().atual.nome);
        Assert.Equal("potionHp", mainB.carta3.GetComponent<cartaUsavel>().atual.nome);
        // The default deck has only three cards, so slot 4 stays empty and the next card wraps
        // back to the first one, fireballL1.
        Assert.True(mainB.carta4 == null);
        Assert.Equal("fireballL1", mainB.cartaProx.GetComponent<cartaUsavel>().atual.nome);
        Assert.Equal("seu turno", Acha("turno").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void PoucasCartasDaoAsCincoDoComeco()
    {
        NoMapa();
        // Scene 4 is loaded without going through the card picker, yet the battle still ends with
        // five selected cards for the five unlocked slots, with esquivaL1 in the fifth.
        main.baralho.quantidadeSlotsLiberados = 5;
        main.mainScript.faseSceneEscolhida = 4;
        main.mainScript.mudaScene(4);
        Faz("espera 1");
        Assert.Equal(5, main.cartasSelecionadas.Count);
        Assert.Equal("esquivaL1", mainB.carta5.GetComponent<cartaUsavel>().atual.nome);

        // Duas cartas com tres slots: a mao volta a primeira.
        main.cartasSelecionadas.Clear();
        main.cartasSelecionadas.Add(main.cartas[0]);
        main.cartasSelecionadas.Add(main.cartas[3]);
        main.baralho.quantidadeSlotsLiberados = 3;
        // mudaScene loads the battle again with the new selection, and the wait lets the hand be
        // dealt before slot 3 is read.
        main.mainScript.mudaScene(4);
        Faz("espera 1");
        Assert.Equal("fireballL1", mainB.carta3.GetComponent<cartaUsavel>().atual.nome);
    }

    [Fact]
    public void CartasSeguemAsRegrasDoTurno()
    {
        NoMapa();
        main.baralho.quantidadeSlotsLiberados = 5;
        NaBatalha("fase1", "fireballL1", "thunderL1", "esquivaL1", "potionHp", "rockL1");
        // The objects are kept in locals because a slot field goes null once its card is used, so
        // they can still be checked later.
        GameObject esquiva = mainB.carta3, raio = mainB.carta2;
        // Dodge is refused at the start of the turn: its slot stays filled and its lock is shown.
        Faz("clica carta3", "espera 0.1");
        Assert.True(esquiva.GetComponent<cartaUsavel>().cartaTrancada.activeSelf);
        Assert.True(mainB.carta3 != null);
        Faz("clica carta1", "espera 1.1");
        Assert.True(mainB.carta1 == null);
        Assert.Equal(new Vector3(-17, 3, 0), Acha("ataque1").transform.position);
        // After the fireball has been used this turn, thunder is refused. The slot keeps the very
        // same object, the lock turns on and no thunder1 is spawned.
        Faz("clica carta2", "espera 1.1");
        Assert.Same(raio, mainB.carta2);
        Assert.True(raio.GetComponent<cartaUsavel>().cartaTrancada.activeSelf);
        Assert.Null(Acha("thunder1"));
        Faz("clica carta4", "espera 1.1");
        Assert.True(mainB.carta4 == null);
        // Rock is also refused right after ending the turn (the slot stays filled and no rock1
        // appears), but the dodge lock from the start has now been cleared.
        Faz("clica terminarTurno", "espera 0.1", "clica carta5", "espera 1.1");
        Assert.True(mainB.carta5 != null);
        Assert.Null(Acha("rock1"));
        Assert.False(esquiva.GetComponent<cartaUsavel>().cartaTrancada.activeSelf);
        // Dodge now goes through: three seconds later its slot is empty and the player's
        // gravityScale reads 10.
        Faz("clica carta3", "espera 3");
        Assert.True(mainB.carta3 == null);
        Assert.Equal(10f, Acha("jogador").GetComponent<Rigidbody2D>().gravityScale);
    }

    [Fact]
    public void RaioEPedraCaemNoAlvo()
    {
        NoMapa();
        main.baralho.quantidadeSlotsLiberados = 4;
        NaBatalha("fase1", "thunderL1", "rockL1", "esquivaL1", "potionHp");
        // Clicking the mosquito first makes it the target. Thunder then appears at (30, 5, 0), and
        // the rock later appears at (30, 45, 0), at the same x but higher.
        Faz("clica mosquito", "clica carta1", "espera 1.1");
        Assert.Equal(new Vector3(30, 5, 0), Acha("thunder1").transform.position);
        // The ten-second wait covers the enemy turn, so the rock is played in a new player turn
        // instead of being refused as in CartasSeguemAsRegrasDoTurno.
        Faz("toca thunder1 mosquito", "clica terminarTurno", "espera 10", "clica carta2", "espera 1.1");
        Assert.Equal(20, Inimigo("mosquito").hp);
        Assert.Equal(new Vector3(30, 45, 0), Acha("rock1").transform.position);
    }

    [Fact]
    public void TiroAcertaComCriticoEOInimigoMorre()
    {
        NoMapa();
        NaBatalha();
        Faz("clica carta1", "espera 1.1");
        // The weak point is set after the fireball spawns and before it hits. The hit therefore
        // counts as one critical and takes the goblin to 0.
        Inimigo("goblin").pontoFraco = 2;
        Faz("toca ataque1 goblin");
        Assert.Equal(0, Inimigo("goblin").hp);
        Assert.Equal(1, main.mainScript.criticalResults);
        Assert.True(Acha("cameraPai").GetComponent<Animation>().tocando);
        Faz("espera 0.02");
        // 0.02 s later the dead goblin is gone, and it has left one pet card, four mana drops and
        // one remaining enemy.
        Assert.Null(Acha("goblin"));
        Assert.Equal(1, main.jogador.cartasPet);
        Assert.Equal(4, Quantos("mana(Clone)"));
        Assert.Equal(1, mainB.quantidadeInimigos);
        Faz("espera 0.04");
        // After another 0.04 s the target passes to the mosquito, and the paiAlvo marker sits on
        // its position.
        Assert.Equal("mosquito", mainB.alvo.name);
        Assert.Equal(Acha("mosquito").transform.position, Acha("paiAlvo").transform.position);
    }

    [Fact]
    public void GeloCongelaEBloqueiaTiros()
    {
        NoMapa();
        NaBatalha("fase1", "iceL1", "esquivaL1", "potionHp");
        Faz("clica goblin", "clica carta1", "espera 1.1", "toca ice1 goblin");
        Assert.Equal(30, Inimigo("goblin").hp);
        Assert.Equal(1, Acha("congelaInimigo").GetComponent<inimigoCongelado>().quantidadeBloqueio);
        // When the goblin's shot touches the freeze block, both are destroyed and the player keeps
        // 100 hp.
        Faz("clica terminarTurno", "espera 3", "toca tiroGoblin congelaInimigo", "espera 0.02");
        Assert.Null(Acha("tiroGoblin"));
        Assert.Null(Acha("congelaInimigo"));
        Assert.Equal(100, main.jogador.hp);
    }

    [Fact]
    public void TurnoDoInimigo()
    {
        NoMapa();
        NaBatalha();
        Faz("clica carta1", "espera 1.1", "clica terminarTurno", "espera 0.1");
        Assert.False(mainB.seuTurno);
        // Ending the turn spawns 30 mana drops. After the touch on receptorMana, both the player's
        // mana and manaResults read 30.
        Assert.Equal(30, Quantos("mana(Clone)"));
        Faz("toca mana receptorMana");
        Assert.Equal(30, main.jogador.mana);
        Assert.Equal(30, main.mainScript.manaResults);
        Faz("espera 2.6");
        // At 0.1 + 2.6 = 2.7 s into the enemy turn, the goblin's first sword sprite is hidden and
        // the second one is shown.
        GameObject[] espadas = Inimigo("goblin").spadas;
        Assert.False(espadas[0].GetComponent<SpriteRenderer>().enabled);
        Assert.True(espadas[1].GetComponent<SpriteRenderer>().enabled);
        // The goblin shot deals 10, taking the player from 100 to 90.
        Faz("toca tiroGoblin jogador");
        Assert.Equal(90, main.jogador.hp);
        // A defence is spawned straight from its prefab. The next shot is blocked, so hp stays at
        // 90, blockResults counts 1 and defesa1 is used up.
        Object.Instantiate(main.mainScript.defesa1Pref);
        Faz("espera 1.4", "toca tiroGoblin defesa1");
        Assert.Equal(90, main.jogador.hp);
        Assert.Equal(1, main.mainScript.blockResults);
        Assert.Null(Acha("defesa1"));
        // The waits add up to 0.1 + 2.6 + 1.4 + 6 = 10.1 s, which brings back the player's turn
        // with turnoNumero at 3 and fireballL1 dealt again to slot 1.
        Faz("espera 6");
        Assert.True(mainB.seuTurno);
        Assert.Equal("fireballL1", mainB.carta1.GetComponent<cartaUsavel>().atual.nome);
        Assert.Equal(3, mainB.mainBscript.turnoNumero);
    }

    [Fact]
    public void DuasCartasIguaisSeFundemNoFimDoTurno()
    {
        NoMapa();
        main.cartas[0].quantidade = 2;
        // With two copies, both fireballs go into the deck. At the end of the turn they merge into
        // a single fireballL2 in slot 1 with its lv2 sprite shown, which empties slot 2.
        NaBatalha("fase1", "fireballL1", "fireballL1", "potionHp");
        Faz("clica terminarTurno", "espera 0.1");
        Assert.Equal("fireballL2", mainB.carta1.GetComponent<cartaUsavel>().atual.nome);
        Assert.True(mainB.carta1.GetComponent<cartaUsavel>().lv2.GetComponent<SpriteRenderer>().enabled);
        Assert.True(mainB.carta2 == null);
    }

    [Fact]
    public void VitoriaMarcaAFaseEAbreOsResultados()
    {
        NoMapa();
        NaBatalha();
        // itemAdquirido is set before the kill so the win stores it in PlayerPrefs under that same
        // key.
        mainB.mainBscript.itemAdquirido = "bomba1";
        MataOsInimigos();
        Faz("espera 0.1");
        Assert.Equal(1, main.jogador.chaves);
        Assert.Equal(1, PlayerPrefs.GetInt("bomba1"));
        // Five more seconds reach scene 14, with the stage counted as complete and the remaining
        // 100 hp recorded.
        Faz("espera 5");
        Assert.Equal(100, main.mainScript.hpResults);
        Assert.Equal(1, main.jogador.fasesCompletas);
        Assert.Equal(14, Application.loadedLevel);
    }

    [Fact]
    public void FaseEspecialERepetidaNaoAvancam()
    {
        NoMapa();
        // Starting from one completed stage lets the test show that neither the special stage nor
        // a replay of fase1 raises the count.
        main.jogador.fasesCompletas = 1;
        // especial1 is cleared first, so its later value of 1 can only come from this win.
        PlayerPrefs.SetInt("especial1", 0);
        NaBatalha("faseEspecial1", "fireballL1", "esquivaL1", "potionHp");
        Assert.Equal(5, Application.loadedLevel);
        MataOsInimigos();
        Faz("espera 5.2");
        Assert.Equal(1, PlayerPrefs.GetInt("especial1"));
        Assert.Equal(1, main.jogador.fasesCompletas);
        // Scene 1 is loaded directly to get back to the map for the fase1 replay.
        Motor.CarregaCena(1);
        NaBatalha();
        MataOsInimigos();
        Faz("espera 5.2");
        Assert.Equal(14, Application.loadedLevel);
        Assert.Equal(1, main.jogador.fasesCompletas);
    }

    [Fact]
    public void DerrotaVoltaAoMapa()
    {
        NoMapa();
        NaBatalha();
        // 5 hp minus the shot's 10 ends at 0, not -5. The player animator's last state is morte,
        // and five seconds later the game is back on scene 1.
        main.jogador.hp = 5;
        Faz("clica terminarTurno", "espera 2.7", "toca tiroGoblin jogador", "espera 0.1");
        Assert.Equal(0, main.jogador.hp);
        Assert.Equal("morte", Acha("jogador").GetComponent<Animator>().ultimo);
        Faz("espera 5");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void TempoAcabadoEDerrota()
    {
        NoMapa();
        NaBatalha();
        // The timer is set to 1 so it runs out within the 1.1 s wait, which takes the player's hp
        // to 0.
        Acha("tempo").GetComponent<tempoFase>().tempo = 1;
        Faz("espera 1.1");
        Assert.Equal(0, main.jogador.hp);
    }
}
