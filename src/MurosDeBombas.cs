/*
 * A wall opened by spending a key: a click with keys left and no flag saved under nomeBloco spends
 * one key, saves the flag, shows a bomb clone and removes the wall 0.65 s later. The animator
 * stops whenever keys run out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MurosDeBombas : MonoBehaviour
{
    public string nomeBloco;
    public GameObject bomba;
    GameObject clone;

    // Use this for initialization
    void Start ()
    {
        if(main.jogador.chaves <= 0)
            {GetComponent<Animator>().Stop();}
            
        // A flag saved in an earlier session removes the wall at once.
        if(PlayerPrefs.GetInt(nomeBloco) > 0){Destroy(gameObject);}
	}

    void FixedUpdate()
    {
        if(main.jogador.chaves <= 0)
            {GetComponent<Animator>().Stop();}
    }

    void OnMouseDown()
    {
        // A wall already saved as opened spends no other key while its bomb plays.
        if(main.jogador.chaves > 0 && PlayerPrefs.GetInt(nomeBloco) == 0)
        {
            main.jogador.chaves --;
            PlayerPrefs.SetInt(nomeBloco, 1);
            main.mainScript.save();

            StartCoroutine("chama");
        }
    }

    IEnumerator chama()
    {
        clone = Instantiate(bomba, gameObject.transform.position, Quaternion.identity) as GameObject;
        clone.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.65f);
        Destroy(gameObject);
    }
}
