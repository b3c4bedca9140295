using UnityEngine;

/// <summary>
/// Asks the shop object to buy 10 diamonds.
/// </summary>
public class compra10Diamantes : MonoBehaviour {
	public GameObject loja;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		loja.gameObject.SendMessage ("comprarDiamante10");
	}
}
