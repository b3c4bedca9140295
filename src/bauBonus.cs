using UnityEngine;

/// <summary>
/// Destroys anything that touches it, except enemy projectiles.
/// </summary>
public class bauBonus : MonoBehaviour {
	public GameObject dano;
	public int quantidadeMoedas;
	public GameObject moedasPref;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D alvo)
	{
				if (alvo.gameObject.tag != "tiroInimigo") {
						Destroy (alvo.gameObject);
				}
	}
}
