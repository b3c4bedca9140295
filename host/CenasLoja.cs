// A loja (cena 6), com a compra de diamantes, e a sala dos tesouros (cena 7).
using UnityEngine;
using static Pecas;

public static partial class Cenas
{
    // Um painel da loja; os botoes de compra ficam dentro dos precos, entao o que compraItem
    // esconde nao pode ser tocado.
    static compraItem Painel(string nome, int moedas, int diamantes, int level)
    {
        // Returns the compraItem rather than the object, so the caller can set the weapon, armor
        // or pet fields that this method leaves unset.
        GameObject p = Prefab(nome, nome);
        compraItem c = p.AddComponent<compraItem>();
        c.precoMoedas = moedas;
        c.precoDiamantes = diamantes;
        c.levelLibera = level;
        c.precoMoedasObj = Obj("precoMoedas", p, "moeda");
        // Each price number is a child of its price object, not of the panel.
        c.numeroMoedas = Numero("numeroMoedas", c.precoMoedasObj);
        // Both buy buttons and the equip button point to the panel root p, not to the price object
        // they sit under.
        Obj("compraGold", c.precoMoedasObj, "botaoComprar").AddComponent<compraGold>().pai = p;
        c.precoDiamantesObj = Obj("precoDiamantes", p, "diamante");
        c.numeroDiamantes = Numero("numeroDiamantes", c.precoDiamantesObj);
        Obj("compraDiamante", c.precoDiamantesObj, "botaoComprar").AddComponent<compraDiamante>().pai = p;
        c.equipar = Inativo(Obj("equipar", p, "botaoEquipar"));
        c.equipar.AddComponent<equiparItem>().pai = p;
        c.equipado = Inativo(Obj("equipado", p, "equipado"));
        c.manaNum = Numero("mana", p);
        c.hpNum = Numero("hp", p);
        c.lockObj = Inativo(Obj("cadeado", p, "cadeado"));
        // The level number sits inside the lock object, so it belongs with the lock.
        c.lockNum = Numero("levelCadeado", c.lockObj);
        return c;
    }

