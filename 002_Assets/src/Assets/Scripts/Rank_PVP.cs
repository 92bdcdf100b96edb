/*
 * Lists up to 100 accounts ranked by victories, read from a SQL Server database whose connection
 * string comes from Dados._veja. Awake opens the connection and fills the label once through
 * PersoTop.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Data.SqlClient;


public class Rank_PVP : MonoBehaviour
{

    private string strConnection;
    public Text textoRank;

    private string _linhaDeConexao;
    private SqlConnection _conecao;


    // Use this for initialization
    void Awake()
    {
        strConnection = Dados._veja;
        Debug.Log(Dados._id);
        _linhaDeConexao = strConnection;
        ConectarAoServer(_linhaDeConexao);
        PersoTop(_conecao);
    }

    private void ConectarAoServer(string LinhaDeConexao)
    {
        _conecao = new SqlConnection(LinhaDeConexao);
        _conecao.Open();

    }



    void PersoTop(SqlConnection conexao)
    {

        SqlCommand cmnd_read = conexao.CreateCommand();
        // Keeps accounts with a code above 4410 and at least one victory, most victories first;
        // ties follow the server's order.
        String sqlQuery = "select top 100 * from conta\n"+
                                                    "where Conta_QtdeVitoria>0 and Conta_cod > 4410 \n"+
                                                     "order by Conta_QtdeVitoria desc";


        cmnd_read.CommandText = sqlQuery;
        SqlDataReader reader = cmnd_read.ExecuteReader();
        int cont = 1;
         textoRank.text = string.Empty;

        Debug.Log("Ler os Ranks!");

        while (reader.Read())
        {

            // Appends a newline plus "N º Lugar: team - wins vitórias" for each row, counting from
            // 1. Conta_NomeEquipe must be a string or the cast throws.
            textoRank.text = textoRank.text + "\n" + cont + " º Lugar: " + (string)reader["Conta_NomeEquipe"] + " - " + reader["Conta_QtdeVitoria"].ToString() + " vitórias";

             
            

            cont++;
        }


        


        reader.Close();
        reader = null;
    }
}
