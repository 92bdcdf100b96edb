/*
 * Runs an item purchase against a local SQLite database that is copied from the packaged assets on
 * first use. A buy action calls one of three verificaQtde methods. Each reloads balances through
 * Carregar_Informacoes, compares a static balance with valor, then grants qtdeItem of item codItem
 * in Meus_Itens before debiting valor from the Conta column that tipoDinheiro selects. Every
 * database method rebuilds the connection string, opens a new connection into dbconn and releases
 * it with SairDoServer. Panels and sounds show the outcome, and falha silences both sounds one
 * second later through Invoke.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.UI;
using System.Resources;
using System;
using System.IO;

public class ComprarTalentos : MonoBehaviour {

	private string _linhaDeConexao;
	private IDbConnection dbconn;
	private IDbCommand _comando;
	/// <summary>
	/// Filled by GenerateConnectionString with a "URI=file:" path and read by ConectarAoServer, so
	/// the string must be generated before the connection is opened.
	/// </summary>
	private string _stringDeConexao = string.Empty;

	public GameObject valores;
	public GameObject abrirMenuFinal;
	public GameObject abrirMenuFalha;
	/// <summary>
	/// valor is the price that is compared with the balance and later subtracted; qtdeItem is the
	/// amount added to item codItem.
	/// </summary>
	public int valor;
	public int qtdeItem;
	public int codItem;

	/// <summary>
	/// Chooses the Conta column that diminuirDinheiro debits (1 Zenis, 2 ZSilver, 3 ZGold); it is
	/// read independently of which verificaQtde method ran.
	/// </summary>
	public int tipoDinheiro;
	Carregar_Informacoes infoJogador;

	public GameObject audioOK;
	public GameObject audioFalha;

	void Awake () {
		// valores must carry a Carregar_Informacoes component, whose carregarItensDNA reloads the
		// static balances the checks compare against.
		infoJogador = valores.GetComponent<Carregar_Informacoes> ();
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		// Both result panels stay hidden until a purchase attempt shows one.
		abrirMenuFinal.SetActive (false);
		abrirMenuFalha.SetActive (false);
	}

	private void ConectarAoServer()
	{
		GenerateConnectionString ("dbworldNovo.db");
		string conn = _stringDeConexao;
		dbconn = (IDbConnection) new SqliteConnection(conn);
		dbconn.Open();
	}

	public void GenerateConnectionString(string DatabaseName)
	{
		// check if file exists in Application.persistentDataPath
		var filepath = string.Format("{0}/{1}", Application.persistentDataPath, DatabaseName);
		
		// An empty file at the target path is treated like a missing one and overwritten; once a
		// non-empty copy exists it is reused, so later updates persist across runs.
		if (!File.Exists(filepath) || ((FileInfo)(new FileInfo(filepath))).Length == 0) {
			// if it doesn't ->
			// open StreamingAssets directory and load the db -> 
			var loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  // this is the path to your StreamingAssets in android
			// Busy-waits on the main thread until the load completes, so the frame stalls
			// meanwhile.
			while (!loadDb.isDone) { }
			// then save to Application.persistentDataPath
			File.WriteAllBytes(filepath, loadDb.bytes);
		}
		var dbPath = filepath;
		string dbPath2 = dbPath;
		_stringDeConexao = "URI=file:" + dbPath2;
	}

	/// <summary>
	/// Invoked by name one second after every purchase attempt; renaming it breaks those Invoke
	/// strings.
	/// </summary>
	public void falha(){
		audioFalha.SetActive (false);	
		audioOK.SetActive (false);	
	}

	public void verificaQtde(){

		// Refreshes the static balances first, so the comparison uses current database values.
		infoJogador.carregarItensDNA ();		
		// Uses >=, so a balance equal to the price is enough: 100 zenis buys a 100-zeni item.
		if(Carregar_Informacoes.qtdeZenis >= valor){
			try {
				Debug.Log ("Verificar Compra ");
				abrirMenuFinal.SetActive (true);
				abrirMenuFalha.SetActive (false);
				// The item is granted before the debit. ganhaItens rethrows on failure, so control
				// jumps to the catch and no money is taken; diminuirDinheiro swallows its own
				// errors, so a failed debit never reaches this catch.
				ganhaItens(codItem);	
				diminuirDinheiro();

				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				//desliga audios
				Invoke ("falha", 1f);	
			}
			catch{
				Debug.Log ("Erro Compra ");
				abrirMenuFinal.SetActive (false);
				abrirMenuFalha.SetActive (true);

				audioFalha.SetActive (true);
				audioOK.SetActive (false);
				//desliga audios
				Invoke ("falha", 1f);	
			}
		}else{
			// When the balance is too low, only the failure sound plays and the panels are left as
			// they were.
			Debug.Log ("Não Possui zenis!");
			audioFalha.SetActive (true);
			//desliga audios
			Invoke ("falha", 1f);	
		}
	}
	/// <summary>
	/// Same flow as verificaQtde, but checks the ZSilver balance.
	/// </summary>
	public void verificaQtdeSilver(){
		infoJogador.carregarItensDNA ();		
		if(Carregar_Informacoes.qtdeZSilver >= valor){
			try {
				Debug.Log ("Verificar Compra ");
				abrirMenuFinal.SetActive (true);
				abrirMenuFalha.SetActive (false);
				ganhaItens(codItem);	
				diminuirDinheiro();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				//desliga audios
				Invoke ("falha", 1f);	
			}
			catch{
				Debug.Log ("Erro Compra ");
				abrirMenuFinal.SetActive (false);
				abrirMenuFalha.SetActive (true);
				audioFalha.SetActive (true);
				audioOK.SetActive (false);
				//desliga audios
				Invoke ("falha", 1f);	
			}
		}else{
			Debug.Log ("Não Possui zsilver!");
			audioFalha.SetActive (true);
			//desliga audios
			Invoke ("falha", 1f);	
		}
	}
	/// <summary>
	/// Same flow as verificaQtde, but checks the ZGold balance.
	/// </summary>
	public void verificaQtdeGold(){
		infoJogador.carregarItensDNA ();		
		if(Carregar_Informacoes.qtdeZGold >= valor){
			try {
				Debug.Log ("Verificar Compra ");
				abrirMenuFinal.SetActive (true);
				abrirMenuFalha.SetActive (false);
				ganhaItens(codItem);	
				diminuirDinheiro();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				//desliga audios
				Invoke ("falha", 1f);	
			}
			catch{
				Debug.Log ("Erro Compra ");
				abrirMenuFinal.SetActive (false);
				abrirMenuFalha.SetActive (true);
				audioFalha.SetActive (true);
				audioOK.SetActive (false);
				//desliga audios
				Invoke ("falha", 1f);	
			}
		}else{
			Debug.Log ("Não Possui zgolds!");
			audioFalha.SetActive (true);
			//desliga audios
			Invoke ("falha", 1f);	
		}
	}

	//função para diminuir dinheiro do char
	public void diminuirDinheiro(){
		// Opens a fresh connection into dbconn and replaces whatever reference it held.
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		try {
			int valor2 = valor;

			IDbCommand dbcmd;
			dbcmd=dbconn.CreateCommand();
			// The price is concatenated into the SQL while the account id is bound as @id; for
			// valor 50 and tipoDinheiro 2 the text becomes "update Conta set Conta_ZSilver =
			// Conta_ZSilver - 50 where Conta_Cod = @id".
			if(tipoDinheiro==1){
				dbcmd.CommandText = "update Conta set Conta_Zenis = Conta_Zenis -" + valor2 + " where Conta_Cod = @id";
				Debug.Log ("Atualizar meu Dinheiro: "+valor2);
			}else if(tipoDinheiro==2){
				dbcmd.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver - " + valor2 + " where Conta_Cod = @id";
				Debug.Log ("Atualizar meu Dinheiro: "+valor2);
			}else if(tipoDinheiro==3){
				dbcmd.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + valor2 + " where Conta_Cod = @id";
				Debug.Log ("Atualizar meu Dinheiro: "+valor2);
			} else{
			}
			// The @id parameter is added on every path, including a tipoDinheiro outside 1–3,
			// where no update text was set.
			IDbDataParameter paramId = dbcmd.CreateParameter();
			paramId.ParameterName = "@id";
			paramId.Value = Dados._id;
			dbcmd.Parameters.Add(paramId);
			dbcmd.ExecuteNonQuery();
			// Reloads the balances so the new totals are visible right after the debit.
			infoJogador.carregarItensDNA();
			SairDoServer();
		}
		catch(Exception ex){
			// Errors are logged and the failure panel is shown but not rethrown, so the calling
			// verifica method still goes on to play the success sound.
			Debug.Log (ex);
			abrirMenuFinal.SetActive (false);
			abrirMenuFalha.SetActive (true);
		}
	}
	//função para dar o item que o char foi comprar
	public void ganhaItens(int codPerso){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
		try {
			IDbCommand dbcmd;
			dbcmd=dbconn.CreateCommand();
			dbcmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + qtdeItem + " where Itens_Cod = "+codPerso+" AND Conta_Cod = @id";
			IDbDataParameter paramId = dbcmd.CreateParameter();
			paramId.ParameterName = "@id";
			paramId.Value = Dados._id;
			dbcmd.Parameters.Add(paramId);
			dbcmd.ExecuteNonQuery();
			SairDoServer();
		}
		catch(Exception ex){
			Debug.Log (ex);
			abrirMenuFinal.SetActive (false);
			abrirMenuFalha.SetActive (true);
			// Rethrown so the calling verifica method skips the debit and shows the failure panel
			// and sound.
			throw;
		}
	}

	/// <summary>
	/// Releases the connection that ConectarAoServer stored in dbconn; the database methods call it
	/// only on their success paths.
	/// </summary>
	private void SairDoServer()
	{
		dbconn.Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechada"); 
	}
}
