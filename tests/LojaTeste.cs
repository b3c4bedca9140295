/*
 * Tests of the shop and the treasure chests. Arrow clicks page through item panels, while buttons
 * buy with coins, diamonds or pet cards, equip items and open tabs, the pet menu and the book.
 * Purchases are checked on main.jogador and in PlayerPrefs, and main.mainScript.load() reads the
 * saved data back to show what was actually stored. Diamond packs go through IAPCross, and setting
 * its respostaDeTeste to a success turns a failed purchase into a credit.
 */
using IAPC.Android.Core;
using IAPC.Android.Util;
using UnityEngine;
using Xunit;

public class LojaTeste : Base
{
    void NaLoja()
    {
        NoMapa();
        // Every shop transition in these tests waits 0.7 s before checking the new scene.
        Faz("clica loja", "espera 0.7");
    }

    [Fact]
    public void SetasPassamOsPaineis()
    {
        NaLoja();
        // The panels run stoneStaff, hunter, redMage, rato. The first panel has no left arrow and
        // the last has no right arrow.
        Assert.Equal(6, Application.loadedLevel);
        Assert.NotNull(Acha("stoneStaff"));
        Assert.Null(Acha("esquerda"));
        Faz("clica direita", "espera 0.02");
        Assert.Null(Acha("stoneStaff"));
        Assert.NotNull(Acha("hunter"));
        Faz("clica direita", "clica direita", "espera 0.02");
        Assert.NotNull(Acha("rato"));
        Assert.Null(Acha("direita"));
        Faz("clica esquerda", "espera 0.02");
        Assert.NotNull(Acha("redMage"));
        Assert.NotNull(Acha("direita"));
    }

    [Fact]
    public void CompraComMoedasDiamantesOuCartasDePet()
    {
        NoMapa();
        main.jogador.moedas = 99;
        main.jogador.cartasPet = 3;
        main.jogador.diamantes = 8;
        // 99 coins are not enough, but 5 of the 8 diamonds buy stoneStaff. Its buy buttons then
        // give way to equipar.
        Faz("clica loja", "espera 0.7", "clica compraGold", "clica compraDiamante");
        Assert.Equal(99, main.jogador.moedas);
        Assert.Equal(3, main.jogador.diamantes);
        Assert.Equal(1, PlayerPrefs.GetInt("stoneStaff"));
        Assert.NotNull(Acha("equipar"));
        Assert.Null(Acha("compraGold"));
        Faz("clica direita", "espera 0.02");
        // hunter can be bought neither with 99 coins nor with the 3 diamonds left.
        Faz("clica compraDiamante", "clica compraGold");
        Assert.Equal(0, PlayerPrefs.GetInt("hunter"));
        Faz("clica direita", "espera 0.02");
        // redMage shows a lock with level 3 and no buy or equip button.
        Assert.NotNull(Acha("cadeado"));
        Assert.Equal(3, Acha("levelCadeado").GetComponent<numeroAutomatico>().numero);
        Assert.Null(Acha("compraGold"));
        Assert.Null(Acha("equipar"));
        // rato costs all 3 pet cards.
        Faz("clica direita", "espera 0.02", "clica compraGold");
        Assert.Equal(0, main.jogador.cartasPet);
        Assert.Equal(1, PlayerPrefs.GetInt("rato"));
        main.jogador.diamantes = 0;
        // load restores the saved 3 diamonds, so the purchase was persisted.
        main.mainScript.load();
        Assert.Equal(3, main.jogador.diamantes);
    }

    [Fact]
    public void EquiparMudaABatalhaEOHeroi()
    {
        NoMapa();
        main.jogador.moedas = 250;
        main.jogador.cartasPet = 3;
        // 250 coins pay for both stoneStaff and hunter. Equipping the staff changes the cajado
        // sprite, and equipping hunter sets the defend focus and changes the head sprite.
        Faz("clica loja", "espera 0.7", "clica compraGold", "clica equipar", "espera 0.02");
        Assert.Equal("arma2", Acha("cajado").GetComponent<SpriteRenderer>().sprite.name);
        Assert.NotNull(Acha("equipado"));
        Faz("clica direita", "espera 0.02", "clica compraGold", "clica equipar", "espera 0.02");
        Assert.Equal("defend", main.jogador.focus);
        Assert.Equal("cabeca_05", Acha("cabeca").GetComponent<SpriteRenderer>().sprite.name);
        Faz("clica direita", "clica direita", "espera 0.02", "clica compraGold", "clica equipar");
        Recarrega();
        // equipado is still shown after the reload, so the equip choice is kept.
        Assert.NotNull(Acha("equipado"));
        Faz("clica voltar", "espera 0.7");
        NaBatalha();
        // With all three items equipped, the battle starts with 120 hp, 10 mana and the rato pet
        // present.
        Assert.Equal(120, main.jogador.hp);
        Assert.Equal(10, main.jogador.mana);
        Assert.NotNull(Acha("rato"));
    }

