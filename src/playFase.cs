using UnityEngine;

public class playFase : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Clicking this object opens scene index 3.
	/// </summary>
	void OnMouseDown(){
		Application.LoadLevel (3);
	}
}
