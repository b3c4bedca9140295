using UnityEngine;

/// <summary>
/// Button handler on the first screen that sends the player on to scene 19.
/// </summary>
public class primeiraTela : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void muda(){
		main.mainScript.mudaScene (19);
	}
}
