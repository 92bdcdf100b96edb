/*
 * Runs a paid character draw backed by a local SQLite file. A button calls verificaQtde01 or
 * verificaQtde02, which check the balance in Personagem_Premium.qtdeZGold. If it is high enough,
 * the method picks a random code from one of two lists on the Personagem_Premium component.
 * ganhaPersonagem then reads that character and its skills, inserts a new Personagem_equipe row
 * for account Dados._id, fills the result panel and swaps the Player-tagged model for the drawn
 * one. Only after that is the cost subtracted from Conta_ZGold. The database path and the open
 * connection live in fields that are rebuilt before each database step.
 */
using System;
using System.Data;
using System.IO;
using UnityEngine;
using Mono.Data.SqliteClient;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Usar_Premium_002: MonoBehaviour{

	private string _linhaDeConexao;
	/// <summary>
	/// Filled by GenerateConnectionString and read by ConectarAoServer, so GenerateConnectionString
	/// must run first.
	/// </summary>
	private string _stringDeConexao = String.Empty;
	/// <summary>
	/// Replaced on every ConectarAoServer call; the previous connection is closed before the new
	/// one is opened.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;
	public GameObject valores;
	public GameObject abrirMenuFinal;
	public int nivelDNA;
	public int codItem;
	private string nomePerso = string.Empty;
	private string raridade = string.Empty;
	/// <summary>
	/// Source of the draw lists and the ZGold balance; carregarItensDNA refreshes that balance from
	/// the database.
	/// </summary>
	private Personagem_Premium planetaHumano;
	private int numeroSorteio;
	private int codigoPersonagemSelecionado;
	private int atk; 
	private int def; 
	private int hp; 
	private int ki; 
	private int poderLuta;
	/// <summary>
	/// Hab00–Hab02 first hold skill codes read from Dragon_List; ganhaPersonagem then overwrites
	/// Hab01 and Hab02 with the skill power.
	/// </summary>
	private int Hab00; 
	private int Hab01; 
	private int Hab02; 
	public Text nomePersonagem;
	public Text atkPersonagem;
	public Text defPersonagem;
	public Text hpPersonagem;
	public Text kiPersonagem;
	public Text poderLutaPersonagem;
	public Text raridadePersonagem;
	public Sprite imagem1;
	public Image Perso1;
	public Image rank01;
	/// <summary>
	/// Rank code of the last drawn character; it chooses the rank letter sprite.
	/// </summary>
	private int rank11;
	public Text minhaQtdeDna;
	public GameObject audioOK;
	public GameObject audioFalha;
	/// <summary>
	/// Static, so every instance of this script shares the spawn position of the most recent draw.
	/// </summary>
	public static Vector3 posicaoInicial;
	public GameObject ladoPersonagem;

	void Awake(){		
		// valores must carry a Personagem_Premium component, or every later call on planetaHumano
		// fails.
		planetaHumano = valores.GetComponent<Personagem_Premium>();
		// Inicia a conexão com o Banco
		GenerateConnectionString ("dbworldNovo.db");

		// Inicia a conexão com o Banco
		ConectarAoServer ();

		// The result menu stays hidden until a draw succeeds.
		abrirMenuFinal.SetActive (false);
	}

	//########################
	// Conecta com banco de dados
	//########################
	private void ConectarAoServer()
	{
		// Inicia a conexão com o Banco
		GenerateConnectionString ("dbworldNovo.db");
		// Every call closes any open connection and opens a new one, so callers always work on a
		// fresh connection.
		String stringConexao = _stringDeConexao;
		if (dbconn != null) {
			dbconn.Close ();
		}
		dbconn = new SqliteConnection(stringConexao);
		dbconn.Open();
	}
	public void GenerateConnectionString(string DatabaseName)
	{
		// The database is copied only when the persistent copy is missing or zero bytes long, so
		// data written by earlier sessions is kept.
		if (File.Exists(Application.persistentDataPath + "/"+DatabaseName) == false || new FileInfo (Application.persistentDataPath + "/"+DatabaseName).Length == 0)
		{
			// Reads the file packed under the app's "!/assets/" jar path, and the empty loop
			// blocks the frame until the load has finished.
			WWW load = new WWW ("jar:file://" + Application.dataPath + "!/assets/"+ DatabaseName);
			while (!load.isDone) {}
			File.WriteAllBytes (Application.persistentDataPath + "/"+DatabaseName, load.bytes);	
		}
		string filePath = Application.persistentDataPath + "/"+DatabaseName;
		// Uses the Mono SQLite URI form, e.g. "URI=file:<persistentDataPath>/dbworldNovo.db".
		_stringDeConexao = "URI=file:" + filePath;
	}

	//########################
	// Desativar som
	//########################
	public void falha(){
		// Called through Invoke one second after a draw attempt, so either sound plays briefly and
		// then both are switched off.
		audioFalha.SetActive(false);
		audioOK.SetActive(false);
	}

	//########################
	// Sortear personagem
	//########################
	public void verificaQtde01(){
		// Reloads the balance first so the check below sees the current database value.
		planetaHumano.carregarItensDNA ();
		if (Personagem_Premium.qtdeZGold >= 100) {
			// Random.Range with ints excludes the upper bound, so the index is 0 to 27 and
			// PremiumPequeno_002 must hold at least 28 entries.
			numeroSorteio = UnityEngine.Random.Range (0, 28);
			Debug.Log ("Número SORTEADO: " + numeroSorteio);
			codigoPersonagemSelecionado = planetaHumano.PremiumPequeno_002 [numeroSorteio];
			Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
			abrirMenuFinal.SetActive (true);
			// The character is granted before the cost is taken; diminuirDna then runs, and it
			// reloads the balance.
			ganhaPersonagem (codigoPersonagemSelecionado);
			diminuirDna ();
			audioFalha.SetActive(false);
			audioOK.SetActive(true);
			Invoke("falha",1f);
		} else {
			Debug.Log ("Não Possui zgolds!");
			// Too few ZGold plays only the failure sound; nothing is drawn or charged.
			audioFalha.SetActive(true);
			Invoke("falha",1f);
		}
	
	}

	public void verificaQtde02(){
		planetaHumano.carregarItensDNA ();
		if (Personagem_Premium.qtdeZGold >= 350) {
			// The index runs from 0 to 68, so PremiumGrande_002 needs at least 69 entries; this
			// draw costs 350 instead of 100.
			numeroSorteio = UnityEngine.Random.Range (0, 69);
			Debug.Log ("Número SORTEADO: " + numeroSorteio);
			codigoPersonagemSelecionado = planetaHumano.PremiumGrande_002 [numeroSorteio];
			Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
			abrirMenuFinal.SetActive (true);
			ganhaPersonagem (codigoPersonagemSelecionado);
			diminuirDna02 ();
			audioFalha.SetActive(false);
			audioOK.SetActive(true);
			Invoke("falha",1f);
		} else {
			Debug.Log ("Não Possui zgolds!");
			audioFalha.SetActive(true);
			Invoke("falha",1f);
		}

	}

	public void diminuirDna(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		try{
			// The fixed cost is joined into the SQL text, while the account is bound as a
			// parameter; for a balance of 250 the row becomes 150.
			int dna = 100;
			Debug.Log ("DNA ATUALIZADO: " + dna);
			IDbCommand dbcmd0 = dbconn.CreateCommand();
			dbcmd0.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + dna + " where Conta_Cod = @Conta_Cod";
			dbcmd0.Parameters.Add (new SqliteParameter ("@Conta_Cod", Dados._id));
			dbcmd0.ExecuteNonQuery();
			// Refreshes Personagem_Premium.qtdeZGold so the next check uses the new balance.
			planetaHumano.carregarItensDNA ();
		}catch(Exception Erro){
			Debug.Log(Erro);
		}

	}
	/// <summary>
	/// Same as diminuirDna, but it subtracts 350 for the large draw.
	/// </summary>
	public void diminuirDna02(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		try{
			int dna = 350;
			Debug.Log ("DNA ATUALIZADO: " + dna);
			IDbCommand dbcmd0 = dbconn.CreateCommand();
			dbcmd0.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + dna + " where Conta_Cod = @Conta_Cod";
			dbcmd0.Parameters.Add (new SqliteParameter ("@Conta_Cod", Dados._id));
			dbcmd0.ExecuteNonQuery();
			planetaHumano.carregarItensDNA ();
		}catch(Exception Erro){
			Debug.Log(Erro);
		}

	}
	public void ganhaPersonagem(int codPerso){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		try{
			//Dados do personagem
			GenerateConnectionString ("dbworldNovo.db");
			IDbCommand dbcmd = dbconn.CreateCommand();
			// The join drops characters whose Rank_Cod has no PersonagemRank row. With zero rows
			// the stat fields keep values from the previous draw.
			dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \nINNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n WHERE Dragon_Cod = @Dragon_Cod";
			dbcmd.Parameters.Add (new SqliteParameter ("@Dragon_Cod", codPerso));
			IDataReader reader = dbcmd.ExecuteReader ();
			// With more than one matching row, the last row's values win.
			while (reader.Read()) {
				atk = (int)reader ["Dragon_ataque_ini"];
				def = (int)reader ["Dragon_defesa_ini"];
				hp = (int)reader ["Dragon_hp_ini"];
				ki = (int)reader ["Dragon_ki_ini"];
				poderLuta = (int)reader ["Dragon_poder_luta_ini"];
				nomePerso = (string)reader ["Dragon_nome"];
				raridade = (string)reader ["Rank_Nome"];
				rank11 = (int)reader ["Rank_Cod"];
				Hab00 = (int)reader ["Dragon_Hab1"];
				Hab01 = (int)reader ["Dragon_Hab2"];
				Hab02 = (int)reader ["Dragon_Hab4"];

			}

			reader.Close();
			reader = null;
			dbcmd.Dispose();

			//Habilidades
			IDbCommand dbcmd02 = dbconn.CreateCommand();
			dbcmd02.CommandText = "SELECT * from Habilidades WHERE Hab_Cod = @Hab_Cod";
			// Only this first skill's power is shown, in child 15 of Menu_Habilidades; its name
			// and description are not used.
			dbcmd02.Parameters.Add (new SqliteParameter ("@Hab_Cod", Hab00));
			IDataReader reader02 = dbcmd02.ExecuteReader();
			while( reader02.Read()){
				int progresso = (int)reader02["Hab_Poder"];
				GameObject.Find("Menu_Habilidades").transform.GetChild(15).GetComponent<Text>().text = (progresso).ToString();
			}
			reader02.Close();
			reader02 = null;
			IDbCommand dbcmd03 = dbconn.CreateCommand();
			dbcmd03.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = @Hab_Cod";
			dbcmd03.Parameters.Add (new SqliteParameter ("@Hab_Cod", Hab01));
			IDataReader reader03 = dbcmd03.ExecuteReader();
			while(reader03.Read()){
				// Hab01 changes meaning here, from skill code to skill power.
				Hab01 = (int)reader03["Hab_Poder"];
				// A power under 30 shows the description and "-" in the power slot (children 6 and
				// 16); 30 or more shows the number and clears the description.
				if(Hab01 < 30){
					GameObject.Find("Menu_Habilidades").transform.GetChild(6).GetComponent<Text>().text = (string)reader03["Hab_Descricao"];
					GameObject.Find("Menu_Habilidades").transform.GetChild(16).GetComponent<Text>().text = "-";
				}else{
					GameObject.Find("Menu_Habilidades").transform.GetChild(6).GetComponent<Text>().text = string.Empty;
					GameObject.Find("Menu_Habilidades").transform.GetChild(16).GetComponent<Text>().text = (Hab01).ToString();
				}
				GameObject.Find("Menu_Habilidades").transform.GetChild(5).GetComponent<Text>().text = (string)reader03["Hab_Nome"];
			}
			reader03.Close();
			reader03 = null;
			IDbCommand dbcmd04 = dbconn.CreateCommand();
			dbcmd04.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = @Hab_Cod";
			dbcmd04.Parameters.Add (new SqliteParameter ("@Hab_Cod", Hab02));
			IDataReader reader04 = dbcmd04.ExecuteReader();
			while(reader04.Read()){
				Hab02 = (int)reader04["Hab_Poder"];
				// Same rule for the third skill, using children 11 and 18, with its name in child
				// 9.
				if(Hab02 < 30){
					GameObject.Find("Menu_Habilidades").transform.GetChild(11).GetComponent<Text>().text = (string)reader04["Hab_Descricao"];
					GameObject.Find("Menu_Habilidades").transform.GetChild(18).GetComponent<Text>().text = "-";
				}else{
					GameObject.Find("Menu_Habilidades").transform.GetChild(11).GetComponent<Text>().text = string.Empty;
					GameObject.Find("Menu_Habilidades").transform.GetChild(18).GetComponent<Text>().text = (Hab02).ToString();
				}
				GameObject.Find("Menu_Habilidades").transform.GetChild(9).GetComponent<Text>().text = (string)reader04["Hab_Nome"];
			}
			reader04.Close();
			reader04 = null;

			GenerateConnectionString ("dbworldNovo.db");
			int resets = 0;
			IDbCommand dbcmd01 = dbconn.CreateCommand();
			// VALUES lists no column names, so the parameters must match the Personagem_equipe
			// column order; the new character starts at level 1 with every counter at zero.
			dbcmd01.CommandText = "INSERT INTO Personagem_equipe VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";
			dbcmd01.CommandType = CommandType.Text;
			// Code, race and special form are stored as NULL.
			dbcmd01.Parameters.Add (new SqliteParameter ("@Equipe_cod", DBNull.Value));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_nome", nomePerso));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_ataque", atk));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_defesa", def));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_ki", ki));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_hp", hp));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_poder_luta", poderLuta));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_resets", resets));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_level", 1));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_pontos", resets));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_vitoria_qtde", resets));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_derrota_qtde", resets));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_medalha_ouro", resets));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_medalha_prata", resets));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_medalha_bronze", resets));
			dbcmd01.Parameters.Add (new SqliteParameter ("@Raca_Cod",  DBNull.Value));
		dbcmd01.Parameters.Add (new SqliteParameter ("@Conta_Cod", Dados._id));
			dbcmd01.Parameters.Add (new SqliteParameter ("@Dragon_Cod", codPerso));
			dbcmd01.Parameters.Add (new SqliteParameter ("@EquipeLuta_FormaEspecial", DBNull.Value));
			dbcmd01.ExecuteNonQuery();

			// Counts premium characters in PlayerPrefs on this device. From the tenth one on, each
			// draw reports 100% progress on an achievement, and only while the platform user is
			// signed in.
			PlayerPrefs.SetInt ("qtdePersoPremium",PlayerPrefs.GetInt("qtdePersoPremium")+1);
			int qtdePersonagens = PlayerPrefs.GetInt ("qtdePersoPremium");
			if (qtdePersonagens >= 10) {
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool sucesso) => {
					});

				}

			}

			nomePersonagem.text = nomePerso;
			atkPersonagem.text = atk.ToString();
			defPersonagem.text = def.ToString();
			hpPersonagem.text = hp.ToString();
			kiPersonagem.text = ki.ToString();
			poderLutaPersonagem.text = poderLuta.ToString();
			raridadePersonagem.text = raridade;
			// Builds a three-digit sprite name: rank 5 gives "Rank/Letra_Rank_005" and rank 12
			// gives "Rank/Letra_Rank_012".
			if (rank11 <= 9) {
				imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_00" + rank11);
				rank01.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_0" + rank11);
				rank01.sprite = imagem1;
			}

			// The new model is placed at the world position of ladoPersonagem, taken from that
			// object before anything is destroyed.
			posicaoInicial = ladoPersonagem.transform.position;

			string personagens = string.Empty;
			// Pads the code to four digits to match the prefab names: 7 becomes "0007", 42 becomes
			// "0042", 123 becomes "0123", and 1000 or more stays unchanged.
			if (codPerso < 10) {
				personagens = "000"+codPerso.ToString();
			}else if(codPerso >= 10 && codPerso < 100){
				personagens = "00"+codPerso.ToString();
			}else if(codPerso >= 100 && codPerso < 1000){
				personagens = "0"+codPerso.ToString();
			}else{
				personagens = codPerso.ToString();
			}
			Debug.Log("CODIGO PERSO: "+ codPerso);

			//Aqui destruiremos os personagens que estão na cena, para carregar o personagem escolhido pelo jogador.
			GameObject[] objetos = GameObject.FindGameObjectsWithTag("Player");
			// Destroy takes effect at the end of the frame, so the old models are still there
			// while the new one is created.
			for (int i = 0; i < objetos.Length; i++) {
				Destroy (objetos[i]);
				Debug.Log("Destruir Personagens");
			} 
			Debug.Log("AQUI "+personagens);
			// If no prefab exists at Resources "Batalha/Guerreiros/<code>", the cast gives null
			// and the next line throws; the catch below only logs it.
			GameObject personagemNovo = Instantiate(Resources.Load("Batalha/Guerreiros/" + personagens), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
			//Setamos o personagem em uma posição.
			personagemNovo.transform.SetParent(GameObject.Find("Personagem").transform);
			personagemNovo.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			personagemNovo.transform.position = posicaoInicial;
		}catch(Exception Erro){
			// Any database or scene error is only logged, so the draw methods carry on and still
			// charge the cost.
			Debug.Log(Erro);
		}

	}
}
