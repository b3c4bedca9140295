/*
 * Tests of battle extras beyond cards: buying a card with mana, shields, focus, pets, the bubbles,
 * the pre-battle info menu, potions and the troll's reflected shot. Each test enters a battle
 * through Base's helpers and writes mana, hp or currency straight into main.jogador. It then
 * clicks or waits and reads back the player, the counters on main.mainScript and which named
 * objects exist. Recarrega reloads the battle to try another case with fresh scene objects, while
 * the data on main carries over, as the pet and bubble tests rely on.
 */
using UnityEngine;
using Xunit;

public class ExtrasTeste : Base
{
    [Fact]
    public void RaioCompraUmaCartaComMana()
    {
        NoMapa();
        NaBatalha();
        Faz("clica carta1", "espera 1.1");
        // Slot 1 is emptied first. At 20 mana the icon stays hidden and a click buys nothing. At
        // 25 the icon shows, and a click spends all 25 and fills slot 1 again.
        main.jogador.mana = 20;
        Faz("espera 0.02", "clica botaoRaio");
        Assert.False(Visivel("iconeRaio"));
        Assert.True(mainB.carta1 == null);
        main.jogador.mana = 25;
        Faz("espera 0.02");
        Assert.True(Visivel("iconeRaio"));
        Faz("clica botaoRaio");
        Assert.Equal(0, main.jogador.mana);
        Assert.True(mainB.carta1 != null);
        Assert.Equal(1, main.mainScript.raioResults);
        Faz("clica carta3", "espera 1.1", "clica terminarTurno", "espera 0.1");
        // Once the turn ends, the lightning button is moved to (1500, 1500, 0).
        Assert.Equal(new Vector3(1500, 1500, 0), Acha("botaoRaio").transform.position);
    }

    [Fact]
    public void EscudosBloqueiamTiros()
    {
        NoMapa();
        NaBatalha();
        main.jogador.mana = 30;
        // The shield costs 10, taking mana from 30 to 20.
        Faz("clica escudo");
        Assert.Equal(20, main.jogador.mana);
        // A shot touching escudoBotao is blocked: hp stays at 100, one block is counted and the
        // shield is used up.
        Faz("clica terminarTurno", "espera 2.7", "toca tiroGoblin escudoBotao", "espera 0.02");
        Assert.Equal(100, main.jogador.hp);
        Assert.Equal(1, main.mainScript.blockResults);
        Assert.Null(Acha("escudoBotao"));
        // Holding defesa spends 1 at once (20 to 19) and 2 more over the next second (17), while
        // escudoDefesa exists. Releasing it removes the shield.
        Faz("segura defesa");
        Assert.Equal(19, main.jogador.mana);
        Faz("espera 1");
        Assert.Equal(17, main.jogador.mana);
        Assert.NotNull(Acha("escudoDefesa"));
        Faz("solta defesa", "espera 0.1");
        Assert.Null(Acha("escudoDefesa"));
        main.jogador.mana = 1;
        // With only 1 mana, holding for a second ends with no escudoDefesa.
        Faz("segura defesa", "espera 1");
        Assert.Null(Acha("escudoDefesa"));
    }

    [Fact]
    public void FocoFicaProntoESoServeNoSeuTurno()
    {
        NoMapa();
        NaBatalha();
        // After a full enemy turn of 10.1 s the focus is ready, which shows as thunderSprite.
        Faz("clica terminarTurno", "espera 10.1");
        Assert.True(mainB.seuTurno);
        Assert.Equal("thunderSprite", Acha("spriteFocus").GetComponent<SpriteRenderer>().sprite.name);
        // Clicking focus just after ending the turn only spawns the focus object. focusThunder
        // appears only from the click made after the enemy turn.
        Faz("clica terminarTurno", "clica focus");
        Assert.NotNull(Acha("focus"));
        Faz("espera 10", "clica focus");
        Assert.NotNull(Acha("focusThunder"));
        // The goblin shot hitting the player removes the focus and spawns perdeuFocusPref.
        Faz("espera 0.02", "clica terminarTurno", "espera 2.7", "toca tiroGoblin jogador", "espera 0.02");
        Assert.Null(Acha("focus"));
        Assert.NotNull(Acha("perdeuFocusPref"));
    }

