/*
 * Resolves an enemy's magic and special attacks against the player's active character, then drives
 * the battle screens and shared battle state that follow. Each attack method spawns a skill prefab
 * and its audio from a zero-padded code. It computes damage into the shared field somar from enemy
 * attack, skill multiplier, stat reduction and defence, and applies solar flare, hypnosis and
 * absorb effects before subtracting HP. It then schedules voltarAtaqueInimigo, which handles
 * character death, swap, victory or defeat, and in turn schedules fecharPainel to reset flags and
 * cancel pending invokes. vitoria and derrota fill the reward or loss panels and write results
 * into Vitoria and tournament state.
 */
#region Using Directives

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
#endregion

public partial class Ataque_Magia : MonoBehaviour
{


	/// <summary>
	/// Worked example with attack 1800, multiplier 1.5, no stat reduction, defence 50 and rd 3:
	/// 2700 / 18 = 150, minus 50 = 100, / 18 ≈ 5.556, × 80 / 100 ≈ 4.444, plus 3 ≈ 7.444, which is
	/// shown as "7".
	/// </summary>
	public void atacarInimigoMagia()
	{

		string codSkill01 = string.Empty;


		// Pads the skill code to four digits, so 7 gives "0007", 42 gives "0042" and 123 gives
		// "0123"; codes of 1000 or more get five digits, such as "01000", and would then miss a
		// four-digit resource name.
		if (Dados_Batalha._Inimigo_Hab01_Cod < 10)
		{
			codSkill01 = "000" + Dados_Batalha._Inimigo_Hab01_Cod;
		}
		else if (Dados_Batalha._Inimigo_Hab01_Cod > 9 && Dados_Batalha._Inimigo_Hab01_Cod < 100)
		{
			codSkill01 = "00" + Dados_Batalha._Inimigo_Hab01_Cod;
		}
		else
		{
			codSkill01 = "0" + Dados_Batalha._Inimigo_Hab01_Cod;
		}

		// GameObject.Find only sees active objects, so Inimigo_Skill, Principal and
		// Personagem_Skill must be active in the scene when this runs.
		GameObject inimigoSkill = GameObject.Find("Inimigo_Skill").gameObject;
		RectTransform myRectTransform = inimigoSkill.GetComponent<RectTransform>();

		GameObject go = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_" + codSkill01),
		                            new Vector3(0, 0, 0),
		                            Quaternion.identity) as GameObject;

		// Assigning transform.parent keeps the world position; the anchoredPosition set next is
		// then relative to the new parent, the negative x scale mirrors the effect, and the
		// 280-unit shift is applied in world space after anchoring.
		go.transform.parent = GameObject.Find("Principal").transform;

		go.GetComponent<RectTransform>().anchoredPosition = myRectTransform.anchoredPosition;
		go.transform.localScale = new Vector3(-1, 1, 1);
		go.transform.position = go.transform.position + new Vector3(280, 00, 0);

