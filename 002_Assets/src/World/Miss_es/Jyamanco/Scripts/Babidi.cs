/*
 * Loads the account's quantity of item 9 from the local SQLite database into the static
 * qtdeEnergia and shows it in energiaQtdeBabidi. It does this once on Awake and again on each
 * chamar call, and every load opens its own connection and closes it when done.
 */
using System;
using System.Data;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;
using UnityEngine;
using UnityEngine.UI;

public class Babidi : MonoBehaviour
{

    [SerializeField]
    private string _linhaDeConexao;
    private string _stringDeConexao = String.Empty;
    private IDbConnection dbconn; //Diz pra nós qual banco vamos conectar
    private IDbCommand _comando;

    public static int qtdeEnergia;
    public Text energiaQtdeBabidi;

    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        carregarItens();
    }

    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");

        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();
    }

    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = String.Format("{0}/{1}",
                                        Application.persistentDataPath,
                                        DatabaseName);

        // The packaged database is copied out only when the local file is missing or empty, so
        // earlier writes survive.
        if (!System.IO.File.Exists(filepath) ||
            new System.IO.FileInfo(filepath).Length == 0)
        {
            string loadDb = "jar:file://" + Application.dataPath + "!/assets/" + DatabaseName;
            WWW loadDB = new WWW(loadDb);  // this is the path to your StreamingAssets in android

            // Blocks the main thread until the asset read finishes.
            while (!loadDB.isDone) { }
            // then save to Application.persistentDataPath
            System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
        }

        var dbUri = filepath;
        _stringDeConexao = "URI=file:" + dbUri;
    }

    /// <summary>
    /// Reconnects before loading because carregarItens closes the connection at its end.
    /// </summary>
    public void chamar()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        carregarItens();
    }


    /// <summary>
    /// Needs dbconn already open; Awake and chamar both call ConectarAoServer first.
    /// </summary>
    public void carregarItens()
    {
        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod =9 AND Conta_Cod = @Conta_Cod";
        dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
        IDataReader reader = dbcmd.ExecuteReader();
        // With no matching row, qtdeEnergia and the text keep their previous values.
        while (reader.Read())
        {
            int id_item = (int)reader["Itens_Cod"];
            int quantidade = 0;

            Debug.Log("ID do ITEM: " + id_item);


            if (id_item == 9)
            {
                // The cast requires the quantity column to come back as an int.
                quantidade = (int)reader["ItensMeu_Qtde"];
                qtdeEnergia = quantidade;
                energiaQtdeBabidi.text = qtdeEnergia.ToString();
                Debug.Log("QTDE Energia: " + qtdeEnergia);
            }
        }
        reader.Close();
        reader = null;
        SairDoServer();
    }
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("Conexão" +
                  "Fechado");
    }
}
