using UnityEngine;

/// <summary>
/// Asks the shop object to buy 30 diamonds.
/// </summary>
public class compra30Diamantes : MonoBehaviour {
	public GameObject loja;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		loja.gameObject.SendMessage ("comprarDiamante30");
	}
}
