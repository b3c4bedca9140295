using UnityEngine;
using System.Collections;

/// <summary>
/// Pet that attacks every turnosPraAtacar turns of the battle.
/// </summary>
public class goblinPet : MonoBehaviour {
    public int level;
    public int turnosPraAtacar;
    private int turnoQueAtaca;
    public GameObject ataquePref;
    public GameObject numeroDisplayTurnos;
    public GameObject tempo;
    public GameObject petReadyPref;
    private bool flag;

	// Use this for initialization
	void Start () {
        flag = true;
        // turnoQueAtaca is an absolute turn number, and the display shows the turns left. With 3
        // turns, turn 1 shows 2.
        turnoQueAtaca = turnosPraAtacar;
        numeroDisplayTurnos.gameObject.GetComponent<numeroAutomatico>().numero = turnosPraAtacar;	
	}
	
	/// <summary>
	/// flag keeps the ready prefab from spawning on every step until ataque resets it.
	/// </summary>
	void FixedUpdate () 
    {
        //mostra os turnos em um numero na tela
        numeroDisplayTurnos.gameObject.GetComponent<numeroAutomatico>().numero = turnoQueAtaca - mainB.mainBscript.turnoNumero;
        //mostra o simbolo de pronto pra ataque se a qtd de turnos chegar a zero
        if(turnoQueAtaca - mainB.mainBscript.turnoNumero <= 0 && flag)
        {
            tempo.gameObject.SetActive(false);
            Instantiate(petReadyPref);
            flag = false;
        }
        //se for o turno do jogador ele ataca
        if (turnoQueAtaca - mainB.mainBscript.turnoNumero <= 0 && mainB.seuTurno)
        {
            StartCoroutine("ataque");
            // The next turn is set at once so the coroutine starts only once per ready period.
            // Attacking on turn 6 with 3 turns sets turn 9.
            turnoQueAtaca = mainB.mainBscript.turnoNumero + turnosPraAtacar;
        }
	}
    /// <summary>
    /// ataquePref appears 1.9 seconds after the attack starts.
    /// </summary>
    IEnumerator ataque()
    {
        //espera e faz a animacao de ataque
        yield return new WaitForSeconds(1.5f);
        gameObject.GetComponent<Animator>().Play("Attack",0,0);
        yield return new WaitForSeconds(0.4f);
        //prepara o proximo ataque
        Instantiate(ataquePref);
        tempo.gameObject.SetActive(true);
        flag = true;
    }
}
