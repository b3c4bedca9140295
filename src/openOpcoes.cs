using UnityEngine;

public class openOpcoes : MonoBehaviour {
	public GameObject menuOptionsPref;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each tap opens another options menu instance.
	/// </summary>
	void OnMouseDown(){
		Instantiate (menuOptionsPref);
	}
}
