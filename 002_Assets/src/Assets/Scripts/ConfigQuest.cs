using Mono.Data.SqliteClient;
using System.Data;
using System.IO;
using UnityEngine;

public class ConfigQuest : MonoBehaviour
{
    private string _linhaDeConexao;
    private string _stringDeConexao = string.Empty;
    private IDbConnection dbconn;
    private IDbCommand _comando;

    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");

        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open(); //Abre conexão com o banco de dados
    }

    public void GenerateConnectionString(string DatabaseName)
    {
        //Pegando a string correta para o local do banco de dados
        string filepath = Application.persistentDataPath + "/" + DatabaseName;//DatabaseName is a variable that stores the name of your database
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0L)
        {
            WWW wwwfilePath = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!wwwfilePath.isDone)
            {
            }
            File.WriteAllBytes(filepath, wwwfilePath.bytes);
        }
        string localDB = filepath;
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
        PlayerPrefs.SetString("questVerifica", "FAZENDO");
        verificaBattleInimigo();
    }
    public void TerminarQuest()
    {
    }
    public void verificaBattleInimigo()
    {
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
