/*
 * Holds the battle skill handlers of Ataque_Magia. Each one loads a skill prefab, an audio prefab
 * or a replacement warrior from Resources and parents it under the "Personagem" or
 * "Personagem_Skill" objects. It then changes the player's HP, KI, attack and defense in the
 * static fields of Inicio_Batalha, raises the special gauge, and calls the bar refresh methods
 * after the stat changes. Each handler ends by scheduling voltarAtaque through Invoke, so the turn
 * goes on only after the given delay.
 */
using UnityEngine;
using UnityEngine.UI;
 
public partial class Ataque_Magia : MonoBehaviour {
	/// <summary>
	/// Static, so every Ataque_Magia instance shares one value; Skill_0210 sets it true and nothing
	/// in this file sets it back to false.
	/// </summary>
	public static bool absorberLigado = false;

	/// <summary>
	/// Replaces the player object with warrior prefab 2204, halves current HP, doubles attack and
	/// defense, spends 30% of current KI and recalculates fighting power.
	/// </summary>
	public void Skill_0047 () {
		// With equal bounds the int overload of Random.Range returns that bound, so i is always
		// 2204 and the last branch below gives codPerso "2204".
		int i = Random.Range (2204, 2204);
		string strCaminho = "0047";
		string codPerso = "0004";
		// Left-pads i to four digits to match the resource names, e.g. 7 gives "0007", 42 gives
		// "0042" and 315 gives "0315".
		if (i < 10) {
			codPerso = "000"+i;
		} else if(i > 9 && i < 100) {
			codPerso = "00"+i;
		} else if(i >= 100 && i < 1000) {
			codPerso = "0"+i;
		} else {
			codPerso = i.ToString();
		}
		// Unity's Destroy takes effect at the end of the frame, so for the rest of this frame the
		// old player and the new warrior both exist.
		Destroy (GameObject.FindWithTag("Player"));
		GameObject f = Instantiate(Resources.Load("Batalha/Guerreiros/"+codPerso), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		// SetParent keeps the world transform and adjusts local scale to make up for the parent's
		// scale; the next line resets local scale to 1 so the object takes on the parent's scale.
		f.transform.SetParent(GameObject.Find("Personagem").transform);
		f.transform.localScale = new Vector3(1,1,1);
		// This is a world position set after parenting, taken from Inicio_Batalha.posicaoInicial
		// rather than the posicaoInicial field that the other skills use.
		f.transform.position = Inicio_Batalha.posicaoInicial; 

		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
			
		//Body Change + KI para perder pode modificar a vida em até 50% de diferença
		decimal resultado = 0;
		// Keeps 50% of current HP, e.g. 800 becomes 400; decimal arithmetic keeps fractions such
		// as 401 becoming 200.5.
		resultado = (Inicio_Batalha._persoPrincipal_HP*50);
		resultado = resultado/100;
		Inicio_Batalha._persoPrincipal_HP = resultado;

		// Adding each stat to itself doubles it, e.g. attack 150 becomes 300.
		Inicio_Batalha._persoPrincipal_Ataque += Inicio_Batalha._persoPrincipal_Ataque;
		Inicio_Batalha._persoPrincipal_Defesa += Inicio_Batalha._persoPrincipal_Defesa;

		//Body Change Custa Ki na Luta
		resultado = (Inicio_Batalha._persoPrincipal_KI*30);
		resultado = (resultado/100);

		// The cost is 30% of the current KI, e.g. 200 KI loses 60 and leaves 140.
		Inicio_Batalha._persoPrincipal_KI -= resultado;

		// The gauge grows only while it is at most 10, so with +2 it can reach 12 at most, e.g. 10
		// becomes 12 and then stops growing.
		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Body Change!");

		 // Invoke finds voltarAtaque by its string name on this component after 1.7 seconds, so
		 // renaming that method breaks the call without a compile error.
		 Invoke("voltarAtaque", 1.7f);
	}
	
	/// <summary>
	/// Heals 30% of the battle's backup HP, capped at that backup, and costs 30% of the backup KI.
	/// </summary>
	public void Skill_0056 () {
		string strCaminho = "0056";
		GameObject objHab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objHab.transform.SetParent (GameObject.Find ("Personagem").transform);
		objHab.transform.localScale = new Vector3 (1, 1, 1);
		objHab.transform.position = posicaoInicial;

		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
			
		//Healing + KI para curar 30% do HP inicial
		decimal resultado = 0;
		resultado = (Inicio_Batalha._persoPrincipalBackup_HP*30);
		resultado = resultado/100;
		// Heals only when below the backup value, then clamps it, e.g. backup 1000 and current
		// 850: 850 + 300 = 1150, which is clamped to 1000.
		if (Inicio_Batalha._persoPrincipal_HP < Inicio_Batalha._persoPrincipalBackup_HP) {
			Inicio_Batalha._persoPrincipal_HP += resultado;
			if (Inicio_Batalha._persoPrincipal_HP > Inicio_Batalha._persoPrincipalBackup_HP) {
				Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
			}
		}


		//Healing Custa Ki na Luta
		resultado = (Inicio_Batalha._persoPrincipalBackup_KI*30);
		resultado = (resultado/100);

		// The cost uses the backup KI, not the current KI, so it is the same amount each time,
		// e.g. backup 500 always costs 150.
		Inicio_Batalha._persoPrincipal_KI -= resultado;

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial += 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();

		Debug.Log ("Usou Healing!");

		 Invoke("voltarAtaque", 1.5f);
	}

	/// <summary>
	/// Fully restores HP to the backup value and spends 90% of the current KI.
	/// </summary>
	public void Skill_0181 () {
		string strCaminho = "0181";
		GameObject objHab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objHab.transform.SetParent (GameObject.Find ("Personagem").transform);
		objHab.transform.localScale = new Vector3 (1, 1, 1);
		objHab.transform.position = posicaoInicial;

		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
			
		decimal resultado = 0;

		// No heal amount is worked out; HP is set straight to the backup value.
		Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;


		//Healing Custa Ki na Luta
		resultado = (Inicio_Batalha._persoPrincipal_KI*90);
		resultado = (resultado/100);

		// Leaves 10% of the current KI, e.g. 100 becomes 10.
		Inicio_Batalha._persoPrincipal_KI -= resultado;

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial += 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();

		Debug.Log ("Usou Semente dos Deuses!");

		 Invoke("voltarAtaque", 1.5f);
	}

	/// <summary>
	/// Plays the KI_Dark aura, restores HP to backup, multiplies attack by 5 and charges 30% of
	/// current KI unless Inicio_Batalha.inityEnergy is set.
	/// </summary>
	public void Skill_0511 () {
		// The audio code "0573" is separate from the aura prefab, which is loaded by a fixed name.
		string codigoHabilidade = "0573";
		GameObject objHab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Dark"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objHab.transform.SetParent (GameObject.Find ("Personagem").transform);
		// The 1.2 scale and the 25-unit upward offset are applied after parenting, so the aura is
		// drawn larger and above the start position.
		objHab.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
		objHab.transform.position = posicaoInicial;
		objHab.transform.position += new Vector3(0, 25, 0);
		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+codigoHabilidade), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
		Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
		decimal resultado = 0;

			
		// Attack is multiplied by 5, e.g. 120 becomes 600; defense is not changed.
		Inicio_Batalha._persoPrincipal_Ataque *= 5;

		//Nigthmare Custa Ki na Luta
		resultado = (Inicio_Batalha._persoPrincipal_KI*30);
		resultado = (resultado/100);
		// When inityEnergy is true the KI cost is still worked out but not subtracted.
		if (!Inicio_Batalha.inityEnergy) {
			Inicio_Batalha._persoPrincipal_KI -= resultado;
		}
		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial += 2;
		}
		// Here fighting power is recalculated before the bars are refreshed, while the other buff
		// skills recalculate it after.
		poderLutaCalcula ();

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();

