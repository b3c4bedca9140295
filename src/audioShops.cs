using UnityEngine;

/// <summary>
/// Holds a camera reference only; has no behaviour.
/// </summary>
public class audioShops : MonoBehaviour {
	public GameObject cameraPai;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {

	}
}
