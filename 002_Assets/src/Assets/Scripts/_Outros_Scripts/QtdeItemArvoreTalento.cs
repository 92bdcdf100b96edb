/*
 * Fills the talent-tree screen from the local SQLite database. carregarItens first reads the
 * current account's count of item 10 from Meus_Itens. It then calls six loaders in a fixed order:
 * HP, KI, attack, defense, training points and critical. Each loader reads one Minhasmissoes row
 * by Mis_Cod 0–5, stores the level in a static field and writes it to its Text. It also writes
 * derived numbers into same-index children of the scene objects pnlArvore and Menu_Status_Boost.
 * Every query opens its own connection into the shared dbconn field and releases it before the
 * next one starts.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.UI;
using System.IO;

public class QtdeItemArvoreTalento : MonoBehaviour {
	
	private string _linhaDeConexao;
	private IDbConnection dbconn;
	private IDbCommand _comando;
	private string _stringDeConexao = string.Empty;

	/// <summary>
	/// Static count of item 10, shared across instances.
	/// </summary>
	public static int qtdeItem;
	public UnityEngine.UI.Text energiaQtdeBabidi;

	public UnityEngine.UI.Text qtdeLvlHP;
	public UnityEngine.UI.Text qtdeLvlKI;
	public UnityEngine.UI.Text qtdeLvlATK;
	public UnityEngine.UI.Text qtdeLvlDEF;
	public UnityEngine.UI.Text qtdeLvlPontosTreino;
	public UnityEngine.UI.Text qtdeLvlCritico;

	/// <summary>
	/// Static talent levels, one per Mis_Cod 0–5. They start at 0 and keep their last value
	/// whenever a query finds no row.
	/// </summary>
	public static int meuLvlHP;
	public static int meuLvlKI;
	public static int meuLvlATK;
	public static int meuLvlDEF;
	public static int meuLvlPONTOTREINO;
	public static int meuLvlCRITICO;

	void Awake () {
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		carregarItens ();
	}

	private void ConectarAoServer()
	{
		GenerateConnectionString ("dbworldNovo.db");
		string conn = _stringDeConexao;
		dbconn = (IDbConnection) new SqliteConnection(conn);
		dbconn.Open();
	}

	public void GenerateConnectionString(string DatabaseName)
	{
		// check if file exists in Application.persistentDataPath
		var filepath = string.Format("{0}/{1}", Application.persistentDataPath, DatabaseName);
		
		// A missing or empty database file is filled from the packaged asset; otherwise the
		// existing copy is used.
		if (!File.Exists(filepath) || ((FileInfo)(new FileInfo(filepath))).Length == 0) {
			// if it doesn't ->
			// open StreamingAssets directory and load the db -> 
			var loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  // this is the path to your StreamingAssets in android
			while (!loadDb.isDone) { }
			// then save to Application.persistentDataPath
			File.WriteAllBytes(filepath, loadDb.bytes);
		}
		var dbPath = filepath;
		string dbPath2 = dbPath;
		_stringDeConexao = "URI=file:" + dbPath2;
	}
	/// <summary>
	/// Public entry that reruns the whole load: the item count and all six talents.
	/// </summary>
	public void chamar(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		carregarItens ();
	}
	public void carregarItens(){
		ConectarAoServer();
		IDbCommand dbcmd;
		IDataReader reader;
		dbcmd = dbconn.CreateCommand();
		// Item 10 for the current account; if no row matches, the text and qtdeItem keep their
		// previous values.
		dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod =10 AND Conta_Cod = @id";		
		IDbDataParameter paramId = dbcmd.CreateParameter();
		paramId.ParameterName = "@id";
		paramId.Value = Dados._id;
		dbcmd.Parameters.Add(paramId);
		reader = dbcmd.ExecuteReader ();
		while (reader.Read ()) {
			int itemCod = (int)reader ["Itens_Cod"];
			int getQtde=0;
			Debug.Log("ID do ITEM: "+itemCod);
			if (itemCod == 10) {
				getQtde = (int)reader ["ItensMeu_Qtde"];
				qtdeItem = getQtde;
				energiaQtdeBabidi.text = qtdeItem.ToString();
				Debug.Log("QTDE Energia: "+qtdeItem);
			}
		}
		reader.Close();
		reader = null;
		// The connection is released here because each talent loader opens a new one into the same
		// dbconn field.
		SairDoServer ();

		//CHAMAR CADA TALENTO
		carregarTalentHP ();
		carregarTalentKI ();
		carregarTalentATAQUE ();
		carregarTalentDEFESA ();
		carregarTalentPONTOSTREINO();
		carregarTalentCRITICO ();
	}
	/// <summary>
	/// HP talent: reads Mis_Cod 0 and fills pnlArvore row 0 and Menu_Status_Boost child 1.
	/// </summary>
	public void carregarTalentHP(){
		ConectarAoServer();
		IDbCommand dbcmd;
		IDataReader reader;
		dbcmd = dbconn.CreateCommand();
		// The literal 4400 is matched against Conta_Cod rather than Dados._id, so the talent
		// queries are not tied to the logged-in account.
		int codMissao = 4400;

		// The value is concatenated into the SQL rather than bound as a parameter.
		dbcmd.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =0 AND Conta_Cod = " + codMissao;		
		reader = dbcmd.ExecuteReader ();
		// If several rows match, the last one read decides the level.
		while (reader.Read ()) {
			int getQtde=0;
			getQtde = (int)reader ["MissM_QtdePossui"];
			meuLvlHP = getQtde;
			qtdeLvlHP.text = getQtde.ToString();
			Debug.Log("QTDE Level HP: "+getQtde);
		
		}
		reader.Close();
		reader = null;
		SairDoServer ();

		int parar = 0;
		// Value for the next level is (level+1)*10: at level 2, child 1 shows "2" and child 3
		// shows "30"; at level 0 it shows "10".
		parar = (1+meuLvlHP) * 10;
		// GameObject.Find only returns active objects, so pnlArvore must be active or this throws.
		// The child indices fix the expected hierarchy, with row 0 being HP and each row's
		// children 1 and 3 being Texts.
		GameObject.Find("pnlArvore").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text= meuLvlHP.ToString ();
		GameObject.Find("pnlArvore").transform.GetChild(0).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text= parar.ToString ();

		parar = 0;
		// Boost percent is level*10: level 2 gives "20%" and level 0 gives "0%". It is written to
		// the first child of Menu_Status_Boost child 1, which must also be active.
		parar = meuLvlHP * 10;
		GameObject.Find ("Menu_Status_Boost").transform.GetChild (1).gameObject.transform.GetChild (0).gameObject.GetComponent<Text> ().text= parar.ToString ()+"%";
	}
	/// <summary>
	/// KI talent: Mis_Cod 1, pnlArvore row 1, Menu_Status_Boost child 2, with the same formulas as
	/// HP.
	/// </summary>
	public void carregarTalentKI(){
		ConectarAoServer();
		IDbCommand dbcmd;
		IDataReader reader;
		dbcmd = dbconn.CreateCommand();
		int codMissao = 4400;
		
		dbcmd.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =1 AND Conta_Cod = " + codMissao;		
		reader = dbcmd.ExecuteReader ();
		while (reader.Read ()) {
			int getQtde=0;
			getQtde = (int)reader ["MissM_QtdePossui"];
			meuLvlKI = getQtde;
			qtdeLvlKI.text = getQtde.ToString();
			Debug.Log("QTDE Level KI: "+getQtde);
			
		}
		reader.Close();
		reader = null;
		SairDoServer ();

		int parar = 0;
		parar = (1+meuLvlKI) * 10;
		GameObject.Find("pnlArvore").transform.GetChild(1).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text= meuLvlKI.ToString ();
		GameObject.Find("pnlArvore").transform.GetChild(1).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text= parar.ToString ();
		
		parar = 0;
		parar = meuLvlKI * 10;
		GameObject.Find ("Menu_Status_Boost").transform.GetChild (2).gameObject.transform.GetChild (0).gameObject.GetComponent<Text> ().text= parar.ToString ()+"%";

	}
	/// <summary>
	/// Attack talent: Mis_Cod 2, pnlArvore row 2, Menu_Status_Boost child 3, with the same formulas
	/// as HP.
	/// </summary>
	public void carregarTalentATAQUE(){
		ConectarAoServer();
		IDbCommand dbcmd;
		IDataReader reader;
		dbcmd = dbconn.CreateCommand();
		int codMissao = 4400;
		
		dbcmd.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =2 AND Conta_Cod = " + codMissao;		
		reader = dbcmd.ExecuteReader ();
		while (reader.Read ()) {
			int getQtde=0;
			getQtde = (int)reader ["MissM_QtdePossui"];
			meuLvlATK = getQtde;
			qtdeLvlATK.text = getQtde.ToString();
			Debug.Log("QTDE Level ATK: "+getQtde);
			
		}
		reader.Close();
		reader = null;
		SairDoServer ();
	

		int parar = 0;
		parar = (1+meuLvlATK) * 10;
		GameObject.Find("pnlArvore").transform.GetChild(2).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text= meuLvlATK.ToString ();
		GameObject.Find("pnlArvore").transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text= parar.ToString ();
		
		parar = 0;
		parar = meuLvlATK * 10;
		GameObject.Find ("Menu_Status_Boost").transform.GetChild (3).gameObject.transform.GetChild (0).gameObject.GetComponent<Text> ().text= parar.ToString ()+"%";

	}
	/// <summary>
	/// Defense talent: Mis_Cod 3, pnlArvore row 3, Menu_Status_Boost child 4, with the same
	/// formulas as HP.
	/// </summary>
	public void carregarTalentDEFESA(){
		ConectarAoServer();
		IDbCommand dbcmd;
		IDataReader reader;
		dbcmd = dbconn.CreateCommand();
		int codMissao = 4400;
		
		dbcmd.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =3 AND Conta_Cod = " + codMissao;		
		reader = dbcmd.ExecuteReader ();
		while (reader.Read ()) {
			int getQtde=0;
			getQtde = (int)reader ["MissM_QtdePossui"];
			meuLvlDEF = getQtde;
			qtdeLvlDEF.text = getQtde.ToString();
			Debug.Log("QTDE Level DEF: "+getQtde);
			
		}
		reader.Close();
		reader = null;
		SairDoServer ();

		
		int parar = 0;
		parar = (1+meuLvlDEF) * 10;
		GameObject.Find("pnlArvore").transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text= meuLvlDEF.ToString ();
		GameObject.Find("pnlArvore").transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text= parar.ToString ();
		
		parar = 0;
		parar = meuLvlDEF * 10;
		GameObject.Find ("Menu_Status_Boost").transform.GetChild (4).gameObject.transform.GetChild (0).gameObject.GetComponent<Text> ().text= parar.ToString ()+"%";

	}

	/// <summary>
	/// Training-points talent: Mis_Cod 4, pnlArvore row 4, Menu_Status_Boost child 5, with the same
	/// formulas as HP.
	/// </summary>
	public void carregarTalentPONTOSTREINO(){
		ConectarAoServer();
		IDbCommand dbcmd;
		IDataReader reader;
		dbcmd = dbconn.CreateCommand();
		int codMissao = 4400;
		
		dbcmd.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =4 AND Conta_Cod = " + codMissao;		
		reader = dbcmd.ExecuteReader ();
		while (reader.Read ()) {
			int getQtde=0;
			getQtde = (int)reader ["MissM_QtdePossui"];
			meuLvlPONTOTREINO = getQtde;
			qtdeLvlPontosTreino.text = getQtde.ToString();
			Debug.Log("QTDE Level P Treino: "+getQtde);
			
		}
		reader.Close();
		reader = null;
		SairDoServer ();

		
		int parar = 0;
		parar = (1+meuLvlPONTOTREINO) * 10;
		GameObject.Find("pnlArvore").transform.GetChild(4).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text= meuLvlPONTOTREINO.ToString ();
		GameObject.Find("pnlArvore").transform.GetChild(4).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text= parar.ToString ();
		
		parar = 0;
		parar = meuLvlPONTOTREINO * 10;
		GameObject.Find ("Menu_Status_Boost").transform.GetChild (5).gameObject.transform.GetChild (0).gameObject.GetComponent<Text> ().text= parar.ToString ()+"%";
	}

	/// <summary>
	/// Critical talent: Mis_Cod 5, pnlArvore row 5, Menu_Status_Boost child 6, with the same
	/// formulas as HP.
	/// </summary>
	public void carregarTalentCRITICO(){
		ConectarAoServer();
		IDbCommand dbcmd;
		IDataReader reader;
		dbcmd = dbconn.CreateCommand();
		int codMissao = 4400;
		
		dbcmd.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =5 AND Conta_Cod = " + codMissao;		
		reader = dbcmd.ExecuteReader ();
		while (reader.Read ()) {
			int getQtde=0;
			getQtde = (int)reader ["MissM_QtdePossui"];
			meuLvlCRITICO = getQtde;
			qtdeLvlCritico.text = getQtde.ToString();
			Debug.Log("QTDE Level CRITICO: "+getQtde);
			
		}
		reader.Close();
		reader = null;
		SairDoServer ();

		
		int parar = 0;
		parar = (1+meuLvlCRITICO) * 10;
		GameObject.Find("pnlArvore").transform.GetChild(5).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text= meuLvlCRITICO.ToString ();
		GameObject.Find("pnlArvore").transform.GetChild(5).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text= parar.ToString ();
		
		parar = 0;
		parar = meuLvlCRITICO * 10;
		GameObject.Find ("Menu_Status_Boost").transform.GetChild (6).gameObject.transform.GetChild (0).gameObject.GetComponent<Text> ().text= parar.ToString ()+"%";
	}




	/// <summary>
	/// Releases the connection that the most recent ConectarAoServer call stored in dbconn.
	/// </summary>
	private void SairDoServer()
	{
		dbconn.Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechado"); 
	}
}
