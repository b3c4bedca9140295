using UnityEngine;

public class esquerdaShop : MonoBehaviour {
    public GameObject pai;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    void OnMouseDown()
    {
        // Forwards the click to irEsquerda on pai.
        pai.SendMessage("irEsquerda");
    }
}
