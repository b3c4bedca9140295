using UnityEngine;

/// <summary>
/// Spins the object about Z by a fixed half degree every physics step.
/// </summary>
public class rotacao : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		gameObject.transform.Rotate (new Vector3 (0f, 0f, 0.5f));
	}
}