    static void Loja()
    {
        Carregador();
        // Prices are coins, diamonds and the level that unlocks the item: the staff costs 100
        // coins, 5 diamonds and needs level 1. It adds 20 hp and 10 mana.
        compraItem cajado = Painel("stoneStaff", 100, 5, 1);
        cajado.arma = true;
        cajado.nomeArma = "stoneStaff";
        cajado.hpAdicional = 20;
        cajado.manaAdicional = 10;
        // Armor panels carry a focus name. hunter gives "defend" and redMage, at level 3, gives
        // "inferno". These strings match the focus prefabs named in FocusExtras.
        compraItem hunter = Painel("hunter", 150, 8, 1);
        hunter.armadura = true;
        hunter.nomeArmadura = "hunter";
        hunter.nomeFocus = "defend";
        compraItem mago = Painel("redMage", 300, 15, 3);
        mago.armadura = true;
        mago.nomeArmadura = "redMage";
        mago.nomeFocus = "inferno";
        // The rat is a pet at 3 coins and 10 diamonds.
        compraItem rato = Painel("rato", 3, 10, 1);
        rato.pet = true;
        rato.nomePet = "rato";

        GameObject loja = Obj("loja");
        shopManager s = loja.AddComponent<shopManager>();
        // This array fixes the order the arrows step through: staff, hunter, redMage, rat.
        s.itens = new[] { cajado.gameObject, hunter.gameObject, mago.gameObject, rato.gameObject };
        s.botaoEsquerda = Obj("esquerda", null, "setaEsquerda");
        // Both arrows point back to the object that holds shopManager.
        s.botaoEsquerda.AddComponent<esquerdaShop>().pai = loja;
        s.botaoDireita = Obj("direita", null, "setaDireita");
        s.botaoDireita.AddComponent<direitaShop>().pai = loja;

        // The shop reuses the battle's Heroi builder, so this hero has the same body-part fields
        // for roupasJogador.
        Heroi(Obj("heroi", null, "heroi"));
        Contador<displayMoedasNumero>("moedas");
        Contador<displayDiamantesNumero>("diamantes");
        Contador<displayCartaPet>("cartasPet");

        ordemAbas abas = Obj("abas").AddComponent<ordemAbas>();
        abas.vermelho = Obj("abaVermelha", null, "abaVermelha");
        abas.azul = Obj("abaAzul", null, "abaAzul");
        abas.verde = Obj("abaVerde", null, "abaVerde");
        // Each tab button names its color as a string that matches the field it was assigned to.
        abas.vermelho.AddComponent<botaoSelecaoAbas>().qualAbaCor = "vermelho";
        abas.azul.AddComponent<botaoSelecaoAbas>().qualAbaCor = "azul";
        abas.verde.AddComponent<botaoSelecaoAbas>().qualAbaCor = "verde";
        Obj("pets", null, "botaoPets").AddComponent<abrePetsMenu>().menuPetsPref = Prefab("menuPets", "menuPets");
        GameObject livro = Obj("livro", null, "livroFechado");
        SpellBookVerde l = livro.AddComponent<SpellBookVerde>();
        // The book holds a reference to its own object.
        l.livro = livro;
        l.skill1 = Obj("skill1", livro, "skill1");
        l.skill2 = Obj("skill2", livro, "skill2");
        l.skill3 = Obj("skill3", livro, "skill3");
        Completa(l);

        GameObject diamantes = Obj("lojaDiamantes", null, "lojaDiamantes");
        diamantes.AddComponent<compras>();
        // Both diamond packs point back to the object that holds compras.
        Obj("diamantes10", diamantes, "pacote10").AddComponent<compra10Diamantes>().loja = diamantes;
        Obj("diamantes30", diamantes, "pacote30").AddComponent<compra30Diamantes>().loja = diamantes;
        GameObject musica = Obj("musicaLoja");
        musica.AddComponent<AudioSource>();
        musica.AddComponent<audioShop>();
        // A musica acaba ao voltar ao mapa de qualquer mundo.
        musica.AddComponent<DestroyNaCenaTal>().scenaNum = 1;
        // AddComponent adds a second, separate instance, one for each scene number.
        musica.AddComponent<DestroyNaCenaTal>().scenaNum = 2;
        Obj("voltar", null, "botaoVoltar").AddComponent<mudaSceneMapa>();
    }

    static void Tesouros()
    {
        Carregador();
        Obj("cameraPai");
        // Chest i unlocks at phase i and costs i + 1, so 2 to 6. Its reward sets the flags by
        // index: 1 fireball and slot, 2 thunder, 3 ice and potion, 4 rock, 5 thunder and slot.
        for (int i = 1; i <= 5; i++)
        {
            GameObject bau = Obj("bauItem (" + i + ")", null, "bau");
            Obj("check", bau, "check");
            Numero("numeroAutomatico", bau);
            itemBau b = bau.AddComponent<itemBau>();
            b.faseQueLibera = i;
            b.preco = i + 1;
            b.item = Prefab("premio" + i, "premio");
            adicionaCarta a = b.item.AddComponent<adicionaCarta>();
            a.bolaDeFogoESlot = i == 1;
            a.thunder = i == 2;
            // The chained assignment turns on both ice and potion for chest 3 only.
            a.ice = a.potion = i == 3;
            a.rock = i == 4;
            a.thunderESlot = i == 5;
            Completa(b);
        }
        // The bomb name is the same string used by the bomb bubble in ExtrasBatalha.
        Obj("bomba1", null, "bomba").AddComponent<iconeBomba>().nomeBomba = "bomba1";
        Obj("diamante1", null, "diamante").AddComponent<iconeDiamante>().nomeDiamante = "diamante1";
        Contador<displayDiamantesNumero>("diamantes");
        Obj("voltar", null, "botaoVoltar").AddComponent<mudaSceneMapa>();
    }
}
