/*
 * Lock icon for slot 4 or 5: it hides its sprite once main.baralho.quantidadeSlotsLiberados
 * reaches that slot number and never shows it again.
 */
using UnityEngine;

public class cadeadoSlots : MonoBehaviour {
	public bool quartoSlot;
	public bool quintoSlot;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
				if (quartoSlot == true && main.baralho.quantidadeSlotsLiberados >= 4) {
						GetComponent<SpriteRenderer> ().enabled = false;
				}
				if (quintoSlot == true  && main.baralho.quantidadeSlotsLiberados >= 5) {
						GetComponent<SpriteRenderer> ().enabled = false;
				}
		}
}
