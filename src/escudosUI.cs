using UnityEngine;

public class escudosUI : MonoBehaviour {
    public float resultado;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// 100 mana fills the full width of 1442, and 50 mana gives 721. The height stays at 167.8.
	/// </summary>
	void FixedUpdate () {
        //mostra na tela quantos por centos de mana na sua barra de mana
        resultado = main.jogador.mana / 100f * 1442f;
        gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(resultado,167.8f);
	}
}