    [Fact]
    public void FocoDeDefesaServeUmaVezEmQualquerTurno()
    {
        NoMapa();
        // With the defend focus, a click during the enemy turn spawns one focusDefend clone, and a
        // click after the next enemy turn spawns a second one.
        main.jogador.focus = "defend";
        NaBatalha();
        Faz("clica terminarTurno", "espera 10.1", "clica terminarTurno", "clica focus");
        Assert.Equal(1, Quantos("focusDefend(Clone)"));
        Faz("espera 10", "clica terminarTurno", "espera 10.1");
        Assert.True(mainB.seuTurno);
        Faz("clica focus");
        Assert.Equal(2, Quantos("focusDefend(Clone)"));
    }

    [Fact]
    public void PetsAtacamQuandoProntos()
    {
        NoMapa();
        main.jogador.nomePet = "rato";
        NaBatalha();
        // With rato, the counter reads 1 at the start. Right after ending the turn there is no
        // tempoPet and no ataquePet, but 12 s later ataquePet exists and the counter reads 2.
        Assert.Equal(1, Acha("turnos").GetComponent<numeroAutomatico>().numero);
        Faz("clica terminarTurno", "espera 0.1");
        Assert.Null(Acha("tempoPet"));
        Assert.Null(Acha("ataquePet"));
        Faz("espera 12");
        Assert.NotNull(Acha("ataquePet"));
        Assert.Equal(2, Acha("turnos").GetComponent<numeroAutomatico>().numero);
        // After switching to iceElemental and reloading, no attack happens on its own across the
        // enemy turn. Clicking the pet launches one.
        main.jogador.nomePet = "iceElemental";
        Recarrega();
        Faz("clica terminarTurno", "espera 10");
        Assert.True(mainB.seuTurno);
        Assert.Null(Acha("ataquePet"));
        Faz("clica iceElemental");
        Assert.NotNull(Acha("ataquePet"));
        Faz("espera 0.02");
        Assert.Equal(2, Acha("turnos").GetComponent<numeroAutomatico>().numero);
    }

    [Fact]
    public void BolhaDeDiamanteSoPagaComAVitoria()
    {
        NoMapa();
        NaBatalha();
        // At 5 mana the click only shows lowSpPref. At 25 it costs 20, leaving 5, but the diamond
        // is credited only when the enemies die.
        main.jogador.mana = 5;
        Faz("clica diamante");
        Assert.NotNull(Acha("lowSpPref"));
        main.jogador.mana = 25;
        Faz("clica diamante");
        Assert.Equal(5, main.jogador.mana);
        Assert.Equal(0, main.jogador.diamantes);
        MataOsInimigos();
        Faz("espera 0.1");
        Assert.Equal(1, main.jogador.diamantes);
        // The stage is marked in diamantesFases[1], so replaying fase1 shows no diamond bubble.
        Assert.Equal(1, main.jogador.diamantesFases[1]);
        Faz("espera 5");
        Motor.CarregaCena(1);
        NaBatalha();
        Assert.Null(Acha("diamante"));
    }

