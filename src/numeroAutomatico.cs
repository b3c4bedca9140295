/*
 * Shows an integer of up to five digits, using one digit sprite per object. objetos is ordered
 * left to right, and vetor holds the sprites for 0 to 9. Start draws numero once. FixedUpdate
 * redraws it whenever it differs from the cached aux, and ignores negative values. Leading zero
 * digits are hidden by disabling their renderers, except the rightmost one.
 */
using UnityEngine;

public class numeroAutomatico : MonoBehaviour {

	public int numero;
	public int aux;
	public Sprite[] vetor;
	// 0 ao 9.
	public GameObject[] objetos; // da esquerda pra direita.
	// Use this for initialization
	void Start () {
		aux = numero;
		if(numero<10000){
			objetos[0].gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}else{
			objetos[0].gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}
		if(numero<1000){
			objetos[1].gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}else{
			objetos[1].gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}
		if(numero<100){
			objetos[2].gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}else{
			objetos[2].gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}
		if(numero<10){
			objetos[3].gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}else{
			objetos[3].gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}
		// Each position picks its digit with modulo and division. For 4072 the objects get 0, 4,
		// 0, 7 and 2 from left to right, and the leftmost is hidden because 4072 is below 10000.
		objetos[4].gameObject.GetComponent<SpriteRenderer>().sprite = vetor[numero%10];
		objetos[3].gameObject.GetComponent<SpriteRenderer>().sprite = vetor[(numero%100)/10];
		objetos[2].gameObject.GetComponent<SpriteRenderer>().sprite = vetor[(numero%1000)/100];
		objetos[1].gameObject.GetComponent<SpriteRenderer>().sprite = vetor[(numero%10000)/1000];
		// numero must stay below 100000, so that this index stays within vetor's ten sprites.
		objetos[0].gameObject.GetComponent<SpriteRenderer>().sprite = vetor[numero/10000];



	}
	
	void FixedUpdate () {
		// When a negative value is skipped, aux is not updated, so the display keeps showing the
		// last non-negative value.
		if(aux!=numero && numero>=0){
			aux = numero;
			if(numero<10000){
				objetos[0].gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}else{
				objetos[0].gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
			if(numero<1000){
				objetos[1].gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}else{
				objetos[1].gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
			if(numero<100){
				objetos[2].gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}else{
				objetos[2].gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
			if(numero<10){
				objetos[3].gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}else{
				objetos[3].gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
			objetos[4].gameObject.GetComponent<SpriteRenderer>().sprite = vetor[numero%10];
			objetos[3].gameObject.GetComponent<SpriteRenderer>().sprite = vetor[(numero%100)/10];
			objetos[2].gameObject.GetComponent<SpriteRenderer>().sprite = vetor[(numero%1000)/100];
			objetos[1].gameObject.GetComponent<SpriteRenderer>().sprite = vetor[(numero%10000)/1000];
			objetos[0].gameObject.GetComponent<SpriteRenderer>().sprite = vetor[numero/10000];
			
		}
	}
}
