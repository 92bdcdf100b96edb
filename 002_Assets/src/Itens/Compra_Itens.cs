/*
 * Handles one shop purchase paid in one of three currencies against a local SQLite file. A button
 * calls one of the verificaQtde methods. That method refreshes balances through
 * Carregar_Informacoes and compares the matching static balance with valor. It then adds qtdeItem
 * of the item to Meus_Itens and subtracts valor from the Conta column picked by tipoDinheiro. Each
 * database method opens its own connection into the shared dbconn field and closes it through
 * SairDoServer on success. Result menus and sound objects are toggled, and falha switches the
 * sounds off one second later.
 */
using UnityEngine;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class Compra_Itens : MonoBehaviour {

	private string _linhaDeConexao;
	private string _stringDeConexao = string.Empty;
	private IDbConnection dbconn;
	private IDbCommand _comando;

	/// <summary>
	/// Object carrying the Carregar_Informacoes component that Awake reads first, so it must be
	/// assigned in the inspector.
	/// </summary>
	public GameObject valores;
	public GameObject abrirMenuFinal;
	public GameObject abrirMenuFalha;

	/// <summary>
	/// Price compared with the chosen balance and subtracted from it; the same number serves
	/// whichever currency is used.
	/// </summary>
	public int valor;
	public int qtdeItem;
	public int codItem;
	/// <summary>
	/// Selects the Conta column debited: 1 Zenis, 2 ZSilver, 3 ZGold. The check method and this
	/// value are chosen separately, so the balance checked and the column debited match only when
	/// both name the same currency.
	/// </summary>
	public int tipoDinheiro;

	Carregar_Informacoes infoJogador;

	public GameObject audioOK;
	public GameObject audioFalha;

	/// <summary>
	/// Opening the connection here also creates the database copy on first run; both result menus
	/// start hidden.
	/// </summary>
	void Awake () {
		infoJogador = valores.GetComponent<Carregar_Informacoes> ();

		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		
		abrirMenuFinal.SetActive (false);
		abrirMenuFalha.SetActive (false);
	}
	
	private void ConectarAoServer() {

		GenerateConnectionString ("dbworldNovo.db");
		string _linhaDeConexao = _stringDeConexao;
		dbconn = (IDbConnection) new SqliteConnection (_linhaDeConexao);
		dbconn.Open();
	}
	
	/// <summary>
	/// Android packs StreamingAssets inside the APK, where System.IO cannot read, so a missing or
	/// zero-length copy in persistentDataPath is rebuilt from the APK through WWW; the zero-length
	/// test also replaces a file left empty by an earlier write.
	/// </summary>
	public void GenerateConnectionString(string DatabaseName){

		// Check if the DB exists in application persistent data path folder.
		// copy the DB only if it doesn't exists
		string database_path = Application.persistentDataPath + "/" + DatabaseName;

		if (!System.IO.File.Exists (database_path) || (new System.IO.FileInfo (database_path)).Length == 0) {
			WWW loadDB = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);                            // this is the path to your StreamingAssets in android
			// Spins on the main thread until the read completes, so the frame stalls for the whole
			// copy.
			while (!loadDB.isDone) { }
			// then save to Application.persistentDataPath
			System.IO.File.WriteAllBytes (database_path, loadDB.bytes);
		}
		
		// Path of DataBase
		string strDatabasePath = database_path;
		// Example: a persistentDataPath of /data/x gives URI=file:/data/x/dbworldNovo.db.
		_stringDeConexao = "URI=file:" + strDatabasePath;

	}
	/// <summary>
	/// Run by Invoke one second after each purchase attempt, leaving both sound objects inactive so
	/// the next attempt can switch one on again.
	/// </summary>
	public void falha() {

		audioFalha.SetActive (false);
		audioOK.SetActive (false);

	}
	public void verificaQtde() {

		// Refreshes the static balances from the database before comparing, so the check sees the
		// stored amount rather than a value loaded earlier.
		infoJogador.carregarItensDNA ();

		// Equal amounts pass: a balance of 100 buys an item with valor 100 and ends at 0.
		if (Carregar_Informacoes.qtdeZenis >= valor) {
			try{
				Debug.Log("Verificar Compra ");
				abrirMenuFinal.SetActive (true);
				abrirMenuFalha.SetActive (false);
				// ganhaItens and diminuirDinheiro catch their own exceptions and show the failure
				// menu themselves, so this catch only sees errors raised outside them.
				ganhaItens (codItem);
				diminuirDinheiro ();

				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke("falha",1);
			}catch{
				Debug.Log("Erro Compra ");
				abrirMenuFinal.SetActive (false);
				abrirMenuFalha.SetActive (true);

				audioFalha.SetActive (true);
				audioOK.SetActive (false);
				Invoke("falha",1);
			}
		} else {
			// Insufficient funds only play the failure sound; neither result menu is opened.
			Debug.Log("Não Possui zgolds!");
			audioFalha.SetActive (true);
			Invoke("falha",1);
		}

	}
	/// <summary>
	/// Same flow as verificaQtde, but the balance checked is qtdeZSilver.
	/// </summary>
	public void verificaQtdeSilver() {
		
		infoJogador.carregarItensDNA ();
		
		if (Carregar_Informacoes.qtdeZSilver >= valor) {
			try{
				Debug.Log("Verificar Compra ");
				abrirMenuFinal.SetActive (true);
				abrirMenuFalha.SetActive (false);
				ganhaItens (codItem);
				diminuirDinheiro ();

				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke("falha",1);
			}catch{
				Debug.Log("Erro Compra ");
				abrirMenuFinal.SetActive (false);
				abrirMenuFalha.SetActive (true);

				audioFalha.SetActive (true);
				audioOK.SetActive (false);
				Invoke("falha",1);
			}
		} else {
			Debug.Log("Não Possui zgolds!");
			audioFalha.SetActive (true);
			Invoke("falha",1);
		}
		
	}
	/// <summary>
	/// Same flow as verificaQtde, checking qtdeZGold.
	/// </summary>
	public void verificaQtdeGold() {
		
		infoJogador.carregarItensDNA ();
		
		if (Carregar_Informacoes.qtdeZGold >= valor) {
			try{
				Debug.Log("Verificar Compra ");
				abrirMenuFinal.SetActive (true);
				abrirMenuFalha.SetActive (false);
				ganhaItens (codItem);
				diminuirDinheiro ();

				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke("falha",1);
			}catch{
				Debug.Log("Erro Compra ");
				abrirMenuFinal.SetActive (false);
				abrirMenuFalha.SetActive (true);

				audioFalha.SetActive (true);
				audioOK.SetActive (false);
				Invoke("falha",1);
			}
		} else {
			Debug.Log("Não Possui zgolds!");
			audioFalha.SetActive (true);
			Invoke("falha",1);
		}
		
	}
	/// <summary>
	/// Checks qtdeZGold like verificaQtdeGold but credits through ganhaItens2, whose target row
	/// comes from its own local values.
	/// </summary>
	public void verificaQtdeGold2() {
		
		infoJogador.carregarItensDNA ();
		
		if (Carregar_Informacoes.qtdeZGold >= valor) {
			try{
				Debug.Log("Verificar Compra ");
				abrirMenuFinal.SetActive (true);
				abrirMenuFalha.SetActive (false);
				ganhaItens2 (codItem);
				diminuirDinheiro ();

				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke("falha",1);
			}catch{
				Debug.Log("Erro Compra ");
				abrirMenuFinal.SetActive (false);
				abrirMenuFalha.SetActive (true);

				audioFalha.SetActive (true);
				audioOK.SetActive (false);
				Invoke("falha",1);
			}
		} else {
			Debug.Log("Não Possui zgolds!");
			audioFalha.SetActive (true);
			Invoke("falha",1);
		}
		
	}
	/// <summary>
	/// Opens a fresh connection and builds an UPDATE that subtracts valor from the column chosen by
	/// tipoDinheiro for the account in Dados._id. It then reloads balances so the statics reflect
	/// the debit.
	/// </summary>
	public void diminuirDinheiro() {
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer();
		
		try{
			int Qtde = valor;

			IDbCommand cmnd = dbconn.CreateCommand();
			IDbDataParameter paramConta = cmnd.CreateParameter();
			paramConta.ParameterName = "@contaCod";
			paramConta.Value = Dados._id.ToString();
			cmnd.Parameters.Add(paramConta);
			// Example: valor 50 with tipoDinheiro 2 gives Conta_ZSilver = Conta_ZSilver - 50; a
			// tipoDinheiro outside 1 to 3 leaves CommandText unset before ExecuteNonQuery.
			if(tipoDinheiro == 1){
				cmnd.CommandText = "update Conta set Conta_Zenis = Conta_Zenis -"+Qtde+" where Conta_Cod = @contaCod";
				Debug.Log("Atualizar meu Dinheiro: "+Qtde);
			}else if(tipoDinheiro == 2){
				cmnd.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver - "+Qtde+" where Conta_Cod = @contaCod";
				Debug.Log("Atualizar meu Dinheiro: "+Qtde);
			}else if(tipoDinheiro == 3){
				cmnd.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - "+Qtde+" where Conta_Cod = @contaCod";
				Debug.Log("Atualizar meu Dinheiro: "+Qtde);
			}
			cmnd.ExecuteNonQuery();
			infoJogador.carregarItensDNA();
			SairDoServer();
		}catch(System.Exception ex){
			Debug.Log(ex);
			abrirMenuFinal.SetActive (false);
			abrirMenuFalha.SetActive (true);
		}	
		
	}
	/// <summary>
	/// Adds qtdeItem to the account's Meus_Itens row for item codPerso; an UPDATE matching no row
	/// changes nothing and raises no error, so the item must already have a row for the account.
	/// </summary>
	public void ganhaItens(int codPerso) {
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		
		try{

			IDbCommand cmnd = dbconn.CreateCommand();
			
			cmnd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+qtdeItem+" where Itens_Cod = "+codPerso+" AND Conta_Cod = @contaCod";
			IDbDataParameter paramConta = cmnd.CreateParameter();
			paramConta.ParameterName = "@contaCod";
			paramConta.Value = Dados._id.ToString();
			cmnd.Parameters.Add(paramConta);
			
			cmnd.ExecuteNonQuery();
			SairDoServer();
			// GetInt returns 0 for a missing key, so the first purchase stores 1; from the fifth
			// purchase on, every purchase reports full progress again while the user is signed in.
			PlayerPrefs.SetInt("qtdeCompraNormal",PlayerPrefs.GetInt("qtdeCompraNormal")+1 );
			int qtde = PlayerPrefs.GetInt("qtdeCompraNormal");

			if (qtde >= 5) {
				if(Social.localUser.authenticated){
					Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.00f, success => { });
				}
			}
		}catch(System.Exception ex){
			Debug.Log(ex);
			abrirMenuFinal.SetActive (false);
			abrirMenuFalha.SetActive (true);
		}
		
	}
	/// <summary>
	/// Adds qtdeItem to the Meus_Itens row picked by the local item and account values; no
	/// parameter is bound.
	/// </summary>
	public void ganhaItens2(int codPerso) {
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		
		try{
			int id = 4400;
			int qtdeEnviar = 4;
			IDbCommand cmnd = dbconn.CreateCommand();
			
			cmnd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+qtdeItem+" where Itens_Cod = "+qtdeEnviar+" AND Conta_Cod = '"+id+"'";
			
			cmnd.ExecuteNonQuery();
			SairDoServer();
		}catch(System.Exception ex){
			Debug.Log(ex);
			abrirMenuFinal.SetActive (false);
			abrirMenuFalha.SetActive (true);
		}
		
	}

	/// <summary>
	/// Ends the connection opened by the last ConectarAoServer; each database method reopens one
	/// before its next use.
	/// </summary>
	private void SairDoServer() {

		dbconn.Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechada");
	}
}
