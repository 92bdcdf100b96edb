/*
 * Exchanges a stockpile item for a randomly drawn reward item in the local SQLite database,
 * through two flows. In the first, ChamarVerificacao checks ItemEvento.qtdeItemSantaClaus (cached
 * from item 89), and ganharItem spends 100 of item 89 and adds 25 of the drawn item. In the
 * second, ChamarVerificacaoArmy checks Verifica_Trabalho.qtdeItemMissao, and ganharItemArmy spends
 * 5000 of item 4 and adds a level-scaled amount. Both draw a code from quaisItens into
 * numeroSorteado, set the reward sprite, ask the owning controller to reload its counts and close
 * the connection.
 */
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine;
using System.IO;
using UnityEngine.UI;
public class GanhaItemPadrao : MonoBehaviour {

    private string _linhaDeConexao;

    private IDbConnection dbconn;
    private IDbCommand _comando;

    private string _stringDeConexao = string.Empty;

    public int[] quaisItens;
    public int valorQtde;

    /// <summary>
    /// Item code drawn by the last ganharItem or ganharItemArmy call. AdicionarItem and
    /// AdicionarItemArmy read it, so the draw must come first.
    /// </summary>
    private int numeroSorteado;

    Sprite imagem1;

    public Image imagemItemGanho;

    public GameObject painelAbre;
	void Start () {
		
	}

    void Awake(){
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
    }

    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        string conn = _stringDeConexao;
        dbconn = new SqliteConnection(conn);
        dbconn.Open();
    }

    public void ChamarVerificacao(){


       // valorQtde is only the threshold compared here, not the amount spent; diminuirItem
       // subtracts 100.
       if(ItemEvento.qtdeItemSantaClaus >= valorQtde){
            ganharItem();
        }else{
            Debug.Log("Não Possui DNA!");
        }

    }

    //PEGANDO ARMY POINTS MISSÕES

    public void ChamarVerificacaoArmy(){

        if(Verifica_Trabalho.qtdeItemMissao >= valorQtde){
            ganharItemArmy();
        }else{
            Debug.Log("Não Possui army points!");
        }


    }
      public void ganharItem()
    {
     // Random.Range with int bounds excludes the upper one, so numRandom runs from 0 to 10 and
     // quaisItens needs at least 11 entries.
     int numRandom = Random.Range(0, 11); 
        Debug.Log("Número SORTEADO: " + numRandom);
     numeroSorteado = quaisItens[numRandom];
        Debug.Log("Número Item: " + numeroSorteado);
        ConectarAoServer();
         diminuirItem();
        AdicionarItem();
        // Sprite names are three-digit: code 7 loads "Itens/ListaMeus_Itens_007" and code 47 loads
        // "Itens/ListaMeus_Itens_047".
        if(numeroSorteado < 10){
         imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" +numeroSorteado);

            imagemItemGanho.sprite = imagem1;
        }else{
         imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" +numeroSorteado);

            imagemItemGanho.sprite = imagem1;
        }
        painelAbre.SetActive(true);
        // ItemEvento.carregarItens opens and closes its own connection, so this refresh does not
        // depend on dbconn.
        GameObject.FindGameObjectWithTag("GameController").GetComponent<ItemEvento>().carregarItens();
        Debug.Log("Ganhou o Item");
        SairDoServer();

    }

    public void ganharItemArmy()
    {
        int numRandom = Random.Range(0, 11); 
        Debug.Log("Número SORTEADO: " + numRandom);
        numeroSorteado = quaisItens[numRandom];
        Debug.Log("Número Item: " + numeroSorteado);

            // These lookups depend on the scene hierarchy. Under the fourth child of painelItem's
            // first child is a Text that shows the mission level followed by "X", for example
            // "3X".
            GameObject.Find("GameController").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("painelItem").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("painelItem").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = Verifica_Trabalho.meuNivelmissao.ToString() + "X";

        ConectarAoServer();
        diminuirItemArmy();
        AdicionarItemArmy();
        if(numeroSorteado < 10){
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" +numeroSorteado);
            imagemItemGanho.sprite = imagem1;

        }else{
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" +numeroSorteado);
            imagemItemGanho.sprite = imagem1;
        }
        GameObject.Find("GameController").GetComponent<Verifica_Trabalho>().carregarItens();
        Debug.Log("Ganhou o Item");
        SairDoServer();

    }

   public void diminuirItem()
    {
		// Errors from the update are only logged, so a failed deduction still lets AdicionarItem
		// grant the reward.
		try
		{
			int valor = 100;

			IDbCommand comando = dbconn.CreateCommand();
			comando.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + valor + " where Conta_Cod = @Conta_Cod AND Itens_Cod = '" + 89 + "'";
			comando.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
			comando.ExecuteNonQuery();
		}
		catch (System.Exception ex)
		{
			Debug.Log(ex);
		}
    }

    public void diminuirItemArmy()
    {
		try
		{
			int valor = 5000;

			IDbCommand comando = dbconn.CreateCommand();
			comando.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + valor + " where Conta_Cod = @Conta_Cod AND Itens_Cod = '" + 4 + "'"; //army Points
			comando.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
			comando.ExecuteNonQuery();
		}
		catch (System.Exception ex)
		{
			Debug.Log(ex);
		}
    }

    public void AdicionarItem()
    {
		try
		{
			int valor = 25;


			IDbCommand comando = dbconn.CreateCommand();

			comando.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + valor + " where Conta_Cod = @Conta_Cod AND Itens_Cod = '" + numeroSorteado + "'";
			comando.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
			comando.ExecuteNonQuery();
		}
		catch (System.Exception ex)
		{
			Debug.Log(ex);
		}
    }

    /// <summary>
    /// The added amount starts at Verifica_Trabalho.meuNivelmissao and is scaled by the drawn code:
    /// 91 multiplies it by 25, 47 by 3, 48 by 5, and 10 is capped at 10. With level 4, code 91 adds
    /// 100, 47 adds 12 and 48 adds 20; with level 15, code 10 adds 10.
    /// </summary>
    public void AdicionarItemArmy()
    {
		try
		{
			int valor = Verifica_Trabalho.meuNivelmissao;

			if (numeroSorteado == 91)
			{
				valor *= 25;
			}
			if (numeroSorteado == 47)
			{
				valor *= 3;
			}
			if (numeroSorteado == 48)
			{
				valor *= 5;
			}
			if (numeroSorteado == 10 && valor > 10)
			{
				valor = 10;
			}
			IDbCommand comando = dbconn.CreateCommand();

			comando.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + valor + " where Conta_Cod = @Conta_Cod AND Itens_Cod = '" + numeroSorteado + "'";
			comando.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
			comando.ExecuteNonQuery();
		}
		catch (System.Exception ex)
		{
			Debug.Log(ex);
		}
    }

    public void GenerateConnectionString(string DatabaseName)
    {

        string filepath = Application.persistentDataPath + "/" + DatabaseName;
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/" + "assets/" + DatabaseName);
            while (!loadDB.isDone) { }
            File.WriteAllBytes(filepath, loadDB.bytes);
        }
        string dbPath = filepath;
        _stringDeConexao = "URI=file:" + dbPath;
    }

    /// <summary>
    /// Releases dbconn; ganharItem and ganharItemArmy reopen it through ConectarAoServer before
    /// writing.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");

    }
}
