/*
 * Runs the player's and the enemy's hits in a turn-based battle scene in Unity, swaps in the next
 * enemy from a local SQLite file, and fills the victory or defeat screens with rewards. A turn is
 * a chain of delayed Invoke calls: atacar, iniciarAtaque and voltarAtaque, then another player
 * hit, the end of the battle, or the enemy's iniciarAtaqueInimigo, atacarInimigo and
 * voltarAtaqueInimigo, with fecharPainel closing the round. Nearly all battle state lives in
 * static fields of other classes (Inicio_Batalha, Dados_Batalha, Dados, Vitoria and more), which
 * these methods read and overwrite in place. Update drives three countdowns that share one timer
 * and one counter: an ad wait, an automatic continue and an automatic next attack. atacar must run
 * before the enemy's attack methods, because it looks up the Animator references they use.
 */
using UnityEngine;
using System.Data;
using Mono.Data.SqliteClient;
using System.IO;
using UnityEngine.UI;

public class Ataque_Normal : MonoBehaviour {

	private string _linhaDeConexao;
	/// <summary>
	/// Opened by ConectarAoServer and released by SairDoServer; it stays null until the first open,
	/// so any query code must call ConectarAoServer first.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;
	/// <summary>
	/// Set by GenerateConnectionString to a "URI=file:" string that points at the copy of the
	/// database in persistentDataPath.
	/// </summary>
	string _stringDeConexao = string.Empty;
	public GameObject painelTroca;
	public GameObject painelEsperar;
    /// <summary>
    /// Holds the last damage value, computed by atacar for the player's hit or by atacarInimigo for
    /// the enemy's hit. iniciarAtaque reads it after the 0.2 second delay, so nothing may recompute
    /// it in between. Because it is static, every instance of this component sees the same value.
    /// </summary>
    private static decimal somar;
	/// <summary>
	/// True while the extra strike granted by Inicio_Batalha.timeSkip is still unused this round.
	/// voltarAtaque spends it and iniciarAtaqueInimigo restores it.
	/// </summary>
	bool atkTimeSkip = true;
	public GameObject ladoPersonagem, ladoInimigo, ladoPersonagemSkill, ladoInimigoSkill;

	/// <summary>
	/// Set at the start of atacar, so an attacker can be moved onto the opponent's side and put
	/// back afterwards.
	/// </summary>
	Vector3 posicaoInicial, posicialInicialInimigo, posicialInicialSkillPerso,posicialInicialSkillInimigo;

	/// <summary>
	/// The ...OK objects are switched on when a hit lands. They are switched off again after the
	/// Dano method of their Dano_Subir or Dano_Subir_2 component has been called.
	/// </summary>
	public Text danoInimigo;
	public Text danoPersonagem;
	public GameObject  danoInimigoOK;
	public GameObject danoPersonagemOK;
	
	//Paineis de Vitoria, Derrota
	public GameObject painelVitoria;
	public GameObject painelDerrota;

	/// <summary>
	/// atacar finds these by tag. animadorClone01 is fetched again only when Inicio_Batalha.clone01
	/// and clone02 are both set; otherwise it keeps its earlier reference.
	/// </summary>
	Animator animador;
	Animator animadorClone01;
	public Image barraVidaPersonagem;
	public Image barraEspecialPersonagem;

	Animator animadorInimigo;
	public Image barraVidainimigo;

	//Sons
	public GameObject audioTeleporter;
	public GameObject audioBatalha;
	public GameObject audioVitoria;
	public GameObject audioDerrota;
	public GameObject audioMorte;

	//Objetos Tela Vitoria
	public Text qtdePontosTreino;
	public Text qtdeLevel;
	public Text qtdeZenis;
	public Text qtdezSilver;
	public Text qtdeItem;
	public Text qtdeCard;
	public Text custoContinuar;
	public Text nomeCard; 
	public Sprite imagem1;
	public Image Item;
	public Image Card;

	public Image ItemEvento01;
	public Text qtdeItemEvento01;
	public Image ItemEvento02;
	public Text qtdeItemEvento02;

	//Dados
	public GameObject dadosVitoria;
	public GameObject BotaoCancel;
	public GameObject BotaoContinuar;
	public GameObject BotaoContinuarWhis;
	public GameObject BotaoContinuarTorre;
	public GameObject BotaoContinuarJiren;

	//Derrota
	public Text qtdeZenisPerdeu;
	public GameObject BotaoCancelDerrota;

	/// <summary>
	/// There is one switch button for each party slot from 1 to 6. voltarAtaqueInimigo disables the
	/// button of a defeated character and tints it red.
	/// </summary>
	public Button trocaPersonagem01;
	public Button trocaPersonagem02;
	public Button trocaPersonagem03;
	public Button trocaPersonagem04;
	public Button trocaPersonagem05;
	public Button trocaPersonagem06;

	/// <summary>
	/// number and secondsCounter are shared by all three countdowns in Update. Each countdown adds
	/// one to number for every full second that passes, so a countdown starts from whatever value
	/// number holds at that moment.
	/// </summary>
	int number = 0;
	/// <summary>
	/// gravar sets this when the ad wait starts. Update then counts on child 12 of the victory
	/// panel and shows "Continue" once number reaches 3.
	/// </summary>
	bool vemAds = false;

	/// <summary>
	/// gravar sets this when automatic continue is allowed. When the count reaches 3, Update calls
	/// ConinuarAutomatico.
	/// </summary>
	bool continuarAut = false;
	/// <summary>
	/// fecharPainel sets this in automatic mode. Once one counted second has passed, Update calls
	/// atacar for the next round.
	/// </summary>
	bool repeteAtk = false;
	float secondsCounter = 0f;
	/// <summary>
	/// Length in seconds of one countdown step.
	/// </summary>
	float secondsToCount = 1f;
	/// <summary>
	/// A static flag that atacar reads and clears. While it is set, the next atacar fetches the
	/// clone's Animator again from the second child of the object tagged "MeuPersonagem".
	/// </summary>
	public static bool clone02 = false;
	/// <summary>
	/// The fugir component on valores, fetched by ConinuarAutomatico before it calls repetir.
	/// </summary>
	fugir atkNormal;
	public GameObject valores;

	/// <summary>
	/// Puts the scene into its fight state before the battle begins: only the battle music plays,
	/// and the result panels, the enemy damage object, the teleport sound and the result buttons
	/// listed here are hidden.
	/// </summary>
	void Awake()
	{
		audioMorte.SetActive (false);
		audioDerrota.SetActive (false);
		audioVitoria.SetActive (false);
		audioBatalha.SetActive (true);
		painelDerrota.SetActive (false);
		painelVitoria.SetActive (false);
		danoInimigoOK.SetActive (false);
		audioTeleporter.SetActive (false);
  	    BotaoCancel.SetActive (false);
		BotaoCancelDerrota.SetActive (false);
		BotaoContinuar.SetActive (false);
		BotaoContinuarWhis.SetActive (false);
		BotaoContinuarTorre.SetActive (false);
	}

	/// <summary>
	/// Each block adds the frame time to the shared timer and adds one to number each time a full
	/// second has built up. The blocks differ only in which label they update and what they trigger
	/// at their limit.
	/// </summary>
	void Update()
	{
		// Ad wait: writes the running count under child 12 of the victory panel and changes it to
		// "Continue" at 3. The button stays locked until adsMob unlocks it.
		if (vemAds) {
			secondsCounter += Time.deltaTime;
			
			if (secondsCounter >= secondsToCount) {
				secondsCounter = 0;
				number += 1;
			}
			GameObject.Find ("pnlVitoria").transform.GetChild (12).transform.GetChild(0).GetComponent<Text> ().text = number.ToString ();
			if(number >= 3){
				vemAds = false;
				GameObject.Find ("pnlVitoria").transform.GetChild (12).transform.GetChild(0).GetComponent<Text> ().text = "Continue";
			}
			
		}

		// Automatic continue: the same count is written on child 11. At 3 the block calls
		// ConinuarAutomatico, which starts the next fight through fugir.repetir.
		if (continuarAut) {
			secondsCounter += Time.deltaTime;
			
			if (secondsCounter >= secondsToCount) {
				secondsCounter = 0;
				number += 1;
			}
			GameObject.Find ("pnlVitoria").transform.GetChild (11).transform.GetChild(0).GetComponent<Text> ().text = number.ToString ();
			if(number >= 3){
				GameObject.Find ("pnlVitoria").transform.GetChild (11).transform.GetChild(0).GetComponent<Text> ().text = "Continue";
				continuarAut = false;
				ConinuarAutomatico();
			}
			
		}

		// Automatic attack: after one counted second this block calls atacar and resets number to
		// 0 for the next round.
		if (repeteAtk) {
			secondsCounter += Time.deltaTime;
			
			if (secondsCounter >= secondsToCount) {
				secondsCounter = 0;
				number += 1;
			}

			if(number >= 1){
				repeteAtk = false;
				atacar ();
				number =0;
			}		
		}
	}
	