		GameObject goAudio;
		goAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill01),
		                      new Vector3(0, 0, 0),
		                      Quaternion.identity) as GameObject;

		goAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		goAudio.transform.localScale = new Vector3(1, 1, 1);


		Debug.Log("Coord Skill: " + posicialInicialSkillInimigo);

		decimal primeiroDois = Dados_Batalha._Inimigo_Ataque;
		decimal segundoDois = (decimal)Dados_Batalha._Inimigo_Hab01;
		decimal terceiroDois = Inicio_Batalha._persoPrincipal_Defesa;

		// Random.Range with int arguments excludes the maximum, so rd is 0 to 9 and adds up to 9
		// flat damage.
		int rd = Random.Range(0, 10);

		// This unreduced product is only logged; somar is then recomputed with
		// _InimigoDiminuiStatus subtracted from the attack before multiplying.
		somar = primeiroDois * segundoDois;

		Debug.Log("Valor do Ataque inimigo: " + somar);

		somar = 0;

		somar = (primeiroDois - Inicio_Batalha._InimigoDiminuiStatus) * segundoDois;

		Debug.Log("Valor do Ataque inimigo Diminuido: " + somar);

		somar = somar / 18;
		somar = somar - terceiroDois;
		somar = somar / 18;
		somar = somar * 80;
		somar = somar / 100;
		somar = somar + rd;

		// Negative results become zero, and a solarFlare value above 5 zeroes every magic hit;
		// this method does not reset solarFlare, so the effect lasts until the special attack
		// clears it.
		if (somar < 0 || Inicio_Batalha.solarFlare > 5)
		{
			somar = 0; 
		}

		if (Ataque_Magia.hipnoseLigado == true)
		{
			somar = 0;
		}

		// Any damage above 10^21 is replaced by a fixed value just below that limit.
		if (somar > 1000000000000000000000m)
		{
			somar = 999999999999999999999m;
		}

		// Absorb only applies to positive damage. HP and KI each rise by the full damage and are
		// capped at their backup maxima, then KI drops by 25 percent of the damage. For example,
		// with damage 40, KI at its cap stays at the cap after +40 and then falls by 10.
		// carregaEspecial grows by 2 only while it is at most 10, so it tops out at 12. Setting
		// somar to 0 means no HP is lost below and the miss-label branch runs.
		if (Ataque_Magia.absorberLigado == true && somar > 0)
		{
			decimal roubarMagia = 0;

			roubarMagia = somar * 25;
			roubarMagia = roubarMagia / 100;

			Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipal_HP + somar;

			if (Inicio_Batalha._persoPrincipal_HP > Inicio_Batalha._persoPrincipalBackup_HP)
			{
				Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
			}

			Inicio_Batalha._persoPrincipal_KI = Inicio_Batalha._persoPrincipal_KI + somar;

			if (Inicio_Batalha._persoPrincipal_KI > Inicio_Batalha._persoPrincipalBackup_KI)
			{
				Inicio_Batalha._persoPrincipal_KI = Inicio_Batalha._persoPrincipalBackup_KI;
			}

			Inicio_Batalha._persoPrincipal_KI = Inicio_Batalha._persoPrincipal_KI - roubarMagia;

			if (Inicio_Batalha.carregaEspecial <= 10)
			{
				Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
			}

			aumentarBarraEspecial();

			diminuirBarraKiPersonagem();
			diminuirBarraVidaPersonagem();
			poderLutaCalcula();
			somar = 0;
		}


		// _danoCausado holds the final damage, which is zero after absorb, hypnosis, solar flare
		// or a negative result.
		Inicio_Batalha._danoCausado = somar;

		Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipal_HP - somar;

		// The N0 format drops decimals and adds culture-specific thousands separators, so the
		// label always shows a whole number.
		string danoCausadoF = string.Format("{0:N0}", somar);

		danoPersonagem.text = danoCausadoF.ToString();

		// Later checks overwrite earlier ones, so the hypnosis text wins over the absorb text, and
		// both win over the miss text.
		if (somar <= 0)
		{
			danoPersonagem.text = "ERROU!";

			if (absorberLigado == true)
			{
				danoPersonagem.text = "Energia Absorvida!";

			}

			if (hipnoseLigado == true)
			{
				danoPersonagem.text = "Hipnose Ativada!";

			}

		}

		// The flags are cleared only after the label logic has read them; clearing them earlier
		// would always leave the miss text.
		absorberLigado = false;
		hipnoseLigado = false;

		habilidadeAbsorver.SetActive(false);

		Inicio_Batalha.verificarSobrevivencia();

		Debug.Log("Dano Causado no Personagem foi: " + danoCausadoF);

		// Invoke looks the method up by its name string, so renaming voltarAtaqueInimigo would
		// stop this call from reaching it.
		Invoke("voltarAtaqueInimigo", 1.4f);

	}

	/// <summary>
	/// Same flow as the magic attack, but it uses the second skill code and multiplier and scales
	/// by 82/100 instead of 80/100. Example with attack 1800, multiplier 2, defence 50 and rd 0:
	/// 3600 / 18 = 200, minus 50 = 150, / 18 ≈ 8.333, × 82 / 100 ≈ 6.833. Afterwards it resets
	/// solarFlare and hides its animation.
	/// </summary>
	public void atacarInimigoEspecial()
	{

		string codSkill02 = string.Empty;

		if (Dados_Batalha._Inimigo_Hab02_Cod < 10)
		{
			codSkill02 = "000" + Dados_Batalha._Inimigo_Hab02_Cod;
		}
		else if (Dados_Batalha._Inimigo_Hab02_Cod > 9 && Dados_Batalha._Inimigo_Hab02_Cod < 100)
		{
			codSkill02 = "00" + Dados_Batalha._Inimigo_Hab02_Cod;
		}
		else
		{
			codSkill02 = "0" + Dados_Batalha._Inimigo_Hab02_Cod;
		}

		GameObject inimigoSkill = GameObject.Find("Inimigo_Skill").gameObject;
		RectTransform myRectTransform = inimigoSkill.GetComponent<RectTransform>();

		GameObject go = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_" + codSkill02),
		                            new Vector3(0, 0, 0),
		                            Quaternion.identity) as GameObject;

		go.transform.parent = GameObject.Find("Principal").transform;

		go.GetComponent<RectTransform>().anchoredPosition = myRectTransform.anchoredPosition;
		go.transform.localScale = new Vector3(-1, 1, 1);
		go.transform.position = go.transform.position + new Vector3(280, 00, 0);

		GameObject goAudio;
		goAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill02),
		                      new Vector3(0, 0, 0),
		                      Quaternion.identity) as GameObject;

		goAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		goAudio.transform.localScale = new Vector3(1, 1, 1);


		Debug.Log("Coord Skill: " + posicialInicialSkillInimigo);



		decimal primeiroDois = Dados_Batalha._Inimigo_Ataque;
		decimal segundoDois = (decimal)Dados_Batalha._Inimigo_Hab02;
		decimal terceiroDois = Inicio_Batalha._persoPrincipal_Defesa;

		int rd = Random.Range(0, 10);

		// Subtracting the reduction before multiplying gives the same value as the magic attack's
		// order of operations.
		somar = primeiroDois - Inicio_Batalha._InimigoDiminuiStatus;

		somar = somar * segundoDois;

		somar = somar / 18;
		somar = somar - terceiroDois;
		somar = somar / 18;
		somar = somar * 82;
		somar = somar / 100;
		somar = somar + rd;

		if (somar < 0 || Inicio_Batalha.solarFlare > 5)
		{
			somar = 0; 
		}

		if (Ataque_Magia.hipnoseLigado == true)
		{
			somar = 0; 
		}

		if (somar > 1000000000000000000000m)
		{
			somar = 999999999999999999999m;
		}

		if (Ataque_Magia.absorberLigado == true && somar > 0)
		{
			decimal roubarMagia = 0;

			roubarMagia = somar * 25;
			roubarMagia = roubarMagia / 100;

			Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipal_HP + somar;

			if (Inicio_Batalha._persoPrincipal_HP > Inicio_Batalha._persoPrincipalBackup_HP)
			{
				Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
			}

			Inicio_Batalha._persoPrincipal_KI = Inicio_Batalha._persoPrincipal_KI + somar;

			if (Inicio_Batalha._persoPrincipal_KI > Inicio_Batalha._persoPrincipalBackup_KI)
			{
				Inicio_Batalha._persoPrincipal_KI = Inicio_Batalha._persoPrincipalBackup_KI;
			}

			Inicio_Batalha._persoPrincipal_KI = Inicio_Batalha._persoPrincipal_KI - roubarMagia;

			if (Inicio_Batalha.carregaEspecial <= 10)
			{
				Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
			}

			aumentarBarraEspecial();

			diminuirBarraKiPersonagem();
			diminuirBarraVidaPersonagem();
			poderLutaCalcula();
			somar = 0;
		}

		Inicio_Batalha._danoCausado = somar;

		Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipal_HP - somar;

		string danoCausadoF = string.Format("{0:N0}", somar);

		danoPersonagem.text = danoCausadoF.ToString();

		danoPersonagem.text = danoCausadoF.ToString();

		if (somar <= 0)
		{
			danoPersonagem.text = "ERROU!";

			if (absorberLigado == true)
			{
				danoPersonagem.text = "Energia Absorvida!";

			}

			if (hipnoseLigado == true)
			{
				danoPersonagem.text = "Hipnose Ativada!";

			}

		}


		absorberLigado = false;
		hipnoseLigado = false;

		habilidadeAbsorver.SetActive(false);


		Inicio_Batalha.verificarSobrevivencia();

		// The solar flare counter is reset here and nowhere else in this file, so magic hits stay
		// zeroed until a special attack lands.
		Inicio_Batalha.solarFlare = 0;
		
		solarFlareAnimacao.SetActive(false);

		Debug.Log("Dano Causado no Personagem foi: " + danoCausadoF);


		Invoke("voltarAtaqueInimigo", 1.4f);

	}

	/// <summary>
	/// Fill equals HP / max HP, computed as a percentage then times 0.01; for example, 750 of 1000
	/// gives 75 and then 0.75. A zero maximum throws DivideByZeroException on decimal division, and
	/// Image.fillAmount clamps negative HP to 0.
	/// </summary>
	public void diminuirBarraVidaPersonagem()
	{
		decimal dano = 0;

		dano = Inicio_Batalha._persoPrincipal_HP * 100;

		dano = dano / Inicio_Batalha._persoPrincipalBackup_HP;

		Debug.Log("HP Backup: " + Inicio_Batalha._persoPrincipalBackup_HP);

		float proxDano = 0;

		proxDano = (float)dano * 0.01f;

		barraVidaPersonagem.fillAmount = proxDano;
	}

	public void voltarAtaqueInimigo()
	{

		nomeSkill.text = string.Empty;
		// FindWithTag returns a single object, so only one Skill-tagged effect is removed per
		// call.
		Destroy(GameObject.FindWithTag("Skill"));

		diminuirBarraVidaPersonagem();

		audioTeleporter.SetActive(false);

		danoPersonagemOK.SetActive(true);

		// When tipoAtaque is 1, the enemy is hidden and returned to its starting position;
		// otherwise it stays visible. The animator flags are cleared in both cases.
		if (Ataque_Magia.tipoAtaque == 1)
		{
			ladoInimigo.SetActive(false);
			this.animadorInimigo.SetBool("ataque", (false));
			this.animadorInimigo.SetBool("magia", (false));
			this.animadorInimigo.SetBool("especial", (false));
			ladoInimigo.transform.position = posicialInicialInimigo;
		}
		else
		{
			ladoInimigo.SetActive(true);
			this.animadorInimigo.SetBool("ataque", (false));
			this.animadorInimigo.SetBool("magia", (false));
			this.animadorInimigo.SetBool("especial", (false));
		}

		animador.SetBool("defesa", (false));

		Debug.Log("HP Personagem: " + Inicio_Batalha._persoPrincipal_HP);

		// On death, this clears the active character's buffs, sets bomb to 1 and decrements the
		// alive count. It also disables and reddens the swap button whose slot (1 to 6) matches
		// qualPersonagemEstaLutando; any other value marks no button.
		if (Inicio_Batalha._persoPrincipal_HP <= 0)
		{
			Inicio_Batalha.regenerate = false;
			Inicio_Batalha.revival = false;
			Inicio_Batalha.aura = false;
			Inicio_Batalha.bomb = 1;
			Inicio_Batalha.inityEnergy = false;
			Inicio_Batalha.last = false;
			Inicio_Batalha.timeSkip = false;

			Inicio_Batalha.qtdePersonagensVivos = Inicio_Batalha.qtdePersonagensVivos - 1;

			if (Inicio_Batalha.qualPersonagemEstaLutando == 1)
			{
				Inicio_Batalha.PersonagemVivo01 = false;
				this.trocaPersonagem01.enabled = false;
				this.trocaPersonagem01.GetComponent<Image>().color = Color.red;
			}

			if (Inicio_Batalha.qualPersonagemEstaLutando == 2)
			{
				Inicio_Batalha.PersonagemVivo02 = false;
				this.trocaPersonagem02.enabled = false;
				this.trocaPersonagem02.GetComponent<Image>().color = Color.red;
			}

			if (Inicio_Batalha.qualPersonagemEstaLutando == 3)
			{
				Inicio_Batalha.PersonagemVivo03 = false;
				this.trocaPersonagem03.enabled = false;
				this.trocaPersonagem03.GetComponent<Image>().color = Color.red;
			}

			if (Inicio_Batalha.qualPersonagemEstaLutando == 4)
			{
				Inicio_Batalha.PersonagemVivo04 = false;
				this.trocaPersonagem04.enabled = false;
				this.trocaPersonagem04.GetComponent<Image>().color = Color.red;
			}

			if (Inicio_Batalha.qualPersonagemEstaLutando == 5)
			{
				Inicio_Batalha.PersonagemVivo05 = false;
				this.trocaPersonagem05.enabled = false;
				this.trocaPersonagem05.GetComponent<Image>().color = Color.red;
			}

			if (Inicio_Batalha.qualPersonagemEstaLutando == 6)
			{
				Inicio_Batalha.PersonagemVivo06 = false;
				this.trocaPersonagem06.enabled = false;
				this.trocaPersonagem06.GetComponent<Image>().color = Color.red;
			}

		}


		// With everyone down, a tipoResultadoBattle of 9998 takes the victory path. That path
		// calls vitoria, resets the enemy counters to 1, sets the result to 0 and flags
		// ganhouBattleInfinity before saving. Every other value runs derrota and the defeat save.
		if ((Inicio_Batalha._persoPrincipal_HP <= 0) && (Inicio_Batalha.qtdePersonagensVivos <= 0))
		{
			if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998)
			{
				Destroy(GameObject.FindWithTag("Skill"));

				danoInimigoOK.GetComponent<Dano_Subir>().Dano();
				danoInimigoOK.SetActive(false);


				vitoria();

				Inicio_Batalha.qualInimigoEstaLutando = 1;
				Inicio_Batalha.qtdeInimigosVivos = 1;

				ladoPersonagem.SetActive(true);

				audioMorte.SetActive(true);
				audioBatalha.SetActive(false);
				ladoInimigo.SetActive(false);
				painelDerrota.SetActive(false);
				painelVitoria.SetActive(true);
				Debug.Log("Você Venceu");

				Escolha_Luta_Torneio.tipoResultadoBattle = 0;

				Escolha_LutaBattleArena.ganhouBattleInfinity = true;

				audioVitoria.SetActive(true);
				// gravar and gravarDerrota fire at 0.3 seconds, before fecharPainel runs at 0.5
				// seconds and cancels all pending invokes, so these delays must stay shorter than
				// the close delay.
				Invoke("gravar", 0.3f);
			}
			else
			{
				derrota();

				audioMorte.SetActive(true);
				audioBatalha.SetActive(false);
				audioDerrota.SetActive(true);

				ladoPersonagem.SetActive(false);
				painelDerrota.SetActive(true);
				painelVitoria.SetActive(false);
				Debug.Log("Você Perdeu");
				audioVitoria.SetActive(false);
				Invoke("gravarDerrota", 0.3f);


			}
		}

		// If the active character died but others remain, the swap panel opens instead of a result
		// panel.
		if ((Inicio_Batalha._persoPrincipal_HP <= 0) && (Inicio_Batalha.qtdePersonagensVivos > 0))
		{
			audioMorte.SetActive(true);

			ladoPersonagem.SetActive(false);
			painelTroca.SetActive(true);
			Debug.Log("Você Perdeu - Trocar Personagem");
		}


		Invoke("fecharPainel", 0.5f);

	}

	public void fecharPainel()
	{
		Ataque_Magia.absorberLigado = false;
		habilidadeAbsorver.SetActive(false);

		audioMorte.SetActive(false);
		ladoInimigo.SetActive(true);

		danoPersonagemOK.GetComponent<Dano_Subir_2>().Dano();
		danoPersonagemOK.SetActive(false);

		painelEsperar.SetActive(false);
		Destroy(GameObject.FindWithTag("Skill"));

		// Auto-repeat needs a positive counter, the unlock flag, at least 30000 account points and
		// repeteAtk still false. It turns on only when the active character is still alive; both
		// death branches leave it false.
		if ((Login_Menu.contadorAutomatico > 0) && (Login_Menu.LiberaAutomatico == true) && (Dados._pontosConta >= 30000) && (repeteAtk == false))
		{

			if (Inicio_Batalha._persoPrincipal_HP <= 0 && Inicio_Batalha.qtdePersonagensVivos > 0)
			{
				repeteAtk = false;
			}
			else if ((Inicio_Batalha._persoPrincipal_HP <= 0) && (Inicio_Batalha.qtdePersonagensVivos <= 0))
			{
				repeteAtk = false;
			}
			else
			{
				repeteAtk = true;
			}
		}

		// CancelInvoke with no arguments cancels every pending Invoke on this component, including
		// any scheduled by the attack methods.
		CancelInvoke();

	}

	public void vitoria()
	{
		// On Tela_Torneio, a result below 10 becomes 2; on Tela_Torneio_Arena, only a result of 50
		// becomes 500. A value of 9998 passes through unchanged here.
		if (Selecao.linkMapa == "Tela_Torneio")
		{
			if (Escolha_Luta_Torneio.tipoResultadoBattle < 10)
			{
				Escolha_Luta_Torneio.tipoResultadoBattle = 2;
			}

		}

		if (Selecao.linkMapa == "Tela_Torneio_Arena")
		{
			if (Escolha_Luta_Torneio.tipoResultadoBattle == 50)
			{
				Escolha_Luta_Torneio.tipoResultadoBattle = 500;
			}

		}

		Destroy(GameObject.FindWithTag("Skill"));

		// The account-type multiplier is 1 by default, 2 for type 2 and 3 above that. It scales
		// training points and zenis but not level.
		int multiplicar = 1;

		if (Selecao.tipoContaVerifica == 2)
		{
			multiplicar = 2;
		}

		if (Selecao.tipoContaVerifica > 2)
		{
			multiplicar = 3;
		}

		int teste = 0;

		long teste2 = 0;

		Debug.Log("PPONTOS TREINO: " + Dados_Batalha._Inimigo_DropPontosTreino * Dados._dadosPontosTreino);

		// Training points equal drop × data factor, plus drop × 3 × talent level / 100 with
		// truncating long division, all times the multiplier. For example, drop 1000, factor 2,
		// talent 10 and multiplier 2 give (2000 + 300) × 2 = 4600.
		teste2 = Dados_Batalha._Inimigo_DropPontosTreino * Dados._dadosPontosTreino;

		//TALENTO
		teste2 = teste2 + ((Dados_Batalha._Inimigo_DropPontosTreino * 3L) * QtdeItemArvoreTalento.meuLvlPONTOTREINO) / 100L;

		Debug.Log("PONTOS ADICIONAIS PELO TALENTO: " + ((Dados_Batalha._Inimigo_DropPontosTreino) * QtdeItemArvoreTalento.meuLvlPONTOTREINO) / 100L);

		teste2 = teste2 * multiplicar;

		// A negative total is replaced by a fixed 12000000000.
		if (teste2 < 0)
		{
			teste2 = 12000000000;
		}

		qtdePontosTreino.text = teste2.ToString();
		Vitoria.PontosTreino = teste2;

		teste = 0;

		// Level and zenis use int arithmetic.
		teste = Dados_Batalha._Inimigo_DropLevel * Dados._dadosLevel;

		qtdeLevel.text = teste.ToString();
		Vitoria.Level = teste;

		teste = 0;

		teste = Dados_Batalha._Inimigo_DropZenis * Dados._dadosZenis;

		teste = teste * multiplicar;

		qtdeZenis.text = teste.ToString();
		Vitoria.Zenis = teste;

		if (Dados._dadosZSilver > 0)
		{
			qtdezSilver.text = (Inicio_Batalha.getZSilver + Dados._dadosZSilver).ToString();
		}

		qtdeItem.text = Dados._dadosItens.ToString();

		// Integer division by 30000 is clamped to the range 1 to 5, so 95000 gives 3. The value
		// replaces the item label only when above 1, and it also sets the second event item's
		// quantity.
		int valorPontos = ItemVip.qtdeNivelVippoints / 30000;

		Debug.Log("TESTE PONTOS ITEM " + valorPontos);

		if (valorPontos < 1)
		{
			valorPontos = 1;
		}

		if (valorPontos >= 5)
		{
			valorPontos = 5;
		}

		if (valorPontos > 1)
		{
			qtdeItem.text = valorPontos.ToString();
		}

		int rd = Random.Range(0, 10);


		Debug.Log("Item Ganho: " + Dados_Batalha._Inimigo_DropItemCod);

		// There is a 1 in 10 chance, rd equal to 5, to award the enemy's drop item; otherwise item
		// 34 is recorded and shown.
		if (rd == 5)
		{
			Vitoria.codItem = Dados_Batalha._Inimigo_DropItemCod;

			// Item sprites are padded to three digits, so 7 gives "007" and 42 gives "042"; codes
			// from 100 up are used as they stand.
			if (Dados_Batalha._Inimigo_DropItemCod < 10)
			{
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + Dados_Batalha._Inimigo_DropItemCod);
				Item.sprite = imagem1;
			}
			else if (Dados_Batalha._Inimigo_DropItemCod >= 10 && Dados_Batalha._Inimigo_DropItemCod < 100)
			{
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + Dados_Batalha._Inimigo_DropItemCod);
				Item.sprite = imagem1;
			}
			else
			{
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + Dados_Batalha._Inimigo_DropItemCod);
				Item.sprite = imagem1;
			}
		}
		else
		{
			imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_034");
			Item.sprite = imagem1;

			Vitoria.codItem = 34;
		}

		if (Dados._dadosEventoDropItem01 > 0)
		{
			if (Dados._dadosEventoDropItem01 < 10)
			{
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + Dados._dadosEventoDropItem01);
				ItemEvento01.sprite = imagem1;
			}
			else if (Dados._dadosEventoDropItem01 >= 10 && Dados._dadosEventoDropItem01 < 100)
			{
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + Dados._dadosEventoDropItem01);
				ItemEvento01.sprite = imagem1;
			}
			else
			{
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + Dados._dadosEventoDropItem01);
				ItemEvento01.sprite = imagem1;
			}

			qtdeItemEvento01.text = Dados._dadosEventoQtdeDropItem01.ToString();
		}
		else
		{
			qtdeItemEvento01.text = string.Empty;
		}

		// The second event slot shows when it already has an item or the mission code is at least
		// 100; either way its code is overwritten with the mission code.
		if (Dados._dadosEventoDropItem02 > 0 || VerificaMissoes.codCoisaBuscar >= 100)
		{
			Dados._dadosEventoDropItem02 = VerificaMissoes.codCoisaBuscar;

			if (Dados._dadosEventoDropItem02 < 10)
			{
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + Dados._dadosEventoDropItem02);
				ItemEvento02.sprite = imagem1;
			}
			else if (Dados._dadosEventoDropItem02 >= 10 && Dados._dadosEventoDropItem02 < 100)
			{
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + Dados._dadosEventoDropItem02);
				ItemEvento02.sprite = imagem1;
			}
			else
			{
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + Dados._dadosEventoDropItem02);
				ItemEvento02.sprite = imagem1;
			}

			Dados._dadosEventoQtdeDropItem02 = valorPontos;

			qtdeItemEvento02.text = Dados._dadosEventoQtdeDropItem02.ToString();
		}
		else
		{
			qtdeItemEvento02.text = string.Empty;
		}

		nomeCard.text = Dados_Batalha._Inimigo_DropCardNome;
		qtdeCard.text = "1";

		// Card sprites are padded to four digits, as with skill codes.
		if (Dados_Batalha._Inimigo_DropCardCod < 10)
		{
			imagem1 = Resources.Load<Sprite>("Cards/Card_000" + Dados_Batalha._Inimigo_DropCardCod);
			Card.sprite = imagem1;
		}
		else if (Dados_Batalha._Inimigo_DropCardCod >= 10 && Dados_Batalha._Inimigo_DropCardCod < 100)
		{
			imagem1 = Resources.Load<Sprite>("Cards/Card_00" + Dados_Batalha._Inimigo_DropCardCod);
			Card.sprite = imagem1;

		}
		else
		{
			imagem1 = Resources.Load<Sprite>("Cards/Card_0" + Dados_Batalha._Inimigo_DropCardCod);
			Card.sprite = imagem1;

		}

		// The continue cost is three times the enemy's zenis drop and is written to the label, to
		// Vitoria and to fugir.
		teste = Dados_Batalha._Inimigo_DropZenis * 3;

		custoContinuar.text = teste.ToString();
		Vitoria.repetirZenis = teste;
		fugir.valorCusto = teste;

	}


	/// <summary>
	/// Loss is twice the enemy's zenis drop, but it is reported as 0 on both tournament maps. A
	/// Tela_Torneio loss sets the result to 3. An arena result of 50 becomes 555 and increments
	/// qtdeMeusPerso. Both branches reset _InimigoDiminuiStatus.
	/// </summary>
	public void derrota()
	{

		decimal valorLost = 0;

		valorLost = 0;

		valorLost = Dados_Batalha._Inimigo_DropZenis * 2;

		if (Selecao.linkMapa == "Tela_Torneio")
		{
			Escolha_Luta_Torneio.tipoResultadoBattle = 3;
		}

		if (Selecao.linkMapa == "Tela_Torneio_Arena")
		{
			if (Escolha_Luta_Torneio.tipoResultadoBattle == 50)
			{
				Escolha_Luta_Torneio.tipoResultadoBattle = 555;

				InimigosTorneio.qtdeMeusPerso++;
			}

		}

		if (Selecao.linkMapa == "Tela_Torneio" || Selecao.linkMapa == "Tela_Torneio_Arena")
		{
			qtdeZenisPerdeu.text = "0";
			Vitoria.Zenis = 0;
			Inicio_Batalha._InimigoDiminuiStatus = 0;
		}
		else
		{
			qtdeZenisPerdeu.text = valorLost.ToString();
			Vitoria.Zenis = valorLost;
			Inicio_Batalha._InimigoDiminuiStatus = 0;
		}
	}
}