		Debug.Log ("Usou Nigtmare!");

		 Invoke("voltarAtaque", 1.5f);
	}

	/// <summary>
	/// Replaces the player with a random warrior prefab and sets KI to a flat 10.
	/// </summary>
	public void Skill_0161 () {
		// The int Random.Range excludes the upper bound, so i falls in 1..654 and the final else
		// branch is never reached.
		int i = Random.Range (1, 655);
		string strCaminho = "0161";
		string codPerso = "0004";
		if (i < 10) {
			codPerso = "000"+i;
		} else if(i > 9 && i < 100) {
			codPerso = "00"+i;
		} else if(i >= 100 && i < 1000) {
			codPerso = "0"+i;
		} else {
			codPerso = i.ToString();
		}
		Destroy (GameObject.FindWithTag("Player"));
		GameObject f = Instantiate(Resources.Load("Batalha/Guerreiros/"+codPerso), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		f.transform.SetParent(GameObject.Find("Personagem").transform);
		f.transform.localScale = new Vector3(1,1,1);
		f.transform.position = Inicio_Batalha.posicaoInicial; 

		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
			
		// KI becomes 10 whatever its earlier value, with no percentage involved.
		Inicio_Batalha._persoPrincipal_KI = 10;

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
		}
		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();

		Debug.Log ("Usou Semente dos Deuses!");

		 Invoke("voltarAtaque", 1.5f);
	}

	/// <summary>
	/// Shows the absorb effect object and sets the static absorberLigado flag.
	/// </summary>
	public void Skill_0210 () {
		string strCaminho = "0210";
		// Skill_0222 turns on the same habilidadeAbsorver object, so both skills share one visual.
		habilidadeAbsorver.SetActive (true);
		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
		}


		// The flag is set after the effect and sound are started.
		absorberLigado = true;

		Debug.Log ("Usou Energy Absorber");

		 Invoke("voltarAtaque", 1f);
	}

	/// <summary>
	/// Shows the absorb effect object and sets hipnoseLigado; no stats or KI are changed.
	/// </summary>
	public void Skill_0222 () {
		string strCaminho = "0222";
		habilidadeAbsorver.SetActive (true);
		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
		}


		hipnoseLigado = true;

		Debug.Log ("Usou Hipnose");

		 Invoke("voltarAtaque", 1f);
	}

	/// <summary>
	/// Kaioken-style buff: it updates the saved quest and achievement counters, chooses audio by
	/// buff count, halves HP, doubles attack and defense, and costs 30% of KI.
	/// </summary>
	public void Skill_0228 () {
		string strCaminho = "0228";
		GameObject objHab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objHab.transform.SetParent (GameObject.Find ("Personagem").transform);
		objHab.transform.localScale = new Vector3 (1, 1, 1);
		objHab.transform.position = posicaoInicial;
		objHab.transform.position += new Vector3(0, 25, 0);

		// PlayerPrefs.GetInt returns 0 for a key that does not exist, so the first increment
		// stores 1; this counter only moves when the quest type is 992.
		if (Quests.tipoQuest == 992) {
			PlayerPrefs.SetInt ("questKaioken", PlayerPrefs.GetInt ("questKaioken") + 1);
		} 

		// The achievement counter grows every time the skill is used, whatever the quest.
		PlayerPrefs.SetInt ("conquistaKaioken", PlayerPrefs.GetInt ("conquistaKaioken") + 1);

		// The prefab has already loaded with "0228"; strCaminho is reassigned only for the audio:
		// buff count 1 gives "0228", 2 gives "0228b", and any other value, 0 included, gives
		// "0228c".
		if (Inicio_Batalha.qtdeBuff == 1) {
			strCaminho = "0228";
		} else if (Inicio_Batalha.qtdeBuff == 2) {
			strCaminho = "0228b";
		} else {
			strCaminho = "0228c";
		}
		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
			
		//Kaioken + KI para perder pode modificar a vida em até 50% de diferença
		decimal resultado = 0;
		// Current HP drops to 50%, e.g. 900 becomes 450.
		resultado = (Inicio_Batalha._persoPrincipal_HP*50);
		resultado = resultado/100;
		Inicio_Batalha._persoPrincipal_HP = resultado;

		Inicio_Batalha._persoPrincipal_Ataque += Inicio_Batalha._persoPrincipal_Ataque;
		Inicio_Batalha._persoPrincipal_Defesa += Inicio_Batalha._persoPrincipal_Defesa;

		//Kaioken Custa Ki na Luta
		resultado = (Inicio_Batalha._persoPrincipal_KI*30);
		resultado = (resultado/100);

		Inicio_Batalha._persoPrincipal_KI -= resultado;

		// This skill adds 4, so a gauge at 10 can reach 14.
		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 4;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou kaioken!");
		 Invoke("voltarAtaque", 2.5f);
	}
	/// <summary>
	/// Stronger variant that reuses the 0228 prefab and audio, keeps 30% of HP, multiplies attack
	/// by 4 and defense by 3.
	/// </summary>
	public void Skill_0530 () {
		string strCaminho = "0228";
		GameObject objHab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objHab.transform.SetParent (GameObject.Find ("Personagem").transform);
		objHab.transform.localScale = new Vector3 (1, 1, 1);
		objHab.transform.position = posicaoInicial;
		objHab.transform.position += new Vector3(0, 25, 0);
		if (Inicio_Batalha.qtdeBuff == 1) {
			strCaminho = "0228";
		} else if (Inicio_Batalha.qtdeBuff == 2) {
			strCaminho = "0228b";
		} else {
			strCaminho = "0228c";
		}
		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);

		//Kaioken + KI para perder pode modificar a vida em até 70% de diferença
		decimal resultado = 0;
		// Keeps 30% of HP, e.g. 1000 becomes 300.
		resultado = (Inicio_Batalha._persoPrincipal_HP*30);
		resultado = resultado/100;
		Inicio_Batalha._persoPrincipal_HP = resultado;

		// Adding three times the value makes four times in all, e.g. attack 100 becomes 400;
		// defense 100 becomes 300.
		Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque*3);
		Inicio_Batalha._persoPrincipal_Defesa += (Inicio_Batalha._persoPrincipal_Defesa*2);

		//Kaioken Custa Ki na Luta
		resultado = (Inicio_Batalha._persoPrincipal_KI*30);
		resultado = (resultado/100);

		Inicio_Batalha._persoPrincipal_KI -= resultado;

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 4;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou kaioken!");
		 Invoke("voltarAtaque", 2.5f);
	}
	/// <summary>
	/// Loads the prefab and audio of the player's second ability code, then applies the same
	/// halve-HP, double-stats, 30%-KI buff as Skill_0228.
	/// </summary>
	public void Skill_0602 () {
		string strCaminho = "";
		// Pads the code to four characters, e.g. 5 gives "0005" and 42 gives "0042"; codes of 100
		// and above get a single "0", e.g. 123 gives "0123".
		if (Inicio_Batalha._persoPrincipal_Hab02_Cod < 10) {
			strCaminho = "000"+Inicio_Batalha._persoPrincipal_Hab02_Cod;
		} else if (Inicio_Batalha._persoPrincipal_Hab02_Cod > 9 && Inicio_Batalha._persoPrincipal_Hab02_Cod < 100) {
			strCaminho = "00"+Inicio_Batalha._persoPrincipal_Hab02_Cod;
		} else {
			strCaminho = "0"+Inicio_Batalha._persoPrincipal_Hab02_Cod;
		}
		// The same padded code is used for both the prefab and the audio, so both resources must
		// exist under that code.
		GameObject objHab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objHab.transform.SetParent (GameObject.Find ("Personagem").transform);
		objHab.transform.localScale = new Vector3 (1, 1, 1);
		objHab.transform.position = posicaoInicial;
		objHab.transform.position += new Vector3(0, 25, 0);

		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
			
		//Kaioken + KI para perder pode modificar a vida em até 50% de diferença
		decimal resultado = 0;
		resultado = (Inicio_Batalha._persoPrincipal_HP*50);
		resultado = resultado/100;
		Inicio_Batalha._persoPrincipal_HP = resultado;

		Inicio_Batalha._persoPrincipal_Ataque += Inicio_Batalha._persoPrincipal_Ataque;
		Inicio_Batalha._persoPrincipal_Defesa += Inicio_Batalha._persoPrincipal_Defesa;

		//Kaioken Custa Ki na Luta
		resultado = (Inicio_Batalha._persoPrincipal_KI*30);
		resultado = (resultado/100);

		Inicio_Batalha._persoPrincipal_KI -= resultado;

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 4;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou kaioken!");
		 Invoke("voltarAtaque", 1.5f);
	}
	/// <summary>
	/// Keeps 60% of HP, triples attack, doubles defense and costs 40% of current KI.
	/// </summary>
	public void Skill_0375 () {
		string strCaminho = "0375";
		GameObject objHab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objHab.transform.SetParent (GameObject.Find ("Personagem").transform);
		objHab.transform.localScale = new Vector3 (1, 1, 1);
		objHab.transform.position = posicaoInicial;
		objHab.transform.position += new Vector3(0, 25, 0);

		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
			
		//Kaioken + KI para perder pode modificar a vida em até 40% de diferença
		decimal resultado = 0;
		// HP 1000 becomes 600; then attack 100 becomes 300 and defense 100 becomes 200.
		resultado = (Inicio_Batalha._persoPrincipal_HP*60);
		resultado = resultado/100;
		Inicio_Batalha._persoPrincipal_HP = resultado;

		Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque*2);
		Inicio_Batalha._persoPrincipal_Defesa += Inicio_Batalha._persoPrincipal_Defesa;

		//Kaioken Custa Ki na Luta
		resultado = (Inicio_Batalha._persoPrincipal_KI*40);
		resultado = (resultado/100);

		Inicio_Batalha._persoPrincipal_KI -= resultado;

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Dark kaioken!");
		 Invoke("voltarAtaque", 1.5f);
	}

	/// <summary>
	/// Heals 50% of the backup HP, capped at the backup, costs 50% of the backup KI and resets the
	/// special gauge.
	/// </summary>
	public void Skill_0348 () {
		string strCaminho = "0348";
		GameObject objHab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objHab.transform.SetParent (GameObject.Find ("Personagem").transform);
		objHab.transform.localScale = new Vector3 (1, 1, 1);
		objHab.transform.position = posicaoInicial;

		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
			
		//Healing + KI para curar 50% do HP inicial
		decimal resultado = 0;
		resultado = (Inicio_Batalha._persoPrincipalBackup_HP*50);
		resultado = resultado/100;
		// E.g. backup 1000 and current 400: 400 + 500 = 900, which is below the cap and so kept.
		if (Inicio_Batalha._persoPrincipal_HP < Inicio_Batalha._persoPrincipalBackup_HP) {
			Inicio_Batalha._persoPrincipal_HP += resultado;
			if (Inicio_Batalha._persoPrincipal_HP > Inicio_Batalha._persoPrincipalBackup_HP) {
				Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
			}
		}


		//Healing Custa Ki na Luta
		resultado = (Inicio_Batalha._persoPrincipalBackup_KI*50);
		resultado = (resultado/100);

		Inicio_Batalha._persoPrincipal_KI -= resultado;

		// Unlike the other skills, this one sets the gauge to 0 when it is at most 10 instead of
		// adding to it.
		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = 0;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();

		Debug.Log ("Usou Healing!");

		 Invoke("voltarAtaque", 1.5f);
	}

	/// <summary>
	/// Hides the flash overlay; the solar flare skills call it through Invoke 0.6 seconds after
	/// showing it.
	/// </summary>
	public void usarSolarFlare () {
		solarFlare.SetActive (false);
	}

	/// <summary>
	/// Flashes the screen, rolls whether the enemy is blinded, writes the result into the enemy
	/// damage text and costs 50% of the backup KI.
	/// </summary>
	public void Skill_0381 () {
		string strCaminho = "0381";

		solarFlare.SetActive (true);
		// The overlay is shown now and hidden by the delayed call, so it appears for about 0.6
		// seconds.
		Invoke("usarSolarFlare", 0.6f);

		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
		danoInimigoOK.SetActive (true);
		danoInimigoOK.GetComponent<Dano_Subir> ().Dano ();
						//Solar Flare por chance de Cegar
						Inicio_Batalha.solarFlare = Random.Range(0, 11);
						// Random.Range(0, 11) gives 0..10; values 6..10 blind, so 5 of the 11
						// outcomes succeed. The roll is stored in Inicio_Batalha.solarFlare rather
						// than a local, so it outlasts this call.
						if (Inicio_Batalha.solarFlare > 5) {
							danoInimigo.text = "Está cego!";
							solarFlareAnimacao.SetActive (true);
						} else {
							danoInimigo.text = "Errou!";
							solarFlareAnimacao.SetActive (false);
						}

		decimal resultado = 0;
		resultado = (Inicio_Batalha._persoPrincipalBackup_KI * 50);
		resultado = (resultado/100);

		// E.g. backup KI 400 removes 200.
		Inicio_Batalha._persoPrincipal_KI -= resultado;

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();

		Debug.Log ("Usou Solar Flare!");

		 Invoke("voltarAtaque", 1.5f);
	}
	/// <summary>
	/// Same as Skill_0381 with a wider roll and a 49% KI cost.
	/// </summary>
	public void Skill_0382 () {
		string strCaminho = "0382";

		solarFlare.SetActive (true);
		Invoke("usarSolarFlare", 0.6f);

		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
		danoInimigoOK.SetActive (true);
		danoInimigoOK.GetComponent<Dano_Subir> ().Dano ();
						//Solar Flare por chance de Cegar
						Inicio_Batalha.solarFlare = Random.Range(0, 16);
						// Random.Range(0, 16) gives 0..15, so 10 of the 16 outcomes (6..15) blind.
						if (Inicio_Batalha.solarFlare > 5) {
							danoInimigo.text = "Está cego!";
							solarFlareAnimacao.SetActive (true);
						} else {
							danoInimigo.text = "Errou!";
							solarFlareAnimacao.SetActive (false);
						}

		decimal resultado = 0;
		// 49% of the backup KI, e.g. 400 gives 196.
		resultado = (Inicio_Batalha._persoPrincipalBackup_KI * 49);
		resultado = (resultado/100);

		Inicio_Batalha._persoPrincipal_KI -= resultado;

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();

		Debug.Log ("Usou Super Solar Flare!");

		 Invoke("voltarAtaque", 1.5f);
	}
	/// <summary>
	/// Same flow as Skill_0382, but the blind roll is fixed.
	/// </summary>
	public void Skill_0617 () {
		string strCaminho = "0617";
		solarFlare.SetActive (true);
		Invoke("usarSolarFlare", 0.6f);

		GameObject objSom = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+strCaminho), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		objSom.transform.SetParent (GameObject.Find ("Personagem_Skill").transform);
		objSom.transform.localScale = new Vector3 (1, 1, 1);

		Debug.Log ("Coord Skill: "+posicialInicialSkillPerso);
			danoInimigoOK.SetActive (true);
		danoInimigoOK.GetComponent<Dano_Subir> ().Dano ();
			//Solar Flare por chance de Cegar
			Inicio_Batalha.solarFlare = 10;
			// solarFlare is set to 10 just above, so this test always takes the blinded branch and
			// the "Errou!" branch never runs.
			if (Inicio_Batalha.solarFlare > 5) {
				danoInimigo.text = "Está cego!";
				solarFlareAnimacao.SetActive (true);
			} else {
				danoInimigo.text = "Errou!";
				solarFlareAnimacao.SetActive (false);
			}

		decimal resultado = 0;
		resultado = (Inicio_Batalha._persoPrincipalBackup_KI * 49);
		resultado = (resultado/100);

		Inicio_Batalha._persoPrincipal_KI -= resultado;

		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();

		Debug.Log ("Usou Super Solar Flare!");

		 Invoke("voltarAtaque", 1.5f);
	}
}
