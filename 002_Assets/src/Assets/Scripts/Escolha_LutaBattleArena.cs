/*
 * Prepares and starts a battle from the fight-selection screen. The public handlers check a
 * balance, an item count or a points total. If it is high enough, they charge the cost with an
 * SQLite update and call Perso. Perso reads the account's six-member team and turns each member's
 * skills into power values. It then picks an enemy by difficulty, scales the enemy's stats from
 * the team totals, sets the drop rewards and applies the talent-tree boosts before it loads the
 * battle scene asynchronously. The results go into static fields of other classes, and every
 * method shares the single dbconn connection.
 */
using UnityEngine;
using System.Collections;
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.UI;
using System.IO;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity serializes the public instance fields, so each instance in a scene can carry its own enemy
/// codes, map, background, rank points, story-point threshold and difficulty.
/// </summary>
public class Escolha_LutaBattleArena : MonoBehaviour {

	// connection string
	private string _linhaDeConexao;
	/// <summary>
	/// Set by GenerateConnectionString to "URI=file:" plus the database path; ConectarAoServer
	/// opens whatever this holds when it runs.
	/// </summary>
	private string _stringDeConexao = string.Empty;

	// database access variables
	IDbConnection dbconn;
	IDbCommand _comando;

	/// <summary>
	/// Enemy codes for the next fight. Perso may replace element 0 depending on dificuldade. The
	/// array's length decides how many of the six Dados_Batalha enemy slots are filled, and it sets
	/// the starting live-enemy count. The array needs at least one element, and at least ten when
	/// torneioEspecialLutadores fills it.
	/// </summary>
	public int[] codInimigo;
	/// <summary>
	/// Copied into Selecao.linkMapa at the end of Perso, just before the battle scene starts
	/// loading.
	/// </summary>
	public string nomeMapa;
	/// <summary>
	/// Handed to Inicio_Batalha._pontosChecaRank as the first step of Perso.
	/// </summary>
	public int qtdeRank;
	/// <summary>
	/// Minimum verificaQtdePontos.qtdePontos that chamarLuta requires; it is also the number shown
	/// in the shortfall text.
	/// </summary>
	public int pontosHistoria;
	public string nomeFundoBatalha;
	public GameObject painelFalta;
	public Text qtdePrecisa;

	/// <summary>
	/// Multiplies the team's summed attack, defence and HP to give the enemy's stats, and selects
	/// the enemy code and drop formula. Values 1, 2, 3 and 5 each have a drop formula, and 4 gives
	/// enemy 152 with fixed rewards. Any other value sets no drop points or level, so earlier
	/// static values stay. Example: a team HP total of 8000 with dificuldade 3 gives the enemy
	/// 24000 HP.
	/// </summary>
	public int dificuldade;
	public static int aumentaForca = 0;

	/// <summary>
	/// Perso resets this to false for each enemy row it reads; nothing in this class sets it to
	/// true.
	/// </summary>
	public static bool ganhouBattleInfinity;

	/// <summary>
	/// Opens the shared connection on load. diminuiBoss and aumentaPontosHistora never open one
	/// themselves, so they depend on this or on an earlier ConectarAoServer.
	/// </summary>
	void Awake()
	{

		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
	}

	/// <summary>
	/// Rebuilds the connection string, copying the database out first if needed. It then closes any
	/// previous connection and opens a fresh one on dbconn. A paid launch reaches this twice: once
	/// in the diminui method and again in Perso. Each call replaces the previous connection.
	/// </summary>
	void ConectarAoServer()
	{
		GenerateConnectionString ("dbworldNovo.db");
		string conn = _stringDeConexao;
		if (dbconn != null)
			dbconn.Close ();
		dbconn = (IDbConnection) new SqliteConnection (conn);
		dbconn.Open();


	}

	void ParametroConta(IDbCommand cmd)
	{
		IDbDataParameter conta = cmd.CreateParameter ();
		conta.ParameterName = "@conta";
		conta.Value = Dados._id;
		cmd.Parameters.Add (conta);
	}

