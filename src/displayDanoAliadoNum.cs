/*
 * Reads quantidade from pai's danoAliadoDisplay each physics step; pai must carry that component.
 */
using UnityEngine;

public class displayDanoAliadoNum : MonoBehaviour {
    public GameObject pai;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        gameObject.GetComponent<numeroAutomatico>().numero = pai.gameObject.GetComponent<danoAliadoDisplay>().quantidade;
	}
}
