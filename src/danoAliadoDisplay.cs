/*
 * Pushes quantidade into the numero object's numeroAutomatico every physics step, so later changes
 * show without another call.
 */
using UnityEngine;

public class danoAliadoDisplay : MonoBehaviour {

    public GameObject numero;
    public int quantidade;
    public GameObject expParticula;

    void Awake() {
    }
    void Start()
    {

    }

    void FixedUpdate()
    {
        numero.gameObject.GetComponent<numeroAutomatico>().numero = quantidade;
    }
}
