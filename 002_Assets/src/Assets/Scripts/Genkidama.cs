/*
 * Loads the current account's quantity of item 34 from the local SQLite database into the static
 * qtdeEnergia, which Escolha_Genkidama reads before spending. It also shows that amount in a label
 * and sizes the EnergiaGenkidama object by it. carregarItens reads, closes and reopens the
 * connection, resets a negative amount to 5000, then picks a scale from the amount. The connection
 * opened for the reset step is still open when the method returns.
 */
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine;
using System.IO;
using UnityEngine.UI;
public class Genkidama : MonoBehaviour {

		private string _linhaDeConexao;

    private IDbConnection dbconn;
    private IDbCommand _comando;

    private string _stringDeConexao = string.Empty;
    public static int qtdeEnergia;

    public Text energiaQtdeGenkidama;

    public GameObject EnergiaGenkidama;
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
    /// Copies the packed database into persistentDataPath when it is missing or empty, blocking
    /// until the read completes. It then stores a "URI=file:" string for ConectarAoServer.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/" + "assets/" + DatabaseName);
            while (!loadDB.isDone) { }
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
      /// Precondition: dbconn must be open; Awake and chamar open it just before calling.
      /// </summary>
      public void carregarItens(){

        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod =34 AND Conta_Cod = @Conta_Cod";
        dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
        IDataReader reader = dbcmd.ExecuteReader();
             
        // With no matching row, qtdeEnergia keeps its previous value, which then drives the reset
        // and scale steps below.
        while (reader.Read())
        {                        
                    //DEFINA AQUI AS VARIAVEIS        
        int Itens_Cod = (int)reader["Itens_Cod"];
          int itemQTDE = 0;

            Debug.Log("ID do ITEM: "+Itens_Cod);
            if(Itens_Cod == 34){
                itemQTDE = (int)reader["ItensMeu_Qtde"];
           
           
             qtdeEnergia = itemQTDE; 

                    energiaQtdeGenkidama.text = qtdeEnergia.ToString();
               
              
                    Debug.Log("QTDE Energia: "+qtdeEnergia);
                    
            }
           
            }     
        reader.Close();
        reader = null;    
       
        

        // The reader's connection is closed and a new one is opened for the write below. This one
        // is not closed before the method returns.
        SairDoServer();
        ConectarAoServer();
        int valor = 5000;
        int codItem = 34;
        // A negative balance, for example -200, is overwritten with 5000 in the database, the
        // cache and the label. The scale steps below then see 5000 and pick scale 4.
        if(qtdeEnergia < 0){
            IDbCommand comando = dbconn.CreateCommand();
            comando.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + valor + " where Itens_Cod = 34 AND Conta_Cod = @Conta_Cod";
            comando.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
            comando.ExecuteNonQuery();
            comando.Dispose();
            IDbCommand comando1 = dbconn.CreateCommand();
            comando1.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + valor + " where Conta_Cod = @Conta_Cod AND Itens_Cod = '" + codItem + "'"; 
            comando1.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
            comando1.ExecuteNonQuery();
            comando1.Dispose();
            qtdeEnergia = 5000;
            energiaQtdeGenkidama.text = "5000";
        }

        // The ranges do not overlap, so exactly one scale is set for any non-negative amount. 0
        // gives scale 0, 1 to 20 gives 0.5, 21 to 100 gives 1, up to 500 gives 2, up to 1000 gives
        // 3, up to 5000 gives 4, up to 10000 gives 5, up to 50000 gives 6, and anything above
        // gives 7. For example, 300 gives 2.
        if(qtdeEnergia == 0){
            EnergiaGenkidama.transform.localScale = new Vector3(0,0,0);
        }

         if(qtdeEnergia > 0 && qtdeEnergia <= 20){
            EnergiaGenkidama.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
        }

        if(qtdeEnergia > 20 && qtdeEnergia <= 100){
            EnergiaGenkidama.transform.localScale = new Vector3(1,1,1);
        }

         if(qtdeEnergia > 100 && qtdeEnergia <= 500){
            EnergiaGenkidama.transform.localScale = new Vector3(2,2,2);
        }

         if(qtdeEnergia > 500 && qtdeEnergia <= 1000){
            EnergiaGenkidama.transform.localScale = new Vector3(3,3,3);
        }

         if(qtdeEnergia > 1000 && qtdeEnergia <= 5000){
            EnergiaGenkidama.transform.localScale = new Vector3(4,4,4);
        }

         if(qtdeEnergia > 5000 && qtdeEnergia <= 10000){
            EnergiaGenkidama.transform.localScale = new Vector3(5,5,5);
        }

        if(qtdeEnergia > 10000 && qtdeEnergia <= 50000){
            EnergiaGenkidama.transform.localScale = new Vector3(6,6,6);
        }

        if(qtdeEnergia > 50000){
            EnergiaGenkidama.transform.localScale = new Vector3(7,7,7);
        }
    }

    /// <summary>
    /// Releases dbconn, so every later load needs ConectarAoServer first.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");

    }
}
