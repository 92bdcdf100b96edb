using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;


public class realizarFusao : MonoBehaviour
{
	public static int codPersoA;
	public static int codPersoB;

	private string _linhaDeConexao;
	private SqlConnection _conecao;
	private string strConnection;

	private Sprite imagem1;
	private int codigoFinal;


	void Awake() {
		strConnection = Dados._veja;
		_linhaDeConexao = strConnection;
		ConectarAoServer(_linhaDeConexao);
	}

	private void ConectarAoServer(string LinhaDeConexao) {
		_conecao = new SqlConnection(LinhaDeConexao);
		_conecao.Open();
	}

	public void executar(){
		ConectarAoServer(_linhaDeConexao);
	}

	private void SairDoServer() {
		_conecao.Dispose();
		_conecao.Close();
		Debug.Log ("ConexãoFechado");
	}

}