	/// <summary>
	/// Costs 100 ZGold. The in-memory balance in Dados is checked first, then the database row is
	/// charged. tipoResultadoBattle is set to 9998 before Perso runs, because Perso uses that
	/// value. With dificuldade 1 it picks a random enemy from 470 to 658 and cuts the enemy's
	/// stats. If the balance is short, nothing is charged and the first child of "Falhas" is shown.
	/// </summary>
	public void TipoInfinityBattle()
	{
		if (Dados._ZGold >= 100) {
			diminuiZGoldInfinity ();
			Escolha_Luta_Torneio.tipoResultadoBattle = 9998;
			Perso ();	
		} else {
			GameObject.Find ("Falhas").transform.GetChild (0).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Same check, charge and launch pattern as TipoInfinityBattle, at 300 ZGold. It does not touch
	/// tipoResultadoBattle, so Perso sees whatever value was left there. The threshold equals the
	/// amount deducted, so a balance of exactly 300 passes and ends at zero in the database.
	/// </summary>
	public void TipoZgold()
	{
		if (Dados._ZGold >= 300)
		{
			diminuiZGold ();
			Perso ();
		} 
		else 
		{
			GameObject.Find ("Falhas").transform.GetChild (0).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Same pattern with 500 ZSilver. A balance of 499 opens the failure panel and changes nothing
	/// in the database.
	/// </summary>
	public void TipoZSilver()
	{
		
		if (Dados._ZSilver >= 500)
		{
			diminuiZsilver ();
			Perso ();
		} 
		else 
		{
			GameObject.Find ("Falhas").transform.GetChild (0).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Same pattern with 100000000 Zenis; the check and the deduction use the same figure.
	/// </summary>
	public void TipoZenis()
	{

		if (Dados._zenis >= 100000000)
		{
			diminuiZenis ();
			Perso ();
		}
		else 
		{
			GameObject.Find ("Falhas").transform.GetChild (0).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Has no balance check. It writes the lock value into the account row through the current
	/// dbconn and then launches. Perso replaces that connection right after.
	/// </summary>
	public void TipoBoss()
	{
		diminuiBoss ();
		Perso ();
	}


	/// <summary>
	/// The update subtracts from the stored column instead of writing a computed balance, so the
	/// row moves by exactly qtde. The in-memory Dados value is not touched here. The connection
	/// stays open, and Perso reopens it anyway.
	/// </summary>
	public void diminuiZsilver()
	{
		ConectarAoServer ();
		int qtde = 500;
		IDbCommand idbcmd = dbconn.CreateCommand ();
		idbcmd.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver - "+qtde+" where Conta_Cod = @conta";
		ParametroConta (idbcmd);
		Debug.Log ("Atualizar meu zSilver: -"+qtde);
		idbcmd.ExecuteNonQuery ();
	}

	/// <summary>
	/// Deducts 300 ZGold in the same way as diminuiZsilver; this is the amount TipoZgold checks
	/// for.
	/// </summary>
	public void diminuiZGold()
	{
		ConectarAoServer ();
		int qtde = 300;
		IDbCommand idbcmd = dbconn.CreateCommand ();
		idbcmd.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - "+qtde+" where Conta_Cod = @conta";
		ParametroConta (idbcmd);
		Debug.Log ("Atualizar meu ZGold: -"+qtde);
		idbcmd.ExecuteNonQuery ();
	}

	/// <summary>
	/// Deducts 100 ZGold, the amount TipoInfinityBattle checks for; otherwise identical to
	/// diminuiZGold.
	/// </summary>
	public void diminuiZGoldInfinity()
	{
		ConectarAoServer ();
		int qtde = 100;
		IDbCommand idbcmd = dbconn.CreateCommand ();
		idbcmd.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - "+qtde+" where Conta_Cod = @conta";
		ParametroConta (idbcmd);
		Debug.Log ("Atualizar meu ZGold: -"+qtde);
		idbcmd.ExecuteNonQuery ();
	}

	/// <summary>
	/// Deducts 100000000 Zenis, matching the threshold in TipoZenis.
	/// </summary>
	public void diminuiZenis()
	{
		ConectarAoServer ();
		int qtde = 100000000;
		IDbCommand idbcmd = dbconn.CreateCommand ();
		idbcmd.CommandText = "update Conta set Conta_Zenis = Conta_Zenis - "+qtde+" where Conta_Cod = @conta";
		ParametroConta (idbcmd);
		Debug.Log ("Atualizar meu Zenis: -"+qtde);
		idbcmd.ExecuteNonQuery ();
	}

	/// <summary>
	/// Fills ten enemy slots with random codes from fixed ranges. Unity's integer Random.Range
	/// excludes its upper bound, so slot 0 gets 645 to 658 and slots 1 to 4 get 605 to 615. Slots 5
	/// and 6 get 617 to 622, slot 7 is always 625, slot 8 gets 139 to 147 and slot 9 gets 149 to
	/// 151. Perso later zeroes and refills _Inimigo_Cod to _Inimigo_Cod06 from the array, so only
	/// Cod07 to Cod10 keep the values copied here.
	/// </summary>
	public void torneioEspecialLutadores()
	{
		int qual = Random.Range (645, 659);
	
		codInimigo [0] = qual;


		qual = Random.Range (605, 616);
		codInimigo [1] = qual ;

		qual = Random.Range (605, 616);
		codInimigo [2] = qual;

		qual = Random.Range (605, 616);
		codInimigo [3] = qual;

		qual = Random.Range(605, 616);
		codInimigo [4] = qual + 0;


		qual = Random.Range (617, 623);
		codInimigo [5] = qual ;

		qual = Random.Range (617, 623);
		codInimigo [6] = qual ;

		codInimigo [7] = 625;

		qual = Random.Range (139, 148);
		codInimigo [8] = qual;

		qual = Random.Range (149, 152);
		codInimigo [9] = qual;
		Dados_Batalha._Inimigo_Cod = codInimigo[0];
		Dados_Batalha._Inimigo_Cod02 = codInimigo [1];
		Dados_Batalha._Inimigo_Cod03 = codInimigo [2];
		Dados_Batalha._Inimigo_Cod04 = codInimigo [3];
		Dados_Batalha._Inimigo_Cod05 = codInimigo [4];
		Dados_Batalha._Inimigo_Cod06 = codInimigo [5];
		Dados_Batalha._Inimigo_Cod07 = codInimigo [6];
		Dados_Batalha._Inimigo_Cod08 = codInimigo [7];
		Dados_Batalha._Inimigo_Cod09 = codInimigo [8];
		Dados_Batalha._Inimigo_Cod10 = codInimigo [9];


	}

	/// <summary>
	/// Needs at least one tournament item. The order matters: tipoResultadoBattle is set to 9999
	/// and the enemies are rolled before the item is deducted and Perso runs. If the count is zero,
	/// the failure panel is shown and nothing changes.
	/// </summary>
	public void EntrarTorneioArena()
	{
		if (VerificaTorneio.qtdeItemTorneio2 >= 1) {
			Escolha_Luta_Torneio.tipoResultadoBattle = 9999;

			torneioEspecialLutadores ();
			DiminuiTorneio ();
			Perso ();	
		} else {
			GameObject.Find ("Falhas").transform.GetChild (0).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Subtracts one from the Meus_Itens row for item 99 on this account. It then ends the
	/// connection with SairDoServer. Perso, called next by EntrarTorneioArena, opens a new one.
	/// </summary>
	public void DiminuiTorneio()
	{

		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		int qtde = 1;
		int tipo;
		tipo = 99;
		IDbCommand idbcmd = dbconn.CreateCommand ();
		idbcmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + qtde + " where Conta_Cod = @conta AND Itens_Cod = '" + tipo + "'";
		ParametroConta (idbcmd);
		idbcmd.ExecuteNonQuery ();
		SairDoServer ();
	}
	/// <summary>
	/// Ensures a working copy of the database exists in persistentDataPath and points
	/// _stringDeConexao at it. The copy is made only when the file is missing or empty. Later calls
	/// reuse the existing file, so changes to the packaged database do not reach a copy that
	/// already exists.
	/// </summary>
	public void GenerateConnectionString( string DatabaseName )
	{
			
		// Make sure we have our databases in the persistant directory
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		// A file that exists but has zero length is treated the same as a missing one and copied
		// again.
		if( !File.Exists(filepath) || new FileInfo( filepath ).Length == 0)
		{
			WWW load = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			while (!load.isDone) {}
			File.WriteAllBytes(filepath,load.bytes );
		}
		string FilePath = filepath;
		// SQLite URI form expected by SqliteConnection; only the path changes between databases.
		_stringDeConexao = "URI=file:" + FilePath;
	}

	/// <summary>
	/// Story mode launch. If verificaQtdePontos.qtdePontos reaches pontosHistoria, it sets
	/// Vitoria.tipoMoeda to 0 and runs Perso. Otherwise it shows the shortfall panel, and no charge
	/// is made in either case.
	/// </summary>
	public void chamarLuta()
	{
		if (verificaQtdePontos.qtdePontos >= pontosHistoria) {
			Vitoria.tipoMoeda = 0;
			Perso ();
		} else {
			painelFalta.SetActive (true);
			// Example: pontosHistoria 50 shows "50 pontos!".
			qtdePrecisa.text = pontosHistoria + " pontos!";
		}
	}

	/// <summary>
	/// Adds 1 to Conta_Adicional2 and a random 1 to 3 to Conta_Stamina in one update. It uses
	/// dbconn as it is, without reopening it.
	/// </summary>
	public void aumentaPontosHistora()
	{
		int quanto = 1;
		// Random.Range with integers excludes the upper bound, so 4 is never rolled.
		int quantoStamina = Random.Range (1, 4);

		IDbCommand idbcmd = dbconn.CreateCommand();
		idbcmd.CommandText = "update Conta set Conta_Adicional2 = Conta_Adicional2 +"+quanto+", Conta_Stamina = Conta_Stamina +"+quantoStamina+" where Conta_Cod = @conta";
		ParametroConta (idbcmd);
		idbcmd.ExecuteNonQuery();
	}

	/// <summary>
	/// Writes the fixed text into Conta_Adicional1 for this account. It relies on dbconn already
	/// being open.
	/// </summary>
	public void diminuiBoss()
	{
		string travarBoss = "FECHADO";
		IDbCommand idbcmd = dbconn.CreateCommand();
		idbcmd.CommandText = "update Conta set Conta_Adicional1 = '" + travarBoss + "' where Conta_Cod = @conta";
		ParametroConta (idbcmd);
		idbcmd.ExecuteNonQuery();
	}

	/// <summary>
	/// Builds the whole battle state. It reads six team slots with their skills, then selects and
	/// reads the enemy, its skills and its card. It closes the database, applies the talent boosts
	/// to the team and starts loading the scene. Each step reads fields set by an earlier one, so
	/// the order cannot change. Every target is a static field, so a query that returns no row
	/// leaves the value from an earlier battle in place.
	/// </summary>
	private void Perso()
	{
		// Opens a fresh connection even when the caller just used one, so Perso works after
		// DiminuiTorneio has closed the database.
		ConectarAoServer ();

		Inicio_Batalha._pontosChecaRank = qtdeRank;
		IDbCommand cmnd = dbconn.CreateCommand();
		cmnd.CommandText = "SELECT * FROM Personagem_equipeLuta1 WHERE Conta_Cod = @conta";
		ParametroConta (cmnd);
		// Only one row is expected per account. If several match, the last one read is what
		// remains.
		IDataReader reader = cmnd.ExecuteReader();
		while(reader.Read())
		{
			Dados_Batalha._Perso01_Cod = (int) reader ["EquipeLuta_cod"];
			Dados_Batalha._Perso01_Nome = (string) reader ["EquipeLuta_nome"];
			// Each stat column must come back boxed as a 64-bit integer. The cast unboxes it as
			// long and widens it to decimal, and any other stored type throws
			// InvalidCastException.
			Dados_Batalha._perso01_Ataque = (decimal) (long) reader ["EquipeLuta_ataque"];
			Dados_Batalha._perso01_Defesa = (decimal) (long) reader ["EquipeLuta_defesa"];
			Dados_Batalha._perso01_KI = (decimal) (long) reader ["EquipeLuta_ki"];
			Dados_Batalha._perso01_HP = (decimal) (long) reader ["EquipeLuta_hp"];
			Dados_Batalha._perso01_PoderLuta = (decimal) (long) reader ["EquipeLuta_poder_luta"];
			// Base value for the skill bonuses below: a third of it goes to Hab01, half to Hab02
			// and all of it to Hab04.
			Dados_Personagem_01._SkillPontosAdicionais = (int) reader ["EquipeLuta_PontosAdicionais"];
			// Dragon_Cod links the team member to its four skill codes in Dragon_List.
			Dados._perso1 = (int)reader ["Dragon_Cod"];
			Debug.Log ("Personagem 1" + Dados_Batalha._Perso01_Nome);
		}
		reader.Close (); reader = null;

		IDbCommand cmnd00 = dbconn.CreateCommand();
		// Runs only after the team query has set Dados._perso1, which is the key used here.
		cmnd00.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso1;

		IDataReader reader00 = cmnd00.ExecuteReader();

		while(reader00.Read())
		{
			Dados_Batalha._perso01_Hab01 = (int)reader00 ["Dragon_Hab1"];
			Dados_Batalha._perso01_Hab02 = (int)reader00 ["Dragon_Hab2"];
			Dados_Batalha._perso01_Hab03 = (int)reader00 ["Dragon_Hab3"];
			Dados_Batalha._perso01_Hab04 = (int)reader00 ["Dragon_Hab4"];

			// The _Cod fields keep the raw skill codes. Hab01, Hab02 and Hab04 are overwritten
			// with power values in the lookups below. Hab03 is never looked up, so it keeps its
			// code.
			Dados_Batalha._perso01_Hab02_Cod = (int)reader00 ["Dragon_Hab2"];
			Dados_Batalha._perso01_Hab03_Cod = (int)reader00 ["Dragon_Hab3"];
			Dados_Batalha._perso01_Hab04_Cod = (int)reader00 ["Dragon_Hab4"];
		}
		reader00.Close (); reader00 = null;

		IDbCommand cmnd0 = dbconn.CreateCommand();
		// The Hab01 code read from Dragon_List becomes the lookup key; the row's Hab_Poder then
		// replaces it.
		cmnd0.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab01;
		IDataReader reader0 = cmnd0.ExecuteReader();
		while(reader0.Read())
		{
			Dados_Batalha._perso01_Hab01 = (int) reader0 ["Hab_Poder"];
			// Example: with 9 bonus points, a Hab_Poder of 40 becomes 43 (9/3 = 3, integer
			// division).
			Dados_Batalha._perso01_Hab01 += Dados_Personagem_01._SkillPontosAdicionais/3;
		}
		reader0.Close (); reader0 = null;

		IDbCommand cmnd1 = dbconn.CreateCommand();
		cmnd1.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab02;
		IDataReader reader1 = cmnd1.ExecuteReader();
		while(reader1.Read())
		{
			Dados_Batalha._perso01_Hab02 = (int) reader1 ["Hab_Poder"];
			// The bonus applies only from 30 upward. With 9 points, 40 becomes 44 (9/2 = 4), while
			// 20 stays 20.
			if (Dados_Batalha._perso01_Hab02 >= 30) {
				Dados_Batalha._perso01_Hab02 += Dados_Personagem_01._SkillPontosAdicionais / 2;

			}
			// The ki cost and name are set for every row read, whatever the power.
			Dados_Batalha._perso01_Hab02_KI = (int)reader1 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso01_NomeHab02 = (string) reader1 ["Hab_Nome"];
		}
		reader1.Close (); reader1 = null;

		IDbCommand cmnd3 = dbconn.CreateCommand();
		cmnd3.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab04;
		IDataReader reader3 = cmnd3.ExecuteReader();
		while(reader3.Read())
		{
			Dados_Batalha._perso01_Hab04 = (int) reader3 ["Hab_Poder"];
			if (Dados_Batalha._perso01_Hab04 >= 30) {
				// Same 30 threshold, but the full bonus applies: 40 with 9 points becomes 49.
				Dados_Batalha._perso01_Hab04 += Dados_Personagem_01._SkillPontosAdicionais ;

			}
			Dados_Batalha._perso01_Hab04_KI = (int)reader3 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso01_NomeHab04 = (string) reader3 ["Hab_Nome"];
		}
		reader3.Close (); reader3 = null;


		// -------------SEGUNDO PERSONAGEM DA FILA------------------------------

		IDbCommand cmnd2 = dbconn.CreateCommand();
		// Slots two to six repeat slot one's sequence: team row, then Dragon_List, then the Hab01,
		// Hab02 and Hab04 lookups. Each slot uses its own table, Dados._persoN key and
		// Dados_Personagem_0N bonus.
		cmnd2.CommandText = "SELECT * FROM Personagem_equipeLuta2   WHERE Conta_Cod = @conta";
		ParametroConta (cmnd2);
		IDataReader reader2 = cmnd2.ExecuteReader();

		while(reader2.Read())
		{
			Dados_Batalha._Perso02_Cod = (int) reader2 ["EquipeLuta_cod"];
			Dados_Batalha._Perso02_Nome = (string) reader2 ["EquipeLuta_nome"];
			Dados_Batalha._perso02_Ataque = (decimal) (long) reader2 ["EquipeLuta_ataque"];
			Dados_Batalha._perso02_Defesa = (decimal) (long) reader2 ["EquipeLuta_defesa"];
			Dados_Batalha._perso02_KI = (decimal) (long) reader2 ["EquipeLuta_ki"];
			Dados_Batalha._perso02_HP = (decimal) (long) reader2 ["EquipeLuta_hp"];
			Dados_Batalha._perso02_PoderLuta = (decimal) (long) reader2 ["EquipeLuta_poder_luta"];
			Dados_Personagem_02._SkillPontosAdicionais = (int) reader2 ["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 2" + Dados_Batalha._Perso02_Nome);
			// Dados._perso2 must be set here before the next query, which uses it as the
			// Dragon_List key.
			Dados._perso2 = (int)reader2 ["Dragon_Cod"];


		}
		reader2.Close (); 
		reader2 = null;

		IDbCommand cmnd01 = dbconn.CreateCommand();
		cmnd01.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso2;


		IDataReader reader01 = cmnd01.ExecuteReader();

		while(reader01.Read())
		{
			Dados_Batalha._perso02_Hab01 = (int)reader01 ["Dragon_Hab1"];
			Dados_Batalha._perso02_Hab02 = (int)reader01 ["Dragon_Hab2"];
			Dados_Batalha._perso02_Hab03 = (int)reader01 ["Dragon_Hab3"];
			Dados_Batalha._perso02_Hab04 = (int)reader01 ["Dragon_Hab4"];

			Dados_Batalha._perso02_Hab02_Cod = (int)reader01 ["Dragon_Hab2"];
			Dados_Batalha._perso02_Hab03_Cod = (int)reader01 ["Dragon_Hab3"];
			Dados_Batalha._perso02_Hab04_Cod = (int)reader01 ["Dragon_Hab4"];
		}
		reader01.Close (); 
		reader01 = null;

		IDbCommand cmnd20 = dbconn.CreateCommand();
		cmnd20.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab01;
		IDataReader reader20 = cmnd20.ExecuteReader();
		while(reader20.Read())
		{
			Dados_Batalha._perso02_Hab01 = (int) reader20 ["Hab_Poder"];
			Dados_Batalha._perso02_Hab01 += Dados_Personagem_02._SkillPontosAdicionais/3;
		}
		reader20.Close (); 
		reader20 = null;

		IDbCommand cmnd21 = dbconn.CreateCommand();
		cmnd21.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab02;
		IDataReader reader21 = cmnd21.ExecuteReader();
		while(reader21.Read())
		{
			Dados_Batalha._perso02_Hab02 = (int) reader21 ["Hab_Poder"];
			if (Dados_Batalha._perso02_Hab02 >= 30) {
				Dados_Batalha._perso02_Hab02 += Dados_Personagem_02._SkillPontosAdicionais / 2;

			}
			Dados_Batalha._perso02_Hab02_KI = (int)reader21 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso02_NomeHab02 = (string) reader21 ["Hab_Nome"];
		}
		reader21.Close (); 
		reader21 = null;

		IDbCommand cmnd23 = dbconn.CreateCommand();
		cmnd23.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab04;
		IDataReader reader23 = cmnd23.ExecuteReader();
		while(reader23.Read())
		{
			Dados_Batalha._perso02_Hab04 = (int) reader23 ["Hab_Poder"];
			if (Dados_Batalha._perso02_Hab04 >= 30) {
				Dados_Batalha._perso02_Hab04 += Dados_Personagem_02._SkillPontosAdicionais ;

			}
			Dados_Batalha._perso02_Hab04_KI = (int)reader23 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso02_NomeHab04 = (string) reader23 ["Hab_Nome"];
		}
		reader23.Close (); 
		reader23 = null;



		// -------------TERCEIRO PERSONAGEM DA FILA------------------------------

		IDbCommand cmnd3a = dbconn.CreateCommand();
		// Third slot; same sequence and bonus rules as the first.
		cmnd3a.CommandText = "SELECT * FROM Personagem_equipeLuta3   WHERE Conta_Cod = @conta";
		ParametroConta (cmnd3a);
		IDataReader reader3a = cmnd3a.ExecuteReader();

		while(reader3a.Read())
		{
			Dados_Batalha._Perso03_Cod = (int) reader3a ["EquipeLuta_cod"];
			Dados_Batalha._Perso03_Nome = (string) reader3a ["EquipeLuta_nome"];
			Dados_Batalha._perso03_Ataque = (decimal) (long) reader3a ["EquipeLuta_ataque"];
			Dados_Batalha._perso03_Defesa = (decimal) (long) reader3a ["EquipeLuta_defesa"];
			Dados_Batalha._perso03_KI = (decimal) (long) reader3a ["EquipeLuta_ki"];
			Dados_Batalha._perso03_HP = (decimal) (long) reader3a ["EquipeLuta_hp"];
			Dados_Batalha._perso03_PoderLuta = (decimal) (long) reader3a ["EquipeLuta_poder_luta"];
			Dados_Personagem_03._SkillPontosAdicionais = (int) reader3a ["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 3" + Dados_Batalha._Perso03_Nome);
			Dados._perso3 = (int)reader3a ["Dragon_Cod"];


		}
		reader3a.Close (); 
		reader3a = null;

		IDbCommand cmnd3ab = dbconn.CreateCommand();
		cmnd3ab.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso3;


		IDataReader reader3ab = cmnd3ab.ExecuteReader();

		while(reader3ab.Read())
		{
			Dados_Batalha._perso03_Hab01 = (int)reader3ab ["Dragon_Hab1"];
			Dados_Batalha._perso03_Hab02 = (int)reader3ab ["Dragon_Hab2"];
			Dados_Batalha._perso03_Hab03 = (int)reader3ab ["Dragon_Hab3"];
			Dados_Batalha._perso03_Hab04 = (int)reader3ab ["Dragon_Hab4"];

			Dados_Batalha._perso03_Hab02_Cod = (int)reader3ab ["Dragon_Hab2"];
			Dados_Batalha._perso03_Hab03_Cod = (int)reader3ab ["Dragon_Hab3"];
			Dados_Batalha._perso03_Hab04_Cod = (int)reader3ab ["Dragon_Hab4"];
		}
		reader3ab.Close (); 
		reader3ab = null;

		IDbCommand cmnd3ac = dbconn.CreateCommand();
		cmnd3ac.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab01;
		IDataReader reader3ac = cmnd3ac.ExecuteReader();
		while(reader3ac.Read())
		{
			Dados_Batalha._perso03_Hab01 = (int) reader3ac ["Hab_Poder"];
			Dados_Batalha._perso03_Hab01 += Dados_Personagem_03._SkillPontosAdicionais/3;
		}
		reader3ac.Close (); 
		reader3ac = null;

		IDbCommand cmnd3ad = dbconn.CreateCommand();
		cmnd3ad.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab02;
		IDataReader reader3ad = cmnd3ad.ExecuteReader();
		while(reader3ad.Read())
		{
			Dados_Batalha._perso03_Hab02 = (int) reader3ad ["Hab_Poder"];
			if (Dados_Batalha._perso03_Hab02 >= 30) {
				Dados_Batalha._perso03_Hab02 += Dados_Personagem_03._SkillPontosAdicionais / 2;

			}
			Dados_Batalha._perso03_Hab02_KI = (int)reader3ad ["Hab_ConsumoKi"];
			Dados_Batalha._Perso03_NomeHab02 = (string) reader3ad ["Hab_Nome"];
		}
		reader3ad.Close (); 
		reader3ad = null;

		IDbCommand cmnd3ae = dbconn.CreateCommand();
		cmnd3ae.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab04;
		IDataReader reader3ae = cmnd3ae.ExecuteReader();
		while(reader3ae.Read())
		{
			Dados_Batalha._perso03_Hab04 = (int) reader3ae ["Hab_Poder"];
			if (Dados_Batalha._perso03_Hab04 >= 30) {
				Dados_Batalha._perso03_Hab04 += Dados_Personagem_03._SkillPontosAdicionais ;

			}
			Dados_Batalha._perso03_Hab04_KI = (int)reader3ae ["Hab_ConsumoKi"];
			Dados_Batalha._Perso03_NomeHab04 = (string) reader3ae ["Hab_Nome"];
		}
		reader3ae.Close (); 
		reader3ae = null;


		// -------------QUARTO PERSONAGEM DA FILA------------------------------

		IDbCommand cmnd4a = dbconn.CreateCommand();
		// Fourth slot; same sequence and bonus rules as the first.
		cmnd4a.CommandText = "SELECT * FROM Personagem_equipeLuta4   WHERE Conta_Cod = @conta";
		ParametroConta (cmnd4a);
		IDataReader reader4a = cmnd4a.ExecuteReader();

		while(reader4a.Read())
		{
			Dados_Batalha._Perso04_Cod = (int) reader4a ["EquipeLuta_cod"];
			Dados_Batalha._Perso04_Nome = (string) reader4a ["EquipeLuta_nome"];
			Dados_Batalha._perso04_Ataque = (decimal) (long) reader4a ["EquipeLuta_ataque"];
			Dados_Batalha._perso04_Defesa = (decimal) (long) reader4a ["EquipeLuta_defesa"];
			Dados_Batalha._perso04_KI = (decimal) (long) reader4a ["EquipeLuta_ki"];
			Dados_Batalha._perso04_HP = (decimal) (long) reader4a ["EquipeLuta_hp"];
			Dados_Batalha._perso04_PoderLuta = (decimal) (long) reader4a ["EquipeLuta_poder_luta"];
			Dados_Personagem_04._SkillPontosAdicionais = (int) reader4a ["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 4" + Dados_Batalha._Perso04_Nome);
			Dados._perso4 = (int)reader4a ["Dragon_Cod"];


		}
		reader4a.Close (); 
		reader4a = null;

		IDbCommand cmnd4ab = dbconn.CreateCommand();
		cmnd4ab.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso4;


		IDataReader reader4ab = cmnd4ab.ExecuteReader();

		while(reader4ab.Read())
		{
			Dados_Batalha._perso04_Hab01 = (int)reader4ab ["Dragon_Hab1"];
			Dados_Batalha._perso04_Hab02 = (int)reader4ab ["Dragon_Hab2"];
			Dados_Batalha._perso04_Hab03 = (int)reader4ab ["Dragon_Hab3"];
			Dados_Batalha._perso04_Hab04 = (int)reader4ab ["Dragon_Hab4"];

			Dados_Batalha._perso04_Hab02_Cod = (int)reader4ab ["Dragon_Hab2"];
			Dados_Batalha._perso04_Hab03_Cod = (int)reader4ab ["Dragon_Hab3"];
			Dados_Batalha._perso04_Hab04_Cod = (int)reader4ab ["Dragon_Hab4"];
		}
		reader4ab.Close (); 
		reader4ab = null;

		IDbCommand cmnd4ac = dbconn.CreateCommand();
		cmnd4ac.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab01;
		IDataReader reader4ac = cmnd4ac.ExecuteReader();
		while(reader4ac.Read())
		{
			Dados_Batalha._perso04_Hab01 = (int) reader4ac ["Hab_Poder"];
			Dados_Batalha._perso04_Hab01 += Dados_Personagem_04._SkillPontosAdicionais/3;
		}
		reader4ac.Close (); 
		reader4ac = null;

		IDbCommand cmnd4ad = dbconn.CreateCommand();
		cmnd4ad.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab02;
		IDataReader reader4ad = cmnd4ad.ExecuteReader();
		Debug.Log ("Vai entrar  Skill ");

		while(reader4ad.Read())
		{
			Debug.Log ("Entrou Skill " +Dados_Batalha._perso04_Hab02);
			Dados_Batalha._perso04_Hab02 = (int) reader4ad ["Hab_Poder"];
			if (Dados_Batalha._perso04_Hab02 >= 30) {
				Dados_Batalha._perso04_Hab02 += Dados_Personagem_04._SkillPontosAdicionais / 2;

			}
			Dados_Batalha._perso04_Hab02_KI = (int)reader4ad ["Hab_ConsumoKi"];
			Dados_Batalha._Perso04_NomeHab02 = (string) reader4ad ["Hab_Nome"];
			Debug.Log ("Poder Skill " +Dados_Batalha._perso04_Hab02);
		}
		reader4ad.Close (); 
		reader4ad = null;

		IDbCommand cmnd4ae = dbconn.CreateCommand();
		cmnd4ae.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab04;
		IDataReader reader4ae = cmnd4ae.ExecuteReader();
		while(reader4ae.Read())
		{
			Dados_Batalha._perso04_Hab04 = (int) reader4ae ["Hab_Poder"];
			if (Dados_Batalha._perso04_Hab04 >= 30) {
				Dados_Batalha._perso04_Hab04 += Dados_Personagem_04._SkillPontosAdicionais ;

			}
			Dados_Batalha._perso04_Hab04_KI = (int)reader4ae ["Hab_ConsumoKi"];
			Dados_Batalha._Perso04_NomeHab04 = (string) reader4ae ["Hab_Nome"];
		}
		reader4ae.Close (); 
		reader4ae = null;


		// -------------QUINTO PERSONAGEM DA FILA------------------------------

		IDbCommand cmnd5a = dbconn.CreateCommand();
		// Fifth slot; same sequence and bonus rules as the first.
		cmnd5a.CommandText = "SELECT * FROM Personagem_equipeLuta5   WHERE Conta_Cod = @conta";
		ParametroConta (cmnd5a);
		IDataReader reader5a = cmnd5a.ExecuteReader();

		while(reader5a.Read())
		{
			Dados_Batalha._Perso05_Cod = (int) reader5a ["EquipeLuta_cod"];
			Dados_Batalha._Perso05_Nome = (string) reader5a ["EquipeLuta_nome"];
			Dados_Batalha._perso05_Ataque = (decimal) (long) reader5a ["EquipeLuta_ataque"];
			Dados_Batalha._perso05_Defesa = (decimal) (long) reader5a ["EquipeLuta_defesa"];
			Dados_Batalha._perso05_KI = (decimal) (long) reader5a ["EquipeLuta_ki"];
			Dados_Batalha._perso05_HP = (decimal) (long) reader5a ["EquipeLuta_hp"];
			Dados_Batalha._perso05_PoderLuta = (decimal) (long) reader5a ["EquipeLuta_poder_luta"];
			Dados_Personagem_05._SkillPontosAdicionais = (int) reader5a ["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 5" + Dados_Batalha._Perso05_Nome);
			Dados._perso5 = (int)reader5a ["Dragon_Cod"];


		}
		reader5a.Close (); 
		reader5a = null;

		IDbCommand cmnd5ab = dbconn.CreateCommand();
		cmnd5ab.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso5;


		IDataReader reader5ab = cmnd5ab.ExecuteReader();

		while(reader5ab.Read())
		{
			Dados_Batalha._perso05_Hab01 = (int)reader5ab ["Dragon_Hab1"];
			Dados_Batalha._perso05_Hab02 = (int)reader5ab ["Dragon_Hab2"];
			Dados_Batalha._perso05_Hab03 = (int)reader5ab ["Dragon_Hab3"];
			Dados_Batalha._perso05_Hab04 = (int)reader5ab ["Dragon_Hab4"];

			Dados_Batalha._perso05_Hab02_Cod = (int)reader5ab ["Dragon_Hab2"];
			Dados_Batalha._perso05_Hab03_Cod = (int)reader5ab ["Dragon_Hab3"];
			Dados_Batalha._perso05_Hab04_Cod = (int)reader5ab ["Dragon_Hab4"];
		}
		reader5ab.Close (); 
		reader5ab = null;

		IDbCommand cmnd5ac = dbconn.CreateCommand();
		cmnd5ac.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab01;
		IDataReader reader5ac = cmnd5ac.ExecuteReader();
		while(reader5ac.Read())
		{
			Dados_Batalha._perso05_Hab01 = (int) reader5ac ["Hab_Poder"];
			Dados_Batalha._perso05_Hab01 += Dados_Personagem_05._SkillPontosAdicionais/3;
		}
		reader5ac.Close (); 
		reader5ac = null;

		IDbCommand cmnd5ad = dbconn.CreateCommand();
		cmnd5ad.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab02;
		IDataReader reader5ad = cmnd5ad.ExecuteReader();
		while(reader5ad.Read())
		{
			Dados_Batalha._perso05_Hab02 = (int) reader5ad ["Hab_Poder"];
			if (Dados_Batalha._perso05_Hab02 >= 30) {
				Dados_Batalha._perso05_Hab02 += Dados_Personagem_05._SkillPontosAdicionais / 2;

			}
			Dados_Batalha._perso05_Hab02_KI = (int)reader5ad ["Hab_ConsumoKi"];
			Dados_Batalha._Perso05_NomeHab02 = (string) reader5ad ["Hab_Nome"];
		}
		reader5ad.Close (); 
		reader5ad = null;

		IDbCommand cmnd5ae = dbconn.CreateCommand();
		cmnd5ae.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab04;
		IDataReader reader5ae = cmnd5ae.ExecuteReader();
		while(reader5ae.Read())
		{
			Dados_Batalha._perso05_Hab04 = (int) reader5ae ["Hab_Poder"];
			if (Dados_Batalha._perso05_Hab04 >= 30) {
				Dados_Batalha._perso05_Hab04 += Dados_Personagem_05._SkillPontosAdicionais ;

			}
			Dados_Batalha._perso05_Hab04_KI = (int)reader5ae ["Hab_ConsumoKi"];
			Dados_Batalha._Perso05_NomeHab04 = (string) reader5ae ["Hab_Nome"];
		}
		reader5ae.Close (); 
		reader5ae = null;



		// -------------SEXTO PERSONAGEM DA FILA------------------------------

		IDbCommand cmnd6a = dbconn.CreateCommand();
		// Sixth and last slot. Its attack, defence and HP join the enemy's summed stats further
		// down.
		cmnd6a.CommandText = "SELECT * FROM Personagem_equipeLuta6   WHERE Conta_Cod = @conta";
		ParametroConta (cmnd6a);
		IDataReader reader6a = cmnd6a.ExecuteReader();

		while(reader6a.Read())
		{
			Dados_Batalha._Perso06_Cod = (int) reader6a ["EquipeLuta_cod"];
			Dados_Batalha._Perso06_Nome = (string) reader6a ["EquipeLuta_nome"];
			Dados_Batalha._perso06_Ataque = (decimal) (long) reader6a ["EquipeLuta_ataque"];
			Dados_Batalha._perso06_Defesa = (decimal) (long) reader6a ["EquipeLuta_defesa"];
			Dados_Batalha._perso06_KI = (decimal) (long) reader6a ["EquipeLuta_ki"];
			Dados_Batalha._perso06_HP = (decimal) (long) reader6a ["EquipeLuta_hp"];
			Dados_Batalha._perso06_PoderLuta = (decimal) (long) reader6a ["EquipeLuta_poder_luta"];
			Dados_Personagem_06._SkillPontosAdicionais = (int) reader6a ["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 6" + Dados_Batalha._Perso06_Nome);
			Dados._perso6 = (int)reader6a ["Dragon_Cod"];


		}
		reader6a.Close (); 
		reader6a = null;

		IDbCommand cmnd6ab = dbconn.CreateCommand();
		cmnd6ab.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso6;


		IDataReader reader6ab = cmnd6ab.ExecuteReader();

		while(reader6ab.Read())
		{
			Dados_Batalha._perso06_Hab01 = (int)reader6ab ["Dragon_Hab1"];
			Dados_Batalha._perso06_Hab02 = (int)reader6ab ["Dragon_Hab2"];
			Dados_Batalha._perso06_Hab03 = (int)reader6ab ["Dragon_Hab3"];
			Dados_Batalha._perso06_Hab04 = (int)reader6ab ["Dragon_Hab4"];

			Dados_Batalha._perso06_Hab02_Cod = (int)reader6ab ["Dragon_Hab2"];
			Dados_Batalha._perso06_Hab03_Cod = (int)reader6ab ["Dragon_Hab3"];
			Dados_Batalha._perso06_Hab04_Cod = (int)reader6ab ["Dragon_Hab4"];
		}
		reader6ab.Close (); 
		reader6ab = null;

		IDbCommand cmnd6ac = dbconn.CreateCommand();
		cmnd6ac.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab01;
		IDataReader reader6ac = cmnd6ac.ExecuteReader();
		while(reader6ac.Read())
		{
			Dados_Batalha._perso06_Hab01 = (int) reader6ac ["Hab_Poder"];
			Dados_Batalha._perso06_Hab01 += Dados_Personagem_06._SkillPontosAdicionais/3;
		}
		reader6ac.Close (); 
		reader6ac = null;

		IDbCommand cmnd6ad = dbconn.CreateCommand();
		cmnd6ad.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab02;
		IDataReader reader6ad = cmnd6ad.ExecuteReader();
		while(reader6ad.Read())
		{
			Dados_Batalha._perso06_Hab02 = (int) reader6ad ["Hab_Poder"];
			if (Dados_Batalha._perso06_Hab02 >= 30) {
				Dados_Batalha._perso06_Hab02 += Dados_Personagem_06._SkillPontosAdicionais / 2;

			}
			Dados_Batalha._perso06_Hab02_KI = (int)reader6ad ["Hab_ConsumoKi"];
			Dados_Batalha._Perso06_NomeHab02 = (string) reader6ad ["Hab_Nome"];
		}
		reader6ad.Close (); 
		reader6ad = null;

		IDbCommand cmnd6ae = dbconn.CreateCommand();
		cmnd6ae.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab04;
		IDataReader reader6ae = cmnd6ae.ExecuteReader();
		while(reader6ae.Read())
		{
			Dados_Batalha._perso06_Hab04 = (int) reader6ae ["Hab_Poder"];
			if (Dados_Batalha._perso06_Hab04 >= 30) {
				Dados_Batalha._perso06_Hab04 += Dados_Personagem_06._SkillPontosAdicionais ;

			}
			Dados_Batalha._perso06_Hab04_KI = (int)reader6ae ["Hab_ConsumoKi"];
			Dados_Batalha._Perso06_NomeHab04 = (string) reader6ae ["Hab_Nome"];
		}
		reader6ae.Close (); 
		reader6ae = null;

		// Chooses enemy code 0. Any dificuldade other than 1 rolls 590 to 658, and 4 then forces
		// 152. With dificuldade 1, a tipoResultadoBattle of 9998 rolls 470 to 658. Any other value
		// keeps the code already in the array and sets the type to 9999.
		if (dificuldade != 1) {
			codInimigo [0] = UnityEngine.Random.Range (590, 659); 
			if (dificuldade == 4) {
				codInimigo [0] = 152;
			}
		}

		else
		{
			if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998) {
				codInimigo [0] = UnityEngine.Random.Range (470, 659); 
			} else {
				Escolha_Luta_Torneio.tipoResultadoBattle = 9999;
			}
			

			
		}



		IDbCommand cmnd7 = dbconn.CreateCommand();
		cmnd7.CommandText = "SELECT * FROM Inimigos   WHERE Inim_Cod = " + codInimigo[0];
		IDataReader reader7 = cmnd7.ExecuteReader();
		// Reset for every new battle, before any enemy data is read.
		Dados.contaChampa = 0;

		// The six slots are cleared first, so slots past codInimigo's length end up zero and do
		// not carry codes from the last battle.
		Dados_Batalha._Inimigo_Cod = 0;
		Dados_Batalha._Inimigo_Cod02 = 0;
		Dados_Batalha._Inimigo_Cod03 = 0;
		Dados_Batalha._Inimigo_Cod04 = 0;
		Dados_Batalha._Inimigo_Cod05 = 0;
		Dados_Batalha._Inimigo_Cod06 = 0;



		int qt = 0;
		// The array length, not the number of distinct codes, sets how many enemies start alive.
		// The infinity mode replaces this count further down.
		qt = codInimigo.Length;

		Inicio_Batalha.qtdeInimigosVivos = qt;
		if (qt == 1) {
			Dados_Batalha._Inimigo_Cod = codInimigo [0];
		} else if (qt == 2) {
			Dados_Batalha._Inimigo_Cod = codInimigo [0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo [1];
		} else if (qt == 3) {
			Dados_Batalha._Inimigo_Cod = codInimigo [0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo [1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo [2];
		} else if (qt == 4) {
			Dados_Batalha._Inimigo_Cod = codInimigo [0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo [1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo [2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo [3];
		} else if (qt == 5) {
			Dados_Batalha._Inimigo_Cod = codInimigo [0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo [1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo [2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo [3];
			Dados_Batalha._Inimigo_Cod05 = codInimigo [4];
		} else {
			Dados_Batalha._Inimigo_Cod = codInimigo [0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo [1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo [2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo [3];
			Dados_Batalha._Inimigo_Cod05 = codInimigo [4];
			Dados_Batalha._Inimigo_Cod06 = codInimigo [5];
		}

		while(reader7.Read())
		{
			// The stored Inim_Cod replaces slot 1 again, so it always matches the row that was
			// read.
			Dados_Batalha._Inimigo_Cod = (int) reader7 ["Inim_Cod"];
			Dados_Batalha._Inimigo_Nome = (string) reader7 ["Inim_Nome"];
			Dados_Batalha._Inimigo_Fala = (string) reader7 ["Inim_FotoCampo"];

			// The sums use the team stats read above, before the talent-tree boosts that are
			// applied further down, so talents raise the team but not the enemy. Example: attacks
			// summing to 1200 with dificuldade 2 give 2400.
			Dados_Batalha._Inimigo_Ataque = (Dados_Batalha._perso01_Ataque + Dados_Batalha._perso02_Ataque + Dados_Batalha._perso03_Ataque + Dados_Batalha._perso04_Ataque + Dados_Batalha._perso05_Ataque+ Dados_Batalha._perso06_Ataque) * dificuldade;
			Dados_Batalha._Inimigo_Defesa = (Dados_Batalha._perso01_Defesa + Dados_Batalha._perso02_Defesa + Dados_Batalha._perso03_Defesa + Dados_Batalha._perso04_Defesa + Dados_Batalha._perso05_Defesa+ Dados_Batalha._perso06_Defesa) * dificuldade;
			// Keeps the unmodified defence value after scaling, stored separately from
			// _Inimigo_Defesa.
			Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
			Dados_Batalha._Inimigo_HP = (Dados_Batalha._perso01_HP + Dados_Batalha._perso02_HP + Dados_Batalha._perso03_HP + Dados_Batalha._perso04_HP + Dados_Batalha._perso05_HP+ Dados_Batalha._perso06_HP) * dificuldade;
			// Example: HP 6000, attack 2400 and defence 1800 give 6000/2 + 2400 + 1800 = 7200.
			Dados_Batalha._Inimigo_PoderLuta = (Dados_Batalha._Inimigo_HP/2 + Dados_Batalha._Inimigo_Ataque + Dados_Batalha._Inimigo_Defesa);
			// Inim_Ki and Inim_CodEspecial are skill codes here. The Habilidades lookups after
			// this loop swap them for power values.
			Dados_Batalha._Inimigo_Hab01 = (int) reader7 ["Inim_Ki"];
			Dados_Batalha._Inimigo_Hab01_Cod = (int) reader7 ["Inim_Ki"];
			Dados_Batalha._Inimigo_Hab02 = (int) reader7 ["Inim_CodEspecial"];
			Dados_Batalha._Inimigo_Hab02_Cod = (int) reader7 ["Inim_CodEspecial"];
			Dados_Batalha._Inimigo_Tipo = (int) reader7 ["Tpinimigo_Cod"];
			ganhouBattleInfinity = false;
			// Infinity mode cuts the enemy after scaling and then recomputes its power. Example:
			// attack 2400, defence 1800 and HP 6000 become 1200, 900 and 1200, giving 600 + 1200 +
			// 900 = 2700.
			if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998) {
				Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque/2;
				Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa/2;
				Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP/5;
				Dados_Batalha._Inimigo_PoderLuta = (Dados_Batalha._Inimigo_HP/2 + Dados_Batalha._Inimigo_Ataque + Dados_Batalha._Inimigo_Defesa);
			}

			if (dificuldade == 1) {
				Dados_Batalha._Inimigo_DropPontosTreino = Dados._pontosConta;
				// Training points are the account points squared, computed in this field's own
				// type. Example: 100 account points give 10000, and the level drop is 100/4 = 25.
				Dados_Batalha._Inimigo_DropPontosTreino = Dados_Batalha._Inimigo_DropPontosTreino*Dados_Batalha._Inimigo_DropPontosTreino;
				Dados_Batalha._Inimigo_DropZenis = 0;


				Dados_Batalha._Inimigo_DropLevel = Dados._pontosConta / 4;

				Debug.Log("PPONTOS TREINO: "+ Dados_Batalha._Inimigo_DropPontosTreino);

				// Infinity mode with dificuldade 1 ignores the square. It uses 100000 for up to
				// 3000 account points, or 1000000000 above that. Level 500 is set and the live
				// count is raised to 400.
				if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998) {
					if (Dados._pontosConta <= 3000)
						Dados_Batalha._Inimigo_DropPontosTreino = 100000;
					else
						Dados_Batalha._Inimigo_DropPontosTreino = 1000000000;
					
					Dados_Batalha._Inimigo_DropZenis = 0;
					Dados_Batalha._Inimigo_DropLevel = 500;
					Inicio_Batalha.qtdeInimigosVivos = 400;
					Debug.Log("BATALHA INFINITA COMEÇOU!");
				}	
			}
			if (dificuldade == 5) {
				Dados_Batalha._Inimigo_DropPontosTreino = Dados._pontosConta;
				Dados_Batalha._Inimigo_DropPontosTreino = Dados_Batalha._Inimigo_DropPontosTreino*Dados_Batalha._Inimigo_DropPontosTreino;
				// The square plus a quarter of it. Example: 100 account points give 10000 + 2500 =
				// 12500.
				Dados_Batalha._Inimigo_DropPontosTreino = Dados_Batalha._Inimigo_DropPontosTreino + Dados_Batalha._Inimigo_DropPontosTreino/4;
				Dados_Batalha._Inimigo_DropZenis = 0;

				Dados_Batalha._Inimigo_DropLevel = Dados._pontosConta / 4;

				Debug.Log("PPONTOS TREINO: "+ Dados_Batalha._Inimigo_DropPontosTreino);
		
			}

			if (dificuldade == 2) {
				// The cast to long makes the product 64-bit before halving, so large point totals
				// do not wrap. Example: 100 points give 5000 and a level drop of 100/5 = 20.
				Dados_Batalha._Inimigo_DropPontosTreino = (long)Dados._pontosConta * Dados._pontosConta / 2;
				Dados_Batalha._Inimigo_DropZenis = 0;

				Dados_Batalha._Inimigo_DropLevel = Dados._pontosConta / 5;
			}

			if (dificuldade == 3) {
				Dados_Batalha._Inimigo_DropPontosTreino = Dados._pontosConta;
				Dados_Batalha._Inimigo_DropPontosTreino = Dados_Batalha._Inimigo_DropPontosTreino*Dados_Batalha._Inimigo_DropPontosTreino;
				// The square plus half of it. Example: 100 account points give 10000 + 5000 =
				// 15000, with a level drop of 25.
				Dados_Batalha._Inimigo_DropPontosTreino = Dados_Batalha._Inimigo_DropPontosTreino+Dados_Batalha._Inimigo_DropPontosTreino/2;
				Dados_Batalha._Inimigo_DropZenis = 0;

				Dados_Batalha._Inimigo_DropLevel = Dados._pontosConta / 4;

			}

			// The upper bound is excluded, so the item code is 40 to 46. The boss case below
			// replaces it.
			Dados_Batalha._Inimigo_DropItemCod = Random.Range(40,47);

			// The same column fills both fields. The card lookup below replaces only DropCardCod,
			// so CardCod keeps the table code.
			Dados_Batalha._Inimigo_DropCardCod = (int)reader7 ["Inim_CodItem3"];
			Dados_Batalha._Inimigo_CardCod = (int)reader7 ["Inim_CodItem3"];


			// This comes after the generic item roll so that the boss values take precedence. The
			// points are a long literal because they are far beyond the int range.
			if (dificuldade == 4) {
				
				Dados_Batalha._Inimigo_DropPontosTreino = 10000000000000L;
				Dados_Batalha._Inimigo_DropZenis = 0;
				Dados_Batalha._Inimigo_DropLevel = 9999999;
				Debug.Log("PPONTOS TREINO BOSS: "+ Dados_Batalha._Inimigo_DropPontosTreino);
				Dados_Batalha._Inimigo_DropItemCod = 10;
			}

			Debug.Log ("Inimigo "+Dados_Batalha._Inimigo_Nome);
		}
		reader7.Close ();
		reader7 = null;





		IDbCommand cmnd8 = dbconn.CreateCommand();
		// Resolves the enemy skill codes into powers. If no enemy row was read, the codes left
		// from an earlier battle are used.
		cmnd8.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab01;
		IDataReader reader8 = cmnd8.ExecuteReader();
		while(reader8.Read())
		{
			Dados_Batalha._Inimigo_Hab01 = (int) reader8 ["Hab_Poder"];

		}
		reader8.Close ();
		reader8 = null;

		IDbCommand cmnd9 = dbconn.CreateCommand();
		cmnd9.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab02;
		IDataReader reader9 = cmnd9.ExecuteReader();
		while(reader9.Read())
		{
			Dados_Batalha._Inimigo_Hab02 = (int) reader9 ["Hab_Poder"];
		}
		reader9.Close ();
		reader9 = null;





		IDbCommand cmnd13 = dbconn.CreateCommand();
		// Looks up the card by the code from Inim_CodItem3, before that field is replaced below.
		cmnd13.CommandText = "SELECT * FROM CardsLista   WHERE Card_Cod = " + Dados_Batalha._Inimigo_DropCardCod;
		IDataReader reader13 = cmnd13.ExecuteReader();
		while(reader13.Read())
		{
			string numberCartoon = (string) reader13 ["Card_Foto"];
			Debug.Log ("Numero do Card: "+numberCartoon);
			// Card_Foto must be at least 17 characters long. The four characters from index 13 are
			// parsed as the card number. TryParse leaves 0 in the field when those characters are
			// not a number.
			numberCartoon = numberCartoon.Substring (13,4);
			int.TryParse (numberCartoon, out Dados_Batalha._Inimigo_DropCardCod);
			Debug.Log ("Numero do Card: "+Dados_Batalha._Inimigo_DropCardCod);
			Dados_Batalha._Inimigo_DropCardNome = (string) reader13 ["Card_Nome"];

		}
		reader13.Close ();
		reader13 = null;

		// All database work ends here; the boosts and scene setup below use only in-memory values.
		SairDoServer ();


		int quantoHP = 0;
		int quantoKI = 0;
		int quantoATK = 0;
		int quantoDEF = 0;

		// Each talent level adds 10 percent to one stat, so level 3 gives 30.
		quantoHP = QtdeItemArvoreTalento.meuLvlHP * 10;
		quantoKI = QtdeItemArvoreTalento.meuLvlKI * 10;
		quantoATK = QtdeItemArvoreTalento.meuLvlATK * 10;
		quantoDEF = QtdeItemArvoreTalento.meuLvlDEF * 10;


		Debug.Log ("VALOR DO HP " + quantoHP);
		Debug.Log ("VALOR DO KI " + quantoKI);
		Debug.Log ("VALOR DO ATK " + quantoATK);
		Debug.Log ("VALOR DO DEF " + quantoDEF);


		// Example: attack 200 with a 30 percent boost becomes 200 + 6000/100 = 260. The other
		// stats and slots follow the same formula with their own percentage.
		Dados_Batalha._perso01_Ataque = Dados_Batalha._perso01_Ataque + ((Dados_Batalha._perso01_Ataque * quantoATK) / 100);
		Dados_Batalha._perso01_Defesa = Dados_Batalha._perso01_Defesa + ((Dados_Batalha._perso01_Defesa * quantoDEF) / 100);
		Dados_Batalha._perso01_KI = Dados_Batalha._perso01_KI + ((Dados_Batalha._perso01_KI * quantoKI) / 100);
		Dados_Batalha._perso01_HP = Dados_Batalha._perso01_HP + ((Dados_Batalha._perso01_HP * quantoHP) / 100);


		Debug.Log ("VALOR DO HP CALCULO FINAL " + Dados_Batalha._perso01_HP);

		Dados_Batalha._perso02_Ataque = Dados_Batalha._perso02_Ataque + ((Dados_Batalha._perso02_Ataque * quantoATK) / 100);
		Dados_Batalha._perso02_Defesa = Dados_Batalha._perso02_Defesa + ((Dados_Batalha._perso02_Defesa * quantoDEF) / 100);
		Dados_Batalha._perso02_KI = Dados_Batalha._perso02_KI + ((Dados_Batalha._perso02_KI * quantoKI) / 100);
		Dados_Batalha._perso02_HP = Dados_Batalha._perso02_HP + ((Dados_Batalha._perso02_HP * quantoHP) / 100);

		Dados_Batalha._perso03_Ataque = Dados_Batalha._perso03_Ataque + ((Dados_Batalha._perso03_Ataque * quantoATK) / 100);
		Dados_Batalha._perso03_Defesa = Dados_Batalha._perso03_Defesa + ((Dados_Batalha._perso03_Defesa * quantoDEF) / 100);
		Dados_Batalha._perso03_KI = Dados_Batalha._perso03_KI + ((Dados_Batalha._perso03_KI * quantoKI) / 100);
		Dados_Batalha._perso03_HP = Dados_Batalha._perso03_HP + ((Dados_Batalha._perso03_HP * quantoHP) / 100);

		Dados_Batalha._perso04_Ataque = Dados_Batalha._perso04_Ataque + ((Dados_Batalha._perso04_Ataque * quantoATK) / 100);
		Dados_Batalha._perso04_Defesa = Dados_Batalha._perso04_Defesa + ((Dados_Batalha._perso04_Defesa * quantoDEF) / 100);
		Dados_Batalha._perso04_KI = Dados_Batalha._perso04_KI + ((Dados_Batalha._perso04_KI * quantoKI) / 100);
		Dados_Batalha._perso04_HP = Dados_Batalha._perso04_HP + ((Dados_Batalha._perso04_HP * quantoHP) / 100);

		Dados_Batalha._perso05_Ataque = Dados_Batalha._perso05_Ataque + ((Dados_Batalha._perso05_Ataque * quantoATK) / 100);
		Dados_Batalha._perso05_Defesa = Dados_Batalha._perso05_Defesa + ((Dados_Batalha._perso05_Defesa * quantoDEF) / 100);
		Dados_Batalha._perso05_KI = Dados_Batalha._perso05_KI + ((Dados_Batalha._perso05_KI * quantoKI) / 100);
		Dados_Batalha._perso05_HP = Dados_Batalha._perso05_HP + ((Dados_Batalha._perso05_HP * quantoHP) / 100);

		Dados_Batalha._perso06_Ataque = Dados_Batalha._perso06_Ataque + ((Dados_Batalha._perso06_Ataque * quantoATK) / 100);
		Dados_Batalha._perso06_Defesa = Dados_Batalha._perso06_Defesa + ((Dados_Batalha._perso06_Defesa * quantoDEF) / 100);
		Dados_Batalha._perso06_KI = Dados_Batalha._perso06_KI + ((Dados_Batalha._perso06_KI * quantoKI) / 100);
		Dados_Batalha._perso06_HP = Dados_Batalha._perso06_HP + ((Dados_Batalha._perso06_HP * quantoHP) / 100);
		//CHAMAR BATALHA
		Selecao.linkMapa = nomeMapa;
		Inicio_Batalha._imagemFundoBatalha = nomeFundoBatalha;
		// Cleared before the new battle scene loads.
		Inicio_Batalha.autorizaContinue = false;
		// Scene loading runs as a coroutine on this MonoBehaviour, so Perso returns before the
		// battle scene opens.
		StartCoroutine (StartLevel ());


		}


	/// <summary>
	/// Loads "Tela_Batalha" in single mode and holds its activation. It shows the first child of
	/// "LOADING", waits at least one second, then polls each frame until progress reaches 0.7
	/// before letting the scene activate.
	/// </summary>
	IEnumerator StartLevel()
	{
		Debug.Log ("Entrou");
		AsyncOperation asyncOP = new AsyncOperation ();
		asyncOP = SceneManager.LoadSceneAsync ("Tela_Batalha", LoadSceneMode.Single);
		asyncOP.allowSceneActivation = false;
		GameObject.Find ("LOADING").transform.GetChild (0).gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);
		// While activation is held, Unity reports progress only up to 0.9, so the loop's 0.7
		// threshold is reachable before activation is allowed.
		while (asyncOP.progress < 0.7f) {
			yield return new WaitForEndOfFrame ();
		}

		asyncOP.allowSceneActivation = true;
	}




	/// <summary>
	/// Ends the shared connection. The methods that do not call ConectarAoServer need Awake or
	/// another method to open it again before they run.
	/// </summary>
	void SairDoServer()
	{
		// clean up
		((System.IDisposable)dbconn).Dispose();
		dbconn.Close ();

		Debug.Log ("ConexãoFechada");
	}
}
