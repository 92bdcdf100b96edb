/*
 * Starts a quest using a local SQLite copy of the game database and fills in the quest panel.
 * carregarItens, run through chamar, reads how many of item 4 account 4400 holds. When there are
 * at least 5, it spends them, sets codRandomItem to 1 and hands off to chamarMissao. chamarMissao
 * swaps the map panel for the quest panel, then runs respostasCodRandom01, mostraItem,
 * precisarQtdeCoisaQuest and mostrarQtdeQueTenhoItem in that order, because the first picks the
 * codCoisaBuscar that the later steps read. Quest state lives in static fields on VerificaMissoes,
 * which FinalizaMissao also reads, and every query goes through the dbconn field that
 * ConectarAoServer opens.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System;
using System.IO;
using System.Data;
using UnityEngine.UI;

public class ComecaMissao : MonoBehaviour {


	private string _linhaDeConexao;
	/// <summary>
	/// Each ConectarAoServer call replaces this with a newly opened connection, and SairDoServer
	/// closes whichever one it holds at that moment.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;
	private string _stringDeConexao = String.Empty;
	private Sprite imagem1;
	/// <summary>
	/// mostraItem writes the quest item's sprite straight into this Image, so it must be assigned
	/// before chamarMissao runs.
	/// </summary>
	public Image Item;
	// Use this for initialization
	
	void Awake(){
		
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer ();
		
	}
	
	/// <summary>
	/// Rebuilds the connection string, which copies the database first if needed, then opens a new
	/// SqliteConnection into dbconn; the previous connection object is simply replaced.
	/// </summary>
	void ConectarAoServer () {
		GenerateConnectionString("dbworldNovo.db");
		string _comstrcao = _stringDeConexao;
		dbconn = (IDbConnection)new SqliteConnection(_comstrcao);
		dbconn.Open();
	}
	
	/// <summary>
	/// Shows the quest panel and, for quest type 1, picks the wanted item, shows its sprite, rolls
	/// the required amount and shows how many the player holds.
	/// </summary>
	public void chamarMissao(){

		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer ();




		// Hides the second child of "mapa" and shows the first child of "Missoes"; if either
		// object is missing from the scene, Find returns null and this line throws.
		GameObject.Find ("mapa").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find ("Missoes").transform.GetChild(0).gameObject.SetActive(true);

		// Only codRandomItem 1 has content; any other value gets just the panel switch above.
		if (VerificaMissoes.codRandomItem == 1) {

			Debug.Log ("FOI ENTROU CONTINUAçÃO");
			respostasCodRandom01 ();

			mostraItem();

			precisarQtdeCoisaQuest() ;

			mostrarQtdeQueTenhoItem();





		}
	}

	/// <summary>
	/// Reads the player's count of the wanted item (codCoisaBuscar, account Dados._id) and writes
	/// it to the panel's seventh child. With several matching rows the last one wins; with none,
	/// QtdeTenhoCoisaQuest keeps its old value and the text is left unchanged.
	/// </summary>
	void mostrarQtdeQueTenhoItem(){
			
		IDbCommand cmnd = dbconn.CreateCommand();
		cmnd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod = '"+VerificaMissoes.codCoisaBuscar+"' AND Conta_Cod = '"+Dados._id+"'";

		IDataReader reader = cmnd.ExecuteReader();

		while(reader.Read()){

			VerificaMissoes.QtdeTenhoCoisaQuest = (int) reader["ItensMeu_Qtde"];
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (6).GetComponent<Text> ().text = VerificaMissoes.QtdeTenhoCoisaQuest.ToString ();
			Debug.Log ("MEU que tenho necessario: " + VerificaMissoes.QtdeTenhoCoisaQuest);

		}

		Debug.Log (" 001 ");
	}

	/// <summary>
	/// Rolls the required amount from VerificaMissoes.meuNivelmissao, stores it as item 7's
	/// quantity for account 4400 and in QtdePrecisaCoisaQuest, and shows it in the panel's fourth
	/// child.
	/// </summary>
	void precisarQtdeCoisaQuest(){

		// Stays 1 for a level below 1, since no branch matches.
		int QtdePreciso = 1;

		if ( VerificaMissoes.meuNivelmissao == 1) {

			// The int overload of Random.Range excludes its upper bound, so level 1 yields 15 to
			// 50 and level 2 yields 50 to 120. Each range starts at the previous one's top, and
			// every level above 10 shares 2000 to 3000.
			QtdePreciso = UnityEngine.Random.Range (15, 51);
		} 
		if ( VerificaMissoes.meuNivelmissao == 2) {
			
			QtdePreciso = UnityEngine.Random.Range (50, 121);
		} if ( VerificaMissoes.meuNivelmissao == 3) {
			
			QtdePreciso = UnityEngine.Random.Range (120, 251);
		} if ( VerificaMissoes.meuNivelmissao == 4) {
			
			QtdePreciso = UnityEngine.Random.Range (250, 381);
		} if ( VerificaMissoes.meuNivelmissao == 5) {
			
			QtdePreciso = UnityEngine.Random.Range (380, 501);
		} if ( VerificaMissoes.meuNivelmissao == 6) {
			
			QtdePreciso = UnityEngine.Random.Range (500, 751);
		} if ( VerificaMissoes.meuNivelmissao == 7) {
			
			QtdePreciso = UnityEngine.Random.Range (750, 901);
		}if ( VerificaMissoes.meuNivelmissao == 8) {
			
			QtdePreciso = UnityEngine.Random.Range (900, 1201);
		} if ( VerificaMissoes.meuNivelmissao == 9) {
			
			QtdePreciso = UnityEngine.Random.Range (1200, 1501);
		}if ( VerificaMissoes.meuNivelmissao == 10) {
			
			QtdePreciso = UnityEngine.Random.Range (1500, 2001);
		} if ( VerificaMissoes.meuNivelmissao > 10) {
			
			QtdePreciso = UnityEngine.Random.Range (2000, 3001);
		}

		IDbCommand cmnd = dbconn.CreateCommand();
		cmnd.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + QtdePreciso + " where Conta_Cod = '" + 4400	+ "' AND Itens_Cod = '" + 7 + "'";
		cmnd.ExecuteNonQuery();
		cmnd.Dispose();
		cmnd = null;

		VerificaMissoes.QtdePrecisaCoisaQuest = QtdePreciso;
		GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (3).GetComponent<Text> ().text = QtdePreciso.ToString ();

		Debug.Log (" 002 ");
	}
	/// <summary>
	/// Loads the sprite at Resources path Itens/ListaMeus_Itens_&lt;code&gt;, for example
	/// ListaMeus_Itens_105 for item 105; a missing asset gives a null sprite.
	/// </summary>
	void mostraItem(){

		imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_"+VerificaMissoes.codCoisaBuscar.ToString()) as Sprite;
		Item.sprite = imagem1;

		Debug.Log (" 003 ");

	}



	/// <summary>
	/// Picks the wanted item code and stores it both in codCoisaBuscar and as item 6's quantity for
	/// account 4400, then sets the panel's intro sentence from that code.
	/// </summary>
	void respostasCodRandom01(){
		
		//AQUI SERA RANDOM CODIGO ITEM.

		int segundoRandomCodItem = UnityEngine.Random.Range (101, 120);

		// Because 120 is excluded, the code falls between 101 and 119.
		Debug.Log ("qual é o iytem "+segundoRandomCodItem);

		VerificaMissoes.codCoisaBuscar = segundoRandomCodItem;

		IDbCommand cmnd = dbconn.CreateCommand();
		cmnd.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + segundoRandomCodItem + " where Conta_Cod = '" + 4400	+ "' AND Itens_Cod = '" + 6 + "'";
		cmnd.ExecuteNonQuery();
		cmnd.Dispose();
		cmnd = null;

		Debug.Log (" 004 ");


		// Codes nine apart share a sentence (102 with 111, 103 with 112, up to 110 with 119),
		// while 101 has one of its own.
		if (segundoRandomCodItem == 101) {


			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "Preciso que você traga ";
			
		} else if (segundoRandomCodItem == 102 || segundoRandomCodItem == 111) {
			
			
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "Nesta missão você irá precisar me trazer ";
			
			
		} else if (segundoRandomCodItem == 103 || segundoRandomCodItem == 112) {
			
			
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "Existe um item raro e preciso que me traga ";
			
			
		} else if (segundoRandomCodItem == 104 || segundoRandomCodItem == 113) {
			
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "Nesta missão será necessário que me traga ";
			
		} else if (segundoRandomCodItem == 105 || segundoRandomCodItem == 114) {
			
			
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "Preciso que você consiga ";
			
		} else if (segundoRandomCodItem == 106 || segundoRandomCodItem == 115) {
			
			
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "Olá "+Dados._nomeEquipe+" nesta missão você irá precisar trazer ";
			
			
		} else if (segundoRandomCodItem == 107 || segundoRandomCodItem == 116) {
			
			
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "Estamos a procura de um novo item, por favor me traga ";
			
			
		} else if (segundoRandomCodItem == 108 || segundoRandomCodItem == 117) {
			
			
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "A Kaioshin do tempo me pediu que traga ";
			
		} else if (segundoRandomCodItem == 109 || segundoRandomCodItem == 118) {
			
			
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "O Velho Kaioshin me pediu que traga ";
			
		} else if (segundoRandomCodItem == 110 || segundoRandomCodItem == 119) {
			
			
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "A minha mãe precisa fazer novos experimentos me traga ";
			
		}  else {
			
			GameObject.Find ("Missoes").transform.GetChild (0).transform.GetChild (2).GetComponent<Text> ().text = "Nesta missão você irá precisar me trazer ";
			
		}
	}
	/// <summary>
	/// Builds "URI=file:" followed by the database path under Application.persistentDataPath. If
	/// that file is absent or zero bytes, it first reads the copy packed in the app's assets
	/// through a jar:file URL and writes it there.
	/// </summary>
	public void GenerateConnectionString(string DatabaseName){

		string dbPath = string.Format(Application.persistentDataPath + "/{0}",DatabaseName);    
		
		if(!System.IO.File.Exists(dbPath) || new System.IO.FileInfo(dbPath).Length == 0)
		{
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  
			
			// Waits in a loop until the WWW load finishes, blocking the frame meanwhile, because
			// loadDB.bytes is complete only once isDone is true.
			while(!loadDB.isDone) {}    
			
			System.IO.File.WriteAllBytes(dbPath, loadDB.bytes);
		}
		
		string connectionString = dbPath;
		_stringDeConexao = "URI=file:" + connectionString;   
	}

	public void chamar(){
		
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer ();

		carregarItens ();
		
	}
	
	/// <summary>
	/// Checks whether account 4400 holds at least 5 of item 4; if it does, spends 5 and starts
	/// quest type 1.
	/// </summary>
	public void carregarItens(){
		
		ConectarAoServer ();
		
		
		IDbCommand cmnd = dbconn.CreateCommand();
		// Reads only rows with item codes up to 5, and of those uses only item 4.
		cmnd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod <=5 AND Conta_Cod = " + 4400;
		IDataReader reader = cmnd.ExecuteReader();
		
		while(reader.Read()){
			
			int Itens_Cod = (int) reader["Itens_Cod"];
			int Itens_Qtde = 0;

			

			if (Itens_Cod == 4) {



				Itens_Qtde = (int) reader ["ItensMeu_Qtde"];

				// If there is no item 4 row, qtdeItemMissao keeps its previous value.
				VerificaMissoes.qtdeItemMissao = Itens_Qtde;
				
				Debug.Log ("QTDE Eu ainda tenho: " + VerificaMissoes.qtdeItemMissao);
				

			}
			
		}
		
		reader.Close();
		reader = null;

		// Example: holding 12 of item 4 leaves 7 and starts the quest, while holding 4 shows the
		// Missoes object's third child instead.
		if (VerificaMissoes.qtdeItemMissao >= 5) {

			IDbCommand cmnd2 = dbconn.CreateCommand();
			cmnd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde -" + 5 + " where Conta_Cod = '" + 4400	+ "' AND Itens_Cod = '" + 4 + "'";
			cmnd2.ExecuteNonQuery();
			cmnd2.Dispose();
			cmnd2 = null;

			int randomFirstItem = 1;

			IDbCommand cmnd3 = dbconn.CreateCommand();
			// Item 5's quantity is set to 1, the same value stored in codRandomItem below.
			cmnd3.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + randomFirstItem + " where Conta_Cod = '" + 4400	+ "' AND Itens_Cod = '" + 5 + "'";
			cmnd3.ExecuteNonQuery();
			cmnd3.Dispose();
			cmnd3 = null;
			
			Debug.Log ("Deu certo adicioanndo missao!");

			VerificaMissoes.codRandomItem = randomFirstItem;

			// Clears the amount and item of any earlier quest before chamarMissao rolls new ones.
			VerificaMissoes.QtdePrecisaCoisaQuest = 0;
			VerificaMissoes.codCoisaBuscar = 0;
			
			
			// Closes this connection, because chamarMissao opens its own.
			SairDoServer ();
			
			chamarMissao ();


		} else {
			GameObject.Find ("Missoes").transform.GetChild (2).gameObject.SetActive (true); 
		}

		
		// Closes whatever dbconn holds now, which on the success path is the connection
		// chamarMissao opened.
		SairDoServer ();
		
	}
	
	/// <summary>
	/// Disposes and closes dbconn without clearing the field, so ConectarAoServer must run again
	/// before any further query.
	/// </summary>
	private void SairDoServer() {
		
		dbconn.Dispose();
		dbconn.Close();
		
		Debug.Log("ConexãoFechado");

	}
}
