/*
 * Swaps a reserve character with one of six active team slots, both in a local SQLite database and
 * on screen. Awake builds the connection string, copying the packaged database into persistent
 * storage when needed, and opens a connection; executar opens a fresh one and runs chamarTroca.
 * chamarTroca reads the reserve row chosen by the static codReserva into instance fields. For the
 * slot given by posicaoPerso, it writes those values into that slot's fight table and writes the
 * slot's current values, held in the static Dados_Personagem_0N classes and Dados, back into the
 * reserve row. It then exchanges the character codes in Dados, refreshes the slot and reserve
 * button sprites and texts, hides the confirm panels, reloads the scene and closes the connection.
 * The statics posicaoPerso, codReserva and nomeButton are not assigned in this class and must hold
 * their values before executar is called.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.IO;
using System.Data;


public class realizaTroca : MonoBehaviour {
	/// <summary>
	/// Holds the Mono Sqlite connection string in the form URI=file:&lt;path&gt;, built by
	/// GenerateConnectionString; it is empty until that method has run.
	/// </summary>
	string _stringDeConexao = string.Empty;
	/// <summary>
	/// Active slot to swap, expected 1 to 6. Any other value matches no branch in chamarTroca, so
	/// the reserve row is read but nothing is written and the connection is simply closed.
	/// </summary>
	public static int posicaoPerso;
	/// <summary>
	/// Equipe_cod of the reserve row in Personagem_equipe that chamarTroca reads; it is
	/// concatenated into the SELECT as a bare number.
	/// </summary>
	public static int codReserva;
	/// <summary>
	/// Scratch sprite reused by every Resources.Load in chamarTroca; it only carries a sprite from
	/// the load to the component it is assigned to.
	/// </summary>
	Sprite imagem1;
	/// <summary>
	/// Name of the reserve grid button GameObject looked up with GameObject.Find; its child 0 and
	/// child 1 Text components receive the outgoing character's code and name.
	/// </summary>
	public static string nomeButton;
	string _linhaDeConexao;
	/// <summary>
	/// Connection shared by every method; each ConectarAoServer call assigns a newly opened
	/// connection here and SairDoServer releases it.
	/// </summary>
	IDbConnection dbconn;
	IDbCommand _comando;

	/// <summary>
	/// Copy of the reserve row filled by chamarTroca; these fields feed the UPDATE of the chosen
	/// Personagem_equipeluta table. If the SELECT finds no row they keep earlier values, which on a
	/// fresh component are zero and null.
	/// </summary>
	int Equipe_cod;
	string Equipe_nome;
	long Equipe_ataque;
	long Equipe_defesa;
	long Equipe_ki;
	long Equipe_hp;
	long Equipe_poder_luta;
	int Equipe_resets;
	long Equipe_level;
	long Equipe_pontos;
	
	int Equipe_vitoria_qtde;
	int Equipe_derrota_qtde;
	int Equipe_medalha_ouro;
	int Equipe_medalha_prata;
	int Equipe_medalha_bronze;
	/// <summary>
	/// Character code of the reserve row; it becomes the new Dados._persoN for the slot and selects
	/// the rank and face sprites shown for it.
	/// </summary>
	int Dragon_Cod;
	/// <summary>
	/// Filled leniently: it falls back to 0 whenever the column cannot be read as an int.
	/// </summary>
	int Equipe_PontosAdicionais;
	/// <summary>
	/// Character code the slot held before the swap, saved before Dados._persoN is overwritten so
	/// the reserve button can still show it.
	/// </summary>
	int codigoFinal;
	/// <summary>
	/// Runs when the component loads, so a connection is already open before any UI call reaches
	/// chamarTroca.
	/// </summary>
	void Awake () {
		
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer ();
	 }
	/// <summary>
	/// Rebuilds the connection string, which also seeds the database file if it is missing, then
	/// opens a new SqliteConnection and stores it in dbconn for the other methods.
	/// </summary>
	void ConectarAoServer ()
	
		{
		GenerateConnectionString("dbworldNovo.db");
	
			string conn = _stringDeConexao;
			
			// The cast lets the rest of the class work only through the System.Data interfaces.
			dbconn = (IDbConnection) new SqliteConnection (conn);
			dbconn.Open (); 
		
		}

	/// <summary>
	/// Resolves the database under Application.persistentDataPath, which is writable at run time,
	/// seeds it from the app package when it is absent or empty, and stores the resulting
	/// connection string.
	/// </summary>
	public void GenerateConnectionString (string DatabaseName){

		string filePath = Application.persistentDataPath + "/" + DatabaseName;


		// A zero-length file counts as missing, so an empty file left on disk is replaced with the
		// packaged copy instead of being opened as an empty database.
		if (!File.Exists(filePath) || new FileInfo(filePath).Length == 0){
			// Copy the database from the packaged assets into the data storage folder
			WWW wwwfile = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			while (wwwfile.isDone == false) {};
			File.WriteAllBytes (filePath, wwwfile.bytes);
		}
		
		string conn = filePath;
		{
			// Example: with DatabaseName dbworldNovo.db the string becomes
			// URI=file:<persistentDataPath>/dbworldNovo.db.
			_stringDeConexao = "URI=file:" + conn;
		}
	}		

	/// <summary>
	/// Prepares a value for use inside a single-quoted SQL literal: null becomes an empty string
	/// and every single quote is doubled, so it's becomes it''s and the quote cannot end the
	/// literal early.
	/// </summary>
	static string textoSql (object valor){
		return valor == null ? string.Empty : valor.ToString ().Replace ("'", "''");
	}

	/// <summary>
	/// Entry point for the UI: opens a fresh connection first because chamarTroca closes the
	/// connection when it finishes.
	/// </summary>
	public void executar (){
		ConectarAoServer (); chamarTroca();
	}
	/// <summary>
	/// Releases dbconn; because chamarTroca calls this last, another swap needs ConectarAoServer to
	/// run again first, which executar does.
	/// </summary>
	void SairDoServer()
	{
		dbconn.Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechado");
	}
	/// <summary>
	/// Performs the swap in three stages: read the reserve row, write both database rows for the
	/// chosen slot, then update the static state and UI and reload the scene. The order matters
	/// because the reserve-row UPDATE and the reserve button texts need the slot's code and name
	/// from before they are replaced by the reserve's.
	/// </summary>
	public void chamarTroca(){

		IDbCommand cmnd_read = dbconn.CreateCommand();
		// codReserva is appended as a number; for example 8 produces WHERE Equipe_cod =8.
		cmnd_read.CommandText = "SELECT * from Personagem_equipe WHERE Equipe_cod ="+ codReserva;
		IDataReader reader = cmnd_read.ExecuteReader();
		Debug.Log("AQUI FOI");
		// Each matching row overwrites the fields, so with several matches the last one wins; with
		// none, the body never runs and the fields keep their earlier values.
		while (reader.Read()) {
			try {
				// Each cast unboxes the reader value, so the provider must return exactly an Int32
				// for int fields and an Int64 for long fields; a type mismatch or a NULL column
				// throws and lands in the outer catch.
				Equipe_cod = (int) reader["Equipe_cod"];
				Debug.Log("AQUI FOI1");
				Equipe_nome = (string) reader["Equipe_nome"];
				Debug.Log("AQUI FOI2");
				Equipe_ataque = (long) reader["Equipe_ataque"];
				Debug.Log("AQUI FOI3");
				Equipe_defesa = (long) reader["Equipe_defesa"];
				Debug.Log("AQUI FOI4");
				Equipe_ki = (long) reader["Equipe_ki"];
				Debug.Log("AQUI FOI5");
				Equipe_hp = (long) reader["Equipe_hp"];
				Debug.Log("AQUI FOI6");
				Equipe_poder_luta = (long) reader["Equipe_poder_luta"];
				Debug.Log("AQUI FOI7");
				Equipe_resets = (int) reader["Equipe_resets"];
				Debug.Log("AQUI FOI8");
				// Read as a boxed int and widened into the long field.
				Equipe_level = (int) reader["Equipe_level"];
				Debug.Log("AQUI FOI9");
				Equipe_pontos = (long) reader["Equipe_pontos"];
				Debug.Log("AQUI FOI0");
				Equipe_vitoria_qtde = (int) reader["Equipe_vitoria_qtde"];
				Debug.Log("AQUI FOI11");
				Equipe_derrota_qtde = (int) reader["Equipe_derrota_qtde"];
				Debug.Log("AQUI FOI12");
				Equipe_medalha_ouro = (int) reader["Equipe_medalha_ouro"];
				Debug.Log("AQUI FOI13");
				Equipe_medalha_prata = (int) reader["Equipe_medalha_prata"];
				Debug.Log("AQUI FOI14");
				Equipe_medalha_bronze = (int) reader["Equipe_medalha_bronze"];
				Debug.Log("AQUI FOI15");
				Dragon_Cod = (int) reader["Dragon_Cod"];
				try {
					// Any failure reading this column, such as a missing column or a value that is
					// not a boxed int, leaves the rest of the row intact and sets the field to 0.
					Equipe_PontosAdicionais = (int) reader ["Equipe_PontosAdicionais"];
				} catch {
					Equipe_PontosAdicionais = 0;
				}
			} catch (Exception e) { 
				Debug.Log ("Erro 1" + e);
				// Shows the exception text in child 5 of the confirm panel, then closes the reader
				// and returns, so no UPDATE, code swap or scene reload happens for a row that
				// failed to read.
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
				reader.Close ();
				return;
			}

		}
		
		reader.Close ();
		reader = null;
		
		Debug.Log ("Atualizando Principal");
		// At most one of the six branches runs, since each tests the same unchanged posicaoPerso;
		// the branches differ only in the numbered tables, static classes and object names they
		// use.
		if (posicaoPerso == 1) {
			try {
				// Whatever special form the slot had is reset to 0 when the reserve character
				// takes the slot.
				int Equipe_FormaEspecial = 0;
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// Writes the reserve character into slot 1's fight row, matched by the slot's
				// current _Perso_Cod. Strings pass through textoSql, while numbers are
				// concatenated in their ToString form.
				cmnd_up.CommandText = "update Personagem_equipeluta1 set EquipeLuta_ataque = " + Equipe_ataque + ", EquipeLuta_nome = '" + textoSql (Equipe_nome) + "', EquipeLuta_defesa = " + Equipe_defesa + ", EquipeLuta_ki = " + Equipe_ki + ", EquipeLuta_hp = " + Equipe_hp + ", EquipeLuta_level = " + Equipe_level + ", EquipeLuta_resets = " + Equipe_resets + ", EquipeLuta_pontos = " + Equipe_pontos + ", EquipeLuta_vitoria_qtde = " + Equipe_vitoria_qtde + ", EquipeLuta_derrota_qtde = " + Equipe_derrota_qtde + ", EquipeLuta_medalha_ouro = " + Equipe_medalha_ouro + ", EquipeLuta_medalha_prata = " + Equipe_medalha_prata + ", EquipeLuta_medalha_bronze = " + Equipe_medalha_bronze + ", EquipeLuta_FormaEspecial = " + Equipe_FormaEspecial + ", Dragon_Cod = " + Dragon_Cod + ", EquipeLuta_PontosAdicionais = " + Equipe_PontosAdicionais + ", EquipeLuta_poder_luta = " + Equipe_poder_luta + " where EquipeLuta_cod = '" + textoSql (Dados_Personagem_01._Perso_Cod) + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception e) {
				// A failure here is only reported in child 5 of the confirm panel; the method
				// carries on, so the reserve row, the in-memory swap and the reload still happen.
				Debug.Log ("Erro 2");
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
			}
			Debug.Log ("Atualizar o Reserva! " + Equipe_cod);
			try {
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// Writes the outgoing slot-1 character into the reserve row, matched by the
				// Equipe_cod read above; Dados._perso1 still holds the outgoing code at this
				// point, so it is stored as Dragon_Cod.
				cmnd_up.CommandText = "update Personagem_equipe set Equipe_ataque = " + Dados_Personagem_01._persoAtaque + ", Equipe_nome = '" + textoSql (Dados_Personagem_01._Perso_Nome) + "', Equipe_defesa = " + Dados_Personagem_01._persoDefesa + ", Equipe_ki = " + Dados_Personagem_01._persoKI + ", Equipe_hp = " + Dados_Personagem_01._persoHP + ", Equipe_level = " + Dados_Personagem_01._level + ", Equipe_resets = " + Dados_Personagem_01._resets + ", Equipe_pontos = " + Dados_Personagem_01._persoPontos + ", Equipe_vitoria_qtde = " + Dados_Personagem_01._vitoria_qtde + ", Equipe_derrota_qtde = " + Dados_Personagem_01._derrota_qtde + ", Equipe_medalha_ouro = " + Dados_Personagem_01._medalha_ouro + ", Equipe_medalha_prata = " + Dados_Personagem_01._medalha_prata + ", Equipe_medalha_bronze = " + Dados_Personagem_01._medalha_bronze + ", Dragon_Cod = " + Dados._perso1 + ", Equipe_PontosAdicionais = " + Dados_Personagem_01._SkillPontosAdicionais + ", Equipe_poder_luta = " + Dados_Personagem_01._persoPoderLuta + " where Equipe_cod = '" + Equipe_cod + "'";
				cmnd_up.ExecuteNonQuery ();
				// Runs only if the reserve UPDATE succeeded, and only the slot 1 branch does it:
				// slot 1's in-memory silver medal count becomes 0.
				Dados_Personagem_01._medalha_prata = 0;
			} catch (Exception e) {
				Debug.Log ("Erro: " + e.ToString ());
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
			}

			// Activated before the lookups below; GameObject.Find skips inactive objects, so
			// anything under this object would otherwise not be found.
			GameObject.Find ("MeusPerso").transform.GetChild (0).gameObject.SetActive (true);
			//Colocar no Grid de Personagens
			codigoFinal = Dados._perso1;
			Debug.Log ("Codigo Reserva " + codigoFinal);
			// codigoFinal captured the old code on the line above before this overwrite. Example:
			// a slot holding 15 swapped with a reserve holding 40 leaves codigoFinal at 15 and
			// Dados._perso1 at 40.
			Dados._perso1 = Dragon_Cod;
		

			//rank01 e face_001
			GameObject btperso1 = GameObject.Find ("btPerso01");
			// These objects and the reserve button are found by name; if one is absent, Find
			// returns null and the later GetComponent call on it throws.
			GameObject rank1 = GameObject.Find ("Radidade01");
			GameObject face1 = GameObject.Find ("Face_001");

			// nomeButton selects the reserve grid button that will show the outgoing character.
			GameObject Reserva = GameObject.Find (nomeButton);

			IDbCommand cmnd_read1 = dbconn.CreateCommand ();
			// Looks up the incoming character's rank in Dragon_List by its new code.
			cmnd_read1.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso1;
			IDataReader reader1 = cmnd_read1.ExecuteReader ();
			int rank = 0;
			// With no matching Dragon_List row the rank sprites stay as they were; rank is only
			// used inside this loop.
			while (reader1.Read ()) {
				rank = (int)reader1 ["Rank_Cod"];

				
				// Pads the rank to three digits: 3 loads Icone_Rank_003 and Letra_Rank_003, 12
				// loads Icone_Rank_012 and Letra_Rank_012. The icon goes to Face_001 and the
				// letter to Radidade01.
				if (rank <= 9) { 
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_00" + rank);
					face1.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_00" + rank);
				} else {
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_0" + rank);
					face1.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_0" + rank);
				}
				rank1.GetComponent<Image> ().sprite = imagem1;

			}
			reader1.Close ();
			reader1 = null;

			//position
			
			if (Dados._perso1 < 10) {
				// Character codes are padded to four digits for the FaceGrande sprite names: 7
				// gives Grande_Personagem_0007, 42 gives 0042, 315 gives 0315 (the third branch
				// only sees 100 and up, since smaller codes matched earlier), and 1200 is used as
				// it is.
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (Dados._perso1));
			} else if (Dados._perso1 > 9 && Dados._perso1 < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (Dados._perso1));
			} else if (Dados._perso1 > 90 && Dados._perso1 < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (Dados._perso1));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (Dados._perso1));
			}
			
			// The slot button now shows the incoming reserve character.
			btperso1.GetComponent<Button> ().image.sprite = imagem1;

			// Same four-digit padding for the outgoing code, whose sprite goes on the reserve
			// button.
			if (codigoFinal < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (codigoFinal));
			} else if (codigoFinal > 9 && codigoFinal < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (codigoFinal));
			} else if (codigoFinal > 90 && codigoFinal < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (codigoFinal));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (codigoFinal));
			}
			Reserva.GetComponent<Button> ().image.sprite = imagem1;
			// Child 0 of the reserve button holds the code text; with codigoFinal 15 it reads 15.
			Reserva.transform.GetChild (0).GetComponent<Text> ().text = codigoFinal.ToString ();
			Debug.Log ("Codgo Reserva Colocando: " + Reserva.transform.GetChild (0).GetComponent<Text> ().text);
			//Nome

			Reserva.transform.GetChild (1).GetComponent<Text> ().text = Dados_Personagem_01._Perso_Nome.ToString ();

			Debug.Log("Nome Reserva Colocando: " + Reserva.transform.GetChild(1).GetComponent<Text>().text);
			
			// The reserve button's name text was filled from _Perso_Nome just above, before this
			// line replaces it with the incoming name; reversing the two steps would put the new
			// name in both places.
			Dados_Personagem_01._Perso_Nome = Equipe_nome;
			Debug.Log ("Cod1: " + Dados_Personagem_01._Perso_Cod);
			
			Debug.Log ("Cod2: " + Equipe_cod);
			// FindGameObjectWithTag only returns active objects, so the confirm panel and both
			// info panels must be active here for each to be hidden before the reload.
			GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoReserva").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoInfo").SetActive (false);
			// Reloads the current scene so the screens are built again from the updated database
			// and statics; this call does not stop the method, which continues past the branch to
			// SairDoServer.
			Application.LoadLevel (Application.loadedLevel);
		}
		if (posicaoPerso == 2) {
			try {
				int Equipe_FormaEspecial = 0;
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// Slot 2 runs the same exchange as slot 1, using Personagem_equipeluta2 matched by
				// Dados_Personagem_02._Perso_Cod.
				cmnd_up.CommandText = "update Personagem_equipeluta2 set EquipeLuta_ataque = " + Equipe_ataque + ", EquipeLuta_nome = '" + textoSql (Equipe_nome) + "', EquipeLuta_defesa = " + Equipe_defesa + ", EquipeLuta_ki = " + Equipe_ki + ", EquipeLuta_hp = " + Equipe_hp + ", EquipeLuta_level = " + Equipe_level + ", EquipeLuta_resets = " + Equipe_resets + ", EquipeLuta_pontos = " + Equipe_pontos + ", EquipeLuta_vitoria_qtde = " + Equipe_vitoria_qtde + ", EquipeLuta_derrota_qtde = " + Equipe_derrota_qtde + ", EquipeLuta_medalha_ouro = " + Equipe_medalha_ouro + ", EquipeLuta_medalha_prata = " + Equipe_medalha_prata + ", EquipeLuta_medalha_bronze = " + Equipe_medalha_bronze + ", EquipeLuta_FormaEspecial = " + Equipe_FormaEspecial + ", Dragon_Cod = " + Dragon_Cod + ", EquipeLuta_PontosAdicionais = " + Equipe_PontosAdicionais + ", EquipeLuta_poder_luta = " + Equipe_poder_luta + " where EquipeLuta_cod = '" + textoSql (Dados_Personagem_02._Perso_Cod) + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception e) {
				Debug.Log ("Erro 2");
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
			}
			Debug.Log ("Atualizar o Reserva! " + Equipe_cod);
			try {
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// The reserve row receives slot 2's values with the outgoing Dados._perso2 as
				// Dragon_Cod; unlike slot 1, _medalha_prata is left unchanged afterwards.
				cmnd_up.CommandText = "update Personagem_equipe set Equipe_ataque = " + Dados_Personagem_02._persoAtaque + ", Equipe_nome = '" + textoSql (Dados_Personagem_02._Perso_Nome) + "', Equipe_defesa = " + Dados_Personagem_02._persoDefesa + ", Equipe_ki = " + Dados_Personagem_02._persoKI + ", Equipe_hp = " + Dados_Personagem_02._persoHP + ", Equipe_level = " + Dados_Personagem_02._level + ", Equipe_resets = " + Dados_Personagem_02._resets + ", Equipe_pontos = " + Dados_Personagem_02._persoPontos + ", Equipe_vitoria_qtde = " + Dados_Personagem_02._vitoria_qtde + ", Equipe_derrota_qtde = " + Dados_Personagem_02._derrota_qtde + ", Equipe_medalha_ouro = " + Dados_Personagem_02._medalha_ouro + ", Equipe_medalha_prata = " + Dados_Personagem_02._medalha_prata + ", Equipe_medalha_bronze = " + Dados_Personagem_02._medalha_bronze + ", Dragon_Cod = " + Dados._perso2 + ", Equipe_PontosAdicionais = " + Dados_Personagem_02._SkillPontosAdicionais + ", Equipe_poder_luta = " + Dados_Personagem_02._persoPoderLuta + " where Equipe_cod = '" + Equipe_cod + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception error) {
				Debug.Log ("Erro: " + error.ToString ());
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = error.ToString ();
			}

			GameObject.Find ("MeusPerso").transform.GetChild (0).gameObject.SetActive (true);
			//Colocar no Grid de Personagens
			codigoFinal = Dados._perso2;
			Debug.Log ("Codigo Reserva " + codigoFinal);
			// codigoFinal kept the old Dados._perso2 on the line above before this overwrite.
			Dados._perso2 = Dragon_Cod;

			//holder02
			//Rank02
			//face 02
			GameObject btperso2 = GameObject.Find ("btPerso02");
			GameObject rank2 = GameObject.Find ("Radidade02");
			GameObject face2 = GameObject.Find ("Face_002");
			
			// Slot 2's own objects are btPerso02, Radidade02 and Face_002, found above under the
			// same name rule.
			GameObject Reserva = GameObject.Find (nomeButton);
			
			IDbCommand cmnd_read2 = dbconn.CreateCommand ();
			cmnd_read2.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso2;
			IDataReader reader2 = cmnd_read2.ExecuteReader ();
			int rank = 0;
			while (reader2.Read ()) {
				rank = (int)reader2 ["Rank_Cod"];
				

				
				// The icon goes to Face_002 and the letter to Radidade02, with the same
				// three-digit rank padding.
				if (rank <= 9) { 
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_00" + rank);
					face2.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_00" + rank);
				} else {
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_0" + rank);
					face2.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_0" + rank);
				}
				rank2.GetComponent<Image> ().sprite = imagem1;
				
			}
			reader2.Close ();
			reader2 = null;
			
			//position
			
			if (Dados._perso2 < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (Dados._perso2));
			} else if (Dados._perso2 > 9 && Dados._perso2 < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (Dados._perso2));
			} else if (Dados._perso2 > 90 && Dados._perso2 < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (Dados._perso2));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (Dados._perso2));
			}
			
			btperso2.GetComponent<Button> ().image.sprite = imagem1;

			if (codigoFinal < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (codigoFinal));
			} else if (codigoFinal > 9 && codigoFinal < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (codigoFinal));
			} else if (codigoFinal > 90 && codigoFinal < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (codigoFinal));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (codigoFinal));
			}
			Reserva.GetComponent<Button> ().image.sprite = imagem1;
			// The reserve button shows the outgoing slot-2 code, such as 15, in child 0.
			Reserva.transform.GetChild (0).GetComponent<Text> ().text = codigoFinal.ToString ();
			Debug.Log ("Codgo Reserva Colocando: " + Reserva.transform.GetChild (0).GetComponent<Text> ().text);

			//Nome
			
			Reserva.transform.GetChild (1).GetComponent<Text> ().text = Dados_Personagem_02._Perso_Nome.ToString ();
			
			Debug.Log("Nome Reserva Colocando: " + Reserva.transform.GetChild(1).GetComponent<Text>().text);
			
			// The reserve button's name text was taken from this field before the incoming name
			// replaced it.
			Dados_Personagem_02._Perso_Nome = Equipe_nome;
			Debug.Log ("Cod1: " + Dados_Personagem_02._Perso_Cod);
			
			Debug.Log ("Cod2: " + Equipe_cod);
			GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoReserva").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoInfo").SetActive (false);
			// Same reload as the other slots; execution still reaches SairDoServer.
			Application.LoadLevel (Application.loadedLevel);
		}
		if (posicaoPerso == 3) {
			try {
				int Equipe_FormaEspecial = 0;
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// Slot 3 writes the reserve character into Personagem_equipeluta3, matched by
				// Dados_Personagem_03._Perso_Cod.
				cmnd_up.CommandText = "update Personagem_equipeluta3 set EquipeLuta_ataque = " + Equipe_ataque + ", EquipeLuta_nome = '" + textoSql (Equipe_nome) + "', EquipeLuta_defesa = " + Equipe_defesa + ", EquipeLuta_ki = " + Equipe_ki + ", EquipeLuta_hp = " + Equipe_hp + ", EquipeLuta_level = " + Equipe_level + ", EquipeLuta_resets = " + Equipe_resets + ", EquipeLuta_pontos = " + Equipe_pontos + ", EquipeLuta_vitoria_qtde = " + Equipe_vitoria_qtde + ", EquipeLuta_derrota_qtde = " + Equipe_derrota_qtde + ", EquipeLuta_medalha_ouro = " + Equipe_medalha_ouro + ", EquipeLuta_medalha_prata = " + Equipe_medalha_prata + ", EquipeLuta_medalha_bronze = " + Equipe_medalha_bronze + ", EquipeLuta_FormaEspecial = " + Equipe_FormaEspecial + ", Dragon_Cod = " + Dragon_Cod + ", EquipeLuta_PontosAdicionais = " + Equipe_PontosAdicionais + ", EquipeLuta_poder_luta = " + Equipe_poder_luta + " where EquipeLuta_cod = '" + textoSql (Dados_Personagem_03._Perso_Cod) + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception e) {
				Debug.Log ("Erro 2");
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
			}
			Debug.Log ("Atualizar o Reserva! " + Equipe_cod);
			try {
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// The reserve row receives slot 3's values, with the outgoing Dados._perso3 as
				// Dragon_Cod.
				cmnd_up.CommandText = "update Personagem_equipe set Equipe_ataque = " + Dados_Personagem_03._persoAtaque + ", Equipe_nome = '" + textoSql (Dados_Personagem_03._Perso_Nome) + "', Equipe_defesa = " + Dados_Personagem_03._persoDefesa + ", Equipe_ki = " + Dados_Personagem_03._persoKI + ", Equipe_hp = " + Dados_Personagem_03._persoHP + ", Equipe_level = " + Dados_Personagem_03._level + ", Equipe_resets = " + Dados_Personagem_03._resets + ", Equipe_pontos = " + Dados_Personagem_03._persoPontos + ", Equipe_vitoria_qtde = " + Dados_Personagem_03._vitoria_qtde + ", Equipe_derrota_qtde = " + Dados_Personagem_03._derrota_qtde + ", Equipe_medalha_ouro = " + Dados_Personagem_03._medalha_ouro + ", Equipe_medalha_prata = " + Dados_Personagem_03._medalha_prata + ", Equipe_medalha_bronze = " + Dados_Personagem_03._medalha_bronze + ", Dragon_Cod = " + Dados._perso3 + ", Equipe_PontosAdicionais = " + Dados_Personagem_03._SkillPontosAdicionais + ", Equipe_poder_luta = " + Dados_Personagem_03._persoPoderLuta + " where Equipe_cod = '" + Equipe_cod + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception error) {
				Debug.Log ("Erro: " + error.ToString ());
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = error.ToString ();
			}

			GameObject.Find ("MeusPerso").transform.GetChild (0).gameObject.SetActive (true);
			//Colocar no Grid de Personagens
			codigoFinal = Dados._perso3;
			Debug.Log ("Codigo Reserva " + codigoFinal);
			// Same ordering rule: the old Dados._perso3 is already saved in codigoFinal.
			Dados._perso3 = Dragon_Cod;
			
			GameObject btperso3 = GameObject.Find ("btPerso03");
			GameObject rank3 = GameObject.Find ("Radidade03");
			GameObject face3 = GameObject.Find ("Face_003");
			
			GameObject Reserva = GameObject.Find (nomeButton);
			
			IDbCommand cmnd_read3 = dbconn.CreateCommand ();
			cmnd_read3.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso3;
			IDataReader reader3 = cmnd_read3.ExecuteReader ();
			int rank = 0;
			while (reader3.Read ()) {
				rank = (int)reader3 ["Rank_Cod"];
			
				
				// For example, rank 5 loads Icone_Rank_005 for Face_003 and Letra_Rank_005 for
				// Radidade03.
				if (rank <= 9) { 
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_00" + rank);
					face3.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_00" + rank);
				} else {
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_0" + rank);
					face3.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_0" + rank);
				}
				rank3.GetComponent<Image> ().sprite = imagem1;
				
			}
			reader3.Close ();
			reader3 = null;
			
			//position
			
			if (Dados._perso3 < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (Dados._perso3));
			} else if (Dados._perso3 > 9 && Dados._perso3 < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (Dados._perso3));
			} else if (Dados._perso3 > 90 && Dados._perso3 < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (Dados._perso3));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (Dados._perso3));
			}
			
			btperso3.GetComponent<Button> ().image.sprite = imagem1;

			// An outgoing code of 120, for example, loads Grande_Personagem_0120 for the reserve
			// button.
			if (codigoFinal < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (codigoFinal));
			} else if (codigoFinal > 9 && codigoFinal < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (codigoFinal));
			} else if (codigoFinal > 90 && codigoFinal < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (codigoFinal));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (codigoFinal));
			}
			Reserva.GetComponent<Button> ().image.sprite = imagem1;
			Reserva.transform.GetChild (0).GetComponent<Text> ().text = codigoFinal.ToString ();
			Debug.Log ("Codgo Reserva Colocando: " + Reserva.transform.GetChild (0).GetComponent<Text> ().text);

			//Nome
			
			Reserva.transform.GetChild (1).GetComponent<Text> ().text = Dados_Personagem_03._Perso_Nome.ToString ();
			
			Debug.Log("Nome Reserva Colocando: " + Reserva.transform.GetChild(1).GetComponent<Text>().text);
			
			// Replaced only after the reserve button's name text has copied the outgoing name.
			Dados_Personagem_03._Perso_Nome = Equipe_nome;
			Debug.Log ("Cod1: " + Dados_Personagem_03._Perso_Cod);
			
			Debug.Log ("Cod2: " + Equipe_cod);
			GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoReserva").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoInfo").SetActive (false);
			// Reloads the scene; the method then continues to SairDoServer.
			Application.LoadLevel (Application.loadedLevel);
		}
		if (posicaoPerso == 4) {
			try {
				int Equipe_FormaEspecial = 0;
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// Slot 4 writes the reserve character into Personagem_equipeluta4, matched by
				// Dados_Personagem_04._Perso_Cod.
				cmnd_up.CommandText = "update Personagem_equipeluta4 set EquipeLuta_ataque = " + Equipe_ataque + ", EquipeLuta_nome = '" + textoSql (Equipe_nome) + "', EquipeLuta_defesa = " + Equipe_defesa + ", EquipeLuta_ki = " + Equipe_ki + ", EquipeLuta_hp = " + Equipe_hp + ", EquipeLuta_level = " + Equipe_level + ", EquipeLuta_resets = " + Equipe_resets + ", EquipeLuta_pontos = " + Equipe_pontos + ", EquipeLuta_vitoria_qtde = " + Equipe_vitoria_qtde + ", EquipeLuta_derrota_qtde = " + Equipe_derrota_qtde + ", EquipeLuta_medalha_ouro = " + Equipe_medalha_ouro + ", EquipeLuta_medalha_prata = " + Equipe_medalha_prata + ", EquipeLuta_medalha_bronze = " + Equipe_medalha_bronze + ", EquipeLuta_FormaEspecial = " + Equipe_FormaEspecial + ", Dragon_Cod = " + Dragon_Cod + ", EquipeLuta_PontosAdicionais = " + Equipe_PontosAdicionais + ", EquipeLuta_poder_luta = " + Equipe_poder_luta + " where EquipeLuta_cod = '" + textoSql (Dados_Personagem_04._Perso_Cod) + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception e) {
				Debug.Log ("Erro 2");
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
			}
			Debug.Log ("Atualizar o Reserva! " + Equipe_cod);
			try {
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// The reserve row receives slot 4's values, with the outgoing Dados._perso4 as
				// Dragon_Cod.
				cmnd_up.CommandText = "update Personagem_equipe set Equipe_ataque = " + Dados_Personagem_04._persoAtaque + ", Equipe_nome = '" + textoSql (Dados_Personagem_04._Perso_Nome) + "', Equipe_defesa = " + Dados_Personagem_04._persoDefesa + ", Equipe_ki = " + Dados_Personagem_04._persoKI + ", Equipe_hp = " + Dados_Personagem_04._persoHP + ", Equipe_level = " + Dados_Personagem_04._level + ", Equipe_resets = " + Dados_Personagem_04._resets + ", Equipe_pontos = " + Dados_Personagem_04._persoPontos + ", Equipe_vitoria_qtde = " + Dados_Personagem_04._vitoria_qtde + ", Equipe_derrota_qtde = " + Dados_Personagem_04._derrota_qtde + ", Equipe_medalha_ouro = " + Dados_Personagem_04._medalha_ouro + ", Equipe_medalha_prata = " + Dados_Personagem_04._medalha_prata + ", Equipe_medalha_bronze = " + Dados_Personagem_04._medalha_bronze + ", Dragon_Cod = " + Dados._perso4 + ", Equipe_PontosAdicionais = " + Dados_Personagem_04._SkillPontosAdicionais + ", Equipe_poder_luta = " + Dados_Personagem_04._persoPoderLuta + " where Equipe_cod = '" + Equipe_cod + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception e) {
				Debug.Log ("Erro: " + e.ToString ());
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
			}

			GameObject.Find ("MeusPerso").transform.GetChild (0).gameObject.SetActive (true);
			//Colocar no Grid de Personagens
			codigoFinal = Dados._perso4;
			Debug.Log ("Codigo Reserva " + codigoFinal);
			// Same ordering rule: codigoFinal already holds the old Dados._perso4.
			Dados._perso4 = Dragon_Cod;
			
			GameObject btperso4 = GameObject.Find ("btPerso04");
			GameObject rank4 = GameObject.Find ("Radidade04");
			GameObject face4 = GameObject.Find ("Face_004");
			
			GameObject Reserva = GameObject.Find (nomeButton);
			
			IDbCommand cmnd_read4 = dbconn.CreateCommand ();
			cmnd_read4.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso4;
			IDataReader reader4 = cmnd_read4.ExecuteReader ();
			int rank = 0;
			while (reader4.Read ()) {
				rank = (int)reader4 ["Rank_Cod"];
				

				
				// The icon goes to Face_004 and the letter to Radidade04.
				if (rank <= 9) { 
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_00" + rank);
					face4.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_00" + rank);
				} else {
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_0" + rank);
					face4.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_0" + rank);
				}
				rank4.GetComponent<Image> ().sprite = imagem1;
				
			}
			reader4.Close ();
			reader4 = null;
			
			//position
			
			if (Dados._perso4 < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (Dados._perso4));
			} else if (Dados._perso4 > 9 && Dados._perso4 < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (Dados._perso4));
			} else if (Dados._perso4 > 90 && Dados._perso4 < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (Dados._perso4));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (Dados._perso4));
			}
			
			btperso4.GetComponent<Button> ().image.sprite = imagem1;

			if (codigoFinal < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (codigoFinal));
			} else if (codigoFinal > 9 && codigoFinal < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (codigoFinal));
			} else if (codigoFinal > 90 && codigoFinal < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (codigoFinal));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (codigoFinal));
			}
			Reserva.GetComponent<Button> ().image.sprite = imagem1;
			// The reserve button's code text shows the outgoing slot-4 code.
			Reserva.transform.GetChild (0).GetComponent<Text> ().text = codigoFinal.ToString ();
			Debug.Log ("Codgo Reserva Colocando: " + Reserva.transform.GetChild (0).GetComponent<Text> ().text);

			//Nome
			
			Reserva.transform.GetChild (1).GetComponent<Text> ().text = Dados_Personagem_04._Perso_Nome.ToString ();
			
			Debug.Log("Nome Reserva Colocando: " + Reserva.transform.GetChild(1).GetComponent<Text>().text);
			
			// Replaced only after the reserve button took the outgoing name.
			Dados_Personagem_04._Perso_Nome = Equipe_nome;
			Debug.Log ("Cod1: " + Dados_Personagem_04._Perso_Cod);
			
			Debug.Log ("Cod2: " + Equipe_cod);
			GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoReserva").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoInfo").SetActive (false);
			// Reloads the scene; control then continues to SairDoServer.
			Application.LoadLevel (Application.loadedLevel);
		}
		if (posicaoPerso == 5) {
			try {
				int Equipe_FormaEspecial = 0;
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// Slot 5 writes the reserve character into Personagem_equipeluta5, matched by
				// Dados_Personagem_05._Perso_Cod.
				cmnd_up.CommandText = "update Personagem_equipeluta5 set EquipeLuta_ataque = " + Equipe_ataque + ", EquipeLuta_nome = '" + textoSql (Equipe_nome) + "', EquipeLuta_defesa = " + Equipe_defesa + ", EquipeLuta_ki = " + Equipe_ki + ", EquipeLuta_hp = " + Equipe_hp + ", EquipeLuta_level = " + Equipe_level + ", EquipeLuta_resets = " + Equipe_resets + ", EquipeLuta_pontos = " + Equipe_pontos + ", EquipeLuta_vitoria_qtde = " + Equipe_vitoria_qtde + ", EquipeLuta_derrota_qtde = " + Equipe_derrota_qtde + ", EquipeLuta_medalha_ouro = " + Equipe_medalha_ouro + ", EquipeLuta_medalha_prata = " + Equipe_medalha_prata + ", EquipeLuta_medalha_bronze = " + Equipe_medalha_bronze + ", EquipeLuta_FormaEspecial = " + Equipe_FormaEspecial + ", Dragon_Cod = " + Dragon_Cod + ", EquipeLuta_PontosAdicionais = " + Equipe_PontosAdicionais + ", EquipeLuta_poder_luta = " + Equipe_poder_luta + " where EquipeLuta_cod = '" + textoSql (Dados_Personagem_05._Perso_Cod) + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception e) {
				Debug.Log ("Erro 2");
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
			}
			Debug.Log ("Atualizar o Reserva! " + Equipe_cod);
			try {
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// The reserve row receives slot 5's values, with the outgoing Dados._perso5 as
				// Dragon_Cod.
				cmnd_up.CommandText = "update Personagem_equipe set Equipe_ataque = " + Dados_Personagem_05._persoAtaque + ", Equipe_nome = '" + textoSql (Dados_Personagem_05._Perso_Nome) + "', Equipe_defesa = " + Dados_Personagem_05._persoDefesa + ", Equipe_ki = " + Dados_Personagem_05._persoKI + ", Equipe_hp = " + Dados_Personagem_05._persoHP + ", Equipe_level = " + Dados_Personagem_05._level + ", Equipe_resets = " + Dados_Personagem_05._resets + ", Equipe_pontos = " + Dados_Personagem_05._persoPontos + ", Equipe_vitoria_qtde = " + Dados_Personagem_05._vitoria_qtde + ", Equipe_derrota_qtde = " + Dados_Personagem_05._derrota_qtde + ", Equipe_medalha_ouro = " + Dados_Personagem_05._medalha_ouro + ", Equipe_medalha_prata = " + Dados_Personagem_05._medalha_prata + ", Equipe_medalha_bronze = " + Dados_Personagem_05._medalha_bronze + ", Dragon_Cod = " + Dados._perso5 + ", Equipe_PontosAdicionais = " + Dados_Personagem_05._SkillPontosAdicionais + ", Equipe_poder_luta = " + Dados_Personagem_05._persoPoderLuta + " where Equipe_cod = '" + Equipe_cod + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception e) {
				Debug.Log ("Erro: " + e.ToString ());
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
			}

			GameObject.Find ("MeusPerso").transform.GetChild (0).gameObject.SetActive (true);
			//Colocar no Grid de Personagens
			codigoFinal = Dados._perso5;
			Debug.Log ("Codigo Reserva " + codigoFinal);
			// Same ordering rule: codigoFinal already holds the old Dados._perso5.
			Dados._perso5 = Dragon_Cod;
			
			GameObject btperso5 = GameObject.Find ("btPerso05");
			GameObject rank5 = GameObject.Find ("Radidade05");
			GameObject face5 = GameObject.Find ("Face_005");
			
			GameObject Reserva = GameObject.Find (nomeButton);
			
			IDbCommand cmnd_read5 = dbconn.CreateCommand ();
			cmnd_read5.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso5;
			IDataReader reader5 = cmnd_read5.ExecuteReader ();
			int rank = 0;
			while (reader5.Read ()) {
				rank = (int)reader5 ["Rank_Cod"];
				

				
				// The icon goes to Face_005 and the letter to Radidade05.
				if (rank <= 9) { 
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_00" + rank);
					face5.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_00" + rank);
				} else {
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_0" + rank);
					face5.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_0" + rank);
				}
				rank5.GetComponent<Image> ().sprite = imagem1;
				
			}
			reader5.Close ();
			reader5 = null;
			
			//position
			
			if (Dados._perso5 < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (Dados._perso5));
			} else if (Dados._perso5 > 9 && Dados._perso5 < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (Dados._perso5));
			} else if (Dados._perso5 > 90 && Dados._perso5 < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (Dados._perso5));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (Dados._perso5));
			}
			
			btperso5.GetComponent<Button> ().image.sprite = imagem1;

			// Same four-digit padding for the outgoing slot-5 code shown on the reserve button.
			if (codigoFinal < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (codigoFinal));
			} else if (codigoFinal > 9 && codigoFinal < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (codigoFinal));
			} else if (codigoFinal > 90 && codigoFinal < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (codigoFinal));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (codigoFinal));
			}
			Reserva.GetComponent<Button> ().image.sprite = imagem1;
			Reserva.transform.GetChild (0).GetComponent<Text> ().text = codigoFinal.ToString ();
			Debug.Log ("Codgo Reserva Colocando: " + Reserva.transform.GetChild (0).GetComponent<Text> ().text);

			//Nome
			
			Reserva.transform.GetChild (1).GetComponent<Text> ().text = Dados_Personagem_05._Perso_Nome.ToString ();
			
			Debug.Log("Nome Reserva Colocando: " + Reserva.transform.GetChild(1).GetComponent<Text>().text);
			
			// Replaced only after the reserve button took the outgoing name.
			Dados_Personagem_05._Perso_Nome = Equipe_nome;
			Debug.Log ("Cod1: " + Dados_Personagem_05._Perso_Cod);
			
			Debug.Log ("Cod2: " + Equipe_cod);
			GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoReserva").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoInfo").SetActive (false);
			// Reloads the scene; control then continues to SairDoServer.
			Application.LoadLevel (Application.loadedLevel);
		}
		if (posicaoPerso == 6) {
			try {
				int Equipe_FormaEspecial = 0;
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// Slot 6 writes the reserve character into Personagem_equipeluta6, matched by
				// Dados_Personagem_06._Perso_Cod.
				cmnd_up.CommandText = "update Personagem_equipeluta6 set EquipeLuta_ataque = " + Equipe_ataque + ", EquipeLuta_nome = '" + textoSql (Equipe_nome) + "', EquipeLuta_defesa = " + Equipe_defesa + ", EquipeLuta_ki = " + Equipe_ki + ", EquipeLuta_hp = " + Equipe_hp + ", EquipeLuta_level = " + Equipe_level + ", EquipeLuta_resets = " + Equipe_resets + ", EquipeLuta_pontos = " + Equipe_pontos + ", EquipeLuta_vitoria_qtde = " + Equipe_vitoria_qtde + ", EquipeLuta_derrota_qtde = " + Equipe_derrota_qtde + ", EquipeLuta_medalha_ouro = " + Equipe_medalha_ouro + ", EquipeLuta_medalha_prata = " + Equipe_medalha_prata + ", EquipeLuta_medalha_bronze = " + Equipe_medalha_bronze + ", EquipeLuta_FormaEspecial = " + Equipe_FormaEspecial + ", Dragon_Cod = " + Dragon_Cod + ", EquipeLuta_PontosAdicionais = " + Equipe_PontosAdicionais + ", EquipeLuta_poder_luta = " + Equipe_poder_luta + " where EquipeLuta_cod = '" + textoSql (Dados_Personagem_06._Perso_Cod) + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception e) {
				Debug.Log ("Erro 2");
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
			}
			Debug.Log ("Atualizar o Reserva! " + Equipe_cod);
			try {
				IDbCommand cmnd_up = dbconn.CreateCommand ();
				// The reserve row receives slot 6's values, with the outgoing Dados._perso6 as
				// Dragon_Cod.
				cmnd_up.CommandText = "update Personagem_equipe set Equipe_ataque = " + Dados_Personagem_06._persoAtaque + ", Equipe_nome = '" + textoSql (Dados_Personagem_06._Perso_Nome) + "', Equipe_defesa = " + Dados_Personagem_06._persoDefesa + ", Equipe_ki = " + Dados_Personagem_06._persoKI + ", Equipe_hp = " + Dados_Personagem_06._persoHP + ", Equipe_level = " + Dados_Personagem_06._level + ", Equipe_resets = " + Dados_Personagem_06._resets + ", Equipe_pontos = " + Dados_Personagem_06._persoPontos + ", Equipe_vitoria_qtde = " + Dados_Personagem_06._vitoria_qtde + ", Equipe_derrota_qtde = " + Dados_Personagem_06._derrota_qtde + ", Equipe_medalha_ouro = " + Dados_Personagem_06._medalha_ouro + ", Equipe_medalha_prata = " + Dados_Personagem_06._medalha_prata + ", Equipe_medalha_bronze = " + Dados_Personagem_06._medalha_bronze + ", Dragon_Cod = " + Dados._perso6 + ", Equipe_PontosAdicionais = " + Dados_Personagem_06._SkillPontosAdicionais + ", Equipe_poder_luta = " + Dados_Personagem_06._persoPoderLuta + " where Equipe_cod = '" + Equipe_cod + "'";
				cmnd_up.ExecuteNonQuery ();
			} catch (Exception e) {
				Debug.Log ("Erro: " + e.ToString ());
				GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = e.ToString ();
			}

			GameObject.Find ("MeusPerso").transform.GetChild (0).gameObject.SetActive (true);
			//Colocar no Grid de Personagens
			codigoFinal = Dados._perso6;
			Debug.Log ("Codigo Reserva " + codigoFinal);
			// Same ordering rule: codigoFinal already holds the old Dados._perso6.
			Dados._perso6 = Dragon_Cod;
			
			GameObject btperso6 = GameObject.Find ("btPerso06");
			GameObject rank6 = GameObject.Find ("Radidade06");
			GameObject face6 = GameObject.Find ("Face_006");
			
			GameObject Reserva = GameObject.Find (nomeButton);
			
			IDbCommand cmnd_read6 = dbconn.CreateCommand ();
			cmnd_read6.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso6;
			IDataReader reader6 = cmnd_read6.ExecuteReader ();
			int rank = 0;
			while (reader6.Read ()) {
				rank = (int)reader6 ["Rank_Cod"];
				

				
				// The icon goes to Face_006 and the letter to Radidade06.
				if (rank <= 9) { 
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_00" + rank);
					face6.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_00" + rank);
				} else {
					imagem1 = Resources.Load<Sprite> ("Rank/Icone_Rank_0" + rank);
					face6.GetComponent<Image> ().sprite = imagem1;
					imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_0" + rank);
				}
				rank6.GetComponent<Image> ().sprite = imagem1;
				
			}
			reader6.Close ();
			reader6 = null;
			
			//position
			
			if (Dados._perso6 < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (Dados._perso6));
			} else if (Dados._perso6 > 9 && Dados._perso6 < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (Dados._perso6));
			} else if (Dados._perso6 > 90 && Dados._perso6 < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (Dados._perso6));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (Dados._perso6));
			}
			
			btperso6.GetComponent<Button> ().image.sprite = imagem1;

			if (codigoFinal < 10) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + (codigoFinal));
			} else if (codigoFinal > 9 && codigoFinal < 100) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + (codigoFinal));
			} else if (codigoFinal > 90 && codigoFinal < 1000) {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + (codigoFinal));
			} else {
				imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + (codigoFinal));
			}
			Reserva.GetComponent<Button> ().image.sprite = imagem1;
			Reserva.transform.GetChild (0).GetComponent<Text> ().text = codigoFinal.ToString ();
			Debug.Log ("Codgo Reserva Colocando: " + Reserva.transform.GetChild (0).GetComponent<Text> ().text);

			//Nome
			
			Reserva.transform.GetChild (1).GetComponent<Text> ().text = Dados_Personagem_06._Perso_Nome.ToString ();
			// Only slot 6 also fills the reserve button's child 2 text, with the outgoing
			// character's fighting power; the other branches leave that text as it was.
			Reserva.transform.GetChild (2).GetComponent<Text> ().text = Dados_Personagem_06._persoPoderLuta.ToString ();
			
			Debug.Log("Nome Reserva Colocando: " + Reserva.transform.GetChild(1).GetComponent<Text>().text);
			
			// Replaced only after the reserve button took the outgoing name and fighting power.
			Dados_Personagem_06._Perso_Nome = Equipe_nome;
			Debug.Log ("Cod1: " + Dados_Personagem_06._Perso_Cod);
			
			Debug.Log ("Cod2: " + Equipe_cod);
			GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoReserva").SetActive (false);
			GameObject.FindGameObjectWithTag ("persoInfo").SetActive (false);
			// Reloads the scene; control then continues to SairDoServer.
			Application.LoadLevel (Application.loadedLevel);
		}
		// Reached after any slot branch, and also when posicaoPerso matched none of them; only the
		// read-failure path returns before this call.
		SairDoServer();
	}
}
