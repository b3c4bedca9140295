// As batalhas: a cena 4 (um goblin e um pernilongo) e a cena 5 (um troll que devolve o dano), com
// os prefabs de cartas, tiros e orbes de mana que elas instanciam.
using UnityEngine;
using static Pecas;

public static partial class Cenas
{
    /// <summary>
    /// Set by MainBatalha during CriaMain and read by potionSpPref, CartaPref and Batalha. It stays
    /// null until CriaMain has run.
    /// </summary>
    static GameObject manaPref;

    // Um tiro do jogador com o dano que main.Awake da a carta.
    static GameObject Tiro(string nome, int dano, int congela = 0)
    {
        // The prefab uses the same string for its name and its sprite.
        GameObject p = Prefab(nome, nome);
        p.AddComponent<Rigidbody2D>();
        p.AddComponent<Collider2D>();
        // Completa returns the component it receives, so it can be chained with AddComponent and
        // the result can still be filled in.
        tiroAliado t = Completa(p.AddComponent<tiroAliado>());
        t.dano = dano;
        // The freeze flag follows the amount. For ice2, congela 2 gives reduzAtaqueInimigo true
        // and quantidadeReducao 2. The default of 0 gives false and 0.
        t.reduzAtaqueInimigo = congela > 0;
        t.quantidadeReducao = congela;
        return p;
    }

    // O numero de dano que sobe e some.
    static GameObject NumeroDano(string nome)
    {
        // Each call builds a new prefab, so every enemy and every enemy shot gets its own damage
        // number. The number child comes from Numero, and DestroyComTempo is set to 1.
        GameObject p = Prefab(nome);
        p.AddComponent<danoInimigo>().numero = Numero("numero", p);
        p.AddComponent<DestroyComTempo>().tempo = 1;
        return p;
    }

    static GameObject TiroInimigo(string nome, int dano)
    {
        GameObject p = Prefab(nome, nome);
        // This tag keeps enemy shots apart from the player's shots, which get no tag in Tiro.
        p.tag = "tiroInimigo";
        p.AddComponent<Rigidbody2D>();
        p.AddComponent<Collider2D>();
        tiro_Inimigo_normal t = p.AddComponent<tiro_Inimigo_normal>();
        t.dano = dano;
        // Damage that hits the player appears through a "danoJogador" number, while damage to
        // enemies uses "danoInimigo" in Inimigo.
        t.danoPref = NumeroDano("danoJogador");
        return p;
    }

    static GameObject Escudo(string nome, string tag)
    {
        // Every shield uses the "escudo" sprite, so only the tag tells them apart: "escudoAliado"
        // for normal shields, "escudoAliadoItem" for the item shield.
        GameObject p = Prefab(nome, "escudo");
        p.tag = tag;
        p.AddComponent<Collider2D>();
        p.AddComponent<escudoDefesa>();
        return p;
    }

    static void MainBatalha(main m)
    {
        // The mana orb is built first because potionSpPref below needs it, as do CartaPref and
        // Batalha later.
        manaPref = Prefab("mana", "orbeMana");
        manaPref.tag = "mana";
        manaPref.AddComponent<Rigidbody2D>();
        manaPref.AddComponent<Collider2D>();
        movimentoMana mm = manaPref.AddComponent<movimentoMana>();
        mm.particula = Obj("particula", manaPref);
        mm.particula.AddComponent<ParticleAnimator>();
        // The damage each card's shot carries: ataque 20, ice 10/3/20 with freeze 1/2/3, thunder
        // 10/20, rock 10/20/25.
        m.ataque1Pref = Tiro("ataque1", 20);
        m.ataque3Pref = Tiro("ataque3", 20);
        m.ice1Pref = Tiro("ice1", 10, 1);
        m.ice2Pref = Tiro("ice2", 3, 2);
        m.ice3Pref = Tiro("ice3", 20, 3);
        m.thunder1Pref = Tiro("thunder1", 10);
        m.thunder3Pref = Tiro("thunder3", 20);
        m.rock1Pref = Tiro("rock1", 10);
        m.rock2Pref = Tiro("rock2", 20);
        m.rock3Pref = Tiro("rock3", 25);
        m.defesa1Pref = Escudo("defesa1", "escudoAliado");
        m.escudoItemPref = Escudo("escudoItem", "escudoAliadoItem");
        m.potionHpPref = Prefab("potionHp", "pocaoVida");
        m.potionHpPref.AddComponent<potionHpUso>().quantidadeCura = 20;
        m.potionSpPref = Prefab("potionSp", "pocaoMana");
        m.potionSpPref.AddComponent<potionSPUso>().manaPref = manaPref;
        // Completa runs only after every prefab field of main has been assigned.
        Completa(m);
    }

