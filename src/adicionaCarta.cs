/*
 * Grants rewards when the object starts. It unlocks one more card slot, up to five, and raises the
 * count of each card its flags select in main.baralho.cartasEscolhidas. It then saves.
 */
using UnityEngine;

public class adicionaCarta : MonoBehaviour {

	public bool bolaDeFogoESlot;
	public bool thunder;
	public bool thunderESlot;
	public bool ice;
	public bool rock;
	public bool potion;

	// Use this for initialization
	void Start () {
		// The cap keeps the unlocked slot count at most 5, so a count of 4 becomes 5 and a count
		// of 5 stays.
		if(main.baralho.quantidadeSlotsLiberados <5)
		{
			main.baralho.quantidadeSlotsLiberados ++;
		}
		if(bolaDeFogoESlot == true)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID",100, (bool success) => {
				// handle success or failure
				if(success){
					Debug.Log("liberou achiev");
				}else{
					Debug.Log(" nao liberou achiev");
				}
			});

			main.baralho.cartasEscolhidas[0].quantidade ++;
		}
		if(thunder == true)
		{
			main.baralho.cartasEscolhidas[7].quantidade +=1;
		}
		// Both thunder and thunderESlot add to entry 7, so with both set that card gains 2.
		if(thunderESlot == true)
		{
			main.baralho.cartasEscolhidas[7].quantidade +=1;
		}
		if(ice == true)
		{
			main.baralho.cartasEscolhidas[10].quantidade ++;
		}
		if(potion == true)
		{
			main.baralho.cartasEscolhidas[16].quantidade ++;
		}
		if(rock == true)
		{
			main.baralho.cartasEscolhidas[13].quantidade ++;
		}
		main.mainScript.save ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
