/*
 * Prepares and starts a challenge fight using a local SQLite database. Awake builds the database
 * path, copying the packaged database into persistent storage when it is missing or empty, and
 * opens one connection that the class's queries share. chamarLuta checks the player's points and
 * either shows a shortfall panel or runs Perso. Perso reads the six team members, their skills,
 * the chosen enemy and its drop card into static fields of Dados_Batalha and related classes,
 * closes the connection, applies talent-tree percentage boosts and stores map and background
 * names. It then starts a coroutine that loads the battle scene asynchronously, so queries can
 * only run between Awake and the end of Perso.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using UnityEngine;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Inspector fields describe one challenge: enemies, map, background, rank value and point cost.
/// chamarLuta is the public method that starts it.
/// </summary>
public class Escolha_LutaDesafio : MonoBehaviour {

	private string _linhaDeConexao;
	/// <summary>
	/// Opened in Awake and used by every query here. SairDoServer releases it at the end of Perso,
	/// and nothing in this class opens it again.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;
	/// <summary>
	/// Enemy codes for the fight. Perso replaces element 0 with verificaBattleDesafios.numeroSort,
	/// and the array length becomes the number of enemies alive at the start. The array needs at
	/// least one element, and entries past the sixth are never read.
	/// </summary>
	public int[] codInimigo;
	public string nomeMapa;
	/// <summary>
	/// Copied into Inicio_Batalha._pontosChecaRank at the start of Perso.
	/// </summary>
	public int qtdeRank;
	/// <summary>
	/// Minimum value of verificaQtdePontos.qtdePontos needed to start; it is also the number shown
	/// in qtdePrecisa when the player is short.
	/// </summary>
	public int pontosHistoria;
	/// <summary>
	/// Copied to Inicio_Batalha._imagemFundoBatalha before the scene load begins.
	/// </summary>
	public string nomeFundoBatalha;
	/// <summary>
	/// Panel and label that chamarLuta shows when the player has too few points.
	/// </summary>
	public GameObject painelFalta;
	public Text qtdePrecisa;


	#region Connection.\nVariável where the program allocates the Database Path.\n

	//Variável que guarda o endereço do banco.
	private string _stringDeConexao = string.Empty;

	#region ConnectionDB.
	//Executado quando o programa é inicializado.
	private void Awake()
	{
		//Definimos e chamamos o Banco de Dados.
		GenerateConnectionString("dbworldNovo.db");
		//Chamamos a Conexão.
		ConectarAoServer();
	}

	//Função responsável por conectar o programa ao banco.
	private void ConectarAoServer()
	{
		//Definimos e chamamos o Banco de Dados.
		GenerateConnectionString("dbworldNovo.db");
		// The connection string is rebuilt just above, so it always points at the persistent copy,
		// including one that was only just written. It has the form URI=file: followed by the
		// path.
		string conn = _stringDeConexao;
		//Definimos a linha de conexão.
		dbconn = new SqliteConnection(conn);
		//Abrimos a Conexão
		dbconn.Open();
	}

	/// <summary>
	/// Funçãoo responsável por gerar o endereço do Banco de Dados.
	/// </summary>
	/// <param name="DatabaseName">Nome do Database.</param>
	public void GenerateConnectionString(string DatabaseName)
	{
		//Encontramos o Path para o Database na pasta Persistent.
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		//Verifica se o Database existe (foi criado)    
		if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
		{
			// A missing or zero-length file is replaced by reading the packaged database from
			// inside the application archive through a jar:file URL, so a first run or an emptied
			// file gets a full copy.
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			// Spins on isDone until the read finishes, blocking the calling frame, because
			// WriteAllBytes below needs the complete byte array.
			while (!loadDB.isDone) { }        
			// Only reached for a missing or empty file; an existing non-empty database is left
			// untouched, so data already saved in it is kept.
			File.WriteAllBytes(filepath, loadDB.bytes);
		}        
		// Mono's SQLite client takes URI=file: followed by the absolute path, for example
		// persistentDataPath plus /dbworldNovo.db.
		string connectionString = filepath;
		//Define a Linha de Conexão.
		this._stringDeConexao = "URI=file:" + connectionString;
	}


	#endregion

	#endregion

	/// <summary>
	/// Starts the fight only if verificaQtdePontos.qtdePontos is at least pontosHistoria, and
	/// equality counts as enough. For example, with pontosHistoria 50 and 49 points the panel shows
	/// "50 pontos!", but with 50 points Perso runs.
	/// </summary>
	public void chamarLuta(){

		if(verificaQtdePontos.qtdePontos>=pontosHistoria){
			// Vitoria.tipoMoeda is set to 0 before Perso, so the value is already in place when
			// the battle scene loads.
			Vitoria.tipoMoeda=0;
			Perso ();
		}else{
			painelFalta.SetActive(true);
			qtdePrecisa.text = pontosHistoria + " pontos!";
		}
	}

	/// <summary>
	/// In one UPDATE, adds 1 to Conta_Adicional2 and a random 1 to 3 to Conta_Stamina for the
	/// account in Dados._id. It needs dbconn open, which holds only from Awake until Perso closes
	/// it.
	/// </summary>
	public void aumentaPontosHistora(){
		int qtdePontos = 1;
		// The integer overload of Random.Range excludes the upper bound, so Range(1,4) yields 1, 2
		// or 3.
		int qtdeStamina = UnityEngine.Random.Range(1,4);

		IDbCommand cmnd = dbconn.CreateCommand();
		// Both increments are done inside SQL against the stored values, so nothing is read back
		// into C# first.
		cmnd.CommandText = "update Conta set Conta_Adicional2 = Conta_Adicional2 +"+ qtdePontos +", Conta_Stamina = Conta_Stamina +"+ qtdeStamina +" where Conta_Cod = '" + Dados._id + "'";

		cmnd.ExecuteNonQuery();
	}

	/// <summary>
	/// Builds all the battle state in a fixed order: the six team slots, then the enemy and its
	/// card, then the talent boosts, then the scene load. Each read uses a while loop. When several
	/// rows match, the last one wins; when none match, the static fields keep whatever they held
	/// before.
	/// </summary>
	void Perso(){

		Inicio_Batalha._pontosChecaRank = qtdeRank;

		#region Personagens.\nCarrega os 6 Personagens da equipe.\n
		//Personagens carregados.
		IDbCommand cmnd_read = dbconn.CreateCommand();
		// Team slot 1 has its own table, Personagem_equipeLuta1, keyed by account. Stat columns
		// are unboxed as long and widened to decimal, while codes and points are unboxed as int.
		// If a column's runtime type differs from the cast, unboxing throws InvalidCastException.
		cmnd_read.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader = cmnd_read.ExecuteReader();
		
		while (reader.Read())
		{
			Dados_Batalha._Perso01_Cod = (int)(reader ["EquipeLuta_cod"]);
			Dados_Batalha._Perso01_Nome = (string)reader["EquipeLuta_nome"];
			// Stats are held as decimal, so the percentage boosts at the end of Perso keep
			// fractions instead of truncating.
			Dados_Batalha._perso01_Ataque = (decimal)((long)reader["EquipeLuta_ataque"]);
			Dados_Batalha._perso01_Defesa = (decimal)((long)reader["EquipeLuta_defesa"]);
			Dados_Batalha._perso01_KI = (decimal)((long)reader["EquipeLuta_ki"]);
			Dados_Batalha._perso01_HP = (decimal)((long)reader["EquipeLuta_hp"]);
			Dados_Batalha._perso01_PoderLuta = (decimal)((long)reader["EquipeLuta_poder_luta"]);
			// These additional points feed the three skill-power formulas below for this slot.
			Dados_Personagem_01._SkillPontosAdicionais = (int)(reader ["EquipeLuta_PontosAdicionais"]);
			// Dados._perso1 is the key for the Dragon_List query below, so this read must come
			// first.
			Dados._perso1 = (int)(reader ["Dragon_Cod"]);
			Debug.Log ("Personagem 1" + Dados_Batalha._Perso01_Nome);
		}
		// Each reader is closed before the next command runs on the same connection.
		reader.Close();
		reader = null;

		IDbCommand cmnd_read_2 = dbconn.CreateCommand();
		// Dragon_List supplies the four skill codes of this slot's character.
		cmnd_read_2.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso1;
		IDataReader reader2 = cmnd_read_2.ExecuteReader();
		
		while (reader2.Read())
		{
			// The Hab fields first hold skill codes. The Habilidades lookups below overwrite
			// Hab01, Hab02 and Hab04 with skill power, which is why the _Cod copies keep the
			// codes. Hab03 has no lookup and stays a code.
			Dados_Batalha._perso01_Hab01 = (int)(reader2 ["Dragon_Hab1"]);
			Dados_Batalha._perso01_Hab02 = (int)(reader2 ["Dragon_Hab2"]);
			Dados_Batalha._perso01_Hab03 = (int)(reader2 ["Dragon_Hab3"]);
			Dados_Batalha._perso01_Hab04 = (int)(reader2 ["Dragon_Hab4"]);
			
			Dados_Batalha._perso01_Hab02_Cod = (int)(reader2 ["Dragon_Hab2"]);
			Dados_Batalha._perso01_Hab03_Cod = (int)(reader2 ["Dragon_Hab3"]);
			Dados_Batalha._perso01_Hab04_Cod = (int)(reader2 ["Dragon_Hab4"]);
		}
		reader2.Close();
		reader2 = null;

		IDbCommand cmnd_read_06 = dbconn.CreateCommand();
		// Skill 1 power gains a third of the additional points by integer division, so 10 points
		// add 3 and 2 points add 0.
		cmnd_read_06.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab01;
		IDataReader reader06 = cmnd_read_06.ExecuteReader();
		
		while (reader06.Read())
		{
			// If no Habilidades row matches, the field keeps the skill code written above instead
			// of a power.
			Dados_Batalha._perso01_Hab01 = (int)(reader06 ["Hab_Poder"]);
			Dados_Batalha._perso01_Hab01 += Dados_Personagem_01._SkillPontosAdicionais/3;
		}
		reader06.Close();
		reader06 = null;
		
		IDbCommand cmnd_read_07 = dbconn.CreateCommand();
		// Skill 2 gains half the additional points only when its base power is 30 or more. For
		// example, power 40 with 9 points becomes 44, while power 25 stays 25.
		cmnd_read_07.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab02;
		IDataReader reader07 = cmnd_read_07.ExecuteReader();
		
		while (reader07.Read())
		{
			Dados_Batalha._perso01_Hab02 = (int)(reader07 ["Hab_Poder"]);

			if (Dados_Batalha._perso01_Hab02 >=30 )
			{
				Dados_Batalha._perso01_Hab02 += Dados_Personagem_01._SkillPontosAdicionais/2;
			}
			Dados_Batalha._perso01_Hab02_KI = (int)(reader07 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso01_NomeHab02 = (string)reader07["Hab_Nome"]; 
		}
		reader07.Close();
		reader07 = null;

		IDbCommand cmnd_read_09 = dbconn.CreateCommand();
		// Skill 4 gains the full additional points, so power 60 with 9 points gives 69. This
		// lookup and the skill 2 lookup also load the ki cost and the name.
		cmnd_read_09.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab04;
		IDataReader reader09 = cmnd_read_09.ExecuteReader();
		
		while (reader09.Read())
		{
			Dados_Batalha._perso01_Hab04 = (int)(reader09 ["Hab_Poder"]);
			Dados_Batalha._perso01_Hab04 += Dados_Personagem_01._SkillPontosAdicionais;
			Dados_Batalha._perso01_Hab04_KI = (int)(reader09 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso01_NomeHab04 = (string)reader09["Hab_Nome"];
		}
		reader09.Close();
		reader09 = null;

		// _________________   Personagem 02 ______________________________________________________


		IDbCommand cmnd_read2 = dbconn.CreateCommand();
		// Slots 2 to 6 repeat slot 1 step by step, each with its own table, its own Dados._persoN
		// key and its own Dados_Personagem_0N class, so a formula change must be made in all six.
		cmnd_read2.CommandText = "SELECT * FROM Personagem_equipeLuta2   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader3 = cmnd_read2.ExecuteReader();
		
		while (reader3.Read())
		{
			Dados_Batalha._Perso02_Cod = (int)(reader3 ["EquipeLuta_cod"]);
			Dados_Batalha._Perso02_Nome = (string)reader3["EquipeLuta_nome"];
			Dados_Batalha._perso02_Ataque = (decimal)((long)reader3["EquipeLuta_ataque"]);
			Dados_Batalha._perso02_Defesa = (decimal)((long)reader3["EquipeLuta_defesa"]);
			Dados_Batalha._perso02_KI = (decimal)((long)reader3["EquipeLuta_ki"]);
			Dados_Batalha._perso02_HP = (decimal)((long)reader3["EquipeLuta_hp"]);
			Dados_Batalha._perso02_PoderLuta = (decimal)((long)reader3["EquipeLuta_poder_luta"]);
			Dados_Personagem_02._SkillPontosAdicionais = (int)(reader3 ["EquipeLuta_PontosAdicionais"]);
			Debug.Log ("Personagem 2" + Dados_Batalha._Perso02_Nome);
			Dados._perso2 = (int)(reader3 ["Dragon_Cod"]);

		}
		reader3.Close();
		reader3 = null;
		
		IDbCommand cmnd_read2_2 = dbconn.CreateCommand();
		cmnd_read2_2.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso2;
		IDataReader reader4 = cmnd_read2_2.ExecuteReader();
		
		while (reader4.Read())
		{
			Dados_Batalha._perso02_Hab01 = (int)(reader4 ["Dragon_Hab1"]);
			Dados_Batalha._perso02_Hab02 = (int)(reader4 ["Dragon_Hab2"]);
			Dados_Batalha._perso02_Hab03 = (int)(reader4 ["Dragon_Hab3"]);
			Dados_Batalha._perso02_Hab04 = (int)(reader4 ["Dragon_Hab4"]);
			
			Dados_Batalha._perso02_Hab02_Cod = (int)(reader4 ["Dragon_Hab2"]);
			Dados_Batalha._perso02_Hab03_Cod = (int)(reader4 ["Dragon_Hab3"]);
			Dados_Batalha._perso02_Hab04_Cod = (int)(reader4 ["Dragon_Hab4"]);
		}
		reader4.Close();
		reader4 = null;

		IDbCommand cmnd_read2_06 = dbconn.CreateCommand();
		cmnd_read2_06.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab01;
		IDataReader reader106 = cmnd_read2_06.ExecuteReader();
		
		while (reader106.Read())
		{
			Dados_Batalha._perso02_Hab01 = (int)(reader106 ["Hab_Poder"]);
			Dados_Batalha._perso02_Hab01 += Dados_Personagem_02._SkillPontosAdicionais/3;
		}
		reader106.Close();
		reader106 = null;
		
		IDbCommand cmnd_read2_07 = dbconn.CreateCommand();
		cmnd_read2_07.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab02;
		IDataReader reader107 = cmnd_read2_07.ExecuteReader();
		
		while (reader107.Read())
		{
			Dados_Batalha._perso02_Hab02 = (int)(reader107 ["Hab_Poder"]);

			if (Dados_Batalha._perso02_Hab02 >=30 )
			{
				Dados_Batalha._perso02_Hab02 += Dados_Personagem_02._SkillPontosAdicionais/2;
			}

			Dados_Batalha._perso02_Hab02_KI = (int)(reader107 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso02_NomeHab02 = (string)reader107["Hab_Nome"]; 
		}
		reader107.Close();
		reader107 = null;

		IDbCommand cmnd_read2_09 = dbconn.CreateCommand();
		cmnd_read2_09.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab04;
		IDataReader reader109 = cmnd_read2_09.ExecuteReader();
		
		while (reader109.Read())
		{
			Dados_Batalha._perso02_Hab04 = (int)(reader109 ["Hab_Poder"]);
			Dados_Batalha._perso02_Hab04 += Dados_Personagem_02._SkillPontosAdicionais;
			
			Dados_Batalha._perso02_Hab04_KI = (int)(reader109 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso02_NomeHab04 = (string)reader109["Hab_Nome"];
		}
		reader109.Close();
		reader109 = null;
		
		
		
		// _________________   Personagem 03 ______________________________________________________
		
		
		
		IDbCommand cmnd_read3 = dbconn.CreateCommand();
		// Slot 3 uses the same three skill formulas: a third, a half when power is 30 or more, and
		// the full points.
		cmnd_read3.CommandText = "SELECT * FROM Personagem_equipeLuta3   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader5 = cmnd_read3.ExecuteReader();
		
		while (reader5.Read())
		{
			Dados_Batalha._Perso03_Cod = (int)(reader5 ["EquipeLuta_cod"]);
			Dados_Batalha._Perso03_Nome = (string)reader5["EquipeLuta_nome"];
			Dados_Batalha._perso03_Ataque = (decimal)((long)reader5["EquipeLuta_ataque"]);
			Dados_Batalha._perso03_Defesa = (decimal)((long)reader5["EquipeLuta_defesa"]);
			Dados_Batalha._perso03_KI = (decimal)((long)reader5["EquipeLuta_ki"]);
			Dados_Batalha._perso03_HP = (decimal)((long)reader5["EquipeLuta_hp"]);
			Dados_Batalha._perso03_PoderLuta = (decimal)((long)reader5["EquipeLuta_poder_luta"]);
			Dados_Personagem_03._SkillPontosAdicionais = (int)(reader5 ["EquipeLuta_PontosAdicionais"]);
			Debug.Log ("Personagem 3" + Dados_Batalha._Perso03_Nome);
			Dados._perso3 = (int)(reader5 ["Dragon_Cod"]);


		}
		reader5.Close();
		reader5 = null;
		
		IDbCommand cmnd_read3_3 = dbconn.CreateCommand();
		cmnd_read3_3.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso3;
		IDataReader reader6 = cmnd_read3_3.ExecuteReader();
		
		while (reader6.Read())
		{
			Dados_Batalha._perso03_Hab01 = (int)(reader6 ["Dragon_Hab1"]);
			Dados_Batalha._perso03_Hab02 = (int)(reader6 ["Dragon_Hab2"]);
			Dados_Batalha._perso03_Hab03 = (int)(reader6 ["Dragon_Hab3"]);
			Dados_Batalha._perso03_Hab04 = (int)(reader6 ["Dragon_Hab4"]);
			
			Dados_Batalha._perso03_Hab02_Cod = (int)(reader6 ["Dragon_Hab2"]);
			Dados_Batalha._perso03_Hab03_Cod = (int)(reader6 ["Dragon_Hab3"]);
			Dados_Batalha._perso03_Hab04_Cod = (int)(reader6 ["Dragon_Hab4"]);
		}
		reader6.Close();
		reader6 = null;

		IDbCommand cmnd_read3_06 = dbconn.CreateCommand();
		cmnd_read3_06.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab01;
		IDataReader reader306 = cmnd_read3_06.ExecuteReader();
		
		while (reader306.Read())
		{
			Dados_Batalha._perso03_Hab01 = (int)(reader306 ["Hab_Poder"]);
			Dados_Batalha._perso03_Hab01 += Dados_Personagem_03._SkillPontosAdicionais/3;
		}
		reader306.Close();
		reader306 = null;
		
		IDbCommand cmnd_read3_07 = dbconn.CreateCommand();
		cmnd_read3_07.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab02;
		IDataReader reader307 = cmnd_read3_07.ExecuteReader();
		
		while (reader307.Read())
		{
			Dados_Batalha._perso03_Hab02 = (int)(reader307 ["Hab_Poder"]);

			if (Dados_Batalha._perso03_Hab02 >=30 )
			{
				Dados_Batalha._perso03_Hab02 += Dados_Personagem_03._SkillPontosAdicionais/2;
			}
			Dados_Batalha._perso03_Hab02_KI = (int)(reader307 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso03_NomeHab02 = (string)reader307["Hab_Nome"]; 
		}
		reader307.Close();
		reader307 = null;

		IDbCommand cmnd_read3_09 = dbconn.CreateCommand();
		cmnd_read3_09.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab04;
		IDataReader reader309 = cmnd_read3_09.ExecuteReader();
		
		while (reader309.Read())
		{
			Dados_Batalha._perso03_Hab04 = (int)(reader309 ["Hab_Poder"]);
			Dados_Batalha._perso03_Hab04 += Dados_Personagem_03._SkillPontosAdicionais;
			Dados_Batalha._perso03_Hab04_KI = (int)(reader309 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso03_NomeHab04 = (string)reader309["Hab_Nome"];
		}
		reader309.Close();
		reader309 = null;
		
		
		// _________________   Personagem 04 ______________________________________________________
		
		
		
		IDbCommand cmnd_read4 = dbconn.CreateCommand();
		// Slot 4 follows the same sequence. Its skill 2 lookup also logs the code before the power
		// replaces it, then the boosted power.
		cmnd_read4.CommandText = "SELECT * FROM Personagem_equipeLuta4   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader7 = cmnd_read4.ExecuteReader();
		
		while (reader7.Read())
		{
			Dados_Batalha._Perso04_Cod = (int)(reader7 ["EquipeLuta_cod"]);
			Dados_Batalha._Perso04_Nome = (string)reader7["EquipeLuta_nome"];
			Dados_Batalha._perso04_Ataque = (decimal)((long)reader7["EquipeLuta_ataque"]);
			Dados_Batalha._perso04_Defesa = (decimal)((long)reader7["EquipeLuta_defesa"]);
			Dados_Batalha._perso04_KI = (decimal)((long)reader7["EquipeLuta_ki"]);
			Dados_Batalha._perso04_HP = (decimal)((long)reader7["EquipeLuta_hp"]);
			Dados_Batalha._perso04_PoderLuta = (decimal)((long)reader7["EquipeLuta_poder_luta"]);
			Dados_Personagem_04._SkillPontosAdicionais = (int)(reader7 ["EquipeLuta_PontosAdicionais"]);
			Debug.Log ("Personagem 4" + Dados_Batalha._Perso04_Nome);
			Dados._perso4 = (int)(reader7 ["Dragon_Cod"]);
		}
		reader7.Close();
		reader7 = null;
		
		IDbCommand cmnd_read4_4 = dbconn.CreateCommand();
		cmnd_read4_4.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso4;
		IDataReader reader8 = cmnd_read4_4.ExecuteReader();
		
		while (reader8.Read())
		{
			Dados_Batalha._perso04_Hab01 = (int)(reader8 ["Dragon_Hab1"]);
			Dados_Batalha._perso04_Hab02 = (int)(reader8 ["Dragon_Hab2"]);
			Dados_Batalha._perso04_Hab03 = (int)(reader8 ["Dragon_Hab3"]);
			Dados_Batalha._perso04_Hab04 = (int)(reader8 ["Dragon_Hab4"]);
			
			Dados_Batalha._perso04_Hab02_Cod = (int)(reader8 ["Dragon_Hab2"]);
			Dados_Batalha._perso04_Hab03_Cod = (int)(reader8 ["Dragon_Hab3"]);
			Dados_Batalha._perso04_Hab04_Cod = (int)(reader8 ["Dragon_Hab4"]);
		}
		reader8.Close();
		reader8 = null;

		IDbCommand cmnd_read4_06 = dbconn.CreateCommand();
		cmnd_read4_06.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab01;
		IDataReader reader406 = cmnd_read4_06.ExecuteReader();
		
		while (reader406.Read())
		{
			Dados_Batalha._perso04_Hab01 = (int)(reader406 ["Hab_Poder"]);
			Dados_Batalha._perso04_Hab01 += Dados_Personagem_04._SkillPontosAdicionais/3;
		}
		reader406.Close();
		reader406 = null;
		
		IDbCommand cmnd_read4_07 = dbconn.CreateCommand();
		cmnd_read4_07.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab02;
		IDataReader reader407 = cmnd_read4_07.ExecuteReader();
		Debug.Log ("Vai entrar  Skill ");
		while (reader407.Read())
		{	Debug.Log ("Entrou Skill " + Dados_Batalha._perso04_Hab02);
			Dados_Batalha._perso04_Hab02 = (int)(reader407 ["Hab_Poder"]);

			if (Dados_Batalha._perso04_Hab02 >=30 )
			{
				Dados_Batalha._perso04_Hab02 += Dados_Personagem_04._SkillPontosAdicionais/2;
			}

			Dados_Batalha._perso04_Hab02_KI = (int)(reader407 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso04_NomeHab02 = (string)reader407["Hab_Nome"];
			Debug.Log ("Poder Skill " + Dados_Batalha._perso04_Hab02);
		}
		reader407.Close();
		reader407 = null;

		IDbCommand cmnd_read4_09 = dbconn.CreateCommand();
		cmnd_read4_09.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab04;
		IDataReader reader409 = cmnd_read4_09.ExecuteReader();
		
		while (reader409.Read())
		{
			Dados_Batalha._perso04_Hab04 = (int)(reader409 ["Hab_Poder"]);
			Dados_Batalha._perso04_Hab04 += Dados_Personagem_04._SkillPontosAdicionais;
			
			Dados_Batalha._perso04_Hab04_KI = (int)(reader409 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso04_NomeHab04 = (string)reader409["Hab_Nome"];
		}
		reader409.Close();
		reader409 = null;




		
		// _________________   Personagem 05 ______________________________________________________
		
		
		
		IDbCommand cmnd_read5 = dbconn.CreateCommand();
		// Slot 5 writes Dados._perso5 and the Dados_Personagem_05 points before its Dragon_List
		// and Habilidades lookups use them.
		cmnd_read5.CommandText = "SELECT * FROM Personagem_equipeLuta5   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader9 = cmnd_read5.ExecuteReader();
		
		while (reader9.Read())
		{
			Dados_Batalha._Perso05_Cod = (int)(reader9 ["EquipeLuta_cod"]);
			Dados_Batalha._Perso05_Nome = (string)reader9["EquipeLuta_nome"];
			Dados_Batalha._perso05_Ataque = (decimal)((long)reader9["EquipeLuta_ataque"]);
			Dados_Batalha._perso05_Defesa = (decimal)((long)reader9["EquipeLuta_defesa"]);
			Dados_Batalha._perso05_KI = (decimal)((long)reader9["EquipeLuta_ki"]);
			Dados_Batalha._perso05_HP = (decimal)((long)reader9["EquipeLuta_hp"]);
			Dados_Batalha._perso05_PoderLuta = (decimal)((long)reader9["EquipeLuta_poder_luta"]);
			Dados_Personagem_05._SkillPontosAdicionais = (int)(reader9 ["EquipeLuta_PontosAdicionais"]);
			Debug.Log ("Personagem 5" + Dados_Batalha._Perso05_Nome);
			Dados._perso5 = (int)(reader9 ["Dragon_Cod"]);
		}
		reader9.Close();
		reader9 = null;
		
		IDbCommand cmnd_read5_5 = dbconn.CreateCommand();
		cmnd_read5_5.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso5;
		IDataReader reader10 = cmnd_read5_5.ExecuteReader();
		
		while (reader10.Read())
		{
			Dados_Batalha._perso05_Hab01 = (int)(reader10 ["Dragon_Hab1"]);
			Dados_Batalha._perso05_Hab02 = (int)(reader10 ["Dragon_Hab2"]);
			Dados_Batalha._perso05_Hab03 = (int)(reader10 ["Dragon_Hab3"]);
			Dados_Batalha._perso05_Hab04 = (int)(reader10 ["Dragon_Hab4"]);
			
			Dados_Batalha._perso05_Hab02_Cod = (int)(reader10 ["Dragon_Hab2"]);
			Dados_Batalha._perso05_Hab03_Cod = (int)(reader10 ["Dragon_Hab3"]);
			Dados_Batalha._perso05_Hab04_Cod = (int)(reader10 ["Dragon_Hab4"]);
		}
		reader10.Close();
		reader10 = null;
		
		IDbCommand cmnd_read5_06 = dbconn.CreateCommand();
		cmnd_read5_06.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab01;
		IDataReader reader506 = cmnd_read5_06.ExecuteReader();
		
		while (reader506.Read())
		{
			Dados_Batalha._perso05_Hab01 = (int)(reader506 ["Hab_Poder"]);
			Dados_Batalha._perso05_Hab01 += Dados_Personagem_05._SkillPontosAdicionais/3;
		}
		reader506.Close();
		reader506 = null;
		
		IDbCommand cmnd_read5_07 = dbconn.CreateCommand();
		cmnd_read5_07.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab02;
		IDataReader reader507 = cmnd_read5_07.ExecuteReader();
		
		while (reader507.Read())
		{
			Dados_Batalha._perso05_Hab02 = (int)(reader507 ["Hab_Poder"]);

			if (Dados_Batalha._perso05_Hab02 >=30 )
			{
				Dados_Batalha._perso05_Hab02 += Dados_Personagem_05._SkillPontosAdicionais/2;
			}
			Dados_Batalha._perso05_Hab02_KI = (int)(reader507 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso05_NomeHab02 = (string)reader507["Hab_Nome"]; 
		}
		reader507.Close();
		reader507 = null;
		
		IDbCommand cmnd_read5_09 = dbconn.CreateCommand();
		cmnd_read5_09.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab04;
		IDataReader reader509 = cmnd_read5_09.ExecuteReader();
		
		while (reader509.Read())
		{
			Dados_Batalha._perso05_Hab04 = (int)(reader509 ["Hab_Poder"]);
			Dados_Batalha._perso05_Hab04 += Dados_Personagem_05._SkillPontosAdicionais;
			
			Dados_Batalha._perso05_Hab04_KI = (int)(reader509 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso05_NomeHab04 = (string)reader509["Hab_Nome"];
		}
		reader509.Close();
		reader509 = null;
		
		// _________________   Personagem 06 ______________________________________________________
		
		
		
		IDbCommand cmnd_read6 = dbconn.CreateCommand();
		// This is the last team slot. All six must be loaded before the boosts near the end of
		// Perso, which touch every slot.
		cmnd_read6.CommandText = "SELECT * FROM Personagem_equipeLuta6   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader11 = cmnd_read6.ExecuteReader();
		
		while (reader11.Read())
		{
			Dados_Batalha._Perso06_Cod = (int)(reader11 ["EquipeLuta_cod"]);
			Dados_Batalha._Perso06_Nome = (string)reader11["EquipeLuta_nome"];
			Dados_Batalha._perso06_Ataque = (decimal)((long)reader11["EquipeLuta_ataque"]);
			Dados_Batalha._perso06_Defesa = (decimal)((long)reader11["EquipeLuta_defesa"]);
			Dados_Batalha._perso06_KI = (decimal)((long)reader11["EquipeLuta_ki"]);
			Dados_Batalha._perso06_HP = (decimal)((long)reader11["EquipeLuta_hp"]);
			Dados_Batalha._perso06_PoderLuta = (decimal)((long)reader11["EquipeLuta_poder_luta"]);
			Dados_Personagem_06._SkillPontosAdicionais = (int)(reader11 ["EquipeLuta_PontosAdicionais"]);
			Debug.Log ("Personagem 6" + Dados_Batalha._Perso06_Nome);
			Dados._perso6 = (int)(reader11 ["Dragon_Cod"]);
		}
		reader11.Close();
		reader11 = null;
		
		IDbCommand cmnd_read6_6 = dbconn.CreateCommand();
		cmnd_read6_6.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso6;
		IDataReader reader12 = cmnd_read6_6.ExecuteReader();
		
		while (reader12.Read())
		{
			Dados_Batalha._perso06_Hab01 = (int)(reader12 ["Dragon_Hab1"]);
			Dados_Batalha._perso06_Hab02 = (int)(reader12 ["Dragon_Hab2"]);
			Dados_Batalha._perso06_Hab03 = (int)(reader12 ["Dragon_Hab3"]);
			Dados_Batalha._perso06_Hab04 = (int)(reader12 ["Dragon_Hab4"]);
			
			Dados_Batalha._perso06_Hab02_Cod = (int)(reader12 ["Dragon_Hab2"]);
			Dados_Batalha._perso06_Hab03_Cod = (int)(reader12 ["Dragon_Hab3"]);
			Dados_Batalha._perso06_Hab04_Cod = (int)(reader12 ["Dragon_Hab4"]);
		}
		reader12.Close();
		reader12 = null;
		
		IDbCommand cmnd_read6_06 = dbconn.CreateCommand();
		cmnd_read6_06.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab01;
		IDataReader reader606 = cmnd_read6_06.ExecuteReader();
		
		while (reader606.Read())
		{
			Dados_Batalha._perso06_Hab01 = (int)(reader606 ["Hab_Poder"]);
			Dados_Batalha._perso06_Hab01 += Dados_Personagem_06._SkillPontosAdicionais/3;
		}
		reader606.Close();
		reader606 = null;
		
		IDbCommand cmnd_read6_07 = dbconn.CreateCommand();
		cmnd_read6_07.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab02;
		IDataReader reader607 = cmnd_read6_07.ExecuteReader();
		
		while (reader607.Read())
		{
			Dados_Batalha._perso06_Hab02 = (int)(reader607 ["Hab_Poder"]);

			if (Dados_Batalha._perso06_Hab02 >=30 )
			{
				Dados_Batalha._perso06_Hab02 += Dados_Personagem_06._SkillPontosAdicionais/2;
			}
			Dados_Batalha._perso06_Hab02_KI = (int)(reader607 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso06_NomeHab02 = (string)reader607["Hab_Nome"]; 
		}
		reader607.Close();
		reader607 = null;
		
		IDbCommand cmnd_read6_09 = dbconn.CreateCommand();
		cmnd_read6_09.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab04;
		IDataReader reader609 = cmnd_read6_09.ExecuteReader();
		
		while (reader609.Read())
		{
			Dados_Batalha._perso06_Hab04 = (int)(reader609 ["Hab_Poder"]);
			Dados_Batalha._perso06_Hab04 += Dados_Personagem_06._SkillPontosAdicionais;
			
			Dados_Batalha._perso06_Hab04_KI = (int)(reader609 ["Hab_ConsumoKi"]);
			Dados_Batalha._Perso06_NomeHab04 = (string)reader609["Hab_Nome"];
		}
		reader609.Close();
		reader609 = null;
		
		#endregion
		#region Inimigos.
		//Inimigos carregados.
		codInimigo[0] = verificaBattleDesafios.numeroSort;
		// The query uses codInimigo[0], which has just been replaced by
		// verificaBattleDesafios.numeroSort, so the inspector value of element 0 never reaches the
		// fight.
		IDbCommand cmnd_read13 = dbconn.CreateCommand();
		cmnd_read13.CommandText = "SELECT * FROM Inimigos   WHERE Inim_Cod = " + codInimigo[0];
		IDataReader reader13 = cmnd_read13.ExecuteReader();

		// All six enemy slots are zeroed first, so slots beyond the array length hold 0 instead of
		// codes left from an earlier fight.
		Dados_Batalha._Inimigo_Cod = 0;
		Dados_Batalha._Inimigo_Cod02 = 0;
		Dados_Batalha._Inimigo_Cod03 = 0;
		Dados_Batalha._Inimigo_Cod04 = 0;
		Dados_Batalha._Inimigo_Cod05 = 0;
		Dados_Batalha._Inimigo_Cod06 = 0;
		int qtdeCod = 0;
		qtdeCod = codInimigo.Length;
		// The array length becomes the count of enemies alive at the start. A length of 0 never
		// gets this far, because the assignment to codInimigo[0] above would throw.
		Inicio_Batalha.qtdeInimigosVivos = qtdeCod;

		// Copies as many codes as the array holds, up to six. For example, length 3 sets Cod,
		// Cod02 and Cod03 and leaves 04 to 06 at 0. The final else covers lengths of 6 or more and
		// reads only the first six.
		if(qtdeCod == 1){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
		}else if(qtdeCod == 2){
			
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			
		}else if(qtdeCod == 3){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
		}else if(qtdeCod == 4){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo[3];
		}else if(qtdeCod == 5){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo[3];
			Dados_Batalha._Inimigo_Cod05 = codInimigo[4];
		}else{
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo[3];
			Dados_Batalha._Inimigo_Cod05 = codInimigo[4];
			Dados_Batalha._Inimigo_Cod06 = codInimigo[5];
		}
		// Only the first enemy's details are loaded, and the loop rewrites _Inimigo_Cod from the
		// row it reads.
		while (reader13.Read())
		{
			
			Dados_Batalha._Inimigo_Cod = (int)(reader13 ["Inim_Cod"]);
			Dados_Batalha._Inimigo_Nome = (string)reader13["Inim_Nome"];
			Dados_Batalha._Inimigo_Fala = (string)reader13["Inim_FotoCampo"];
			Dados_Batalha._Inimigo_Ataque = (decimal)((long)reader13["Inim_ATK"]);
			Dados_Batalha._Inimigo_Defesa = (decimal)((long)reader13["Inim_DEF"]);
			// Defense is stored twice from the same column, giving the battle a separate copy of
			// the starting value.
			Dados_Batalha._Inimigo_DefesaBackup = (decimal)((long)reader13["Inim_DEF"]);
			Dados_Batalha._Inimigo_HP = (decimal)((long)reader13["Inim_HP"]);


			Dados_Batalha._Inimigo_PoderLuta = (decimal)((long)reader13["Inim_PoderLuta"]);
			
			// Inim_Ki and Inim_CodEspecial hold skill codes. They are kept in the _Cod fields, and
			// the two Habilidades queries after this loop turn Hab01 and Hab02 into power.
			Dados_Batalha._Inimigo_Hab01 = (int)(reader13 ["Inim_Ki"]);
			Dados_Batalha._Inimigo_Hab01_Cod = (int)(reader13 ["Inim_Ki"]);
			Dados_Batalha._Inimigo_Hab02 = (int)(reader13 ["Inim_CodEspecial"]);
			Dados_Batalha._Inimigo_Hab02_Cod = (int)(reader13 ["Inim_CodEspecial"]);

			Dados_Batalha._Inimigo_Tipo = (int)(reader13 ["Tpinimigo_Cod"]);
			
			Dados_Batalha._Inimigo_DropPontosTreino = (int)(reader13 ["Inim_PontosTreino"]);
			// Three enemy codes get fixed drop values instead of the column value. These literals
			// exceed int range, so the field must be long or wider. The doubling below then turns
			// 4500000000 into 9000000000.
			if(Dados_Batalha._Inimigo_Cod == 128){
				Dados_Batalha._Inimigo_DropPontosTreino = 4500000000;
			}
			if(Dados_Batalha._Inimigo_Cod == 129){
				Dados_Batalha._Inimigo_DropPontosTreino = 7000000000;
			}
			if(Dados_Batalha._Inimigo_Cod == 233){
				Dados_Batalha._Inimigo_DropPontosTreino = 10000000000;
			}

			// Every challenge drop is doubled, including the fixed values above.
			Dados_Batalha._Inimigo_DropPontosTreino *= 2;
			Dados_Batalha._Inimigo_DropZenis = (int)(reader13 ["Inim_CodItem1"]);

			if(Selecao.planetaVerifica == 0){
				Dados_Batalha._Inimigo_DropItemCod = (int)(reader13 ["Inim_CodItem2"]);
			}else if (Selecao.planetaVerifica == 1){
				Dados_Batalha._Inimigo_DropItemCod = (int)(reader13 ["Inimigo_DropItemNamek"]);
			}else if (Selecao.planetaVerifica == 2){
				Dados_Batalha._Inimigo_DropItemCod = (int)(reader13 ["Inimigo_DropItemSaiyan"]);
			}else{
				Dados_Batalha._Inimigo_DropItemCod = (int)(reader13 ["Inimigo_DropItemFreeza"]);
			}

			Dados_Batalha._Inimigo_DropItemCod = 47;

			// Inim_CodItem3 is kept unchanged in _Inimigo_CardCod. _Inimigo_DropCardCod is
			// replaced later by the number parsed from the card's image name.
			Dados_Batalha._Inimigo_DropCardCod = (int)(reader13 ["Inim_CodItem3"]);
			Dados_Batalha._Inimigo_CardCod = (int)(reader13 ["Inim_CodItem3"]);
			Dados_Batalha._Inimigo_DropLevel = (int)(reader13 ["Inim_CodIEquip2"]);
			Debug.Log ("Inimigo " + Dados_Batalha._Inimigo_Nome);
			
		}
		reader13.Close();
		reader13 = null;
		
		IDbCommand cmnd_read13_1 = dbconn.CreateCommand();
		// If no Habilidades row matches, _Inimigo_Hab01 keeps the skill code instead of a power;
		// the same holds for Hab02 below.
		cmnd_read13_1.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab01;
		IDataReader reader13_1 = cmnd_read13_1.ExecuteReader();
		
		while (reader13_1.Read())
		{
			Dados_Batalha._Inimigo_Hab01 = (int)(reader13_1 ["Hab_Poder"]);
		}
		reader13_1.Close();
		reader13_1 = null;
		
		IDbCommand cmnd_read13_2 = dbconn.CreateCommand();
		cmnd_read13_2.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab02;
		IDataReader reader13_2 = cmnd_read13_2.ExecuteReader();
		
		while (reader13_2.Read())
		{
			Dados_Batalha._Inimigo_Hab02 = (int)(reader13_2 ["Hab_Poder"]);
		}
		reader13_2.Close();
		reader13_2 = null;
		
		IDbCommand cmnd_read13_3 = dbconn.CreateCommand();
		// This must run after the enemy loop, because the card code comes from that row.
		cmnd_read13_3.CommandText = "SELECT * FROM CardsLista   WHERE Card_Cod = " + Dados_Batalha._Inimigo_DropCardCod;
		IDataReader reader13_3 = cmnd_read13_3.ExecuteReader();
		
		while (reader13_3.Read())
		{
			string codigo = (string)reader13_3["Card_Foto"];
			Debug.Log("Numero do Card: " + codigo);
			// Takes the four characters starting at index 13 of Card_Foto. Substring throws if the
			// string is shorter than 17 characters.
			codigo = codigo.Substring(13, 4);
			// When the four characters are not an integer, TryParse writes 0, so an unexpected
			// name gives card number 0 instead of an exception.
			int.TryParse(codigo, out Dados_Batalha._Inimigo_DropCardCod);
			Debug.Log("Numero do Card: " + Dados_Batalha._Inimigo_DropCardCod);
			Dados_Batalha._Inimigo_DropCardNome = (string)reader13_3["Card_Nome"];
		}
		reader13_3.Close();
		reader13_3 = null;

		// Counts every challenge started, kept across sessions in PlayerPrefs. A missing key reads
		// as 0, so the first fight stores 1.
		PlayerPrefs.SetInt ("qtdeDesafioBills", PlayerPrefs.GetInt ("qtdeDesafioBills" ) + 1);

		int totalFinal = PlayerPrefs.GetInt ("qtdeDesafioBills");

		// From the 20th start onward, every start reports 100 percent progress on the achievement,
		// but only while Social.localUser is authenticated. The callback ignores the result.
		if(totalFinal >= 20){
			if ((Social.localUser.authenticated)) 
			{
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool sucesso) => {
				});
			}

		}

		#endregion

		// No query runs after this point, and the connection is released before the boosts and the
		// scene load.
		SairDoServer ();
		int valorHPequipe = 0;
		int valorKIequipe = 0;
		int valorATQequipe = 0;
		int valorDEFequipe = 0;

		// Each talent level adds 10 percent to the matching stat of all six members. For example,
		// meuLvlATK 3 gives 30, so attack 205 becomes 205 + 205*30/100 = 266.5.
		valorHPequipe = QtdeItemArvoreTalento.meuLvlHP * 10;
		valorKIequipe = QtdeItemArvoreTalento.meuLvlKI * 10;
		valorATQequipe = QtdeItemArvoreTalento.meuLvlATK * 10;
		valorDEFequipe = QtdeItemArvoreTalento.meuLvlDEF * 10;

		Debug.Log("VALOR DO HP " + valorHPequipe);
		Debug.Log("VALOR DO KI " + valorKIequipe);
		Debug.Log("VALOR DO ATK " + valorATQequipe);
		Debug.Log("VALOR DO DEF " + valorDEFequipe);

		// The percentage is taken of the stat just loaded in this call, so each stat is boosted
		// once per Perso run.
		Dados_Batalha._perso01_Ataque += (Dados_Batalha._perso01_Ataque * valorATQequipe) / 100;
		Dados_Batalha._perso01_Defesa += (Dados_Batalha._perso01_Defesa * valorDEFequipe) / 100;
		Dados_Batalha._perso01_KI += (Dados_Batalha._perso01_KI * valorKIequipe) / 100;
		Dados_Batalha._perso01_HP += (Dados_Batalha._perso01_HP * valorHPequipe) / 100;

		Debug.Log("VALOR DO HP CALCULO FINAL " + Dados_Batalha._perso01_HP);

		Dados_Batalha._perso02_Ataque += (Dados_Batalha._perso02_Ataque * valorATQequipe) / 100;
		Dados_Batalha._perso02_Defesa += (Dados_Batalha._perso02_Defesa * valorDEFequipe) / 100;
		Dados_Batalha._perso02_KI += (Dados_Batalha._perso02_KI * valorKIequipe) / 100;
		Dados_Batalha._perso02_HP += (Dados_Batalha._perso02_HP * valorHPequipe) / 100;
		
		Dados_Batalha._perso03_Ataque += (Dados_Batalha._perso03_Ataque * valorATQequipe) / 100;
		Dados_Batalha._perso03_Defesa += (Dados_Batalha._perso03_Defesa * valorDEFequipe) / 100;
		Dados_Batalha._perso03_KI += (Dados_Batalha._perso03_KI * valorKIequipe) / 100;
		Dados_Batalha._perso03_HP += (Dados_Batalha._perso03_HP * valorHPequipe) / 100;

		Dados_Batalha._perso04_Ataque += (Dados_Batalha._perso04_Ataque * valorATQequipe) / 100;
		Dados_Batalha._perso04_Defesa += (Dados_Batalha._perso04_Defesa * valorDEFequipe) / 100;
		Dados_Batalha._perso04_KI += (Dados_Batalha._perso04_KI * valorKIequipe) / 100;
		Dados_Batalha._perso04_HP += (Dados_Batalha._perso04_HP * valorHPequipe) / 100;

		Dados_Batalha._perso05_Ataque += (Dados_Batalha._perso05_Ataque * valorATQequipe) / 100;
		Dados_Batalha._perso05_Defesa += (Dados_Batalha._perso05_Defesa * valorDEFequipe) / 100;
		Dados_Batalha._perso05_KI += (Dados_Batalha._perso05_KI * valorKIequipe) / 100;
		Dados_Batalha._perso05_HP += (Dados_Batalha._perso05_HP * valorHPequipe) / 100;

		Dados_Batalha._perso06_Ataque += (Dados_Batalha._perso06_Ataque * valorATQequipe) / 100;
		Dados_Batalha._perso06_Defesa += (Dados_Batalha._perso06_Defesa * valorDEFequipe) / 100;
		Dados_Batalha._perso06_KI += (Dados_Batalha._perso06_KI * valorKIequipe) / 100;
		Dados_Batalha._perso06_HP += (Dados_Batalha._perso06_HP * valorHPequipe) / 100;


		// Map link, background image and the continue flag are set before the scene load starts,
		// so the next scene can read them.
		Selecao.linkMapa = nomeMapa;
		Inicio_Batalha._imagemFundoBatalha = nomeFundoBatalha;
		Inicio_Batalha.autorizaContinue = false;

		// The coroutine runs on this component and spreads the load over later frames.
		StartCoroutine (StartLevel ());

	}

	/// <summary>
	/// Loads Tela_Batalha asynchronously, replacing the open scenes. Activation is held back until
	/// at least one second has passed and progress reaches 0.7.
	/// </summary>
	IEnumerator StartLevel () {

		Debug.Log ("Entrou");
		
		AsyncOperation asyncOP = new AsyncOperation();
		
		asyncOP = SceneManager.LoadSceneAsync("Tela_Batalha",LoadSceneMode.Single);
		// With activation disabled, Unity stops progress at 0.9 until allowSceneActivation is set.
		// The 0.7 threshold below is therefore reachable, while any threshold above 0.9 would
		// never be.
		asyncOP.allowSceneActivation = false;
		
		// Turns on the first child of the object named LOADING. GameObject.Find returns null when
		// no active object has that name, and this line then throws.
		GameObject.Find("LOADING").transform.GetChild(0).gameObject.SetActive(true);
		// Keeps the loading screen up for at least one second, even when the scene loads faster.
		yield return new WaitForSeconds(1f);
		
		while(asyncOP.progress < 0.7f)
		{
			
			// Progress is checked once per frame until it reaches the threshold.
			yield return new WaitForEndOfFrame();
		}
		
		// Lets the scene switch happen; the coroutine ends here.
		asyncOP.allowSceneActivation = true;
	}

	#region Function SairDoServer(). Fecha a conexão com o Banco de Dados.
	/// <summary>
	/// Releases dbconn. It is called once, at the end of Perso, and no method in this class opens
	/// the connection again.
	/// </summary>
	private void SairDoServer()
	{
		((IDisposable)dbconn).Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechada");
	}
	#endregion
}
