/*
 * Loads one enemy's battle data from a local SQLite database into the static fields of
 * Dados_Batalha. TrocaInimigo drives the whole flow. It makes sure the database file exists under
 * persistentDataPath and opens a connection. It reads the Inimigos row for the given code, then
 * uses codes from that row to look up two Habilidades rows and one CardsLista row, overwriting
 * some fields with the looked-up values. The connection is held in dbconn between ConectarAoServer
 * and SairDoServer.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data;
using System.IO;

public class PegaInimigo : MonoBehaviour
{
    private string _linhaDeConexao;
    private IDbConnection dbconn;
    private IDbCommand _comando;
    private string _stringDeConexao = string.Empty;

    public static PegaInimigo Instance
    {
        get;
        set;
    }

    /// <summary>
    /// Opens dbconn on the file prepared by GenerateConnectionString; every query in TrocaInimigo
    /// runs on this one connection.
    /// </summary>
    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        var connection = _stringDeConexao;
        dbconn = new SqliteConnection(connection);
        dbconn.Open();
    }


    /// <summary>
    /// Builds the connection string into _stringDeConexao. When the file under persistentDataPath
    /// is missing or zero bytes, it first reads the copy packed in the app through a jar:file URL
    /// and writes those bytes there, so later calls reuse the written file.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string dst = Application.persistentDataPath + "/" + DatabaseName;
        if (!System.IO.File.Exists(dst) || new System.IO.FileInfo(dst).Length == 0)
        {
            WWW wwwfile = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!wwwfile.isDone) { }
            System.IO.File.WriteAllBytes(dst, wwwfile.bytes);
        }
        string dbPath = dst;
        _stringDeConexao = "URI=file:" + dbPath;
    }

    /// <summary>
    /// Releases the connection opened by ConectarAoServer; TrocaInimigo calls it only after its
    /// last reader is closed.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");
    }

    // ------------------------------TROCAR INIMIGO

    public void TrocaInimigo(int CodInimigo)
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        Debug.Log("AQUI 1");
        var _comando = dbconn.CreateCommand();
        _comando.CommandText = "SELECT * FROM Inimigos " +
                              "  WHERE Inim_Cod = " + CodInimigo;
        var _leitor = _comando.ExecuteReader();
        // Set before any row is read, so it is 1 even when no row matches CodInimigo; in that case
        // the Dados_Batalha enemy fields keep what the previous enemy left in them.
        Inicio_Batalha.qtdeInimigosVivos = 1;
        Debug.Log("AQUI 2");
        while (_leitor.Read())
        {  
            Dados_Batalha._Inimigo_Cod = (int)_leitor["Inim_Cod"];
            Dados_Batalha._Inimigo_Nome = (string)_leitor["Inim_Nome"];
            Dados_Batalha._Inimigo_Fala = (string)_leitor["Inim_FotoCampo"];
            Dados_Batalha._Inimigo_Ataque = (decimal)(long)_leitor["Inim_ATK"];
            Dados_Batalha._Inimigo_Defesa = (decimal)(long)_leitor["Inim_DEF"];
            Dados_Batalha._Inimigo_DefesaBackup = (decimal)(long)_leitor["Inim_DEF"];
            Dados_Batalha._Inimigo_HP = (decimal)(long)_leitor["Inim_HP"];
            Dados_Batalha._Inimigo_PoderLuta = (decimal)(long)_leitor["Inim_PoderLuta"];
            Dados_Batalha._Inimigo_Hab01 = (int)_leitor["Inim_Ki"];
            // Hab01 and Hab01_Cod both get the skill code here; the Habilidades query below
            // replaces Hab01 with that skill's Hab_Poder, so only Hab01_Cod keeps the code. Hab02
            // follows the same pattern.
            Dados_Batalha._Inimigo_Hab01_Cod = (int)_leitor["Inim_Ki"];
            Dados_Batalha._Inimigo_Hab02 = (int)_leitor["Inim_CodEspecial"];
            Dados_Batalha._Inimigo_Hab02_Cod =(int)_leitor["Inim_CodEspecial"];

             Dados_Batalha._Inimigo_Tipo = (int)_leitor["Tpinimigo_Cod"];
            // DROP DO INIMIGO
            Dados_Batalha._Inimigo_DropPontosTreino = (int)_leitor["Inim_PontosTreino"];
            Dados_Batalha._Inimigo_DropZenis = (int)_leitor["Inim_CodItem1"];
            Dados_Batalha._Inimigo_DropItemCod = (int)_leitor["Inim_CodItem2"];
            Dados_Batalha._Inimigo_DropCardCod = (int)_leitor["Inim_CodItem3"];
            // _Inimigo_CardCod keeps the raw card code, because _Inimigo_DropCardCod is used in
            // the CardsLista query and then overwritten with the number parsed from Card_Foto.
            Dados_Batalha._Inimigo_CardCod = (int)_leitor["Inim_CodItem3"];
            Dados_Batalha._Inimigo_DropLevel = (int)_leitor["Inim_CodIEquip2"];

            Debug.Log("Inimigo " + Dados_Batalha._Inimigo_Nome);
        }
        _leitor.Close();
        _leitor = null;

        var _comando3 = dbconn.CreateCommand();
        _comando3.CommandText = "SELECT * FROM Habilidades " +
                              "  WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab01;
        var _leitor3 = _comando3.ExecuteReader();

        while (_leitor3.Read())
        {
            Dados_Batalha._Inimigo_Hab01 = (int)_leitor3["Hab_Poder"];
        }
        _leitor3.Close();
        _leitor3 = null;

        var _comando4 = dbconn.CreateCommand();
        _comando4.CommandText = "SELECT * FROM Habilidades " +
                              "  WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab02;
        var _leitor4 = _comando4.ExecuteReader();

        while (_leitor4.Read())
        {
            Dados_Batalha._Inimigo_Hab02 = (int)_leitor4["Hab_Poder"];
        }
        _leitor4.Close();
        _leitor4 = null;

        var arquiv = dbconn.CreateCommand();
        arquiv.CommandText = "SELECT * FROM CardsLista " +
                             "  WHERE Card_Cod = " + Dados_Batalha._Inimigo_DropCardCod;
        var IMG = arquiv.ExecuteReader();
        while (IMG.Read())
        {
            string data = (string)IMG["Card_Foto"];
            Debug.Log("Numero do Card: " + data);
            // Keeps the four characters starting at index 13; for example a slice of "0042" then
            // parses to 42, and a slice that does not parse makes TryParse store 0.
            data = data.Substring(13, 4);
            int.TryParse(data, out Dados_Batalha._Inimigo_DropCardCod);
            Debug.Log("Numero do Card: " + Dados_Batalha._Inimigo_DropCardCod);
            Dados_Batalha._Inimigo_DropCardNome = (string)IMG["Card_Nome"];
        }
        IMG.Close();
        IMG = null;

        SairDoServer();
    }
}
