/*
 * Grants a reward chosen by tipoPedido by updating the local SQLite file, then plays a two-step
 * closing sequence. Awake locates the database and opens dbconn. FazerPedido and SuperFazerPedido
 * use that connection and close it through SairDoServer at their end, so each one needs the
 * connection Awake opened to still be open. The plain path reports an achievement and takes one
 * unit each of items 40 to 46 before granting; the super path only grants, with larger amounts.
 * fecharPedido and Finaliza then swap panels and voices 6 seconds apart.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System.IO;
using System;
using System.Data;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class Pedido_Escolher : MonoBehaviour {

    # region private members
    private String _linhaDeConexao;
    //IDbConnection é por causa do Monodevelop
    private IDbConnection dbconn;
    private IDbCommand _comando;
    /// <summary>
    /// Chooses the reward: 1 adds Conta_ZGold, 2 adds Conta_ZSilver, 3 adds EquipeLuta_pontos on
    /// six team tables, and 4 adds units of item 99. Any other value grants nothing.
    /// </summary>
    public int tipoPedido;
    public GameObject vozPedido;
    public GameObject vozGanhou;
    public GameObject FecharImagem;
    public GameObject FecharPainel1;
    public GameObject FecharPainel2;
    public GameObject AbrirPainel;

    //string de conexao
    private string _stringDeConexao = System.String.Empty;

    #endregion


    //SALVAR E recuperar dados localmente
    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
    }


    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        String conexao = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conexao);
        dbconn.Open();
    }



    /// <summary>
    /// Copies the packed database to persistent storage only when the file is missing or empty,
    /// then stores the "URI=file:" connection string that ConectarAoServer reads.
    /// </summary>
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

    /// <summary>
    /// Every request path ends here, after which dbconn is closed.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");
    }

    /// <summary>
    /// Binds the account id as a named parameter. Amounts and item codes, by contrast, are
    /// concatenated into the SQL text.
    /// </summary>
    private void AdicionarParametro(IDbCommand comando, string nome, object valor)
    {
        IDbDataParameter parametro = comando.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = valor;
        comando.Parameters.Add(parametro);
    }
    
    public void FazerPedido()
    {
        carregarItens();
    }

    public void SuperFazerPedido()
    {
        SupercarregarItens();
    }

    // ler itens
    public void carregarItens()
    {
        // The achievement is reported only when a player is signed in, and the callback ignores
        // the success flag.
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100f, (bool sucesso) => { });
        }

        IDbCommand dbcmd2 = dbconn.CreateCommand();
        // @conta is bound once, and the seven updates below swap only CommandText and reuse this
        // binding.
        AdicionarParametro(dbcmd2, "@conta", Dados._id);
        int _qtde = 1;
        int _item = 40;

        // Each update takes 1 from one item code, 40 through 46 in turn. A code the account has no
        // row for matches nothing and changes nothing, without raising an error.
        dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + _qtde + " where Conta_Cod = @conta AND Itens_Cod = '" + _item + "'";
        dbcmd2.ExecuteNonQuery();
        dbcmd2.Dispose();

        _item = 41;
        dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + _qtde + " where Conta_Cod = @conta AND Itens_Cod = '" + _item + "'";
        dbcmd2.ExecuteNonQuery();
        dbcmd2.Dispose();

        _item = 42;
        dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + _qtde + " where Conta_Cod = @conta AND Itens_Cod = '" + _item + "'";
        dbcmd2.ExecuteNonQuery();
        dbcmd2.Dispose();

        _item = 43;
        dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + _qtde + " where Conta_Cod = @conta AND Itens_Cod = '" + _item + "'";
        dbcmd2.ExecuteNonQuery();
        dbcmd2.Dispose();

        _item = 44;
        dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + _qtde + " where Conta_Cod = @conta AND Itens_Cod = '" + _item + "'";
        dbcmd2.ExecuteNonQuery();
        dbcmd2.Dispose();

        _item = 45;
        dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + _qtde + " where Conta_Cod = @conta AND Itens_Cod = '" + _item + "'";
        dbcmd2.ExecuteNonQuery();
        dbcmd2.Dispose();

        _item = 46;
        dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + _qtde + " where Conta_Cod = @conta AND Itens_Cod = '" + _item + "'";
        dbcmd2.ExecuteNonQuery();
        dbcmd2.Dispose();

        // The reward checks are separate ifs, so after the deduction only the branch equal to
        // tipoPedido runs.
        if (tipoPedido == 1)
        {
            IDbCommand dbcmd3 = dbconn.CreateCommand();
            _qtde = 400;
            dbcmd3.CommandText = "update Conta set Conta_ZGold = Conta_ZGold + " + _qtde + " where Conta_Cod = @conta";
            AdicionarParametro(dbcmd3, "@conta", Dados._id);
            dbcmd3.ExecuteNonQuery();
        }

        if (tipoPedido == 2)
        {
            IDbCommand dbcmd4 = dbconn.CreateCommand();
            _qtde = 3000;
            dbcmd4.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver + " + _qtde + " where Conta_Cod = @conta";
            AdicionarParametro(dbcmd4, "@conta", Dados._id);
            dbcmd4.ExecuteNonQuery();
        }

        if (tipoPedido == 3)
        {
            IDbCommand dbcmd5 = dbconn.CreateCommand();
            AdicionarParametro(dbcmd5, "@conta", Dados._id);
            // Adds 200000000 to the points of the account's row in each of the six team tables.
            long _pontoDb = 200000000;
            // If one table update throws, the later tables are skipped and the earlier ones stay
            // changed. The error is logged, and the method still goes on to fecharPedido and
            // SairDoServer.
            try
            {
                dbcmd5.CommandText = "update Personagem_equipeluta1 set EquipeLuta_pontos = EquipeLuta_pontos + " + _pontoDb + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();

                dbcmd5.CommandText = "update Personagem_equipeluta2 set EquipeLuta_pontos = EquipeLuta_pontos + " + _pontoDb + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();

                dbcmd5.CommandText = "update Personagem_equipeluta3 set EquipeLuta_pontos = EquipeLuta_pontos + " + _pontoDb + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();

                dbcmd5.CommandText = "update Personagem_equipeluta4 set EquipeLuta_pontos = EquipeLuta_pontos + " + _pontoDb + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();

                dbcmd5.CommandText = "update Personagem_equipeluta5 set EquipeLuta_pontos = EquipeLuta_pontos + " + _pontoDb + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();

                dbcmd5.CommandText = "update Personagem_equipeluta6 set EquipeLuta_pontos = EquipeLuta_pontos + " + _pontoDb + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();
            }
            catch (Exception e)
            {
                Debug.Log("Erro: " + e);
            }

        }

        if (tipoPedido == 4)
        {
            IDbCommand dbcmd6 = dbconn.CreateCommand();
            _qtde = 10;
            _item = 99;
            // Adds 10 units to item 99 for the account, using the same update form as the
            // deductions above.
            dbcmd6.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + _qtde + " where Conta_Cod = @conta AND Itens_Cod = '" + _item + "'";
            AdicionarParametro(dbcmd6, "@conta", Dados._id);
            dbcmd6.ExecuteNonQuery();
        }
        // fecharPedido only changes UI and schedules Finaliza, so the connection closes right
        // after, long before the 6-second delay ends.
        fecharPedido();


        SairDoServer();
    }

    /// <summary>
    /// Grants without taking items 40 to 46 and without the achievement report. The amounts are 999
    /// gold, 5000 silver, 1000000000 points per team table, or 10 of item 99.
    /// </summary>
    public void SupercarregarItens()
    {
        int _qtde = 0;

        if (tipoPedido == 1)
        {
            IDbCommand dbcmd3 = dbconn.CreateCommand();
            _qtde = 999;
            dbcmd3.CommandText = "update Conta set Conta_ZGold = Conta_ZGold + " + _qtde + " where Conta_Cod = @conta";
            AdicionarParametro(dbcmd3, "@conta", Dados._id);
            dbcmd3.ExecuteNonQuery();
        }

        if (tipoPedido == 2)
        {
            IDbCommand dbcmd4 = dbconn.CreateCommand();
            _qtde = 5000;
            dbcmd4.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver + " + _qtde + " where Conta_Cod = @conta";
            AdicionarParametro(dbcmd4, "@conta", Dados._id);
            dbcmd4.ExecuteNonQuery();
        }

        if (tipoPedido == 3)
        {
            IDbCommand dbcmd5 = dbconn.CreateCommand();
            AdicionarParametro(dbcmd5, "@conta", Dados._id);
            // 1000000000 fits in an int. It enters the SQL as text, so the sum is computed by
            // SQLite on its 64-bit integers.
            _qtde = 1000000000;
            try
            {
                dbcmd5.CommandText = "update Personagem_equipeluta1 set EquipeLuta_pontos = EquipeLuta_pontos + " + _qtde + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();

                dbcmd5.CommandText = "update Personagem_equipeluta2 set EquipeLuta_pontos = EquipeLuta_pontos + " + _qtde + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();

                dbcmd5.CommandText = "update Personagem_equipeluta3 set EquipeLuta_pontos = EquipeLuta_pontos + " + _qtde + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();

                dbcmd5.CommandText = "update Personagem_equipeluta4 set EquipeLuta_pontos = EquipeLuta_pontos + " + _qtde + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();

                dbcmd5.CommandText = "update Personagem_equipeluta5 set EquipeLuta_pontos = EquipeLuta_pontos + " + _qtde + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();

                dbcmd5.CommandText = "update Personagem_equipeluta6 set EquipeLuta_pontos = EquipeLuta_pontos + " + _qtde + " where Conta_Cod = @conta";
                dbcmd5.ExecuteNonQuery();
                dbcmd5.Dispose();
            }
            catch (Exception e)
            {
                Debug.Log("Erro: " + e);
            }

        }

        if (tipoPedido == 4)
        {
            IDbCommand dbcmd6 = dbconn.CreateCommand();
            _qtde = 10;
            int _item = 99;
            dbcmd6.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + _qtde + " where Conta_Cod = @conta AND Itens_Cod = '" + _item + "'";
            AdicionarParametro(dbcmd6, "@conta", Dados._id);
            dbcmd6.ExecuteNonQuery();
            dbcmd6.Dispose();
        }

        fecharPedido();
        SairDoServer();
    }

    /// <summary>
    /// First step: hides FecharPainel2, enables the request voice and, through Invoke by name, runs
    /// Finaliza 6 seconds later. Renaming Finaliza silently stops that step.
    /// </summary>
    public void fecharPedido()
    {
        FecharPainel2.SetActive(false);
        vozPedido.SetActive(true);
        Invoke("Finaliza", 6);
    }

    /// <summary>
    /// Second step: hides the remaining panel and image, enables the reward voice and opens
    /// AbrirPainel.
    /// </summary>
    public void Finaliza()
    {
        FecharPainel1.SetActive(false);
        FecharImagem.SetActive(false);
        vozGanhou.SetActive(true);
        AbrirPainel.SetActive(true);
    }
}
