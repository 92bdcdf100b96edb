/*
 * Fills an eleven-slot character shop from the LojaVip table of a local SQLite file. In Awake the
 * static TipoLoja picks one of three Vip_Cod ranges of eleven codes. The matching loader reads
 * each row's name, price and Vip_QtdeEstoque value into parallel arrays and then closes the
 * connection. Start then runs informacoes, which writes slot i of those arrays into the i-th name
 * text, price text and image. Unity runs Awake before Start on the same object, so the arrays are
 * filled before they are displayed.
 */
using UnityEngine;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine.UI;

public class Compra_Personagens : MonoBehaviour {

	private string _linhaDeConexao;
	private string _stringDeConexao = string.Empty;
	private IDbConnection dbconn;
	private IDbCommand _comando;
	/// <summary>
	/// Slot names in row order; needs at least eleven entries, as the loaders write up to eleven
	/// and informacoes reads indexes 0 to 10.
	/// </summary>
	public string[] NomePersonagem;
	/// <summary>
	/// Receives each row's Vip_QtdeEstoque value, which informacoes turns into a sprite path; sized
	/// in the inspector like NomePersonagem.
	/// </summary>
	public int[] codPersonagem;
	/// <summary>
	/// Prices as decimal; the loaders unbox Vip_Valor as long, which converts to decimal
	/// implicitly.
	/// </summary>
	public decimal[] valorVenda = new decimal[11];
	/// <summary>
	/// Scratch holder reused by every slot in informacoes; after Start it keeps the sprite of the
	/// last slot.
	/// </summary>
	public Sprite imagem1;

	/// <summary>
	/// Each numbered trio of name text, price text and image shows one slot; trio 01 shows index 0
	/// and trio 11 shows index 10.
	/// </summary>
	public Text nomePersonagemVenda01;
	public Text valorPersonagemVenda01;
	public Image imagemPersonagemVenda01;

	public Text nomePersonagemVenda02;
	public Text valorPersonagemVenda02;
	public Image imagemPersonagemVenda02;

	public Text nomePersonagemVenda03;
	public Text valorPersonagemVenda03;
	public Image imagemPersonagemVenda03;

	public Text nomePersonagemVenda04;
	public Text valorPersonagemVenda04;
	public Image imagemPersonagemVenda04;
	
	public Text nomePersonagemVenda05;
	public Text valorPersonagemVenda05;
	public Image imagemPersonagemVenda05;

	public Text nomePersonagemVenda06;
	public Text valorPersonagemVenda06;
	public Image imagemPersonagemVenda06;

	public Text nomePersonagemVenda07;
	public Text valorPersonagemVenda07;
	public Image imagemPersonagemVenda07;

	public Text nomePersonagemVenda08;
	public Text valorPersonagemVenda08;
	public Image imagemPersonagemVenda08;

	public Text nomePersonagemVenda09;
	public Text valorPersonagemVenda09;
	public Image imagemPersonagemVenda09;

	public Text nomePersonagemVenda10;
	public Text valorPersonagemVenda10;
	public Image imagemPersonagemVenda10;
	
	public Text nomePersonagemVenda11;
	public Text valorPersonagemVenda11;
	public Image imagemPersonagemVenda11;

	/// <summary>
	/// Static, so a value set before this component loads survives into its Awake and persists
	/// after it.
	/// </summary>
	public static int TipoLoja;

	/// <summary>
	/// The connection is opened first because every loader reads through dbconn and closes it when
	/// done.
	/// </summary>
	void Awake () {
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();

		// 0 and 1 both load codes 62 to 72, 2 loads 73 to 83, and 3 loads 84 to 94.
		if (TipoLoja == 0) {
			carregarItens ();
		} else if (TipoLoja == 1) {
			carregarItens ();
		} else if (TipoLoja == 2) {
			carregarItens02 ();
		} else if (TipoLoja == 3) {
			carregarItens03 ();
		} else {
			// Any other value, for example 7, shows codes 73 to 83 and resets TipoLoja to 0, so
			// the next Awake loads 62 to 72.
			carregarItens02 ();
			TipoLoja = 0;
		}
	}

	/// <summary>
	/// Runs after Awake, once the arrays are filled and the connection has been closed.
	/// </summary>
	void Start () {
		informacoes ();
	}

	
	/// <summary>
	/// Regenerates the connection string, which re-checks the copied database file, then opens a
	/// new connection into the shared dbconn; the local _linhaDeConexao hides the field of the same
	/// name.
	/// </summary>
	private void ConectarAoServer() {
		GenerateConnectionString ("dbworldNovo.db");
		string _linhaDeConexao = _stringDeConexao;
		dbconn = (IDbConnection) new SqliteConnection(_linhaDeConexao);
		dbconn.Open();
	}
	
