/*
 * Fills UI Text labels with account data and the slot-4 fighter from a local SQLite database
 * during Awake, and copies several fighter values into static fields of Dados_Personagem_04. Awake
 * prepares the database file and connection string, opens a single connection, and calls Perso.
 * Perso queries Conta for Dados._id, then Personagem_equipeLuta4 for the same id, then Dragon_List
 * with its rank name for the Dragon_Cod taken from the second query. The connection is released at
 * the end of Perso, and Start plays the attached AudioSource.
 */
using UnityEngine;
using System;
using System.IO;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;


public class Treino_Perso04 : MonoBehaviour
{
	public Treino_Perso04 ()
	{
	}
	/// <summary>
	/// Written by GenerateConnectionString; ConectarAoServer opens the database with it, so it has
	/// to be set first.
	/// </summary>
	private string _stringDeConexao = string.Empty;
	// Use this for initialization
	void Start () 
	{
		// Start runs after Awake, so this plays once the data has been loaded and the connection
		// closed. The AudioSource has to be on the same GameObject.
		FalaKaio = GetComponent<AudioSource>();
		FalaKaio.Play();
	}
	private int _selectChar;
	public int SelectChar
	{
		set
		{
			_selectChar = value;
		}get{
			return _selectChar;
		}
	} 


	// Using Sqlite Connection
	private string _linhaDeConexao;
	/// <summary>
	/// Opened in ConectarAoServer, used by every query in Perso, and released by SairDoServer.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;
	public Text mundoID;
	public Text nomeEquipe;
	public Text ranking;
	public Text tipoConta;
	public Text dataTerminoVip;
	public Text zenis;
	public Text zSilver;
	public Text zGold;
	private int QtPerso;

	public Sprite imagem1;
	public Text nomePerso1;
	public Text HPPerso1;
	public Text KIPerso1;
	public Text ataquePerso1;
	public Text defesaPerso1;
	public Text poderLutaPerso1;
	public Text resetsPerso1;
	public Text levelPerso1;
	public Text pontosTreinoPerso1;
	public Text rankPerso1;

	public Dropdown escolhas;
	public Text tipoTreino;
	public AudioSource FalaKaio;
	void Awake()
	{  
		// The file and connection string are prepared first, the connection opened next, and only
		// then can Perso query.
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer ();
		Perso ();
	}	
	void Update()
	{

	}

