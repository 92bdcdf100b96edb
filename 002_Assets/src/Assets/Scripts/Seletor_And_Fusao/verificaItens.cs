/*
 * Loads how many of items 35 and 36 the account owns. Awake opens a connection and calls
 * atualizarDinheiro, which stores each quantity in a static counter and shows it in the linked
 * Text; realizarFusao checks and decrements these counters.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;

public class verificaItens : MonoBehaviour {
	private string strConnection;
	private string _linhaDeConexao;
	private SqlConnection _conecao;

	/// <summary>
	/// A counter is assigned only when a row for its code is found; otherwise it keeps its previous
	/// value.
	/// </summary>
	public static int qtdeItens01 ;
	public static int qtdeItens02 ;

	public Text qtdeItens01Texto;
	public Text qtdeItens02Texto;

	void Awake() {
		strConnection = Dados._veja;
		Debug.Log ("Carregando Dados");
		_linhaDeConexao = strConnection;
		ConectarAoServer(_linhaDeConexao);
		atualizarDinheiro(_conecao);
	}


	private void ConectarAoServer(string LinhaDeConexao) {
		_conecao = new SqlConnection(LinhaDeConexao);
		_conecao.Open();
	}



	void Update(){
	}

	public void atualizarDinheiro(SqlConnection conexao)
	{
		SqlCommand cmd = conexao.CreateCommand();
		cmd.CommandText=("SELECT * FROM Meus_Itens WHERE Itens_Cod >=35 AND Itens_Cod <= 36 AND Conta_Cod = @contaCod");
		cmd.Parameters.AddWithValue("@contaCod", "" + Dados._id);
		SqlDataReader reader = cmd.ExecuteReader();

		while(reader.Read())
		{
			int cod;
			// The direct int casts require Itens_Cod and ItensMeu_Qtde to be non-null int columns.
			cod= (int) reader["Itens_Cod"];
			if (cod == 35) {
				qtdeItens01 = (int)reader["ItensMeu_Qtde"];
				// qtdeItens01Texto and qtdeItens02Texto must be assigned in the inspector before
				// Awake runs.
				qtdeItens01Texto.text = qtdeItens01.ToString();
				Debug.Log("QTDE ITEM_01: "+qtdeItens01);
			}
			if (cod == 36) {
				qtdeItens02 = (int)reader["ItensMeu_Qtde"];
				qtdeItens02Texto.text = qtdeItens02.ToString();
				Debug.Log("QTDE ITEM_02: "+qtdeItens02);
			}
		}
		reader.Close();
		reader= null;
	}

	private void SairDoServer() {
		_conecao.Dispose();
		_conecao.Close();
		Debug.Log ("ConexãoFechada");
	}
}
