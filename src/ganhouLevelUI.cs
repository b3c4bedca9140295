using UnityEngine;

public class ganhouLevelUI : MonoBehaviour {
    public GameObject camera1;
	// Use this for initialization
	void Awake () {
        camera1 = GameObject.Find("cameraPai");
        // Placed on the camera once, in Awake.
        gameObject.transform.position = camera1.transform.position;
	}
	
	void Start () {
	    
	}
    void Update()
    {

    }
    void OnMouseDown()
    {
        //tela de level para o jogador de acordo com a srtruct jogador
        main.jogador.level += 1;
        // Level, stars and exp are changed and saved before loading mundoAtual, so the new values
        // carry into that scene.
        main.jogador.estrelasExp = 0;
        main.jogador.exp += 50;
        main.mainScript.save();
        Application.LoadLevel(main.jogador.mundoAtual);
        Destroy(gameObject);
    }
}
