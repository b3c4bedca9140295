using UnityEngine;

public class equiparItem : MonoBehaviour {
    public GameObject pai;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    //manda uma mensagem do botao pro objeto do painel
    void OnMouseDown()
    {
        // pai needs a component with a public equipa method, such as compraItem.
        pai.SendMessage("equipa");
    }
}
