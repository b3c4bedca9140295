/*
 * A click sends "compraComDiamantes" to pai, leaving the purchase to whatever component handles
 * that message there.
 */
using UnityEngine;

public class compraDiamante : MonoBehaviour {
	public GameObject pai;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {

	}

	void OnMouseDown()
	{
		pai.SendMessage ("compraComDiamantes");
	}
}
