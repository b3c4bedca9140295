using UnityEngine;

/// <summary>
/// Copies the collected experience count into the number display every physics step.
/// </summary>
public class quantidadeExpNum : MonoBehaviour {

	public GameObject receptorExp;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void FixedUpdate () {

		// Needs a receptorExp component on receptorExp and a numeroAutomatico on this object.
		gameObject.GetComponent<numeroAutomatico> ().numero = receptorExp.gameObject.GetComponent<receptorExp> ().quantidadeExp;

	}
}
