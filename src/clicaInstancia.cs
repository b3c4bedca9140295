/*
 * Spawns quantidade copies of a prefab at start or on click. With instanciaEmCima set, the copies
 * appear at this object's position, optionally as its children; otherwise they appear where the
 * prefab itself puts them.
 */
using UnityEngine;

public class clicaInstancia : MonoBehaviour {
	public GameObject instancia;
	public bool instanciaEmCima;
	public bool instanciaNoStart;
	public bool instanciaComoChild;
	private GameObject clone;
	public int quantidade;
	// Use this for initialization
	void Start () {
		// Zero means one copy; the loops count quantidade down to 0, so later calls spawn nothing.
		if (quantidade == 0) {
			quantidade = 1;
				}

		if (instanciaNoStart == true) {
						instanciaF ();
				}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if (instanciaNoStart == false) {
						
						instanciaF ();
						

				
		}
	}
	public void instanciaF()
	{
		if (instanciaEmCima == true) {

			            
			while(quantidade>0)
				{
			clone = Instantiate(instancia, gameObject.transform.position, Quaternion.identity) as GameObject;
					if(instanciaComoChild == true)
					{
						clone.gameObject.transform.parent = gameObject.transform;
					}
					quantidade --;

				}

				} else {
					while(quantidade>0)
					{
						Instantiate(instancia);
						quantidade--;
					}
					}
	
	}
}
