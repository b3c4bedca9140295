using UnityEngine;

/// <summary>
/// Stage button on the world map. It shows the locked, medal and diamond states and starts the
/// stage when clicked.
/// </summary>
public class fase : MonoBehaviour {
    //numero que representa a fase
    public int faseNumero;
    //a fase que o personagem vai, se é uma fase de interior ou exterior
    public int scenaDaFase;
    public bool faseDesafio;
    public int tempoDesafio;
    private GameObject medalha;
    private GameObject diamante;
    private GameObject cameraPai;
    private GameObject escureceFase;
    private GameObject menuFase;
    private Vector3 fasePos;
    /// <summary>
    /// Static, so the reference is shared by every stage button.
    /// </summary>
    private static GameObject fundoLevel;
    private bool flag;

    void Awake()
    {
        //pega os objetos, depois ve se esta trancada, se o jogador ja pegou o diamante, se ele ja passou de fase
        pegaObjetos();
        // pegaObjetos must run first, because the checks after it use the child objects it finds.
        flag = faseTrancada();
        jaPassouFase();
        pegouDiamante();
    }
    void Start()
    {

    }

    void Update()
    {
      
    }
    void OnMouseDown()
    {
        //verifica se e fase de desafio
        if (faseDesafio)
        {
            main.mainScript.faseDesafio = true;
            main.mainScript.tempoFaseDesafio = tempoDesafio;
        }
        else
        {
            main.mainScript.faseDesafio = false;
        }
        // The world and X position are saved even for a locked stage, because the save happens
        // before the lock check.
        main.mainScript.ehFaseEspecial = false;
        //salva a posicao X e a fase atual do mundo, para quando o jogador aperta o botao de voltar fasesele ir na posicao certa 
        main.jogador.mundoAtual = Application.loadedLevel;
        main.mainScript.posAtualX = gameObject.transform.position.x;
        main.mainScript.save();
        //ver se a fase esta trancada se estiver nao faz nada
        if (faseTrancada())
        {
        }
        else
        {
            //faz a cameraPai ir pegar as informacoes e desativa o fundo do level
            cameraPai = GameObject.Find("cameraPai");
            fundoLevel = GameObject.Find("fundoLevel");
            fundoLevel.gameObject.SetActive(false);
            fasePos = gameObject.transform.position;
            // The camera is placed 3 units left of the stage button, at z -111.
            fasePos.x = fasePos.x - 3;
            fasePos.z = -111;
            cameraPai.gameObject.transform.position = fasePos;
            //altera o numero da fase e a scena em que vai carregar
            main.mainScript.numeroFaseEscolhida = faseNumero;
            // These choices are read elsewhere when the stage scene is loaded.
            main.mainScript.faseSceneEscolhida = scenaDaFase;
            //a camera roda a animacao da tela de level
            cameraPai.gameObject.GetComponent<Animation>().Play();
        }
    }
    //verifica se a fase esta trancada
    public bool faseTrancada()
    {
        // A stage is open when it is at most one past the completed count. With 3 completed, stage
        // 4 is open and stage 5 is locked. The darkening sprite is updated as a side effect.
        if (main.jogador.fasesCompletas+1 < faseNumero)
        {
            escureceFase.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            return true;
        }
        else
        {
            escureceFase.gameObject.GetComponent<SpriteRenderer>().enabled = false; 
            return false;
        }

    }
    //ativa ou desativa o visual na UI de acordo se ja passou de fase e se pegou o diamante
    public void jaPassouFase()
    {
        // The medal is only switched on here and is never hidden.
        if(main.jogador.fasesCompletas >= faseNumero)
        {
            medalha.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
    }
    public void pegaObjetos()
    {
        // Each child must exist under these exact names. A missing one makes FindChild return
        // null, and then .gameObject throws.
        medalha = transform.FindChild("medalha").gameObject;
        escureceFase = transform.FindChild("fundoEscuro").gameObject;
        diamante = transform.FindChild("diamante").gameObject;
    }
    public void pegouDiamante()
    {
        // Nothing changes while diamantesFases is null. Otherwise faseNumero must be a valid
        // index.
        if (main.jogador.diamantesFases != null)
        {
            if (main.jogador.diamantesFases[faseNumero] == 1)
            {
                diamante.gameObject.SetActive(true);
            }
            else
            {
                diamante.gameObject.SetActive(false);
            }
        }
    }
}
