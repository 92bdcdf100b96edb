/*
 * Reads and adjusts one account's stock of item 74 and pays out tournament battle rewards, using a
 * local SQLite file copied from the app package on first use. Awake opens a connection and runs
 * atualizarRank, which shows the stored quantity and trims anything above 500. Start then checks
 * the static battle result code from Escolha_Luta_Torneio: for code 30 it credits currency and
 * runs the stock check again. The database methods share the dbconn field, which ConectarAoServer
 * opens and SairDoServer closes, so ConectarAoServer must run before atualizarRank because
 * atualizarRank does not open a connection itself.
 */
using UnityEngine;
using System;
using System.Data;
using Mono.Data.SqliteClient;
using System.IO;
using UnityEngine.UI;

public class VERIFICAwHISS : MonoBehaviour
{
    private string _linhaDeConexao;
    private string _stringDeConexao = string.Empty;
    IDbConnection dbconn;
    IDbCommand _comando;

    /// <summary>
    /// Reward amounts for a won battle; they are set only in Start's code-30 branch, before
    /// premioRank02 adds them to the account.
    /// </summary>
    private int zenis = 0;
    private int silver = 0;
    private int gold = 0;

    /// <summary>
    /// Last quantity read for item 74, capped at 500; because it is static, it keeps its previous
    /// value when the account has no matching row.
    /// </summary>
    public static int qtdeItemWhiss;

    void Start()
    {
        // Code 3 only clears the shared result code and shows the second child of ResultadoBattle;
        // no reward is written.
        if (Escolha_Luta_Torneio.tipoResultadoBattle == 03)
        {
            Escolha_Luta_Torneio.tipoResultadoBattle = 0;
            GameObject.Find("ResultadoBattle").transform.GetChild(1).gameObject.SetActive(true);
        }


        if (Escolha_Luta_Torneio.tipoResultadoBattle == 30)
        {
            zenis = 1000;
            silver = 25;
            gold = 0;


            GameObject.Find("ResultadoBattle").transform.GetChild(0).gameObject.SetActive(true);
            // Children 0, 1 and 2 under the fourth child of pnlGanhouLuta show gold, silver and
            // zenis, in that order.
            GameObject.Find("pnlGanhouLuta").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = gold.ToString();
            GameObject.Find("pnlGanhouLuta").transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text = silver.ToString();
            GameObject.Find("pnlGanhouLuta").transform.GetChild(3).transform.GetChild(2).GetComponent<Text>().text = zenis.ToString();

            premioRank02();

            // premioRank02 closed the connection, so it is reopened here because atualizarRank
            // reads without opening one.
            ConectarAoServer();
            atualizarRank();
        }
    }

    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        atualizarRank();
		Debug.Log ("Qtde item: " + qtdeItemWhiss);
    }


    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        var connectionString = _stringDeConexao; 
        dbconn = (IDbConnection) new SqliteConnection(connectionString);
        dbconn.Open(); //Abrir conexão com o banco de dados
    }

    public void GenerateConnectionString(string DatabaseName)
    {
        var filepath = Application.persistentDataPath + "/" + DatabaseName;
        // A missing or zero-length file is replaced with the copy packed in the app's assets, read
        // through a jar URL; the empty loop blocks until the download finishes.
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!loadDb.isDone) { }
            File.WriteAllBytes(filepath, loadDb.bytes);
        }
        var dbPath = filepath;
        _stringDeConexao = "URI=file:" + dbPath;
    }

    private void AdicionarParametro(IDbCommand dbCmd, string nome, object valor)
    {
        IDbDataParameter parametro = dbCmd.CreateParameter();
        parametro.ParameterName = nome;
        // Every value, including the account id, is bound as its string form.
        parametro.Value = Convert.ToString(valor);
        dbCmd.Parameters.Add(parametro);
    }

    public void atualizarRank()
    {
        IDbCommand dbCmd = dbconn.CreateCommand();
        int qtdeItem = 0;
        bool remover = false;

        dbCmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod =74 AND Conta_Cod = :contaCod";
        AdicionarParametro(dbCmd, ":contaCod", Dados._id);
        IDataReader reader = dbCmd.ExecuteReader();
        // With several matching rows, the last one sets the quantity and the label, while any row
        // above 500 sets remover. Example: with 620 stored, qtdeItemWhiss becomes 500, the label
        // shows 620, and itemRemove then writes 500.
        while (reader.Read())
        {
            qtdeItem = (int)reader["ItensMeu_Qtde"];
			qtdeItemWhiss = (int)reader["ItensMeu_Qtde"];

            if (qtdeItem > 500)
            {
                remover = true;
				qtdeItemWhiss = 500;
            }

            GameObject.Find("itemTorneio").transform.GetChild(0).GetComponent<Text>().text = qtdeItem.ToString();
        }
        reader.Close();
        reader = null;
        // The reader is closed and the connection released before itemRemove, which opens its own
        // connection.
        SairDoServer(); //Fecha o DB
        if (remover)
        {
            itemRemove();
        }
    }

    public void premioRank02()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        IDbCommand dbCmd = dbconn.CreateCommand();
        // The reward amounts go into the SQL text as numbers and are added to the current
        // balances; only the account code is a parameter.
        dbCmd.CommandText = "update Conta set Conta_Zenis = Conta_Zenis + " + zenis +
            ", Conta_ZGold = Conta_ZGold + " + gold +
            ", Conta_ZSilver = Conta_ZSilver + " + silver +
            " where Conta_Cod = :contaCod";
        AdicionarParametro(dbCmd, ":contaCod", Dados._id);

        Debug.Log("Conta Atualizada!");

        // The result code is cleared before the update runs, so it stays 0 even if ExecuteNonQuery
        // throws.
        Escolha_Luta_Torneio.tipoResultadoBattle = 0;
        dbCmd.ExecuteNonQuery();
        dbCmd.Dispose();
        SairDoServer(); //Fecha o DB
    }

    private void item01()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        int qtdeRemove = 1;
        int codItem = 9;

        IDbCommand dbCmd = dbconn.CreateCommand();
        // Adds one to the account's item 9; item02 does the same for item 49.
        dbCmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + qtdeRemove +
            " where Conta_Cod = :contaCod AND Itens_Cod = '" + codItem + "'";
        AdicionarParametro(dbCmd, ":contaCod", Dados._id);

        dbCmd.ExecuteNonQuery();
        SairDoServer(); //Fecha o DB
    }

    private void itemRemove()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        int qtdeRemove = 500;
        int codItem = 74;

        IDbCommand dbCmd = dbconn.CreateCommand();
        // Sets the stored quantity to exactly 500 instead of subtracting from it.
        dbCmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + qtdeRemove +
            " where Conta_Cod = :contaCod AND Itens_Cod = '" + codItem + "'";
        AdicionarParametro(dbCmd, ":contaCod", Dados._id);

        dbCmd.ExecuteNonQuery();
        SairDoServer(); //Fecha o DB
    }

    private void item02()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        int qtdeRemove = 1;
        int codItem = 49;

        IDbCommand dbCmd = dbconn.CreateCommand();
        dbCmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + qtdeRemove +
            " where Conta_Cod = :contaCod AND Itens_Cod = '" + codItem + "'";
        AdicionarParametro(dbCmd, ":contaCod", Dados._id);

        dbCmd.ExecuteNonQuery();
        SairDoServer(); //Fecha o DB
    }

    private void SairDoServer()
    {
        // The connection is disposed and then closed; the next database method creates a new one
        // through ConectarAoServer.
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
