using UnityEngine;

/// <summary>
/// Enemy projectile with the base behaviour unchanged.
/// </summary>
public class tiro_Inimigo_normal :tiro_Inimigo {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