	/// <summary>
	/// Starts the player's hit. It records all four side positions, computes the damage and
	/// subtracts it from the enemy's HP straight away. It then moves the player's side onto the
	/// enemy's skill position and hides it; iniciarAtaque shows it again 0.2 seconds later. Because
	/// HP drops here, before any animation, voltarAtaque only has to read the result.
	/// </summary>
	public void atacar () {
		Debug.Log ("Inicio Calculo Dano Inimigo, Skill Personagem: "+Inicio_Batalha._persoPrincipal_Hab01);
		// painelEsperar stays visible for the whole round. fecharPainel hides it again.
		painelEsperar.SetActive (true);
		posicaoInicial = ladoPersonagem.transform.position;
		posicialInicialInimigo = ladoInimigo.transform.position;
		posicialInicialSkillPerso = ladoPersonagemSkill.transform.position;
		posicialInicialSkillInimigo = ladoInimigoSkill.transform.position;

		decimal _meuAtaque = Inicio_Batalha._persoPrincipal_Ataque;
		decimal _meuSkill = Inicio_Batalha._persoPrincipal_Hab01;
		decimal _defesaInimigo = Dados_Batalha._Inimigo_Defesa;
		// The integer Random.Range excludes its upper bound, so the critical bonus is 1 to 9.
		int _danoCritico = Random.Range (1, 10);

		// Damage is ((attack × skill ÷ 18 − enemy defence) ÷ 18) × 78 ÷ 100 plus the critical
		// roll. The result is then raised by a tenth of itself for each CRITICO talent level.
		// Example: attack 1000, skill 9, defence 100 and roll 5 give 9000 ÷ 18 = 500, minus 100 =
		// 400, ÷ 18 ≈ 22.22, × 0.78 ≈ 17.33, plus 5 ≈ 22.33. With talent level 2 the bonus is
		// 22.33 × 2 ÷ 10 ≈ 4.47, giving about 26.80.
		somar = _meuAtaque * _meuSkill;
		somar /= 18;
		somar -= _defesaInimigo;
		somar /= 18;
		somar *= 78;
		somar /= 100;
		somar += _danoCritico;

		//Bonus
		somar += somar * (decimal)QtdeItemArvoreTalento.meuLvlCRITICO / 10;

		// The clamp comes after the talent bonus, so any negative result ends at 0, which
		// iniciarAtaque shows as "ERROU!". Results above 10^21 are capped just below that limit.
		if (somar < 0) {
			somar = 0;
		}
		if (somar > 1000000000000000000000m) {
			somar = 999999999999999999999m;
		}

		Inicio_Batalha._danoCausado = somar;
		// Enemy HP can drop below zero here; voltarAtaque treats any value of 0 or less as a kill.
		Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP - somar; 


		// These are looked up on every attack, so they follow the replacement enemy object that
		// voltarAtaque creates.
		animador = GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator> ();
		if (Inicio_Batalha.clone01) {
			if(clone02){
				animadorClone01 = GameObject.FindGameObjectWithTag ("MeuPersonagem").transform.GetChild(1).GetComponent<Animator> ();
				clone02 = false;
			}
		}
		animadorInimigo = GameObject.FindGameObjectWithTag ("Inimigo").GetComponent<Animator> ();
		// The player's side moves to where the enemy's skill object was and stays hidden while the
		// teleport sound plays.
		ladoPersonagem.transform.position = posicialInicialSkillInimigo;
		ladoPersonagem.SetActive (false);
		audioTeleporter.SetActive (true);
		Invoke ("iniciarAtaque", 0.2f);
	}
	
	/// <summary>
	/// The second step of the player's hit, run by Invoke from atacar. It shows the player's side,
	/// starts the attack and defence animations, prints the damage from somar, charges the special
	/// bar and schedules voltarAtaque after 1.2 seconds.
	/// </summary>
	public void iniciarAtaque() {
        ladoPersonagem.SetActive(true);
        animadorInimigo.SetBool("defesa", true);
		animador.SetBool ("ataque", true);
		if (Inicio_Batalha.clone01) {
			animadorClone01.SetBool ("ataque", true);
		}
        // N0 rounds to a whole number and adds the current culture's group separators; for
        // example, 26.80 is shown as 27.
        string Value = string.Format("{0:N0}", somar);
		danoInimigo.text = Value.ToString ();

		// The charge still rises when it equals 10, so it can reach 11. aumentarBarraEspecial then
		// gives 1.1, which Image.fillAmount clamps to a full bar.
		if (Inicio_Batalha.carregaEspecial <= 10) {
			Inicio_Batalha.carregaEspecial ++;
		}
		aumentarBarraEspecial ();
		// This check runs after the number is written, so a zero hit replaces the number with the
		// miss text.
		if (somar <= 0) {
			danoInimigo.text = "ERROU!";
		}
        Debug.Log ("Dano Causado no inimigo foi: "+Value);
		Invoke ("voltarAtaque",1.2f);
	}

	/// <summary>
	/// Converts the special charge into a bar fraction, where a charge of 10 fills the bar. Charge
	/// × 100 ÷ 10 gives a percentage, and × 0.01 turns it into a fraction. Example: charge 4 gives
	/// 400 ÷ 10 = 40, then 0.4.
	/// </summary>
	public void aumentarBarraEspecial(){
		decimal valorcarregaEspecial = new decimal (0);
		valorcarregaEspecial = Inicio_Batalha.carregaEspecial * 100;
		valorcarregaEspecial /= 10;
		float valorCarregaBarra = 0;
		valorCarregaBarra = (float)(valorcarregaEspecial);
		valorCarregaBarra = valorCarregaBarra * 0.01f;//100%


		barraEspecialPersonagem.fillAmount = valorCarregaBarra;
	}

	/// <summary>
	/// Sets the enemy bar to current HP divided by _InimigoBackup_HP: HP × 100 ÷ backup gives a
	/// percentage, then × 0.01 gives the fraction. Example: 2500 of 10000 gives 25, then 0.25. A
	/// negative HP gives a negative fill, which Image clamps to empty. The backup must not be zero,
	/// because decimal division by zero throws.
	/// </summary>
	public void diminuirBarraVidaInimigo(){
		decimal valorcarrega = new decimal (0);
		valorcarrega = Dados_Batalha._Inimigo_HP * 100;
		valorcarrega /= Inicio_Batalha._InimigoBackup_HP;
		float valorCarregaBarra = 0;
		valorCarregaBarra = (float)(valorcarrega);
		valorCarregaBarra = valorCarregaBarra * 0.01f;//100%


		barraVidainimigo.fillAmount = valorCarregaBarra;
	}
	
	/// <summary>
	/// Makes sure the database file exists, then opens a new SQLite connection into dbconn. Each
	/// query path here pairs this call with SairDoServer after closing its readers.
	/// </summary>
	private void ConectarAoServer()
	{
		GenerateConnectionString("dbworldNovo.db");
		string conexao = _stringDeConexao;
		dbconn = (IDbConnection) new SqliteConnection(conexao);
		dbconn.Open ();		
	}

	/// <summary>
	/// Builds the connection string for a database stored in Application.persistentDataPath. The
	/// file is first copied out of the application package when the local file is missing or has
	/// zero length, so an existing non-empty copy is never replaced.
	/// </summary>
	public void GenerateConnectionString(string DatabaseName)
	{

		string createDBPath = Application.persistentDataPath + "/" + DatabaseName;
		
		// The jar:file URL with "!/assets/" points at a file inside the packaged build. The empty
		// loop spins until the download finishes, which holds up the current frame, and then the
		// bytes are written as the local database.
		if(!File.Exists(createDBPath)  || new FileInfo(createDBPath).Length == 0)
		{
			// Get the database as an array of bytes
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			
			while(!loadDB.isDone)
			{}
			
			File.WriteAllBytes(createDBPath, loadDB.bytes); 
		}
		string conexao = createDBPath;
		_stringDeConexao = "URI=file:" + conexao; //Path to database.	

	}
	/// <summary>
	/// Releases dbconn after the callers have closed their readers. The next query has to open a
	/// new connection through ConectarAoServer.
	/// </summary>
	private void SairDoServer()
	{

		dbconn.Dispose();
		dbconn.Close();
		Debug.Log ("ConexãoFechado");
	}

