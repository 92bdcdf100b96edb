/*
 * Starts and finishes quests against a local SQLite database, tracking progress in PlayerPrefs.
 * ComecarQuest resets the quest counters, marks the quest as in progress and picks the enemy for
 * the current quest. TerminarQuest runs only while Quests.liberado is 1: it reads the reward for
 * Quests.qualQuestEsta, adds the item and zenis to account Dados._id, clears the marker and closes
 * the connection. Connections always go through GenerateConnectionString, which copies the
 * packaged database into persistent storage when needed.
 */
using Mono.Data.SqliteClient;
using System.Data;
using System.IO;
using UnityEngine;

public class ConfigQuest : MonoBehaviour
{
    private string _linhaDeConexao;
    private string _stringDeConexao = string.Empty;
    /// <summary>
    /// Shared connection, opened by ConectarAoServer and disposed by SairDoServer.
    /// </summary>
    private IDbConnection dbconn;
    private IDbCommand _comando;

    private void ConectarAoServer()
    {
        // Builds the connection string itself, so callers need not call GenerateConnectionString
        // first.
        GenerateConnectionString("dbworldNovo.db");

        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open(); //Abre conexão com o banco de dados
    }

    public void GenerateConnectionString(string DatabaseName)
    {
        //Pegando a string correta para o local do banco de dados
        string filepath = Application.persistentDataPath + "/" + DatabaseName;//DatabaseName is a variable that stores the name of your database
        // A zero-length file counts as missing, so it gets replaced by the packaged copy.
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0L)
        {
            // On Android the database sits inside the APK, reachable only through this jar:file
            // URL and not through File APIs.
            WWW wwwfilePath = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // Waits for the read to finish so the written bytes are complete.
            while (!wwwfilePath.isDone)
            {
            }
            File.WriteAllBytes(filepath, wwwfilePath.bytes);
        }
        string localDB = filepath;
        // For example, dbworldNovo.db gives "URI=file:" plus persistentDataPath plus
        // "/dbworldNovo.db".
        _stringDeConexao = "URI=file:" + localDB;
    }

    public void ComecarQuest()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        PlayerPrefs.SetInt("questBattle", 0);
        PlayerPrefs.SetInt("questBattleInimigo", 0);
        PlayerPrefs.SetInt("questSacrificio", 0);
        PlayerPrefs.SetInt("questUltimate", 0);
        PlayerPrefs.SetInt("questMagia", 0);
        PlayerPrefs.SetInt("questReset", 0);
        PlayerPrefs.SetInt("questKaioken", 0);
        // "FAZENDO" marks an active quest; TerminarQuest sets it back to empty.
        PlayerPrefs.SetString("questVerifica", "FAZENDO");
        verificaBattleInimigo();
    }
    public void TerminarQuest()
    {
        // liberado is set to 0 below, so a second call grants nothing.
        if (Quests.liberado == 1)
        {
            ConectarAoServer();
            IDbCommand cmnd = dbconn.CreateCommand();
            cmnd.CommandText = "select * from Recompensa where Rec_Cod = '" + Quests.qualQuestEsta + "'";
            IDataReader rdr = cmnd.ExecuteReader();
            int recompensaItem = 0, recompensaQtde = 0, recompensaValor = 0;
            // With several matching rows the last one wins; with none, all three stay 0 and the
            // updates add nothing.
            while (rdr.Read())
            {
                recompensaItem = (int)rdr["Rec_Item1"];
                recompensaQtde = (int)rdr["Rec_Qtde1"];
                recompensaValor = (int)rdr["Rec_Valor"];
            }
            rdr.Close();

            IDbCommand cmnd2 = dbconn.CreateCommand();
            // UPDATE only changes an existing row, so an item the account has no row for is not
            // added.
            cmnd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + recompensaQtde + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + recompensaItem + "'";
            cmnd2.ExecuteNonQuery();

            IDbCommand cmnd3 = dbconn.CreateCommand();
            // Conta_Adicional3 grows by one per finished quest.
            cmnd3.CommandText = "update Conta set Conta_Zenis = Conta_Zenis + " + recompensaValor + ", Conta_Adicional3 = Conta_Adicional3 + 1 where Conta_Cod = '" + Dados._id + "'";
            cmnd3.ExecuteNonQuery();

            PlayerPrefs.SetString("questVerifica", string.Empty);
            Quests.liberado = 0;
            SairDoServer();
            Debug.Log("Quest concluida! Item " + recompensaItem + " +" + recompensaQtde + ", Zenis +" + recompensaValor);
        }
    }
    public void verificaBattleInimigo()
    {
        // Other types or quest numbers leave InimigoQuestPode unchanged.
        if (Quests.tipoQuest == 998)
        {
            if (Quests.qualQuestEsta == 4)
            {
                PlayerPrefs.SetInt("InimigoQuestPode", 185);
            }
            else if (Quests.qualQuestEsta == 2)
            {
                PlayerPrefs.SetInt("InimigoQuestPode", 164);
            }
            else if (Quests.qualQuestEsta == 5)
            {
                PlayerPrefs.SetInt("InimigoQuestPode", 184);
            }
            else if (Quests.qualQuestEsta == 11)
            {
                PlayerPrefs.SetInt("InimigoQuestPode", 193);
            }

        }
    }
    private void SairDoServer()
    {
        //Fechando as conexões
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
