using System;
using System.Data;
using System.IO;
using Mono.Data.SqliteClient;
using UnityEngine;

//DNAs da conta e personagens sorteados por cada DNA (base de Planeta_Humano, Planeta_Namek, Planeta_Saiyan e Planeta_Alien)
public class Planeta_DNA : MonoBehaviour {

	private string _stringDeConexao = string.Empty;

	//Quantidade de cada DNA (Meus_Itens) da conta logada
	public static int qtdeDNA_01, qtdeDNA_02, qtdeDNA_03, qtdeDNA_04, qtdeDNA_05, qtdeDNA_06, qtdeDNA_07, qtdeDNA_08;

	//Itens_Cod do DNA 01..08 (o codItem de cada botao do Usar_DNA)
	public int[] codDNA = new int[0];

	//Dragon_Cod que cada DNA sorteia
	public int[] DNA_001, DNA_002, DNA_003, DNA_004, DNA_005, DNA_006, DNA_007, DNA_008;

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

	public void carregarItensDNA(){
		GenerateConnectionString("dbworldNovo.db");
		IDbConnection dbconn = new SqliteConnection(_stringDeConexao);
		dbconn.Open();

		int[] qtde = new int[8];
		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Conta_Cod = @Conta_Cod";
		dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		IDataReader reader = dbcmd.ExecuteReader();
		while (reader.Read()) {
			int i = Array.IndexOf(codDNA, (int)reader["Itens_Cod"]);
			if (i >= 0) qtde[i] = (int)reader["ItensMeu_Qtde"];
		}
		reader.Close();
		dbconn.Close();

		qtdeDNA_01 = qtde[0]; qtdeDNA_02 = qtde[1]; qtdeDNA_03 = qtde[2]; qtdeDNA_04 = qtde[3];
		qtdeDNA_05 = qtde[4]; qtdeDNA_06 = qtde[5]; qtdeDNA_07 = qtde[6]; qtdeDNA_08 = qtde[7];
		Debug.Log("QTDE DNA_01..08: " + string.Join(", ", qtde));
	}
}
