/*
 * Sets up a battle scene. Awake resets per-battle statics, draws the team cards and the
 * background, spawns the fighter prefab for team slot 1 and the enemy prefab, copies their stats
 * from Dados_Batalha into the static _persoPrincipal_* and enemy backup fields, and picks the
 * music. Unity runs Start after Awake, so the leader skill chosen by
 * Dados_Personagem_01._medalha_ouro is applied on top of the freshly copied stats, and only then
 * can an automatic attack be fired. Each liderSkillNNN either edits stats in place, sets a flag or
 * multiplier that other battle scripts read, or charges the special bar. poderLutaCalcula redraws
 * both power labels after stat changes. The static verificarSobrevivencia turns a lethal hit into
 * 1 HP or half HP when the matching flag is set.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
/// <summary>
/// The static fields are shared with other battle scripts and outlive this component, so the values
/// written here and by the leader skills are what those scripts read. The instance fields are the
/// scene UI and objects this component writes to.
/// </summary>
public class Inicio_Batalha : MonoBehaviour {
	//LADO DO PERSONAGEM PRINCIPAL 
	public static int _persoPrincipal_Cod;
	/// <summary>
	/// The _persoPrincipal_* fields describe the fighter on the field. Awake fills them from team
	/// slot 1 of Dados_Batalha. The leader skills then adjust them and take their percentages from
	/// the untouched slot-1 values in Dados_Batalha.
	/// </summary>
	public static string _PersoPrincipal_Nome;
	public static decimal _persoPrincipal_Ataque;
	public static decimal _persoPrincipal_Defesa;
	public static decimal _persoPrincipal_HP;
	/// <summary>
	/// Backup HP is the ceiling used elsewhere in this class: poderLutaCalcula divides it by 5 and
	/// the revival branch restores half of it. Every skill that changes current HP therefore also
	/// resets this field to match.
	/// </summary>
	public static decimal _persoPrincipalBackup_HP;
	public static decimal _persoPrincipalBackup_KI;
	public static decimal _persoPrincipal_KI;
	public static decimal _persoPrincipal_PoderLuta;
	/// <summary>
	/// The ability values are ints, so every percentage bonus below uses integer division and
	/// truncates; for example, 10 percent of 25 is 250/100 = 2.
	/// </summary>
	public static int _persoPrincipal_Hab01; 
	public static int _persoPrincipal_Hab02;
	public static int _persoPrincipal_Hab03;
	public static int _persoPrincipal_Hab04;
	public static int _persoPrincipal_Hab02_KI;
	public static int _persoPrincipal_Hab03_KI;
	public static int _persoPrincipal_Hab04_KI;
	public static int _persoPrincipal_Hab02_Cod;
	public static int _persoPrincipal_Hab03_Cod;
	public static int _persoPrincipal_Hab04_Cod;
	public static string _PersoPrincipal_NomeHab02;
	public static string _PersoPrincipal_NomeHab03;
	public static string _PersoPrincipal_NomeHab04;
	/// <summary>
	/// Filled by aumentarBarraEspecial from carregaEspecial.
	/// </summary>
	public Image barraEspecialPersonagem;
	/// <summary>
	/// These flags and multipliers are set by leader skills for other scripts to read. Awake resets
	/// bonus, carregaEspecial and qtdeBuff but none of these, so their value when a battle starts
	/// is whatever was last assigned.
	/// </summary>
	public static bool bonusAll;
	public static int getZSilver;
	public static bool regenerate;
	public static bool last;
	public static bool aura;
	public static bool inityEnergy;
	public static bool revival;
	public static bool timeSkip;
	public static bool autorizaContinue;
	public GameObject ladoPersonagem;
	public Text nomePersonagem;
	public Text poderLutaPersonagem;
	//LADO DO INIMIGO 
	public static string _imagemFundoBatalha;
	/// <summary>
	/// Awake zeroes these, then copies the enemy HP and attack from Dados_Batalha before Start's
	/// leader skill can lower the live values, so they keep the pre-skill numbers.
	/// </summary>
	public static decimal _InimigoBackup_HP;
	public static decimal _InimigoBackup_Ataque;
	public static decimal _InimigoInicial_HP;
	public GameObject ladoInimigo;
	public Text nomeInimigo;
	public Text poderLutaInimigo;
	public GameObject balaoInimigo;
	public Text falaInimigo;
	//EFEITOS COMPARADOS NA BATALHA 
	public static decimal _InimigoDiminuiStatus;
	public static int _contaVerifica;
	public static int _pontosChecaRank;
	public static decimal _danoCausado;
	//CARREGA CONTADOR DE BUFF
	public static int solarFlare;
	public static int genkidamaPoder;
	//TRANSFER KI 
	public static decimal kiTransfer;
	//TRANSFORMAÇÂO QUE CRIA APENAS 1 CÓPIA
	public static bool clone01;
	//VARIÁVEL DO LIDER QUE CARREGA A BARRA DO ESPECIAL - LIDERSKILL 002
	public static int carregaEspecial;
	//DESATIVA O TURBO
	public static decimal qtdeBuff;
	//VALIDA O NUMERO DE PERSONAGENS VIVOS NO TOURNEIO
	public static int qtdePersonagensVivos = 6;
	//VALIDA O NUMERO DE PERSONAGENS VIVOS NO TOURNEIO
	public static int qtdeInimigosVivos = 1;
	//GRAVAR POSIÇÃO INICIAL DO PERSONAGEM
	public static Vector3 posicaoInicial;
	public static Vector3 posicialInicialInimigo;
	/// <summary>
	/// Awake sets the active team slot back to 1; the enemy index is not reset in this class.
	/// </summary>
	public static int qualPersonagemEstaLutando = 1;
	public static int qualInimigoEstaLutando = 1;
	//GRAVA O PERSONAGEM QUE NÃO ESTÁ MORTO
	public static bool PersonagemVivo01 = true;
	public static bool PersonagemVivo02 = true;
	public static bool PersonagemVivo03 = true;
	public static bool PersonagemVivo04 = true;
	public static bool PersonagemVivo05 = true;
	public static bool PersonagemVivo06 = true;
	//LIDERSKILL 001
	public static int bonus = 1;
	//LIDERSKILL 038
	public static int getMoney = 1;
	//LIDERSKILL 031
	public static int bomb = 1;
	/// <summary>
	/// Scratch sprite reused by Awake for the background and for each of the six card portraits;
	/// after Awake it holds the slot 6 portrait.
	/// </summary>
	public Sprite imagem1;
	public Image Personagem01;
	public Image Personagem02;
	public Image Personagem03;
	public Image Personagem04;
	public Image Personagem05;
	public Image Personagem06;
	public Text nomePersonagem01;
	public Text nomePersonagem02;
	public Text nomePersonagem03;
	public Text nomePersonagem04;
	public Text nomePersonagem05;
	public Text nomePersonagem06;
	public GameObject valores;
	/// <summary>
	/// Looked up from valores only when auto mode falls back to a normal attack.
	/// </summary>
	private Ataque_Normal atkNormal;
	static System.Action<bool> rb;
	/// <summary>
	/// Runs once after Awake, so the stats copied there already exist when the leader skill
	/// modifies them and when an automatic attack is launched.
	/// </summary>
	void Start () {
		// Turns on child 1 of the Finish-tagged object. cancelarFalaIinimigo later turns off child
		// 0 of the same object, so the child order under that tag matters.
		GameObject.FindGameObjectWithTag("Finish").transform.GetChild (1).gameObject.SetActive (true);
		if (Login_Menu.battleTeste == true){
			// The achievement is reported only when a local user is signed in, and the callback
			// ignores the result.
			if (Social.localUser.authenticated)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool sucesso) => {
				});
			}
			// GameObject.Find returns only active objects, so this dialog must be active in the
			// scene when Start runs for either branch to reach it.
			GameObject.Find ("Dialogo_Duvidas_Bills_Battle").gameObject.SetActive (true);
			// Clearing battleTeste means the dialog shows only for the battle that finds the flag
			// set, and autorizaContinue is held false for that battle.
			Login_Menu.battleTeste = false;
			autorizaContinue = false;
		} else {
			GameObject.Find ("Dialogo_Duvidas_Bills_Battle").gameObject.SetActive (false);
		}

		// Currency types 2, 3 and 5 hide the defense and item buttons; any other value leaves the
		// buttons as the scene has them.
		if (Vitoria.tipoMoeda == 2 || Vitoria.tipoMoeda == 3 || Vitoria.tipoMoeda == 5) {
			GameObject.Find ("btDefesa").gameObject.SetActive (false);
			GameObject.Find ("btItem").gameObject.SetActive (false);
		}

		// Result type 9998 removes the exit button; Awake also gives this type a full six-fighter
		// roster.
		if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998) {
			GameObject.Find ("btSair").gameObject.SetActive (false);
		}
		// A gold medal value of zero or less skips the leader skill entirely.
		if (Dados_Personagem_01._medalha_ouro > 0) {
			LiderSkill ();
		}
		Debug.Log ("DESATIVADO OU ATIVADO " + Login_Menu.LiberaAutomatico);
		Debug.Log ("VALOR DO ESPECIAL " + _persoPrincipal_Hab04);

		// Auto mode needs both a positive counter and the LiberaAutomatico switch. The choice
		// reads the unmodified slot-1 value in Dados_Batalha, not _persoPrincipal_Hab02, so
		// leader-skill changes to that ability do not affect it. A value below 30 fires the
		// special button's magic attack; 30 or more fires a normal attack from valores.
		if (Login_Menu.contadorAutomatico > 0 && Login_Menu.LiberaAutomatico == true) {
			if (Dados_Batalha._perso01_Hab02 < 30) {
				GameObject.Find ("btEspecial").GetComponent<Ataque_Magia> ().atacar ();
			} else {
				atkNormal = valores.GetComponent<Ataque_Normal> ();
				atkNormal.atacar ();
			}

		}
	}
	
	// Awake is called when the script instance is being loaded.
	void Awake () { 
		// Resets the per-battle statics before Start runs. The order matters because Start's
		// leader skill writes into several of these same fields. aumentaForca on the arena script
		// is also set back to 1 here.
		bonus = 1;
		clone01 = false;
		kiTransfer = 0;

		//BACKUP DO INIMIGO

		_InimigoBackup_HP = 0;
		_InimigoBackup_Ataque = 0;

		//Aumenta a Força do Personagem			
		Escolha_LutaBattleArena.aumentaForca = 1;
		// The background sprite path is Mapa/ plus _imagemFundoBatalha, which must already be set
		// when the scene loads. The sprite goes onto the Image of the object tagged FundoBatalha.
		imagem1 = Resources.Load<Sprite>("Mapa/"+_imagemFundoBatalha);
		GameObject obj = GameObject.FindGameObjectWithTag("FundoBatalha");

		obj.GetComponent<Image>().sprite = imagem1;
		qtdePersonagensVivos = 6; 
		// Roster size depends on the result type. Below 10 keeps 6, 10 up to 9997 gives 1, and
		// 9998 or more restores 6. For example, 50 gives 1 and 9998 gives 6.
		if (Escolha_Luta_Torneio.tipoResultadoBattle >= 10)
			qtdePersonagensVivos = 1;
		if (Escolha_Luta_Torneio.tipoResultadoBattle >= 9998)
			qtdePersonagensVivos = 6;
		carregaEspecial = 0;
		qtdeBuff = 0;
		
		// The enemy's line is shown at once, and cancelarFalaIinimigo is invoked by name 2.8
		// seconds later. Renaming that method stops the bubble from closing.
		balaoInimigo.SetActive (true);
		falaInimigo.text = Dados_Batalha._Inimigo_Fala.ToString();
		Invoke ("cancelarFalaIinimigo", 2.8f);

		//Nome do Personagem dos Cards
		nomePersonagem01.text = Dados_Batalha._Perso01_Nome.ToString();
		nomePersonagem02.text = Dados_Batalha._Perso02_Nome.ToString();
		nomePersonagem03.text = Dados_Batalha._Perso03_Nome.ToString(); 
		nomePersonagem04.text = Dados_Batalha._Perso04_Nome.ToString();
		nomePersonagem05.text = Dados_Batalha._Perso05_Nome.ToString();
		nomePersonagem06.text = Dados_Batalha._Perso06_Nome.ToString();

		// All six fighters start each battle alive, and slot 1 is the one fighting.
		PersonagemVivo01 = true;
		PersonagemVivo02 = true;
		PersonagemVivo03 = true;
		PersonagemVivo04 = true;
		PersonagemVivo05 = true;
		PersonagemVivo06 = true;
		
		qualPersonagemEstaLutando = 1;
		
		
		// Portrait names pad the team code to four digits. For example, 7 gives
		// Personagem_0007_Parado_001, 42 gives 0042, 123 gives 0123, and 1234 or more is used as
		// is. Any value below 10, negatives included, takes the 000 prefix. The same ladder
		// repeats for slots 2 to 6.
		if (Dados._perso1 < 10){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_000"+Dados._perso1+"_Parado_001");
			this.Personagem01.sprite = imagem1;
		} else if (Dados._perso1 > 9 && Dados._perso1 < 100){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_00"+Dados._perso1+"_Parado_001");
			this.Personagem01.sprite = imagem1;
		} else if (Dados._perso1 > 99 && Dados._perso1 < 1000){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0"+Dados._perso1+"_Parado_001");
			this.Personagem01.sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_"+Dados._perso1+"_Parado_001");
			this.Personagem01.sprite = imagem1;
		}

		if (Dados._perso2 < 10){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_000"+Dados._perso2+"_Parado_001");
			this.Personagem02.sprite = imagem1;
		} else if (Dados._perso2 > 9 && Dados._perso2 < 100){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_00"+Dados._perso2+"_Parado_001");
			this.Personagem02.sprite = imagem1;
		} else if (Dados._perso2 > 99 && Dados._perso2 < 1000){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0"+Dados._perso2+"_Parado_001");
			this.Personagem02.sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_"+Dados._perso2+"_Parado_001");
			this.Personagem02.sprite = imagem1;
		}

		if (Dados._perso3 < 10){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_000"+Dados._perso3+"_Parado_001");
			this.Personagem03.sprite = imagem1;
		} else if (Dados._perso3 > 9 && Dados._perso3 < 100){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_00"+Dados._perso3+"_Parado_001");
			this.Personagem03.sprite = imagem1;
		} else if (Dados._perso3 > 99 && Dados._perso3 < 1000){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0"+Dados._perso3+"_Parado_001");
			this.Personagem03.sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_"+Dados._perso3+"_Parado_001");
			this.Personagem03.sprite = imagem1;
		}

		if (Dados._perso4 < 10){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_000"+Dados._perso4+"_Parado_001");
			this.Personagem04.sprite = imagem1;
		} else if (Dados._perso4 > 9 && Dados._perso4 < 100){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_00"+Dados._perso4+"_Parado_001");
			this.Personagem04.sprite = imagem1;
		} else if (Dados._perso4 > 99 && Dados._perso4 < 1000){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0"+Dados._perso4+"_Parado_001");
			this.Personagem04.sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_"+Dados._perso4+"_Parado_001");
			this.Personagem04.sprite = imagem1;
		}

		if (Dados._perso5 < 10){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_000"+Dados._perso5+"_Parado_001");
			this.Personagem05.sprite = imagem1;
		}else if (Dados._perso5 > 9 && Dados._perso5 < 100){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_00"+Dados._perso5+"_Parado_001");
			this.Personagem05.sprite = imagem1;
		} else if (Dados._perso5 > 99 && Dados._perso5 < 1000){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0"+Dados._perso5+"_Parado_001");
			this.Personagem05.sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_"+Dados._perso5+"_Parado_001");
			this.Personagem05.sprite = imagem1;
		}

		if (Dados._perso6 < 10){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_000"+Dados._perso6+"_Parado_001");
			this.Personagem06.sprite = imagem1;
		} else if (Dados._perso6 > 9 && Dados._perso6 < 100){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_00"+Dados._perso6+"_Parado_001");
			this.Personagem06.sprite = imagem1;
		} else if (Dados._perso6 > 99 && Dados._perso6 < 1000){
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0"+Dados._perso6+"_Parado_001");
			this.Personagem06.sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_"+Dados._perso6+"_Parado_001");
			this.Personagem06.sprite = imagem1;
		}

		//LADO PERSONAGEm,AGENS

		posicaoInicial = ladoPersonagem.transform.position;
		// Uses the same four-digit padding as the portraits, here for the warrior prefab name
		// under Batalha/Guerreiros.
		string valorLocal = string.Empty;
		if (Dados._perso1 < 10){
			valorLocal = "000"+Dados._perso1.ToString();
		} else if (Dados._perso1 >= 10 && Dados._perso1 < 100){
			valorLocal = "00"+Dados._perso1.ToString();
		} else if (Dados._perso1 >= 100 && Dados._perso1 < 1000){
			valorLocal = "0"+Dados._perso1.ToString();
		} else {
			valorLocal = Dados._perso1.ToString();
		}
		
		GameObject AtivaPersonagem;
		// The prefab is spawned at the origin, parented under the object named Personagem and
		// rescaled to 1. Its world position is then set to the stand position recorded above;
		// setting it after SetParent keeps it in world space.
		AtivaPersonagem =
			(GameObject) Instantiate(Resources.Load("Batalha/Guerreiros/"+valorLocal ),
			                         new Vector3(0, 0, 0),
			                         Quaternion.identity);
		AtivaPersonagem.transform.SetParent (GameObject.Find("Personagem").transform);
		AtivaPersonagem.transform.localScale = new Vector3 (1, 1, 1);
		AtivaPersonagem.transform.position = posicaoInicial;
		// Copies slot 1 into the main-fighter statics. The KI cost and name are copied here only
		// for abilities 02 and 04.
		_persoPrincipal_Cod = Dados._perso1;

		_PersoPrincipal_Nome = Dados_Batalha._Perso01_Nome.ToString();
		_persoPrincipal_Ataque = Dados_Batalha._perso01_Ataque;
		_persoPrincipal_Defesa = Dados_Batalha._perso01_Defesa;
		_persoPrincipal_HP = Dados_Batalha._perso01_HP;
		_persoPrincipalBackup_HP = Dados_Batalha._perso01_HP;
		Debug.Log ("VALOR DO HP CALCULO 2 " + _persoPrincipal_HP);
		Debug.Log ("VALOR DO HP CALCULO 3 " + _persoPrincipalBackup_HP);
		_persoPrincipalBackup_KI = Dados_Batalha._perso01_KI;
		_persoPrincipal_KI = Dados_Batalha._perso01_KI;
		_persoPrincipal_PoderLuta = Dados_Batalha._perso01_PoderLuta;
		_persoPrincipal_Hab01 = Dados_Batalha._perso01_Hab01;
		_persoPrincipal_Hab02 = Dados_Batalha._perso01_Hab02;
		_persoPrincipal_Hab03 = Dados_Batalha._perso01_Hab03;
		_persoPrincipal_Hab04 = Dados_Batalha._perso01_Hab04;
		
		_persoPrincipal_Hab02_Cod = Dados_Batalha._perso01_Hab02_Cod;
		_persoPrincipal_Hab03_Cod = Dados_Batalha._perso01_Hab03_Cod;
		_persoPrincipal_Hab04_Cod = Dados_Batalha._perso01_Hab04_Cod;
		
		_persoPrincipal_Hab02_KI = Dados_Batalha._perso01_Hab02_KI;
		_persoPrincipal_Hab04_KI = Dados_Batalha._perso01_Hab04_KI;
		
		_PersoPrincipal_NomeHab02 = Dados_Batalha._Perso01_NomeHab02;
		_PersoPrincipal_NomeHab04 = Dados_Batalha._Perso01_NomeHab04;
		nomePersonagem.text = _PersoPrincipal_Nome.ToString();
		poderLutaPersonagem.text = _persoPrincipal_PoderLuta.ToString();
		Debug.Log ("HP INICIAL PERSO "+_persoPrincipal_HP);
		Debug.Log ("ATAQUE INICIAL PERSO "+_persoPrincipal_Ataque);
		Debug.Log ("DEFESA INICIAL PERSO "+_persoPrincipal_Defesa);
		
		//LADO DO INIMIGO 
		
		_InimigoBackup_HP = Dados_Batalha._Inimigo_HP;
		_InimigoBackup_Ataque = Dados_Batalha._Inimigo_Ataque;
		_InimigoInicial_HP = Dados_Batalha._Inimigo_HP;
		
		nomeInimigo.text = Dados_Batalha._Inimigo_Nome.ToString();
		poderLutaInimigo.text = Dados_Batalha._Inimigo_PoderLuta.ToString();
		
		//LADO DO INIMIGO 
		
		posicialInicialInimigo = ladoInimigo.transform.position;

		// Enemy defense is restored from its backup each battle, so the 20 and 50 percent cuts of
		// skills 004 and 055 start again from the backup instead of compounding on the previous
		// battle's value.
		Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_DefesaBackup;
		Debug.Log ("HP INICIAL INIM "+Dados_Batalha._Inimigo_HP);
		Debug.Log ("ATAQUE INICIAL INIM "+Dados_Batalha._Inimigo_Ataque);
		Debug.Log ("DEFESA INICIAL INIM "+Dados_Batalha._Inimigo_Defesa);
		string inimigo = string.Empty;
		// Called here and again after the music setup. Both calls draw the same labels, because
		// nothing in between changes the stats.
		poderLutaCalcula();
		// The enemy prefab name uses the same four-digit padding under Batalha/Inimigos, and the
		// prefab is placed at the enemy stand's recorded position like the fighter.
		if (Dados_Batalha._Inimigo_Cod < 10){
			inimigo = "000"+Dados_Batalha._Inimigo_Cod.ToString();
		} else if (Dados_Batalha._Inimigo_Cod >= 10 && Dados_Batalha._Inimigo_Cod < 100){
			inimigo = "00"+Dados_Batalha._Inimigo_Cod.ToString();
		} else if (Dados_Batalha._Inimigo_Cod >= 100 && Dados_Batalha._Inimigo_Cod < 1000){
			inimigo = "0"+Dados_Batalha._Inimigo_Cod.ToString();
		} else {
			inimigo = Dados_Batalha._Inimigo_Cod.ToString();
		}
		
		GameObject IativaInimigo;
		IativaInimigo = (GameObject) Instantiate(Resources.Load("Batalha/Inimigos/"+inimigo),
		                                         new Vector3(0, 0, 0),
		                                         Quaternion.identity);
		IativaInimigo.transform.SetParent (GameObject.Find("Inimigo").transform);
		IativaInimigo.transform.localScale = new Vector3 (1, 1, 1);
		IativaInimigo.transform.position = posicialInicialInimigo;

		//Mudar o som
		int contaSom = UnityEngine.Random.Range(0,5);
		//Muda o som tocado na batalha.
		if (Selecao.linkMapa == "Tela_Viagem_Tempo"){
			// Tela_Viagem_Tempo, the two tournament maps and Tela_Treino_Jiren get fixed tracks:
			// children 5, 6 and 7 of the Audio-tagged object. Any other map gets one of children 0
			// to 4, since the int Random.Range excludes its upper bound.
			GameObject.FindGameObjectWithTag("Audio").transform.GetChild(5).gameObject.SetActive(true);
		} else if(Selecao.linkMapa == "Tela_Torneio" || Selecao.linkMapa == "Tela_Torneio_Arena" ){
			GameObject.FindGameObjectWithTag("Audio").transform.GetChild(6).gameObject.SetActive(true);
		} else if (Selecao.linkMapa == "Tela_Treino_Jiren"){
			GameObject.FindGameObjectWithTag("Audio").transform.GetChild(7).gameObject.SetActive(true);
		} else {
			GameObject.FindGameObjectWithTag("Audio").transform.GetChild(contaSom).gameObject.SetActive(true);
		}
		
		poderLutaCalcula();
		Debug.Log ("Dados Carregados com Sucesso! \n Que começe a Luta");
		
	}

	/// <summary>
	/// Dispatches on Dados_Personagem_01._medalha_ouro. Values 26 and 27, and anything above 55,
	/// match no case and change nothing. Start calls this once when the medal value is positive.
	/// </summary>
	public void LiderSkill(){
		//Ativa a Lider Skill Bônus no Ataque
		switch (Dados_Personagem_01._medalha_ouro){
		case 1: 
			liderSkill001();
			break;
		case 2:	
			liderSkill002();
			break;
		case 3:
			liderSkill003();
			break;
		case 4:
			liderSkill004();
			break;
		case 5:
			liderSkill005();
			break;
		case 6:
			liderSkill006();
			break;
		case 7:
			liderSkill007();
			break;
		case 8:
			liderSkill008();
			break;
		case 9:
			liderSkill009();
			break;
		case 10:
			liderSkill010();
			break;
		case 11:
			liderSkill011();
			break;
		case 12:
			liderSkill012();
			break;
		case 13:
			liderSkill013();
			break;
		case 14:
			liderSkill014();
			break;
		case 15:
			liderSkill015();
			break;
		case 16:
			liderSkill016();
			break;
		case 17:
			liderSkill017();
			break;
		case 18:
			liderSkill018();
			break;
		case 19:
			liderSkill019();
			break;
		case 20:
			liderSkill020();
			break;
		case 21:
			liderSkill021();
			break;
		case 22:
			liderSkill022();
			break;
		case 23:
			liderSkill023();
			break;
		case 24:
			liderSkill024();
			break;
		case 25:
			liderSkill025();
			break;
		case 28:
			liderSkill028();
			break;
		case 29:
			liderSkill029();
			break;
		case 30:
			liderSkill030();
			break;
		case 31:
			liderSkill031();
			break;
		case 32:
			liderSkill032();
			break;
		case 33:
			liderSkill033();
			break;
		case 34:
			liderSkill034();
			break;
		case 35:
			liderSkill035();
			break;
		case 36:
			liderSkill036();
			break;
		case 37:
			liderSkill037();
			break;
		case 38:
			liderSkill038();
			break;
		case 39:
			liderSkill039();
			break;
		case 40:
			liderSkill040();
			break;
		case 41:
			liderSkill041();
			break;
		case 42:
			liderSkill042();
			break;
		case 43:
			liderSkill043();
			break;
		case 44:
			liderSkill044();
			break;
		case 45:
			liderSkill045();
			break;
		case 46:
			liderSkill046();
			break;
		case 47:
			liderSkill047();
			break;
		case 48:
			liderSkill048();
			break;
		case 49:
			liderSkill049();
			break;
		case 50:
			liderSkill050();
			break;
		case 51:
			liderSkill051();
			break;
		case 52:
			liderSkill052();
			break;
		case 53:
			liderSkill053();
			break;
		case 54:
			liderSkill054();
			break;
		case 55:
			liderSkill055();
			break;
		}
	}

	/// <summary>
	/// Fills the special bar from carregaEspecial on a scale where 10 is full.
	/// carregaEspecial*100/10 gives a percentage and *0.01 turns it into a fraction, so 10 gives
	/// 1.0 and 5 gives 0.5.
	/// </summary>
	public void aumentarBarraEspecial(){
		//Minha Barra = 100
		//Barra Aumentada = 10

		decimal porcentagem = 0;//10/100
		porcentagem = carregaEspecial*100;
		porcentagem = porcentagem/10;
		float lentaPorcentagem = 0;
				lentaPorcentagem= (float)porcentagem*0.01f;
		// Unity clamps Image.fillAmount to 0–1, so a charge above 10 still shows a full bar.
		barraEspecialPersonagem.fillAmount= lentaPorcentagem;
	}

	/// <summary>
	/// Sets the shared multiplier to 2; skill 044 sets it to 3.
	/// </summary>
	private void liderSkill001(){
		bonus = 2;
	}

	/// <summary>
	/// Starts the battle with a full charge of 10 and redraws the bar at once.
	/// </summary>
	private void liderSkill002(){
		//CARREGA O ESPECIAL NO PRIMEIRO TURNO
		carregaEspecial = 10;
		aumentarBarraEspecial();

	}

	/// <summary>
	/// Only raises a flag; the KI regeneration itself happens in code that reads regenerate.
	/// </summary>
	private void liderSkill003(){
		//REGENERA PONTOS DE KI.
		//**_persoPrincipal_Cod 
		regenerate = true;
	}

	/// <summary>
	/// Cuts the live enemy defense by 20 percent, so 500 becomes 400. Awake restored this value
	/// from its backup just before.
	/// </summary>
	private void liderSkill004(){
		//DIMINUI RESISTÊNCIA DO INIMIGO
		Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa - ((Dados_Batalha._Inimigo_Defesa*20)/100);
		//**_persoPrincipal_Cod 
	}
	
	/// <summary>
	/// Raises the last-stand flag. verificarSobrevivencia consumes it once and leaves the fighter
	/// at 1 HP.
	/// </summary>
	private void liderSkill005(){
		//SE NÃO EXISTIR ROUBO CAÇOS. NÃO EXISTIRÁ ESSA SKILL
		//**_persoPrincipal_Cod
		last = true;
	}
	
	/// <summary>
	/// Adds 10 percent of slot 1's base abilities 01, 02 and 04 to the main fighter and to each of
	/// slots 2 to 6. Every slot gets the same flat amount taken from slot 1, not a share of its own
	/// value. Ability 03 is left alone.
	/// </summary>
	private void liderSkill006(){
		//**_persoPrincipal_Cod 001
		//Soma do Personagem Principal
		_persoPrincipal_Hab01 = _persoPrincipal_Hab01 + Dados_Batalha._perso01_Hab01*10/100;
		_persoPrincipal_Hab02 = _persoPrincipal_Hab02 + Dados_Batalha._perso01_Hab02*10/100;
		_persoPrincipal_Hab04 = _persoPrincipal_Hab04 + Dados_Batalha._perso01_Hab04*10/100;
		//Soma do Segundo Personagem
		Dados_Batalha._perso02_Hab01 = Dados_Batalha._perso02_Hab01 + Dados_Batalha._perso01_Hab01*10/100;
		Dados_Batalha._perso02_Hab02 = Dados_Batalha._perso02_Hab02 + Dados_Batalha._perso01_Hab02*10/100;
		Dados_Batalha._perso02_Hab04 = Dados_Batalha._perso02_Hab04 + Dados_Batalha._perso01_Hab04*10/100;
		//Soma do Terceiro Personagem
		Dados_Batalha._perso03_Hab01 = Dados_Batalha._perso03_Hab01 + Dados_Batalha._perso01_Hab01*10/100;
		Dados_Batalha._perso03_Hab02 = Dados_Batalha._perso03_Hab02 + Dados_Batalha._perso01_Hab02*10/100;
		Dados_Batalha._perso03_Hab04 = Dados_Batalha._perso03_Hab04 + Dados_Batalha._perso01_Hab04*10/100;
		//Soma do Quarto Personagem
		Dados_Batalha._perso04_Hab01 = Dados_Batalha._perso04_Hab01 + Dados_Batalha._perso01_Hab01*10/100;
		Dados_Batalha._perso04_Hab02 = Dados_Batalha._perso04_Hab02 + Dados_Batalha._perso01_Hab02*10/100;
		Dados_Batalha._perso04_Hab04 = Dados_Batalha._perso04_Hab04 + Dados_Batalha._perso01_Hab04*10/100;
		//Soma do Quinto Personagem
		Dados_Batalha._perso05_Hab01 = Dados_Batalha._perso05_Hab01 + Dados_Batalha._perso01_Hab01*10/100;
		Dados_Batalha._perso05_Hab02 = Dados_Batalha._perso05_Hab02 + Dados_Batalha._perso01_Hab02*10/100;
		Dados_Batalha._perso05_Hab04 = Dados_Batalha._perso05_Hab04 + Dados_Batalha._perso01_Hab04*10/100;
		//Soma do Sexto Personagem
		Dados_Batalha._perso06_Hab01 = Dados_Batalha._perso06_Hab01 + Dados_Batalha._perso01_Hab01*10/100;
		Dados_Batalha._perso06_Hab02 = Dados_Batalha._perso06_Hab02 + Dados_Batalha._perso01_Hab02*10/100;
		Dados_Batalha._perso06_Hab04 = Dados_Batalha._perso06_Hab04 + Dados_Batalha._perso01_Hab04*10/100;
	}
	
	/// <summary>
	/// Special ability 04 gains 30 percent of its base, truncated; for example, 55 gives 16.
	/// </summary>
	private void liderSkill007(){
		//**_persoPrincipal_Cod 030
		//Soma do Personagem Principal APENAS PARA ESPECIAIS
		_persoPrincipal_Hab04 = _persoPrincipal_Hab04 + Dados_Batalha._perso01_Hab04*30/100;
	}
	
	/// <summary>
	/// Attack, defense and HP each gain 15 percent of slot 1's base value, so attack 1000 becomes
	/// 1150. Backup HP follows the new HP, and the power label is redrawn.
	/// </summary>
	private void liderSkill008(){
		//**_persoPrincipal_Cod 015
		//Soma do Personagem Principal
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso01_Ataque*15/100);
		_persoPrincipal_Defesa = _persoPrincipal_Defesa + (Dados_Batalha._perso01_Defesa*15)/100;
		_persoPrincipal_HP = _persoPrincipal_HP + (Dados_Batalha._perso01_HP*15)/100;
		_persoPrincipalBackup_HP = _persoPrincipal_HP;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Adds a flat 200 to ability 01.
	/// </summary>
	private void liderSkill009(){
		//**_persoPrincipal_Cod 100
		//Soma do Personagem Principal APENAS PARA GENKIDAMA
		_persoPrincipal_Hab01 = _persoPrincipal_Hab01 + 200;
	}

	/// <summary>
	/// Only raises the aura flag for other scripts.
	/// </summary>
	private void liderSkill010 (){
		//HABILITA A ÁURA PARA O PRIMEIRO PERSONAGEM VIVO
		aura = true;

	}
	
	/// <summary>
	/// Takes 20 percent off the live enemy HP, so 1000 becomes 800. Awake already copied the full
	/// value into _InimigoBackup_HP and _InimigoInicial_HP.
	/// </summary>
	private void liderSkill011(){
		//**_persoPrincipal_Cod 020
		Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP - (Dados_Batalha._Inimigo_HP*20)/100;

	}
	
	/// <summary>
	/// Same pattern as 008, at 10 percent.
	/// </summary>
	private void liderSkill012(){
		//**_persoPrincipal_Cod 010
		//Soma do Personagem Principal
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso01_Ataque*10)/100;
		_persoPrincipal_Defesa = _persoPrincipal_Defesa + (Dados_Batalha._perso01_Defesa*10)/100;
		_persoPrincipal_HP = _persoPrincipal_HP + (Dados_Batalha._perso01_HP*10)/100;
		_persoPrincipalBackup_HP = _persoPrincipal_HP;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Takes 20 percent off the live enemy attack, while _InimigoBackup_Ataque keeps the unreduced
	/// value. The enemy power label does not change.
	/// </summary>
	private void liderSkill013(){
		//**_persoPrincipal_Cod 020
		Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque - (Dados_Batalha._Inimigo_Ataque*20)/100;
	}
	
	/// <summary>
	/// Raises only ability 02, by 10 percent of its base.
	/// </summary>
	private void liderSkill014(){
		//**_persoPrincipal_Cod 004
		//Soma do Personagem Principal
		_persoPrincipal_Hab02 = _persoPrincipal_Hab02 + Dados_Batalha._perso01_Hab02*10/100;
	}
	
	/// <summary>
	/// Raises only attack, by 10 percent of its base.
	/// </summary>
	private void liderSkill015(){
		//**_persoPrincipal_Cod 018
		//Soma do Personagem Principal
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso01_Ataque*10)/100;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Same pattern as 008, at 5 percent.
	/// </summary>
	private void liderSkill016(){
		//**_persoPrincipal_Cod 014
		//Soma do Personagem Principal
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso01_Ataque*5)/100;
		_persoPrincipal_Defesa = _persoPrincipal_Defesa + (Dados_Batalha._perso01_Defesa*5)/100;
		_persoPrincipal_HP = _persoPrincipal_HP + (Dados_Batalha._perso01_HP*5)/100;
		_persoPrincipalBackup_HP = _persoPrincipal_HP;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Same pattern as 008, at 25 percent.
	/// </summary>
	private void liderSkill017(){
		//**_persoPrincipal_Cod 025
		//Soma do Personagem Principal
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso01_Ataque*25)/100;
		_persoPrincipal_Defesa = _persoPrincipal_Defesa + (Dados_Batalha._perso01_Defesa*25)/100;
		_persoPrincipal_HP = _persoPrincipal_HP + (Dados_Batalha._perso01_HP*25)/100;
		_persoPrincipalBackup_HP = _persoPrincipal_HP;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Ability 01 gains 50 percent of its base.
	/// </summary>
	private void liderSkill018(){
		//**_persoPrincipal_Cod 050
		//Soma do Personagem Principal APENAS PARA GENKIDAMA
		_persoPrincipal_Hab01 = _persoPrincipal_Hab01 + Dados_Batalha._perso01_Hab01*50/100;
	}
	
	/// <summary>
	/// Adds a flat 20 to abilities 01, 02 and 04.
	/// </summary>
	private void liderSkill019(){
		//**_persoPrincipal_Cod 008

		//Soma do Personagem Principal
		_persoPrincipal_Hab01 = _persoPrincipal_Hab01 + 20;
		_persoPrincipal_Hab02 = _persoPrincipal_Hab02 + 20;
		_persoPrincipal_Hab04 = _persoPrincipal_Hab04 + 20;

	}
	
	/// <summary>
	/// Same pattern as 008, at 20 percent.
	/// </summary>
	private void liderSkill020(){
		//**_persoPrincipal_Cod 005
		//Soma do Personagem Principal
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso01_Ataque*20)/100;
		_persoPrincipal_Defesa = _persoPrincipal_Defesa + (Dados_Batalha._perso01_Defesa*20)/100;
		_persoPrincipal_HP = _persoPrincipal_HP + (Dados_Batalha._perso01_HP*20)/100;
		_persoPrincipalBackup_HP = _persoPrincipal_HP;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Adds a flat 50 to ability 04.
	/// </summary>
	private void liderSkill021(){
		//**_persoPrincipal_Cod 007
		//Soma do Personagem Principal
		_persoPrincipal_Hab04 = _persoPrincipal_Hab04 + 50;
	}
	
	/// <summary>
	/// Defense gains 25 percent of its base.
	/// </summary>
	private void liderSkill022(){
		//**_persoPrincipal_Cod 011
		//Soma do Personagem Principal
		_persoPrincipal_Defesa = _persoPrincipal_Defesa + (Dados_Batalha._perso01_Defesa*25)/100;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Defense gains 10 percent of its base.
	/// </summary>
	private void liderSkill023(){
		//**_persoPrincipal_Cod 017
		//Soma do Personagem Principal

		_persoPrincipal_Defesa = _persoPrincipal_Defesa + (Dados_Batalha._perso01_Defesa*10)/100;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Half charge on the 10-point scale. Unlike 002, this skill does not call
	/// aumentarBarraEspecial, so it leaves the bar image as it is.
	/// </summary>
	private void liderSkill024(){
		//**_persoPrincipal_Cod 008
		carregaEspecial = 5;
	}
	
	/// <summary>
	/// Attack and HP gain 20 percent of their base values; defense is unchanged.
	/// </summary>
	private void liderSkill025(){
		//**_persoPrincipal_Cod 013
		//Soma do Personagem Principal
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso01_Ataque*20)/100;
		_persoPrincipal_HP = _persoPrincipal_HP + (Dados_Batalha._perso01_HP*20)/100;
		_persoPrincipalBackup_HP = _persoPrincipal_HP;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Ability 04 gains 35 percent of its base.
	/// </summary>
	private void liderSkill028(){
		//**_persoPrincipal_Cod 029
		//Soma do Personagem Principal
		_persoPrincipal_Hab04 = _persoPrincipal_Hab04 + Dados_Batalha._perso01_Hab04*35/100;
	}
	
	/// <summary>
	/// Ability 01 gains 30 percent of its base.
	/// </summary>
	private void liderSkill029(){
		//**_persoPrincipal_Cod 034
		//Soma do Personagem Principal
		_persoPrincipal_Hab01 = _persoPrincipal_Hab01 + Dados_Batalha._perso01_Hab01*30/100;
	}
	
	/// <summary>
	/// Moves half of base attack into defense, so attack 1000 and defense 800 become 500 and 1300.
	/// </summary>
	private void liderSkill030(){
		//**_persoPrincipal_Cod 037
		//Soma do Personagem Principal
		_persoPrincipal_Defesa = _persoPrincipal_Defesa + ((Dados_Batalha._perso01_Ataque*50)/100);
		_persoPrincipal_Ataque = _persoPrincipal_Ataque - (Dados_Batalha._perso01_Ataque*50)/100;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Sets bomb to 2 for other scripts to read.
	/// </summary>
	private void liderSkill031(){
		//**_persoPrincipal_Cod 039
		bomb = 2;
	}
	
	/// <summary>
	/// Doubles current HP and KI. Backup HP follows, but backup KI is set to the base KI: with base
	/// 300, current KI becomes 600 while the backup stays 300.
	/// </summary>
	private void liderSkill032(){
		//**_persoPrincipal_Cod 040
		//Soma do Personagem Principal
		_persoPrincipal_HP = _persoPrincipal_HP + (_persoPrincipal_HP);
		_persoPrincipal_KI = _persoPrincipal_KI + (_persoPrincipal_KI);
		_persoPrincipalBackup_HP = _persoPrincipal_HP;
		_persoPrincipalBackup_KI = Dados_Batalha._perso01_KI;
		poderLutaCalcula();
	}

	/// <summary>
	/// The main fighter gains 10 percent of its current HP, and each of slots 2 to 6 gains 10
	/// percent of its own HP.
	/// </summary>
	private void liderSkill033(){
		//**_persoPrincipal_Cod 045
		//Soma do Personagem Principal
		_persoPrincipal_HP = _persoPrincipal_HP + (_persoPrincipal_HP*10)/100;
		_persoPrincipalBackup_HP = _persoPrincipal_HP;
		
		Dados_Batalha._perso02_HP = Dados_Batalha._perso02_HP + (Dados_Batalha._perso02_HP*10)/100;
		Dados_Batalha._perso03_HP = Dados_Batalha._perso03_HP + (Dados_Batalha._perso03_HP*10)/100;
		Dados_Batalha._perso04_HP = Dados_Batalha._perso04_HP + (Dados_Batalha._perso04_HP*10)/100;
		Dados_Batalha._perso05_HP = Dados_Batalha._perso05_HP + (Dados_Batalha._perso05_HP*10)/100;
		Dados_Batalha._perso06_HP = Dados_Batalha._perso06_HP + (Dados_Batalha._perso06_HP*10)/100;
		poderLutaCalcula();
	}
	/// <summary>
	/// Ability 02 gains 15 percent. The main fighter's gain comes from slot 1's base, and slots 2
	/// to 6 gain from their own values.
	/// </summary>
	private void liderSkill034(){
		//**_persoPrincipal_Cod 041
		//Soma do Personagem Principal
		_persoPrincipal_Hab02 = _persoPrincipal_Hab02 + Dados_Batalha._perso01_Hab02*15/100;
		
		Dados_Batalha._perso02_Hab02 = Dados_Batalha._perso02_Hab02 + Dados_Batalha._perso02_Hab02*15/100;
		Dados_Batalha._perso03_Hab02 = Dados_Batalha._perso03_Hab02 + Dados_Batalha._perso03_Hab02*15/100;
		Dados_Batalha._perso04_Hab02 = Dados_Batalha._perso04_Hab02 + Dados_Batalha._perso04_Hab02*15/100;
		Dados_Batalha._perso05_Hab02 = Dados_Batalha._perso05_Hab02 + Dados_Batalha._perso05_Hab02*15/100;
		Dados_Batalha._perso06_Hab02 = Dados_Batalha._perso06_Hab02 + Dados_Batalha._perso06_Hab02*15/100;
	}
	
	/// <summary>
	/// Only raises inityEnergy.
	/// </summary>
	private void liderSkill035(){
		//**_persoPrincipal_Cod 046
		inityEnergy = true;
	}
	
	/// <summary>
	/// Trades HP for power: abilities 01, 02 and 04 gain 20 percent of base, and HP loses 10
	/// percent of base. The power label is not redrawn, so it keeps the pre-skill HP until
	/// poderLutaCalcula runs again.
	/// </summary>
	private void liderSkill036(){
		// _persoPrincipal_Cod 049
		//Soma do Personagem Principal
		_persoPrincipal_Hab01 = _persoPrincipal_Hab01 +  ((Dados_Batalha._perso01_Hab01*20)/100);
		_persoPrincipal_Hab02 = _persoPrincipal_Hab02 +  ((Dados_Batalha._perso01_Hab02*20)/100);
		_persoPrincipal_Hab04 = _persoPrincipal_Hab04 +  ((Dados_Batalha._perso01_Hab04*20)/100);
		_persoPrincipal_HP = _persoPrincipal_HP -  ((Dados_Batalha._perso01_HP*10)/100);
		_persoPrincipalBackup_HP = _persoPrincipal_HP;
	}
	
	/// <summary>
	/// Defense gains 50 percent of its current value and attack loses 30 percent of base, so
	/// defense 800 and attack 1000 become 1200 and 700.
	/// </summary>
	private void liderSkill037(){
		// _persoPrincipal_Cod 051
		//Soma do Personagem Principal
		_persoPrincipal_Defesa = _persoPrincipal_Defesa +  ((_persoPrincipal_Defesa*50)/100);
		_persoPrincipal_Ataque = _persoPrincipal_Ataque -  ((Dados_Batalha._perso01_Ataque*30)/100);
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Sets getMoney to 2; skill 041 sets it to 0 and skill 044 to 1.
	/// </summary>
	private void liderSkill038(){
		//**_persoPrincipal_Cod 053
		getMoney = 2;
	}
	
	/// <summary>
	/// Ability 02 doubles through its base, and HP and backup HP are fixed at 1, which makes the HP
	/// term of the power formula 1/5. The label itself is not redrawn here.
	/// </summary>
	private void liderSkill039(){
		//**_persoPrincipal_Cod 055
		//Soma do Personagem Principal
		_persoPrincipal_Hab02 = _persoPrincipal_Hab02 + (Dados_Batalha._perso01_Hab02);
		_persoPrincipal_HP = 1;
		_persoPrincipalBackup_HP = 1;
	}
	
	/// <summary>
	/// Replaces instead of adding. Ability 01 becomes three times its base, and abilities 02 and 04
	/// become a fixed 35 and 40 whatever their base.
	/// </summary>
	private void liderSkill040(){
		//**_persoPrincipal_Cod 060
		//Soma do Personagem Principal
		_persoPrincipal_Hab01 = Dados_Batalha._perso01_Hab01 *3;
		_persoPrincipal_Hab02 = 35;
		_persoPrincipal_Hab04 = 40;
	}
	
	/// <summary>
	/// Raises bonusAll and zeroes getMoney.
	/// </summary>
	private void liderSkill041(){
		//**_persoPrincipal_Cod 061
		bonusAll = true;
		getMoney = 0;
	}
	
	//Quem cai a 0 de HP: a ultima resistencia deixa com 1, o revival volta com metade do HP
	public static void verificarSobrevivencia(){
		// The order matters. The last-stand branch runs first and leaves 1 HP, so the revival
		// branch cannot fire in the same call. Each flag is cleared when used, so it works once.
		if (_persoPrincipal_HP <= 0 && last) {
			_persoPrincipal_HP = 1;
			last = false;
		}
		if (_persoPrincipal_HP <= 0 && revival) {
			// Revival restores half of backup HP, so 2000 gives 1000. HP above 0 skips both
			// branches.
			_persoPrincipal_HP = _persoPrincipalBackup_HP * 50 / 100;
			revival = false;
		}
	}
	
	/// <summary>
	/// Raises revival for verificarSobrevivencia.
	/// </summary>
	private void liderSkill042(){
		//**_persoPrincipal_Cod 064
		//SE NÃO EXISTIR ROUBO CAÇOS. NÃO EXISTIRÁ ESSA SKILL
		revival = true;
	}
	
	/// <summary>
	/// HP gains 50 percent and KI loses 50 percent of their current values, and both backups are
	/// set to match. HP 2000 and KI 400 become 3000 and 200.
	/// </summary>
	private void liderSkill043(){
		//_persoPrincipal_Cod 069
		//Soma do Personagem Principal
		_persoPrincipal_HP = _persoPrincipal_HP + ((_persoPrincipal_HP*50)/100);
		_persoPrincipal_KI = _persoPrincipal_KI - ((_persoPrincipal_KI*50)/100);
		_persoPrincipalBackup_HP = _persoPrincipal_HP;
		_persoPrincipalBackup_KI = _persoPrincipal_KI;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Sets the multiplier to 3 and getMoney to 1.
	/// </summary>
	private void liderSkill044(){
		//_persoPrincipal_Cod 071
		bonus = 3;
		getMoney = 1;
	}
	
	/// <summary>
	/// Same spread as skill 006, at 5 percent of slot 1's base abilities.
	/// </summary>
	private void liderSkill045(){
		//_persoPrincipal_Cod 072
		//Soma do Personagem Principal
		_persoPrincipal_Hab01 = _persoPrincipal_Hab01 +  ((Dados_Batalha._perso01_Hab01*5)/100);
		_persoPrincipal_Hab02 = _persoPrincipal_Hab02 +  ((Dados_Batalha._perso01_Hab02*5)/100);
		_persoPrincipal_Hab04 = _persoPrincipal_Hab04 +  ((Dados_Batalha._perso01_Hab04*5)/100);
		
		Dados_Batalha._perso02_Hab01 = Dados_Batalha._perso02_Hab01 +  ((Dados_Batalha._perso01_Hab01*5)/100);
		Dados_Batalha._perso02_Hab02 = Dados_Batalha._perso02_Hab02 +  ((Dados_Batalha._perso01_Hab02*5)/100);
		Dados_Batalha._perso02_Hab04 = Dados_Batalha._perso02_Hab04 +  ((Dados_Batalha._perso01_Hab04*5)/100);
		
		Dados_Batalha._perso03_Hab01 = Dados_Batalha._perso03_Hab01 +  ((Dados_Batalha._perso01_Hab01*5)/100);
		Dados_Batalha._perso03_Hab02 = Dados_Batalha._perso03_Hab02 +  ((Dados_Batalha._perso01_Hab02*5)/100);
		Dados_Batalha._perso03_Hab04 = Dados_Batalha._perso03_Hab04 +  ((Dados_Batalha._perso01_Hab04*5)/100);
		
		Dados_Batalha._perso04_Hab01 = Dados_Batalha._perso04_Hab01 +  ((Dados_Batalha._perso01_Hab01*5)/100);
		Dados_Batalha._perso04_Hab02 = Dados_Batalha._perso04_Hab02 +  ((Dados_Batalha._perso01_Hab02*5)/100);
		Dados_Batalha._perso04_Hab04 = Dados_Batalha._perso04_Hab04 +  ((Dados_Batalha._perso01_Hab04*5)/100);
		
		Dados_Batalha._perso05_Hab01 = Dados_Batalha._perso05_Hab01 +  ((Dados_Batalha._perso01_Hab01*5)/100);
		Dados_Batalha._perso05_Hab02 = Dados_Batalha._perso05_Hab02 +  ((Dados_Batalha._perso01_Hab02*5)/100);
		Dados_Batalha._perso05_Hab04 = Dados_Batalha._perso05_Hab04 +  ((Dados_Batalha._perso01_Hab04*5)/100);
		
		Dados_Batalha._perso06_Hab01 = Dados_Batalha._perso06_Hab01 +  ((Dados_Batalha._perso01_Hab01*5)/100);
		Dados_Batalha._perso06_Hab02 = Dados_Batalha._perso06_Hab02 +  ((Dados_Batalha._perso01_Hab02*5)/100);
		Dados_Batalha._perso06_Hab04 = Dados_Batalha._perso06_Hab04 +  ((Dados_Batalha._perso01_Hab04*5)/100);
	}
	
	/// <summary>
	/// Sets getZSilver to 1.
	/// </summary>
	private void liderSkill046(){
		//_persoPrincipal_Cod 073
		getZSilver = 1;
	}
	
	/// <summary>
	/// Ability 01 doubles through its base; KI loses 20 percent, and backup KI matches the new
	/// value.
	/// </summary>
	private void liderSkill047(){
		//_persoPrincipal_Cod 075
		//Soma do Personagem Principal
		_persoPrincipal_Hab01 = _persoPrincipal_Hab01 + (Dados_Batalha._perso01_Hab01);
		_persoPrincipal_KI = _persoPrincipal_KI - ((_persoPrincipal_KI*20)/100);
		_persoPrincipalBackup_KI = _persoPrincipal_KI;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Only raises timeSkip.
	/// </summary>
	private void liderSkill048(){
		//_persoPrincipal_Cod 079
		//SE NÃO EXISTIR TIME SKIP. NÃO EXISTIRÁ ESSA SKILL
		timeSkip = true;
	}

	//ADICIONA O BÔNUS NA DEFESA PARA TODOS OS PERSONAGENS
	private void liderSkill049(){
		//_persoPrincipal_Cod 080
		//Soma do Personagem Principal SOMENTE NA RESISTÊNCIA
		_persoPrincipal_Defesa = _persoPrincipal_Defesa + (_persoPrincipal_Defesa*10/100);
		// Slots 2 to 6 each gain 10 percent of their own defense, as the main fighter does above.
		Dados_Batalha._perso02_Defesa = Dados_Batalha._perso02_Defesa + (Dados_Batalha._perso02_Defesa*10/100);
		Dados_Batalha._perso03_Defesa = Dados_Batalha._perso03_Defesa + (Dados_Batalha._perso03_Defesa*10/100);
		Dados_Batalha._perso04_Defesa = Dados_Batalha._perso04_Defesa + (Dados_Batalha._perso04_Defesa*10/100);
		Dados_Batalha._perso05_Defesa = Dados_Batalha._perso05_Defesa + (Dados_Batalha._perso05_Defesa*10/100);
		Dados_Batalha._perso06_Defesa = Dados_Batalha._perso06_Defesa + (Dados_Batalha._perso06_Defesa*10/100);
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Attack gains 10 percent of its current value for the main fighter and for each of slots 2 to
	/// 6.
	/// </summary>
	private void liderSkill050(){
		//_persoPrincipal_Cod 081
		//Soma do Personagem Principal
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (_persoPrincipal_Ataque*10/100);
		
		Dados_Batalha._perso02_Ataque = Dados_Batalha._perso02_Ataque + (Dados_Batalha._perso02_Ataque*10/100);
		Dados_Batalha._perso03_Ataque = Dados_Batalha._perso03_Ataque + (Dados_Batalha._perso03_Ataque*10/100);
		Dados_Batalha._perso04_Ataque = Dados_Batalha._perso04_Ataque + (Dados_Batalha._perso04_Ataque*10/100);
		Dados_Batalha._perso05_Ataque = Dados_Batalha._perso05_Ataque + (Dados_Batalha._perso05_Ataque*10/100);
		Dados_Batalha._perso06_Ataque = Dados_Batalha._perso06_Ataque + (Dados_Batalha._perso06_Ataque*10/100);
		poderLutaCalcula();
	}

//ACRESCENTA 5% NO ATAQUE DOS PERSONAGENS E DIMINUI O KI
	private void liderSkill051(){
		//_persoPrincipal_Cod 083
		//Acrescenta 5% no Ataque dos personagens e drena ki dos personagens restantes no time
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso02_KI*5/100);
		// The 5 percent just added was read before this halving. For example, a slot with KI 400
		// adds 20 attack to the main fighter and drops to 200. The same two steps repeat for slots
		// 3 to 6.
		Dados_Batalha._perso02_KI = Dados_Batalha._perso02_KI - (Dados_Batalha._perso02_KI*50/100);
		
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso03_KI*5/100);
		Dados_Batalha._perso03_KI = Dados_Batalha._perso03_KI - (Dados_Batalha._perso03_KI*50/100);

		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso04_KI*5/100);
		Dados_Batalha._perso04_KI = Dados_Batalha._perso04_KI - (Dados_Batalha._perso04_KI*50/100);

		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso05_KI*5/100);
		Dados_Batalha._perso05_KI = Dados_Batalha._perso05_KI - (Dados_Batalha._perso05_KI*50/100);
		
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (Dados_Batalha._perso06_KI*5/100);
		Dados_Batalha._perso06_KI = Dados_Batalha._perso06_KI - (Dados_Batalha._perso06_KI*50/100);
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Defense gains 50 percent of its current value, and KI and backup KI are fixed at 1.
	/// </summary>
	private void liderSkill052(){
		//_persoPrincipal_Cod 085
		//Soma do Personagem Principal
		_persoPrincipal_Defesa = _persoPrincipal_Defesa + ((_persoPrincipal_Defesa*50)/100);
		_persoPrincipal_KI = 1;
		_persoPrincipalBackup_KI = 1;
		poderLutaCalcula();
	}
	
	/// <summary>
	/// Doubles current HP and sets backup HP to match.
	/// </summary>
	private void liderSkill053(){
		//_persoPrincipal_Cod 086
		//Soma do Personagem Principal
		_persoPrincipal_HP = _persoPrincipal_HP + (_persoPrincipal_HP);
		_persoPrincipalBackup_HP = _persoPrincipal_HP;

		poderLutaCalcula();
	}
	
	/// <summary>
	/// Defense loses 30 percent and attack gains 50 percent of their current values, so 800 and
	/// 1000 become 560 and 1500.
	/// </summary>
	private void liderSkill054(){
		//_persoPrincipal_Cod 089
		//Soma do Personagem Principal
		_persoPrincipal_Defesa = _persoPrincipal_Defesa - ((_persoPrincipal_Defesa*30)/100);
		_persoPrincipal_Ataque = _persoPrincipal_Ataque + (_persoPrincipal_Ataque*50)/100;
		poderLutaCalcula();
	}

	//DIMINUI 50% DA DEFESA DO INIMIGO.
	private void liderSkill055(){
		//_persoPrincipal_Cod 092
		Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa - (Dados_Batalha._Inimigo_Defesa*50/100);
	}

	/// <summary>
	/// Redraws both power labels. The fighter's power is backup HP/5 + defense + attack; for
	/// example, 5000, 800 and 1200 give 3000. The enemy's label shows only the stored
	/// _Inimigo_PoderLuta, so skills that lower enemy HP, attack or defense do not change it.
	/// </summary>
	public void poderLutaCalcula(){
		//poderCalculado = hp div 5 + def + atk
		decimal proximaLuta = 0;
		proximaLuta = ((_persoPrincipalBackup_HP / 5) + _persoPrincipal_Defesa + _persoPrincipal_Ataque);
		// N0 rounds to a whole number and inserts the current culture's group separator. The
		// Replace then turns commas into dots, so in a comma-grouping culture 3000 shows as 3.000.
		string proximaLuta2 = string.Format("{0:N0}", proximaLuta);
		proximaLuta2 = proximaLuta2.Replace(",", ".");
		poderLutaPersonagem.text = proximaLuta2.ToString();

		//Poder do Inimigo
		Debug.Log("ANTES: " + poderLutaInimigo.text);
		
		// The enemy value gets the same rounding and separator swap.
		string inimigoPoderLuta = string.Format("{0:N0}",Dados_Batalha._Inimigo_PoderLuta );
		inimigoPoderLuta = inimigoPoderLuta.Replace(",", ".");
		poderLutaInimigo.text = inimigoPoderLuta.ToString();
		Debug.Log("DEPOIS: " + inimigoPoderLuta);
	}
	
	/// <summary>
	/// Invoked by name from Awake. Hides the speech bubble, turns off child 0 of the Finish-tagged
	/// object and clears the text.
	/// </summary>
	public void cancelarFalaIinimigo(){
		balaoInimigo.SetActive (false);
		GameObject.FindGameObjectWithTag("Finish").transform.GetChild (0).gameObject.SetActive (false);
		falaInimigo.text = String.Empty;
	}

}
