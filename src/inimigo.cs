/*
 * Holds an enemy's combat state and its on-screen indicators. FixedUpdate handles death once,
 * toggles the hp and sword displays from flags on mainB, and spawns a damage popup whenever hp
 * drops below the last recorded value. Sword sprites in spadas show how many attacks remain:
 * reiniciaEspadas turns them on one by one and apagaEspadas turns one off per shot
 * golpes_pernilongo fires. Clicking the enemy makes it mainB's target. inimigoAtaca forwards
 * ataqueNormal to whatever component on the object receives it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class inimigo : MonoBehaviour {

    public string nome;
    public GameObject ObjetoSprite;
    public GameObject prefMorte;

    public int pontoFraco;
    private int hpMax;

    GameObject mortePref;

    public int hp;
    public int mana;

    public GameObject colider;

    public int quantidadeAtaques;
    public int ataquesRealizados;

    public bool jaAtacou;
    public bool taVivo=true;

    public Component golpes;

    public bool terminouFase;

    public float expisicaoPontoFraco;

    public GameObject[] spadas;

    public GameObject hpObjeto;
    public GameObject espadasObjeto;


    GameObject clone;
    public GameObject danoInimigoPref;
    int hpAtual;




    void Awake()
    {
        // The first child is taken as the collider object, so child order in the prefab matters;
        // hpAtual snapshots the starting hp for the damage popup.
        colider =gameObject.transform.GetChild(0).gameObject;
        hpAtual = hp;
        
    }

	// Use this for initialization
	void Start () {

        StartCoroutine("reiniciaEspadas", quantidadeAtaques);
        
    }
	
    void FixedUpdate()
    {
        // taVivo guards this block so rewards and counters change only once, even though Destroy
        // only takes effect at the end of the frame.
        if (hp <= 0 && taVivo == true)
        {
            taVivo = false;
            main.jogador.cartasPet++;

            Instantiate(mainB.mainBscript.morteAnimPref, gameObject.transform.position, Quaternion.identity);
            mainB.quantidadeInimigos--;

            Instantiate(mainB.mainBscript.flashPref);
            // Spawns one pickup per point of mana, so an enemy with mana 4 drops 4.
            while (mana > 0)
            {
                Instantiate(mainB.mainBscript.manaPref, gameObject.transform.position, Quaternion.identity);
                mana--;
            }
            Destroy(gameObject);           
        }

        if (mainB.showHp == true)
        {
            hpObjeto.SetActive(true);
        }
        else
        {
            hpObjeto.SetActive(false);
        }
        if (mainB.showAt == true)
        {
            espadasObjeto.SetActive(true);
        }
        else
        {
            espadasObjeto.SetActive(false);
        }
        


        // This still runs on the death step because Destroy is deferred, so the killing hit also
        // gets a popup. A drop from 30 to 22 spawns a popup with quantidade 8.
        if(hp<hpAtual)
        {
            clone = Instantiate(danoInimigoPref, gameObject.transform.position, Quaternion.identity) as GameObject;
            clone.gameObject.GetComponent<danoInimigo>().quantidade = hpAtual - hp;
            hpAtual = hp;
        }

    }

    public void inimigoAtaca()
    {
        gameObject.SendMessage("ataqueNormal");
    }
	

    void OnMouseDown()
    {
        mainB.alvo = gameObject;
    }

   public void trocaPontoFraco()
    {
        pontoFraco++;

        // Cycles through 0, 1 and 2: from 2 the increment gives 3, which wraps to 0.
        if (pontoFraco > 2)
        {
            pontoFraco = 0;
        }
    }


    IEnumerator reiniciaEspadas(int ataques)
    {
        // With ataques 3, spadas 0, 1 and 2 appear at 0, 0.3 and 0.6 seconds; values above 5 show
        // all five.
        if (ataques > 0)
        {
            spadas[0].gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        yield return new WaitForSeconds(0.3f);

        if (ataques > 1)
        {
            spadas[1].gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        yield return new WaitForSeconds(0.3f);

        if (ataques > 2)
        {
            spadas[2].gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        yield return new WaitForSeconds(0.3f);

        if (ataques > 3)
        {
            spadas[3].gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        yield return new WaitForSeconds(0.3f);

        if (ataques > 4)
        {
            spadas[4].gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }


    }

    public void apagaEspadas(int ataque)
    {
        // Hides sword number ataque minus 1, matching the running count sent after each shot;
        // values outside 1 to 5 do nothing.
        if (ataque == 1)
        {
            spadas[0].gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }

        if (ataque == 2)
        {
            spadas[1].gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }

        if (ataque == 3)
        {
            spadas[2].gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }

        if (ataque == 4)
        {
            spadas[3].gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (ataque == 5)
        {
            spadas[4].gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
    }

    public void chamaReiniciaEspadas(int ataques)
    {
        StartCoroutine("reiniciaEspadas", ataques);
    }


    public void procuraEspadasObj()
    {
        // Writes into existing slots, so spadas needs at least five entries before this runs.
        spadas[0] = transform.FindChild("sword").gameObject;
        spadas[1] = transform.FindChild("sword (1)").gameObject;
        spadas[2] = transform.FindChild("sword (2)").gameObject;
        spadas[3] = transform.FindChild("sword (3)").gameObject;
        spadas[4] = transform.FindChild("sword (4)").gameObject;

    }
}
