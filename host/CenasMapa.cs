// Os mapas dos mundos (cenas 1 e 2) e a escolha do baralho (cena 3).
using UnityEngine;
using static Pecas;

public static partial class Cenas
{
    /// <summary>
    /// Returns the number object, not the component, so a caller that needs the component fetches
    /// it with GetComponent, as Resultados does.
    /// </summary>
    static GameObject Contador<T>(string nome, GameObject pai = null) where T : Component, new()
    {
        GameObject n = Numero(nome, pai);
        n.AddComponent<T>();
        return n;
    }

    /// <summary>
    /// Returns the camera so that Mundo1 can hand it to every phase node and arrow. Mundo2 ignores
    /// it.
    /// </summary>
    static GameObject Camera()
    {
        GameObject camera = Obj("cameraPai");
        camera.AddComponent<posicaoAtualCamera>();
        camera.AddComponent<Animation>();
        Obj("fundoLevel", null, "fundoLevel");
        return camera;
    }

    static void Mundo1()
    {
        Carregador();
        GameObject camera = Camera();
        // The loop makes four nodes at x = 10, 20, 30 and 40. For i = 1 to 3 it makes "fase1" to
        // "fase3", using scene 4 and phase number i.
        for (int i = 1; i <= 4; i++)
        {
            GameObject no = Obj(i < 4 ? "fase" + i : "faseEspecial1", null, "fase");
            no.transform.position = new Vector3(i * 10, 0, 0);
            fases f = no.AddComponent<fases>();
            // The fourth node is the special "faseEspecial1". It reuses phase number 2, opens
            // scene 5 and is the only node with faseEspecial true.
            f.faseNumero = i < 4 ? i : 2;
            f.scenaDaFase = i < 4 ? 4 : 5;
            f.faseEspecial = i == 4;
            f.faseEspecialNome = i < 4 ? null : "especial1";
            f.cameraPai = camera;
            f.medalha = Obj("medalha", no, "medalha", false);
            f.fundoEscuro = Obj("fundoEscuro", no, "fundoEscuro", false);
        }
        Obj("jogar", null, "botaoJogar").AddComponent<playFase>();
        for (int i = 0; i < 2; i++)
        {
            // i = 0 makes the right arrow and i = 1 the left. Both get the same limits of 60 and
            // -20 and the same camera.
            movimentoSetas s = Obj(i == 0 ? "setaDireita" : "setaEsquerda", null, "seta").AddComponent<movimentoSetas>();
            s.ehDireita = i == 0;
            s.distanciaDireita = 60;
            s.distanciaEsquerda = -20;
            s.cameraPai = camera;
        }
        mundoEscolha m = Obj("mundo2", null, "portalMundo2").AddComponent<mundoEscolha>();
        // The portal leads to scene 2 (Mundo2), with faseQueLibera 3.
        m.faseQueLibera = 3;
        m.scenaMundo = 2;
        GameObject muro = Obj("muro", null, "muro");
        muro.AddComponent<Animator>();
        MurosDeBombas b = muro.AddComponent<MurosDeBombas>();
        b.nomeBloco = "muro1";
        b.bomba = Branco("bomba");
        LevelManager lm = Obj("levelManager").AddComponent<LevelManager>();
        GameObject[] estrelas = new GameObject[5];
        for (int i = 0; i < 5; i++) estrelas[i] = Inativo(Obj("estrela" + (i + 1), null, "estrela"));
        // The five stars are built in a loop and then copied one by one into star1 to star5.
        lm.star1 = estrelas[0]; lm.star2 = estrelas[1]; lm.star3 = estrelas[2]; lm.star4 = estrelas[3]; lm.star5 = estrelas[4];
        lm.levelUp = Prefab("levelUp", "painelLevelUp");
        lm.levelUp.AddComponent<ganhouLevelUI>();
        Obj("salvar", null, "botaoSalvar").AddComponent<saveGame>();
        Obj("carregar", null, "botaoCarregar").AddComponent<loadData>();
        Contador<displayMoedasNumero>("moedas");
        Contador<displayDiamantesNumero>("diamantes");
        Contador<displayChavesNumero>("chaves");
        Contador<displayLevelNum>("level");
        Contador<displayLevelUPmaisUm>("proximoLevel");
        // These numbers match Registra: 6 is the shop and 7 the treasures.
        Obj("loja", null, "botaoLoja").AddComponent<mudaScene>().numeroScena = 6;
        Obj("tesouros", null, "botaoTesouros").AddComponent<mudaScene>().numeroScena = 7;
        Opcoes();
    }

