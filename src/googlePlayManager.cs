using UnityEngine;

/// <summary>
/// Persists across scene loads and activates Play Games as the social platform with a default
/// client configuration.
/// </summary>
public class googlePlayManager : MonoBehaviour {

	GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build();

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
		GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
		GooglePlayGames.PlayGamesPlatform.Activate();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
