/*
 * On click, calls main.mainScript.load and then reloads the currently loaded scene.
 */
using UnityEngine;

public class loadData : MonoBehaviour {
	void Start () {
	
	}
	
    void Update()
    {
    }

    private void OnMouseDown()
    {
        main.mainScript.load();
        Application.LoadLevel(Application.loadedLevel);
    }
}
