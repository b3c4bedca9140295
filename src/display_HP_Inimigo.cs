using UnityEngine;
using UnityEngine.UI;

public class display_HP_Inimigo : MonoBehaviour {
	public int hp;
	public Component pai;
	public Vector3 pos;

	void Awake (){
		// The parent transform is stored and must carry an inimigo component. pos is recorded but
		// never read.
		pai = this.gameObject.transform.parent;
		pos = this.gameObject.transform.position;
	}

	// Use this for initialization
	void Start () {




		this.gameObject.GetComponent<numeroAutomatico> ().numero = pai.GetComponent<inimigo>().hp;
		hp = pai.GetComponent<inimigo>().hp;

	}

	void FixedUpdate () {
		// Reads the parent enemy's HP on every step and updates the label only when it changes.
		if (hp != pai.GetComponent<inimigo>().hp) {
			this.gameObject.GetComponent<numeroAutomatico> ().numero =pai.GetComponent<inimigo>().hp;
			hp = pai.GetComponent<inimigo>().hp;
		}
	}

}
