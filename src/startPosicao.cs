using UnityEngine;

/// <summary>
/// Moves the object to pos in Start, overwriting its position in the scene.
/// </summary>
public class startPosicao : MonoBehaviour {

	public Vector3 pos;

	// Use this for initialization
	void Start () {

		gameObject.transform.position = pos;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
