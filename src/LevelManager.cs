/*
 * Shows the player's experience stars on start, one object per star up to five; at five it also
 * spawns the level-up object and, while the player's level is at most 5, reveals the level-five
 * stage object if one is assigned.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject star5;
    public GameObject levelUp;
    public GameObject faseLv5;
    

    // Use this for initialization
    void Start ()
    {
        if(main.jogador.estrelasExp >= 1){star1.gameObject.SetActive(true);}

        if(main.jogador.estrelasExp >= 2){star2.gameObject.SetActive(true);}
            else{return;}

        if(main.jogador.estrelasExp >= 3){star3.gameObject.SetActive(true);}
            else{return;}

        // With 3 stars this check fails and Start returns, leaving star4 and star5 as they were
        // placed.
        if(main.jogador.estrelasExp >= 4){star4.gameObject.SetActive(true);}
            else{return;}

        if(main.jogador.estrelasExp >= 5)
        {
            star5.gameObject.SetActive(true);

            Instantiate(levelUp);

            if(main.jogador.level <= 5 && faseLv5 != null)
            {
                faseLv5.gameObject.SetActive(true);
            }
        }
	}
	
    void Update()
    {
		
	}
}
