/*
 * Loads the current account's quantities of items 73 and 89 from the local SQLite database into
 * static counters and two labels. qtdeItemSantaClaus, from item 89, is the balance
 * GanhaItemPadrao.ChamarVerificacao checks. GanhaItemPadrao calls carregarItens after a trade to
 * refresh it.
 */
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine;
using System.IO;
using UnityEngine.UI;
public class ItemEvento : MonoBehaviour {



    private string _linhaDeConexao;

    private IDbConnection dbconn;
    private IDbCommand _comando;

    private string _stringDeConexao = string.Empty;

    public static int qtdeItem;

    public Text energiaQtdeBabidi;

    public static int qtdeItemSantaClaus;

    public Text energiaSantaClaus;

    void Awake(){
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        carregarItens();
    }

    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        string conn = _stringDeConexao;
        dbconn = new SqliteConnection(conn);
        dbconn.Open();
    }

    /// <summary>
    /// Copies the packed database into persistentDataPath when it is missing or empty, waiting in
    /// the empty loop for the read. It then stores the "URI=file:" string used by ConectarAoServer.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/" + "assets/" + DatabaseName);
            while (!loadDB.isDone)
            {
            }
            File.WriteAllBytes(filepath, loadDB.bytes);
        }
        string dbPath = filepath;
        _stringDeConexao = "URI=file:" + dbPath;
    }

    public void chamar(){
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        carregarItens();
    }

    /// <summary>
    /// Opens its own connection and closes it at the end, so other scripts such as GanhaItemPadrao
    /// can call it with no setup.
    /// </summary>
    public void carregarItens(){
        ConectarAoServer();
            IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE (Itens_Cod =73 OR Itens_Cod =89) AND Conta_Cod = @Conta_Cod";
        dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
        IDataReader reader = dbcmd.ExecuteReader();
             
        // The query can return a row for each of the two codes, and each row is routed by its
        // code. A code with no row leaves its counter and label at their previous values.
        while (reader.Read())
        {                        
                    //DEFINA AQUI AS VARIAVEIS        
        int Itens_Cod = (int)reader["Itens_Cod"];
          int itemQTDE = 0;

            Debug.Log("ID do ITEM: "+Itens_Cod);
            if(Itens_Cod == 73){
                itemQTDE = (int)reader["ItensMeu_Qtde"];
           
           
             qtdeItem = itemQTDE; 

                    energiaQtdeBabidi.text = qtdeItem.ToString();
               
              
                    Debug.Log("QTDE Energia: "+qtdeItem);
                    
            }
            if(Itens_Cod == 89){
                qtdeItemSantaClaus = (int)reader["ItensMeu_Qtde"];
                energiaSantaClaus.text = qtdeItemSantaClaus.ToString();
            }
           
            }     
        reader.Close();
        reader = null;

        SairDoServer();
    }

    /// <summary>
    /// Releases dbconn after each load.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");

    }
}
