using UnityEngine;

public class confirmaNewGame : MonoBehaviour {
    public GameObject newGameButon;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    void OnMouseDown()
    {
        // SendMessage calls resetaPrefs on every script of newGameButon. By default Unity logs an
        // error if none of them has that method.
        newGameButon.gameObject.SendMessage("resetaPrefs");
    }
}
