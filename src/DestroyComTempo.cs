using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyComTempo : MonoBehaviour {

	public float tempo;

	// Use this for initialization
	void Start () {
		// Removes the object tempo seconds after Start, in scaled time, so a zero timeScale holds
		// it.
		StartCoroutine("chama",tempo);
	}
	
	// Update is called once per frame
	void Update () {

	}

	IEnumerator chama(float tempo)
	{
        yield return new WaitForSeconds(tempo);
        Destroy(gameObject);
	}
}
