using System.Data;
using System.IO;
using Mono.Data.SqliteClient;
using UnityEngine;

//Army points (item 4) da conta, nivel de missao e batalhas Freeza
public class Verifica_Trabalho : MonoBehaviour {

	private string _stringDeConexao = string.Empty;

	public static int qtdeItemMissao, meuNivelmissao, qtdeBattleFreeza;

	void Awake(){
		carregarItens();
	}

	void GenerateConnectionString(string DatabaseName)
	{
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
		{
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			while (!loadDB.isDone) { }
			File.WriteAllBytes(filepath, loadDB.bytes);
		}
		_stringDeConexao = "URI=file:" + filepath;
	}

	public void carregarItens(){
		GenerateConnectionString("dbworldNovo.db");
		IDbConnection dbconn = new SqliteConnection(_stringDeConexao);
		dbconn.Open();

		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod = 4 AND Conta_Cod = @Conta_Cod";
		dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		IDataReader reader = dbcmd.ExecuteReader();
		while (reader.Read()) {
			qtdeItemMissao = (int)reader["ItensMeu_Qtde"];
		}
		reader.Close();
		dbconn.Close();
		Debug.Log("QTDE army points: " + qtdeItemMissao);
	}
}