    [Fact]
    public void BolhaDaOQueMostra()
    {
        NoMapa();
        NaBatalha();
        main.jogador.mana = 50;
        // Right after the battle starts, the bubble offers the bomb, which gives 5 coins and sets
        // bomba1 as the stage item.
        Faz("clica bolha", "clica bolhaBomba");
        Assert.Equal(5, main.mainScript.moedasAdquiridas);
        Assert.Equal("bomba1", mainB.mainBscript.itemAdquirido);
        // After each reload, the wait before the click decides what the bubble gives. At 1.2 s it
        // heals 90 to 100. At 2.2 s it gives an escudoItem that blocks a shot and stays. At 3.2 s
        // it reveals attack and hp for about 8 s.
        Recarrega();
        main.jogador.mana = 10;
        main.jogador.hp = 90;
        Faz("espera 1.2", "clica bolha");
        Assert.Equal(100, main.jogador.hp);
        Recarrega();
        main.jogador.mana = 10;
        Faz("espera 2.2", "clica bolha", "espera 0.02");
        Object.Instantiate(Acha("goblin").GetComponent<golpes_goblin>().tiroPref);
        Faz("toca tiroGoblin escudoItem", "espera 0.02");
        Assert.Equal(1, main.mainScript.blockResults);
        Assert.NotNull(Acha("escudoItem"));
        Recarrega();
        main.jogador.mana = 10;
        Faz("espera 3.2", "clica bolha");
        Assert.True(mainB.showAt && mainB.showHp);
        Faz("espera 8.1");
        Assert.False(mainB.showAt || mainB.showHp);
    }

    [Fact]
    public void MenuPreBatalhaVendeAsInformacoes()
    {
        NoMapa();
        // Showing the attacks costs 20 coins (50 to 30) and showing hp costs 30 (30 to 0). After a
        // reload, verTudo costs one diamond, shows both and closes menuPreBatalha.
        main.jogador.moedas = 50;
        NaBatalha();
        Assert.Null(Acha("hp"));
        Assert.Null(Acha("espadas"));
        Faz("clica verAtaques", "espera 0.02");
        Assert.Equal(30, main.jogador.moedas);
        Assert.NotNull(Acha("espadas"));
        Assert.Null(Acha("hp"));
        Faz("clica verVida", "espera 0.02");
        Assert.Equal(0, main.jogador.moedas);
        Assert.NotNull(Acha("hp"));
        main.jogador.diamantes = 1;
        Recarrega();
        Faz("clica verTudo", "espera 0.02");
        Assert.Equal(0, main.jogador.diamantes);
        Assert.NotNull(Acha("hp"));
        Assert.NotNull(Acha("espadas"));
        Assert.Null(Acha("menuPreBatalha"));
    }

    [Fact]
    public void PocoesCuramEDaoMana()
    {
        NoMapa();
        NaBatalha();
        main.jogador.hp = 50;
        // The hp potion card heals 20 within 3.1 s (50 to 70). A spawned potion at 90 stops at
        // 100, so healing is capped. The mana potion spawns 30 drops.
        Faz("clica carta3", "espera 3.1");
        Assert.Equal(70, main.jogador.hp);
        main.jogador.hp = 90;
        Object.Instantiate(main.mainScript.potionHpPref);
        Faz("espera 3");
        Assert.Equal(100, main.jogador.hp);
        Object.Instantiate(main.mainScript.potionSpPref);
        Faz("espera 0.02");
        Assert.Equal(30, Quantos("mana(Clone)"));
    }

    [Fact]
    public void TrollDevolveODano()
    {
        NoMapa();
        // One completed stage is set before entering faseEspecial1, as in
        // FaseEspecialERepetidaNaoAvancam.
        main.jogador.fasesCompletas = 1;
        NaBatalha("faseEspecial1", "fireballL1", "esquivaL1", "potionHp");
        // The fireball takes the troll to 60 and spawns tiroReflexo carrying 20 damage. That
        // reflected shot takes the player from 100 to 80.
        Faz("clica carta1", "espera 1.1", "toca ataque1 troll", "espera 0.02");
        Assert.Equal(60, Inimigo("troll").hp);
        Assert.Equal(20, Acha("tiroReflexo").GetComponent<tiro_Inimigo_normal>().dano);
        Faz("toca tiroReflexo jogador");
        Assert.Equal(80, main.jogador.hp);
    }
}
