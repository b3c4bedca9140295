/*
 * Snaps this object each fixed step to the position of the scene object named nomeAlvo, found by
 * name; with apareceEmCimaDoAlvo it also jumps there in Awake.
 */
using UnityEngine;

public class segueObjecto : MonoBehaviour {

	public string nomeAlvo;
	GameObject alvo;

    public bool apareceEmCimaDoAlvo;

    void Awake()
    {

        if (apareceEmCimaDoAlvo)
        {
            alvo = GameObject.Find(nomeAlvo);
            gameObject.transform.position = alvo.gameObject.transform.position;
        }

    }

    // Use this for initialization
    void Start () {

		alvo = GameObject.Find (nomeAlvo);

	}

	void FixedUpdate () {

		if(alvo != null)
		gameObject.transform.position = alvo.gameObject.transform.position;

	}

}
