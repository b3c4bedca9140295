using UnityEngine;

public class direitaShop : MonoBehaviour {
    public GameObject pai;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    void OnMouseDown()
    {
        // Forwards the click to irDireita on pai.
        pai.SendMessage("irDireita");
    }
}
