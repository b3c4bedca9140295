using UnityEngine;

/// <summary>
/// Opens the pets menu; a second click while it is open does nothing.
/// </summary>
public class abrePetsMenu : MonoBehaviour {

	public GameObject menuPetsPref;
	private GameObject clone;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if(clone == null)
		{
			clone = (GameObject)Instantiate(menuPetsPref);
		}
	}
}
