using UnityEngine;

public class potionSPUso : MonoBehaviour {
    int num = 30;
    public GameObject manaPref;

	// Use this for initialization
	void Awake () {
	
	}

    void Start() {
        // Spawns 30 mana objects at once at a fixed point below centre.
        num = 30;
            while (num > 0)
            {
                num--;

                Instantiate(manaPref, new Vector3(0, -4, 0) ,Quaternion.identity);
            }
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
