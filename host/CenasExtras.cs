// O que a batalha oferece alem das cartas: escudos, a carta de foco, os pets, as bolhas, o menu
// de informacoes dos inimigos e a arca bonus.
using UnityEngine;
using static Pecas;

public static partial class Cenas
{
    /// <summary>
    /// Each Escudo call builds its own prefab, so the shield button and the defense button spawn
    /// different prefabs that share the "escudoAliado" tag.
    /// </summary>
    static void ExtrasBatalha(int cena)
    {
        GameObject escudo = Obj("escudo", null, "botaoEscudo");
        botaoEscudo e = escudo.AddComponent<botaoEscudo>();
        e.escudoPref = Escudo("escudoBotao", "escudoAliado");
        e.escudoImagem = Obj("iconeEscudo", escudo, "escudo");
        Completa(e);
        Obj("defesa", null, "botaoDefesa").AddComponent<colliderDefesa>().escudoPref = Escudo("escudoDefesa", "escudoAliado");

        GameObject diamante = Obj("diamante", null, "diamante");
        diamanteFlutuante d = diamante.AddComponent<diamanteFlutuante>();
        d.mana = 20;
        d.bolha = Obj("bolhaDiamante", diamante, "bolha");
        d.numeroObj = Numero("preco", diamante);
        Completa(d);
        // Plain bubble: item null, so nome becomes "bolha" and the sprite falls back to "moeda".
        // Bomb bubble: unique, and "bomba1" serves as item, nome and sprite.
        Bolha("bolha", false, null);
        Bolha("bolhaBomba", true, "bomba1");

        GameObject roda = Obj("rodaFocus");
        roda.AddComponent<UnityEngine.UI.Image>().fillAmount = 0;
        roda.AddComponent<rodaFocusImagem>();
        Obj("mostraHp", null, "hpInimigos", false).AddComponent<showHp>();
        GameObject bau = Obj("bauBonus", null, "bau");
        bau.AddComponent<Collider2D>();
        Completa(bau.AddComponent<bauBonus>());
    }

    static void Bolha(string nome, bool unico, string item)
    {
        GameObject go = Obj(nome, null, "bolha");
        itemFlutuante b = go.AddComponent<itemFlutuante>();
        b.itemUnico = unico;
        // The null-coalescing keeps nome set even when the bubble holds no item.
        b.nome = item ?? nome;
        b.item = item;
        // Every bubble gets the same mana 10 and quantidadeVida 20. Only the flags and names
        // differ.
        b.mana = 10;
        b.quantidadeVida = 20;
        b.numeroObj = Numero("preco", go);
        b.spriteItem = Obj("item", go, item ?? "moeda");
        Completa(b);
    }

    static void MainBExtras(mainB b, int cena)
    {
        // With mosquito false, rato (2 turns) and armorFiend (3 turns) get goblinPet. iceElemental
        // (2 turns) gets moskitoPet.
        b.ratoPref = Pet("rato", false, 2);
        b.warriorFiendPref = Pet("armorFiend", false, 3);
        b.iceElementalPref = Pet("iceElemental", true, 2);
        // Only scene 4 gets the pre-battle menu. For other scenes the early return leaves
        // temMenuPreBatalha and menuPreBatalha at their defaults.
        if (cena != 4) return;
        b.temMenuPreBatalha = true;
        GameObject menu = Prefab("menuPreBatalha", "janelaInfo");
        // Each of the three buttons gets its own text object. verTudo also keeps the menu as its
        // parent.
        compraShowAll tudo = Obj("verTudo", menu, "botaoVerTudo").AddComponent<compraShowAll>();
        tudo.pai = menu;
        tudo.texto = Obj("textoVerTudo", menu, "texto");
        Obj("verAtaques", menu, "botaoVerAtaques").AddComponent<compraShowAttacks>().texto = Obj("textoVerAtaques", menu, "texto");
        Obj("verVida", menu, "botaoVerVida").AddComponent<compraShowHP>().texto = Obj("textoVerVida", menu, "texto");
        b.menuPreBatalha = menu;
    }

    // Os pets: o goblin ataca sozinho quando esta pronto, o pernilongo espera o toque.
    static GameObject Pet(string nome, bool mosquito, int turnos)
    {
        // The turn counter, the clock and the attack shot are built before the branch, so both
        // kinds of pet get them.
        GameObject p = Prefab(nome, nome);
        GameObject numero = Numero("turnos", p);
        GameObject tempo = Obj("tempoPet", p, "relogio");
        // Each pet gets its own "ataquePet" shot with 10 damage, built by the same Tiro as the
        // player's cards.
        GameObject ataque = Tiro("ataquePet", 10);
        if (mosquito)
        {
            moskitoPet m = p.AddComponent<moskitoPet>();
            m.turnosPraAtacar = turnos;
            m.numeroDisplayTurnos = numero;
            m.tempo = tempo;
            m.ataquePref = ataque;
            m.fundo = Obj("fundo", p, "fundoPet");
            Completa(m);
            return p;
        }
        p.AddComponent<Animator>();
        goblinPet g = p.AddComponent<goblinPet>();
        g.turnosPraAtacar = turnos;
        g.numeroDisplayTurnos = numero;
        g.tempo = tempo;
        g.ataquePref = ataque;
        Completa(g);
        return p;
    }

    static void FocusExtras(cardFocus f)
    {
        f.thunderFocusPref = Tiro("focusThunder", 20);
        f.infernoFocusPref = Tiro("focusInferno", 30);
        // Tiro returns the GameObject, so the shot component is fetched again to mark this one to
        // persist.
        f.infernoFocusPref.GetComponent<tiroAliado>().permanece = true;
        f.healFocusPref = Prefab("focusHeal", "cura");
        // Healing focus cures 30, while the potion in MainBatalha cures 20.
        f.healFocusPref.AddComponent<potionHpUso>().quantidadeCura = 30;
        f.defendFocusPref = Escudo("focusDefend", "escudoAliado");
    }
}
