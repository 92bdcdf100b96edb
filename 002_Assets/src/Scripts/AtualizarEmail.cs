/*
 * Lets the player change the account e-mail once. mudarEmail reads the input field and, when it is
 * not empty, stores the trocaemail flag in PlayerPrefs, opens the local SQLite file, writes the
 * address into the Conta row of Dados._id and reloads the scene. On that reload Start sees the
 * flag and disables the attached button.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System.Data;


public class AtualizarEmail : MonoBehaviour {

	private string _linhaDeConexao;
	private IDbConnection dbconn;
	private IDbCommand _comando;
    private string _stringDeConexao = string.Empty;

	private string email;
	public UnityEngine.UI.InputField meuemail;

	private void ConectarAoServer()
	{
		GenerateConnectionString("dbworldNovo.db");
		string stringDeConexao = _stringDeConexao;
		
		dbconn = (IDbConnection) new SqliteConnection(stringDeConexao);
		dbconn.Open();
	}

	public void GenerateConnectionString(string DatabaseName)
	{
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		// An absent or zero-byte file in persistent storage is replaced by the copy packed in the
		// Android archive, read through a jar:file URL. The empty loop blocks until that read
		// finishes.
		if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
		{
			var loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			while (!loadDb.isDone) { }
			System.IO.File.WriteAllBytes(filepath, loadDb.bytes);
		}
		var dbPath = filepath;
		_stringDeConexao = "URI=file:" + dbPath;
	}

	// Use this for initialization
	void Start () {
		Debug.Log("Posso trocar email? " + PlayerPrefs.GetInt("trocaemail"));
		if(PlayerPrefs.GetInt("trocaemail") > 0)
			gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// An empty field writes nothing. The flag is stored before the write, so a failed update still
	/// blocks later changes.
	/// </summary>
	public void mudarEmail()
	{
		Debug.Log("EMAIL " + email);
		email = meuemail.text;
		if(email != string.Empty && email != null)
		{
			PlayerPrefs.SetInt("trocaemail",1);
			ConectarAoServer();
			IDbCommand dbcmd = dbconn.CreateCommand();
			dbcmd.CommandText = "update Conta set Conta_Email = @email where Conta_Cod = '"+Dados._id+"'";
			dbcmd.Parameters.Add(new SqliteParameter("@email", email));
			Debug.Log("Conta Atualizada!");
			
			dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
			Debug.Log("Salvar Dados Conta");
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}
