/*
 * Reads the logged-in account's ZGold from the Conta table of the local SQLite file into the
 * static qtdeZGold, so other code can read it without an instance. carregarItensDNA must run
 * first; until then qtdeZGold holds 0 or an earlier value.
 */
using System.Data;
using System.IO;
using Mono.Data.SqliteClient;
using UnityEngine;

//ZGold da conta e personagens do sorteio Premium (Usar_Premium_002)
public class Personagem_Premium : MonoBehaviour {

	private string _stringDeConexao = string.Empty;

	public static int qtdeZGold;

	//Dragon_Cod do pacote pequeno (100 ZGold) e do grande (350 ZGold)
	public int[] PremiumPequeno_002, PremiumGrande_002;

	void GenerateConnectionString(string DatabaseName)
	{
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		// Copies the packaged database out of the APK only when the local file is missing or
		// empty, spinning until the read finishes, so later runs keep saved data.
		if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
		{
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			while (!loadDB.isDone) { }
			File.WriteAllBytes(filepath, loadDB.bytes);
		}
		_stringDeConexao = "URI=file:" + filepath;
	}

	public void carregarItensDNA(){
		GenerateConnectionString("dbworldNovo.db");
		IDbConnection dbconn = new SqliteConnection(_stringDeConexao);
		dbconn.Open();

		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = @Conta_Cod";
		dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		IDataReader reader = dbcmd.ExecuteReader();
		// With no row for Dados._id, qtdeZGold keeps its old value; the cast unboxes, so the
		// column must come back as an Int32.
		while (reader.Read()) {
			qtdeZGold = (int)reader["Conta_ZGold"];
		}
		reader.Close();
		dbconn.Close();
		Debug.Log("QTDE ZGold: " + qtdeZGold);
	}
}
