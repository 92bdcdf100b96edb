/*
 * Reads how many of five item codes the account owns from the local SQLite file and shows the
 * counts in five texts. Awake locates the database, opens the connection and runs carregarItens,
 * which fills valorVenda and then closes the connection. Start, which Unity calls after Awake,
 * then runs informacoes to copy those numbers into the texts and into three static fields.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System.IO;
using System;
using System.Data;
using UnityEngine.UI;


public class MeusItens : MonoBehaviour {

    # region private members
    private String _linhaDeConexao;
    //IDbConnection é por causa do Monodevelop
    private IDbConnection dbconn;
    private IDbCommand _comando;
    /// <summary>
    /// Static, so other classes can read the counts informacoes copied here last.
    /// </summary>
    public static int valor01;
    public static int valor02;
    public static int valorBoss;
    public Text valorPersonagemVenda01;
    public Text valorPersonagemVenda02;
    public Text valorPersonagemVenda03;
    public Text valorPersonagemVenda04;
    public Text valorPersonagemVenda05;

    //string de conexao
    private string _stringDeConexao = System.String.Empty;
    /// <summary>
    /// Has eleven slots, but carregarItens writes only indices 0 to 4, so the rest stay 0.
    /// </summary>
    public decimal[] valorVenda = new decimal[11];

    #endregion


    //SALVAR E recuperar dados localmente
	private void Awake() {
	    GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        carregarItens();
	}

    void Start()
    {
        informacoes();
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

        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!loadDB.isDone) { }
            File.WriteAllBytes(filepath, loadDB.bytes);
        }
        string filePath = filepath;
        this._stringDeConexao = "URI=file:" + filePath;
    }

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
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        IDbCommand dbcmd1 = dbconn.CreateCommand();
        // The range 4..91 returns more rows than needed, and the loop below keeps only five codes.
        dbcmd1.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod >= 4 and Itens_Cod <= 91 and Conta_Cod = @conta";
        AdicionarParametro(dbcmd1, "@conta", Dados._id);
        IDataReader reader1 = dbcmd1.ExecuteReader();
        int i = 0;
        while (reader1.Read())
        {
            int _cod = (int)reader1["Itens_Cod"];
            // A code's position in this list is its slot: 47→0, 48→1, 49→2, 69→3, 91→4. Any other
            // code gives -1 and is skipped.
            int slot = Array.IndexOf(new int[] { 47, 48, 49, 69, 91 }, _cod);
            if (slot >= 0)
            {
                // A repeated code overwrites its slot, so the last row read wins. A code with no
                // row leaves its slot at 0.
                this.valorVenda[slot] = (int)reader1["ItensMeu_Qtde"];
                i = i + 1;
            }
        }
        reader1.Close();
        reader1 = null;

        SairDoServer();
    }

    void SairDoServer()
    {

        dbconn.Dispose();
        dbconn.Close();

        Debug.Log("ConexãoFechada");
    }

    public void informacoes()
    {
        // Slot 4 (item 91) goes to the first text and to valorBoss. Each int.Parse here reads back
        // a whole-number decimal, so a stored 3 prints "3" and parses to 3.
        valorPersonagemVenda01.text = valorVenda[4].ToString();
        valorBoss = int.Parse(valorVenda[4].ToString());

        valorPersonagemVenda02.text = valorVenda[3].ToString();

        // Slot 1 (item 48) feeds the fourth text and valor02. Slot 0 (item 47) feeds the third
        // text and valor01, slot 2 (item 49) the fifth text, and slot 3 (item 69) the second.
        valorPersonagemVenda04.text = valorVenda[1].ToString();
        valor02 = int.Parse(valorVenda[1].ToString());
        Debug.Log("Resultado: " + valor02);

        valorPersonagemVenda03.text = valorVenda[0].ToString();
        valor01 = int.Parse(valorVenda[0].ToString());
        Debug.Log("Resultado: " + valor01);

        valorPersonagemVenda05.text = valorVenda[2].ToString();
    }
}