    /// <summary>
    /// Builds one enemy with its hp, mana and number of attacks at a fixed position, plus its
    /// swords, hp display, sprite and damage-number prefab. The caller adds the attack behaviour
    /// afterwards.
    /// </summary>
    static GameObject Inimigo(string nome, Vector3 posicao, int hp, int mana, int ataques)
    {
        GameObject go = Obj(nome, null, nome);
        go.tag = "inimigo";
        go.transform.position = posicao;
        go.AddComponent<Collider2D>();
        go.AddComponent<Animator>();
        Obj("colisor", go).AddComponent<Collider2D>();
        inimigo i = go.AddComponent<inimigo>();
        i.nome = nome;
        i.hp = hp;
        i.mana = mana;
        i.quantidadeAtaques = ataques;
        i.expisicaoPontoFraco = 2;
        i.espadasObjeto = Obj("espadas", go);
        i.spadas = new GameObject[5];
        // The names follow Unity's duplicate pattern: s = 0 gives "sword" and s = 3 gives "sword
        // (3)".
        for (int s = 0; s < 5; s++) i.spadas[s] = Obj(s == 0 ? "sword" : "sword (" + s + ")", i.espadasObjeto, "espada", false);
        i.hpObjeto = Numero("hp", go);
        i.hpObjeto.AddComponent<display_HP_Inimigo>();
        i.ObjetoSprite = Obj("ObjetoSprite", go);
        i.ObjetoSprite.AddComponent<Animator>();
        i.danoInimigoPref = NumeroDano("danoInimigo");
        return go;
    }

