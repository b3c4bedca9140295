using UnityEngine;

public class compraShowAll : MonoBehaviour {
    public GameObject texto;
    public GameObject pai;
	// Use this for initialization
	void Start () {
	
	}
    //destroi o texto da UI se o jogador nao tiver dinheiro suficiente pra todas as barras
    void FixedUpdate()
    {
        // The button and its text are removed as soon as the diamonds drop below 1, whether or not
        // it was bought.
        if (main.jogador.diamantes < 1)
        {
            Destroy(texto);
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// One diamond reveals both the attacks and the HP, and pai is removed afterwards.
    /// </summary>
    void OnMouseDown()
    {
        if (main.jogador.diamantes >= 1)
        {
            main.jogador.diamantes -= 1;
            mainB.showAt = true;
            mainB.showHp = true;
            Destroy(pai.gameObject);
        }
    }
}
