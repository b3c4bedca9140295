/*
 * Reveals five frames one after another, starting 1 s after Start and then every 0.4 s.
 */
using UnityEngine;
using System.Collections;

public class ordemApresentacao : MonoBehaviour {
	public GameObject[] quadros;
	// Use this for initialization
	void Start () {
		StartCoroutine ("chama");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator chama(){
		yield return new WaitForSeconds (1f);
		// The reveal order is index 2, 1, 3, 0, 4, so quadros needs at least five entries.
		quadros [2].gameObject.SetActive (true);
		
		yield return new WaitForSeconds (0.4f);
		quadros [1].gameObject.SetActive (true);
		yield return new WaitForSeconds (0.4f);
		quadros [3].gameObject.SetActive (true);
		yield return new WaitForSeconds (0.4f);
		quadros [0].gameObject.SetActive (true);
		yield return new WaitForSeconds (0.4f);
		quadros [4].gameObject.SetActive (true);
	}
}
