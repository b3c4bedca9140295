/*
 * Flips the sprite between sprite1 and sprite2 every intervalo seconds, without end, by having the
 * coroutine start itself again after each swap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpriteAnimation : MonoBehaviour {

    public Sprite sprite1;
    public Sprite sprite2;
    public float intervalo;
    bool flag = true;

	// Use this for initialization
	void Start () {
		StartCoroutine("spriteChange", intervalo);
    }

    void FixedUpdate()
    {
        
    }
    
    IEnumerator spriteChange(float tempo)
    {
        yield return new WaitForSeconds(tempo);

        // Any sprite other than sprite1, including whatever the renderer starts with, is replaced
        // by sprite1.
        if(gameObject.GetComponent<SpriteRenderer>().sprite == sprite1)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = sprite2;
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = sprite1;
        }

        StartCoroutine("spriteChange", tempo);
    }
}