    static void Mundo2()
    {
        Carregador();
        Camera();
        // Phases 4 to 6 sit at x = 40, 50 and 60. Phases 4 and 5 open scene 4 with no time limit.
        // Phase 6 is a challenge in scene 5 with tempoDesafio 60.
        for (int i = 4; i <= 6; i++)
        {
            GameObject no = Obj("fase" + i, null, "fase");
            no.transform.position = new Vector3(i * 10, 0, 0);
            Obj("medalha", no, "medalha", false);
            Obj("fundoEscuro", no, "fundoEscuro", false);
            Obj("diamante", no, "diamante");
            fase f = no.AddComponent<fase>();
            f.faseNumero = i;
            f.scenaDaFase = i < 6 ? 4 : 5;
            f.faseDesafio = i == 6;
            f.tempoDesafio = i == 6 ? 60 : 0;
        }
        Obj("jogar", null, "botaoJogar").AddComponent<playFase>();
        // The back button returns to scene 1, the first world map.
        Obj("voltar", null, "botaoVoltar").AddComponent<mudaScene>().numeroScena = 1;
    }

    static void Baralho()
    {
        Carregador();
        foreach (string nome in new[] { "fireballL1", "fireballL2", "esquivaL1", "thunderL1", "iceL1", "rockL1", "potionHp" })
        {
            GameObject entrada = Obj(nome, null, nome);
            // Each card entry gets four number children and a click handler that carries the
            // card's name, which is also its sprite.
            foreach (string n in new[] { "restante", "quantidadeTotal", "mana", "dano" }) Numero(n, entrada);
            entrada.AddComponent<clickaSetarCarta>().nomeCarta = nome;
        }
        for (int i = 0; i < 5; i++)
        {
            GameObject slot = Obj("slot" + (i + 1), null, "slot");
            slot.tag = "slot";
            // The slot number is zero-based (0 to 4) while the names run from slot1 to slot5.
            slot.AddComponent<selecoesAtuais>().numeroSlot = i;
        }
        // Only the fourth and fifth slots get locks, each marked by its own flag.
        Obj("cadeado4", null, "cadeado").AddComponent<cadeadoSlots>().quartoSlot = true;
        Obj("cadeado5", null, "cadeado").AddComponent<cadeadoSlots>().quintoSlot = true;
        Obj("listaCartas").AddComponent<listaCartas>();
        GameObject comecar = Obj("comecar", null, "botaoComecar");
        comecar.AddComponent<Animation>();
        comecar.AddComponent<StartFase>();
        Obj("limpar", null, "botaoLimpar").AddComponent<clearSelecaoCartas>();
        Obj("liberaAtaque2", null, "botaoLiberaAtaque2").AddComponent<liberaAtaque2>();
        Obj("voltar", null, "botaoVoltar").AddComponent<mudaSceneMapa>();
    }

    static void CartasPreBatalha(main m)
    {
        // Each card prefab is named by its card and drawn with its level-1 sprite. The hp card
        // uses "potionHp", the same name as its entry in Baralho.
        m.fireball = Prefab("fireball", "fireballL1");
        m.esquiva = Prefab("esquiva", "esquivaL1");
        m.ice = Prefab("ice", "iceL1");
        m.rock = Prefab("rock", "rockL1");
        m.thunder = Prefab("thunder", "thunderL1");
        m.hp = Prefab("hp", "potionHp");
    }
}