	/// <summary>
	/// Copies the database out of the APK assets on first use or when the copy is zero bytes, then
	/// points _stringDeConexao at the copy in persistentDataPath; WWW is used because System.IO
	/// cannot open files inside the APK.
	/// </summary>
	public void GenerateConnectionString(string DatabaseName){
		
		// Check if the DB exists in application persistent data path folder.
		// copy the DB only if it doesn't exists
		string database_path = Application.persistentDataPath + "/" + DatabaseName;
		
		if (!System.IO.File.Exists (database_path) || (new System.IO.FileInfo (database_path)).Length == 0) {
			WWW loadDB = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);                            // this is the path to your StreamingAssets in android
			// Busy-waits until the read finishes, holding the main thread for the whole copy.
			while (!loadDB.isDone) { }
			// then save to Application.persistentDataPath
			System.IO.File.WriteAllBytes (database_path, loadDB.bytes);
		}
		
		// Path of DataBase
		string strDatabasePath = database_path;
		// ConectarAoServer passes this string straight to SqliteConnection.
		_stringDeConexao = "URI=file:" + strDatabasePath;
		
	}
	/// <summary>
	/// Reads codes 62 to 72 inclusive, eleven codes, so at most eleven rows fill slots 0 to 10 if
	/// each Vip_Cod appears once.
	/// </summary>
	public void carregarItens() {
		IDbCommand cmnd = dbconn.CreateCommand();
		cmnd.CommandText = "SELECT * FROM LojaVip WHERE Vip_Cod >=62 and Vip_Cod <=72";	
		
		// No ORDER BY is given, so slots follow the order in which SQLite returns the rows.
		IDataReader reader = cmnd.ExecuteReader();

		// Counts rows read and serves as the slot index; slots past the last row keep their
		// previous contents.
		int qttEquipamentos = 0;
		while(reader.Read()){
			
			// Unboxing with (int) and (long) succeeds only when the reader hands back exactly
			// those types; any other boxed type throws InvalidCastException.
			int id = (int)reader["Vip_QtdeEstoque"];
			Debug.Log ("ID do Personagem: "+id);
						
			NomePersonagem [qttEquipamentos] = reader ["Vip_Nome"].ToString ();
			valorVenda [qttEquipamentos] = (long)reader ["Vip_Valor"];
			
			// This stored Vip_QtdeEstoque value is what informacoes uses to build the sprite path.
			codPersonagem[qttEquipamentos] = id;
			
			qttEquipamentos++;
			
		}
		
		// The reader is closed before SairDoServer disposes the connection it reads from.
		reader.Close();
		reader = null;
		
		SairDoServer ();

	}
	/// <summary>
	/// Same as carregarItens for codes 73 to 83, which is also the fallback range in Awake.
	/// </summary>
	public void carregarItens02() {
		IDbCommand cmnd = dbconn.CreateCommand();
		cmnd.CommandText = "SELECT * FROM LojaVip WHERE Vip_Cod >=73 and Vip_Cod <=83";	
		
		IDataReader reader = cmnd.ExecuteReader();

		int qttEquipamentos = 0;
		while(reader.Read()){
			
			int id = (int)reader["Vip_QtdeEstoque"];
			Debug.Log ("ID do Personagem: "+id);
						
			NomePersonagem [qttEquipamentos] = reader ["Vip_Nome"].ToString ();
			valorVenda [qttEquipamentos] = (long)reader ["Vip_Valor"];
			
			codPersonagem[qttEquipamentos] = id;
			
			qttEquipamentos++;
			
		}
		
		reader.Close();
		reader = null;
		
		SairDoServer ();

	}
	/// <summary>
	/// Same as carregarItens for codes 84 to 94, used only when TipoLoja is 3.
	/// </summary>
	public void carregarItens03() {
		IDbCommand cmnd = dbconn.CreateCommand();
		cmnd.CommandText = "SELECT * FROM LojaVip WHERE Vip_Cod >=84 and Vip_Cod <=94";	
		
		IDataReader reader = cmnd.ExecuteReader();

		int qttEquipamentos = 0;
		while(reader.Read()){
			
			int id = (int)reader["Vip_QtdeEstoque"];
			Debug.Log ("ID do Personagem: "+id);
			
			NomePersonagem [qttEquipamentos] = reader ["Vip_Nome"].ToString ();
			valorVenda [qttEquipamentos] = (long)reader ["Vip_Valor"];
			
			codPersonagem[qttEquipamentos] = id;
			
			qttEquipamentos++;
			
		}
		
		reader.Close();
		reader = null;
		
		SairDoServer ();

	}

	/// <summary>
	/// Ends the connection opened in Awake; informacoes reads only the arrays, so nothing in this
	/// component reopens it.
	/// </summary>
	private void SairDoServer() {
		dbconn.Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechada");
	}

	/// <summary>
	/// For each of the eleven slots, writes the name and price text. It then loads
	/// Batalha/Personagem_ followed by the code zero-padded to four digits and _Parado_001.
	/// Resources.Load returns null when no sprite exists at that path, which leaves the Image
	/// without a sprite.
	/// </summary>
	public void informacoes() {

			nomePersonagemVenda01.text = NomePersonagem [0];
			// The price text is the decimal's ToString with no grouping, so 2500 shows as 2500.
			valorPersonagemVenda01.text = valorVenda [0].ToString ();
			// Codes below 10 get three zeros: code 7 gives Personagem_0007_Parado_001.
			if (codPersonagem [0] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [0] + "_Parado_001");
				imagemPersonagemVenda01.sprite = imagem1;
			} else if (codPersonagem [0] > 9 && codPersonagem [0] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [0] + "_Parado_001");
				imagemPersonagemVenda01.sprite = imagem1;
			} else if (codPersonagem [0] > 90 && codPersonagem [0] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [0] + "_Parado_001");
				imagemPersonagemVenda01.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [0] + "_Parado_001");
				imagemPersonagemVenda01.sprite = imagem1;
			}

			// Index 1 repeats the same steps into the 02 widgets; in each block below only the
			// index and the target widgets change.
			nomePersonagemVenda02.text = NomePersonagem [1];
			valorPersonagemVenda02.text = valorVenda [1].ToString ();
			if (codPersonagem [1] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [1] + "_Parado_001");
				imagemPersonagemVenda02.sprite = imagem1;
			} else if (codPersonagem [1] > 9 && codPersonagem [1] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [1] + "_Parado_001");
				imagemPersonagemVenda02.sprite = imagem1;
			} else if (codPersonagem [1] > 90 && codPersonagem [1] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [1] + "_Parado_001");
				imagemPersonagemVenda02.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [1] + "_Parado_001");
				imagemPersonagemVenda02.sprite = imagem1;
			}


			// Index 2 fills the third trio; code 56 loads Personagem_0056_Parado_001.
			nomePersonagemVenda03.text = NomePersonagem [2];
			valorPersonagemVenda03.text = valorVenda [2].ToString ();
			if (codPersonagem [2] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [2] + "_Parado_001");
				imagemPersonagemVenda03.sprite = imagem1;
			} else if (codPersonagem [2] > 9 && codPersonagem [2] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [2] + "_Parado_001");
				imagemPersonagemVenda03.sprite = imagem1;
			} else if (codPersonagem [2] > 90 && codPersonagem [2] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [2] + "_Parado_001");
				imagemPersonagemVenda03.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [2] + "_Parado_001");
				imagemPersonagemVenda03.sprite = imagem1;
			}

			nomePersonagemVenda04.text = NomePersonagem [3];
			valorPersonagemVenda04.text = valorVenda [3].ToString ();
			if (codPersonagem [3] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [3] + "_Parado_001");
				imagemPersonagemVenda04.sprite = imagem1;
			} else if (codPersonagem [3] > 9 && codPersonagem [3] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [3] + "_Parado_001");
				imagemPersonagemVenda04.sprite = imagem1;
			} else if (codPersonagem [3] > 90 && codPersonagem [3] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [3] + "_Parado_001");
				imagemPersonagemVenda04.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [3] + "_Parado_001");
				imagemPersonagemVenda04.sprite = imagem1;
			}

			// Index 4 fills the fifth trio; a code of 0 loads Personagem_0000_Parado_001.
			nomePersonagemVenda05.text = NomePersonagem [4];
			valorPersonagemVenda05.text = valorVenda [4].ToString ();
			if (codPersonagem [4] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [4] + "_Parado_001");
				imagemPersonagemVenda05.sprite = imagem1;
			} else if (codPersonagem [4] > 9 && codPersonagem [4] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [4] + "_Parado_001");
				imagemPersonagemVenda05.sprite = imagem1;
			} else if (codPersonagem [4] > 90 && codPersonagem [4] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [4] + "_Parado_001");
				imagemPersonagemVenda05.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [4] + "_Parado_001");
				imagemPersonagemVenda05.sprite = imagem1;
			}

			// Index 5; a negative code also takes the first branch, so -3 gives
			// Personagem_000-3_Parado_001.
			nomePersonagemVenda06.text = NomePersonagem [5];
			valorPersonagemVenda06.text = valorVenda [5].ToString ();
			if (codPersonagem [5] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [5] + "_Parado_001");
				imagemPersonagemVenda06.sprite = imagem1;
			} else if (codPersonagem [5] > 9 && codPersonagem [5] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [5] + "_Parado_001");
				imagemPersonagemVenda06.sprite = imagem1;
			} else if (codPersonagem [5] > 90 && codPersonagem [5] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [5] + "_Parado_001");
				imagemPersonagemVenda06.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [5] + "_Parado_001");
				imagemPersonagemVenda06.sprite = imagem1;
			}

			nomePersonagemVenda07.text = NomePersonagem [6];
			valorPersonagemVenda07.text = valorVenda [6].ToString ();
			if (codPersonagem [6] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [6] + "_Parado_001");
				imagemPersonagemVenda07.sprite = imagem1;
			} else if (codPersonagem [6] > 9 && codPersonagem [6] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [6] + "_Parado_001");
				imagemPersonagemVenda07.sprite = imagem1;
			} else if (codPersonagem [6] > 90 && codPersonagem [6] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [6] + "_Parado_001");
				imagemPersonagemVenda07.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [6] + "_Parado_001");
				imagemPersonagemVenda07.sprite = imagem1;
			}

			// Index 7 fills the eighth trio; code 99 is the highest to take two zeros.
			nomePersonagemVenda08.text = NomePersonagem [7];
			valorPersonagemVenda08.text = valorVenda [7].ToString ();
			if (codPersonagem [7] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [7] + "_Parado_001");
				imagemPersonagemVenda08.sprite = imagem1;
			} else if (codPersonagem [7] > 9 && codPersonagem [7] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [7] + "_Parado_001");
				imagemPersonagemVenda08.sprite = imagem1;
			} else if (codPersonagem [7] > 90 && codPersonagem [7] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [7] + "_Parado_001");
				imagemPersonagemVenda08.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [7] + "_Parado_001");
				imagemPersonagemVenda08.sprite = imagem1;
			}

			nomePersonagemVenda09.text = NomePersonagem [8];
			valorPersonagemVenda09.text = valorVenda [8].ToString ();
			if (codPersonagem [8] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [8] + "_Parado_001");
				imagemPersonagemVenda09.sprite = imagem1;
			} else if (codPersonagem [8] > 9 && codPersonagem [8] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [8] + "_Parado_001");
				imagemPersonagemVenda09.sprite = imagem1;
			} else if (codPersonagem [8] > 90 && codPersonagem [8] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [8] + "_Parado_001");
				imagemPersonagemVenda09.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [8] + "_Parado_001");
				imagemPersonagemVenda09.sprite = imagem1;
			}

			// Index 9 fills the tenth trio; code 100 is the lowest to take a single zero.
			nomePersonagemVenda10.text = NomePersonagem [9];
			valorPersonagemVenda10.text = valorVenda [9].ToString ();
			if (codPersonagem [9] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [9] + "_Parado_001");
				imagemPersonagemVenda10.sprite = imagem1;
			} else if (codPersonagem [9] > 9 && codPersonagem [9] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [9] + "_Parado_001");
				imagemPersonagemVenda10.sprite = imagem1;
			} else if (codPersonagem [9] > 90 && codPersonagem [9] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [9] + "_Parado_001");
				imagemPersonagemVenda10.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [9] + "_Parado_001");
				imagemPersonagemVenda10.sprite = imagem1;
			}


			// Index 10 is the last slot, so NomePersonagem and codPersonagem need eleven entries
			// or this block throws IndexOutOfRangeException.
			nomePersonagemVenda11.text = NomePersonagem [10];
			valorPersonagemVenda11.text = valorVenda [10].ToString ();
			if (codPersonagem [10] < 10) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_000" + codPersonagem [10] + "_Parado_001");
				imagemPersonagemVenda11.sprite = imagem1;
			} else if (codPersonagem [10] > 9 && codPersonagem [10] < 100) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_00" + codPersonagem [10] + "_Parado_001");
				imagemPersonagemVenda11.sprite = imagem1;
			} else if (codPersonagem [10] > 90 && codPersonagem [10] < 1000) {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_0" + codPersonagem [10] + "_Parado_001");
				imagemPersonagemVenda11.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Batalha/Personagem_" + codPersonagem [10] + "_Parado_001");
				imagemPersonagemVenda11.sprite = imagem1;
			}

	}
}
