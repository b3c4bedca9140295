/*
 * A continue button that exists only when a saved game is flagged; a click plays a sound, loads
 * the save and switches to the saved world's scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayGame : MonoBehaviour
{
    public bool semLogin;
    public GameObject somPlay;
    public GameObject botaoPreto;
    public GameObject erroLogin;
    public GameObject logando;
    GameObject clone;

    // Use this for initialization
    void Start ()
    {
        if(PlayerPrefs.GetInt("jogoSalvo") == 0)
        {
            Destroy(gameObject); 
        }
    }

    void Update()
    {
        
    }

    void OnMouseDown()
    {
        Instantiate(somPlay);
        main.mainScript.load();
        main.mainScript.mudaScene(main.jogador.mundoAtual);
    }
}
