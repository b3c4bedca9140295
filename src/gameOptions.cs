/*
 * Finds cameraPai once, then moves this object onto the camera's position every physics step so it
 * follows the camera.
 */
using UnityEngine;

public class gameOptions : MonoBehaviour {
    public GameObject camera1;
	// Use this for initialization
	void Start () {
        camera1 = GameObject.Find("cameraPai");
        
        
	}
	
	void FixedUpdate () {
        gameObject.transform.position = camera1.gameObject.transform.position;
	}
}