    [Fact]
    public void AbasMenuDePetsELivro()
    {
        NaLoja();
        Faz("clica abaAzul", "espera 0.02");
        Assert.Equal(-21f, Acha("abaAzul").transform.position.z);
        Assert.Equal(-5f, Acha("abaVermelha").transform.position.z);
        // Clicking pets twice still leaves exactly one pet menu. Each click on the book toggles
        // the skills and the open-book sprite.
        Faz("clica pets", "clica pets", "espera 0.02");
        Assert.Equal(1, Quantos("menuPets(Clone)"));
        Assert.Null(Acha("skill1"));
        Faz("clica livro");
        Assert.NotNull(Acha("skill3"));
        Assert.Equal("livroAberto", Acha("livro").GetComponent<SpriteRenderer>().sprite.name);
        Faz("clica livro");
        Assert.Null(Acha("skill3"));
    }

    [Fact]
    public void DiamantesSoComPagamento()
    {
        NaLoja();
        // With no test response the purchase fails: no diamonds are added and resultStr begins
        // with purchase failed.
        Faz("clica diamantes10");
        Assert.Equal(0, main.jogador.diamantes);
        Assert.StartsWith("purchase failed", Acha("lojaDiamantes").GetComponent<compras>().resultStr);
        IAPCross.Instance.respostaDeTeste = new IAPCrossResult { IsSuccess = true };
        // A success credits 30 for diamantes30, returns to scene 0 and survives load.
        Faz("clica diamantes30");
        Assert.Equal(30, main.jogador.diamantes);
        Assert.Equal(0, Application.loadedLevel);
        main.jogador.diamantes = 0;
        main.mainScript.load();
        Assert.Equal(30, main.jogador.diamantes);
    }

    [Fact]
    public void MusicaDaLojaObedeceAoSom()
    {
        NoMapa();
        // With the audio pref set to 1, the shop music starts muted.
        PlayerPrefs.SetInt("audio", 1);
        Faz("clica loja", "espera 0.7");
        Assert.True(Acha("musicaLoja").GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void SairDaLojaAcabaAMusica()
    {
        NaLoja();
        Faz("clica voltar", "espera 0.7");
        Assert.Equal(0, Quantos("musicaLoja"));
        // Leaving the shop stops its music. With mundoAtual set to 2, the back button lands on
        // scene 2.
        main.jogador.mundoAtual = 2;
        Faz("clica loja", "espera 0.7", "clica voltar", "espera 0.7");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(0, Quantos("musicaLoja"));
    }

    [Fact]
    public void BausDeTesouro()
    {
        NoMapa();
        main.jogador.fasesCompletas = 1;
        main.jogador.diamantes = 3;
        PlayerPrefs.SetInt("bomba1", 1);
        Faz("clica tesouros", "espera 0.7");
        // bomba1 is owned, so its icon is white, while diamante1 is black.
        Assert.Equal(new Color(1, 1, 1), Acha("bomba1").GetComponent<SpriteRenderer>().color);
        Assert.Equal(new Color(0, 0, 0), Acha("diamante1").GetComponent<SpriteRenderer>().color);
        Assert.False(Visivel("check"));
        // Chest 2 needs more than the 3 diamonds available, so it shows semDiamanteAviso and
        // charges nothing.
        Faz("clica bauItem (2)");
        Assert.NotNull(Acha("semDiamanteAviso"));
        Assert.Equal(3, main.jogador.diamantes);
        // Chest 1 costs 2 (3 to 1), shows the check, unlocks a fourth slot and adds a second
        // fireball copy, since cartas[0] is fireballL1.
        Faz("clica bauItem (1)", "espera 0.02");
        Assert.Equal(1, main.jogador.diamantes);
        Assert.True(Visivel("check"));
        Assert.Equal(4, main.baralho.quantidadeSlotsLiberados);
        Assert.Equal(2, main.cartas[0].quantidade);
        main.jogador.diamantes = 5;
        // Opening chest 1 a second time costs and gives nothing. load then brings back the 1
        // diamond saved after the first opening, not the 5 set here.
        Faz("clica bauItem (1)", "espera 0.02");
        Assert.Equal(5, main.jogador.diamantes);
        main.mainScript.load();
        Assert.Equal(1, main.jogador.diamantes);
        Assert.Equal(2, main.cartas[0].quantidade);
        Assert.Equal(4, main.baralho.quantidadeSlotsLiberados);
    }

    [Fact]
    public void BauQuatroDaAPedraParaABatalha()
    {
        NoMapa();
        main.jogador.fasesCompletas = 5;
        main.jogador.diamantes = 5;
        // Five completed stages and 5 diamonds open chest 4, which costs all 5 and also brings the
        // slots to 4.
        Faz("clica tesouros", "espera 0.7", "clica bauItem (4)", "espera 0.02");
        Assert.Equal(0, main.jogador.diamantes);
        Assert.Equal(4, main.baralho.quantidadeSlotsLiberados);
        Faz("clica voltar", "espera 0.7", "clica fase1", "clica jogar", "espera 0.1");
        Assert.NotNull(Acha("rockL1"));
        Faz("clica rockL1", "clica fireballL1", "clica esquivaL1", "clica potionHp", "espera 0.1", "clica comecar", "espera 1");
        // rockL1 becomes pickable for the battle, and the rock touching the goblin leaves it at
        // 30.
        Faz("clica carta1", "espera 1.1", "toca rock1 goblin");
        Assert.Equal(30, Inimigo("goblin").hp);
    }
}
