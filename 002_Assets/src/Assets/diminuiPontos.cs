/*
 * Subtracts qtdePontosDiminuir from Conta_Stamina in the Conta row whose Conta_Cod equals
 * Dados._id, once, when the component wakes. Awake opens a SQL Server connection from Dados._veja,
 * runs the update on it, then closes it.
 */
using UnityEngine;
using System.Data.SqlClient;
using System.Data.Common;
using UnityEngine.UI;


public class diminuiPontos : MonoBehaviour
{
    private string strConnection;
    private string _linhaDeConexao;
    private SqlConnection _conecao;
    

    /// <summary>
    /// Set per instance in the Inspector; a negative value raises stamina instead.
    /// </summary>
    public int qtdePontosDiminuir;
    

    void Awake()
    {
        strConnection = Dados._veja;

        Debug.Log("Carregando Dados");

        _linhaDeConexao = strConnection;

        ConectarAoServer(_linhaDeConexao);

        // Mudar o nível de stamina:
        diminuiPontosStamina(_conecao);

        SairDoServer();

    }
    // Faz uma conexão com o servidor
    private void ConectarAoServer(string LinhaDeConexao)
    {
        _conecao = new SqlConnection(LinhaDeConexao);
        _conecao.Open();
    }

    // faz a atualização
    public void diminuiPontosStamina(SqlConnection conexao)
    {
        SqlCommand comm = conexao.CreateCommand();

        // The amount is written into the command text while the id is passed as @id. For example,
        // 3 gives 'Conta_Stamina -= 3'.
        comm.CommandText = ("update Conta set Conta_Stamina -= " + qtdePontosDiminuir + " where Conta_Cod = @id");
        comm.Parameters.AddWithValue("@id", string.Format("{0}", Dados._id));
        Debug.Log("Atualizar meus pontos : +" + qtdePontosDiminuir);
        comm.ExecuteNonQuery();

    }   

    // Fecha a conexão
    private void SairDoServer()
    {
        _conecao.Dispose();
        _conecao.Close();
        Debug.Log("ConexãoFechada");
    }
}
