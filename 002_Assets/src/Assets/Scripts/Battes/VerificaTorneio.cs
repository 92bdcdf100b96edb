using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine;

//Torneio: itens (ticket 49, ticket da arena 99) e rank do personagem principal
public class VerificaTorneio : MonoBehaviour {

	public static int qtdeItemTorneio, qtdeItemTorneio2, qtdePontosRank, RankPerso1;

	void Awake(){
		qtdeItemTorneio = qtdeItem(49);
		qtdeItemTorneio2 = qtdeItem(99);
	}

	//Quantidade do item na conta (Meus_Itens)
	public static int qtdeItem(int codItem){
		IDbConnection dbconn = new SqliteConnection("URI=file:" + Application.persistentDataPath + "/dbworldNovo.db");
		dbconn.Open();
		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod = " + codItem + " AND Conta_Cod = @Conta_Cod";
		dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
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
}
