/*
 * The static mainInstance makes sure only the first Awake instantiates the mainScript prefab.
 */
using UnityEngine;

public class scriptLoader : MonoBehaviour {

	public GameObject mainScript;
	private static GameObject mainInstance;
	
	void Awake () {
		if (mainInstance == null)
		{
			mainInstance = (GameObject)Instantiate(mainScript);
		}
		
	}
	void Update(){
	}
}
