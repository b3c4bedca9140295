/*
 * Holds five card names and maps a card name to a fixed entry of the shared main.cartas array.
 */
using UnityEngine;

public class faseEspecial : MonoBehaviour {
    public string card1;
    public string card2;
    public string card3;
    public string card4;
    public string card5;

	// Use this for initialization
	void Awake () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    /// <summary>
    /// The switch on the name is case-sensitive: "ice" returns main.cartas[10], but "Ice" or any
    /// other unlisted name returns null.
    /// </summary>
    public Carta addCarta(string nome)
    {
        switch (nome)
        {
            case "fireball":
                return main.cartas[0];
            case "thunder":
                return main.cartas[7];
            case "ice":
                return main.cartas[10];
            case "rock":
                return main.cartas[13];
            case "potion":
                return main.cartas[16];
            case "esquiva":
                return main.cartas[3];
            default:
                return null;
        }
    }
}
