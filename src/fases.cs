/*
 * Drives one level button on a map scene. Awake and Start compare main.jogador.fasesCompletas with
 * faseNumero to darken locked levels and to show a medal on finished ones, while special levels
 * read a PlayerPrefs flag instead. A click records the scene and camera X and saves. For an
 * unlocked level it also hides the object named fundoLevel, writes the choice into main.mainScript
 * and plays the camera parent's animation from beside the button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class fases : MonoBehaviour {

    public bool faseEspecial;
    public string faseEspecialNome;

    public int faseNumero;
    public int scenaDaFase;

    public string clima;

    public GameObject medalha;
    public GameObject cadeado;
    public GameObject fundo;
    public GameObject carta;

    public GameObject cameraPai;

    public GameObject fundoEscuro;

    public GameObject particula;


    GameObject menuFase;

    Vector3 fasePos;


    /// <summary>
    /// Static, so every level button shares the last fundoLevel found.
    /// </summary>
    static GameObject fundoLevel;


    // Use this for initialization
    void Awake()
    {
        // Levels up to one past fasesCompletas are open: with fasesCompletas 2, levels 1 to 3 are
        // playable and level 4 keeps the dark overlay.
        if (main.jogador.fasesCompletas + 1 < faseNumero)
        {
            fundoEscuro.gameObject.GetComponent < SpriteRenderer >().enabled = true;
        }
        else
        {
            Destroy(fundoEscuro.gameObject);
        }
    }


    void Start()
    {
        if (main.jogador.fasesCompletas >= faseNumero && !faseEspecial)
        {
            medalha.gameObject.GetComponent<SpriteRenderer>().enabled=true;
        }
        if (faseEspecial == true)
        {
            // GetInt returns 0 for a key that was never set, so only a stored 1 shows the medal.
            if (PlayerPrefs.GetInt(faseEspecialNome) == 1)
            {
                medalha.gameObject.GetComponent<SpriteRenderer>().enabled = true;

            }
        }
        
    }

    // Update is called once per frame
    void Update()
    {

        
    }

    void OnMouseDown()
    {
        main.jogador.mundoAtual = Application.loadedLevel;
        main.mainScript.posAtualX = gameObject.transform.position.x;
        // Saving happens before the lock check, so a click on a locked level still saves.
        main.mainScript.save();

        if (main.jogador.fasesCompletas +1 < faseNumero)
        {

        }
        else
        {
            fundoLevel = GameObject.Find("fundoLevel");
            fundoLevel.gameObject.SetActive(false);       
            

            main.mainScript.faseEspecialEscolhida = faseEspecialNome;
            main.mainScript.ehFaseEspecial =faseEspecial;
            main.mainScript.faseDesafio = false;

            Debug.Log(Camera.main.orthographicSize);
     
            fasePos = gameObject.transform.position;
            // The camera parent lands 3 units left of the button at z -111: a button at x 10 puts
            // it at x 7.
            fasePos.x -= 3;
            fasePos.z = -111;
       
            cameraPai.gameObject.transform.position = fasePos;
            

            main.mainScript.numeroFaseEscolhida = faseNumero;
            main.mainScript.faseSceneEscolhida = scenaDaFase;

            
            cameraPai.gameObject.GetComponent<Animation>().Play();

            selectFase();

           

            
        }
    }

    public void deselect()
    {

    }


    public void selectFase()
    {       

    }
}
