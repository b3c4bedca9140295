using UnityEngine;

/// <summary>
/// Shows one shop item at a time and steps through itens with left and right buttons.
/// </summary>
public class shopManager : MonoBehaviour {

	public GameObject botaoEsquerda;
	public GameObject botaoDireita;

	public int num;

	public GameObject[] itens;

	GameObject clone;


	// Use this for initialization
	void Awake () {

		num = 0;

		botaoEsquerda.gameObject.SetActive (false);
		botaoDireita.gameObject.SetActive (itens.Length > 1);

		// itens must not be empty, since item 0 is shown at once.
		clone = (GameObject)Instantiate (itens [num]);

	}

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void irDireita(){

		// Nothing checks the upper bound; the right button is hidden at the last item, which is
		// what keeps num in range.
		num++;

		Destroy (clone.gameObject);

		clone = (GameObject)Instantiate (itens [num]);

		botaoEsquerda.gameObject.SetActive (true);

		// The last item hides the right button; with one item it is hidden from the start.
		if (num + 1 == itens.Length) {
			botaoDireita.gameObject.SetActive (false);
		}

	}

	public void irEsquerda(){

		// Never goes below zero, so the first item stays in range.
		if(num > 0)
		num--;

		if(num == 0)
			botaoEsquerda.gameObject.SetActive (false);


		// The old item is removed before the new one is made, so only one shows at a time.
		Destroy (clone.gameObject);

		clone = (GameObject)Instantiate (itens [num]);

		botaoDireita.gameObject.SetActive (true);

	}


}
