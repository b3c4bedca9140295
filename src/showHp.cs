using UnityEngine;

/// <summary>
/// Shows this sprite once mainB.showHp is true; it never hides it again.
/// </summary>
public class showHp : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		if (mainB.showHp == true) {

			gameObject.GetComponent<SpriteRenderer> ().enabled = true;

		}


		
	}
}
