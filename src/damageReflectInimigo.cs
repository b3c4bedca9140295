using UnityEngine;

/// <summary>
/// Sends the damage this enemy takes back toward the player as a shot.
/// </summary>
public class damageReflectInimigo : MonoBehaviour {
    private int hpAtual;
    private int hpAnterior;
    public GameObject particulaReflect;
    public GameObject tiroReflectPref;
    private GameObject clone;
    private GameObject alvo;
    private Vector3 direcao;


	// Use this for initialization
	void Start () {
        //pega o alvo depois calcula a distancia e um float que ele vai usar para multiplicar pelo tiro
        alvo = GameObject.Find("jogador");
        // The direction is fixed at Start, so later movement of either object does not change the
        // shots' heading. It needs an active object named "jogador".
        direcao = alvo.gameObject.transform.position - gameObject.transform.position;
        direcao.Normalize();
        //pega o valor de hp atual e anterior, a diferença entre eles mostra dps que o personagem sofreu
        clone = Instantiate(particulaReflect, gameObject.transform.position, Quaternion.identity) as GameObject;
        clone.gameObject.transform.parent = gameObject.transform;
        hpAnterior = gameObject.GetComponent<inimigo>().hp;
        hpAtual = hpAnterior;
	}
	
	/// <summary>
	/// Any hp drop since the last shot spawns one shot carrying the whole drop, so 50 to 38 gives
	/// dano 12. A rise in hp leaves hpAnterior unchanged.
	/// </summary>
	void FixedUpdate () {
        //cria o tiro e passa a diferenca
	    if(gameObject.GetComponent<inimigo>().hp < hpAnterior)
        {
            clone = Instantiate(tiroReflectPref, gameObject.transform.position, Quaternion.identity) as GameObject;
            clone.gameObject.GetComponent<tiro_Inimigo_normal>().dano = hpAnterior - gameObject.GetComponent<inimigo>().hp;
            // direcao has unit length, so the shot moves at 40 units per second.
            clone.gameObject.GetComponent<Rigidbody2D>().velocity = direcao * 40;
            hpAnterior = gameObject.GetComponent<inimigo>().hp;
        }
	}
}
