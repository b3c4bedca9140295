using UnityEngine;

/// <summary>
/// Sizes the mana bar from the player's mana.
/// </summary>
public class raiosUI : MonoBehaviour {

	public float resultado;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		// Mana is treated as 0 to 100 and mapped to a bar height of 0 to 271; mana 50 gives 135.5.
		resultado = main.jogador.mana / 100f * 271f;
		// The width stays fixed at 38.2, so only the height follows mana.
		gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (38.2f, resultado);
	}
}
