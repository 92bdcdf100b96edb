/*
 * Lists the messages addressed to the current account in one Text, then marks them as read in the
 * local SQLite file. Awake locates the database, opens dbconn and calls PersoTop, which uses that
 * open connection and closes it when done. Mensagens does the same work but opens its own
 * connection first, so it can run again later. Each run rebuilds the text from scratch, with the
 * highest MsgE_Cod first.
 */
using UnityEngine;
using System;
using System.IO;
using System.Linq;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data;

public class Minhas_Mensagens : MonoBehaviour {

    # region private members
    private String _linhaDeConexao;
    //IDbConnection é por causa do Monodevelop
    private IDbConnection dbconn;
    private IDbCommand _comando;

    //string de conexao
    private string _stringDeConexao = System.String.Empty;
    public Text textoRank;

    #endregion


    //SALVAR E recuperar dados localmente
	private void Awake() {
	    GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
	    PersoTop();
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
    
    private void PersoTop()
    {
        IDbCommand dbcmd1 = dbconn.CreateCommand();
        // The join on M.Conta_Cod brings in that account's team name, which is shown after "De:".
        // Rows are picked where Item_Cod equals the current account id.
        dbcmd1.CommandText = "select M.*, C.Conta_Cod, C.Conta_NomeEquipe from MensagemRecebida M Inner Join Conta C ON M.Conta_Cod = C.Conta_Cod  where Item_Cod = @conta order by MsgE_Cod desc";
        AdicionarParametro(dbcmd1, "@conta", Dados._id);

        IDataReader reader1 = dbcmd1.ExecuteReader();
        int i = 1;
        // The text is cleared first, so an empty result leaves it blank instead of keeping old
        // messages.
        textoRank.text = string.Empty;
        Debug.Log("Ler as Mensagens!");
        while (reader1.Read())
        {
            
            // The direct string cast throws if MsgE_Titulo is NULL. The other two columns go
            // through ToString, so a NULL there shows as an empty string.
            textoRank.text = textoRank.text +"\n TÍTULO:  "+ (string)reader1["MsgE_Titulo"]+"\n De: " + reader1["Conta_NomeEquipe"].ToString() + "\n Mensagem: "+reader1["MsgE_Descricao"].ToString()+"\n--------------------------------------\n";
            
            i = i + 1;
        }
        reader1.Close();
        reader1 = null;

        IDbCommand dbcmd2 = dbconn.CreateCommand();
        // Runs only after the reader is closed and uses the same Item_Cod filter, so every listed
        // message gets MsgE_Lida = 1. Messages the join dropped, those with no matching Conta row,
        // are flagged too.
        dbcmd2.CommandText = "update MensagemRecebida set MsgE_Lida = 1 where Item_Cod = @conta";
        AdicionarParametro(dbcmd2, "@conta", Dados._id);
        dbcmd2.ExecuteNonQuery();

        SairDoServer();
    }

    /// <summary>
    /// Same steps as PersoTop, but it opens its own connection, because the one Awake opened is
    /// closed once PersoTop ends.
    /// </summary>
    public void Mensagens()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        IDbCommand dbcmd1 = dbconn.CreateCommand();
        dbcmd1.CommandText = "select  M.*, C.Conta_Cod, C.Conta_NomeEquipe from MensagemRecebida M Inner Join Conta C ON M.Conta_Cod = C.Conta_Cod  where Item_Cod = @conta order by MsgE_Cod desc";
        AdicionarParametro(dbcmd1, "@conta", Dados._id);
        IDataReader reader1 = dbcmd1.ExecuteReader();
        int i = 1;
        textoRank.text = string.Empty;
        Debug.Log("Ler as Mensagens!");
        while (reader1.Read())
        {

            textoRank.text = textoRank.text + "\n TÍTULO:  " + (string)reader1["MsgE_Titulo"] + "\n De: " + reader1["Conta_NomeEquipe"].ToString() + "\n Mensagem: " + reader1["MsgE_Descricao"].ToString() + "\n--------------------------------------\n";
            i = i + 1;
        }
        reader1.Close();
        reader1 = null;

        IDbCommand dbcmd2 = dbconn.CreateCommand();
        dbcmd2.CommandText = "update MensagemRecebida set MsgE_Lida = 1 where Item_Cod = @conta";
        AdicionarParametro(dbcmd2, "@conta", Dados._id);
        dbcmd2.ExecuteNonQuery();

        SairDoServer();
    }

    private void SairDoServer()
    {
        // Every message load ends here, leaving dbconn closed until the next ConectarAoServer.
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
