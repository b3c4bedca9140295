/*
 * Each physics step copies quantidade into numero's numeroAutomatico, so the shown damage follows
 * any later change.
 */
using UnityEngine;

public class danoInimigo : MonoBehaviour {

    public GameObject numero;
    public int quantidade;

    void Awake()
    {
    }
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        numero.gameObject.GetComponent<numeroAutomatico>().numero = quantidade;
    }
}
