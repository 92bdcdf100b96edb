/*
 * Buys one shop character for the signed-in account in the local SQLite file, paying with one of
 * three currencies. Each verificaQtde method first reloads balances through Carregar_Informacoes,
 * then compares a static balance with planetaHumano.valorVenda[codSequencia]. If the balance
 * covers the price, ganhaPersonagem copies the character's base stats into a new Personagem_equipe
 * row. Only if that insert did not set compraFalhou does diminuirDna subtract the price. Because
 * of this order, a failed insert charges nothing. The column that diminuirDna charges is chosen by
 * tipoDinheiro, not by which check method was called.
 */
using System;
using UnityEngine;
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.UI;

public class Botao_Comprar_Perso : MonoBehaviour {

	public GameObject valores;
	public GameObject abrirMenuFinal;
	public GameObject abrirMenuFalha;
    /// <summary>
    /// Index shared by planetaHumano.valorVenda (price) and planetaHumano.codPersonagem (character
    /// code) for this button.
    /// </summary>
    public int codSequencia;
    /// <summary>
    /// Selects the Conta column charged in diminuirDna: 1 Conta_Zenis, 2 Conta_ZSilver, 3
    /// Conta_ZGold; any other value sets no command text.
    /// </summary>
    public int tipoDinheiro;

    private Compra_Personagens planetaHumano;
	private Carregar_Informacoes carrega;

	private string _stringDeConexao = string.Empty;
	private string _linhaDeConexao;
	
	string nomePerso = string.Empty;
	string raridade = string.Empty;
	
	private IDbConnection dbconn;
	private IDbCommand _comando;
	
	private int codigoPersonagemSelecionado;
	/// <summary>
	/// Set by ganhaPersonagem and read by the verificaQtde methods right after it to skip charging.
	/// </summary>
	private bool compraFalhou;
	/// <summary>
	/// Base stats and names are filled by the reader in ganhaPersonagem and then bound to the
	/// insert in the same call.
	/// </summary>
	int atk;
	int def;
	int hp;
	int ki;
	int poderLuta;

    public GameObject audioOK;
    public GameObject audioFalha;

    void Awake()
	{
		// Both components come from the same valores object: one holds the price and code tables,
		// the other loads balances.
		planetaHumano = valores.GetComponent<Compra_Personagens>();
		carrega = valores.GetComponent<Carregar_Informacoes>();
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer ();
		
		// Both result menus start hidden, and only a purchase attempt turns one of them on.
		abrirMenuFinal.SetActive(false);
				abrirMenuFalha.SetActive(false);
	}


	/// <summary>
	/// Replaces dbconn with a newly opened connection every time it is called, which includes the
	/// start of each database method here.
	/// </summary>
	void ConectarAoServer()
	{
		GenerateConnectionString("dbworldNovo.db");
		string conn = _stringDeConexao;
		dbconn = new SqliteConnection (conn);
		dbconn.Open();
	}

	/// <summary>
	/// On first run, or when the copy is empty, reads the database bundled inside the package
	/// through a jar:file URL, spins until the download is done, and writes the bytes to
	/// persistentDataPath. Then it builds "URI=file:" plus that path. Later calls find the copy and
	/// skip the load, so writes made on the device are kept.
	/// </summary>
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
    /// Runs one second after each attempt through Invoke, turning both sound objects off so the
    /// next SetActive(true) plays again.
    /// </summary>
    public void falha()
    {
        audioFalha.SetActive(false);
        audioOK.SetActive(false);
    }

    public void verificaQtde01()
    {

        carrega.carregarItensDNA();
        // Example: with 500 zenis, a price of 300 goes through to the purchase, while a price of
        // 600 only plays the failure sound.
        if (Carregar_Informacoes.qtdeZenis >= planetaHumano.valorVenda[codSequencia])
        {

            abrirMenuFinal.SetActive(true);
            abrirMenuFalha.SetActive(false);
            ganhaPersonagem(planetaHumano.codPersonagem[codSequencia]);
            // Stops before diminuirDna so no currency is taken for a character that was not
            // inserted.
            if (compraFalhou) { audioFalha.SetActive(true); Invoke("falha", 1f); return; }
            diminuirDna();
            audioFalha.SetActive(false);
            audioOK.SetActive(true);
            // Reloads both the GameController's loader and this button's loader so the shown texts
            // and static balances reflect the deduction before the next click.
            GameObject.Find("GameController").GetComponent<Carregar_Informacoes>().carregarItensDNA();
            carrega.carregarItensDNA();//atualiza o número ds zennis para evitar compra sem auto dinheiro
            Invoke("falha", 1f);
            Debug.Log("Personagem comprado");
        }
        else
        {
            Debug.Log("Não Possui zenis!");
            audioFalha.SetActive(true);
            Invoke("falha", 1f);
        }
    }


    /// <summary>
    /// Same flow as verificaQtde01, but it compares against the silver balance.
    /// </summary>
    public void verificaQtdeZSilver()
    {
        carrega.carregarItensDNA();

        Debug.Log("VALOR SILVER: "+ Carregar_Informacoes.qtdeZSilver);
        if (Carregar_Informacoes.qtdeZSilver >= planetaHumano.valorVenda[codSequencia])
        {

            abrirMenuFinal.SetActive(true);
            abrirMenuFalha.SetActive(false);
            ganhaPersonagem(planetaHumano.codPersonagem[codSequencia]);
            if (compraFalhou) { audioFalha.SetActive(true); Invoke("falha", 1f); return; }
            diminuirDna();
            audioFalha.SetActive(false);
            audioOK.SetActive(true);
              GameObject.Find("GameController").GetComponent<Carregar_Informacoes>().carregarItensDNA();
            carrega.carregarItensDNA();//atualiza o número ds zennis para evitar compra sem auto dinheiro
            Invoke("falha", 1f);
            Debug.Log("PErsonagem comprado");
        }
        else
        {
            Debug.Log("Não Possui zeniis!");
            audioFalha.SetActive(true);
            Invoke("falha", 1f);
        }
    }

