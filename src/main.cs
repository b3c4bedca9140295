/*
 * Holds the save data types and the persistent main object that owns the card catalog. The first
 * main instance becomes main.mainScript, survives scene loads and builds the static cartas list,
 * linking each card to its next level through fusao. It then wraps that same list in the static
 * baralho. save writes baralho and jogador to two files under Application.persistentDataPath with
 * BinaryFormatter, and load reads them back through SaveBinder, which accepts only the listed
 * types. Other code reads jogador, baralho and the selection fields on mainScript, and uses
 * retornaSprite for card art and mudaScene for scene changes behind a transition.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

using System.Runtime.Serialization.Formatters.Binary;

using System.Runtime.Serialization;

using System;

using System.IO;


/// <summary>
/// Progress and stats written to player.dat; load copies every field into the existing main.jogador
/// object rather than replacing it, so references to it stay valid.
/// </summary>
[System.Serializable]
public class PlayerData
{
    
    public int hp;
    public int mana;
    public int fasesCompletas;

    public int chaves;
    public int diamantes;
    public int moedas;

    public int exp;
    public int estrelasExp;
    public int level;

    public int highScore;

    public string nomeArma;
    public string nomeArmadura;
    public string nomePet;
    public int cartasPet;

    public int manaAdicional;
    public int hpAdicional;

    /// <summary>
    /// Scene index of the map, set from Application.loadedLevel when a level button is clicked.
    /// </summary>
    public int mundoAtual = 0;

    public string focus;

    /// <summary>
    /// load copies this into a new list rather than keeping the deserialized one.
    /// </summary>
    public List<int> diamantesFases;

}



/// <summary>
/// One card; proxima and fusao make it a node in a chain, and Awake uses fusao to point each level
/// 1 or 2 card at its next level.
/// </summary>
[System.Serializable]
public class Carta
{
    public string nome;
    public string tipo;

    public string efeito;
    public bool liberada;

    public int dano;
    public int mana;
    public int quantidade;
    /// <summary>
    /// Copies left for the current battle; resetaNumeroCartas refills it from quantidade.
    /// </summary>
    public int restantes;

    public Carta proxima;
    public Carta fusao;

    public int level;

    public string elemento;
    


    /// <summary>
    /// restantes starts equal to quantidade; level, elemento, fusao and proxima keep their defaults
    /// and are set afterwards where needed.
    /// </summary>
    public Carta(string nome1, string tipo1, string efeito1, int dano1, int mana1, int quant, bool liberou)
    {
        nome = nome1;
        tipo = tipo1;
        efeito = efeito1;
        dano = dano1;
        mana = mana1;
        quantidade = quant;
        restantes = quantidade;
        liberada = liberou;
    }

    public void chama()
    {
        Debug.Log(nome);
    }

    /// <summary>
    /// Clears name, text, cost, damage and the proxima link, but leaves quantidade, restantes,
    /// level, elemento and fusao as they were.
    /// </summary>
    public void esvaziaCarta()
    {
        nome = string.Empty;
        tipo = string.Empty;
        efeito = string.Empty;
        dano = 0;
        mana = 0;
        proxima = null;
        liberada = false;


    }

    public void evolucao()
    {
        
    }
}

public class main : MonoBehaviour
{

    /// <summary>
    /// Saved to playerInfo.dat. Awake passes the cartas list itself, so cartasEscolhidas and
    /// main.cartas are one list until load replaces both with the saved one.
    /// </summary>
    [System.Serializable]
    public class BaralhoCartas
    {
        public List<Carta> cartasEscolhidas;

        /// <summary>
        /// The constructor always overwrites this default of 5 with its slots argument.
        /// </summary>
        public int quantidadeSlotsLiberados = 5;

        public BaralhoCartas(int slots, List<Carta> escolhidas)
        {
            quantidadeSlotsLiberados = slots;

            cartasEscolhidas = escolhidas;
        }
    }

    /// <summary>
    /// Resolves each type named in the saved stream and lets through only the save classes, their
    /// lists and the int and Carta arrays. Any other name, or one Type.GetType cannot resolve and
    /// so returns null for, throws SerializationException and stops Deserialize.
    /// </summary>
    class SaveBinder : SerializationBinder
    {
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            System.Type tipo = System.Type.GetType(typeName + ", " + assemblyName);

            if (tipo == typeof(BaralhoCartas) || tipo == typeof(Carta) || tipo == typeof(PlayerData)
                || tipo == typeof(List<Carta>) || tipo == typeof(List<int>) || tipo == typeof(Carta[]) || tipo == typeof(int[]))
            {
                return tipo;
            }

            throw new SerializationException("tipo nao permitido no save: " + typeName);
        }
    }

    /// <summary>
    /// Static and created when the class loads, so it exists before any main instance and outlives
    /// scene changes.
    /// </summary>
    public static PlayerData jogador = new PlayerData();



    public int numeroSlots;

    public GameObject menuStartFase;
    

    public int contadorAds=0;

    public string faseEspecialEscolhida;

    public bool faseDesafio;
    public int tempoFaseDesafio;


    public GameObject faseEscolhida;

    public string climaFaseEscolhida;
    public string climaAtual;
    public int faseSceneEscolhida;

    public int tempoFinalFase;

    public Sprite ataque1;
    public GameObject ataque1Pref;
    public Sprite ataque2;
    public GameObject ataque2Pref;

    
    public Sprite ataque3;
    public GameObject ataque3Pref;

    public Sprite esquiva1;
    public GameObject esquiva1Pref;

    public Sprite defesa1;
    public GameObject defesa1Pref;

    public Sprite thunder1;
    public GameObject thunder1Pref;
    public GameObject thunder3Pref;

    public Sprite ice1;
    public GameObject ice1Pref;
    public GameObject ice2Pref;
    public GameObject ice3Pref;

    public Sprite rock1;
    public GameObject rock1Pref;
    public GameObject rock2Pref;
    public GameObject rock3Pref;


    public Sprite potionHp;
    public GameObject potionHpPref;

    public Sprite potionSp;
    public GameObject potionSpPref;

    


    public static BaralhoCartas baralho;

    

    public static List<Carta> cartasAtuais;
    public static List<Carta> cartasSelecionadas;
    public static List<Carta> cartas;



    /// <summary>
    /// The one surviving main, set by inicializa.
    /// </summary>
    public static main mainScript;

    public GameObject yourTurnAnim;
    public GameObject enemyTurnAnim;

    public int numeroFaseEscolhida;
    public bool ehFaseEspecial;

    public GameObject transicaoPref;


    public int hpResults;
    public int manaResults;
    public int criticalResults;
    public int blockResults;
    public int raioResults;

    public int moedasAdquiridas;

    public float posAtualX;

    public GameObject escudoItemPref;


    /// <summary>
    /// Header only groups the following fields under a label in the Inspector.
    /// </summary>
    [Header ("cartasPreBatalha")]
    public GameObject fireball;
    public GameObject esquiva;
    public GameObject ice;
    public GameObject rock;
    public GameObject thunder;
    public GameObject hp;




    /// <summary>
    /// Only the first main sets up the static card lists and baralho; a later copy is destroyed by
    /// inicializa and leaves them as they are.
    /// </summary>
    void Awake()
    {
        // The int overload of Random.Range excludes its upper bound, so this is 1 to 9.
        contadorAds = UnityEngine.Random.Range(1, 10);

        // diamantesFases starts empty with the first main, before any load.
        if (mainScript == null) jogador.diamantesFases = new List<int>();

        // inicializa must run first: it sets mainScript on the first instance, and the check below
        // then stops any duplicate from rebuilding the shared lists.
        inicializa();
        if (mainScript != this) return;

        cartasAtuais = new List<Carta>();
        cartasSelecionadas = new List<Carta>();
        cartas = new List<Carta>();


        // Arguments are name, type, effect text, damage, mana cost, owned count and unlocked flag;
        // only fireballL1, esquivaL1 and potionHp start with one copy.
        cartas.Add(new Carta("fireballL1", "ataque", "causa dano num unico inimigo", 20, 5, 1, true));
        cartas[cartas.Count - 1].level = 1;

        cartas.Add(new Carta("fireballL2", "ataque", "causa dano moderado num unico inimigo", 10, 10, 0, false));
        cartas[cartas.Count - 1].level = 2;
        // Count - 2 is the card added just before, so after fireballL2 goes in at index 1,
        // fireballL1 at index 0 gets fusao pointing to it.
        cartas[cartas.Count-2].fusao= cartas[cartas.Count - 1];

        cartas.Add(new Carta("fireballL3", "ataque", "causa dano alto num unico inimigo", 20, 10, 0, false));
        cartas[cartas.Count - 1].level = 3;
        cartas[cartas.Count-2].fusao = cartas[cartas.Count - 1];
        

        cartas.Add(new Carta("esquivaL1", "defesa", "pula para desviar dos tiros inimigos", 0, 10, 1, true));
        cartas[cartas.Count - 1].level = 1;

        cartas.Add(new Carta("esquivaL2", "defesa", "pula para desviar dos tiros inimigos", 0, 20, 0, true));
        cartas[cartas.Count - 1].level = 2;
        cartas[cartas.Count - 2].fusao = cartas[cartas.Count - 1];

        cartas.Add(new Carta("esquivaL3", "defesa", "pula para desviar dos tiros inimigos", 0, 35, 0, true));
        cartas[cartas.Count - 1].level = 3;
        cartas[cartas.Count - 2].fusao = cartas[cartas.Count - 1];

        cartas.Add(new Carta("defesaL1", "defesa", "cria um escudo temporario contra os tiros inimigos", 0, 6, 0, true));
        cartas[cartas.Count - 1].level = 1;

        cartas.Add(new Carta("thunderL1", "ataque", "dano raio", 10, 8, 0, true));
        cartas[cartas.Count - 1].level = 1;

        cartas.Add(new Carta("thunderL2", "ataque", "dano raio", 9, 8, 0, true));
        cartas[cartas.Count - 1].level = 2;
        cartas[cartas.Count - 2].fusao = cartas[cartas.Count - 1];

        cartas.Add(new Carta("thunderL3", "ataque", "dano raio", 20, 3, 0, true));
        cartas[cartas.Count - 1].level = 3;
        cartas[cartas.Count - 2].fusao = cartas[cartas.Count - 1];

        cartas.Add(new Carta("iceL1", "ataque", "dano gelo", 10, 5, 0, true));
        cartas[cartas.Count - 1].level = 1;


        cartas.Add(new Carta("iceL2", "ataque", "dano gelo", 3, 10, 0, true));
        cartas[cartas.Count - 1].level = 2;
        cartas[cartas.Count - 2].fusao = cartas[cartas.Count - 1];



        cartas.Add(new Carta("iceL3", "ataque", "dano gelo", 20, 10, 0, true));
        cartas[cartas.Count - 1].level = 3;
        cartas[cartas.Count - 2].fusao = cartas[cartas.Count - 1];

        cartas.Add(new Carta("rockL1", "ataque", "dano terra", 10, 2, 0, true));
        cartas[cartas.Count - 1].level = 1;


        cartas.Add(new Carta("rockL2", "ataque", "dano terra", 20, 1, 0, true));
        cartas[cartas.Count - 1].level = 2;
        cartas[cartas.Count - 2].fusao = cartas[cartas.Count - 1];



        cartas.Add(new Carta("rockL3", "ataque", "dano terra", 25, 0, 0, true));
        cartas[cartas.Count - 1].level = 3;
        cartas[cartas.Count - 2].fusao = cartas[cartas.Count - 1];

        cartas.Add(new Carta("potionHp", "item", "cura", 0, 15, 1, true));
        cartas[cartas.Count - 1].level = 1;

        cartas.Add(new Carta("potionSp", "item", "cura sp", 0, 15, 0, true));
        cartas[cartas.Count - 1].level = 1;


        resetaNumeroCartas();

        // The deck wraps the same cartas list, not a copy, with numeroSlots set in the Inspector.
        baralho = new BaralhoCartas(numeroSlots, cartas);
    }

    // Use this for initialization
    void Start()
    {
        // Unity's Social API signs in the local user asynchronously; the callback only logs the
        // outcome.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Debug.Log("autenticou GooglePlayGames");
            }
            else
            {

                Debug.Log("falha login");
            }
        });

    }




    // Update is called once per frame
    void Update()
    {

    }

    public static Carta clone(Carta original)
    {
        // Copies fields into a new Carta: restantes is reset to quantidade by the constructor,
        // proxima stays null, and fusao still points at the shared next-level card.
        return new Carta(original.nome, original.tipo,original.efeito, original.dano, original.mana, original.quantidade, original.liberada) { level = original.level, elemento= original.elemento, fusao=original.fusao };
    }

    void inicializa()
    {
        if (mainScript == null)
        {
            mainScript = this;
        }
        else
        {
            // A duplicate is destroyed at the end of the frame; its Awake sees mainScript != this
            // and returns before touching the static lists.
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject); //pra nao zerar quando rolar loadlevel
    }

    public void save()
    {
        BinaryFormatter formatter = new BinaryFormatter();
        // File.Create overwrites any earlier save. baralho and jogador go to separate files, so
        // load handles each one on its own, and a missing file leaves the current data as it is.
        FileStream saveFile = File.Create(Application.persistentDataPath + "/playerInfo.dat");

        formatter.Serialize(saveFile, baralho);
        saveFile.Close();

        BinaryFormatter formatter1 = new BinaryFormatter();
        FileStream saveFile1 = File.Create(Application.persistentDataPath + "/player.dat");

        formatter1.Serialize(saveFile1, jogador);
        saveFile1.Close();


    }

    public void load()
    {
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // The binder limits which types Deserialize may create; see SaveBinder.
            formatter.Binder = new SaveBinder();
            using FileStream saveFile = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Open);

            BaralhoCartas save = (BaralhoCartas)formatter.Deserialize(saveFile);
            // Values are copied into the existing baralho, and cartas is pointed at the same
            // loaded list, so deck and catalog stay one list as they are after Awake.
            baralho.quantidadeSlotsLiberados = save.quantidadeSlotsLiberados;
            baralho.cartasEscolhidas = save.cartasEscolhidas;

            cartas = save.cartasEscolhidas;

            saveFile.Close();
        }

        if (File.Exists(Application.persistentDataPath + "/player.dat"))
        {
            BinaryFormatter formatter1 = new BinaryFormatter();
            formatter1.Binder = new SaveBinder();
            using FileStream saveFile1 = File.Open(Application.persistentDataPath + "/player.dat", FileMode.Open);

            PlayerData save1 = (PlayerData)formatter1.Deserialize(saveFile1);
            jogador.chaves = save1.chaves;
            jogador.diamantes = save1.diamantes;
            jogador.hp = save1.hp;
            jogador.mana = save1.mana;
            jogador.fasesCompletas = save1.fasesCompletas;

            jogador.moedas = save1.moedas;
            jogador.exp = save1.exp;
            jogador.estrelasExp = save1.estrelasExp;
            jogador.level = save1.level;
            jogador.highScore = save1.highScore;

            jogador.nomeArma = save1.nomeArma;
            jogador.nomeArmadura = save1.nomeArmadura;
            jogador.nomePet = save1.nomePet;
            jogador.cartasPet = save1.cartasPet;

            jogador.manaAdicional = save1.manaAdicional;
            jogador.hpAdicional = save1.hpAdicional;
            jogador.mundoAtual = save1.mundoAtual;

            jogador.focus = save1.focus;

            // A new List is built from the saved one; if the save holds null here, this
            // constructor throws ArgumentNullException.
            jogador.diamantesFases = new List<int>(save1.diamantesFases);
            saveFile1.Close();

            
        }




    }

    /// <summary>
    /// Refills every card's remaining count from its owned count, so quantidade 2 gives restantes
    /// 2; it reads the static list, so call it after building or replacing cartas.
    /// </summary>
    public static void resetaNumeroCartas()
    {
        foreach (Carta carta in cartas)
        {
            carta.restantes = carta.quantidade;
        }
    }

    public Sprite retornaSprite(Carta carta)
    {
        // All levels of a family share one sprite. defesaL2 has a case though Awake builds no such
        // card, and names with no case, an empty name included, return null.
        switch (carta.nome)
        {
            case "fireballL1":
                return ataque1;


            case "fireballL2":
            case "fireballL3":
                return ataque1;


            case "defesaL1":
                return defesa1;

            case "defesaL2":
                return defesa1;


            case "esquivaL1":
                return esquiva1;


            case "esquivaL2":
            case "esquivaL3":
                return esquiva1;


            case "thunderL1":
                return thunder1;


            case "thunderL2":
                return thunder1;


            case "thunderL3":
                return thunder1;


            case "iceL1":
                return ice1;


            case "iceL2":
                return ice1;


            case "iceL3":
                return ice1;


            case "rockL1":
                return rock1;


            case "rockL2":
                return rock1;


            case "rockL3":
                return rock1;


            case "potionHp":
                return potionHp;


            case "potionSp":
                return potionSp;


            default:
                return null;
        }
    }


    /// <summary>
    /// The transition prefab gets 0.55 seconds on screen before the scene at build index num loads.
    /// </summary>
    IEnumerator mudaSceneRoutine(int num)
    {
        Instantiate(transicaoPref);
        yield return new WaitForSeconds(0.55f);
        Application.LoadLevel(num);
    }

    public void mudaScene(int num)
    {
        // StartCoroutine by name passes num as the single argument to mudaSceneRoutine.
        StartCoroutine("mudaSceneRoutine", num);
    }
}
