/*
 * Reads the current account's zeni, silver and gold from the local SQLite file into UI texts and
 * static fields. The purchase buttons read those static fields as the player's balance. Awake
 * loads them once. Start adds the Infinity Battle prize only when
 * Escolha_LutaBattleArena.ganhouBattleInfinity is set. It writes the prize through premioRank,
 * reloads the balances and resets the multiplier to 1. premioRank clears that flag itself, so the
 * prize is granted once per win.
 */
using UnityEngine;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine.UI;

public class Carregar_Informacoes : MonoBehaviour {

	private string _linhaDeConexao;
	
	private IDbConnection dbconn;
	private IDbCommand _comando;
	private string _stringDeConexao = string.Empty;
	
	
	/// <summary>
	/// Static and shared by every instance, so whichever instance loaded last sets the value that
	/// purchase checks see.
	/// </summary>
	public static decimal qtdeZenis;
	public static int qtdeZSilver;
	public static int qtdeZGold;

	/// <summary>
	/// Prize amounts are computed in Start and read by premioRank.
	/// </summary>
	int zenis;
	int silver;
	int gold;
	int whis;


	public Text meusZenis;
	public Text meusZGolds;
	public Text meusZSilvers;

	void Awake()
	{
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer ();
		carregarItensDNA();
	}
	void Start()
	{
		Debug.Log("VALOR TAMANHO FORÇA: " +Escolha_LutaBattleArena.aumentaForca);
		if(Escolha_LutaBattleArena.ganhouBattleInfinity == true)
		{
			//Constantes: Infinit Battle
			 zenis = 1000000;//1 milhao
			 // Each base prize is multiplied by aumentaForca. Example: with a value of 3, the
			 // prize is 3,000,000 zenis, 150 silver, 30 gold and 3 of the item.
			 zenis = zenis * Escolha_LutaBattleArena.aumentaForca;
			 silver = 50;
			 silver = silver * Escolha_LutaBattleArena.aumentaForca;
			 gold = 10;
			 gold = gold * Escolha_LutaBattleArena.aumentaForca;
			 whis= 1 * Escolha_LutaBattleArena.aumentaForca;;

			GameObject.Find("ResultadoBattle").transform.GetChild(0).gameObject.SetActive(true);

			GameObject.Find("pnlGanhouLuta").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = gold.ToString();
			GameObject.Find("pnlGanhouLuta").transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text = silver.ToString();
			GameObject.Find("pnlGanhouLuta").transform.GetChild(3).transform.GetChild(2).GetComponent<Text>().text = zenis.ToString();
			GameObject.Find("pnlGanhouLuta").transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text = whis.ToString();

			GenerateConnectionString("dbworldNovo.db");
			ConectarAoServer();
			premioRank();
			carregarItensDNA();

			// Resets the multiplier so a later win starts from the base prize.
			Escolha_LutaBattleArena.aumentaForca = 1;
		}

	}


	void ConectarAoServer()
	{
		GenerateConnectionString("dbworldNovo.db");
		string conn = _stringDeConexao;
		dbconn = new SqliteConnection (conn);
		dbconn.Open();
	}
	
	public void GenerateConnectionString(string DatabaseName)
	{
		//escreve o arquivo dbworldNovo na memória do celular
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
		{
			WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);

			while (!loadDb.isDone)
			{

			}
			
			
			
			System.IO.File.WriteAllBytes(filepath, loadDb.bytes);
		}
		
		string databaseUri = filepath;
		_stringDeConexao = "URI=file:" + databaseUri;
	}



    /// <summary>
    /// Adds the three currencies to the Conta row and adds whis to the quantity of item 74 in
    /// Meus_Itens for the same account. It then clears the win flag and closes the connection.
    /// </summary>
    public void premioRank()
    {

		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();

        int QtdeOrb = 1; // 1 ball rosa

		Debug.Log("GANHEI GOLD: " + gold);
        IDbCommand dbcmds = dbconn.CreateCommand();
		dbcmds.CommandText = "update Conta set " +
			"Conta_Zenis = Conta_Zenis + "+zenis+"," +
			" Conta_ZGold = Conta_ZGold + "+gold+","+
			" Conta_ZSilver = Conta_ZSilver + "+silver+" where Conta_Cod = '" + Dados._id + "'";
		Escolha_Luta_Torneio.tipoResultadoBattle = 0;

        dbcmds.ExecuteNonQuery();

		dbcmds.Dispose();

		IDbCommand dbcmdws = dbconn.CreateCommand();
		dbcmdws.CommandText = "update Meus_Itens set" +
			" ItensMeu_Qtde = ItensMeu_Qtde +"+ whis +" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		
		dbcmdws.ExecuteNonQuery();
		
		dbcmdws.Dispose();
		
        Debug.Log("Conta Atualizada!");

      
		// Clearing the flag stops Start from granting the prize again on the next scene load.
		Escolha_LutaBattleArena.ganhouBattleInfinity = false;

        SairDoServer();
    }

    /// <summary>
    /// Opens a connection, reads the Conta row for Dados._id, and copies each balance into both its
    /// Text and its static field. It closes the connection at the end. With no matching row, the
    /// texts and fields keep their old values.
    /// </summary>
    public void carregarItensDNA()
    {
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();


        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;

        IDataReader reader = dbcmd.ExecuteReader();

        while (reader.Read())
        {
            meusZenis.text = reader["Conta_Zenis"].ToString();
            // The boxed value must be unboxed as int before converting to decimal. Unboxing
            // straight to decimal would throw.
            qtdeZenis = (decimal)(int)reader["Conta_Zenis"];

            meusZSilvers.text = reader["Conta_ZSilver"].ToString();
            qtdeZSilver = (int)reader["Conta_ZSilver"];

            meusZGolds.text = reader["Conta_ZGold"].ToString();
            qtdeZGold = (int)reader["Conta_ZGold"];

        }

        reader.Close();

        reader = null;

        SairDoServer();

        Debug.Log("ZSILVER: " + meusZSilvers+"  "+ qtdeZSilver);
    }

    /// <summary>
    /// Closes the connection opened by the last ConectarAoServer call.
    /// </summary>
    void SairDoServer()
    {

        dbconn.Dispose();
        dbconn.Close();


        Debug.Log("ConexãoFechada");
    }

}
