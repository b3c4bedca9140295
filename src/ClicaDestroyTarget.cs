using UnityEngine;

public class ClicaDestroyTarget : MonoBehaviour {

	public GameObject alvo;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Fires only when this object has a collider; destroys alvo, not itself.
	/// </summary>
	void OnMouseDown(){
		Destroy(alvo.gameObject);	
	}

}
