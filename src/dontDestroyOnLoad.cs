using UnityEngine;

public class dontDestroyOnLoad : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        // Called from Start, so a scene load before Start would still unload this object.
        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
