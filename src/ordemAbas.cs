using UnityEngine;

public class ordemAbas : MonoBehaviour {
	public static ordemAbas ordemAbasScript;
	public GameObject vermelho, azul, verde;
	// Use this for initialization
	void Awake(){
		// Exposes the latest instance through a static reference.
		ordemAbasScript = this;
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
