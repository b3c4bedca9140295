using UnityEngine;

/// <summary>
/// Shows the leftover time in green above 200 seconds, otherwise in red.
/// </summary>
public class tempoFinalFase : MonoBehaviour {

	public GameObject numVerde;
	public GameObject numVermelho;

	// Use this for initialization
	void Start () {

		// The green number is what receptorExp checks for the bonus star, so 200 is the bonus
		// threshold.
		if (main.mainScript.tempoFinalFase > 200) {

			numVerde.gameObject.SetActive (true);
			numVermelho.gameObject.SetActive (false);

		} else {

			numVerde.gameObject.SetActive (false);
			numVermelho.gameObject.SetActive (true);

		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
