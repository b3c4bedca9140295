using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the image a little more every physics step; fillAmount stops at 1.
/// </summary>
public class rodaFocusImagem : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		// 0.002 per step; at the default 50 steps a second this fills in about 10 seconds.
		gameObject.GetComponent<Image> ().fillAmount += 0.002f;
	}
}
