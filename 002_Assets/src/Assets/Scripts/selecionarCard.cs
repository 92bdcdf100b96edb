/*
 * Drives one card entry of a card catalogue backed by a local SQLite file. Valor fills the entry's
 * three texts and keeps the codes. debugar then opens the database, joins MeusCards with
 * CardsLista for the stored owned-card code, fills the tagged meuCard panel, loads the card sprite
 * and closes the connection. The quantities it reads go into static fields, which abrirTroca
 * compares to decide whether to open the Testando panel. GenerateConnectionString copies the
 * database out of the app package into persistentDataPath when the copy is missing or empty, and
 * builds the connection string.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Data;
using Mono.Data.SqliteClient;

//Faz os Cards do Catalogo de Cartas


public class selecionarCard : MonoBehaviour {

	private string _linhaDeConexao;
	private IDbConnection dbconn;
	private IDbCommand _comando;
	private string codMeuCard, nome, codCard;
	private Sprite imagem1;
	/// <summary>
	/// These fields are static, so the last card shown by any instance sets them, and abrirTroca
	/// reads them.
	/// </summary>
	public static int codCardMeu, minhaQtde, QtdePrecisa;
	private string _stringDeConexao = string.Empty;
	void Awake ()
	{
		
		// Makes sure the database copy exists and the connection string is set as soon as the
		// object loads.
		GenerateConnectionString("dbworldNovo.db");
	}

	private void ConectarAoServer()
	{
		GenerateConnectionString ("dbworldNovo.db");

		string conn = _stringDeConexao;

		// The connection is kept in dbconn and is closed by SairDoServer after use.
		dbconn = (IDbConnection) new SqliteConnection(conn);

		dbconn.Open(); //Open connection to the database.

	}

	//Create Local Database
	public void GenerateConnectionString(string DatabaseName)
	{ 
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		
		// Copies only when the file is missing or zero bytes long, so an existing non-empty copy
		// is not overwritten.
		if ((!File.Exists (filepath)) || (new FileInfo(filepath).Length == 0) )
		{
			
			// Reads the database from inside the application package through a jar: URL. The empty
			// while loop blocks the frame until the read finishes.
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/"+ DatabaseName);
			while(!loadDB.isDone) {}
			File.WriteAllBytes(filepath, loadDB.bytes);
			
		}
		
		string filepath2 = filepath;
		_stringDeConexao = "URI=file:" + filepath2;
	}

	private void SairDoServer()
	{
		dbconn.Dispose();
		
		dbconn.Close();
		
		Debug.Log ("ConexãoFechada");
	}

	/// <summary>
	/// v is taken as the owned-card code in text form. debugar parses it, so Valor must run first.
	/// </summary>
	public void Valor(string v,string c, string pd) {
		transform.GetChild (0).GetComponent<Text> ().text = v;
		transform.GetChild (1).GetComponent<Text> ().text = c;
		transform.GetChild (2).GetComponent<Text> ().text = pd;

		codMeuCard = v;
		codCard = c;
		nome = pd;

	}

	public void debugar()
	{
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer ();
		Debug.Log (nome);
		Debug.Log ("Meu Card Cod: " + codMeuCard);
		Debug.Log ("Card Cod: " + codCard);
        // If codMeuCard is null or not a number, TryParse sets codCardMeu to 0, and the query then
        // matches CardM_Cod 0.
        Int32.TryParse(codMeuCard,out codCardMeu);
		// Shows the card view and hides the list before the query. The catch block reverses this
		// if anything throws.
		GameObject.Find("Card").transform.GetChild(0).gameObject.SetActive(true);
		GameObject.Find("MeusCards").transform.GetChild(0).gameObject.SetActive(false);

		try{


			//Join
			IDbCommand cmnd3 = dbconn.CreateCommand ();
			cmnd3.CommandText = ("SELECT M.*, C.* FROM MeusCards M INNER JOIN CardsLista C ON M.Card_Cod = C.Card_Cod Where CardM_Cod = " + codCardMeu);
			IDataReader reader3 = cmnd3.ExecuteReader ();
			string aux = string.Empty;
			int resultado = 0;
			// With several rows, each one overwrites the panel and the statics, and the last row
			// wins.
			while (reader3.Read ()) {

				aux = (string)reader3 ["Card_Foto"];

				GameObject.FindGameObjectWithTag ("meuCard").transform.GetChild (1).GetComponent<Text> ().text = reader3 ["Card_Nome"].ToString();
				GameObject.FindGameObjectWithTag ("meuCard").transform.GetChild (2).transform.GetChild(0).GetComponent<Text> ().text = reader3 ["Card_Hp"].ToString();
				GameObject.FindGameObjectWithTag ("meuCard").transform.GetChild (3).transform.GetChild(0).GetComponent<Text> ().text = reader3 ["Card_Atk"].ToString();
				GameObject.FindGameObjectWithTag ("meuCard").transform.GetChild (4).transform.GetChild(0).GetComponent<Text> ().text = reader3 ["Card_Def"].ToString();
				GameObject.FindGameObjectWithTag ("meuCard").transform.GetChild (5).transform.GetChild(0).GetComponent<Text> ().text = reader3 ["CardM_Qtde"].ToString();
				GameObject.FindGameObjectWithTag ("meuCard").transform.GetChild (6).transform.GetChild(0).GetComponent<Text> ().text = reader3 ["Card_Valor"].ToString();
				// The casts need these columns to come back as int. Any other type throws and
				// lands in the catch.
				minhaQtde =(int)reader3 ["CardM_Qtde"];
				QtdePrecisa =(int)reader3 ["Card_Valor"];
				ganhaPersonagemCard.codPerso = (int)reader3 ["Card_Especial"];
			
			}
			reader3.Close ();
			reader3 = null;
			// Takes four characters starting at index 13 of Card_Foto. If no row was read, aux is
			// empty, Substring throws, and the catch restores the list view.
			aux = aux.Substring (13, 4);
			Int32.TryParse (aux, out resultado);
			// Pads the parsed number to four digits: 7 gives Cards/Card_0007, 42 gives
			// Cards/Card_0042 and 123 gives Cards/Card_0123. A failed parse gives 0, which becomes
			// Card_0000.
			if (resultado < 10)
				imagem1 = Resources.Load<Sprite> ("Cards/Card_000" + resultado);
			else if (resultado >= 10 && resultado < 100)
				imagem1 = Resources.Load<Sprite> ("Cards/Card_00" + resultado);
			else
				imagem1 = Resources.Load<Sprite> ("Cards/Card_0" + resultado);
			GameObject g = GameObject.Find ("imgCard");
			g.GetComponent<Image>().sprite = imagem1;
		}catch(Exception ex){
			Debug.Log("ERRO!" + ex);
			GameObject.Find("Card").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("MeusCards").transform.GetChild(0).gameObject.SetActive(true);
		}

		// Child 7 shows only when the owned count exceeds the required value. With 5 owned and 3
		// needed it is shown; with 3 and 3 it is hidden.
		if (minhaQtde <= QtdePrecisa) {
			GameObject.FindGameObjectWithTag ("meuCard").transform.GetChild (7).gameObject.SetActive(false);
				}else{
			GameObject.FindGameObjectWithTag ("meuCard").transform.GetChild (7).gameObject.SetActive (true);
				}


		// Runs after the try and catch, so the connection closes whether or not the try block
		// threw.
		SairDoServer ();

	}


	/// <summary>
	/// Uses the statics set by the last debugar call. With 3 owned and 3 needed it opens Testando
	/// and closes the card view; with 2 and 3 it only hides child 7.
	/// </summary>
	public void abrirTroca(){
		if (minhaQtde >= QtdePrecisa) {
			GameObject.Find("Testando").transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("Card").transform.GetChild(0).gameObject.SetActive(false);
		}else{
			GameObject.FindGameObjectWithTag ("meuCard").transform.GetChild (7).gameObject.SetActive(false);
		}


	}
}
