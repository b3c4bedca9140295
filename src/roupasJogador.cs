/*
 * Keeps the player's visible outfit and weapon sprites in step with the names stored on
 * main.jogador. Each fixed step compares nomeArmadura and nomeArma with the last names applied
 * here, roupaAtual and armaAtual, and calls trocaOutfit or trocaArma only when they differ. Both
 * methods choose sprite fields through a fixed string switch and then store the applied name,
 * which ends the mismatch. Body part renderers and sprites are assigned in the Inspector, while
 * the weapon renderer belongs to a scene object looked up by name in Awake.
 */
using UnityEngine;


public class roupasJogador : MonoBehaviour {

	/// <summary>
	/// Outfit name whose sprites were last applied; any mismatch with main.jogador.nomeArmadura
	/// counts as a pending change.
	/// </summary>
	public string roupaAtual;
	/// <summary>
	/// Weapon name whose sprite was last applied, checked against main.jogador.nomeArma on every
	/// fixed step.
	/// </summary>
	public string armaAtual;

	/// <summary>
	/// Object named cajado found in Awake; every case in trocaArma writes into its SpriteRenderer.
	/// </summary>
	GameObject cajado;

	/// <summary>
	/// Weapon sprites indexed by switch order: arma1 is shown for aprendiceStaff, arma2 for
	/// stoneStaff, and so on up to arma19 for agesStaff, so each field's number, not its name, ties
	/// it to a weapon.
	/// </summary>
	[Header("Armas")]
	public Sprite arma1;
	public Sprite arma2;
	public Sprite arma3;
	public Sprite arma4;
	public Sprite arma5;
	public Sprite arma6;
	public Sprite arma7;
	public Sprite arma8;
	public Sprite arma9;
	public Sprite arma10;
	public Sprite arma11;
	public Sprite arma12;
	public Sprite arma13;
	public Sprite arma14;
	public Sprite arma15;
	public Sprite arma16;
	public Sprite arma17;
	public Sprite arma18;
	public Sprite arma19;

	/// <summary>
	/// Eleven renderers for one outfit; leg, foot, arm and hand each have a front and a back copy
	/// that always receive the same sprite, so each outfit set needs only seven sprites.
	/// </summary>
	[Header("partes do Corpo")]
	public GameObject cabeca;
	public GameObject corpo;
	public GameObject capa;
	public GameObject perna;
	public GameObject pernaTras;
	public GameObject pe;
	public GameObject peTras;
	public GameObject braco;
	public GameObject bracoTras;
	public GameObject mao;
	public GameObject maoTras;

	/// <summary>
	/// Each header holds one outfit set, and its two-digit suffix matches the case order in
	/// trocaOutfit, from 00 for normal to 09 for timeMage.
	/// </summary>
	[Header("normal")]
	public Sprite cabeca_00;
	public Sprite corpo_00;
	public Sprite capa_00;
	public Sprite pernas_00;
	public Sprite pes_00;
	public Sprite bracos_00;
	public Sprite maos_00;

	[Header("Cleric")]
	public Sprite cabeca_01;
	public Sprite corpo_01;
	public Sprite capa_01;
	public Sprite pernas_01;
	public Sprite pes_01;
	public Sprite bracos_01;
	public Sprite maos_01;

	[Header("Brown")]
	public Sprite cabeca_02;
	public Sprite corpo_02;
	public Sprite capa_02;
	public Sprite pernas_02;
	public Sprite pes_02;
	public Sprite bracos_02;
	public Sprite maos_02;

	[Header("Elegant")]
	public Sprite cabeca_03;
	public Sprite corpo_03;
	public Sprite capa_03;
	public Sprite pernas_03;
	public Sprite pes_03;
	public Sprite bracos_03;
	public Sprite maos_03;

	[Header("FireMage")]
	public Sprite cabeca_04;
	public Sprite corpo_04;
	public Sprite capa_04;
	public Sprite pernas_04;
	public Sprite pes_04;
	public Sprite bracos_04;
	public Sprite maos_04;

