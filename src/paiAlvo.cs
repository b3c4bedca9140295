/*
 * Keeps this object on mainB.alvo. When the target is gone it picks the first remaining "inimigo".
 */
using UnityEngine;

public class paiAlvo : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	void FixedUpdate () {
		if(mainB.alvo != null){
			gameObject.transform.position = mainB.alvo.gameObject.transform.position;
		}else{
			// The cached array is checked before it is refreshed. Once it is empty, the stage-end
			// check runs and this object removes itself.
			if(mainB.mainBscript.inimigos.Length > 0){
				mainB.mainBscript.inimigos = GameObject.FindGameObjectsWithTag ("inimigo");
				if (mainB.mainBscript.inimigos.Length > 0) {
					mainB.alvo = mainB.mainBscript.inimigos [0];
				}
			}else {
				mainB.mainBscript.verificaFimFase ();
				Destroy (gameObject);
			}
		}
	}
}
