using UnityEngine;

public class mundoEscolha : MonoBehaviour {
	public int faseQueLibera;
	public int scenaMundo;
	// Use this for initialization
	void Awake () {
		// Removed in Awake, before the player can tap, while the required stage is not complete.
		if(main.jogador.fasesCompletas < faseQueLibera){
			Destroy(gameObject);
		}
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		main.mainScript.mudaScene (scenaMundo);
	}
}