	[Header("Hunter")]
	public Sprite cabeca_05;
	public Sprite corpo_05;
	public Sprite capa_05;
	public Sprite pernas_05;
	public Sprite pes_05;
	public Sprite bracos_05;
	public Sprite maos_05;

	[Header("RoyalKnight")]
	public Sprite cabeca_06;
	public Sprite corpo_06;
	public Sprite capa_06;
	public Sprite pernas_06;
	public Sprite pes_06;
	public Sprite bracos_06;
	public Sprite maos_06;

	[Header("Priest")]
	public Sprite cabeca_07;
	public Sprite corpo_07;
	public Sprite capa_07;
	public Sprite pernas_07;
	public Sprite pes_07;
	public Sprite bracos_07;
	public Sprite maos_07;

	[Header("RedMage")]
	public Sprite cabeca_08;
	public Sprite corpo_08;
	public Sprite capa_08;
	public Sprite pernas_08;
	public Sprite pes_08;
	public Sprite bracos_08;
	public Sprite maos_08;

	[Header("TimeMage")]
	public Sprite cabeca_09;
	public Sprite corpo_09;
	public Sprite capa_09;
	public Sprite pernas_09;
	public Sprite pes_09;
	public Sprite bracos_09;
	public Sprite maos_09;

	// Use this for initialization
	void Awake(){

		// Starting from these names means a player already wearing normal with aprendiceStaff gets
		// no swap at all, so the sprites placed in the scene stay; any other saved name is applied
		// on the first fixed step.
		roupaAtual = "normal";
		armaAtual = "aprendiceStaff";

		// GameObject.Find only sees active objects and yields null when nothing is named cajado,
		// in which case the first weapon swap throws when it reads the renderer.
		cajado = GameObject.Find("cajado");
	}

	void Start () {
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		// Example: a save loads nomeArmadura as hunter, so hunter differs from normal, trocaOutfit
		// applies the _05 sprites and sets roupaAtual to hunter, and from the next step this test
		// is false until the armour name changes again.
		if (main.jogador.nomeArmadura != roupaAtual) {
			trocaOutfit ();
		}


		// Checked separately from the outfit, so a weapon and an outfit can both change within the
		// same step.
		if (main.jogador.nomeArma != armaAtual) {
			trocaArma ();
		}
			
	}

	/// <summary>
	/// Only a matching case assigns armaAtual; for a name not listed here nothing changes, the
	/// mismatch remains, and this switch runs again every fixed step without effect.
	/// </summary>
	void trocaArma(){

		switch (main.jogador.nomeArma) {
		case "aprendiceStaff":
			
			// aprendiceStaff is also the default set in Awake, so this case runs only after the
			// player switches away and back.
			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma1;
			armaAtual = main.jogador.nomeArma;
			break;

		// Setting armaAtual inside each case, after the sprite, is what stops FixedUpdate from
		// calling back here on the next step.
		case "stoneStaff":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma2;
			armaAtual = main.jogador.nomeArma;
			break;

		case "magicBook":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma3;
			armaAtual = main.jogador.nomeArma;
			break;

		case "cristalSnake":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma4;
			armaAtual = main.jogador.nomeArma;
			break;

		case "serpentStaff":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma5;
			armaAtual = main.jogador.nomeArma;
			break;

		case "secondsStaff":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma6;
			armaAtual = main.jogador.nomeArma;
			break;

		case "peridotMace":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma7;
			armaAtual = main.jogador.nomeArma;
			break;

		// The name-to-sprite link is purely by field number, so arma8 must hold the infernoSnake
		// art for this case to look right.
		case "infernoSnake":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma8;
			armaAtual = main.jogador.nomeArma;
			break;

		case "hoursStaff":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma9;
			armaAtual = main.jogador.nomeArma;
			break;

		case "greenSerpent":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma10;
			armaAtual = main.jogador.nomeArma;
			break;

		case "goldenSnake":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma11;
			armaAtual = main.jogador.nomeArma;
			break;

		case "goldenMace":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma12;
			armaAtual = main.jogador.nomeArma;
			break;

		case "florestBook":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma13;
			armaAtual = main.jogador.nomeArma;
			break;

		case "cristalStaff":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma14;
			armaAtual = main.jogador.nomeArma;
			break;

		case "starsBook":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma15;
			armaAtual = main.jogador.nomeArma;
			break;

		case "cristalMace":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma16;
			armaAtual = main.jogador.nomeArma;
			break;

		case "cristalClub":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma17;
			armaAtual = main.jogador.nomeArma;
			break;

		case "acidStaff":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma18;
			armaAtual = main.jogador.nomeArma;
			break;

		// Last weapon case; arma19 is the highest sprite field, so a twentieth weapon needs a new
		// field and a new case.
		case "agesStaff":

			cajado.gameObject.GetComponent<SpriteRenderer> ().sprite = arma19;
			armaAtual = main.jogador.nomeArma;
			break;
		}




	}

