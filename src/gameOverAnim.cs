using UnityEngine;

public class gameOverAnim : MonoBehaviour {
    private bool flag;
	// Use this for initialization
	void Awake () {
        flag = true;
	}
	
	void Start () {
	    	    
	}
    void FixedUpdate()
    {
        //quando o jogador morre ele toca a animacao
        if (main.jogador.hp <= 0 && flag)
        {
            flag = false;
            gameObject.GetComponent<Animator>().SetTrigger("gameOver");
        }
    }
}
