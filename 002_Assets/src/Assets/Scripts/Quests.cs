using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Data;
using System.IO;
using Mono.Data.SqliteClient;

public class Quests : MonoBehaviour {

	string _linhaDeConexao;
	string _stringDeConexao = string.Empty;
	private IDbConnection dbconn;

	private IDbCommand _comando;
	public static int qualQuestEsta;
	private Sprite imagem1;
	public static int tipoQuest;
	public static int liberado;

	void ConectarAoServer () {
		this.GenerateConnectionString("dbworldNovo.db");
		string conn = _stringDeConexao;
		dbconn = new SqliteConnection (conn);
		dbconn.Open (); //Open connection to the database.

	}
	public void GenerateConnectionString (string DatabaseName) {

		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		// The database is copied out of the APK only when the local copy is missing or empty. The
		// loop below blocks the frame until that copy finishes.
		if(!File.Exists(filepath) || new FileInfo(filepath).Length == 0) {
			// Create file if it does not exist
			// Put the db in the persistentDataPatch
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			
			// Wait until the database is loaded
			while(!loadDB.isDone) {}
			
			// Then save it
			File.WriteAllBytes(filepath, loadDB.bytes);
		}
		string path = filepath;
		_stringDeConexao = "URI=file:" + path;
		
	}

	/// <summary>
	/// verificaQuest must run before ListaQuest, because ListaQuest looks up rows by the
	/// qualQuestEsta it sets.
	/// </summary>
	void Start () {
		this.GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		verificaQuest ();
		ListaQuest ();
	}

	public void verificaQuest(){
		this.GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		IDbCommand cmnd = dbconn.CreateCommand();
		string query;
		query = "select * from Conta where Conta_Cod = @id";
		cmnd.CommandText = query; //armazenar a consulta no comando.
		IDbDataParameter param = cmnd.CreateParameter();
		param.ParameterName = "@id";
		param.Value = Dados._id + string.Empty;
		cmnd.Parameters.Add(param);
		IDataReader rdr = cmnd.ExecuteReader (); 
		// If several rows match, the last one wins. If none match, qualQuestEsta keeps its
		// previous value.
		while (rdr.Read()) {
			qualQuestEsta = (int)rdr ["Conta_Adicional3"];
		}
		rdr.Close(); // fechar o Reader para encerrar a consulta;
		rdr = null;
	}

