using UnityEngine;

public class saveGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Clicking this object saves the game through the main script.
	/// </summary>
	void OnMouseDown(){
		main.mainScript.save ();
	}
}
