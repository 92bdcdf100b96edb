/*
 * Loads the logged-in account's story points (Conta_Adicional2) and stamina from the local Conta
 * table into statics when the component wakes and again on each atualizarDinheiro call. The first
 * run copies the packaged database into persistentDataPath if the file there is missing or empty.
 * dificuldade starts at 1.
 */
using System.Data;
using System.IO;
using Mono.Data.SqliteClient;
using UnityEngine;

//Pontos de historia (Conta_Adicional2) e stamina (Conta_Stamina) da conta; dificuldade das lutas
public class verificaQtdePontos : MonoBehaviour {

	private string _stringDeConexao = string.Empty;

	public static int qtdePontos, Stamina;
	public static int dificuldade = 1;

	void Awake(){
		atualizarDinheiro();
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

	public void atualizarDinheiro(){
		GenerateConnectionString("dbworldNovo.db");
		IDbConnection dbconn = new SqliteConnection(_stringDeConexao);
		dbconn.Open();

		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = @Conta_Cod";
		dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		IDataReader reader = dbcmd.ExecuteReader();
		// With no row for Dados._id both values keep their old numbers; the casts unbox, so both
		// columns must come back as Int32.
		while (reader.Read()) {
			qtdePontos = (int)reader["Conta_Adicional2"];
			Stamina = (int)reader["Conta_Stamina"];
		}
		reader.Close();
		dbconn.Close();
		Debug.Log("Pontos historia: " + qtdePontos + "  Stamina: " + Stamina);
	}
}
