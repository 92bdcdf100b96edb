/*
 * Shows how many of the first four items the current account owns, reading them from a local
 * SQLite database when the component wakes. Awake makes sure a writable copy of the database
 * exists in persistent storage, then opens a connection. It then runs one parameterised query
 * whose rows fill the four labels and the four static counters. atualizarDinheiro closes the
 * connection when it ends, so it must run right after ConectarAoServer and cannot run again on the
 * same connection.
 */
using UnityEngine;
using System.Data.Odbc;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Qtde_Itens_Sala : MonoBehaviour
{

    public Text qtdeItem01;
    public Text qtdeItem02;
    public Text qtdeItem03;
    public Text qtdeItem04;

    private string _linhaDeConexao;
    private IDbConnection dbconn;
    private IDbCommand _comando;

    private string _stringDeConexao = string.Empty;

    /// <summary>
    /// Static, so the counts last read stay readable by other code without an instance. An item
    /// with no row keeps its earlier value, and its label keeps its scene text.
    /// </summary>
    public static int item01;
    public static int item02;
    public static int item03;
    public static int item04;

    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        atualizarDinheiro();
    }

    private void ConectarAoServer()
    {
        // Awake already made this call, so this second one finds the file in place and only
        // rebuilds the same URI.
        GenerateConnectionString("dbworldNovo.db");
        string dbPath = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(dbPath);
        dbconn.Open();
    }

    //Efetua cópia do banco existente na raiz do appplicativo para local persistente.
    public void GenerateConnectionString(string DatabaseName)
    {
        string filePath = Application.persistentDataPath + "/" + DatabaseName;

        // The copy runs when the file is missing or has zero length, so an empty file left by an
        // earlier run is copied over again.
        if (!File.Exists(filePath) || (new FileInfo(filePath)).Length == 0)
        {
            //Efetua cópia do banco sqlite giv do plungin in para armazeamento em um diretorio
            //local persistente, onde pgramas podem acessar o banco.
            WWW w = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!w.isDone) { };  //Espera terminar a cópia dos dados.
            // The loop above blocks the main thread until the packaged file has been read from
            // inside the application archive. Its bytes then become the persistent database.
            File.WriteAllBytes(filePath, w.bytes); //Criação do banco no destino.
        }
        string fullPath = filePath;
        // The SQLite client opens this "URI=file:" form, here followed by the full persistent
        // path.
        _stringDeConexao = "URI=file:" + fullPath;
    }



    public void atualizarDinheiro()
    {
        IDbCommand cmnd_read = dbconn.CreateCommand();

        // Codes 0 to 4 pass the filter, but only 0 to 3 have a branch below, so a row with code 4
        // is only logged. Dados._id is bound as @id to pick the account.
        cmnd_read.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod >=0 AND Itens_Cod <= 4 AND Conta_Cod = @id";
        IDbDataParameter idParam = cmnd_read.CreateParameter();
        idParam.ParameterName = "@id";
        idParam.Value = Dados._id;
        cmnd_read.Parameters.Add(idParam);

        IDataReader reader = cmnd_read.ExecuteReader();

        while (reader.Read())
        {
            
            // This unboxing cast needs the column to come back as a boxed int, otherwise it
            // throws; the same holds for ItensMeu_Qtde.
            int iD_ITEM = (int)reader["Itens_Cod"];
            int qtde = 0;

            Debug.Log("ID do ITEM: " + iD_ITEM);

            // Item code 0 goes to item01 and its label, 1 to item02, 2 to item03 and 3 to item04.
            if (iD_ITEM == 0)
            {

                qtde = (int)reader["ItensMeu_Qtde"];
                
                item01 = qtde;
                qtdeItem01.text = item01.ToString();
                Debug.Log("QTDE DNA_01: " + item01);
            }

            if (iD_ITEM == 1)
            {
                qtde = (int)reader["ItensMeu_Qtde"];
                item02 = qtde;
                qtdeItem02.text = item02.ToString();

                Debug.Log("QTDE DNA_02: " + item02);

            }
            if (iD_ITEM == 2)
            {


                qtde = (int)reader["ItensMeu_Qtde"];
                item03 = qtde;
                qtdeItem03.text = item03.ToString();

                Debug.Log("QTDE DNA_03: " + item03);

            }
            if (iD_ITEM == 3)
            {
                qtde = (int)reader["ItensMeu_Qtde"];
                item04 = qtde;
                qtdeItem04.text = item04.ToString();
                Debug.Log("QTDE DNA_04: " + item04);
            }


        }
        reader.Close();
        reader = null;

        // Releases the connection opened in Awake, which is why this method ends the component's
        // database work.
        SairDoServer();
    }




    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
