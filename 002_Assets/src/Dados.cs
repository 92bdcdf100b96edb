using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine;

//Dados da conta logada (preenchidos no Login_Menu, Cadastro e Selecao)
public class Dados {

	//Conexao do servidor: o dbworldNovo.db do jogador
	public static string _veja {
		get { return "Data Source=" + Application.persistentDataPath + "/dbworldNovo.db"; }
	}

	//Servidor de hora (NTP): a variavel de ambiente NTP_SERVER, senao o nome que o codigo tem
	public static string servidorHora(string padrao) {
		return System.Environment.GetEnvironmentVariable("NTP_SERVER") ?? padrao;
	}

	//Quantidade do item na conta logada (Meus_Itens)
	public static int qtdeItem(int codItem) {
		return qtdeItem(codItem, _id);
	}

	//Quantidade do item na conta dada
	public static int qtdeItem(int codItem, int conta) {
		IDbConnection dbconn = new SqliteConnection("URI=file:" + Application.persistentDataPath + "/dbworldNovo.db");
		dbconn.Open();
		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod = " + codItem + " AND Conta_Cod = @Conta_Cod";
		dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", conta));
		IDataReader reader = dbcmd.ExecuteReader();
		int qtde = 0;
		while (reader.Read()) {
			qtde = (int)reader["ItensMeu_Qtde"];
		}
		reader.Close();
		dbconn.Close();
		Debug.Log("QTDE item " + codItem + ": " + qtde);
		return qtde;
	}

	public static int _id;
	public static string _email, _nomeEquipe, _nomeID, _descricaoTime, _DataTerminoVip;
	public static int _meuPlaneta, _alteraMundo;
	public static int _pontosConta, _zenis, _ZGold, _ZSilver;
	public static int _perso1, _perso2, _perso3, _perso4, _perso5, _perso6;
	public static int _TotalMensagensNovas;
	public static int contaBattle, contaChampa;

	//Servidor
	public static int _dadosZenis, _dadosZSilver, _dadosItens, _dadosEvento, _dadosLevel, _dadosPontosTreino, _dadosResets;
	public static int _dadosEventoDropItem01, _dadosEventoDropItem02, _dadosEventoDropItem03, _dadosEventoDropItem04;
	public static int _dadosEventoQtdeDropItem01, _dadosEventoQtdeDropItem02, _dadosEventoQtdeDropItem03, _dadosEventoQtdeDropItem04;
}
