using UnityEngine;

public class compraShowHP : MonoBehaviour {
    public GameObject texto;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    void OnMouseDown()
    {
        // Costs 30 moedas, sets only showHp, then removes the button and its text.
        if(main.jogador.moedas >= 30)
        {
            main.jogador.moedas-=30;
            mainB.showHp = true;
            Destroy(texto);
            Destroy(gameObject);
        }
    }
}
