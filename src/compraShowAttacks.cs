using UnityEngine;

public class compraShowAttacks : MonoBehaviour {
    public GameObject texto;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    void OnMouseDown()
    {
        // Costs 20 moedas, sets only showAt, then removes the button and its text.
        if (main.jogador.moedas >= 20)
        {
            main.jogador.moedas-= 20;
            mainB.showAt = true;
            Destroy(texto);
            Destroy(gameObject);
        }
    }
}
