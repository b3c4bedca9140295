using UnityEngine;

/// <summary>
/// Opens the platform leaderboard screen when clicked.
/// </summary>
public class abrirLeaderBoard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		Social.ShowLeaderboardUI ();
	}
}
