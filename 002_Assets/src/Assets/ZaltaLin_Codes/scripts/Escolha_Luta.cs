/*
 * Prepares and launches a story battle from a chosen fight in the game. Awake opens a SQLite
 * connection to a database file that is copied from the app package on first use. chamarLuta
 * checks the player's points against this fight's requirement: if they fall short it shows a
 * panel, and otherwise it updates the account row and calls Perso. Perso reads the six team slots,
 * their abilities and the configured enemy into static Dados_Batalha fields, closes the
 * connection, and applies talent-tree percentage bonuses. It then hands the map and background
 * names to other static holders and loads the battle scene asynchronously.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Data;
using Mono.Data.SqliteClient;

/// <summary>
/// Attached per fight option: the public fields are set in the Inspector, so each instance
/// describes one enemy, map, rank value and point requirement.
/// </summary>
public class Escolha_Luta : MonoBehaviour
{
	/// <summary>
	/// Key into the Inimigos table; Perso selects the enemy row whose Inim_Cod equals this value.
	/// </summary>
	public int codInimigo;
	/// <summary>
	/// Copied to Selecao.linkMapa just before the battle scene is loaded.
	/// </summary>
	public string nomeMapa;
	/// <summary>
	/// Written to Inicio_Batalha._pontosChecaRank in both chamarLuta and Perso.
	/// </summary>
	public int qtdeRank;
	/// <summary>
	/// Minimum verificaQtdePontos.qtdePontos needed to start the fight; it is also shown in the
	/// shortage panel text.
	/// </summary>
	public int pontosHistoria;
	/// <summary>
	/// Passed to Inicio_Batalha._imagemFundoBatalha so the battle scene can pick its background.
	/// </summary>
	public string nomeFundoBatalha;

	/// <summary>
	/// Filled by GenerateConnectionString with a "URI=file:" string and read by ConectarAoServer;
	/// it stays empty until the first generation.
	/// </summary>
	private string _stringDeConexao = string.Empty;
	/// <summary>
	/// Panel enabled by chamarLuta when the player lacks the required points.
	/// </summary>
	public GameObject painelFalta;
	/// <summary>
	/// Receives the required point count, for example "500 pontos!" when pontosHistoria is 500.
	/// </summary>
	public Text qtdePrecisa;


	private string _linhaDeConexao;

	/// <summary>
	/// Single connection opened in Awake and shared by aumentaPontosHistora and every query in
	/// Perso; SairDoServer disposes it at the end of Perso.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;

	/* AWAKE
	 * **/

	void Awake()
	{
		// Runs before any button can call chamarLuta, so the database file exists and the
		// connection is open by the time queries run.
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();
	}

	/* Conexão com o Database
	 * **/
	void ConectarAoServer()
	{
		// Repeats the generation done in Awake; on this second pass the file already exists with
		// non-zero length, so only the connection string is rebuilt.
		GenerateConnectionString("dbworldNovo.db");
		string conn = _stringDeConexao;
		dbconn = new SqliteConnection(conn);
		dbconn.Open();
	}


	/* STRING DE CONEXÃO COM O BANCO
	 * **/

	public void GenerateConnectionString(string DatabaseName)
	{
		// persistentDataPath is writable at runtime, unlike the packaged assets, so the working
		// copy of the database lives there.
		string filepath = Application.persistentDataPath + "/" + DatabaseName;

		// Copies only when the file is absent or zero bytes, so an existing copy with player
		// progress is not overwritten on later launches.
		if(!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
		{

			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			// Busy-waits on the main thread until the download finishes, so WriteAllBytes sees the
			// complete byte array.
			while(!loadDB.isDone) {}
			System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
		}

		string filePath = filepath;
		// Mono's SqliteConnection accepts a "URI=file:<path>" connection string; the path is the
		// persistent copy built above.
		_stringDeConexao = "URI=file:" + filePath;
	}

	public void chamarLuta()
	{

		// Points are compared with >=, so a player with exactly pontosHistoria points, for example
		// 500 against 500, is allowed to fight.
		if(verificaQtdePontos.qtdePontos >= pontosHistoria)
		{
			// Sets the rank value before Perso runs; Perso writes the same value again.
			Inicio_Batalha._pontosChecaRank = qtdeRank;
			// Updates the account row before the team is loaded; both steps use the connection
			// opened in Awake.
			aumentaPontosHistora();
			// Resets the static currency type to 0 before the battle starts.
			Vitoria.tipoMoeda = 0;
			// Perso ends by closing the connection and starting the scene load, so it must be the
			// last call here.
			Perso();
		} else {
			// The failure branch touches no database state; it only reveals the panel and writes
			// the needed amount.
			painelFalta.SetActive(true);
			qtdePrecisa.text = pontosHistoria + " pontos!";
		}
	}

	public void aumentaPontosHistora()
	{
		int pontoParaMais = 1;
		// The integer overload of Random.Range excludes the upper bound, so the stamina gain is 1,
		// 2 or 3.
		int pontoStamina = UnityEngine.Random.Range(1,4);
		
		// ANDAMENTO DA CONTA
		IDbCommand stamina2 = dbconn.CreateCommand ();
		// Adds 1 to Conta_Adicional2 and the random 1 to 3 to Conta_Stamina for the row matching
		// Dados._id. For example, Conta_Stamina 10 with a roll of 2 becomes 12.
		stamina2.CommandText = "update Conta set Conta_Adicional2 = Conta_Adicional2 +" + pontoParaMais + ", Conta_Stamina = Conta_Stamina +" + pontoStamina + " where Conta_Cod = '" + Dados._id + "'";
		stamina2.ExecuteNonQuery();
	}

	/* Personagens
	 * **/
	void Perso()
	{
		// Perso also sets the rank value itself, so the value is in place even if Perso is reached
		// without chamarLuta.
		Inicio_Batalha._pontosChecaRank = qtdeRank;

		//PERSO 1
		IDbCommand cmnd_read1 = dbconn.CreateCommand();
		// Slot tables Personagem_equipeLuta1 through 6 are read the same way. If several rows
		// match, the last row read wins. If none match, the static fields keep their values from
		// any earlier battle.
		cmnd_read1.CommandText = "SELECT * FROM Personagem_equipeLuta1 WHERE Conta_Cod = " + Dados._id;
		IDataReader reader1 = cmnd_read1.ExecuteReader();
		while (reader1.Read())
		{
			Dados_Batalha._Perso01_Cod = (int)reader1["EquipeLuta_cod"];
			Dados_Batalha._Perso01_Nome = (string)reader1["EquipeLuta_nome"];
			// SQLite integer columns are read as Int64 and then widened to decimal, which is the
			// type the battle stats are stored in.
			Dados_Batalha._perso01_Ataque = (decimal)(System.Int64)reader1["EquipeLuta_ataque"];
			Dados_Batalha._perso01_Defesa = (decimal)(System.Int64)reader1["EquipeLuta_defesa"];
			Dados_Batalha._perso01_KI = (decimal)(System.Int64)reader1["EquipeLuta_ki"];
			Dados_Batalha._perso01_HP = (decimal)(System.Int64)reader1["EquipeLuta_hp"];
			Dados_Batalha._perso01_PoderLuta = (decimal)(System.Int64)reader1["EquipeLuta_poder_luta"];
			// These bonus points are kept per slot in Dados_Personagem_01 and feed the ability
			// power bonuses computed below.
			Dados_Personagem_01._SkillPontosAdicionais = (int)reader1["EquipeLuta_PontosAdicionais"];
			// This code keys the Dragon_List query that follows, so it must be read before that
			// query is built.
			Dados._perso1 = (int)reader1["Dragon_Cod"];
			Debug.Log ("Personagem 1" + Dados_Batalha._Perso01_Nome);

		}
		reader1.Close();
		reader1 = null;


		IDbCommand cmnd_read1_2 = dbconn.CreateCommand();
		cmnd_read1_2.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso1;
		IDataReader reader1_2 = cmnd_read1_2.ExecuteReader();
		while (reader1_2.Read())
		{
			// At this point the Hab fields hold ability codes; the next queries use them as keys
			// and then overwrite Hab01, Hab02 and Hab04 with power values.
			Dados_Batalha._perso01_Hab01 = (int)reader1_2["Dragon_Hab1"];
			Dados_Batalha._perso01_Hab02 = (int)reader1_2["Dragon_Hab2"];
			Dados_Batalha._perso01_Hab03 = (int)reader1_2["Dragon_Hab3"];
			Dados_Batalha._perso01_Hab04 = (int)reader1_2["Dragon_Hab4"];

			// The _Cod copies keep the codes after the Hab fields are replaced by power. Hab03 is
			// only stored as a code, and no Habilidades lookup is made for it.
			Dados_Batalha._perso01_Hab02_Cod = (int)reader1_2["Dragon_Hab2"];
			Dados_Batalha._perso01_Hab03_Cod = (int)reader1_2["Dragon_Hab3"];
			Dados_Batalha._perso01_Hab04_Cod = (int)reader1_2["Dragon_Hab4"];
		}
		reader1_2.Close();
		reader1_2 = null;


		IDbCommand cmnd_read1_3 = dbconn.CreateCommand();
		cmnd_read1_3.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab01;
		IDataReader reader1_3 = cmnd_read1_3.ExecuteReader();
		while (reader1_3.Read())
		{
			Dados_Batalha._perso01_Hab01 = (int)reader1_3["Hab_Poder"];
			// Integer division of the bonus points: with 7 points, ability 1 gains 7/3 = 2, so a
			// base power of 20 becomes 22.
			Dados_Batalha._perso01_Hab01 += (Dados_Personagem_01._SkillPontosAdicionais) / 3;
		}
		reader1_3.Close();
		reader1_3 = null;


		IDbCommand cmnd_read1_4 = dbconn.CreateCommand();
		cmnd_read1_4.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab02;
		IDataReader reader1_4 = cmnd_read1_4.ExecuteReader();
		while (reader1_4.Read())
		{
			Dados_Batalha._perso01_Hab02 = (int)reader1_4["Hab_Poder"];
			// The half bonus applies only when the base power is 30 or more. With 7 points, a
			// power of 40 becomes 40 + 3 = 43, while a power of 25 stays 25.
			if(Dados_Batalha._perso01_Hab02 >= 30)
			{
				Dados_Batalha._perso01_Hab02 += (Dados_Personagem_01._SkillPontosAdicionais) / 2;
			}
			// Ki cost and name are read only for abilities 2 and 4; ability 1 gets power only.
			Dados_Batalha._perso01_Hab02_KI = (int)reader1_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso01_NomeHab02 = (string)reader1_4["Hab_Nome"];
		}
		reader1_4.Close();
		reader1_4 = null;


		IDbCommand cmnd_read1_5 = dbconn.CreateCommand();
		cmnd_read1_5.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab04;
		IDataReader reader1_5 = cmnd_read1_5.ExecuteReader();
		while (reader1_5.Read())
		{
			Dados_Batalha._perso01_Hab04 = (int)reader1_5["Hab_Poder"];
			if(Dados_Batalha._perso01_Hab04 >= 30)
			{
				// Ability 4 gains the full bonus points with no division when its power is at
				// least 30. For example, 50 with 7 points becomes 57.
				Dados_Batalha._perso01_Hab04 += (Dados_Personagem_01._SkillPontosAdicionais);
			}
			Dados_Batalha._perso01_Hab04_KI = (int)reader1_5["Hab_ConsumoKi"];
			Dados_Batalha._Perso01_NomeHab04 = (string)reader1_5["Hab_Nome"];
		}
		reader1_5.Close();
		reader1_5 = null;




		//PERSO 2
		IDbCommand cmnd_read2 = dbconn.CreateCommand();
		// Slots 2 to 6 repeat slot 1's sequence: team row, then Dragon_List codes, then
		// Habilidades for abilities 1, 2 and 4 with the same /3, /2 and full bonus rules.
		cmnd_read2.CommandText = "SELECT * FROM Personagem_equipeLuta2 WHERE Conta_Cod = " + Dados._id;
		IDataReader reader2 = cmnd_read2.ExecuteReader();
		while (reader2.Read())
		{
			Dados_Batalha._Perso02_Cod = (int)reader2["EquipeLuta_cod"];
			Dados_Batalha._Perso02_Nome = (string)reader2["EquipeLuta_nome"];
			Dados_Batalha._perso02_Ataque = (decimal)(System.Int64)reader2["EquipeLuta_ataque"];
			Dados_Batalha._perso02_Defesa = (decimal)(System.Int64)reader2["EquipeLuta_defesa"];
			Dados_Batalha._perso02_KI = (decimal)(System.Int64)reader2["EquipeLuta_ki"];
			Dados_Batalha._perso02_HP = (decimal)(System.Int64)reader2["EquipeLuta_hp"];
			Dados_Batalha._perso02_PoderLuta = (decimal)(System.Int64)reader2["EquipeLuta_poder_luta"];
			Dados_Personagem_02._SkillPontosAdicionais = (int)reader2["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 2" + Dados_Batalha._Perso02_Nome);
			Dados._perso2 = (int)reader2["Dragon_Cod"];
		}
		reader2.Close();
		reader2 = null;


		IDbCommand cmnd_read2_2 = dbconn.CreateCommand();
		cmnd_read2_2.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso2;
		IDataReader reader2_2 = cmnd_read2_2.ExecuteReader();
		while (reader2_2.Read())
		{
			Dados_Batalha._perso02_Hab01 = (int)reader2_2["Dragon_Hab1"];
			Dados_Batalha._perso02_Hab02 = (int)reader2_2["Dragon_Hab2"];
			Dados_Batalha._perso02_Hab03 = (int)reader2_2["Dragon_Hab3"];
			Dados_Batalha._perso02_Hab04 = (int)reader2_2["Dragon_Hab4"];

			Dados_Batalha._perso02_Hab02_Cod = (int)reader2_2["Dragon_Hab2"];
			Dados_Batalha._perso02_Hab03_Cod = (int)reader2_2["Dragon_Hab3"];
			Dados_Batalha._perso02_Hab04_Cod = (int)reader2_2["Dragon_Hab4"];
		}
		reader2_2.Close();
		reader2_2 = null;


		IDbCommand cmnd_read2_3 = dbconn.CreateCommand();
		cmnd_read2_3.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab01;
		IDataReader reader2_3 = cmnd_read2_3.ExecuteReader();
		while (reader2_3.Read())
		{
			Dados_Batalha._perso02_Hab01 = (int)reader2_3["Hab_Poder"];
			Dados_Batalha._perso02_Hab01 += (Dados_Personagem_02._SkillPontosAdicionais) / 3;
		}
		reader2_3.Close();
		reader2_3 = null;


		IDbCommand cmnd_read2_4 = dbconn.CreateCommand();
		cmnd_read2_4.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab02;
		IDataReader reader2_4 = cmnd_read2_4.ExecuteReader();
		while (reader2_4.Read())
		{
			Dados_Batalha._perso02_Hab02 = (int)reader2_4["Hab_Poder"];
			if(Dados_Batalha._perso02_Hab02 >= 30)
			{
				Dados_Batalha._perso02_Hab02 += (Dados_Personagem_02._SkillPontosAdicionais) / 2;
			}
			Dados_Batalha._perso02_Hab02_KI = (int)reader2_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso02_NomeHab02 = (string)reader2_4["Hab_Nome"];
		}
		reader2_4.Close();
		reader2_4 = null;


		IDbCommand cmnd_read2_5 = dbconn.CreateCommand();
		cmnd_read2_5.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab04;
		IDataReader reader2_5 = cmnd_read2_5.ExecuteReader();
		while (reader2_5.Read())
		{
			Dados_Batalha._perso02_Hab04 = (int)reader2_5["Hab_Poder"];
			if(Dados_Batalha._perso02_Hab04 >= 30)
			{
				Dados_Batalha._perso02_Hab04 += (Dados_Personagem_02._SkillPontosAdicionais);
			}
			Dados_Batalha._perso02_Hab04_KI = (int)reader2_5["Hab_ConsumoKi"];
			Dados_Batalha._Perso02_NomeHab04 = (string)reader2_5["Hab_Nome"];
		}
		reader2_5.Close();
		reader2_5 = null;


		//PERSO 3
		IDbCommand cmnd_read3 = dbconn.CreateCommand();
		cmnd_read3.CommandText = "SELECT * FROM Personagem_equipeLuta3 WHERE Conta_Cod = " + Dados._id;
		IDataReader reader3 = cmnd_read3.ExecuteReader();
		while (reader3.Read())
		{
			Dados_Batalha._Perso03_Cod = (int)reader3["EquipeLuta_cod"];
			Dados_Batalha._Perso03_Nome = (string)reader3["EquipeLuta_nome"];
			Dados_Batalha._perso03_Ataque = (decimal)(System.Int64)reader3["EquipeLuta_ataque"];
			Dados_Batalha._perso03_Defesa = (decimal)(System.Int64)reader3["EquipeLuta_defesa"];
			Dados_Batalha._perso03_KI = (decimal)(System.Int64)reader3["EquipeLuta_ki"];
			Dados_Batalha._perso03_HP = (decimal)(System.Int64)reader3["EquipeLuta_hp"];
			Dados_Batalha._perso03_PoderLuta = (decimal)(System.Int64)reader3["EquipeLuta_poder_luta"];
			Dados_Personagem_03._SkillPontosAdicionais = (int)reader3["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 3" + Dados_Batalha._Perso03_Nome);
			Dados._perso3 = (int)reader3["Dragon_Cod"];
		}
		reader3.Close();
		reader3 = null;


		IDbCommand cmnd_read3_2 = dbconn.CreateCommand();
		cmnd_read3_2.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso3;
		IDataReader reader3_2 = cmnd_read3_2.ExecuteReader();
		while (reader3_2.Read())
		{
			Dados_Batalha._perso03_Hab01 = (int)reader3_2["Dragon_Hab1"];
			Dados_Batalha._perso03_Hab02 = (int)reader3_2["Dragon_Hab2"];
			Dados_Batalha._perso03_Hab03 = (int)reader3_2["Dragon_Hab3"];
			Dados_Batalha._perso03_Hab04 = (int)reader3_2["Dragon_Hab4"];

			Dados_Batalha._perso03_Hab02_Cod = (int)reader3_2["Dragon_Hab2"];
			Dados_Batalha._perso03_Hab03_Cod = (int)reader3_2["Dragon_Hab3"];
			Dados_Batalha._perso03_Hab04_Cod = (int)reader3_2["Dragon_Hab4"];
		}
		reader3_2.Close();
		reader3_2 = null;


		IDbCommand cmnd_read3_3 = dbconn.CreateCommand();
		cmnd_read3_3.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab01;
		IDataReader reader3_3 = cmnd_read3_3.ExecuteReader();
		while (reader3_3.Read())
		{
			Dados_Batalha._perso03_Hab01 = (int)reader3_3["Hab_Poder"];
			Dados_Batalha._perso03_Hab01 += (Dados_Personagem_03._SkillPontosAdicionais) / 3;
		}
		reader3_3.Close();
		reader3_3 = null;


		IDbCommand cmnd_read3_4 = dbconn.CreateCommand();
		cmnd_read3_4.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab02;
		IDataReader reader3_4 = cmnd_read3_4.ExecuteReader();
		while (reader3_4.Read())
		{
			Dados_Batalha._perso03_Hab02 = (int)reader3_4["Hab_Poder"];
			if(Dados_Batalha._perso03_Hab02 >= 30)
			{
				Dados_Batalha._perso03_Hab02 += (Dados_Personagem_03._SkillPontosAdicionais) / 2;
			}
			Dados_Batalha._perso03_Hab02_KI = (int)reader3_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso03_NomeHab02 = (string)reader3_4["Hab_Nome"];
		}
		reader3_4.Close();
		reader3_4 = null;


		IDbCommand cmnd_read3_5 = dbconn.CreateCommand();
		cmnd_read3_5.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab04;
		IDataReader reader3_5 = cmnd_read3_5.ExecuteReader();
		while (reader3_5.Read())
		{
			Dados_Batalha._perso03_Hab04 = (int)reader3_5["Hab_Poder"];
			if(Dados_Batalha._perso03_Hab04 >= 30)
			{
				Dados_Batalha._perso03_Hab04 += (Dados_Personagem_03._SkillPontosAdicionais);
			}
			Dados_Batalha._perso03_Hab04_KI = (int)reader3_5["Hab_ConsumoKi"];
			Dados_Batalha._Perso03_NomeHab04 = (string)reader3_5["Hab_Nome"];
		}
		reader3_5.Close();
		reader3_5 = null;






		//PERSO 4
		IDbCommand cmnd_read4 = dbconn.CreateCommand();
		cmnd_read4.CommandText = "SELECT * FROM Personagem_equipeLuta4 WHERE Conta_Cod = " + Dados._id;
		IDataReader reader4 = cmnd_read4.ExecuteReader();
		while (reader4.Read())
		{
			Dados_Batalha._Perso04_Cod = (int)reader4["EquipeLuta_cod"];
			Dados_Batalha._Perso04_Nome = (string)reader4["EquipeLuta_nome"];
			Dados_Batalha._perso04_Ataque = (decimal)(System.Int64)reader4["EquipeLuta_ataque"];
			Dados_Batalha._perso04_Defesa = (decimal)(System.Int64)reader4["EquipeLuta_defesa"];
			Dados_Batalha._perso04_KI = (decimal)(System.Int64)reader4["EquipeLuta_ki"];
			Dados_Batalha._perso04_HP = (decimal)(System.Int64)reader4["EquipeLuta_hp"];
			Dados_Batalha._perso04_PoderLuta = (decimal)(System.Int64)reader4["EquipeLuta_poder_luta"];
			Dados_Personagem_04._SkillPontosAdicionais = (int)reader4["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 4" + Dados_Batalha._Perso04_Nome);
			Dados._perso4 = (int)reader4["Dragon_Cod"];
		}
		reader4.Close();
		reader4 = null;


		IDbCommand cmnd_read4_2 = dbconn.CreateCommand();
		cmnd_read4_2.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso4;
		IDataReader reader4_2 = cmnd_read4_2.ExecuteReader();
		while (reader4_2.Read())
		{
			Dados_Batalha._perso04_Hab01 = (int)reader4_2["Dragon_Hab1"];
			Dados_Batalha._perso04_Hab02 = (int)reader4_2["Dragon_Hab2"];
			Dados_Batalha._perso04_Hab03 = (int)reader4_2["Dragon_Hab3"];
			Dados_Batalha._perso04_Hab04 = (int)reader4_2["Dragon_Hab4"];

			Dados_Batalha._perso04_Hab02_Cod = (int)reader4_2["Dragon_Hab2"];
			Dados_Batalha._perso04_Hab03_Cod = (int)reader4_2["Dragon_Hab3"];
			Dados_Batalha._perso04_Hab04_Cod = (int)reader4_2["Dragon_Hab4"];
		}
		reader4_2.Close();
		reader4_2 = null;


		IDbCommand cmnd_read4_3 = dbconn.CreateCommand();
		cmnd_read4_3.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab01;
		IDataReader reader4_3 = cmnd_read4_3.ExecuteReader();
		while (reader4_3.Read())
		{
			Dados_Batalha._perso04_Hab01 = (int)reader4_3["Hab_Poder"];
			Dados_Batalha._perso04_Hab01 += (Dados_Personagem_04._SkillPontosAdicionais) / 3;
		}
		reader4_3.Close();
		reader4_3 = null;


		IDbCommand cmnd_read4_4 = dbconn.CreateCommand();
		cmnd_read4_4.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab02;
		IDataReader reader4_4 = cmnd_read4_4.ExecuteReader();
		// Slot 4 logs before and inside its ability-2 read; the "Entrou Skill" line shows the
		// ability code before it is replaced by power.
		Debug.Log("Vai entrar Skill ");
		while (reader4_4.Read())
		{
			Debug.Log("Entrou Skill " + Dados_Batalha._perso04_Hab02);
			Dados_Batalha._perso04_Hab02 = (int)reader4_4["Hab_Poder"];
			if(Dados_Batalha._perso04_Hab02 >= 30)
			{
				Dados_Batalha._perso04_Hab02 += (Dados_Personagem_04._SkillPontosAdicionais) / 2;
			}
			Dados_Batalha._perso04_Hab02_KI = (int)reader4_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso04_NomeHab02 = (string)reader4_4["Hab_Nome"];
			Debug.Log("Poder Skill " + Dados_Batalha._perso04_Hab02);
		}
		reader4_4.Close();
		reader4_4 = null;


		IDbCommand cmnd_read4_5 = dbconn.CreateCommand();
		cmnd_read4_5.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab04;
		IDataReader reader4_5 = cmnd_read4_5.ExecuteReader();
		while (reader4_5.Read())
		{
			Dados_Batalha._perso04_Hab04 = (int)reader4_5["Hab_Poder"];
			if(Dados_Batalha._perso04_Hab04 >= 30)
			{
				Dados_Batalha._perso04_Hab04 += (Dados_Personagem_04._SkillPontosAdicionais);
			}
			Dados_Batalha._perso04_Hab04_KI = (int)reader4_5["Hab_ConsumoKi"];
			Dados_Batalha._Perso04_NomeHab04 = (string)reader4_5["Hab_Nome"];
		}
		reader4_5.Close();
		reader4_5 = null;




		//PERSO 5
		IDbCommand cmnd_read5 = dbconn.CreateCommand();
		cmnd_read5.CommandText = "SELECT * FROM Personagem_equipeLuta5 WHERE Conta_Cod = " + Dados._id;
		IDataReader reader5 = cmnd_read5.ExecuteReader();
		while (reader5.Read())
		{
			Dados_Batalha._Perso05_Cod = (int)reader5["EquipeLuta_cod"];
			Dados_Batalha._Perso05_Nome = (string)reader5["EquipeLuta_nome"];
			Dados_Batalha._perso05_Ataque = (decimal)(System.Int64)reader5["EquipeLuta_ataque"];
			Dados_Batalha._perso05_Defesa = (decimal)(System.Int64)reader5["EquipeLuta_defesa"];
			Dados_Batalha._perso05_KI = (decimal)(System.Int64)reader5["EquipeLuta_ki"];
			Dados_Batalha._perso05_HP = (decimal)(System.Int64)reader5["EquipeLuta_hp"];
			Dados_Batalha._perso05_PoderLuta = (decimal)(System.Int64)reader5["EquipeLuta_poder_luta"];
			Dados_Personagem_05._SkillPontosAdicionais = (int)reader5["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 5" + Dados_Batalha._Perso05_Nome);
			Dados._perso5 = (int)reader5["Dragon_Cod"];
		}
		reader5.Close();
		reader5 = null;


		IDbCommand cmnd_read5_2 = dbconn.CreateCommand();
		cmnd_read5_2.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso5;
		IDataReader reader5_2 = cmnd_read5_2.ExecuteReader();
		while (reader5_2.Read())
		{
			Dados_Batalha._perso05_Hab01 = (int)reader5_2["Dragon_Hab1"];
			Dados_Batalha._perso05_Hab02 = (int)reader5_2["Dragon_Hab2"];
			Dados_Batalha._perso05_Hab03 = (int)reader5_2["Dragon_Hab3"];
			Dados_Batalha._perso05_Hab04 = (int)reader5_2["Dragon_Hab4"];

			Dados_Batalha._perso05_Hab02_Cod = (int)reader5_2["Dragon_Hab2"];
			Dados_Batalha._perso05_Hab03_Cod = (int)reader5_2["Dragon_Hab3"];
			Dados_Batalha._perso05_Hab04_Cod = (int)reader5_2["Dragon_Hab4"];
		}
		reader5_2.Close();
		reader5_2 = null;


		IDbCommand cmnd_read5_3 = dbconn.CreateCommand();
		cmnd_read5_3.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab01;
		IDataReader reader5_3 = cmnd_read5_3.ExecuteReader();
		while (reader5_3.Read())
		{
			Dados_Batalha._perso05_Hab01 = (int)reader5_3["Hab_Poder"];
			Dados_Batalha._perso05_Hab01 += (Dados_Personagem_05._SkillPontosAdicionais) / 3;
		}
		reader5_3.Close();
		reader5_3 = null;


		IDbCommand cmnd_read5_4 = dbconn.CreateCommand();
		cmnd_read5_4.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab02;
		IDataReader reader5_4 = cmnd_read5_4.ExecuteReader();
		while (reader5_4.Read())
		{
			Dados_Batalha._perso05_Hab02 = (int)reader5_4["Hab_Poder"];
			if(Dados_Batalha._perso05_Hab02 >= 30)
			{
				Dados_Batalha._perso05_Hab02 += (Dados_Personagem_05._SkillPontosAdicionais) / 2;
			}
			Dados_Batalha._perso05_Hab02_KI = (int)reader5_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso05_NomeHab02 = (string)reader5_4["Hab_Nome"];
		}
		reader5_4.Close();
		reader5_4 = null;


		IDbCommand cmnd_read5_5 = dbconn.CreateCommand();
		cmnd_read5_5.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab04;
		IDataReader reader5_5 = cmnd_read5_5.ExecuteReader();
		while (reader5_5.Read())
		{
			Dados_Batalha._perso05_Hab04 = (int)reader5_5["Hab_Poder"];
			if(Dados_Batalha._perso05_Hab04 >= 30)
			{
				Dados_Batalha._perso05_Hab04 += (Dados_Personagem_05._SkillPontosAdicionais);
			}
			Dados_Batalha._perso05_Hab04_KI = (int)reader5_5["Hab_ConsumoKi"];
			Dados_Batalha._Perso05_NomeHab04 = (string)reader5_5["Hab_Nome"];
		}
		reader5_5.Close();
		reader5_5 = null;




		//PERSO 6
		IDbCommand cmnd_read6 = dbconn.CreateCommand();
		cmnd_read6.CommandText = "SELECT * FROM Personagem_equipeLuta6 WHERE Conta_Cod = " + Dados._id;
		IDataReader reader6 = cmnd_read6.ExecuteReader();
		while (reader6.Read())
		{
			Dados_Batalha._Perso06_Cod = (int)reader6["EquipeLuta_cod"];
			Dados_Batalha._Perso06_Nome = (string)reader6["EquipeLuta_nome"];
			Dados_Batalha._perso06_Ataque = (decimal)(System.Int64)reader6["EquipeLuta_ataque"];
			Dados_Batalha._perso06_Defesa = (decimal)(System.Int64)reader6["EquipeLuta_defesa"];
			Dados_Batalha._perso06_KI = (decimal)(System.Int64)reader6["EquipeLuta_ki"];
			Dados_Batalha._perso06_HP = (decimal)(System.Int64)reader6["EquipeLuta_hp"];
			Dados_Batalha._perso06_PoderLuta = (decimal)(System.Int64)reader6["EquipeLuta_poder_luta"];
			Dados_Personagem_06._SkillPontosAdicionais = (int)reader6["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 6" + Dados_Batalha._Perso06_Nome);
			Dados._perso6 = (int)reader6["Dragon_Cod"];
		}
		reader6.Close();
		reader6 = null;


		IDbCommand cmnd_read6_2 = dbconn.CreateCommand();
		cmnd_read6_2.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso6;
		IDataReader reader6_2 = cmnd_read6_2.ExecuteReader();
		while (reader6_2.Read())
		{
			Dados_Batalha._perso06_Hab01 = (int)reader6_2["Dragon_Hab1"];
			Dados_Batalha._perso06_Hab02 = (int)reader6_2["Dragon_Hab2"];
			Dados_Batalha._perso06_Hab03 = (int)reader6_2["Dragon_Hab3"];
			Dados_Batalha._perso06_Hab04 = (int)reader6_2["Dragon_Hab4"];

			Dados_Batalha._perso06_Hab02_Cod = (int)reader6_2["Dragon_Hab2"];
			Dados_Batalha._perso06_Hab03_Cod = (int)reader6_2["Dragon_Hab3"];
			Dados_Batalha._perso06_Hab04_Cod = (int)reader6_2["Dragon_Hab4"];
		}
		reader6_2.Close();
		reader6_2 = null;


		IDbCommand cmnd_read6_3 = dbconn.CreateCommand();
		cmnd_read6_3.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab01;
		IDataReader reader6_3 = cmnd_read6_3.ExecuteReader();
		while (reader6_3.Read())
		{
			Dados_Batalha._perso06_Hab01 = (int)reader6_3["Hab_Poder"];
			Dados_Batalha._perso06_Hab01 += (Dados_Personagem_06._SkillPontosAdicionais) / 3;
		}
		reader6_3.Close();
		reader6_3 = null;


		IDbCommand cmnd_read6_4 = dbconn.CreateCommand();
		cmnd_read6_4.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab02;
		IDataReader reader6_4 = cmnd_read6_4.ExecuteReader();
		while (reader6_4.Read())
		{
			Dados_Batalha._perso06_Hab02 = (int)reader6_4["Hab_Poder"];
			if(Dados_Batalha._perso06_Hab02 >= 30)
			{
				Dados_Batalha._perso06_Hab02 += (Dados_Personagem_06._SkillPontosAdicionais) / 2;
			}
			Dados_Batalha._perso06_Hab02_KI = (int)reader6_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso06_NomeHab02 = (string)reader6_4["Hab_Nome"];
		}
		reader6_4.Close();
		reader6_4 = null;


		IDbCommand cmnd_read6_5 = dbconn.CreateCommand();
		cmnd_read6_5.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab04;
		IDataReader reader6_5 = cmnd_read6_5.ExecuteReader();
		while (reader6_5.Read())
		{
			Dados_Batalha._perso06_Hab04 = (int)reader6_5["Hab_Poder"];
			if(Dados_Batalha._perso06_Hab04 >= 30)
			{
				Dados_Batalha._perso06_Hab04 += (Dados_Personagem_06._SkillPontosAdicionais);
			}
			Dados_Batalha._perso06_Hab04_KI = (int)reader6_5["Hab_ConsumoKi"];
			Dados_Batalha._Perso06_NomeHab04 = (string)reader6_5["Hab_Nome"];
		}
		reader6_5.Close();
		reader6_5 = null;






		//INIMIGO
		IDbCommand cmnd_readEnemy = dbconn.CreateCommand();
		// The enemy is chosen by the Inspector-set codInimigo rather than by account data.
		cmnd_readEnemy.CommandText = "SELECT * FROM Inimigos WHERE Inim_Cod = " + codInimigo;
		IDataReader readerEnemy = cmnd_readEnemy.ExecuteReader();
		// Each battle started here has exactly one living enemy.
		Inicio_Batalha.qtdeInimigosVivos = 1;
		// The multiplier starts at the difficulty level and adds a fixed extra from level 2 up.
		// Difficulty 1 gives 1, 2 gives 17, 3 gives 53, 4 gives 129, and 5 or more gives
		// difficulty+250, for example 255 at 5. At difficulty 0 the multiplier is 0, which zeroes
		// every scaled stat.
		int potencializacao = verificaQtdePontos.dificuldade;
		if(verificaQtdePontos.dificuldade == 2)
		{
			potencializacao += 15;
		} if(verificaQtdePontos.dificuldade == 3)
		{
			potencializacao += 50;
		} if(verificaQtdePontos.dificuldade == 4)
		{
			potencializacao += 125;
		} if(verificaQtdePontos.dificuldade > 4)
		{
			potencializacao += 250;
		}
		while (readerEnemy.Read())
		{
			Dados_Batalha._Inimigo_Cod = (int)readerEnemy["Inim_Cod"];
			Dados_Batalha._Inimigo_Nome = (string)readerEnemy["Inim_Nome"];
			Dados_Batalha._Inimigo_Fala = (string)readerEnemy["Inim_FotoCampo"];
			Dados_Batalha._Inimigo_Ataque = (decimal)(System.Int64)readerEnemy["Inim_ATK"];
			// Attack, defense, HP and fight power are each scaled by the same multiplier; Inim_Ki
			// is not scaled.
			Dados_Batalha._Inimigo_Ataque *= potencializacao;
			Dados_Batalha._Inimigo_Defesa = (decimal)(System.Int64)readerEnemy["Inim_DEF"];
			Dados_Batalha._Inimigo_Defesa *= potencializacao;
			// The backup is taken after scaling, so it holds the scaled defense value.
			Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
			Dados_Batalha._Inimigo_HP = (decimal)(System.Int64)readerEnemy["Inim_HP"];
			Dados_Batalha._Inimigo_HP *= potencializacao;
			Dados_Batalha._Inimigo_PoderLuta = (decimal)(System.Int64)readerEnemy["Inim_PoderLuta"];
			Dados_Batalha._Inimigo_PoderLuta *= potencializacao;
			// Inim_Ki and Inim_CodEspecial are ability codes; the Hab fields are swapped for power
			// by the later Habilidades queries, while the _Cod fields keep the codes.
			Dados_Batalha._Inimigo_Hab01 = (int)readerEnemy["Inim_Ki"];
			Dados_Batalha._Inimigo_Hab01_Cod = (int)readerEnemy["Inim_Ki"];
			Dados_Batalha._Inimigo_Hab02 = (int)readerEnemy["Inim_CodEspecial"];
			Dados_Batalha._Inimigo_Hab02_Cod = (int)readerEnemy["Inim_CodEspecial"];
			Dados_Batalha._Inimigo_Tipo = (int)readerEnemy["Tpinimigo_Cod"];

			Dados_Batalha._Inimigo_DropPontosTreino = (int)readerEnemy["Inim_PontosTreino"];
			// Listed enemy codes replace the training-point drop from the table with fixed
			// amounts, which are still multiplied by difficulty afterwards.
			if(Dados_Batalha._Inimigo_Cod == 128)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 7500000000;
			} if(Dados_Batalha._Inimigo_Cod == 129)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 20000000000;
			} if(Dados_Batalha._Inimigo_Cod == 233)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 10000000000;
			} if(Dados_Batalha._Inimigo_Cod == 200)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 2500000000;
			} if(Dados_Batalha._Inimigo_Cod == 201)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 3500000000;
			} if(Dados_Batalha._Inimigo_Cod == 202)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 5000000000;
			} if(Dados_Batalha._Inimigo_Cod == 203)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 7000000000;
			} if(Dados_Batalha._Inimigo_Cod == 204)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 10000000000;
			} if(Dados_Batalha._Inimigo_Cod == 137)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 4000000000;
			} if(Dados_Batalha._Inimigo_Cod == 153)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 5500000000;
			} if(Dados_Batalha._Inimigo_Cod == 154)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 7500000000;
			} if(Dados_Batalha._Inimigo_Cod == 230)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 9000000000;
			} if(Dados_Batalha._Inimigo_Cod == 231)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 13000000000;
				// For codes 231, 264 and 220 the table stats are discarded in favour of fixed base
				// values, which are then scaled by the same multiplier. The backup defense is
				// retaken after scaling.
				Dados_Batalha._Inimigo_HP = 15000000000000000000m;
				Dados_Batalha._Inimigo_HP *= potencializacao;
				Dados_Batalha._Inimigo_Ataque = 7000000000000000000;
				Dados_Batalha._Inimigo_Ataque *= potencializacao;
				Dados_Batalha._Inimigo_Defesa = 7000000000000000000;
				Dados_Batalha._Inimigo_Defesa *= potencializacao;
				Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
				Dados_Batalha._Inimigo_PoderLuta = 15000000000000000000m;
				Dados_Batalha._Inimigo_PoderLuta *= potencializacao;
			} if(Dados_Batalha._Inimigo_Cod == 264)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 25000000000;
				Dados_Batalha._Inimigo_HP = 40000000000000000000m;
				Dados_Batalha._Inimigo_HP *= potencializacao;
				Dados_Batalha._Inimigo_Ataque = 17000000000000000000m;
				Dados_Batalha._Inimigo_Ataque *= potencializacao;
				Dados_Batalha._Inimigo_Defesa = 17000000000000000000m;
				Dados_Batalha._Inimigo_Defesa *= potencializacao;
				Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
				Dados_Batalha._Inimigo_PoderLuta = 40000000000000000000m;
				Dados_Batalha._Inimigo_PoderLuta *= potencializacao;
			} if(Dados_Batalha._Inimigo_Cod == 220)
			{
				Dados_Batalha._Inimigo_DropPontosTreino = 40000000000;
				Dados_Batalha._Inimigo_HP = 100000000000000000000m;
				Dados_Batalha._Inimigo_HP *= potencializacao;
				Dados_Batalha._Inimigo_Ataque = 43000000000000000000m;
				Dados_Batalha._Inimigo_Ataque *= potencializacao;
				Dados_Batalha._Inimigo_Defesa = 43000000000000000000m;
				Dados_Batalha._Inimigo_Defesa *= potencializacao;
				Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
				Dados_Batalha._Inimigo_PoderLuta = 100000000000000000000m;
				Dados_Batalha._Inimigo_PoderLuta *= potencializacao;
			}
			// Training points scale by the raw difficulty, not by the multiplier. Code 200 at
			// difficulty 2 gives 2500000000 × 2 = 5000000000.
			Dados_Batalha._Inimigo_DropPontosTreino *= verificaQtdePontos.dificuldade;
			Dados_Batalha._Inimigo_DropZenis = (int)readerEnemy["Inim_CodItem1"];
			// Random.Range(0,4) returns 0 to 3, so each of the four drop-item columns has an equal
			// chance of supplying the dropped item code.
			int iDrop = Random.Range(0,4);
			if(iDrop == 0)
			{
				Dados_Batalha._Inimigo_DropItemCod = (int)readerEnemy["Inim_CodItem2"];
			}
			else if(iDrop == 1)
			{
				Dados_Batalha._Inimigo_DropItemCod = (int)readerEnemy["Inimigo_DropItemNamek"];
			}
			else if(iDrop == 2)
			{
				Dados_Batalha._Inimigo_DropItemCod = (int)readerEnemy["Inimigo_DropItemSaiyan"];
			}else{
				Dados_Batalha._Inimigo_DropItemCod = (int)readerEnemy["Inimigo_DropItemFreeza"];
			}
			Dados_Batalha._Inimigo_DropCardCod = (int)readerEnemy["Inim_CodItem3"];
			// _Inimigo_CardCod keeps the table code, because _Inimigo_DropCardCod is overwritten
			// by the number parsed from the card's image name below.
			Dados_Batalha._Inimigo_CardCod = (int)readerEnemy["Inim_CodItem3"];
			Dados_Batalha._Inimigo_DropLevel = (int)readerEnemy["Inim_CodIEquip2"];
			Debug.Log ("Inimigo " + Dados_Batalha._Inimigo_Nome);
		}
		readerEnemy.Close();
		readerEnemy = null;



		IDbCommand cmnd_read8 = dbconn.CreateCommand();
		// Replaces the enemy's first ability code with that ability's Hab_Poder; if no row
		// matches, the code value remains.
		cmnd_read8.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab01;
		IDataReader reader8 = cmnd_read8.ExecuteReader();
		while (reader8.Read())
		{
			Dados_Batalha._Inimigo_Hab01 = (int)reader8["Hab_Poder"];
		}
		reader8.Close();
		reader8 = null;



		IDbCommand cmnd_read9 = dbconn.CreateCommand();
		cmnd_read9.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab02;
		IDataReader reader9 = cmnd_read9.ExecuteReader();
		while (reader9.Read())
		{
			Dados_Batalha._Inimigo_Hab02 = (int)reader9["Hab_Poder"];
		}
		reader9.Close();
		reader9 = null;


		IDbCommand cmnd_read12 = dbconn.CreateCommand();
		// Looks up the card by the code taken from Inim_CodItem3 before that field is overwritten.
		cmnd_read12.CommandText = "SELECT * FROM CardsLista WHERE Card_Cod = " + Dados_Batalha._Inimigo_DropCardCod;
		IDataReader reader12 = cmnd_read12.ExecuteReader();
		while (reader12.Read())
		{
			string nomeCard = (string)reader12["Card_Foto"];
			Debug.Log("Numero do Card: " + nomeCard);
			// Takes 4 characters starting at index 13 of Card_Foto, so the string must be at least
			// 17 characters long or Substring throws.
			nomeCard = nomeCard.Substring(13, 4);
			// int.TryParse writes 0 into the field when the 4 characters are not a valid integer.
			int.TryParse(nomeCard, out Dados_Batalha._Inimigo_DropCardCod);
			Debug.Log("Numero do Card: " + Dados_Batalha._Inimigo_DropCardCod);
			// Only the last matching card row's name is kept.
			Dados_Batalha._Inimigo_DropCardNome = (string)reader12["Card_Nome"];
		}
		reader12.Close();
		reader12 = null;




		// All queries are done by this point; the remaining work uses only values already loaded
		// into static fields.
		SairDoServer();



		//CÁLCULO ESPERIAL DE BÔNUS PARA ARVORE DE TALENTOS
		int caculoIncrementoHP = 0;
		int caculoIncrementoKI = 0;
		int caculoIncrementoATK = 0;
		int caculoIncrementoDEF = 0;

		// Each talent level is worth 10 percent, so level 3 in HP gives 30.
		caculoIncrementoHP = QtdeItemArvoreTalento.meuLvlHP * 10;
		caculoIncrementoKI = QtdeItemArvoreTalento.meuLvlKI * 10;
		caculoIncrementoATK = QtdeItemArvoreTalento.meuLvlATK * 10;
		caculoIncrementoDEF = QtdeItemArvoreTalento.meuLvlDEF * 10;

		Debug.Log("VALOR DO HP " + caculoIncrementoHP);
		Debug.Log("VALOR DO KI " + caculoIncrementoKI);
		Debug.Log("VALOR DO ATK " + caculoIncrementoATK);
		Debug.Log("VALOR DO DEF " + caculoIncrementoDEF);


		//APLICA BÔNUS DA ARVORE DE TALENTOS
		Dados_Batalha._perso01_Ataque += (Dados_Batalha._perso01_Ataque * caculoIncrementoATK) / 100;
		Dados_Batalha._perso01_Defesa += (Dados_Batalha._perso01_Defesa * caculoIncrementoDEF) / 100;
		Dados_Batalha._perso01_KI += (Dados_Batalha._perso01_KI * caculoIncrementoKI) / 100;
		Dados_Batalha._perso01_HP += (Dados_Batalha._perso01_HP * caculoIncrementoHP) / 100;
		Debug.Log("VALOR DO HP CALCULO FINAL " + Dados_Batalha._perso01_HP);

		Dados_Batalha._perso02_Ataque += (Dados_Batalha._perso02_Ataque * caculoIncrementoATK) / 100;
		Dados_Batalha._perso02_Defesa += (Dados_Batalha._perso02_Defesa * caculoIncrementoDEF) / 100;
		Dados_Batalha._perso02_KI += (Dados_Batalha._perso02_KI * caculoIncrementoKI) / 100;
		Dados_Batalha._perso02_HP += (Dados_Batalha._perso02_HP * caculoIncrementoHP) / 100;

		Dados_Batalha._perso03_Ataque += (Dados_Batalha._perso03_Ataque * caculoIncrementoATK) / 100;
		Dados_Batalha._perso03_Defesa += (Dados_Batalha._perso03_Defesa * caculoIncrementoDEF) / 100;
		Dados_Batalha._perso03_KI += (Dados_Batalha._perso03_KI * caculoIncrementoKI) / 100;
		Dados_Batalha._perso03_HP += (Dados_Batalha._perso03_HP * caculoIncrementoHP) / 100;

		Dados_Batalha._perso04_Ataque += (Dados_Batalha._perso04_Ataque * caculoIncrementoATK) / 100;
		Dados_Batalha._perso04_Defesa += (Dados_Batalha._perso04_Defesa * caculoIncrementoDEF) / 100;
		Dados_Batalha._perso04_KI += (Dados_Batalha._perso04_KI * caculoIncrementoKI) / 100;
		Dados_Batalha._perso04_HP += (Dados_Batalha._perso04_HP * caculoIncrementoHP) / 100;

		Dados_Batalha._perso05_Ataque += (Dados_Batalha._perso05_Ataque * caculoIncrementoATK) / 100;
		Dados_Batalha._perso05_Defesa += (Dados_Batalha._perso05_Defesa * caculoIncrementoDEF) / 100;
		Dados_Batalha._perso05_KI += (Dados_Batalha._perso05_KI * caculoIncrementoKI) / 100;
		Dados_Batalha._perso05_HP += (Dados_Batalha._perso05_HP * caculoIncrementoHP) / 100;

		Dados_Batalha._perso06_Ataque += (Dados_Batalha._perso06_Ataque * caculoIncrementoATK) / 100;
		Dados_Batalha._perso06_Defesa += (Dados_Batalha._perso06_Defesa * caculoIncrementoDEF) / 100;
		Dados_Batalha._perso06_KI += (Dados_Batalha._perso06_KI * caculoIncrementoKI) / 100;
		Dados_Batalha._perso06_HP += (Dados_Batalha._perso06_HP * caculoIncrementoHP) / 100;






		// These statics must be set before the scene load starts so the battle scene can read them
		// on load.
		Selecao.linkMapa = nomeMapa;
		Inicio_Batalha._imagemFundoBatalha = nomeFundoBatalha;
		// Sets the static continue flag to true before the scene load begins.
		Inicio_Batalha.autorizaContinue = true;
		// Runs as a coroutine so the loading indicator can appear while the scene loads in the
		// background.
		StartCoroutine(StartLevel());
	}

	IEnumerator StartLevel() {
		Debug.Log("Entrou");
		// The new AsyncOperation is replaced at once by the one returned from LoadSceneAsync.
		AsyncOperation asyncOP = new AsyncOperation();
		asyncOP = SceneManager.LoadSceneAsync("Tela_Batalha", LoadSceneMode.Single);
		// Holding activation keeps the current scene visible while Tela_Batalha loads; Unity
		// pauses progress at 0.9 until activation is allowed.
		asyncOP.allowSceneActivation = false;
		// Expects an object named LOADING with at least one child; its first child is shown as the
		// loading display.
		GameObject.Find("LOADING").transform.GetChild(0).gameObject.SetActive(true);
		// The loading display stays for at least one second, even if the scene loads faster.
		yield return new WaitForSeconds(1);
		// Activation is released once progress reaches 0.5, which a held load can reach because it
		// only pauses at 0.9.
		while(asyncOP.progress < 0.5f){
			yield return new WaitForEndOfFrame();
		}
		asyncOP.allowSceneActivation = true;
	} 

	/* CÓDIGO PARA SAIR DO BANCO DE DADOS
	 * 		**/
	void SairDoServer(){
		((System.IDisposable)dbconn).Dispose();
		// Called by Perso after its last query; once it runs, no command can be created on this
		// component's connection.
		dbconn.Close();
		Debug.Log("ConexãoFechada");
	}
}