	/// <summary>
	/// Loads enemy CodInimigo into the Dados_Batalha statics. It reads the base row from Inimigos
	/// and adjusts the stats for the current battle mode and tipoMoeda. It then replaces the two
	/// ability codes with their Hab_Poder values and the card code with a number taken from the
	/// card's photo name. If no row matches, the enemy fields keep their earlier values.
	/// </summary>
	public void TrocaInimigo(int CodInimigo)
	{
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer();
		Debug.Log ("AQUI 1");
		IDbCommand _comandoInimigo = dbconn.CreateCommand();
		_comandoInimigo.CommandText = "SELECT * FROM Inimigos"+
			"   WHERE Inim_Cod = "+CodInimigo+"" ;
		IDataReader readerInimigo = _comandoInimigo.ExecuteReader();
		Debug.Log ("AQUI 2");



		// Expects one row. If there are several, each later row overwrites the fields, and the
		// drop fields that use += add once per row.
		while (readerInimigo.Read ()) {
			Dados_Batalha._Inimigo_Cod = (int)readerInimigo ["Inim_Cod"];
			Dados_Batalha._Inimigo_Nome = (string)readerInimigo ["Inim_Nome"];
			Dados_Batalha._Inimigo_Fala = (string)readerInimigo ["Inim_FotoCampo"];

			//Não Respeitando quantidades
			if (Escolha_Luta_Torneio.tipoResultadoBattle == 9999) {
				// Mode 9999 builds the enemy from the six party slots. Attack and defence are the
				// slot sums with only slot 1 divided by 3, since / binds before +. HP is the plain
				// sum of all six. Every total is multiplied by Random.Range(1, 3), which is 1 or
				// 2. Example: attacks of 300, 200 and four zeros with multiplier 2 give (100 +
				// 200) × 2 = 600.
				int multiplicador = Random.Range(1,3);
				Dados_Batalha._Inimigo_Ataque = (Dados_Batalha._perso01_Ataque / 3 + Dados_Batalha._perso02_Ataque 
				                                 + Dados_Batalha._perso03_Ataque + Dados_Batalha._perso04_Ataque 
				                                 + Dados_Batalha._perso05_Ataque + Dados_Batalha._perso06_Ataque)*multiplicador;
				Dados_Batalha._Inimigo_Defesa = (Dados_Batalha._perso01_Defesa / 3 + Dados_Batalha._perso02_Defesa 
				                                 + Dados_Batalha._perso03_Defesa + Dados_Batalha._perso04_Defesa 
				                                 + Dados_Batalha._perso05_Defesa + Dados_Batalha._perso06_Defesa)*multiplicador;
				// DefesaBackup is copied so that a later restore brings back this mode's defence
				// rather than the row's.
				Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
				Dados_Batalha._Inimigo_HP = (Dados_Batalha._perso01_HP + Dados_Batalha._perso02_HP 
				                             + Dados_Batalha._perso03_HP + Dados_Batalha._perso04_HP 
				                             + Dados_Batalha._perso05_HP + Dados_Batalha._perso06_HP)*multiplicador;
				
				// Power is HP ÷ 2 plus attack plus defence. The training-point drop grows with the
				// square of _pontosConta: 100 gives 100 × 100 ÷ 2 = 5000. The drop level is
				// _pontosConta ÷ 5.
				Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_HP / 2 + Dados_Batalha._Inimigo_Ataque + Dados_Batalha._Inimigo_Defesa;
				Dados_Batalha._Inimigo_DropPontosTreino = (Dados._pontosConta * (Dados._pontosConta))/2;
				Dados_Batalha._Inimigo_DropZenis = 0;
				Dados_Batalha._Inimigo_DropLevel = Dados._pontosConta / 5;
			} else if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998) {
				// Mode 9998 gets stronger on every load. aumentaForca is raised first, and each
				// stat becomes half its base times that count, so the third load gives 1.5 times
				// the base. The level drop grows by 1000 each time instead of being replaced.
				Escolha_LutaBattleArena.aumentaForca += 1;
				int multiplicador = Escolha_LutaBattleArena.aumentaForca;
				Dados_Batalha._Inimigo_Ataque = Inicio_Batalha._InimigoBackup_Ataque / 2 * multiplicador;
				// Defence starts from the stored DefesaBackup, while attack and HP start from the
				// Inicio_Batalha backups.
				Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_DefesaBackup / 2 * multiplicador;
				Dados_Batalha._Inimigo_HP = Inicio_Batalha._InimigoInicial_HP / 2 * multiplicador;
				
				Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_HP / 2 + Dados_Batalha._Inimigo_Ataque + Dados_Batalha._Inimigo_Defesa;
				Dados_Batalha._Inimigo_DropPontosTreino = 20000000000 * multiplicador;
				Dados_Batalha._Inimigo_DropZenis = 0;
				Dados_Batalha._Inimigo_DropLevel += 1000;

			} else {
				// Regular battles take their stats straight from the row. Training points are
				// added, not assigned: each enemy adds P + P ÷ 5 − P ÷ 2 in integer steps, so P =
				// 100 adds 100 + 20 − 50 = 70. Each enemy loaded this way adds to the running
				// total.
				Dados_Batalha._Inimigo_Ataque = (long)readerInimigo ["Inim_ATK"];
				Dados_Batalha._Inimigo_Defesa = (long)readerInimigo ["Inim_DEF"];
				Dados_Batalha._Inimigo_DefesaBackup = (long)readerInimigo ["Inim_DEF"];
				Dados_Batalha._Inimigo_HP = (long)readerInimigo ["Inim_HP"];
				Dados_Batalha._Inimigo_PoderLuta = (long)readerInimigo ["Inim_PoderLuta"];
				Dados_Batalha._Inimigo_DropPontosTreino += (int)readerInimigo ["Inim_PontosTreino"];
				//Um pouco mais
				Dados_Batalha._Inimigo_DropPontosTreino += (int)readerInimigo ["Inim_PontosTreino"] / 5;
				//Menos Pontos
				Dados_Batalha._Inimigo_DropPontosTreino -= (int)readerInimigo ["Inim_PontosTreino"] / 2;
				
				// The zenis drop also builds up, taken from the Inim_CodItem1 column.
				Dados_Batalha._Inimigo_DropZenis += (int)readerInimigo ["Inim_CodItem1"];
			}


			// tipoMoeda 4 scales the loaded stats again. First comes a fixed step (attack and
			// defence × 20, HP × 50, power × 25). Next comes one multiplier set by
			// Verifica_Trabalho.meuNivelmissao (exactly 7 to 12, or 13 and above), and then
			// another for enemy codes 418 and 424. The factors multiply together: at level 8,
			// attack is × 20 × 15 = × 300 and HP is × 50 × 50 = × 2500. Levels below 7 get only
			// the fixed step.
			if (Vitoria.tipoMoeda == 4) { //Raristicas Evento Jiren
				Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 20;
				Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 20;
				// DefesaBackup follows every scaled defence, because voltarAtaque restores defence
				// from it when a new enemy appears.
				Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
				Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 50;
				
				Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 25;
				// Training points gain P + P ÷ 2 more on top of what the mode branch already
				// added, and the zenis drop is set to zero.
				Dados_Batalha._Inimigo_DropPontosTreino += (int)readerInimigo ["Inim_PontosTreino"];
				//Um pouco mais
				Dados_Batalha._Inimigo_DropPontosTreino += (int)readerInimigo ["Inim_PontosTreino"] / 2;
				Dados_Batalha._Inimigo_DropZenis = 0;

				if(Verifica_Trabalho.meuNivelmissao == 7){
					Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 5;
					Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 5;
					Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
					Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 25;
					
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 10;
				}
				
				if(Verifica_Trabalho.meuNivelmissao == 8){
					Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 15;
					Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 15;
					Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
					Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 50;
					
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 20;
				}
				
				if(Verifica_Trabalho.meuNivelmissao == 9){
					Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 25;
					Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 25;
					Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
					Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 75;
					
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 35;
				}
				
				if(Verifica_Trabalho.meuNivelmissao == 10){
					Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 50;
					Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 50;
					Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
					Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 100;
					
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 60;
				}
				
				if(Verifica_Trabalho.meuNivelmissao == 11){
					Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 75;
					Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 75;
					Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
					Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 150;
					
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 80;
				}
				
				if(Verifica_Trabalho.meuNivelmissao == 12){
					Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 100;
					Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 100;
					Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
					Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 250;
					
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 125;
				}
				
				if(Verifica_Trabalho.meuNivelmissao >= 13){
					Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 250;
					Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 250;
					Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
					Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 500;
					
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 350;
				}
				
				//Jiren deixar forte
				if (Dados_Batalha._Inimigo_Cod == 418) { //Jiren XENO GOKU
					// Enemy 418 adds a further × 300 to attack and defence and × 600 to HP on top
					// of the earlier factors. It also adds a flat training-point bonus and
					// refreshes the power label straight away through poderLutaCalcula.
					Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 300;
					Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 300;
					Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
					Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 600;
					
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 700;
					Dados_Batalha._Inimigo_DropPontosTreino += 5000000000;
					Dados_Batalha._Inimigo_DropZenis = 0;
					poderLutaCalcula();
				}
				
				// Enemy 424 follows the same pattern as 418, with larger factors and a larger
				// bonus.
				if (Dados_Batalha._Inimigo_Cod == 424) { //Jiren PRIDE TROOPER
					Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 700;
					Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 700;
					Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
					Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 1500;
					
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 1500;
					Dados_Batalha._Inimigo_DropPontosTreino += 10000000000;
					Dados_Batalha._Inimigo_DropZenis = 0;
					poderLutaCalcula();
				}
			}



			// Hab01 and Hab02 first hold ability codes, which are also kept in the _Cod fields.
			// The Habilidades queries below replace them with power values; if an ability row is
			// missing, the field keeps the code.
			Dados_Batalha._Inimigo_Hab01 = (int)readerInimigo ["Inim_Ki"];
			Dados_Batalha._Inimigo_Hab01_Cod = (int)readerInimigo ["Inim_Ki"];			
			Dados_Batalha._Inimigo_Hab02 = (int)readerInimigo ["Inim_CodEspecial"];
			Dados_Batalha._Inimigo_Hab02_Cod = (int)readerInimigo ["Inim_CodEspecial"];
			Dados_Batalha._Inimigo_Tipo = (int)readerInimigo ["Tpinimigo_Cod"];
            // The drop-item column depends on Selecao.planetaVerifica. The values 0, 1 and 2 each
            // have their own column, and any other value uses the last one.
            if (Selecao.planetaVerifica == 0) {
                Dados_Batalha._Inimigo_DropItemCod = (int)readerInimigo["Inim_CodItem2"];
            } else if (Selecao.planetaVerifica == 1) {
                Dados_Batalha._Inimigo_DropItemCod = (int)readerInimigo["Inimigo_DropItemNamek"];
            } else if (Selecao.planetaVerifica == 2) {
                Dados_Batalha._Inimigo_DropItemCod = (int)readerInimigo["Inimigo_DropItemSaiyan"];
            } else {
                Dados_Batalha._Inimigo_DropItemCod = (int)readerInimigo["Inimigo_DropItemFreeza"];
            }
			// The card code is stored twice. _Inimigo_DropCardCod is overwritten by the card query
			// below, while _Inimigo_CardCod keeps the code from the table.
			Dados_Batalha._Inimigo_DropCardCod = (int)readerInimigo ["Inim_CodItem3"];
			Dados_Batalha._Inimigo_CardCod = (int)readerInimigo ["Inim_CodItem3"];
			
			// The level drop builds up like the other drops, here from the Inim_CodIEquip2 column.
			Dados_Batalha._Inimigo_DropLevel += (int)readerInimigo["Inim_CodIEquip2"];
			
			Debug.Log ("Inimigo " + Dados_Batalha._Inimigo_Nome);
		}
		// Each reader is closed before the next command runs on the same connection.
		readerInimigo.Close ();
		readerInimigo = null;


