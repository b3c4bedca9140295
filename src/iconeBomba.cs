using UnityEngine;

public class iconeBomba : MonoBehaviour {
	public string nomeBomba;
	// Use this for initialization
	void Start () {
		// PlayerPrefs returns 0 for a missing key, so an unknown bomb name shows as a black,
		// locked silhouette.
		if(PlayerPrefs.GetInt(nomeBomba) == 0){
			gameObject.GetComponent<SpriteRenderer>().color = new Color(0,0,0);

		}else{
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
