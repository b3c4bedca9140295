/*
 * A target marker that each physics step tints itself by the current target's pontoFraco and
 * spins. Without a target it takes the first object tagged inimigo; once none remain it runs the
 * stage-end check and destroys itself.
 */
using UnityEngine;

public class alvoTarget : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
		
	}
	
	void FixedUpdate ()
    {
        if(mainB.alvo != null)
        {
            switch(mainB.alvo.GetComponent<inimigo>().pontoFraco)
            {
                case 2:
                    gameObject.GetComponent<SpriteRenderer>().color = new Color (0.0f, 0.9f, 0f, 0.5f);
                    break;
                case 1:
                    gameObject.GetComponent<SpriteRenderer>().color = new Color (1.0f, 0.6f, 0f, 0.5f);
                    break;
                case 0:
                    gameObject.GetComponent<SpriteRenderer>().color = new Color (1.0F, 0.2f, 0.3f, 0.5f);
                    break;
            }
           
        }

        if(mainB.alvo != null)
        {
            gameObject.transform.Rotate(0, 0, 3);
        }
        else if(mainB.mainBscript.inimigos.Length > 0)
        {
            mainB.mainBscript.inimigos = GameObject.FindGameObjectsWithTag("inimigo");

            if(mainB.mainBscript.inimigos.Length > 0)
            {
                mainB.alvo = mainB.mainBscript.inimigos[0];
            }
        }
        else
        {
            mainB.mainBscript.verificaFimFase();
            Destroy(gameObject);
        }
    }
}
