/*
 * Player projectile: on hitting an object tagged "inimigo" it lowers that enemy's hp and may
 * attach a freeze of strength quantidadeReducao. The damage doubles, and a critical is counted,
 * when pontoFraco is 2. The projectile is destroyed after the hit unless permanece is set.
 */
using UnityEngine;

public class tiroAliado : MonoBehaviour {
	public int dano;
	public Vector3 direcao;
	public GameObject clone;
	public GameObject criticalPref;
	public GameObject criticalCanvas;
	public GameObject cameraPai;
	public bool permanece;
	public bool reduzAtaqueInimigo;
	public int quantidadeReducao;

	void Awake()
	{
		cameraPai = GameObject.Find ("cameraPai");
	}

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
	
	}

	void OnTriggerEnter2D(Collider2D alvo)
	{
		if(alvo.gameObject.tag == "inimigo")
		{
			if(alvo.gameObject.GetComponent<inimigo>().pontoFraco == 2)
			{
				cameraPai.gameObject.GetComponent<Animation>().Play();
				// With dano 5, a weak-point hit removes 10 hp and plays the cameraPai animation;
				// any other hit removes 5.
				alvo.gameObject.GetComponent<inimigo>().hp -= dano*2;
				main.mainScript.criticalResults++;
				Instantiate(criticalPref, alvo.gameObject.transform.position, Quaternion.identity);
				Instantiate(criticalCanvas,alvo.gameObject.transform.position, Quaternion.identity);
			}
			else
			{
				alvo.gameObject.GetComponent<inimigo>().hp -= dano;
			}
			alvo.gameObject.SendMessage("animacaoDano");
			if(reduzAtaqueInimigo == true)
			{
				clone = Instantiate( mainB.mainBscript.congelaInimigo, alvo.gameObject.transform.position, Quaternion.identity ) as GameObject;
				// The freeze clone gets its block amount and target right after Instantiate,
				// before its own Start runs.
				clone.gameObject.GetComponent<inimigoCongelado>().quantidadeBloqueio = quantidadeReducao;
				clone.gameObject.GetComponent<inimigoCongelado>().alvo = alvo.gameObject;
				
			}
			if(permanece == false)
			{
				Destroy(this.gameObject);
			}
		}
	}
}
