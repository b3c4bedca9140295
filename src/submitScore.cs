using UnityEngine;

using UnityEngine.SocialPlatforms;

/// <summary>
/// Sends the stage exp to the leaderboard and gives coins when the post succeeds.
/// </summary>
public class submitScore : MonoBehaviour {

	public GameObject receptorExp;
	public GameObject falhouPostar;
	public GameObject sucessoPostar;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){

		// The score is the exp from receptorExp.
		Social.ReportScore (receptorExp.gameObject.GetComponent<receptorExp> ().quantidadeExp, "LEADERBOARD_ID_PLACEHOLDER", (bool success) => {
			// handle success or failure

			if (success) {
				
				// The 20 coins are saved right away.
				main.jogador.moedas += 20;
				Instantiate (sucessoPostar);

				main.mainScript.save ();

				// The button is removed after a success, so the same result cannot pay twice; a
				// failure leaves it for another try.
				Destroy (gameObject);

			} else {

				Instantiate (falhouPostar);

			}

		});

	}

		

}
