/*
 * Runs one shop panel for a single item: a weapon, an armour or a pet, chosen by the inspector
 * flags. Awake fills the number displays from the prices and bonuses. It then reads the item's
 * PlayerPrefs ownership flag and shows either the price buttons or the equip button, and marks the
 * item equipped when it matches the player's current one. verificaLock runs last and can hide all
 * of that. The buy methods take currency, set the ownership flag to 1, switch the panel to the
 * owned state and save; equipa writes the item into main.jogador and saves.
 */
using UnityEngine;
public class compraItem : MonoBehaviour {
	
    [Header("Isto e uma arma")]
    public bool arma;
    public string nomeArma;
    [Header("Isto e uma roupa")]
    public bool armadura;
    public string nomeArmadura;
    public string nomeFocus;
    [Header("Isto e um Pet")]
    public bool pet;
    public string nomePet;
    [Header("Precos")]
    public int precoMoedas;
    public int precoDiamantes;
    public int manaAdicional;
    public int hpAdicional;
    public int levelLibera;
    [Header("Objetos")]
    public GameObject precoMoedasObj;
    public GameObject precoDiamantesObj;
    public GameObject numeroMoedas;
    public GameObject numeroDiamantes;
    public GameObject equipar;
    public GameObject equipado;
    public GameObject manaNum;
    public GameObject hpNum;
    public GameObject lockObj;
    public GameObject lockNum;


	void Awake ()
	{
        //altera os valores do painel
        manaNum.gameObject.GetComponent<numeroAutomatico>().numero = manaAdicional;
        hpNum.gameObject.GetComponent<numeroAutomatico>().numero = hpAdicional;
        numeroMoedas.gameObject.GetComponent<numeroAutomatico>().numero = precoMoedas;
        numeroDiamantes.gameObject.GetComponent<numeroAutomatico>().numero = precoDiamantes;
        //verifica se o jogador tem o item, se tiver, o painel aper
        if (arma)
        {
            // GetInt returns 0 for a key never set, so an item never bought falls to naoTemItem;
            // only a stored 1 counts as owned.
            if (PlayerPrefs.GetInt(nomeArma) == 1)
            {
                jaTemItem();
                if(main.jogador.nomeArma == nomeArma)
                {
                    equipaItem();
                }
            }
            else
            {
                naoTemItem();
            }
        }
        // The three flag checks are independent ifs rather than else-ifs, so a panel with several
        // flags set runs every matching block.
        if (armadura)
        {
            if (PlayerPrefs.GetInt(nomeArmadura) == 1)
            {
                jaTemItem();
                if(main.jogador.nomeArmadura == nomeArmadura)
                {
                    equipaItem();
                }
            }
            else
            {
                naoTemItem();
            }
        }
        if (pet)
        {
            if (PlayerPrefs.GetInt(nomePet) == 1)
            {
                jaTemItem();
                if(main.jogador.nomePet == nomePet)
                {
                    equipaItem();
                }
            }
            else
            {
                naoTemItem();
            }
        }
        // Called after the ownership checks so a level lock hides the prices, equip and equipped
        // objects even for an owned item.
        verificaLock();
	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	//botao de equipar
	public void equipa()
	{
        //grava o que foi comprado
        equipado.gameObject.SetActive(true);
        equipar.gameObject.SetActive(false);
        // Only a weapon carries the hp and mana bonuses and only armour sets focus; a pet changes
        // just its name.
        if (arma)
        {
            main.jogador.nomeArma = nomeArma;
            main.jogador.hpAdicional = hpAdicional;
            main.jogador.manaAdicional = manaAdicional;
        }
        if (armadura)
        {
            main.jogador.nomeArmadura = nomeArmadura;
            main.jogador.focus = nomeFocus;
        }
        if (pet)
        {
            main.jogador.nomePet = nomePet;
        }
        // Saving here persists the new equipment; the ownership flags themselves were already
        // written to PlayerPrefs when bought.
        main.mainScript.save();

    }

    //compra com diamantes
    public void compraComDiamantes()
    {
        // Uses >= so an exact balance buys: 5 diamonds at price 5 leaves 0. A short balance does
        // nothing and gives no feedback.
        if(main.jogador.diamantes >= precoDiamantes)
        {
            
            main.jogador.diamantes -= precoDiamantes;
            if (arma)
            {
                PlayerPrefs.SetInt(nomeArma,1);
            }
            if (armadura)
            {
                PlayerPrefs.SetInt(nomeArmadura, 1);
            }
            if (pet)
            {
                PlayerPrefs.SetInt(nomePet, 1);
            }
            jaTemItem();
            main.mainScript.save();
        }
    }
    //compra com moedas
    public void compraComGold()
    {
        // Pets are paid in cartasPet, not coins, though the amount still comes from precoMoedas.
        if (pet)
        {
            if (main.jogador.cartasPet >= precoMoedas)
            {
                main.jogador.cartasPet -= precoMoedas;
                PlayerPrefs.SetInt(nomePet, 1);
                jaTemItem();
                main.mainScript.save();
            }
        }
        else
        {
            if (main.jogador.moedas >= precoMoedas)
            {

                main.jogador.moedas -= precoMoedas;
                if (arma)
                {
                    PlayerPrefs.SetInt(nomeArma, 1);
                }
                if (armadura)
                {
                    PlayerPrefs.SetInt(nomeArmadura, 1);
                }

                jaTemItem();
                main.mainScript.save();
            }
        }
    }
    //funcoes para compra, verifica se tem o item desse painel
    private void jaTemItem()
    {
        // Hides both prices and shows the equip button, but leaves equipado untouched.
        precoMoedasObj.gameObject.SetActive(false);
        precoDiamantesObj.gameObject.SetActive(false);
        equipar.gameObject.SetActive(true);
    }
    private void verificaLock()
    {
        // Unlocked when level >= levelLibera. For example, at level 3 with levelLibera 5 the lock
        // shows, lockNum displays 5 and every button is hidden.
        if(main.jogador.level >= levelLibera)
        {
            lockObj.gameObject.SetActive(false);
        }
        else
        {
            lockObj.gameObject.SetActive(true);
            precoMoedasObj.gameObject.SetActive(false);
            precoDiamantesObj.gameObject.SetActive(false);
            equipar.gameObject.SetActive(false);
            equipado.gameObject.SetActive(false);
            lockNum.gameObject.GetComponent<numeroAutomatico>().numero = levelLibera;
        }
    }
    private void equipaItem()
    {
        equipado.gameObject.SetActive(true);
        equipar.gameObject.SetActive(false);
    }
    private void naoTemItem()
    {
        // Only turns the prices on; the equip objects keep whatever state they already had.
        precoMoedasObj.gameObject.SetActive(true);
        precoDiamantesObj.gameObject.SetActive(true);
    }
}
