// As cenas do jogo, montadas em codigo: cada construtor cria os objetos que os scripts da cena
// usam, com os valores que o editor lhes daria. Toda cena tem uma scriptLoader com o prefab da
// main, entao a main existe qualquer que seja a primeira cena, e e criada uma vez so.
using UnityEngine;
using static Pecas;

public static partial class Cenas
{
    /// <summary>
    /// Assigned once in Registra, and Carregador hands this same object to the scriptLoader of
    /// every scene, so all scenes point at one main prefab.
    /// </summary>
    static GameObject mainPref;

    /// <summary>
    /// The builders registered here read mainPref only when they are called, so CriaMain runs first
    /// and mainPref is already set when any of them calls Carregador. The scene numbers are keys,
    /// not an order: 19 and 18 sit between 0 and 1.
    /// </summary>
    public static void Registra()
    {
        mainPref = CriaMain();
        Motor.RegistraCena(0, PrimeiraTela);
        Motor.RegistraCena(19, Menu);
        Motor.RegistraCena(18, Apresentacao);
        Motor.RegistraCena(1, Mundo1);
        Motor.RegistraCena(2, Mundo2);
        Motor.RegistraCena(3, Baralho);
        // Scenes 4 and 5 share one builder. Each lambda passes its own number, and Batalha uses it
        // to choose the enemies: 4 gives the goblin and the mosquito, any other value gives the
        // troll.
        Motor.RegistraCena(4, () => Batalha(4));
        Motor.RegistraCena(5, () => Batalha(5));
        Motor.RegistraCena(14, Resultados);
        Motor.RegistraCena(6, Loja);
        Motor.RegistraCena(7, Tesouros);
    }

    static void Carregador()
    {
        // Each of the eleven registered builders calls this, so every scene gets a scriptLoader
        // that holds the single main prefab.
        Obj("scriptLoader").AddComponent<scriptLoader>().mainScript = mainPref;
    }

    /// <summary>
    /// CriaMain fills main with the card prefabs first and then the battle prefabs. MainBatalha
    /// also sets the static manaPref, which CartaPref and Batalha read later, so a battle scene can
    /// only be built after this has run.
    /// </summary>
    static GameObject CriaMain()
    {
        GameObject p = Prefab("main");
        main m = p.AddComponent<main>();
        m.numeroSlots = 3;
        m.transicaoPref = Branco("transicao");
        m.yourTurnAnim = Branco("yourTurnAnim");
        m.enemyTurnAnim = Branco("enemyTurnAnim");
        CartasPreBatalha(m);
        MainBatalha(m);
        return p;
    }

    static void PrimeiraTela()
    {
        Obj("googlePlay").AddComponent<googlePlayManager>();
        Carregador();
        Obj("ads").AddComponent<adsManager>();
        GameObject jogar = Obj("jogar", null, "botaoJogar");
        jogar.AddComponent<primeiraTela>();
        botaoUI botao = jogar.AddComponent<botaoUI>();
        // The button points back at its own object and names the method only as a string, so the
        // compiler does not check that name.
        botao.alvo = jogar;
        botao.metodo = "muda";
    }

    static void Menu()
    {
        Carregador();
        // One somPlay object is shared by the new-game button and the continue button.
        GameObject somPlay = Branco("somPlay");
        GameObject novo = Obj("novoJogo", null, "botaoNovoJogo");
        newGame n = novo.AddComponent<newGame>();
        n.confirmaNew = true;
        n.somPlay = somPlay;
        n.falhaLogin = Branco("falhaLogin");
        // The window is created before the confirm button because the button is parented to it.
        // The button also keeps a reference back to the new-game object.
        n.janelaConfirm = Inativo(Obj("janelaConfirm", null, "janela"));
        Obj("confirmar", n.janelaConfirm, "botaoConfirmar").AddComponent<confirmaNewGame>().newGameButon = novo;
        Obj("continuar", null, "botaoContinuar").AddComponent<PlayGame>().somPlay = somPlay;
        // Opcoes is shared with Mundo1, so both scenes get the same options window and open
        // button.
        Opcoes();
        GameObject musica = Obj("musica");
        musica.AddComponent<AudioSource>();
        musica.AddComponent<audioScript>();
        Obj("ranking", null, "botaoRanking").AddComponent<abrirLeaderBoard>();
    }

    static void Opcoes()
    {
        GameObject menu = Prefab("menuOpcoes", "janelaOpcoes");
        // The two sound icons get opposite ativado values: true for the muted icon, false for the
        // on icon.
        Obj("iconeSomDesligado", menu, "somDesligado").AddComponent<audioOptions>().ativado = true;
        Obj("iconeSomLigado", menu, "somLigado").AddComponent<audioOptions>().ativado = false;
        // The close button targets the options prefab itself, and openOpcoes below receives that
        // same object as menuOptionsPref.
        Obj("fechar", menu, "botaoFechar").AddComponent<ClicaDestroyTarget>().alvo = menu;
        Obj("opcoes", null, "botaoOpcoes").AddComponent<openOpcoes>().menuOptionsPref = menu;
    }

    static void Apresentacao()
    {
        Carregador();
        ordemApresentacao o = Obj("apresentacao").AddComponent<ordemApresentacao>();
        o.quadros = new GameObject[5];
        // The array index is zero-based but the names are one-based: i = 0 gives "quadro1" and i =
        // 4 gives "quadro5".
        for (int i = 0; i < 5; i++) o.quadros[i] = Inativo(Obj("quadro" + (i + 1), null, "quadro" + (i + 1)));
        // Continuing leads to scene 1, which Registra maps to Mundo1.
        Obj("continuar", null, "botaoContinuar").AddComponent<mudaScene>().numeroScena = 1;
    }
}