		//Lista Tipo Ataque
		IDbCommand _comandoHab01 = dbconn.CreateCommand();
		// Replaces the first ability code with its power, which atacarInimigo uses as the enemy's
		// skill multiplier.
		_comandoHab01.CommandText = "SELECT * FROM Habilidades"+
			"   WHERE Hab_Cod = "+Dados_Batalha._Inimigo_Hab01+"" ;
		IDataReader readerHab01 = _comandoHab01.ExecuteReader();
		
		while (readerHab01.Read ()) {
			Dados_Batalha._Inimigo_Hab01 = (int)readerHab01 ["Hab_Poder"];
		}
		readerHab01.Close ();
		readerHab01 = null;



		//Lista Tipo Ataque
		IDbCommand _comandoHab02 = dbconn.CreateCommand();
		// Does the same lookup for the second ability.
		_comandoHab02.CommandText = "SELECT * FROM Habilidades"+
			"   WHERE Hab_Cod = "+Dados_Batalha._Inimigo_Hab02+"" ;
		IDataReader readerHab02 = _comandoHab02.ExecuteReader();
		
		while (readerHab02.Read ()) {
			Dados_Batalha._Inimigo_Hab02 = (int)readerHab02 ["Hab_Poder"];
		}
		readerHab02.Close ();
		readerHab02 = null;



		IDbCommand _comandoCard = dbconn.CreateCommand();
		// Looks up the drop card by its table code to get its display name and image number.
		_comandoCard.CommandText = "SELECT * FROM CardsLista"+
			"   WHERE Card_Cod = "+Dados_Batalha._Inimigo_DropCardCod+"" ;
		IDataReader readerCard = _comandoCard.ExecuteReader();
		