    /// <summary>
    /// Builds a battle scene in this order: loader, player, enemies for the given scene, interface,
    /// extras, and last mainB. Completa(b) runs only after MainBExtras has filled in the pets and
    /// the pre-battle menu.
    /// </summary>
    static void Batalha(int cena)
    {
        Carregador();
        GameObject jogador = Obj("jogador", null, "jogador");
        jogador.transform.position = new Vector3(-20, 0, 0);
        jogador.AddComponent<Animator>();
        jogador.AddComponent<Rigidbody2D>();
        jogador.AddComponent<Collider2D>();
        Heroi(jogador);
        Obj("pontaCajado").transform.position = new Vector3(-17, 3, 0);
        Obj("cameraPai").AddComponent<Animation>();
        GameObject receptor = Obj("receptorMana", null, "receptorMana");
        receptor.AddComponent<Collider2D>();
        receptor.AddComponent<receptorMana>();

        if (cena == 4)
        {
            // Goblin: 40 hp, 4 mana, 2 attacks at x = 20. Mosquito: 30 hp, 3 mana, 3 attacks,
            // placed higher at (30, 5).
            GameObject goblin = Inimigo("goblin", new Vector3(20, 0, 0), 40, 4, 2);
            Completa(goblin.AddComponent<golpes_goblin>()).tiroPref = TiroInimigo("tiroGoblin", 10);
            GameObject mosquito = Inimigo("mosquito", new Vector3(30, 5, 0), 30, 3, 3);
            Completa(mosquito.AddComponent<golpes_pernilongo>()).tiroPref = TiroInimigo("tiroMosquito", 5);
        }
        else
        {
            // Troll: 80 hp, 6 mana, 2 attacks. Its attack prefab is assigned before Completa.
            GameObject troll = Inimigo("troll", new Vector3(25, 0, 0), 80, 6, 2);
            golpes_troll g = troll.AddComponent<golpes_troll>();
            g.tiroPref = TiroInimigo("tiroTroll", 15);
            Completa(g);
            damageReflectInimigo r = troll.AddComponent<damageReflectInimigo>();
            // The reflected shot is built with damage 0. It still gets its own "danoJogador"
            // number from TiroInimigo.
            r.tiroReflectPref = TiroInimigo("tiroReflexo", 0);
            Completa(r);
        }

        GameObject fim = Obj("terminarTurno", null, "botaoTerminarTurno");
        terminarTurno t = fim.AddComponent<terminarTurno>();
        t.botaoUP = Obj("botaoUP", fim, "botaoUP");
        t.botaoDOWN = Obj("botaoDOWN", fim, "botaoDOWN");
        t.cardFocus = CartaFocus();
        Obj("alvo", null, "alvo").AddComponent<alvoTarget>();
        Obj("paiAlvo").AddComponent<paiAlvo>();
        Contador<display_HP>("hpJogador");
        Contador<displayNumeroMana>("manaJogador");
        Obj("barraHP").AddComponent<barraHP>().barra = Obj("imagemHP").AddComponent<UnityEngine.UI.Image>();
        Obj("barraSP").AddComponent<barraSP>().barra = Obj("imagemSP").AddComponent<UnityEngine.UI.Image>();
        GameObject turno = Obj("turno");
        turno.AddComponent<UnityEngine.UI.Text>();
        turno.AddComponent<displayTurno>();
        // Both bars get a RectTransform. The name decides which of the two components is added.
        foreach (string nome in new[] { "raiosUI", "escudosUI" })
        {
            GameObject barra = Obj(nome);
            barra.AddComponent<RectTransform>();
            if (nome == "raiosUI") barra.AddComponent<raiosUI>(); else barra.AddComponent<escudosUI>();
        }
        GameObject gameOver = Obj("gameOver");
        gameOver.AddComponent<Animator>();
        gameOver.AddComponent<gameOverAnim>();
        ExtrasBatalha(cena);

        mainB b = Obj("batalha").AddComponent<mainB>();
        GameObject[] slots = new GameObject[5];
        // The assignment inside the parentheses stores the slot and positions it in one step: x =
        // -5 + 8i gives -5, 3, 11, 19 and 27, all at y = -12.
        for (int i = 0; i < 5; i++) (slots[i] = Obj("slot" + (i + 1))).transform.position = new Vector3(-5 + 8 * i, -12, 0);
        b.slot1 = slots[0]; b.slot2 = slots[1]; b.slot3 = slots[2]; b.slot4 = slots[3]; b.slot5 = slots[4];
        b.cartaPref = CartaPref();
        b.tempo = Digitos(Prefab("tempo"));
        b.tempo.AddComponent<tempoFase>().tempo = 300;
        GameObject raio = Obj("botaoRaio", null, "botaoRaio");
        raio.AddComponent<botaoRaio>().escudoImagem = Obj("iconeRaio", raio, "raio");
        // The skill's mana cost is read from a static member of botaoRaio, so the button and the
        // skill share one value.
        raio.AddComponent<skill_CompraCarta>().mana = botaoRaio.custoRaio;
        b.botaoRaio = raio;
        b.manaPref = manaPref;
        // The freeze effect is a separate prefab that mainB receives as congelaInimigo.
        GameObject gelo = Prefab("congelaInimigo", "gelo");
        gelo.AddComponent<Collider2D>();
        gelo.AddComponent<inimigoCongelado>();
        b.congelaInimigo = gelo;
        // MainBExtras must run before Completa(b) so that the pet prefabs and, in scene 4, the
        // pre-battle menu are set.
        MainBExtras(b, cena);
        Completa(b);
    }

    static GameObject CartaPref()
    {
        // The card reads manaPref, so it must be built after MainBatalha has set it.
        GameObject p = Prefab("carta", "carta");
        cartaUsavel c = p.AddComponent<cartaUsavel>();
        c.lv1 = Obj("lv1", p, "lv1", false);
        c.lv2 = Obj("lv2", p, "lv2", false);
        c.lv3 = Obj("lv3", p, "lv3", false);
        c.cartaTrancada = Obj("cartaTrancada", p, "cadeado");
        c.mana = manaPref;
        Completa(c);
        return p;
    }

    // O heroi com as partes do corpo e o cajado, que roupasJogador veste.
    static void Heroi(GameObject heroi)
    {
        roupasJogador r = heroi.AddComponent<roupasJogador>();
        foreach (string parte in new[] { "cabeca", "corpo", "capa", "perna", "pernaTras", "pe", "peTras", "braco", "bracoTras", "mao", "maoTras" })
            typeof(roupasJogador).GetField(parte).SetValue(r, Obj(parte, heroi, parte));
        // The staff is a child of the hero but is not stored in any field of roupasJogador.
        Obj("cajado", heroi, "arma1");
        Completa(r);
    }

    static GameObject CartaFocus()
    {
        GameObject p = Prefab("focus", "cartaFocus");
        cardFocus f = p.AddComponent<cardFocus>();
        f.particula = Inativo(Obj("particula", p, "particula"));
        f.spriteFocus = Obj("spriteFocus", p, "focus");
        // FocusExtras fills the four focus prefabs before Completa runs.
        FocusExtras(f);
        Completa(f);
        return p;
    }
}
