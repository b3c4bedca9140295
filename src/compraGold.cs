using UnityEngine;

/// <summary>
/// Asks the parent object to buy with gold.
/// </summary>
public class compraGold : MonoBehaviour {
	public GameObject pai;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
			pai.SendMessage ("compraComGold");
	}
}