		while (readerCard.Read ()) {
			string cardFoto = (string)readerCard ["Card_Foto"];
			Debug.Log ("Numero do Card: " + cardFoto);
			// The image number is the four characters that start at index 13 of Card_Foto. A
			// shorter string makes Substring throw, and text that is not a number makes TryParse
			// store 0.
			cardFoto = cardFoto.Substring (13, 4);
			int.TryParse(cardFoto, out Dados_Batalha._Inimigo_DropCardCod);
			Debug.Log ("Numero do Card: " + Dados_Batalha._Inimigo_DropCardCod);
			Dados_Batalha._Inimigo_DropCardNome = (string)readerCard ["Card_Nome"];
			
		}
		readerCard.Close ();
		readerCard = null;
		// Releases the connection opened at the top of the method.
		SairDoServer();
	}

		
	/// <summary>
	/// Ends the player's hit. It clears pending Invokes, updates the enemy bar, puts the player's
	/// side back and chooses what comes next: victory if this was the last enemy, a new enemy if
	/// more remain, a time-skip extra hit, or the enemy's turn.
	/// </summary>
	public void voltarAtaque() {
		CancelInvoke ();
		Debug.Log("VERIFICA 01");
		diminuirBarraVidaInimigo ();
		audioTeleporter.SetActive(false);
		danoInimigoOK.SetActive (true);
		ladoPersonagem.SetActive(false);
		animador.SetBool ("ataque", false);
		if (Inicio_Batalha.clone01) {
			animadorClone01.SetBool ("ataque", false);
		}
		Debug.Log("VERIFICA 02");
		ladoPersonagem.transform.position = posicaoInicial;
        animadorInimigo.SetBool("defesa", false);
        Debug.Log ("HP Inimigo: "+Dados_Batalha._Inimigo_HP);
		if (Dados_Batalha._Inimigo_HP <= 0) {

			// A kill removes one living enemy and moves the fight index on; the index picks the
			// next enemy code below.
			Inicio_Batalha.qtdeInimigosVivos --;
			Inicio_Batalha.qualInimigoEstaLutando ++;
			// The last enemy is down. vitoria fills the reward screen, the battle music is swapped
			// for the victory sounds, and the enemy counters go back to one for the next battle.
			// gravar saves the result 0.3 seconds later.
			if(Inicio_Batalha.qtdeInimigosVivos <= 0){
				danoInimigoOK.GetComponent<Dano_Subir> ().Dano ();
				danoInimigoOK.SetActive (false);
				vitoria ();
				ladoPersonagem.SetActive(true);
				audioMorte.SetActive(true);
				audioBatalha.SetActive(false);
				ladoInimigo.SetActive(false);
				painelDerrota.SetActive(false);
				painelVitoria.SetActive(true);
				Debug.Log ("Você Venceu");
				Inicio_Batalha.qualInimigoEstaLutando = 1;
				Inicio_Batalha.qtdeInimigosVivos = 1;

				audioVitoria.SetActive(true);
				Invoke ("gravar",0.3f);
			} else {
			
				
				//Inimigo 02
				int qualInimigo = 0;
				// An index from 2 to 9 picks the matching Dados_Batalha._Inimigo_CodNN field. Any
				// other index falls through to _Inimigo_Cod10.
				if(Inicio_Batalha.qualInimigoEstaLutando == 2){
					qualInimigo = Dados_Batalha._Inimigo_Cod02;
					Dados_Batalha._Inimigo_Cod = qualInimigo;
					Debug.Log("Codigo inimigo: "+qualInimigo);

				} else if(Inicio_Batalha.qualInimigoEstaLutando == 3){
					qualInimigo = Dados_Batalha._Inimigo_Cod03;
					Dados_Batalha._Inimigo_Cod = qualInimigo;
					
				} else if(Inicio_Batalha.qualInimigoEstaLutando == 4){
					qualInimigo = Dados_Batalha._Inimigo_Cod04;
					Dados_Batalha._Inimigo_Cod = qualInimigo;
					
				} else if(Inicio_Batalha.qualInimigoEstaLutando == 5){
					qualInimigo = Dados_Batalha._Inimigo_Cod05;
					Dados_Batalha._Inimigo_Cod = qualInimigo;
					
				}else if(Inicio_Batalha.qualInimigoEstaLutando == 6){
					qualInimigo = Dados_Batalha._Inimigo_Cod06;
					Dados_Batalha._Inimigo_Cod = qualInimigo;	
				}else if(Inicio_Batalha.qualInimigoEstaLutando == 7){
					qualInimigo = Dados_Batalha._Inimigo_Cod07;
					Dados_Batalha._Inimigo_Cod = qualInimigo;	
				}else if(Inicio_Batalha.qualInimigoEstaLutando == 8){
					qualInimigo = Dados_Batalha._Inimigo_Cod08;
					Dados_Batalha._Inimigo_Cod = qualInimigo;	
				}else if(Inicio_Batalha.qualInimigoEstaLutando == 9){
					qualInimigo = Dados_Batalha._Inimigo_Cod09;
					Dados_Batalha._Inimigo_Cod = qualInimigo;	
				}else{
					qualInimigo = Dados_Batalha._Inimigo_Cod10;
					Dados_Batalha._Inimigo_Cod = qualInimigo;	
				}

				// Mode 9998 ignores the list and draws a random code from 470 to 658, because
				// integer Random.Range excludes its upper bound.
				if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998) {
					int qualInimigoLuta = UnityEngine.Random.Range (470, 659);
					TrocaInimigo (qualInimigoLuta);
					Debug.Log("---------TROCOU INIMIGO INFINITY BATTLE------------");

				} else {
					TrocaInimigo (qualInimigo);
				}

				// The old enemy and any skill object are removed. The backup HP is then set to the
				// new enemy's HP, so the health bar measures from full again.
				Destroy (GameObject.FindWithTag ("Inimigo"));
				Destroy (GameObject.FindWithTag ("Skill"));
				Inicio_Batalha._InimigoBackup_HP = Dados_Batalha._Inimigo_HP;
                GameObject.Find ("lbNomeInimigo").GetComponent<Text> ().text = Dados_Batalha._Inimigo_Nome.ToString ();
                GameObject.Find ("lbPoderLutaInimigo").GetComponent<Text> ().text = Dados_Batalha._Inimigo_PoderLuta.ToString ();
				// The new prefab is placed at the enemy side's current position. Defence is
				// restored from DefesaBackup, which TrocaInimigo has just set.
				posicialInicialInimigo = ladoInimigo.transform.position;
				Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_DefesaBackup;
				string codigoCompletoImagem = string.Empty;
				Debug.Log ("Pode ser: " + Dados_Batalha._Inimigo_Cod);
				//Descobrir classe
				if (Dados_Batalha._Inimigo_Cod < 10) {
					// Prefab names are the enemy code padded to four digits: 7 becomes "0007", 42
					// becomes "0042" and 418 becomes "0418". Codes of 1000 or more are used
					// unchanged.
					codigoCompletoImagem = "000" + Dados_Batalha._Inimigo_Cod.ToString ();
				} else if (Dados_Batalha._Inimigo_Cod >= 10 && Dados_Batalha._Inimigo_Cod < 100) {
					codigoCompletoImagem = "00" + Dados_Batalha._Inimigo_Cod.ToString ();
				} else if (Dados_Batalha._Inimigo_Cod >= 100 && Dados_Batalha._Inimigo_Cod < 1000) {
					codigoCompletoImagem = "0" + Dados_Batalha._Inimigo_Cod.ToString ();
				} else {
					codigoCompletoImagem = Dados_Batalha._Inimigo_Cod.ToString ();
				}
				
				// The prefab comes from Resources/Batalha/Inimigos and is placed under the object
				// named "Inimigo". If the prefab is missing, Resources.Load returns null and
				// Instantiate then throws.
				GameObject myObject = Instantiate (Resources.Load ("Batalha/Inimigos/" + codigoCompletoImagem), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
				myObject.transform.SetParent (GameObject.Find ("Inimigo").transform);
				myObject.transform.localScale = new Vector3 (1, 1, 1);
				myObject.transform.position = posicialInicialInimigo;
                poderLutaCalcula();

                danoInimigoOK.GetComponent<Dano_Subir> ().Dano ();
				danoInimigoOK.SetActive (false);
				diminuirBarraVidaInimigo ();
				ladoPersonagem.SetActive(true);
				audioMorte.SetActive(true);
				Debug.Log ("Nova Vida Inimigo: "+Dados_Batalha._Inimigo_HP);
				// The new enemy does not strike back this round; fecharPainel ends the round after
				// half a second.
				Invoke ("fecharPainel",0.5f);
				
			}
			
		} else {
			// With time skip on and the extra strike still unused, the player attacks again after
			// 0.2 seconds instead of the enemy. iniciarAtaqueInimigo sets the flag back, giving
			// one extra hit for each enemy turn.
			if(Inicio_Batalha.timeSkip && atkTimeSkip){
				atkTimeSkip = false;
				ladoPersonagem.SetActive(true);
				Invoke ("atacar",0.2f);
			} else {
				Invoke ("iniciarAtaqueInimigo",0.5f);
			}
		}
	}

	/// <summary>
	/// Writes the enemy's fighting power to its label with the group separators changed to dots.
	/// Example: under a culture that groups with commas, 1234567 formats as "1,234,567" and is
	/// shown as "1.234.567".
	/// </summary>
	public void poderLutaCalcula(){
        string Value = string.Format("{0:N0}", Dados_Batalha._Inimigo_PoderLuta);
        Value = Value.Replace(",", ".");
        GameObject.Find ("lbPoderLutaInimigo").GetComponent<Text> ().text = Value.ToString ();
        Debug.Log("DEPOIS: "+Value);
    }

	//Atacado
	public void iniciarAtaqueInimigo() {
		// First step of the enemy's turn. With time skip on, it re-arms the player's extra hit and
		// clears the enemy damage display. It then moves the enemy's side onto the player's skill
		// position and hides it for the 0.2 second teleport before atacarInimigo.
		if (Inicio_Batalha.timeSkip) {
			atkTimeSkip = true;
		}
		ladoPersonagem.SetActive(true);
		danoInimigoOK.GetComponent<Dano_Subir> ().Dano ();
		danoInimigoOK.SetActive (false);

		ladoInimigo.transform.position = posicialInicialSkillPerso;
		ladoInimigo.SetActive(false);
		audioTeleporter.SetActive (true);
		Invoke ("atacarInimigo",0.2f);
	}
	
	/// <summary>
	/// Does for the enemy what atacar and iniciarAtaque do for the player. It plays the attack and
	/// defence animations, computes damage against the player's defence, lowers the player's HP at
	/// once and schedules voltarAtaqueInimigo after 1.2 seconds.
	/// </summary>
	public void atacarInimigo() {
		ladoInimigo.SetActive (true);
		animadorInimigo.SetBool ("ataque", true);
		animador.SetBool ("defesa", true);
		if (Inicio_Batalha.clone01) {
			animadorClone01.SetBool ("defesa", true);
		}
		decimal _ataqueInimigo = Dados_Batalha._Inimigo_Ataque;
		decimal _skillInimigo = Dados_Batalha._Inimigo_Hab01;
		decimal _meuDefesa = Inicio_Batalha._persoPrincipal_Defesa;
		// Here the roll is 0 to 9, so a hit can get no critical bonus at all.
		int _danoCritico = Random.Range (0, 10);

		// Uses the same formula as atacar without the talent bonus, but the enemy's attack is
		// first reduced by _InimigoDiminuiStatus. Example: attack 2000 reduced by 200, skill 5 and
		// defence 300 give 1800 × 5 = 9000, ÷ 18 = 500, − 300 = 200, ÷ 18 ≈ 11.11, × 0.78 ≈ 8.67,
		// plus the roll.
		somar = (_ataqueInimigo - Inicio_Batalha._InimigoDiminuiStatus) * _skillInimigo;
		somar /= 18;
		somar -= _meuDefesa;
		somar /= 18;
		somar *= 78;
		somar /= 100;
		somar += _danoCritico;

		// A solarFlare value above 5 cancels the hit completely, and it is shown as "ERROU!".
		if (somar < 0 || Inicio_Batalha.solarFlare > 5) {
			somar = 0;
		}
		if (somar > 1000000000000000000000m) {
			somar = 999999999999999999;
		}
		
		Inicio_Batalha._danoCausado = somar;
		Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipal_HP - somar; 

        string Value = string.Format("{0:N0}", somar);
        danoPersonagem.text = Value.ToString();
		if (somar <= 0) {
			danoPersonagem.text = "ERROU!";
		}
		// This is called after HP has been lowered, so it sees the value after the hit.
		Inicio_Batalha.verificarSobrevivencia();

        Debug.Log ("Dano Causado no Personagem foi: " + Value);
        Invoke ("voltarAtaqueInimigo",1.2f);
	}
	
	/// <summary>
	/// Uses the same percentage conversion as the enemy bar, measured against
	/// _persoPrincipalBackup_HP, which must not be zero.
	/// </summary>
	public void diminuirBarraVidaPersonagem(){
		decimal valorcarrega = new decimal (0);
		valorcarrega = Inicio_Batalha._persoPrincipal_HP * 100;
		valorcarrega /= Inicio_Batalha._persoPrincipalBackup_HP;
		Debug.Log("HP Backup: "+Inicio_Batalha._persoPrincipalBackup_HP);
		float valorCarregaBarra = 0;
		valorCarregaBarra = (float)(valorcarrega);
		valorCarregaBarra = valorCarregaBarra * 0.01f; //100%
		
		
		barraVidaPersonagem.fillAmount = valorCarregaBarra;
	}

	/// <summary>
	/// Ends the enemy's hit and restores positions and animations. It then handles three outcomes:
	/// the active character dies, the whole party is down, or nothing happens. In every case it
	/// closes the round with fecharPainel after half a second.
	/// </summary>
	public void voltarAtaqueInimigo() {
		CancelInvoke ();
		diminuirBarraVidaPersonagem ();
		audioTeleporter.SetActive(false);
		danoPersonagemOK.SetActive (true);
		ladoInimigo.SetActive(false);
		animadorInimigo.SetBool ("ataque", false);
		// The enemy side goes back to the position saved in atacar, or to the one updated when a
		// new enemy was spawned.
		ladoInimigo.transform.position = posicialInicialInimigo;
		animador.SetBool ("defesa", false);
		if (Inicio_Batalha.clone01) {
			animadorClone01.SetBool ("defesa", false);
		}
        Debug.Log ("HP Personagem: "+Inicio_Batalha._persoPrincipal_HP);
		// A fallen character loses every battle effect listed here, including time skip, and the
		// living count drops by one.
		if (Inicio_Batalha._persoPrincipal_HP <= 0) {
			Inicio_Batalha.aura = false;
			Inicio_Batalha.regenerate = false;
			Inicio_Batalha.revival = false;
			Inicio_Batalha.bomb = 1;
			Inicio_Batalha.inityEnergy = false;
			Inicio_Batalha.last = false;
			Inicio_Batalha.timeSkip = false;
			Inicio_Batalha.qtdePersonagensVivos -- ;
			// The slot's alive flag is cleared, and its switch button is disabled and tinted red
			// so it can no longer be clicked.
			if(Inicio_Batalha.qualPersonagemEstaLutando == 1){
				Inicio_Batalha.PersonagemVivo01 = false;
				trocaPersonagem01.enabled = false;
				trocaPersonagem01.GetComponent<Image>().color = Color.red;
			}if(Inicio_Batalha.qualPersonagemEstaLutando == 2){
				Inicio_Batalha.PersonagemVivo02 = false;
				trocaPersonagem02.enabled = false;
				trocaPersonagem02.GetComponent<Image>().color = Color.red;
			}if(Inicio_Batalha.qualPersonagemEstaLutando == 3){
				Inicio_Batalha.PersonagemVivo03 = false;
				trocaPersonagem03.enabled = false;
				trocaPersonagem03.GetComponent<Image>().color = Color.red;
			}if(Inicio_Batalha.qualPersonagemEstaLutando == 4){
				Inicio_Batalha.PersonagemVivo04 = false;
				trocaPersonagem04.enabled = false;
				trocaPersonagem04.GetComponent<Image>().color = Color.red;
			}if(Inicio_Batalha.qualPersonagemEstaLutando == 5){
				Inicio_Batalha.PersonagemVivo05 = false;
				trocaPersonagem05.enabled = false;
				trocaPersonagem05.GetComponent<Image>().color = Color.red;
			}if(Inicio_Batalha.qualPersonagemEstaLutando == 6){
				Inicio_Batalha.PersonagemVivo06 = false;
				trocaPersonagem06.enabled = false;
				trocaPersonagem06.GetComponent<Image>().color = Color.red;
			}
		} 

		// The whole party is down. In mode 9998 this ends the endless fight and pays out as a win
		// through vitoria and gravar, and it also sets tipoResultadoBattle to 0. In every other
		// mode it is a defeat, saved by gravarDerrota.
		if (Inicio_Batalha._persoPrincipal_HP <= 0 &&
		    Inicio_Batalha.qtdePersonagensVivos <= 0) {
			if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998) {
				Destroy (GameObject.FindWithTag ("Skill"));
				
				danoInimigoOK.GetComponent<Dano_Subir> ().Dano ();
				danoInimigoOK.SetActive (false);
				vitoria ();
				Inicio_Batalha.qualInimigoEstaLutando = 1;
				Inicio_Batalha.qtdeInimigosVivos = 1;
				ladoPersonagem.SetActive (true);
				audioMorte.SetActive (true);
				audioBatalha.SetActive (false);
				ladoInimigo.SetActive (false);
				painelDerrota.SetActive (false);
				painelVitoria.SetActive (true);
				Escolha_Luta_Torneio.tipoResultadoBattle = 0;
				Escolha_LutaBattleArena.ganhouBattleInfinity = true;
				repeteAtk = false;
				Debug.Log ("Você Venceu");
				
				audioVitoria.SetActive (true);
				Invoke ("gravar", 0.3f);

			} else {
				derrota ();
				audioMorte.SetActive (true);
				audioBatalha.SetActive (false);
				audioDerrota.SetActive (true);
				ladoPersonagem.SetActive (false);
				painelDerrota.SetActive (true);
				painelVitoria.SetActive (false);
				Debug.Log ("Você Perdeu");
				audioVitoria.SetActive (false);
				Invoke ("gravarDerrota", 0.3f);

			}
		
		} else if (Inicio_Batalha._persoPrincipal_HP <= 0 &&
		           Inicio_Batalha.qtdePersonagensVivos > 0) {
			// Some characters remain, so the switch panel opens and automatic attacking stops.
			audioMorte.SetActive (true); 
			ladoPersonagem.SetActive(false);
			painelTroca.SetActive(true);
			Debug.Log ("Você Perdeu - Trocar Personagem");
			repeteAtk = false;
		}
		Invoke ("fecharPainel",0.5f);
	}
	
	/// <summary>
	/// Closes a round. It shows the enemy side again, clears the player damage display and the wait
	/// panel, and decides whether automatic mode should attack again. Finally it cancels every
	/// pending Invoke on this component.
	/// </summary>
	public void fecharPainel() {
		audioMorte.SetActive(false);
		ladoInimigo.SetActive(true);
		danoPersonagemOK.GetComponent<Dano_Subir_2> ().Dano ();
		danoPersonagemOK.SetActive (false);
		painelEsperar.SetActive(false);

		// Automatic mode needs a positive contadorAutomatico, LiberaAutomatico set, at least 30000
		// account points and no repeat already pending. When those hold, repeteAtk is set again
		// only while the active character is alive.
		if (Login_Menu.contadorAutomatico > 0 && Login_Menu.LiberaAutomatico && Dados._pontosConta >= 30000 && !repeteAtk){
			//Derrota
			if (Inicio_Batalha._persoPrincipal_HP <= 0 &&
			    Inicio_Batalha.qtdePersonagensVivos > 0) {
				repeteAtk = false;
				
				//Derrota
			} else if (Inicio_Batalha._persoPrincipal_HP <= 0 &&
			           Inicio_Batalha.qtdePersonagensVivos <= 0) {
				repeteAtk = false;
				
			} else {
				repeteAtk = true;
			}
			
		}

		// This runs after the decision above. The next automatic attack is driven by Update rather
		// than Invoke, so cancelling here does not stop it.
		CancelInvoke ();

	}

	/// <summary>
	/// Fills the victory panel and the Vitoria statics with this battle's rewards, records
	/// tournament progress and sets the continue cost. gravar saves these values afterwards.
	/// </summary>
	public void vitoria()
	{
		// In Tela_Torneio, any result below 10 becomes 2. In Tela_Torneio_Arena, only 50 becomes
		// 500.
		if (Selecao.linkMapa == "Tela_Torneio") {
			if(Escolha_Luta_Torneio.tipoResultadoBattle < 10){
				Escolha_Luta_Torneio.tipoResultadoBattle = 2;
			}
		}
		if (Selecao.linkMapa == "Tela_Torneio_Arena") {
			if(Escolha_Luta_Torneio.tipoResultadoBattle == 50){
				Escolha_Luta_Torneio.tipoResultadoBattle = 500;
			}
		}
		// Account type 2 doubles training points and zenis, and any type above 2 triples them;
		// other types stay at × 1.
		int multiplica = 1;
		if (Selecao.tipoContaVerifica == 2){
			multiplica = 2;
		} 
		if (Selecao.tipoContaVerifica > 2){
            multiplica = 3;
		}

		int calculaNumero = 0;
		long calculaNumeroPontoTreino = 0;

        // Training points are drop × _dadosPontosTreino, plus drop × 5 × talent level ÷ 100, all
        // times the account multiplier. Example: drop 70, factor 2, talent 10 and multiplier 2
        // give 140 + 350 × 10 ÷ 100 = 175, then × 2 = 350.
        calculaNumeroPontoTreino = Dados_Batalha._Inimigo_DropPontosTreino * Dados._dadosPontosTreino;
        //Aumento Talento
        calculaNumeroPontoTreino += (Dados_Batalha._Inimigo_DropPontosTreino * 5) * QtdeItemArvoreTalento.meuLvlPONTOTREINO / 100;
        Debug.Log("PONTOS ADICIONAIS PELO TALENTO: "+ (Dados_Batalha._Inimigo_DropPontosTreino * 5) * QtdeItemArvoreTalento.meuLvlPONTOTREINO / 100);
        calculaNumeroPontoTreino = calculaNumeroPontoTreino * multiplica;
		// A negative total, which the long products can reach by overflowing, is replaced by
		// 12000000000.
		if (calculaNumeroPontoTreino < 0) {
			calculaNumeroPontoTreino = 12000000000;
		}
		qtdePontosTreino.text = calculaNumeroPontoTreino.ToString ();
		Vitoria.PontosTreino = calculaNumeroPontoTreino;

        calculaNumero = 0;
		// Level and zenis use the same drop × factor pattern. Only zenis also takes the account
		// multiplier.
		calculaNumero = Dados_Batalha._Inimigo_DropLevel * Dados._dadosLevel;
		qtdeLevel.text = calculaNumero.ToString ();
		Vitoria.Level = calculaNumero;
		
		calculaNumero = 0;
		calculaNumero = Dados_Batalha._Inimigo_DropZenis * Dados._dadosZenis;
		calculaNumero = calculaNumero * multiplica;
		qtdeZenis.text = calculaNumero.ToString ();
		Vitoria.Zenis = calculaNumero;

		if (Dados._dadosZSilver > 0) {
			qtdezSilver.text = (Inicio_Batalha.getZSilver + Dados._dadosZSilver).ToString ();
		}

		qtdeItem.text = Dados._dadosItens.ToString ();
		
		// The event item amount is one for every 30000 VIP points, kept between 1 and 5; for
		// example, 95000 points gives 3. The item label shows this amount only when it is above 1.
		int qtdDrop =  (ItemVip.qtdeNivelVippoints / 30000);
		if (qtdDrop < 1) {
			qtdDrop = 1;
		}
		if (qtdDrop >= 5) {
			qtdDrop = 5;
		}
		if (qtdDrop > 1) {
            qtdeItem.text = qtdDrop.ToString ();
		}
        
		// A roll of 5 out of 0 to 9 (one chance in ten) gives the enemy's own drop item. Otherwise
		// item 34 is awarded.
		int itemSempre = Random.Range (0, 10);
		Debug.Log ("Item Ganho: " + Dados_Batalha._Inimigo_DropItemCod);
		if (itemSempre == 5) {
			Vitoria.codItem = Dados_Batalha._Inimigo_DropItemCod;
			// Item sprite names pad the code to three digits: 7 becomes "007", 42 becomes "042"
			// and 150 stays "150".
			if (Dados_Batalha._Inimigo_DropItemCod < 10) {
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00"+ Dados_Batalha._Inimigo_DropItemCod.ToString());
				Item.sprite = imagem1;
			} else if (Dados_Batalha._Inimigo_DropItemCod >= 10 && Dados_Batalha._Inimigo_DropItemCod < 100) {
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + Dados_Batalha._Inimigo_DropItemCod.ToString());
				Item.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + Dados_Batalha._Inimigo_DropItemCod.ToString());
				Item.sprite = imagem1;
			}
		} else {
			imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_034");
			Item.sprite = imagem1;
			Vitoria.codItem = 34;
		}

		// Event item 1 is shown only when its code is above 0; otherwise its label is cleared.
		if (Dados._dadosEventoDropItem01 > 0) {
						if (Dados._dadosEventoDropItem01 < 10) {
								imagem1 = Resources.Load<Sprite> ("Itens/ListaMeus_Itens_00" + Dados._dadosEventoDropItem01.ToString ());
								ItemEvento01.sprite = imagem1;
						} else if (Dados._dadosEventoDropItem01 >= 10 && Dados._dadosEventoDropItem01 < 100) {
								imagem1 = Resources.Load<Sprite> ("Itens/ListaMeus_Itens_0" + Dados._dadosEventoDropItem01.ToString ());
								ItemEvento01.sprite = imagem1;
						} else {
								imagem1 = Resources.Load<Sprite> ("Itens/ListaMeus_Itens_" + Dados._dadosEventoDropItem01.ToString ());
								ItemEvento01.sprite = imagem1;
						}
			qtdeItemEvento01.text = Dados._dadosEventoQtdeDropItem01.ToString ();
				} else {
						qtdeItemEvento01.text = "";
				}

		// Event item 2 is shown when its code is set or when the mission target code is 100 or
		// more. In both cases it takes VerificaMissoes.codCoisaBuscar as its code and the
		// VIP-based amount as its quantity.
		if (Dados._dadosEventoDropItem02 > 0 || VerificaMissoes.codCoisaBuscar >= 100) {
			Dados._dadosEventoDropItem02 = VerificaMissoes.codCoisaBuscar;
						if (Dados._dadosEventoDropItem02 < 10) {
								imagem1 = Resources.Load<Sprite> ("Itens/ListaMeus_Itens_00" + Dados._dadosEventoDropItem02.ToString ());
								ItemEvento02.sprite = imagem1;
						} else if (Dados._dadosEventoDropItem02 >= 10 && Dados._dadosEventoDropItem02 < 100) {
								imagem1 = Resources.Load<Sprite> ("Itens/ListaMeus_Itens_0" + Dados._dadosEventoDropItem02.ToString ());
								ItemEvento02.sprite = imagem1;
						} else {
								imagem1 = Resources.Load<Sprite> ("Itens/ListaMeus_Itens_" + Dados._dadosEventoDropItem02.ToString ());
								ItemEvento02.sprite = imagem1;
						}
            Dados._dadosEventoQtdeDropItem02 = qtdDrop;
			qtdeItemEvento02.text = Dados._dadosEventoQtdeDropItem02.ToString ();
				} else {
						qtdeItemEvento02.text = "";
				}
		nomeCard.text = Dados_Batalha._Inimigo_DropCardNome;
		qtdeCard.text = "1";
		// Card sprite names add leading zeros by size: 5 becomes "Card_0005", 42 becomes
		// "Card_0042" and 123 becomes "Card_0123".
		if (Dados_Batalha._Inimigo_DropCardCod < 10) {
			imagem1 = Resources.Load<Sprite>("Cards/Card_000"+ Dados_Batalha._Inimigo_DropCardCod.ToString());
			Card.sprite = imagem1;
		} else if (Dados_Batalha._Inimigo_DropCardCod >= 10 && Dados_Batalha._Inimigo_DropCardCod < 100) {
			imagem1 = Resources.Load<Sprite>("Cards/Card_00" + Dados_Batalha._Inimigo_DropCardCod.ToString());
			Card.sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite>("Cards/Card_0" + Dados_Batalha._Inimigo_DropCardCod.ToString());
			Card.sprite = imagem1;
		}
		
		// Continuing costs three times the zenis drop. The same number goes to
		// Vitoria.repetirZenis and to fugir.valorCusto, which gravar compares with the player's
		// zenis.
		calculaNumero = Dados_Batalha._Inimigo_DropZenis * 3;
		custoContinuar.text = calculaNumero.ToString();
		Vitoria.repetirZenis = calculaNumero;
		fugir.valorCusto = calculaNumero;

	}

	/// <summary>
	/// Prepares the defeat panel. The zenis loss is twice the enemy's zenis drop, but it is waived
	/// on both tournament screens. _InimigoDiminuiStatus is reset in every case.
	/// </summary>
	public void derrota()
	{
		decimal calculaNumero = new decimal (0);
		calculaNumero = new decimal (0);
		calculaNumero = Dados_Batalha._Inimigo_DropZenis * 2;

		if (Selecao.linkMapa == "Tela_Torneio") {
			Escolha_Luta_Torneio.tipoResultadoBattle = 3;
		}
		// In the arena, only a pending 50 becomes 555, and in that case
		// InimigosTorneio.qtdeMeusPerso goes up by one.
		if (Selecao.linkMapa == "Tela_Torneio_Arena") {
			if(Escolha_Luta_Torneio.tipoResultadoBattle == 50){
				Escolha_Luta_Torneio.tipoResultadoBattle = 555;
				InimigosTorneio.qtdeMeusPerso++;
			}
		}
		if (Selecao.linkMapa == "Tela_Torneio" || Selecao.linkMapa == "Tela_Torneio_Arena") {
			qtdeZenisPerdeu.text = "0";
			Vitoria.Zenis = 0;
			Inicio_Batalha._InimigoDiminuiStatus = 0;
		} else {
			qtdeZenisPerdeu.text = calculaNumero.ToString ();
			Vitoria.Zenis = calculaNumero;
			Inicio_Batalha._InimigoDiminuiStatus = 0;
		}
	}

	/// <summary>
	/// Starts the next battle in the automatic chain through the fugir component on valores. Update
	/// calls this when the continue countdown ends.
	/// </summary>
	public void ConinuarAutomatico()
	{
		atkNormal = valores.GetComponent<fugir>();
		atkNormal.repetir();
	}
	
	/// <summary>
	/// Saves a victory and sets up what follows. For up to 50 victories, or for any number with at
	/// least 10000 VIP points, the continue buttons are offered according to Vitoria.tipoMoeda.
	/// Past that limit the counter resets and an ad wait replaces the continue button.
	/// </summary>
	public void gravar()
	{

		GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarVitoria();
		BotaoCancel.SetActive (true);
		gerarRecompesas ();
		Inicio_Batalha._InimigoDiminuiStatus = 0;
		// _contaVerifica counts the victories saved since the last ad wait.
		Inicio_Batalha._contaVerifica ++;
		if(Inicio_Batalha._contaVerifica <= 50 || ItemVip.qtdeNivelVippoints >= 10000){
			// Every continue option needs zenis at least equal to the cost that vitoria set.
			if(Dados._zenis >= fugir.valorCusto){
				//REGULAR
				if(Vitoria.tipoMoeda <= 1){
					// Regular currency shows the continue button. In automatic mode the button is
					// locked and the continue countdown starts; without authorisation to continue,
					// all three buttons are hidden.
					if(Dados._zenis >= fugir.valorCusto){
						BotaoContinuar.SetActive (true);
						BotaoContinuarWhis.SetActive (false);
						BotaoContinuarTorre.SetActive (false);
						if(Inicio_Batalha.autorizaContinue && Login_Menu.contadorAutomatico > 0 && Login_Menu.LiberaAutomatico && Dados._pontosConta >= 30000){
							Button btn = BotaoContinuar.GetComponent<Button>();
							btn.interactable = false;
							continuarAut = true;
						} else if(!Inicio_Batalha.autorizaContinue){
							BotaoContinuar.SetActive (false);
							BotaoContinuarWhis.SetActive (false);
							BotaoContinuarTorre.SetActive (false);
						}
					} else {
						BotaoContinuar.SetActive (false);
						BotaoContinuarWhis.SetActive (false);
						BotaoContinuarTorre.SetActive (false);
					}
				}
				//Quiz
				if(Vitoria.tipoMoeda == 4){
					// tipoMoeda 4 prepares the next fight before it starts: six enemies beginning
					// at index 1. The first enemy is chosen by mission level 1 to 12, and all
					// levels of 13 and above share one code. Its stats are read from the database
					// and given a smaller fixed boost than the one TrocaInimigo applies. A level
					// of 0 or below leaves _Inimigo_Cod unchanged.
					Inicio_Batalha.qtdeInimigosVivos = 6;
					Inicio_Batalha.qualInimigoEstaLutando = 1;
					if(Verifica_Trabalho.meuNivelmissao == 1){
						Dados_Batalha._Inimigo_Cod = 1;
					}
					if(Verifica_Trabalho.meuNivelmissao == 2){
						Dados_Batalha._Inimigo_Cod = 11;
					}
					if(Verifica_Trabalho.meuNivelmissao == 3){
						Dados_Batalha._Inimigo_Cod = 187;
					}
					if(Verifica_Trabalho.meuNivelmissao == 4){
						Dados_Batalha._Inimigo_Cod = 32;
					}
					if(Verifica_Trabalho.meuNivelmissao == 5){
						Dados_Batalha._Inimigo_Cod = 40;
					}
					if(Verifica_Trabalho.meuNivelmissao == 6){
						Dados_Batalha._Inimigo_Cod = 192;
					}
					if(Verifica_Trabalho.meuNivelmissao == 7){
						Dados_Batalha._Inimigo_Cod = 55;
					}
					if(Verifica_Trabalho.meuNivelmissao == 8){
						Dados_Batalha._Inimigo_Cod = 209;
					}
					if(Verifica_Trabalho.meuNivelmissao == 9){
						Dados_Batalha._Inimigo_Cod = 559;
					}
					if(Verifica_Trabalho.meuNivelmissao == 10){
						Dados_Batalha._Inimigo_Cod = 93;
					}
					if(Verifica_Trabalho.meuNivelmissao == 11){
						Dados_Batalha._Inimigo_Cod = 103;
					}
					if(Verifica_Trabalho.meuNivelmissao == 12){
						Dados_Batalha._Inimigo_Cod = 286;
					}
					if(Verifica_Trabalho.meuNivelmissao >= 13){
						Dados_Batalha._Inimigo_Cod = 656;
					}

					// ConectarAoServer opens a new connection, and SairDoServer releases it once
					// the reader is closed.
					ConectarAoServer();
					IDbCommand _comandoInimigoBattle = dbconn.CreateCommand();
					_comandoInimigoBattle.CommandText = "SELECT * FROM Inimigos"+
							" WHERE Inim_Cod = "+Dados_Batalha._Inimigo_Cod;
					IDataReader readerInimigoBattle = _comandoInimigoBattle.ExecuteReader();
					
					while (readerInimigoBattle.Read ()) {
					Dados_Batalha._Inimigo_Cod = (int)readerInimigoBattle ["Inim_Cod"];
					Dados_Batalha._Inimigo_Nome = (string)readerInimigoBattle ["Inim_Nome"];
					Dados_Batalha._Inimigo_Fala = (string)readerInimigoBattle ["Inim_FotoCampo"];
					
					Dados_Batalha._Inimigo_Ataque = (long)readerInimigoBattle ["Inim_ATK"];
					Dados_Batalha._Inimigo_Defesa = (long)readerInimigoBattle ["Inim_DEF"];
					Dados_Batalha._Inimigo_DefesaBackup = (long)readerInimigoBattle ["Inim_DEF"];
					Dados_Batalha._Inimigo_HP = (long)readerInimigoBattle ["Inim_HP"];
					Dados_Batalha._Inimigo_PoderLuta = (long)readerInimigoBattle ["Inim_PoderLuta"];
					
					
					
					Dados_Batalha._Inimigo_Hab01 = (int)readerInimigoBattle ["Inim_Ki"];
					Dados_Batalha._Inimigo_Hab01_Cod = (int)readerInimigoBattle ["Inim_Ki"];			
					Dados_Batalha._Inimigo_Hab02 = (int)readerInimigoBattle ["Inim_CodEspecial"];
					Dados_Batalha._Inimigo_Hab02_Cod = (int)readerInimigoBattle ["Inim_CodEspecial"];
					
					Dados_Batalha._Inimigo_Tipo = (int)readerInimigoBattle ["Tpinimigo_Cod"];
					// Unlike in TrocaInimigo, training points are assigned rather than added, so
					// the next fight starts from this row's value.
					Dados_Batalha._Inimigo_DropPontosTreino = (int)readerInimigoBattle ["Inim_PontosTreino"];

						//Ajuda para não bugar o auto
						if (Vitoria.tipoMoeda == 4) { //Raristicas Evento Jiren
							Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 5;
							Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 5;
							Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
							Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 10;
							
							Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 5;
							Dados_Batalha._Inimigo_DropPontosTreino = Dados_Batalha._Inimigo_DropPontosTreino * 2;
						}

					}

					readerInimigoBattle.Close ();
					readerInimigoBattle = null;
					SairDoServer();

					// The level drop comes from the mission level; for example, level 8 gives
					// 2000.
					Dados_Batalha._Inimigo_DropLevel = (250 * Verifica_Trabalho.meuNivelmissao);
					
					if(Dados._zenis >= fugir.valorCusto){
						BotaoContinuar.SetActive (true);
						BotaoContinuarWhis.SetActive (false);
						BotaoContinuarTorre.SetActive (false);
						if(Inicio_Batalha.autorizaContinue && Login_Menu.contadorAutomatico > 0 && Login_Menu.LiberaAutomatico && Dados._pontosConta >= 30000){
							Button btn = BotaoContinuar.GetComponent<Button>();
							btn.interactable = false;
							continuarAut = true;
						} 
						// After 600 counted battles, or without authorisation to continue, the
						// counter resets and all continue buttons are hidden.
						if (!Inicio_Batalha.autorizaContinue || Verifica_Trabalho.qtdeBattleFreeza >= 600) {
							Verifica_Trabalho.qtdeBattleFreeza = 0;
							BotaoContinuar.SetActive (false);
							BotaoContinuarWhis.SetActive (false);
							BotaoContinuarTorre.SetActive (false);
						}
					} else {
						BotaoContinuar.SetActive (false);
						BotaoContinuarWhis.SetActive (false);
						BotaoContinuarTorre.SetActive (false);
					}
			}
				//Whis
				if(Vitoria.tipoMoeda == 2){
					// tipoMoeda 2 and 3 first ask the Vitoria component to refresh
					// Vitoria.moedasDiferentes. Each then shows its own continue button when that
					// value is at least 1.
					GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().QtdeWhis();
					if(Vitoria.moedasDiferentes >= 1){
						BotaoContinuarWhis.SetActive (true);
					} else {
						BotaoContinuarWhis.SetActive (false);
					}
				}
				//Torre
				if(Vitoria.tipoMoeda == 3){
					GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().QtdeTorre();
					if(Vitoria.moedasDiferentes >= 1){
						BotaoContinuarTorre.SetActive (true);
					} else {
						BotaoContinuarTorre.SetActive (false);
					}
				}

			} else {
				BotaoContinuar.SetActive (false);
			}
		
		} else {
			// Ad wait: the counter restarts and the "adsMob" preference is set to 0. Child 11's
			// button is swapped for child 12, whose label counts through Update and whose button
			// adsMob unlocks after three seconds.
			Inicio_Batalha._contaVerifica = 0;
			PlayerPrefs.SetInt("adsMob",0);
			Invoke ("adsMob", 3f);
			vemAds = true;
			GameObject.Find ("pnlVitoria").transform.GetChild (11).gameObject.SetActive (false);
			GameObject.Find ("pnlVitoria").transform.GetChild (12).gameObject.SetActive (true);
		}
		
	}
	/// <summary>
	/// Saves a defeat through the Vitoria component, shows the defeat panel's cancel button and
	/// clears _InimigoDiminuiStatus.
	/// </summary>
	public void gravarDerrota()
	{
		Debug.Log ("VEIO AQUI 1");
		GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarDerrota();
		Debug.Log ("VEIO AQUI 2");
		BotaoCancelDerrota.SetActive (true);
		Debug.Log ("VEIO AQUI 3");   
		Inicio_Batalha._InimigoDiminuiStatus = 0;
	}

	/// <summary>
	/// Invoked three seconds after gravar starts the ad wait; it makes the button on child 12 of
	/// the victory panel clickable.
	/// </summary>
	public void adsMob(){
		GameObject.Find ("pnlVitoria").transform.GetChild (12).GetComponent<Button>().interactable = true;
	}

	/// <summary>
	/// Shows a rank-up reward panel only when _pontosConta exactly equals one of the fixed values
	/// (11, 31, 51, 201 and so on), so jumping past a value shows nothing. Each case calls its own
	/// salvarRank method on the Vitoria component, mutes the victory sound and opens the panel. It
	/// then writes amounts into children 1 to 3, a title into child 4 and a portrait into child 5.
	/// </summary>
	public void gerarRecompesas(){

		// The cases for 11 and 31 do not write child 3, so that label keeps whatever text it
		// already had.
		if (Dados._pontosConta == 11) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank001();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			// GameController's child 8 is switched on together with the reward panel in every rank
			// case.
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "1000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "100";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Insect Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_2205_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 31) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank002();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "2000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "100";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Beginner Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0635_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 51) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank003();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "3500";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "150";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "25";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Simple Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_1453_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 201) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank004();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "10000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "150";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "50";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Normal Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_1454_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 401) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank005();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "20000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "200";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "50";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Strong Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0646_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 701) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank006();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "50000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "250";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "100";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Super Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_2204_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 1501) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank007();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "100000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "400";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "100";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Master Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_2207_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 4501) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank008();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "350000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "500";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "100";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Galactic Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0039_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 9000) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank009();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "500000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "1000";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "150";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "OVER 9000";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0637_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 20001) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank010();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "1000000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "2000";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "200";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Supreme Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_2208_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 50001) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank011();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "1500000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "3500";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "300";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Legendary Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_2176_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 100001) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank012();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "5000000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "5000";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "500";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "God Fighter";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_1687_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 200001) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank013();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "30000000";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "9999";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "999";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "God Destruction";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0888_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 400001) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank014();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "999999999";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "9999";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "5000";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "God Emperor";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_2141_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		} else if(Dados._pontosConta == 700001) {
			Debug.Log ("Ganhou novo Rank!");
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarRank015();
			audioVitoria.SetActive(false);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("GameController").transform.GetChild (8).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "999999999";
			Debug.Log("TESTE: "+GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text);
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "9999";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "9999";
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "Emperor Multiverse";
			imagem1 = Resources.Load<Sprite>("Batalha/Personagem_1796_Parado_001");
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).transform.GetChild(5).GetComponent<Image>().sprite = imagem1;
		}else {
			GameObject.FindGameObjectWithTag("pnlAbreRec").transform.GetChild (0).gameObject.SetActive (false);
		}

	}
}
