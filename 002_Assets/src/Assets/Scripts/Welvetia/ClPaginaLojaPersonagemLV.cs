/*
 * Loads the current account's VIP item count and a VIP points total from a local SQLite file, then
 * shows them in two UI texts and a fill bar tagged "exp". GenerateConnectionString makes sure the
 * database file exists in persistent storage and stores its path. ConectarAoServer opens dbconn
 * with that path, and each loader opens its own connection at its start and calls SairDoServer at
 * its end, so dbconn is only usable between those two calls. Awake runs both loaders once, while
 * chamar reruns only the item count. The loaded numbers go to static fields shared by every
 * instance.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System.IO;
using System;
using System.Data;
using UnityEngine.UI;

public class ItemVip : MonoBehaviour
{
    # region private members
    private String _linhaDeConexao;
    //IDbConnection é por causa do Monodevelop
    private IDbConnection dbconn;
    private IDbCommand _comando;
    /// <summary>
    /// Static, so other classes read whatever value any instance loaded last.
    /// </summary>
    public static int qtdeItemVippoints;
    public static int qtdeNivelVippoints;
    public Text energiaQtdevip;
    public Text nivelQtdevip;

    //string de conexao
    private string _stringDeConexao = System.String.Empty;

    #endregion


    //SALVAR E recuperar dados localmente
        private void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        carregarItens();
        carregarNivelVip();
    }


    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        String conexao = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conexao);
        dbconn.Open();
    }



    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        // Only a missing or zero-length file is replaced by the copy packed in the build, so an
        // existing database in persistent storage keeps its changes.
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // Busy-waits on the main thread until the read finishes, so the frame stalls until
            // then.
            while (!loadDB.isDone) { }
            File.WriteAllBytes(filepath, loadDB.bytes);
        }
        string filePath = filepath;
        // The connection string is the "URI=file:" prefix followed by the full file path that
        // ConectarAoServer passes to SqliteConnection.
        this._stringDeConexao = "URI=file:" + filePath;
    }

    /// <summary>
    /// Refreshes only the item quantity; the VIP level text and the bar keep what Awake set.
    /// </summary>
    public void chamar()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        carregarItens();
    }

    /// <summary>
    /// Binds a value to a named placeholder in the SQL text, so the value is sent apart from the
    /// statement instead of being spliced into it.
    /// </summary>
    private void AdicionarParametro(IDbCommand comando, string nome, object valor)
    {
        IDbDataParameter parametro = comando.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = valor;
        comando.Parameters.Add(parametro);
    }

    // ler itens
    public void carregarItens()
    {
        ConectarAoServer();

        IDbCommand dbcmd1 = dbconn.CreateCommand();
        dbcmd1.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod =57 AND Conta_Cod = @conta";
        // The account filter comes from Dados._id through the bound @conta parameter.
        AdicionarParametro(dbcmd1, "@conta", Dados._id);
        IDataReader reader1 = dbcmd1.ExecuteReader();

        // If several rows match, the last one read wins; with no row, the static field and the
        // text keep their previous values.
        while (reader1.Read())
        {
            // The unboxing cast needs the column value to be an Int32, otherwise it throws.
            int _cod = (int)reader1["Itens_Cod"];
            int _qtde = 0;
            Debug.Log("ID do ITEM: " + _cod);

            if (_cod == 57)
            {
                _qtde = (int)reader1["ItensMeu_Qtde"];
                qtdeItemVippoints = _qtde;
                energiaQtdevip.text = qtdeItemVippoints.ToString();
                Debug.Log("QTDE Energia: " + qtdeItemVippoints);
            }
        }
        // The reader is closed before SairDoServer so the statement is released before the
        // connection goes.
        reader1.Close();
        reader1 = null;

        SairDoServer();
    }

    public void carregarNivelVip()
    {
        ConectarAoServer();
        // This query uses the fixed account number 4400, concatenated into the SQL, not Dados._id.
        int _conta = 4400;

        IDbCommand dbcmd1 = dbconn.CreateCommand();
        dbcmd1.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod = 0 AND Conta_Cod = " + _conta;
        IDataReader reader1 = dbcmd1.ExecuteReader();

        while (reader1.Read())
        {
            int _cod = (int)reader1["Itens_Cod"];
            int _qtde = 0;
            Debug.Log("ID do ITEM: " + _cod);

            if (_cod == 0)
            {
                _qtde = (int)reader1["ItensMeu_Qtde"];
                qtdeNivelVippoints = _qtde;
                Debug.Log("QTDE Nível Points: " + qtdeNivelVippoints);

                // Integer division gives one level per 30000 points, clamped to 1..5: 75000 /
                // 30000 = 2, while 200000 gives 6 and is capped at 5.
                int _nivelVip = qtdeNivelVippoints / 30000;
                if(_nivelVip < 1){
                    _nivelVip = 1;
                }
                if (_nivelVip > 5)
                {
                    _nivelVip = 5;
                }

                nivelQtdevip.text = _nivelVip.ToString();

                float exper = 0;

                if (_nivelVip < 1)
                {

                    decimal result = qtdeNivelVippoints*100;
                    result = result / 30000;

                    exper = 0;
                    exper = (float)result * 0.01f;
                }

                // Bar progress is the points past the level's lower bound over 30000, as a 0..1
                // fraction: 45000 points is level 1, (45000 - 30000) * 100 / 30000 = 50, times
                // 0.01 = 0.5.
                if (_nivelVip >= 1 && _nivelVip < 2)
                {

                    decimal result = (qtdeNivelVippoints-30000)*100;
                    result = result / 30000;

                    exper = 0;
                    exper = (float)result * 0.01f;
                }

                if (_nivelVip >= 2 && _nivelVip < 3)
                {

                    decimal result = (qtdeNivelVippoints-60000) * 100;
                    result = result / 30000;

                    exper = 0;
                    exper = (float)result * 0.01f;
                }


                if (_nivelVip >= 3 && _nivelVip < 4)
                {

                    decimal result = (qtdeNivelVippoints-90000) * 100;
                    result = result / 30000;

                    exper = 0;
                    exper = (float)result * 0.01f;
                }


                // Example for level 4: 130000 points gives (130000 - 120000) * 100 / 30000 ≈
                // 33.33, so the bar is about a third full.
                if (_nivelVip >= 4 && _nivelVip < 5)
                {

                    decimal result = (qtdeNivelVippoints-120000) * 100;
                    result = result / 30000;

                    exper = 0;
                    exper = (float)result * 0.01f;
                }

                // From level 5 (150000 points or more) the bar is shown full.
                if (_nivelVip >= 5) //normal
                {
                   exper = 1;

                }

                // The scene needs an active object tagged "exp" with an Image component; without
                // one this line throws.
                GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = exper;


                Debug.Log("Seu Nível é: " + _nivelVip);
            }
        }
        reader1.Close();
        reader1 = null;

        SairDoServer();
    }

    /// <summary>
    /// Releases the connection ConectarAoServer opened; every loader ends here.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");
    }

}
