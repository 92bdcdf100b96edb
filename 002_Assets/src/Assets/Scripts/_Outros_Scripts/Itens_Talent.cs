/*
 * Shows how many of item 64 the current account holds. It reads Meus_Itens for that item and the
 * account id in Dados._id, stores the count in the static qtdeItem and writes it to a UI Text.
 * Each load copies the database from the packaged assets if needed, opens a connection and then
 * releases it.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.UI;
using System.IO;

public class Itens_Talent : MonoBehaviour {

	private string _linhaDeConexao;
	private IDbConnection dbconn;
	private IDbCommand _comando;
	private string _stringDeConexao = string.Empty;
	/// <summary>
	/// Static, so the last loaded count of item 64 is shared by every instance and any other
	/// script.
	/// </summary>
	public static int qtdeItem;

	public UnityEngine.UI.Text energiaQtdeBabidi;

	void Awake () {
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		// Loads and shows the count as soon as the object wakes.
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
	/// Public entry for re-reading the count after the amount may have changed.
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
		// If no row matches, the loop never runs, and the text and qtdeItem keep their previous
		// values.
		dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod =64 AND Conta_Cod = @id";		
		IDbDataParameter paramId = dbcmd.CreateParameter();
		paramId.ParameterName = "@id";
		paramId.Value = Dados._id;
		dbcmd.Parameters.Add(paramId);
		reader = dbcmd.ExecuteReader ();
		while (reader.Read ()) {
			int itemCod = (int)reader ["Itens_Cod"];
			int getQtde=0;
			Debug.Log("ID do ITEM: "+itemCod);
			// Always true for the rows this query returns, since the query already filters on
			// Itens_Cod 64.
			if (itemCod == 64) {
				getQtde = (int)reader ["ItensMeu_Qtde"];
				qtdeItem = getQtde;
				energiaQtdeBabidi.text = qtdeItem.ToString();
				Debug.Log("QTDE Energia: "+qtdeItem);
			}
		}
		// The reader is closed before SairDoServer releases the connection it reads from.
		reader.Close();
		reader = null;
		SairDoServer ();
	}

	private void SairDoServer()
	{
		dbconn.Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechado"); 
	}
}