	void ConectarAoServer()
	{
		GenerateConnectionString ("dbworldNovo.db");
		string conn = _stringDeConexao;
		// The connection string is URI=file: followed by the persistent file path.
		dbconn = new SqliteConnection(conn); 
		dbconn.Open (); //open connection to the database.
	}
	public void GenerateConnectionString(string DatabaseName)
	{
		// Work happens on a copy under persistentDataPath. The copy is refreshed from the package
		// only when it is missing or empty, so changes saved into it survive restarts.
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		if(!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
		{
			// The jar:file URL reaches the database shipped inside the application package under
			// assets/. The loop waits on this thread until every byte has arrived before the file
			// is written.
			WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/" + "assets/" + DatabaseName);
			while(!loadDb.isDone) {}
			File.WriteAllBytes(filepath, loadDb.bytes);
		}
		
		string dbPath = filepath;
		_stringDeConexao = "URI=file:"+ dbPath;
	}
	private void Perso()
	{

		// The account id goes in as a parameter. With several matching rows the last one decides
		// the labels, and with none the labels are left as they were.
		IDbCommand dbct = dbconn.CreateCommand ();
		dbct.CommandText = "SELECT * FROM Conta "
			+ "  WHERE Conta_Cod = @id";
		IDbDataParameter idConta = dbct.CreateParameter ();
		idConta.ParameterName = "@id";
		idConta.Value = Dados._id;
		dbct.Parameters.Add (idConta);
		IDataReader reader = dbct.ExecuteReader ();
		while(reader.Read())
		{
			Debug.Log(Dados._id);
			int mundoID1= 0; // SE FOR MUDAR AQUI SERÁ COD
			long zenis1 = 0;

			nomeEquipe.text = (string)reader["Conta_NomeEquipe"];
			// These casts unbox, so each column must hold an int. A NULL or other type throws,
			// which leaves Perso before the slot and rank queries and before SairDoServer.
			mundoID1 = (int)reader["Conta_Cod"]; mundoID.text = (mundoID1).ToString();
			mundoID1 = (int)reader["Conta_PontosConta"];

			// Only codes 2, 4 and 5 change tipoConta; any other code, such as 3, leaves the
			// label's previous text in place.
			Selecao.tipoContaVerifica = (int)reader["TpConta_Cod"];
			if(Selecao.tipoContaVerifica == 2)
			{
				tipoConta.text = "Vip Premium";
			}
			if (Selecao.tipoContaVerifica == 4) {
				tipoConta.text = "ADM";
			}
			if (Selecao.tipoContaVerifica == 5) {
				tipoConta.text = "GM";
			}
			// The catch covers a NULL or non-string expiry date by blanking the label, so the rest
			// of the row still loads.
			try {
				dataTerminoVip.text = (string)reader["Conta_DataVipTermino"];
			} catch {
				dataTerminoVip.text = "";
			}

			// The value is unboxed as int first and then widened to long, so the column still has
			// to be an int.
			zenis1 = (int)reader["Conta_Zenis"]; zenis.text = (zenis1).ToString();
			mundoID1 = (int)reader["Conta_ZSilver"]; zSilver.text = (mundoID1).ToString();
			mundoID1 = (int)reader["Conta_ZGold"]; zGold.text = (mundoID1).ToString();
		}
		reader.Close ();
		reader = null;

		//Personagem Slot 4
		IDbCommand dbcp4 = dbconn.CreateCommand ();
		// The Dragon_Cod read here is stored in Dados._perso4 and keys the next query, so this
		// query must run first. With no matching row, Dados._perso4 keeps its earlier value.
		dbcp4.CommandText = "SELECT * FROM Personagem_equipeLuta4 "
			+ "  WHERE Conta_Cod = @id";
		IDbDataParameter idConta4 = dbcp4.CreateParameter ();
		idConta4.ParameterName = "@id";
		idConta4.Value = Dados._id;
		dbcp4.Parameters.Add (idConta4);
		IDataReader reader4 = dbcp4.ExecuteReader ();
		while(reader4.Read())
		{
			Debug.Log(Dados._id);
			long hp = 0;
			long ki1 = 0;
			long ataque = 0;
			long defesa = 0;
			long poder_luta = 0;
			int resets = 0;
			int level = 0;
			long pontos = 0;
			Dados._perso4 = (int)reader4["Dragon_Cod"];

			nomePerso1.text = (string)reader4["EquipeLuta_nome"];

			hp = (long)reader4["EquipeLuta_hp"];
			// Formatted with culture-based thousands separators and no decimals: 2500000 shows as
			// 2,500,000 under an English culture.
			string conversao = string.Format("{0:N0}", hp);
			HPPerso1.text = (conversao);

			ki1 = (long)reader4["EquipeLuta_ki"];
			conversao = string.Format("{0:N0}", ki1);
			KIPerso1.text = (conversao);

			ataque = (long)reader4["EquipeLuta_ataque"];
			conversao = string.Format("{0:N0}", ataque);
			ataquePerso1.text = (conversao);

			defesa = (long)reader4["EquipeLuta_defesa"];
			conversao = string.Format("{0:N0}", defesa);
			defesaPerso1.text = (conversao);

			poder_luta = (long)reader4["EquipeLuta_poder_luta"];
			conversao = string.Format("{0:N0}", poder_luta);
			poderLutaPerso1.text = (conversao);

			resets = (int)reader4["EquipeLuta_resets"];
			resetsPerso1.text = (resets).ToString();

			level = (int)reader4["EquipeLuta_level"];
			conversao = string.Format("{0:N0}", level);
			levelPerso1.text = (conversao);

			pontos = (long)reader4["EquipeLuta_pontos"];
			conversao = string.Format("{0:N0}", pontos);
			pontosTreinoPerso1.text = (conversao);

			Dados_Personagem_04._resets = (int)reader4["EquipeLuta_resets"];
			Dados_Personagem_04._medalha_ouro = (int)reader4["EquipeLuta_medalha_ouro"];
			Dados_Personagem_04._level = (int)reader4["EquipeLuta_level"];
			// The dates load only when this value is positive. A failed cast is just logged, and
			// if only the end date fails, the start date has already been replaced.
			Dados_Personagem_04._treinoOffLine = (int)reader4["EquipeLuta_FormaEspecial"];
			if(Dados_Personagem_04._treinoOffLine>0)
			{
				try
				{
					Dados_Personagem_04._tempoTreinoInicial = (DateTime)reader4["EquipeLuta_DataTreinoInicio"];
					Dados_Personagem_04._tempoTreinoFinal = (DateTime)reader4["EquipeLuta_DataTreinoFinal"];
				}
				catch
				{
					Debug.Log("Erro ao pegar a data de treino!");
				}
			}

			Debug.Log(Dados._perso4);
		}
		reader4.Close ();
		reader4 = null;


		IDbCommand dbcp5 = dbconn.CreateCommand ();
		// Because of the INNER JOIN, a fighter whose Rank_Cod has no PersonagemRank match returns
		// no row, leaving rankPerso1 and the three fields below untouched.
		dbcp5.CommandText = "SELECT D.*,R.Rank_Nome FROM Dragon_List D "
			+"\nINNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod"
			+"\n WHERE Dragon_Cod =@perso";
		IDbDataParameter codPerso = dbcp5.CreateParameter ();
		codPerso.ParameterName = "@perso";
		codPerso.Value = Dados._perso4;
		dbcp5.Parameters.Add (codPerso);
		IDataReader reader5 = dbcp5.ExecuteReader ();
		while(reader5.Read())
		{
			rankPerso1.text = (string)reader5["Rank_Nome"];

			Dados_Personagem_04._trasformacaoNormal = (int)reader5["Dragon_Forma1"];
			Dados_Personagem_04._resetsTrasformacaoNormal = (int)reader5["Dragon_Forma2"];
			Dados_Personagem_04._medalha_prata = (int)reader5["Dragon_Forma4"];
		}
		reader5.Close ();
		reader5 = null;


		// After this point the connection is closed, so running Perso again requires
		// ConectarAoServer first.
		SairDoServer ();







	}

	void SairDoServer()
	{
		// Releases the connection opened by ConectarAoServer and logs that it has closed.
		dbconn.Dispose();
		dbconn.Close ();
		Debug.Log ("ConexãoFechada");
	}
}
