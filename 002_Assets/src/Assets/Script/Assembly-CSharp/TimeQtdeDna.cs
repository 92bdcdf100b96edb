/*
 * Reads how many of item 76 the current account owns from the local SQLite database. It shows that
 * count in a UI text and keeps it in a static field. Awake and chamar both build the connection
 * string, open a connection and run carregarItens, which closes the connection when done.
 */
using UnityEngine;
using System.Data;
using Mono.Data.SqliteClient;
using System.Linq;
using UnityEngine.UI;
using System.IO;
using UnityEngine.SceneManagement;

public class TimeQtdeDna : MonoBehaviour
{

    string _linhaDeConexao = null;
    string _stringDeConexao = string.Empty;
    IDbConnection dbconn;
    IDbCommand _comando;

    /// <summary>
    /// Holds the last quantity read for item 76; it keeps its old value when the account has no
    /// such row.
    /// </summary>
    public static int qtdeEnergia;
	/// <summary>
	/// Must be assigned; carregarItens writes the count into it.
	/// </summary>
	public Text energiaQtdeBabidi;
	// Use this for initialization
	void Awake () {
	
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        carregarItens();
        
	}

    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        
        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();
    }

    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        

        //if the file does not exist, copy it from the asset folder
        if(!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
        {

            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName );  // this is the path to your StreamingAssets in android
            while(!loadDB.isDone) { }
            // then save to Application.persistentDataPath
            System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
        }

        string dbPath = filepath;
        _stringDeConexao = "URI=file:" + dbPath;
    }

    /// <summary>
    /// carregarItens closes the connection, so each refresh has to reopen it first, as done here.
    /// </summary>
    public void chamar(){
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        carregarItens();
	}

    public void carregarItens(){
        //Items

        IDbCommand dbcmd = dbconn.CreateCommand();
        // Filters on item 76 in SQL, so every row returned passes the check inside the loop.
        dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod =76 AND Conta_Cod = @conta";
        IDbDataParameter contaParam = dbcmd.CreateParameter();
        contaParam.ParameterName = "@conta";
        contaParam.Value = Dados._id;
        dbcmd.Parameters.Add(contaParam);

        IDataReader reader = dbcmd.ExecuteReader();

        while (reader.Read())
        {
            int idEscolha = (int)reader["Itens_Cod"];
            int qtdeEscolha = 0;

			Debug.Log ("ID do ITEM: " + idEscolha);

            if (idEscolha == 76)
            {
                // With several matching rows, the last one read sets the displayed count.
                qtdeEscolha = (int)reader["ItensMeu_Qtde"];
                qtdeEnergia = qtdeEscolha;
                energiaQtdeBabidi.text = qtdeEnergia.ToString();
                Debug.Log("QTDE Energia: "+qtdeEnergia);
                
            }

            
        }

        reader.Close();
        reader = null;

        // Closes the connection, so carregarItens cannot run again until ConectarAoServer reopens
        // it.
        SairDoServer();
    }

    

    /// <summary>
    /// Releases the connection opened by ConectarAoServer.
    /// </summary>
    void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");

    }
}
