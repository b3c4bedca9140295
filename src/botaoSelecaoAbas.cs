/*
 * Tab selector: each instance's qualAbaCor names a color, and a click stores that color in the
 * static corNaFrente shared by all instances. Every physics step then places the three tabs from
 * ordemAbas so that this color sits at the front position and the other two at the back.
 */
using UnityEngine;

public class botaoSelecaoAbas : MonoBehaviour {

	public string qualAbaCor;
	public Vector3 frente;
	public Vector3 tras;
	public static GameObject AbaVerm;
	public static GameObject AbaVerd;
	public static GameObject AbaAzul;

	public static string corNaFrente;

	void Awake()
	{

	}

	// Use this for initialization
	void Start () {
		// The two positions differ only in z, -21 against -5, so the tabs share one spot and only
		// their depth changes.
		frente = new Vector3(-4.31f,0.26f,-21f);
		tras = new Vector3(-4.31f,0.26f,-5f);
		AbaVerm = ordemAbas.ordemAbasScript.vermelho.gameObject;
		AbaVerd = ordemAbas.ordemAbasScript.verde.gameObject;
		AbaAzul = ordemAbas.ordemAbasScript.azul.gameObject;
		// Each instance's Start resets the shared color to "vermelho", whichever tab was chosen
		// before.
		corNaFrente = "vermelho";
	}
	
	void FixedUpdate () {
				if (corNaFrente == "vermelho") {
			ordemAbas.ordemAbasScript.vermelho.gameObject.transform.position = frente;
			ordemAbas.ordemAbasScript.azul.gameObject.transform.position = tras;
			ordemAbas.ordemAbasScript.verde.gameObject.transform.position = tras;
				}

				if (corNaFrente == "azul") {
						ordemAbas.ordemAbasScript.vermelho.gameObject.transform.position = tras;
						ordemAbas.ordemAbasScript.azul.gameObject.transform.position = frente;
						ordemAbas.ordemAbasScript.verde.gameObject.transform.position = tras;
				}

				if (corNaFrente == "verde") {
						ordemAbas.ordemAbasScript.vermelho.gameObject.transform.position = tras;
						ordemAbas.ordemAbasScript.azul.gameObject.transform.position = tras;
						ordemAbas.ordemAbasScript.verde.gameObject.transform.position = frente;
				}
	}

	void OnMouseDown()
	{
				if (qualAbaCor == "azul") {
						corNaFrente = "azul";
				}
				if (qualAbaCor == "vermelho") {
						corNaFrente = "vermelho";
				}
				if (qualAbaCor == "verde") {
						corNaFrente = "verde";
				}
		}
}
