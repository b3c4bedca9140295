using UnityEngine;

/// <summary>
/// Spins about Z by velocidade degrees every physics step; a negative value turns it the other way.
/// </summary>
public class rotacaoSet : MonoBehaviour {

	public float velocidade;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		gameObject.transform.Rotate (new Vector3 (0f, 0f, velocidade));
	}
}
