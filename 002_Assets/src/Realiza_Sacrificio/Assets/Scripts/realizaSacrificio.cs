/*
 * Applies a sacrifice to one of six team slots kept in a local SQLite database: it reads the
 * chosen slot's row, scales down the bonus totals collected in the static fields of Sacrificio,
 * adds them to that slot's stats, recomputes a combat-power value and deletes the reserve
 * characters listed in Value. The database file is copied from the application package into
 * persistent storage when it is missing or empty, and each public entry point opens a fresh
 * connection in dbconn that chamarTroca or SairDoServer then closes. executar runs the sacrifice
 * for free, while executarSkill first reads the account's ZSilver balance and subtracts 10000 from
 * it. The static posicaoPerso selects the slot and verificaEspecial decides whether skill points
 * are cut. Both must be set by other code before either entry point is called.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Data;
using Mono.Data.SqliteClient;
using System.IO;
using UnityEngine.SocialPlatforms;

/// <summary>
/// chamarTroca reads the static fields without ever assigning them. The caller must therefore set
/// posicaoPerso and verificaEspecial before executar or executarSkill runs.
/// </summary>
public class realizaSacrificio : MonoBehaviour {
	//Escolha do personagem 1, 2, 3, 4, 5 ou 6
	public static int posicaoPerso;
	public static int codReserva;
	public static string nomeButton;

	string _linhaDeConexao;

	/// <summary>
	/// Each ConectarAoServer call replaces this with a newly opened connection, and SairDoServer
	/// disposes whichever one it currently holds. Every query and update in the class runs through
	/// it.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;

	/// <summary>
	/// When false, chamarTroca cuts the carried-over skill points to 30 percent, truncated. When
	/// true, they are added in full.
	/// </summary>
	public static bool verificaEspecial;

	Sprite imagem1;

	int codigoFinal;

	/// <summary>
	/// Opens a connection as soon as the component wakes, which also makes sure the database file
	/// exists in persistent storage before any button handler runs.
	/// </summary>
	void Awake(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
	}
	/// <summary>
	/// Stays empty until GenerateConnectionString fills it, which is why ConectarAoServer always
	/// calls that method first.
	/// </summary>
	private string _stringDeConexao = String.Empty;

	private void ConectarAoServer() {
		GenerateConnectionString("dbworldNovo.db");
		// The local variable of the same name only copies the field that was filled in just above.
		var _stringDeConexao = this._stringDeConexao;
		// The string has the form "URI=file:<persistent path>/dbworldNovo.db", and the connection
		// must be open before chamarTroca or the ZSilver methods create commands on it.
		dbconn = new SqliteConnection(_stringDeConexao);
		dbconn.Open();
	}

	/// <summary>
	/// Builds the connection string for a database file kept under Application.persistentDataPath.
	/// When that file is absent or zero bytes long, the method first copies it out of the
	/// application archive. For DatabaseName "dbworldNovo.db" the file path is persistentDataPath +
	/// "/dbworldNovo.db", and the result stored in _stringDeConexao is "URI=file:" followed by that
	/// path.
	/// </summary>
	public void GenerateConnectionString(string DatabaseName)
	{
		string filepath = Application.persistentDataPath + "/" + DatabaseName;

		//se não encontrar o arquivo na plataforma android ira copiar e criar
		if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
		{
			// The jar:file URL with "!/" reads an entry inside the application archive.
			WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  // this is the path to your StreamingAssets in android
			// Spins on the calling thread until the read completes, so the frame does not advance
			// during the copy.
			while (!loadDb.isDone) { }
			// then save to Application.persistentDataPath
			File.WriteAllBytes(filepath, loadDb.bytes);
		}

		string fileUri = filepath;
		// Only the field is updated. A caller still has to pass this string to a connection, as
		// ConectarAoServer does.
		_stringDeConexao = "URI=file:" + fileUri;
	}
	/// <summary>
	/// Opens a connection and runs the sacrifice, which closes the connection on every path. After
	/// that it bumps the "questSacrificio" counter in PlayerPrefs only when Quests.tipoQuest equals
	/// 996.
	/// </summary>
	public void executar(){
		ConectarAoServer ();
		chamarTroca ();
		// The counter is raised after chamarTroca returns, including when its update failed and it
		// returned early.
		if (Quests.tipoQuest == 996) {
			PlayerPrefs.SetInt("questSacrificio", PlayerPrefs.GetInt("questSacrificio")+1);
		}
	}
	/// <summary>
	/// Paid variant of executar. It loads the balance, and with at least 10000 ZSilver it subtracts
	/// that amount and then runs the sacrifice. Otherwise it only writes a message to child 5 of
	/// the object tagged pnlConfirmaTroca. For example, a balance of 12000 ends at 2000 and the
	/// sacrifice runs, while a balance of 9999 shows only the message.
	/// </summary>
	public void executarSkill(){
		carregarZSilver ();
		// The comparison uses the value just loaded into Dados._ZSilver. Because diminuirZSilver
		// runs before chamarTroca, a failure inside chamarTroca leaves the 10000 already deducted.
		if (Dados._ZSilver >= 10000) {
			diminuirZSilver ();
			// diminuirZSilver closed its connection, so a new one is opened here before
			// chamarTroca creates commands on dbconn.
			ConectarAoServer ();
			chamarTroca ();
		} else {
			GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = "Não possui 10.000 ZSilvers";
		}
	}
	/// <summary>
	/// Reads Conta_ZSilver for the account Dados._id into the static Dados._ZSilver, then closes
	/// the connection. If no row matches, Dados._ZSilver keeps whatever value it had before the
	/// call.
	/// </summary>
	public void carregarZSilver(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		IDbCommand cmnd_read = dbconn.CreateCommand();
		cmnd_read.CommandText = "SELECT * FROM Conta where Conta_Cod = @id";
		adicionarParametro (cmnd_read, "@id", Dados._id);
		// Only the account code is passed as a bound parameter, matched to "@id" by
		// adicionarParametro.
		IDataReader reader = cmnd_read.ExecuteReader();
		int cont = 0;
		// If several rows match, the last one read decides the balance.
		while (reader.Read())
		{
			Dados._ZSilver = (int)reader ["Conta_ZSilver"];
		}
		reader.Close();
		reader = null;
		SairDoServer();
	}
	/// <summary>
	/// Subtracts 10000 inside the UPDATE expression itself, so the database computes the new
	/// balance from its stored value rather than from Dados._ZSilver. Exceptions are written to the
	/// log and not rethrown, so executarSkill continues to chamarTroca either way.
	/// </summary>
	public void diminuirZSilver(){
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();
		try{
			// The amount is concatenated into the SQL text as a literal. With 10000 the statement
			// reads "Conta_ZSilver = Conta_ZSilver - 10000".
			int valor = 10000;
			IDbCommand cmnd = dbconn.CreateCommand();
			cmnd.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver - " + valor + " where Conta_Cod = @id";
			adicionarParametro (cmnd, "@id", Dados._id);
			cmnd.ExecuteNonQuery();
			SairDoServer();
		}catch(Exception e){
			Debug.Log (e);
		}

	}

	/// <summary>
	/// Ends the current connection. dbconn cannot run commands again until ConectarAoServer assigns
	/// a new open one.
	/// </summary>
	void SairDoServer(){
		dbconn.Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechado");
	}

	private void adicionarParametro(IDbCommand cmnd, string nome, object valor){
		IDbDataParameter parametro = cmnd.CreateParameter ();
		parametro.ParameterName = nome;
		parametro.Value = valor;
		cmnd.Parameters.Add (parametro);
	}

	/// <summary>
	/// Expects dbconn to be open and closes it before returning, either through the catch blocks or
	/// the final SairDoServer. The six branches run the same steps and differ only in the table
	/// suffix 1 to 6, the Dados._persoN and Dados_Personagem_0N fields, and two details. Slot 1
	/// keeps a fixed 70 percent of the totals while slots 2 to 6 draw random percentages, and only
	/// slot 6 updates the sacrifice counter and achievement.
	/// </summary>
	public void chamarTroca(){
		// A decimal holds the combat power. It is filled from long arithmetic in each branch and
		// then concatenated into the UPDATE.
		decimal poderLuta = 0;
		Debug.Log ("Entrou");
		if (posicaoPerso == 1) {
			//Verificar qual personagem pertence ao slot1
			IDbCommand cmnd_read = dbconn.CreateCommand ();
			// Selects the slot-1 row for the account. With several rows the last one read wins,
			// and with none the Dados_Personagem_01 fields keep their previous values and still
			// feed the power formula below.
			cmnd_read.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = @id";
			adicionarParametro (cmnd_read, "@id", Dados._id);
			IDataReader reader = cmnd_read.ExecuteReader ();
			while (reader.Read ()) {
				Debug.Log (Dados._id);
				Dados._perso1 = (int)reader ["Dragon_Cod"];
				//Verificar o cód de percon nos Personagens Owned para pegar o seu cod
				Dados_Personagem_01._persoAtaque = (long)reader ["EquipeLuta_ataque"];
				Dados_Personagem_01._persoDefesa = (long)reader ["EquipeLuta_defesa"];
				Dados_Personagem_01._persoHP = (long)reader ["EquipeLuta_hp"];
				// A missing column or a value that is not an int falls into the catch and sets the
				// field to 0 instead of aborting the sacrifice.
				try{ Dados_Personagem_01._SkillPontosAdicionais = (int)reader ["EquipeLuta_PontosAdicionais"]; }catch{ Dados_Personagem_01._SkillPontosAdicionais = 0; }

			}
			//Encerramento da conexao 
			reader.Close ();
			reader = null;
			Debug.Log ("Personagem 01: " + Dados_Personagem_01._Perso_Cod);
			//Definir o caracter a ser tranferido
			int transferir = UnityEngine.Random.Range (70, 81);
			// Slot 1 keeps a fixed 70 percent of each total, and the long cast truncates the
			// result. For example, 1234 becomes (long)863.8, which is 863.
			Sacrificio.totalAtaque = (long)(Sacrificio.totalAtaque * 0.7);
			Sacrificio.totalDefesa = (long)(Sacrificio.totalDefesa * 0.7);
			Sacrificio.totalKI = (long)(Sacrificio.totalKI * 0.7);
			Sacrificio.totalHP = (long)(Sacrificio.totalHP * 0.7);
			Sacrificio.totalPontos = (long)(Sacrificio.totalPontos * 0.7);

			if (verificaEspecial == false) {
				// With 17 accumulated points, (int)(17 * 0.3) = (int)5.1 = 5 points are carried
				// over.
				Sacrificio.pontosSkill = (int)(Sacrificio.pontosSkill * 0.3);
			} else {
			}
			// Uses the stat values read above plus the scaled totals, computed in long arithmetic
			// so the HP share is already cut by integer division. For example, HP 1000 + 203 gives
			// 1203 / 5 = 240, defense 300 + 70 gives 370, and attack 500 + 140 gives 640, for a
			// total of 1250.
			poderLuta = (Dados_Personagem_01._persoHP + Sacrificio.totalHP) / 5 + (Dados_Personagem_01._persoDefesa+ Sacrificio.totalDefesa) + (Dados_Personagem_01._persoAtaque + Sacrificio.totalAtaque);
			poderLuta = Math.Truncate (poderLuta);
			try{
				Debug.Log ("QUANTOS SKILL ADD " + Sacrificio.pontosSkill);
				IDbCommand cmnd = dbconn.CreateCommand ();
				// Adds each total to the stored column and overwrites poder_luta with the absolute
				// value computed above. The statement applies to every slot-1 row with this
				// Conta_Cod. Only the account code is a bound parameter, and the numbers are
				// written into the SQL text.
				cmnd.CommandText = "update Personagem_equipeluta1 set EquipeLuta_ataque = EquipeLuta_ataque +  " + Sacrificio.totalAtaque + 
					", EquipeLuta_defesa = EquipeLuta_defesa +  " + Sacrificio.totalDefesa + 
					", EquipeLuta_ki = EquipeLuta_ki +  " + Sacrificio.totalKI + 
					", EquipeLuta_hp = EquipeLuta_hp +  " + Sacrificio.totalHP +
					", EquipeLuta_pontos = EquipeLuta_pontos + " + Sacrificio.totalPontos + 
					", EquipeLuta_poder_luta = " + poderLuta +
					", EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + Sacrificio.pontosSkill +
					" where Conta_Cod = @id";
				adicionarParametro (cmnd, "@id", Dados._id);
				cmnd.ExecuteNonQuery ();
			}catch(Exception e){
				Debug.Log ("Erro 2");
				// On failure the exception text replaces the message in child 5 of
				// pnlConfirmaTroca and the method returns. The Sacrificio totals keep their scaled
				// values, and no reserve character is deleted.
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString();
				SairDoServer();
				return;
			}
			//Zerar o pacote
			Sacrificio.totalAtaque = 0;
			Sacrificio.totalDefesa = 0;
			Sacrificio.totalKI = 0;
			Sacrificio.totalHP = 0;
			Sacrificio.totalPontos = 0;
			Sacrificio.pontosSkill = 0;
			//Excluir os Personagens          
			IDbCommand cmnd2 = dbconn.CreateCommand();
			Debug.Log ("Deletando os Reservas");
			try{
				// Deletes the Personagem_equipe row for each of the first contadorPerso entries of
				// Value.codPersoSacrficar and zeroes each entry once it is done. An exception
				// stops the loop and is only logged, so later entries keep their codes even though
				// the count is reset below.
				for(int i = 0; i < Value.contadorPerso; i++){
					// Without this clear, the second iteration would carry two "@cod" parameters,
					// because adicionarParametro appends rather than replaces.
					cmnd2.Parameters.Clear();
					cmnd2.CommandText = "Delete from Personagem_equipe  where Equipe_cod = @cod";
					adicionarParametro (cmnd2, "@cod", Value.codPersoSacrficar[i]);
					cmnd2.ExecuteNonQuery();
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
					Value.codPersoSacrficar[i] = 0;
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
				}
			}catch(Exception e){
				Debug.Log ("ERRO: " + e.ToString());
			}
			//Resetando a contagem
			Value.contadorPerso = 0;
			// Hides child 0 of "Testando" and shows child 0 of "GameController" and "Finaliza",
			// which puts the result panel on screen.
			GameObject.Find ("Testando").transform.GetChild (0).gameObject.SetActive (false);
			GameObject.Find ("GameController").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.Find ("Finaliza").transform.GetChild (0).gameObject.SetActive (true);
			// Child 2 of the object tagged finalizaSacrificio receives the message with the name
			// held in Dados_Personagem_01._Perso_Nome.
			GameObject.FindGameObjectWithTag ("finalizaSacrificio").transform.GetChild (2).GetComponent<Text> ().text = "Os Personagens foram sacrificados e " 
				+ Dados_Personagem_01._Perso_Nome + " ficou mais forte!";
		}
		//Encerramento do Personagem 01
		if (posicaoPerso == 2) {
			//Verificar qual personagem pertence ao slot
			IDbCommand cmnd_read = dbconn.CreateCommand ();
			// Slot 2 follows the slot-1 steps against Personagem_equipeLuta2 and the
			// Dados_Personagem_02 fields.
			cmnd_read.CommandText = "SELECT * FROM Personagem_equipeLuta2   WHERE Conta_Cod = @id";
			adicionarParametro (cmnd_read, "@id", Dados._id);
			IDataReader reader = cmnd_read.ExecuteReader ();
			while (reader.Read ()) {
				Debug.Log (Dados._id);
				Dados._perso2 = (int)reader ["Dragon_Cod"];
				//Verificar o cód de percon nos Personagens Owned para pegar o seu cod
				Dados_Personagem_02._persoAtaque = (long)reader ["EquipeLuta_ataque"];
				Dados_Personagem_02._persoDefesa = (long)reader ["EquipeLuta_defesa"];
				Dados_Personagem_02._persoHP = (long)reader ["EquipeLuta_hp"];
				// A missing column or a non-int value falls back to 0, as in slot 1.
				try{ Dados_Personagem_02._SkillPontosAdicionais = (int)reader ["EquipeLuta_PontosAdicionais"]; }catch{ Dados_Personagem_02._SkillPontosAdicionais = 0; }
			}
			//Encerramento da conexao 
			reader.Close ();
			reader = null;
			Debug.Log ("Personagem 02: " + Dados_Personagem_02._Perso_Cod);
			//Definir o caracter a ser tranferido
			int transferir = UnityEngine.Random.Range (70, 81);
			// The value is multiplied before the division, so the result is truncated only once.
			// For example, 999 * 73 = 72927, and 72927 / 100 = 729.
			Sacrificio.totalAtaque = Sacrificio.totalAtaque * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalDefesa = Sacrificio.totalDefesa * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalKI = Sacrificio.totalKI * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalHP = Sacrificio.totalHP * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalPontos = Sacrificio.totalPontos * transferir / 100;

			if (verificaEspecial == false) {
				// Applies the same 30 percent cut on skill points as slot 1 whenever
				// verificaEspecial is false.
				Sacrificio.pontosSkill = (int)(Sacrificio.pontosSkill * 0.3);
			} else {
			}
			// Uses the same formula as slot 1: HP divided by 5, plus defense, plus attack, after
			// the totals are added.
			poderLuta = (Dados_Personagem_02._persoHP+ Sacrificio.totalHP) / 5 + (Dados_Personagem_02._persoDefesa+ Sacrificio.totalDefesa) + (Dados_Personagem_02._persoAtaque + Sacrificio.totalAtaque);
			poderLuta = Math.Truncate (poderLuta);
			try{
				IDbCommand cmnd = dbconn.CreateCommand ();
				cmnd.CommandText = "update Personagem_equipeluta2 set EquipeLuta_ataque = EquipeLuta_ataque +  " + Sacrificio.totalAtaque + 
					", EquipeLuta_defesa = EquipeLuta_defesa +  " + Sacrificio.totalDefesa + 
					", EquipeLuta_ki = EquipeLuta_ki +  " + Sacrificio.totalKI + 
					", EquipeLuta_hp = EquipeLuta_hp + " + Sacrificio.totalHP +
					", EquipeLuta_pontos = EquipeLuta_pontos + " + Sacrificio.totalPontos + 
					", EquipeLuta_poder_luta = " + poderLuta +
					", EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + Sacrificio.pontosSkill +
					" where Conta_Cod = @id";
				adicionarParametro (cmnd, "@id", Dados._id);
				cmnd.ExecuteNonQuery ();
			}catch(Exception e){
				Debug.Log ("Erro 2");
				// A failed update shows the error, closes the connection and leaves the scaled
				// totals and the reserve list untouched.
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString();
				SairDoServer();
				return;
			}
			//Zerar o pacote
			Sacrificio.totalAtaque = 0;
			Sacrificio.totalDefesa = 0;
			Sacrificio.totalKI = 0;
			Sacrificio.totalHP = 0;
			Sacrificio.totalPontos = 0;
			Sacrificio.pontosSkill = 0;
			//Excluir os Personagens
			IDbCommand cmnd2 = dbconn.CreateCommand();
			Debug.Log ("Deletando os Reservas");
			try{
				for(int i = 0; i < Value.contadorPerso; i++){
					// The parameter list is cleared for each delete so only one "@cod" is bound
					// per call.
					cmnd2.Parameters.Clear();
					cmnd2.CommandText = "Delete from Personagem_equipe  where Equipe_cod = @cod";
					adicionarParametro (cmnd2, "@cod", Value.codPersoSacrficar[i]);
					cmnd2.ExecuteNonQuery();
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
					Value.codPersoSacrficar[i] = 0;
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
				}
			}catch(Exception e){
				Debug.Log ("ERRO: " + e.ToString());
			}
			//Resetando a contagem
			Value.contadorPerso = 0;
			GameObject.Find ("Testando").transform.GetChild (0).gameObject.SetActive (false);
			GameObject.Find ("GameController").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.Find ("Finaliza").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag ("finalizaSacrificio").transform.GetChild (2).GetComponent<Text> ().text = "Os Personagens foram sacrificados e " 
				+ Dados_Personagem_02._Perso_Nome + " ficou mais forte!";
		}
		//Encerramento do Personagem 02
		//Personagem 03
		if (posicaoPerso == 3) {
			//Verificar qual personagem pertence ao slot
			IDbCommand cmnd_read = dbconn.CreateCommand ();
			// Slot 3 repeats the pattern against Personagem_equipeLuta3 and the
			// Dados_Personagem_03 fields.
			cmnd_read.CommandText = "SELECT * FROM Personagem_equipeLuta3   WHERE Conta_Cod = @id";
			adicionarParametro (cmnd_read, "@id", Dados._id);
			IDataReader reader = cmnd_read.ExecuteReader ();
			while (reader.Read ()) {
				Debug.Log (Dados._id);
				Dados._perso3 = (int)reader ["Dragon_Cod"];
				//Verificar o cód de percon nos Personagens Owned para pegar o seu cod
				Dados_Personagem_03._persoAtaque = (long)reader ["EquipeLuta_ataque"];
				Dados_Personagem_03._persoDefesa = (long)reader ["EquipeLuta_defesa"];
				Dados_Personagem_03._persoHP = (long)reader ["EquipeLuta_hp"];
				try{ Dados_Personagem_03._SkillPontosAdicionais = (int)reader ["EquipeLuta_PontosAdicionais"]; }catch{ Dados_Personagem_03._SkillPontosAdicionais = 0; }
			}
			//Encerramento da conexao 
			reader.Close ();
			reader = null;
			Debug.Log ("Personagem 03: " + Dados_Personagem_03._Perso_Cod);
			//Definir o caracter a ser tranferido
			int transferir = UnityEngine.Random.Range (70, 81);
			// Each stat gets a fresh percentage from 70 to 80, so two stats of equal size can end
			// up with different carried-over values.
			Sacrificio.totalAtaque = Sacrificio.totalAtaque * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalDefesa = Sacrificio.totalDefesa * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalKI = Sacrificio.totalKI * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalHP = Sacrificio.totalHP * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalPontos = Sacrificio.totalPontos * transferir / 100;

			if (verificaEspecial == false) {
				Sacrificio.pontosSkill = (int)(Sacrificio.pontosSkill * 0.3);
			} else {
			}
			// The combat power is recomputed from the values just read plus the scaled totals and
			// is stored as an absolute value, not added.
			poderLuta = (Dados_Personagem_03._persoHP + Sacrificio.totalHP) / 5 + (Dados_Personagem_03._persoDefesa + Sacrificio.totalDefesa) + (Dados_Personagem_03._persoAtaque + Sacrificio.totalAtaque);
			poderLuta = Math.Truncate (poderLuta);
			try{
				IDbCommand cmnd = dbconn.CreateCommand ();
				cmnd.CommandText = "update Personagem_equipeluta3 set EquipeLuta_ataque = EquipeLuta_ataque +  " + Sacrificio.totalAtaque + 
					", EquipeLuta_defesa = EquipeLuta_defesa +  " + Sacrificio.totalDefesa + 
					", EquipeLuta_ki = EquipeLuta_ki +  " + Sacrificio.totalKI + 
					", EquipeLuta_hp = EquipeLuta_hp +  " + Sacrificio.totalHP +
					", EquipeLuta_pontos = EquipeLuta_pontos + " + Sacrificio.totalPontos + 
					", EquipeLuta_poder_luta = " + poderLuta +
					", EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + Sacrificio.pontosSkill +
					" where Conta_Cod = @id";
				adicionarParametro (cmnd, "@id", Dados._id);
				cmnd.ExecuteNonQuery ();
			}catch(Exception e){
				Debug.Log ("Erro 2");
				// The error text is shown in child 5 of pnlConfirmaTroca before the early return.
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString();
				SairDoServer();
				return;
			}
			//Zerar o pacote
			Sacrificio.totalAtaque = 0;
			Sacrificio.totalDefesa = 0;
			Sacrificio.totalKI = 0;
			Sacrificio.totalHP = 0;
			Sacrificio.totalPontos = 0;
			Sacrificio.pontosSkill = 0;
			//Excluir os Personagens
			IDbCommand cmnd2 = dbconn.CreateCommand();
			Debug.Log ("Deletando os Reservas");
			try{
				// Only the first contadorPerso entries are read, so the array has to hold at least
				// that many codes.
				for(int i = 0; i < Value.contadorPerso; i++){
					cmnd2.Parameters.Clear();
					cmnd2.CommandText = "Delete from Personagem_equipe  where Equipe_cod = @cod";
					adicionarParametro (cmnd2, "@cod", Value.codPersoSacrficar[i]);
					cmnd2.ExecuteNonQuery();
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
					Value.codPersoSacrficar[i] = 0;
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
				}
			}catch(Exception e){
				Debug.Log ("ERRO: " + e.ToString());
			}
			//Resetando a contagem
			Value.contadorPerso = 0;
			GameObject.Find ("Testando").transform.GetChild (0).gameObject.SetActive (false);
			GameObject.Find ("GameController").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.Find ("Finaliza").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag ("finalizaSacrificio").transform.GetChild (2).GetComponent<Text> ().text = "Os Personagens foram sacrificados e " 
				+ Dados_Personagem_03._Perso_Nome + " ficou mais forte!";
		}
		//Encerramento do Personagem 03
		//Personagem 04
		if (posicaoPerso == 4) {
			//Verificar qual personagem pertence ao slot
			IDbCommand cmnd_read = dbconn.CreateCommand ();
			// Slot 4 repeats the pattern against Personagem_equipeLuta4 and the
			// Dados_Personagem_04 fields.
			cmnd_read.CommandText = "SELECT * FROM Personagem_equipeLuta4   WHERE Conta_Cod = @id";
			adicionarParametro (cmnd_read, "@id", Dados._id);
			IDataReader reader = cmnd_read.ExecuteReader ();
			while (reader.Read ()) {
				Debug.Log (Dados._id);
				Dados._perso4 = (int)reader ["Dragon_Cod"];
				//Verificar o cód de percon nos Personagens Owned para pegar o seu cod
				Dados_Personagem_04._persoAtaque = (long)reader ["EquipeLuta_ataque"];
				Dados_Personagem_04._persoDefesa = (long)reader ["EquipeLuta_defesa"];
				Dados_Personagem_04._persoHP = (long)reader ["EquipeLuta_hp"];
				try{ Dados_Personagem_04._SkillPontosAdicionais = (int)reader ["EquipeLuta_PontosAdicionais"]; }catch{ Dados_Personagem_04._SkillPontosAdicionais = 0; }
			}
			//Encerramento da conexao 
			reader.Close ();
			reader = null;
			Debug.Log ("Personagem 04: " + Dados_Personagem_04._Perso_Cod);
			//Definir o caracter a ser tranferido
			int transferir = UnityEngine.Random.Range (70, 81);
			// The same random 70 to 80 percent is applied to each stat separately, with integer
			// truncation.
			Sacrificio.totalAtaque = Sacrificio.totalAtaque * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalDefesa = Sacrificio.totalDefesa * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalKI = Sacrificio.totalKI * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalHP = Sacrificio.totalHP * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalPontos = Sacrificio.totalPontos * transferir / 100;

			if (verificaEspecial == false) {
				Sacrificio.pontosSkill = (int)(Sacrificio.pontosSkill * 0.3);
			} else {
			}
			// The combat power uses slot 4's stored HP, defense and attack plus the scaled totals.
			poderLuta = (Dados_Personagem_04._persoHP + Sacrificio.totalHP) / 5 + (Dados_Personagem_04._persoDefesa + Sacrificio.totalDefesa) + (Dados_Personagem_04._persoAtaque + Sacrificio.totalAtaque);
			poderLuta = Math.Truncate (poderLuta);
			try{
				IDbCommand cmnd = dbconn.CreateCommand ();
				cmnd.CommandText = "update Personagem_equipeluta4 set EquipeLuta_ataque = EquipeLuta_ataque +  " + Sacrificio.totalAtaque + 
					", EquipeLuta_defesa = EquipeLuta_defesa +  " + Sacrificio.totalDefesa + 
					", EquipeLuta_ki = EquipeLuta_ki +  " + Sacrificio.totalKI + 
					", EquipeLuta_hp = EquipeLuta_hp +  " + Sacrificio.totalHP +
					", EquipeLuta_pontos = EquipeLuta_pontos + " + Sacrificio.totalPontos + 
					", EquipeLuta_poder_luta = " + poderLuta +
					", EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + Sacrificio.pontosSkill +
					" where Conta_Cod = @id";
				adicionarParametro (cmnd, "@id", Dados._id);
				cmnd.ExecuteNonQuery ();
			}catch(Exception e){
				Debug.Log ("Erro 2");
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString();
				SairDoServer();
				return;
			}
			//Zerar o pacote
			Sacrificio.totalAtaque = 0;
			Sacrificio.totalDefesa = 0;
			Sacrificio.totalKI = 0;
			Sacrificio.totalHP = 0;
			Sacrificio.totalPontos = 0;
			// All six totals and pontosSkill return to zero only on this success path.
			Sacrificio.pontosSkill = 0;
			//Excluir os Personagens
			IDbCommand cmnd2 = dbconn.CreateCommand();
			Debug.Log ("Deletando os Reservas");
			try{
				for(int i = 0; i < Value.contadorPerso; i++){
					cmnd2.Parameters.Clear();
					cmnd2.CommandText = "Delete from Personagem_equipe  where Equipe_cod = @cod";
					// Each code in the array is bound as "@cod" and removed from Personagem_equipe
					// before being zeroed.
					adicionarParametro (cmnd2, "@cod", Value.codPersoSacrficar[i]);
					cmnd2.ExecuteNonQuery();
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
					Value.codPersoSacrficar[i] = 0;
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
				}
			}catch(Exception e){
				Debug.Log ("ERRO: " + e.ToString());
			}
			//Resetando a contagem
			Value.contadorPerso = 0;
			GameObject.Find ("Testando").transform.GetChild (0).gameObject.SetActive (false);
			GameObject.Find ("GameController").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.Find ("Finaliza").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag ("finalizaSacrificio").transform.GetChild (2).GetComponent<Text> ().text = "Os Personagens foram sacrificados e " 
				+ Dados_Personagem_04._Perso_Nome + " ficou mais forte!";
		}
		//Encerramento do Personagem 04
		//Personagem 05
		if (posicaoPerso == 5) {
			//Verificar qual personagem pertence ao slot
			IDbCommand cmnd_read = dbconn.CreateCommand ();
			// Slot 5 repeats the pattern against Personagem_equipeLuta5 and the
			// Dados_Personagem_05 fields.
			cmnd_read.CommandText = "SELECT * FROM Personagem_equipeLuta5   WHERE Conta_Cod = @id";
			adicionarParametro (cmnd_read, "@id", Dados._id);
			IDataReader reader = cmnd_read.ExecuteReader ();
			while (reader.Read ()) {
				Debug.Log (Dados._id);
				Dados._perso5 = (int)reader ["Dragon_Cod"];
				//Verificar o cód de percon nos Personagens Owned para pegar o seu cod
				Dados_Personagem_05._persoAtaque = (long)reader ["EquipeLuta_ataque"];
				Dados_Personagem_05._persoDefesa = (long)reader ["EquipeLuta_defesa"];
				Dados_Personagem_05._persoHP = (long)reader ["EquipeLuta_hp"];
				try{ Dados_Personagem_05._SkillPontosAdicionais = (int)reader ["EquipeLuta_PontosAdicionais"]; }catch{ Dados_Personagem_05._SkillPontosAdicionais = 0; }
			}
			//Encerramento da conexao 
			reader.Close ();
			reader = null;
			Debug.Log ("Personagem 05: " + Dados_Personagem_05._Perso_Cod);
			//Definir o caracter a ser tranferido
			int transferir = UnityEngine.Random.Range (70, 81);
			// A new percentage from 70 to 80 is drawn for each stat.
			Sacrificio.totalAtaque = Sacrificio.totalAtaque * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalDefesa = Sacrificio.totalDefesa * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalKI = Sacrificio.totalKI * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalHP = Sacrificio.totalHP * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalPontos = Sacrificio.totalPontos * transferir / 100;

			if (verificaEspecial == false) {
				Sacrificio.pontosSkill = (int)(Sacrificio.pontosSkill * 0.3);
			} else {
			}
			// The HP share is divided by 5 in long arithmetic before defense and attack are added.
			poderLuta = (Dados_Personagem_05._persoHP + Sacrificio.totalHP) / 5 + (Dados_Personagem_05._persoDefesa + Sacrificio.totalDefesa) + (Dados_Personagem_05._persoAtaque + Sacrificio.totalAtaque);
			poderLuta = Math.Truncate (poderLuta);
			try{
				IDbCommand cmnd = dbconn.CreateCommand ();
				cmnd.CommandText = "update Personagem_equipeluta5 set EquipeLuta_ataque = EquipeLuta_ataque +  " + Sacrificio.totalAtaque + 
					", EquipeLuta_defesa = EquipeLuta_defesa +  " + Sacrificio.totalDefesa + 
					", EquipeLuta_ki = EquipeLuta_ki +  " + Sacrificio.totalKI + 
					", EquipeLuta_hp = EquipeLuta_hp +  " + Sacrificio.totalHP +
					", EquipeLuta_pontos = EquipeLuta_pontos + " + Sacrificio.totalPontos + 
					", EquipeLuta_poder_luta = " + poderLuta +
					", EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + Sacrificio.pontosSkill +
					" where Conta_Cod = @id";
				adicionarParametro (cmnd, "@id", Dados._id);
				cmnd.ExecuteNonQuery ();
			}catch(Exception e){
				Debug.Log ("Erro 2");
				// On failure, the panel text shows the full exception and the connection is closed
				// before returning.
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString();
				SairDoServer();
				return;
			}
			//Zerar o pacote
			Sacrificio.totalAtaque = 0;
			Sacrificio.totalDefesa = 0;
			Sacrificio.totalKI = 0;
			Sacrificio.totalHP = 0;
			Sacrificio.totalPontos = 0;
			Sacrificio.pontosSkill = 0;
			//Excluir os Personagens
			IDbCommand cmnd2 = dbconn.CreateCommand();
			Debug.Log ("Deletando os Reservas");
			try{
				for(int i = 0; i < Value.contadorPerso; i++){
					cmnd2.Parameters.Clear();
					cmnd2.CommandText = "Delete from Personagem_equipe  where Equipe_cod = @cod";
					adicionarParametro (cmnd2, "@cod", Value.codPersoSacrficar[i]);
					cmnd2.ExecuteNonQuery();
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
					Value.codPersoSacrficar[i] = 0;
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
				}
			}catch(Exception e){
				Debug.Log ("ERRO: " + e.ToString());
			}
			//Resetando a contagem
			Value.contadorPerso = 0;
			GameObject.Find ("Testando").transform.GetChild (0).gameObject.SetActive (false);
			GameObject.Find ("GameController").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.Find ("Finaliza").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag ("finalizaSacrificio").transform.GetChild (2).GetComponent<Text> ().text = "Os Personagens foram sacrificados e " 
				+ Dados_Personagem_05._Perso_Nome + " ficou mais forte!";
		}
		//Encerramento do Personagem 05
		//Personagem 06
		if (posicaoPerso == 6) {
			//Verificar qual personagem pertence ao slot
			IDbCommand cmnd_read = dbconn.CreateCommand ();
			// Slot 6 repeats the pattern against Personagem_equipeLuta6 and the
			// Dados_Personagem_06 fields, then updates the sacrifice counter.
			cmnd_read.CommandText = "SELECT * FROM Personagem_equipeLuta6   WHERE Conta_Cod = @id";
			adicionarParametro (cmnd_read, "@id", Dados._id);
			IDataReader reader = cmnd_read.ExecuteReader ();
			while (reader.Read ()) {
				Debug.Log (Dados._id);
				Dados._perso6 = (int)reader ["Dragon_Cod"];
				//Verificar o cód de percon nos Personagens Owned para pegar o seu cod
				Dados_Personagem_06._persoAtaque = (long)reader ["EquipeLuta_ataque"];
				Dados_Personagem_06._persoDefesa = (long)reader ["EquipeLuta_defesa"];
				Dados_Personagem_06._persoHP = (long)reader ["EquipeLuta_hp"];
				try{ Dados_Personagem_06._SkillPontosAdicionais = (int)reader ["EquipeLuta_PontosAdicionais"]; }catch{ Dados_Personagem_06._SkillPontosAdicionais = 0; }
			}
			//Encerramento da conexao 
			reader.Close ();
			reader = null;
			Debug.Log ("Personagem 06: " + Dados_Personagem_06._Perso_Cod);
			//Definir o caracter a ser tranferido
			int transferir = UnityEngine.Random.Range (70, 81);
			// Each stat gets its own random 70 to 80 percent, for example 2000 * 80 / 100 = 1600.
			Sacrificio.totalAtaque = Sacrificio.totalAtaque * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalDefesa = Sacrificio.totalDefesa * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalKI = Sacrificio.totalKI * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalHP = Sacrificio.totalHP * transferir / 100;
			transferir = UnityEngine.Random.Range (70, 81);
			Sacrificio.totalPontos = Sacrificio.totalPontos * transferir / 100;
			if (verificaEspecial == false) {
				Sacrificio.pontosSkill = (int)(Sacrificio.pontosSkill * 0.3);
			} else {
			}
			// Combat power is HP divided by 5, plus defense, plus attack, all taken after the
			// totals are added.
			poderLuta = (Dados_Personagem_06._persoHP + Sacrificio.totalHP) / 5 + (Dados_Personagem_06._persoDefesa + Sacrificio.totalDefesa) + (Dados_Personagem_06._persoAtaque + Sacrificio.totalAtaque);
			poderLuta = Math.Truncate (poderLuta);
			try{
				IDbCommand cmnd = dbconn.CreateCommand ();
				cmnd.CommandText = "update Personagem_equipeluta6 set EquipeLuta_ataque = EquipeLuta_ataque +  " + Sacrificio.totalAtaque + 
					", EquipeLuta_defesa = EquipeLuta_defesa +  " + Sacrificio.totalDefesa + 
					", EquipeLuta_ki = EquipeLuta_ki +  " + Sacrificio.totalKI + 
					", EquipeLuta_hp = EquipeLuta_hp +  " + Sacrificio.totalHP +
					", EquipeLuta_pontos = EquipeLuta_pontos + " + Sacrificio.totalPontos + 
					", EquipeLuta_poder_luta = " + poderLuta +
					", EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + Sacrificio.pontosSkill +
					" where Conta_Cod = @id";
				adicionarParametro (cmnd, "@id", Dados._id);
				cmnd.ExecuteNonQuery ();
			}catch(Exception e){
				Debug.Log ("Erro 2");
				// A failure here returns before the sacrifice counter below is raised, so only
				// successful slot-6 updates count.
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString();
				SairDoServer();
				return;
			}
			//Zerar o pacote
			Sacrificio.totalAtaque = 0;
			Sacrificio.totalDefesa = 0;
			Sacrificio.totalKI = 0;
			Sacrificio.totalHP = 0;
			Sacrificio.totalPontos = 0;
			Sacrificio.pontosSkill = 0;
			//Excluir os Personagens
			IDbCommand cmnd2 = dbconn.CreateCommand();
			Debug.Log ("Deletando os Reservas");
			try{
				for(int i = 0; i < Value.contadorPerso; i++){
					cmnd2.Parameters.Clear();
					cmnd2.CommandText = "Delete from Personagem_equipe  where Equipe_cod = @cod";
					adicionarParametro (cmnd2, "@cod", Value.codPersoSacrficar[i]);
					cmnd2.ExecuteNonQuery();
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
					Value.codPersoSacrficar[i] = 0;
					Debug.Log("Equipe_cod = " + Value.codPersoSacrficar[i]);
				}
			}catch(Exception e){
				Debug.Log ("ERRO: " + e.ToString());
			}

			// PlayerPrefs - Sacrifício
			PlayerPrefs.SetInt("qtdeSacrificio", PlayerPrefs.GetInt("qtdeSacrificio")+1);
			int qtdeSacrificio = PlayerPrefs.GetInt("qtdeSacrificio");

			//código para desbloquear advenceiment
			if (qtdeSacrificio >= 50 && Social.localUser.authenticated == true) {
				// Once the count reaches 50, every later slot-6 sacrifice by an authenticated
				// local user reports the achievement at 100 percent through the Social API. The
				// callback ignores whether the report succeeded.
				Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool sucesso) => {

				});
			}

			//Resetando a contagem
			Value.contadorPerso = 0;

			// Switches to the same result panels as the other slots, with the name from
			// Dados_Personagem_06.
			GameObject.Find ("Testando").transform.GetChild (0).gameObject.SetActive (false);
			GameObject.Find ("GameController").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.Find ("Finaliza").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindGameObjectWithTag ("finalizaSacrificio").transform.GetChild (2).GetComponent<Text> ().text = "Os Personagens foram sacrificados e " 
				+ Dados_Personagem_06._Perso_Nome + " ficou mais forte!";
		}
		//Encerramento do Personagem 06
		SairDoServer();
	}
}
