/*
 * Reads the cards linked to the account in Dados._id from a local SQLite database and builds one
 * button per card under the object tagged "bag". The database file is copied from the packaged app
 * assets into the persistent data folder when it is absent or empty. Inst then opens a connection
 * and runs a parameterized join query. For each row it instantiates a card prefab, sets its sprite
 * and values, and finally closes the connection.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Mono.Data.SqliteClient;
using System;
using System.IO;
using System.Data;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class meusCards : MonoBehaviour
{
    private string _stringDeConexao = string.Empty;
    private string _linhaDeConexao;
    private IDbConnection dbconn;
    private IDbCommand _comando;
    public static int qt;

    Sprite imagem1;

    private void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        Inst();
    }

    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        string conn = _stringDeConexao;
        dbconn = new SqliteConnection(conn);//Objeto de conexão com o banco de dados
        dbconn.Open();

    }

    /// <summary>
    /// Points _stringDeConexao at the copy under Application.persistentDataPath; an existing
    /// non-empty file is kept, otherwise the bundled database is read synchronously by spinning
    /// until the load finishes and written there.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;
        if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!loadDB.isDone) { }
            System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
        }
        String connectionString = filepath;
        this._stringDeConexao = "URI=file:" + connectionString;
    }

    private void SairDoServer()
    {
        dbconn.Dispose();   //Libera a conexão
        dbconn.Close();     //Fecha a conexão
        Debug.Log("ConexãoFechada");
    }

    public void chamar()
    {
        Inst();
    }

    /// <summary>
    /// Each call opens its own connection and closes it after the reader ends, so chamar can call
    /// it again.
    /// </summary>
    public void Inst()
    {
        ConectarAoServer();
        IDbCommand cmnd_read = dbconn.CreateCommand();
        cmnd_read.CommandText = "SELECT M.*, C.Card_Nome,C.Card_Foto FROM MeusCards M INNER JOIN CardsLista C ON M.Card_Cod = C.Card_Cod Where Conta_Cod = @id";
        IDbDataParameter idParam = cmnd_read.CreateParameter();
        idParam.ParameterName = "@id";
        idParam.Value = Dados._id;
        cmnd_read.Parameters.Add(idParam);
        IDataReader reader = cmnd_read.ExecuteReader();
        int i = 0;
        int cm = 0;
        int cc = 0;
        string f = string.Empty;
        string n = string.Empty;
        int n2 = 0;

        while (reader.Read())
        {
            cm = (int)reader["CardM_Cod"];
            cc = (int)reader["Card_Cod"];
            n = (string)reader["Card_Nome"];
            f = (string)reader["Card_Foto"];
            GameObject perso = Instantiate(Resources.Load("Bag/Cards"), transform.position, transform.rotation) as GameObject;
            perso.name = "Perso_" + i;

            // Four characters starting at index 13 of Card_Foto are parsed as the card number; if
            // parsing fails, n2 stays 0 and Card_0000 is loaded.
            f = f.Substring(13, 4);
            int.TryParse(f,out n2);

            // Pads the number to four digits: 7 gives Card_0007, 42 gives Card_0042, 123 gives
            // Card_0123.
            if (n2 < 10)
            {
                imagem1 = Resources.Load<Sprite>("Cards/Card_000" + n2);
            } else if (n2 >= 10 && n2 < 100)
            {
                imagem1 = Resources.Load<Sprite>("Cards/Card_00" + n2);
            } else {
                imagem1 = Resources.Load<Sprite>("Cards/Card_0" + n2);
            }

            perso.GetComponent<Button>().image.sprite = imagem1;
            // Hands the row's CardM_Cod, Card_Cod and card name, as strings, to the card's
            // selecionarCard component.
            perso.GetComponent<selecionarCard>().Valor(cm.ToString(), cc.ToString(), n);


            // SetParent keeps the world transform by default, which can change the local scale, so
            // the scale is reset to 1 afterwards.
            perso.transform.SetParent(GameObject.FindGameObjectWithTag("bag").transform);
            perso.transform.localScale = new Vector3(1f, 1f, 1f);
            i++;

        }
        reader.Close();
        reader = null;
        SairDoServer();
    }

}
