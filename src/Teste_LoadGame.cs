using UnityEngine;

/// <summary>
/// Test object that loads the saved game when clicked.
/// </summary>
public class Teste_LoadGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log (main.jogador.fasesCompletas);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		main.mainScript.load ();
	}
}
