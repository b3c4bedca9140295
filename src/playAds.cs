using UnityEngine;
using UnityEngine.Advertisements;

public class playAds : MonoBehaviour {
	public GameObject avisoGanhouGold;
	// Use this for initialization
	void Start () {
		// The ad button only appears when the ad counter is a multiple of 4.
		if(main.mainScript.contadorAds %4 != 0){
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if(Advertisement.IsReady()){
			// The 50-coin reward and counter are saved before the ad is shown, regardless of how
			// viewing ends.
			main.jogador.moedas += 50;
			main.mainScript.contadorAds ++;
			main.mainScript.save();
			Advertisement.Show();
			
			Instantiate(avisoGanhouGold);
			Destroy(gameObject);
		}

	}
}
