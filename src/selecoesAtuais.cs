/*
 * Shows the card chosen for one slot. At start, numeroSlot picks a fixed position for this slot.
 * Each physics step, once main.cartasSelecionadas has an entry for this slot and nothing is shown
 * yet, a copy of the matching card prefab from main.mainScript is placed there and rescaled.
 */
using UnityEngine;

public class selecoesAtuais : MonoBehaviour {

	public int numeroSlot;
	GameObject cartaObj;
	Vector3 pos;
	// Use this for initialization
	void Start () {
		posicaoCarta ();
	}
	
	void FixedUpdate () {
		// The count must exceed numeroSlot so that the index read in instanciaCarta exists; slot
		// 2, for example, waits for three selections.
		if(main.cartasSelecionadas.Count > numeroSlot)
		{
			if(cartaObj == null)
			{
				instanciaCarta();
			}
		}
	}

	void OnMouseDown()
	{

	}

	public void instanciaCarta()
	{
		// fireballL2 shows the fireball's art as fireballL1 does. Names not listed here leave the
		// slot empty, and since cartaObj stays null the switch runs again every physics step.
		switch(main.cartasSelecionadas[numeroSlot].nome)
		{
				case("fireballL1"):
				case("fireballL2"):
				cartaObj = Instantiate(main.mainScript.fireball, pos, Quaternion.identity) as GameObject;
				normalizaCarta();
				break;
				
			case("esquivaL1"):
				cartaObj = Instantiate(main.mainScript.esquiva, pos, Quaternion.identity) as GameObject;
				normalizaCarta();
				break;

			case("potionHp"):
				cartaObj = Instantiate(main.mainScript.hp, pos, Quaternion.identity) as GameObject;
				normalizaCarta();
				break;
			case("iceL1"):
				cartaObj = Instantiate(main.mainScript.ice, pos, Quaternion.identity) as GameObject;
				normalizaCarta();
				break;
			case("rockL1"):
				cartaObj = Instantiate(main.mainScript.rock, pos, Quaternion.identity) as GameObject;
				normalizaCarta();
				break;
			case("thunderL1"):
				cartaObj = Instantiate(main.mainScript.thunder, pos, Quaternion.identity) as GameObject;
				normalizaCarta();
				break;
		}
	}
	public void posicaoCarta()
	{

		// Slots 0 to 4 sit at one height, with x stepping by 2.95; any other number leaves pos at
		// zero.
		switch(numeroSlot)
		{
			case(0):
				pos = new Vector3(-8.43f, 6.17f, -9f);
		break;
			case(1):
				pos = new Vector3(-5.48f, 6.17f, -9f);
		break;
			case(2):
				pos = new Vector3(-2.53f, 6.17f, -9f);
    
		break;
			case(3):
				pos = new Vector3(0.42f, 6.17f, -9f);
    
		break;
			case(4):
				pos = new Vector3(3.37f, 6.17f, -9f);
    
		break;
		}

	}

	public void normalizaCarta()
	{
		// Every card gets this same fixed scale, whatever its prefab's own scale.
		cartaObj.gameObject.transform.localScale = new Vector3(0.628f,0.774f,1.85f);
	}
}
