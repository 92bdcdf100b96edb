/*
 * Completes the active quest once the player holds enough of the wanted item. It opens a
 * connection and compares VerificaMissoes.QtdeTenhoCoisaQuest with QtdePrecisaCoisaQuest. On
 * success it takes the delivered items, resets the quest rows, pays rewards scaled by
 * meuNivelmissao and shows the reward panel. It depends on the quest state ComecaMissao leaves in
 * the static VerificaMissoes fields and uses the same database file setup.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System;
using System.IO;
using System.Data;
using UnityEngine.UI;
public class FinalizaMissao : MonoBehaviour {
	
	
	private string _linhaDeConexao;
	private IDbConnection dbconn;
	private IDbCommand _comando;
	private string _stringDeConexao = String.Empty;
	
	/// <summary>
	/// Opens a new connection into dbconn, first copying the database if it is missing or empty.
	/// </summary>
	void ConectarAoServer () {
		GenerateConnectionString("dbworldNovo.db");
		string _comstrcao = _stringDeConexao;
		dbconn = (IDbConnection)new SqliteConnection(_comstrcao);
		dbconn.Open();
	}

	public void GenerateConnectionString(string DatabaseName){
		
		string dbPath = string.Format(Application.persistentDataPath + "/{0}",DatabaseName);    
		
		if(!System.IO.File.Exists(dbPath) || new System.IO.FileInfo(dbPath).Length == 0)
		{
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  
			
			while(!loadDB.isDone) {}    
			
			System.IO.File.WriteAllBytes(dbPath, loadDB.bytes);
		}
		
		string connectionString = dbPath;
		_stringDeConexao = "URI=file:" + connectionString;   

	}

	public void finalizarMissao(){

		ConectarAoServer ();

		// Equal counts pass, and with both at 0 the check also passes.
		if (VerificaMissoes.QtdeTenhoCoisaQuest >= VerificaMissoes.QtdePrecisaCoisaQuest) {

			// Only quest type 1 removes the delivered items, taking exactly the required amount of
			// the wanted item from account Dados._id.
			if (VerificaMissoes.codRandomItem == 1) {
				
					IDbCommand cmnd2 = dbconn.CreateCommand();
					cmnd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - "
						+ VerificaMissoes.QtdePrecisaCoisaQuest + " where Conta_Cod = '" 
						+ Dados._id	+ "' AND Itens_Cod = '" 
						+ VerificaMissoes.codCoisaBuscar + "'";
					cmnd2.ExecuteNonQuery();
					cmnd2.Dispose();
					cmnd2 = null;
					
				
			} 


			// Item 3 of account 4400 gets a flat 30, whatever the level.
			int dragonballDarEquipe = 30;
			
			IDbCommand cmnd = dbconn.CreateCommand();
			cmnd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + dragonballDarEquipe + " where Conta_Cod = '" + 4400	+ "' AND Itens_Cod = '" + 3 + "'";
			cmnd.ExecuteNonQuery();
			cmnd.Dispose();
			cmnd = null;
			
			IDbCommand cmnd3 = dbconn.CreateCommand();
			// Items 5, 6 and 7, which ComecaMissao filled when the quest started, are reset to 0
			// here.
			cmnd3.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + 0 + " where Conta_Cod = '" + 4400	+ "' AND Itens_Cod = '" + 5 + "'";
			cmnd3.ExecuteNonQuery();
			cmnd3.Dispose();
			cmnd3 = null;
			
			IDbCommand cmnd4 = dbconn.CreateCommand();
			cmnd4.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + 0 + " where Conta_Cod = '" + 4400	+ "' AND Itens_Cod = '" + 6 + "'";
			cmnd4.ExecuteNonQuery();
			cmnd4.Dispose();
			cmnd4 = null;

			IDbCommand cmnd7 = dbconn.CreateCommand();
			cmnd7.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + 0 + " where Conta_Cod = '" + 4400	+ "' AND Itens_Cod = '" + 7 + "'";
			cmnd7.ExecuteNonQuery();
			cmnd7.Dispose();
			cmnd7 = null;

			GameObject.Find ("Missoes").transform.GetChild (4).gameObject.SetActive (true); 




			// Example: level 3 gives 3*10+40 = 70 gold and 3*30+80 = 170 silver, plus 3 account
			// points and 3 of item 74.
			int dragonballDarJogador = VerificaMissoes.meuNivelmissao * 10 + 40;
			int silverDarJogador = VerificaMissoes.meuNivelmissao * 30 + 80;

			IDbCommand cmnd5 = dbconn.CreateCommand();
			// This command is built here but runs only after the item 74 update below.
			cmnd5.CommandText = "update Conta set Conta_ZGold = Conta_ZGold +" + dragonballDarJogador + ", Conta_PontosConta = Conta_PontosConta +" + VerificaMissoes.meuNivelmissao + ", Conta_ZSilver = Conta_ZSilver +" + silverDarJogador + " where Conta_Cod = '" + Dados._id	+ "'";

			// Shows the three rewards in the children of the third child of the object tagged
			// "Vip".
			GameObject.FindGameObjectWithTag ("Vip").transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().text = dragonballDarJogador.ToString();
			GameObject.FindGameObjectWithTag ("Vip").transform.GetChild (2).transform.GetChild (1).GetComponent<Text> ().text = silverDarJogador.ToString();
			GameObject.FindGameObjectWithTag ("Vip").transform.GetChild (2).transform.GetChild (2).GetComponent<Text> ().text = VerificaMissoes.meuNivelmissao.ToString();




			IDbCommand cmndMedalha = dbconn.CreateCommand();
			cmndMedalha.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +" + VerificaMissoes.meuNivelmissao + " where Conta_Cod = '" 
				+ Dados._id	+ "' AND Itens_Cod = '" + 74 + "'";
			cmndMedalha.ExecuteNonQuery();
			cmndMedalha.Dispose();
			cmndMedalha = null;




			Debug.Log ("Conta Atualizada!");

			cmnd5.ExecuteNonQuery();
			cmnd5.Dispose();
			cmnd5 = null;
			
			Debug.Log ("Salvar Dados Conta");
			
			
			
			// Resetting this to 0 means a repeat call does not subtract the quest items again.
			VerificaMissoes.codRandomItem = 0;
			SairDoServer ();
		} else {

			// When too few items are held, shows the Missoes object's fourth child instead.
			GameObject.Find ("Missoes").transform.GetChild (3).gameObject.SetActive (true); 
		}

		SairDoServer ();
		
	}
	
	/// <summary>
	/// Disposes and closes dbconn without clearing the field.
	/// </summary>
	private void SairDoServer() {
		
		dbconn.Dispose();
		dbconn.Close();
		
		Debug.Log("ConexãoFechado");

	}
}