	/// <summary>
	/// Same shape as trocaArma: one numbered set is written to all eleven renderers, then
	/// roupaAtual is stored, so an unlisted armour name leaves the previous outfit on screen and is
	/// retried each step.
	/// </summary>
	void trocaOutfit(){

		// Case labels are compared exactly, so a name differing only in letter case, such as
		// Normal, matches nothing.
		switch (main.jogador.nomeArmadura) {

		case "normal":

			cabeca.gameObject.GetComponent<SpriteRenderer> ().sprite = cabeca_00;
			corpo.gameObject.GetComponent<SpriteRenderer> ().sprite = corpo_00;
			capa.gameObject.GetComponent<SpriteRenderer> ().sprite = capa_00;
			perna.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_00;
			// The back leg reuses the front leg sprite; the same pairing holds for feet, arms and
			// hands in every case below.
			pernaTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_00;
			pe.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_00;
			peTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_00;
			braco.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_00;
			bracoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_00;
			mao.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_00;
			maoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_00;


			// Copying the name back only after all eleven assignments means a partly applied
			// outfit is never recorded as done.
			roupaAtual = main.jogador.nomeArmadura;
			break;

		// cleric and the cases below follow the header order exactly, each using the set whose
		// suffix equals its position counted from normal at 00.
		case "cleric":

			cabeca.gameObject.GetComponent<SpriteRenderer> ().sprite = cabeca_01;
			corpo.gameObject.GetComponent<SpriteRenderer> ().sprite = corpo_01;
			capa.gameObject.GetComponent<SpriteRenderer> ().sprite = capa_01;
			perna.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_01;
			pernaTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_01;
			pe.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_01;
			peTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_01;
			braco.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_01;
			bracoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_01;
			mao.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_01;
			maoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_01;


			roupaAtual = main.jogador.nomeArmadura;
			break;

		case "brown":

			// brown uses the _02 set; each case reads seven sprite fields and writes them to
			// eleven renderers.
			cabeca.gameObject.GetComponent<SpriteRenderer> ().sprite = cabeca_02;
			corpo.gameObject.GetComponent<SpriteRenderer> ().sprite = corpo_02;
			capa.gameObject.GetComponent<SpriteRenderer> ().sprite = capa_02;
			perna.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_02;
			pernaTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_02;
			pe.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_02;
			peTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_02;
			braco.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_02;
			bracoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_02;
			mao.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_02;
			maoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_02;


			roupaAtual = main.jogador.nomeArmadura;
			break;

		case "elegant":

			cabeca.gameObject.GetComponent<SpriteRenderer> ().sprite = cabeca_03;
			corpo.gameObject.GetComponent<SpriteRenderer> ().sprite = corpo_03;
			capa.gameObject.GetComponent<SpriteRenderer> ().sprite = capa_03;
			perna.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_03;
			pernaTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_03;
			pe.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_03;
			peTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_03;
			braco.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_03;
			bracoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_03;
			mao.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_03;
			maoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_03;


			roupaAtual = main.jogador.nomeArmadura;
			break;

		// fireMage uses the _04 set; the Inspector header FireMage differs in capitalization from
		// this case label, and only the label matters for matching.
		case "fireMage":

			cabeca.gameObject.GetComponent<SpriteRenderer> ().sprite = cabeca_04;
			corpo.gameObject.GetComponent<SpriteRenderer> ().sprite = corpo_04;
			capa.gameObject.GetComponent<SpriteRenderer> ().sprite = capa_04;
			perna.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_04;
			pernaTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_04;
			pe.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_04;
			peTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_04;
			braco.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_04;
			bracoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_04;
			mao.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_04;
			maoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_04;


			roupaAtual = main.jogador.nomeArmadura;
			break;

		case "hunter":

			cabeca.gameObject.GetComponent<SpriteRenderer> ().sprite = cabeca_05;
			corpo.gameObject.GetComponent<SpriteRenderer> ().sprite = corpo_05;
			capa.gameObject.GetComponent<SpriteRenderer> ().sprite = capa_05;
			perna.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_05;
			pernaTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_05;
			pe.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_05;
			peTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_05;
			braco.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_05;
			bracoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_05;
			mao.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_05;
			maoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_05;


			roupaAtual = main.jogador.nomeArmadura;
			break;

		case "royalKnight":

			// royalKnight takes the _06 set, matching the RoyalKnight header.
			cabeca.gameObject.GetComponent<SpriteRenderer> ().sprite = cabeca_06;
			corpo.gameObject.GetComponent<SpriteRenderer> ().sprite = corpo_06;
			capa.gameObject.GetComponent<SpriteRenderer> ().sprite = capa_06;
			perna.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_06;
			pernaTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_06;
			pe.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_06;
			peTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_06;
			braco.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_06;
			bracoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_06;
			mao.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_06;
			maoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_06;


			roupaAtual = main.jogador.nomeArmadura;
			break;

		// priest maps to the _07 fields, so the sprites placed under the Priest header are the
		// ones shown.
		case "priest":

			cabeca.gameObject.GetComponent<SpriteRenderer> ().sprite = cabeca_07;
			corpo.gameObject.GetComponent<SpriteRenderer> ().sprite = corpo_07;
			capa.gameObject.GetComponent<SpriteRenderer> ().sprite = capa_07;
			perna.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_07;
			pernaTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_07;
			pe.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_07;
			peTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_07;
			braco.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_07;
			bracoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_07;
			mao.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_07;
			maoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_07;


			roupaAtual = main.jogador.nomeArmadura;
			break;

		case "redMage":

			cabeca.gameObject.GetComponent<SpriteRenderer> ().sprite = cabeca_08;
			corpo.gameObject.GetComponent<SpriteRenderer> ().sprite = corpo_08;
			capa.gameObject.GetComponent<SpriteRenderer> ().sprite = capa_08;
			perna.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_08;
			pernaTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_08;
			pe.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_08;
			peTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_08;
			braco.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_08;
			bracoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_08;
			mao.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_08;
			maoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_08;


			roupaAtual = main.jogador.nomeArmadura;
			break;

		// timeMage is the final case and uses the _09 set, the highest suffix declared.
		case "timeMage":

			cabeca.gameObject.GetComponent<SpriteRenderer> ().sprite = cabeca_09;
			corpo.gameObject.GetComponent<SpriteRenderer> ().sprite = corpo_09;
			capa.gameObject.GetComponent<SpriteRenderer> ().sprite = capa_09;
			perna.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_09;
			pernaTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pernas_09;
			pe.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_09;
			peTras.gameObject.GetComponent<SpriteRenderer> ().sprite = pes_09;
			braco.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_09;
			bracoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = bracos_09;
			mao.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_09;
			maoTras.gameObject.GetComponent<SpriteRenderer> ().sprite = maos_09;


			// After this assignment the next FixedUpdate finds nomeArmadura equal to roupaAtual
			// and skips trocaOutfit.
			roupaAtual = main.jogador.nomeArmadura;
			break;

		}
			
	}

}
