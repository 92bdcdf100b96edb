/*
 * Builds an overall points ranking from the persistent SQLite database and writes it into one
 * multi-line text. Awake points the connection string at the persistent copy, opens it and runs
 * PersoTop once. No copy step runs here, so the database file must already exist at that path.
 */
using UnityEngine;
using System.Data.Odbc;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;
using System.Data;
using UnityEngine.UI;

public class Rank_Geral : MonoBehaviour
{

    private string strConnection;
    public Text textoRank;

    private string _linhaDeConexao;
    private IDbConnection dbconn;
    private IDbCommand _comando;
    private SqlConnection _conecao;
    private string _stringDeConexao = "URI=file:Assets/dbworldNovo.db";


    // Use this for initialization
    void Awake()
    {

        // Replaces the field initializer's path with the persistent data location.
        _stringDeConexao = "URI=file:" + Application.persistentDataPath + "/dbworldNovo.db";

        ConectarAoServer();
        PersoTop();
    }


    private void ConectarAoServer()
    {
        string dbPath = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(dbPath);
        dbconn.Open();
    }



    void PersoTop()
    {

        _comando = dbconn.CreateCommand();
        // Keeps only accounts with positive points and a code above 4410, highest points first, at
        // most 400 rows.
        string sqlQuery = "select * from conta\n"+
                                                     "where Conta_PontosConta>0 and Conta_cod > 4410\n "+
                                                  "ORDER BY Conta_PontosConta desc limit 400";


        _comando.CommandText = sqlQuery;
        IDataReader reader = _comando.ExecuteReader();
        int cont = 1;
        textoRank.text = string.Empty;

        Debug.Log("Ler os Ranks!");

        while (reader.Read())
        {

            // Each row adds a newline and then a line such as "1 º Lugar: <team> - 250 pontos", so
            // the text starts with an empty line. Numbering follows read order.
            textoRank.text = textoRank.text + "\n" + cont + " º Lugar: " + (string)reader["Conta_NomeEquipe"] + " - " + reader["Conta_PontosConta"].ToString() + " pontos";

             
            

            cont++;
        }


        


        reader.Close();
        reader = null;


        _comando.Dispose();
        _comando = null;
    }






}
