using UnityEngine;

public class liberaAtaque2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    void OnMouseDown()
    {
        // Each click raises the slot count by one, even when no "fireballL2" card is in the list.
        main.baralho.quantidadeSlotsLiberados++;

        foreach (Carta carta in main.cartas)
        {
            if(carta.nome=="fireballL2")
            {
                carta.quantidade++;
                carta.restantes++;
                // The scene reloads inside the loop after the first match, so the card screen is
                // rebuilt with the new counts.
                Application.LoadLevel(Application.loadedLevel);
            }
        }
    }
}
