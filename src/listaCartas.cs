using UnityEngine;

public class listaCartas : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // The selection is static and outlives scenes, so it is emptied each time this list opens.
        main.cartasSelecionadas.Clear();
        
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