    /// <summary>
    /// Same flow as verificaQtde01, but it compares against the gold balance.
    /// </summary>
    public void verificaQtdeZgold()
    {
        carrega.carregarItensDNA();

        if (Carregar_Informacoes.qtdeZGold >= planetaHumano.valorVenda[codSequencia])
        {
            
            abrirMenuFinal.SetActive(true);
            abrirMenuFalha.SetActive(false);
            ganhaPersonagem(planetaHumano.codPersonagem[codSequencia]);
            if (compraFalhou) { audioFalha.SetActive(true); Invoke("falha", 1f); return; }
            diminuirDna();
            audioFalha.SetActive(false);
            audioOK.SetActive(true);
              GameObject.Find("GameController").GetComponent<Carregar_Informacoes>().carregarItensDNA();
            carrega.carregarItensDNA();//atualiza o número ds zennis para evitar compra sem auto dinheiro
            Invoke("falha", 1f);
            Debug.Log("PErsonagem comprado");
        }
        else
        {
            Debug.Log("Não Possui zeniis!");
            audioFalha.SetActive(true);
            Invoke("falha", 1f);
        }
    }

	
	public void diminuirDna()
	{
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();
		//só ocorre se comprar o item
		try
		{
            // Price is read again from the same index used for the balance check, so the amount
            // charged equals the amount checked.
            decimal valorDna = planetaHumano.valorVenda[codSequencia];

            IDbCommand dbcmds = dbconn.CreateCommand();
            if (tipoDinheiro == 1)
            {
                // The price and account id are joined into the SQL text. A price of 300 becomes
                // "Conta_Zenis = Conta_Zenis - 300".
                dbcmds.CommandText = "update Conta set Conta_Zenis = Conta_Zenis - " + valorDna + " where Conta_Cod = '" + Dados._id + "'";
                Debug.Log("Atualizar meu Dinheiro: " + valorDna);
            }
            else if(tipoDinheiro == 2) 
            {
                dbcmds.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver - " + valorDna + " where Conta_Cod = '" + Dados._id + "'";
                Debug.Log("Atualizar meu Dinheiro: " + valorDna);
            }
            else if(tipoDinheiro == 3)
            {
                dbcmds.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + valorDna + " where Conta_Cod = '" + Dados._id + "'";
                Debug.Log("Atualizar meu Dinheiro: " + valorDna);
            }
            else{}
			
			dbcmds.ExecuteNonQuery();

			carrega.carregarItensDNA();
		}
		catch(System.Exception e)
		{
			// Any database error switches to the failure menu, but the character inserted earlier
			// stays.
			Debug.Log(e);
			abrirMenuFalha.SetActive(true);
			abrirMenuFinal.SetActive(false);
		}
	} 
	
	public void ganhaPersonagem(int codPerso)
	{
		// Cleared at entry so a failure from an earlier purchase does not block this one.
		compraFalhou = false;
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();
		//só ocorre se comprar o item

		try
		{

			IDbCommand dbcmd = dbconn.CreateCommand();
			// Joins the character with its rank to read the rank name along with the starting
			// stats.
			dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
				"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod"+ "\n"
					+" WHERE Dragon_Cod = " + codPerso;

			IDataReader reader = dbcmd.ExecuteReader();


			
			// If several rows match, the last one wins. If none match, the stat fields keep
			// whatever an earlier call left and the insert still runs.
			while(reader.Read())
			{
				// Unboxing casts throw if a column does not hold an Int32 or a string. The catch
				// then marks the purchase as failed.
				atk = (int)reader["Dragon_ataque_ini"];
				def = (int)reader["Dragon_defesa_ini"];
				hp = (int)reader["Dragon_hp_ini"];
				ki = (int)reader["Dragon_ki_ini"];
				poderLuta = (int)reader["Dragon_poder_luta_ini"];
				nomePerso = (string)reader["Dragon_nome"];
				
				raridade= (string)reader["Rank_Nome"];
				
			}
				

			reader.Close();
			reader = null;
			dbcmd.Dispose();

			int _reset = 0;
			
			IDbCommand dbcmd2 = dbconn.CreateCommand();
			
			
			
			
			
			// VALUES is positional, so the placeholders must follow Personagem_equipe's column
			// order.
			dbcmd2.CommandText = "INSERT INTO Personagem_equipe " 
				+ "VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, "
					+ "@EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, "
					+ "@EquipeLuta_poder_luta, @EquipeLuta_resets, "
					+ "@EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, "
					+ "@EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, "
					+ "@EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, "
					+ "@Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";
			
			dbcmd2.CommandType = CommandType.Text;
			
			
			
			// Parameters bind by name, so the order of the Add calls does not matter. That is why
			// Conta_Cod can come before Dragon_Cod.
			dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", DBNull.Value));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", nomePerso));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", atk));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", def));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", poderLuta));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", _reset));
			// A bought character starts at level 1 with resets, points, wins, losses and medals at
			// 0.
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", _reset));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", _reset));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", _reset));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", _reset));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", _reset));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", _reset));
			dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", DBNull.Value));
			dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
			dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codPerso));
			dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", DBNull.Value));
			dbcmd2.ExecuteNonQuery();
		}
		catch(System.Exception e)
		{
			// Read by the calling verificaQtde method to skip diminuirDna.
			compraFalhou = true;
			Debug.Log(e);
			abrirMenuFalha.SetActive(true);
			abrirMenuFinal.SetActive(false);
		}
		
		
	} 
}