	public void ListaQuest(){
		this.GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		IDbCommand cmnd = dbconn.CreateCommand();
		string query;
		query = "select * from MissoesLista where Mis_Cod = '" + qualQuestEsta +"'";
		cmnd.CommandText = query; //armazenar a consulta no comando.
		IDataReader rdr = cmnd.ExecuteReader (); 

		int qtdeNecessario = 0;
		while (rdr.Read()) {
			
			// The child indexes depend on the order of the children under the "Quest" object.
			GameObject.FindGameObjectWithTag("Quest").transform.GetChild (1).GetComponent<Text> ().text = rdr["Mis_Nome"].ToString ();
			GameObject.FindGameObjectWithTag("Quest").transform.GetChild (2).GetComponent<Text> ().text = rdr["Mis_Descricao"].ToString ();
			tipoQuest = (int)rdr ["Mis_RecNecessaria"];
			qtdeNecessario = (int)rdr ["Mis_QtdeNecessaria"];

		}
		rdr.Close(); // fechar o Reader para encerrar a consulta;
		rdr = null;

		Debug.Log ("Qual quest está: " + qualQuestEsta);
		IDbCommand cmnd2 = dbconn.CreateCommand();
		string query2;
		query2 = "select * from MinhasMissoes where Conta_Cod = @id" + " and Mis_Cod = '" + qualQuestEsta +"'";
		cmnd2.CommandText = query2; //armazenar a consulta no comando.
		IDbDataParameter param2 = cmnd2.CreateParameter();
		param2.ParameterName = "@id";
		param2.Value = Dados._id + string.Empty;
		cmnd2.Parameters.Add(param2);
		IDataReader rdr2 = cmnd2.ExecuteReader (); 

		// Resetting here stops an earlier unlock from carrying into this quest.
		liberado = 0;
		int qtdePossui = 0;
		while (rdr2.Read()) {
			qtdePossui = (int)rdr2 ["MissM_QtdePossui"];
		}

		// Quest types 992 to 999 replace the database count with a PlayerPrefs counter. Both 999
		// and 997 read "questBattle".
		if(tipoQuest == 999){
			qtdePossui = PlayerPrefs.GetInt ("questBattle");
		}

		if(tipoQuest == 998){
			qtdePossui = PlayerPrefs.GetInt ("questBattleInimigo");
		}

		if(tipoQuest == 997){
			qtdePossui = PlayerPrefs.GetInt ("questBattle");
		}

		if(tipoQuest == 996){
			qtdePossui = PlayerPrefs.GetInt ("questSacrificio");
		}

		if(tipoQuest == 995){
			qtdePossui = PlayerPrefs.GetInt ("questUltimate");
		}

		//quantas vezes usou magia
		if(tipoQuest == 994){
			qtdePossui = PlayerPrefs.GetInt ("questMagia");
		}

		//quantas vezes usou reset
		if(tipoQuest == 993){
			qtdePossui = PlayerPrefs.GetInt ("questReset");
		}

		//quantas vezes usou kaioken
		if(tipoQuest == 992){
			qtdePossui = PlayerPrefs.GetInt ("questKaioken");
		}

		rdr2.Close(); // fechar o Reader para encerrar a consulta;
		rdr2 = null;

		decimal conta2 = new decimal (0);
		// The division is done in integers before the result becomes decimal, so it truncates: 2
		// of 3 gives 66, not 66.67. A required count of 0 gives 0, so that quest is never
		// unlocked. The value can exceed 100, e.g. 5 of 4 gives 125.
		conta2 = qtdeNecessario == 0 ? 0 : 100 * qtdePossui / qtdeNecessario;
		if(conta2 >= 100){
			liberado = 1;
		}
		GameObject.FindGameObjectWithTag("Quest").transform.GetChild (6).GetComponent<Text> ().text = conta2.ToString()+ " %";

		//faz a verificação para saber se o jogador já iniciou mesmo a quest. Aí fica no modo sem o "botão iniciar", apenas informando no botão o % de conclusão da missão.
		string missionFaz = PlayerPrefs.GetString ("questVerifica");
		// When the quest is unfinished and already marked "FAZENDO", children 8 and 10 are left as
		// they are.
		if (liberado == 0) {
			if (missionFaz != "FAZENDO") {
				GameObject.FindGameObjectWithTag("Quest").transform.GetChild (8).gameObject.SetActive (true);
				GameObject.FindGameObjectWithTag("Quest").transform.GetChild (10).gameObject.SetActive (false);
			
			}
		} else {
			GameObject.FindGameObjectWithTag("Quest").transform.GetChild (8).gameObject.SetActive (false);
			GameObject.FindGameObjectWithTag("Quest").transform.GetChild (10).gameObject.SetActive (true);
		}

		IDbCommand cmnd2b = dbconn.CreateCommand();
		string query2b;
		query2b = "select * from Recompensa where Rec_Cod = '" + qualQuestEsta +"'";
		cmnd2b.CommandText = query2b; //armazenar a consulta no comando.
		IDataReader rdr2b = cmnd2b.ExecuteReader (); 

		int recompensaItem = 0;
		while (rdr2b.Read()) {
			recompensaItem = (int)rdr2b ["Rec_Item1"];
			GameObject.FindGameObjectWithTag("Quest").transform.GetChild (4).transform.GetChild (0).GetComponent<Text> ().text = rdr2b ["Rec_Qtde1"].ToString();
			GameObject.FindGameObjectWithTag("Quest").transform.GetChild (5).transform.GetChild (0).GetComponent<Text> ().text = rdr2b ["Rec_Valor"].ToString();
		}
		rdr2b.Close();
		rdr2b = null;
		SairDoServer();

		string to = string.Empty;
		// Pads the item number to three digits to match the sprite names: 7 gives "007", 42 gives
		// "042", 150 gives "150". With no Recompensa row it stays 0 and loads "000".
		if (recompensaItem < 10) {	
			to = "00" + recompensaItem.ToString ();
		} else if (recompensaItem >= 10 && recompensaItem < 100) {  
			to = "0" + recompensaItem.ToString ();
		} else {
			to = recompensaItem.ToString ();
		}

		imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + to);
		GameObject.FindGameObjectWithTag("Quest").transform.GetChild (4).GetComponent<Image> ().sprite = imagem1;

	}
	void SairDoServer (){
		//destruir conexão para nao duplica mais tarde
		((IDisposable)dbconn).Dispose();//descarta os resultados irrelevante, as duas proxima linhas sao necessarias para destruir a coneção atual, dbconn.close não é suficiente
		dbconn.Close();
		Debug.Log ("ConexãoFechada");
	}
}
