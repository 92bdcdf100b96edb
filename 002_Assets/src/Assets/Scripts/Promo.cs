/*
 * Redeems typed promo codes against a local SQLite database, changing the currencies, counters,
 * items and fighter rows of the account keyed by Dados._id. resgatar is the entry point. It pads
 * the typed text and matches its first characters against fixed prefixes. It then opens the
 * connection, reads the account's Conta_QtdeDerrota value into the verifica field and, when that
 * value is within the prefix's limit, calls one grant method. The grant methods write through the
 * shared dbconn field, so ConectarAoServer must run first, and most of them move Conta_QtdeDerrota
 * forward so the same or a lower-limit code is refused afterwards. An ANTIGO code carries a
 * four-character number; if codAcc lists it, qualAcc runs a bundle method that inserts six
 * fighters through the ganhaPerso helpers and then applies an account grant. Outcomes are
 * signalled by activating child 11, 12 or 13 of the pnlSistemas_Conta object.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using Mono.Data.SqliteClient;
using System.Data;
using System.IO;

/// <summary>
/// Unity component. promo and codAcc are assigned from the Inspector, while dbconn, verifica and
/// the codEquip fields are state that resgatar and the methods it calls share during one redemption
/// and keep between redemptions.
/// </summary>
public class Promo : MonoBehaviour {

	private string _linhaDeConexao;
	/// <summary>
	/// Shared open connection. ConectarAoServer puts a newly opened SqliteConnection here on every
	/// call, and the grant, bundle and ganhaPerso methods create their commands from whichever
	/// connection it holds at that moment. SairDoServer disposes the one it holds when it runs.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;
	/// <summary>
	/// Fighter codes that a liderSkill method stores just before passing them to the ganhaPerso
	/// helpers. They keep the last bundle's values between redemptions. Inside the helpers a
	/// parameter of the same name hides the field, so the helpers never read these fields.
	/// </summary>
	int codEquip01, codEquip02, codEquip03, codEquip04, codEquip05, codEquip06;

	[SerializeField]
	public int[] codAcc;
	[SerializeField]
	public string promoType01, promoType02;

	/// <summary>
	/// Source of the typed code. resgatar reads its text once per call and does not clear it, so a
	/// second press submits the same code again and only the counter gates refuse it.
	/// </summary>
	public InputField promo;

	/// <summary>
	/// The last Conta_QtdeDerrota value that resgatar read. Because it is a field it keeps its
	/// value between calls: if the account query returns no row, the gate compares the previous
	/// redemption's value, or 0 before the first one.
	/// </summary>
	int verifica;
	public static int banir;

	/// <summary>
	/// Runs the bundle method for a number that resgatar has already found in codAcc. Example: a
	/// code whose padded characters 10 to 13 read 1049 arrives here as cod 1049 and runs
	/// liderSkill001. A number with no case falls through the switch with no database write and no
	/// panel, so the player sees no response.
	/// </summary>
	public void qualAcc(int cod){

		switch (cod){

		case 1049:
			liderSkill001();
			break;
		case 1143:
			liderSkill002();
			break;
		case 1220:
			liderSkill003();	//Login & Gold
			break;
		case 1318:
			liderSkill004();
			break;
		case 1395:
			liderSkill005();
			break;
		case 1433:
			liderSkill006();
			break;
		case 1437:
			liderSkill007();
			break;
		case 1454:
			liderSkill008();
			break;
		case 1484:
			liderSkill009();
			break;
		case 1510:
			liderSkill010();
			break;
		case 1518:
			liderSkill011();
			break;
		case 1533:
			liderSkill012();
			break;
		case 1853:
			liderSkill013();
			break;
		case 1865:
			liderSkill014();
			break;
		case 1933:
			liderSkill015();
			break;
		case 1960:
			liderSkill016();
			break;
		case 2271:
			liderSkill017();
			break;
		case 2328:
			liderSkill018();
			break;
		case 2484:
			liderSkill019();
			break;
		case 2496:
			liderSkill020();
			break;
		case 1215:
			liderSkill021();
			break;
		case 1186:
			liderSkill022();
			break;
		case 1915:
			liderSkill023();
			break;
		case 2040:
			liderSkill024();
			break;
		case 1902:
			liderSkill025();
			break;
		case 1027:
			liderSkill028();
			break;
		case 1731:
			liderSkill029();
			break;
		case 1829:
			liderSkill030();
			break;
		case 2151:
			liderSkill031();
			break;
		case 1394:
			liderSkill032();
			break;
		case 1430:
			liderSkill033();
			break;
		case 1031:
			liderSkill034();
			break;
		case 9999:
			liderSkill035();	//ADMIN
			break;
		case 1438:
			liderSkill036();
			break;
		case 2014:
			liderSkill037();
			break;
		case 7820:
			liderSkill038();
			break;
		case 3944:
			liderSkill039();
			break;
		case 1118:
			liderSkill040();
			break;
		}
	}

	/// <summary>
	/// Builds the connection string, copying the bundled database first if needed, then opens a new
	/// connection, stores it in dbconn and returns it. Callers ignore the return value and depend
	/// on the dbconn assignment. When a ganhaPerso helper calls this inside a redemption that is
	/// already connected, dbconn is swapped for the newer connection, and every later command in
	/// that chain uses the newest one.
	/// </summary>
	private IDbConnection ConectarAoServer(){
		// Runs on every connect, so a database file deleted or emptied since the last call is
		// copied again from the bundle before opening.
		GenerateConnectionString("dbworldNovo.db");
		string conexao = _stringDeConexao;
		dbconn = (IDbConnection) new SqliteConnection (conexao);
		dbconn.Open ();
		return dbconn;
	}

	/// <summary>
	/// Sets _stringDeConexao for DatabaseName inside Application.persistentDataPath. The bundled
	/// copy is read only when the target file is absent or zero bytes long. Once a non-empty file
	/// exists, every change this class writes persists across launches, and the bundled database is
	/// not copied over it again. The copy step waits for the download to finish before the method
	/// returns, so the caller is blocked until then.
	/// </summary>
	public void GenerateConnectionString(string DatabaseName)
	{
		// name of the file
		string DatabaseFile = DatabaseName;

		// make a path to persistant storage
		string filepath = Application.persistentDataPath + "/" + DatabaseFile;

		// if the file doesn't exist in persistent storage or is empty
		if(!File.Exists(filepath) || new FileInfo(filepath).Length==0)
		{
			// this is the path to your StreamingAssets in android
			WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/" + "assets/" + DatabaseFile);
			// wait until the file has fully loaded before writing it
			while (!loadDb.isDone) { }
			// then save to Application.persistentDataPath
			File.WriteAllBytes(filepath, loadDb.bytes);
		}
		string filepath2 = filepath;
		// Example: with persistentDataPath P and DatabaseName dbworldNovo.db, the stored string is
		// URI=file:P/dbworldNovo.db.
		var connectionString = "URI=file:" + filepath2;
		_stringDeConexao = connectionString;
	}

	/// <summary>
	/// Written by GenerateConnectionString and read by ConectarAoServer immediately after that
	/// call. The two must run in that order.
	/// </summary>
	private string _stringDeConexao = string.Empty;

	/// <summary>
	/// Does nothing at start-up. The database is first copied and opened only when resgatar,
	/// chamarBanir or a ganhaPerso helper calls ConectarAoServer.
	/// </summary>
	void Start () {
	
	}

	/// <summary>
	/// Grant for WORLDZ codes, which resgatar admits only while the counter is 0. It adds 1 to
	/// Conta_QtdeDerrota, so afterwards the zero check refuses both WORLDZ and ANTIGO. It also adds
	/// three currencies derived from zeni. dbconn must already be open; resgatar connects before
	/// calling.
	/// </summary>
	public void validaPromoBasic(){
		int sp = 1;
		int zeni = 500;

		IDbCommand dbcmd = dbconn.CreateCommand();

		// Worked numbers with zeni = 500: Conta_ZGold gains 500, Conta_ZSilver gains 1000
		// (zeni*2), Conta_Zenis gains 25000 (zeni*50), and Conta_QtdeDerrota gains sp = 1. If no
		// Conta row matches the WHERE clause, the update changes nothing and the method still
		// shows the success panel.
		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+sp+", Conta_ZGold = Conta_ZGold + " + zeni + ", " +
			                "Conta_ZSilver = Conta_ZSilver + " + (zeni*2) + ", Conta_Zenis = Conta_Zenis + " + (zeni*50) + " where Conta_Cod = '" + Dados._id + "'";

		// This log call comes before the statement executes, so it marks the attempt, not a
		// confirmed write.
		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		// Child 12 of pnlSistemas_Conta is the panel that the grant methods activate after their
		// writes. Find looks the object up by name on every call, so renaming that object or
		// reordering its children changes which panel appears.
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Lighter grant that several bundles end with: it adds 1 to the counter and 350 to Conta_ZGold
	/// and leaves TpConta_Cod untouched.
	/// </summary>
	public void validaPromo(){

		int sp = 1;
		int zeni = 350;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+sp+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}
	/// <summary>
	/// Grant that most bundles end with. Besides adding 1 to the counter and 500 to Conta_ZGold, it
	/// assigns TpConta_Cod = 2, so running it again keeps the type at 2 rather than raising it.
	/// </summary>
	public void validaPromoVip(){

		int sp = 1;
		int tipoPromo = 2;
		int zeni = 500;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+sp+", TpConta_Cod = "+tipoPromo+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Largest account grant. TpConta_Cod becomes 2, Conta_PontosConta and Conta_Adicional2 are set
	/// to 80000, and Conta_ZGold gains 80000. The two point columns are assigned, not added to: an
	/// account with 90000 points ends with 80000, and one with 1000 ends with 80000.
	/// </summary>
	public void validaPromoVipRich(){

		int sp = 1;
		int tipoPromo = 2;
		int zeni = 80000;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+sp+", TpConta_Cod = "+tipoPromo+", Conta_PontosConta = "+(zeni)+", Conta_Adicional2 = "+(zeni)+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Same shape as validaPromoVipRich, except that the two point columns are set to ajuste =
	/// 20000 while Conta_ZGold still gains zeni = 80000. liderSkill040 calls it at the end of its
	/// email-matched branch.
	/// </summary>
	public void validaPromoVipRecover(){

		int sp = 1;
		int tipoPromo = 2;
		int ajuste = 20000;
		int zeni = 80000;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+sp+", TpConta_Cod = "+tipoPromo+", Conta_PontosConta = "+(ajuste)+", Conta_Adicional2 = "+(ajuste)+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Sets TpConta_Cod to 2 and writes zeni = 2500 into three places: Conta_PontosConta and
	/// Conta_Adicional2 are assigned 2500, and Conta_ZGold gains 2500. Changing zeni moves all
	/// three together.
	/// </summary>
	public void validaPromoVipUp(){

		int sp = 1;
		int tipoPromo = 2;
		int zeni = 2500;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+sp+", TpConta_Cod = "+tipoPromo+", Conta_PontosConta = "+(zeni)+", Conta_Adicional2 = "+(zeni)+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Same shape as validaPromoVipUp with 17000. liderSkill004, liderSkill032 and liderSkill039
	/// call it after inserting their higher-tier fighters.
	/// </summary>
	public void validaPromoVipUp02(){

		int sp = 1;
		int tipoPromo = 2;
		int zeni = 17000;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+sp+", TpConta_Cod = "+tipoPromo+", Conta_PontosConta = "+(zeni)+", Conta_Adicional2 = "+(zeni)+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for RANK@ codes. It adds sp = 2 to the counter and 1200 to Conta_PontosConta. resgatar
	/// admits RANK@ while the counter is at most 1, so a fresh account goes from 0 to 2 and cannot
	/// redeem RANK@ again. From then on WORLDZ and ANTIGO also refuse, because both need 0.
	/// </summary>
	public void validaPromoRank(){

		int sp = 2;
		int zeni = 1200;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+sp+", Conta_PontosConta = Conta_PontosConta + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Adds 1 to the counter and 1500 to Conta_PontosConta for the account keyed by Dados._id. Like
	/// the other grants, it needs dbconn open before the call.
	/// </summary>
	public void validaPromoRankZevi(){

		int sp = 1;
		int zeni = 1500;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+sp+", Conta_PontosConta = Conta_PontosConta + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Adds sp = 2 to the counter and 8999 to Conta_PontosConta for the account keyed by Dados._id,
	/// then shows child 12.
	/// </summary>
	public void validaPromoRank02(){

		int sp = 2;
		int zeni = 8999;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+sp+", Conta_PontosConta = Conta_PontosConta + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for WWWW@ codes. From here on the grants assign Conta_QtdeDerrota a fixed value (here
	/// verify = 4) instead of adding to it, and that fixed value makes each gate single-use. The
	/// WWWW@ branch admits a counter up to 3, so 4 fails the check next time. The method also adds
	/// 1000 to Conta_ZGold and 10 to item 74 in Meus_Itens.
	/// </summary>
	public void validaPromoWhiss(){

		int zeni = 1000;
		int verify = 4;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		// A second command on the same connection, created after the first is disposed. An UPDATE
		// changes only existing rows, so an account with no Meus_Itens row for item 74 receives no
		// items, while the counter and gold changes above remain. The two statements run one after
		// another outside any transaction.
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +" + 10 + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for FORC@ codes. It sets the counter to 5 (the gate admits up to 4), adds 1200 to
	/// Conta_ZGold and adds 10 to item 74, in the same two-step order as validaPromoWhiss.
	/// </summary>
	public void validaPromoPower(){

		int zeni = 1200;
		int verify = 5;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +" + 10 + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for 55MI@ codes. It sets the counter to 8 (the gate admits up to 7) and adds 3500 to
	/// Conta_ZGold. An account at 5 after FORC@ still passes; one at 8 or higher does not.
	/// </summary>
	public void validaPromoCinquentaMil(){

		int zeni = 3500;
		int verify = 8;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		// Assigns 50 to item 74 rather than adding 50: a player holding 80 ends with 50, and one
		// holding 10 also ends with 50.
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = "+50+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for 000MIL codes. It sets the counter to 10 (the gate admits up to 9), adds 5000 to
	/// Conta_ZGold, sets item 74 to exactly 50, and then writes the compraBeginner preference.
	/// </summary>
	public void validaPromoCemMil(){

		int zeni = 5000;
		int verify = 10;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = "+50+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		// Stored through PlayerPrefs, outside the database. It runs only after both SQL statements
		// above have succeeded, because an exception from either one stops the method before this
		// line.
		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for CHAMP@ codes. It sets the counter to 26 (the gate admits up to 25), adds 2500 to
	/// Conta_ZGold, assigns 50 to item 74 and sets compraBeginner to 0.
	/// </summary>
	public void validaPromoChampa(){

		int zeni = 2500;
		int verify = 26;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = "+50+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for PIXXOL@ codes. It sets the counter to 27 (the gate admits up to 26), adds 1500 to
	/// Conta_ZGold, and adds 20 to item 99 rather than item 74.
	/// </summary>
	public void validaPromoPiccolo(){

		int zeni = 1500;
		int verify = 27;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		// As with item 74 elsewhere, this adds only when the account already has a Meus_Itens row
		// for item 99.
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +"+20+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 99 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for NATh@ codes. It sets the counter to 28 (the gate admits up to 27), adds 3500 to
	/// Conta_ZGold, and adds 50 to item 74. This one adds, unlike the assignments of 50 in
	/// validaPromoCinquentaMil, validaPromoCemMil and validaPromoChampa.
	/// </summary>
	public void validaPromoNatal(){

		int zeni = 3500;
		int verify = 28;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+50+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for ASDF@ codes. It sets the counter to 29 (the gate admits up to 28), adds 1500 to
	/// Conta_ZGold and adds 10 to item 99.
	/// </summary>
	public void validaPromoNatal02(){

		int zeni = 1500;
		int verify = 29;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+10+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 99 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for FELI@ codes. It sets the counter to 30 (the gate admits up to 29), adds 2500 to
	/// Conta_ZGold and adds 100 to item 74.
	/// </summary>
	public void validaPromoAnoNovo(){

		int zeni = 2500;
		int verify = 30;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+100+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for VEGET@ codes. It sets the counter to 31 (the gate admits up to 30), adds 2000 to
	/// Conta_ZGold and adds 30 to item 74.
	/// </summary>
	public void validaPromoVegeta(){

		int zeni = 2000;
		int verify = 31;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+30+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Reached from the GOKU1@ prefix. It sets the counter to 32 (the gate admits up to 31) and
	/// otherwise grants the same 2000 gold and 30 of item 74 as validaPromoVegeta.
	/// </summary>
	public void validaPromoVegeta2(){

		int zeni = 2000;
		int verify = 32;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+30+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for DYSP@ codes. It sets the counter to 33 (the gate admits up to 32), adds 1500 to
	/// Conta_ZGold and adds 10 to item 99.
	/// </summary>
	public void validaPromoDyspo(){

		int zeni = 1500;
		int verify = 33;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+10+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 99 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for RICHA@ codes. It sets the counter to 38 (the gate admits up to 37), adds 1500 gold
	/// and 10 of item 99.
	/// </summary>
	public void validaPromoRichard(){

		int zeni = 1500;
		int verify = 38;
		// Runs first, on the already open connection, so its fighter-points bonus is committed
		// even if a later statement in this method throws.
		validaStatusNovo ();
		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+10+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 99 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for TOPP@ codes. It sets the counter to 37, while its gate admits up to 36. Order
	/// matters: redeeming RICHA@ first (counter 38) makes TOPP@ refuse, but redeeming TOPP@ first
	/// (counter 37) leaves RICHA@ open, since 37 ≤ 37.
	/// </summary>
	public void validaPromoToppo(){

		int zeni = 1500;
		int verify = 37;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+10+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 99 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for HAKA@ codes. It sets the counter to 40 (the gate admits up to 38), adds 2000 gold
	/// and 10 of item 99. Jumping to 40 also closes RICHA@ and TOPP@.
	/// </summary>
	public void validaPromoHakai(){

		int zeni = 2000;
		int verify = 40;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+10+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 99 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for JIRE@ codes. It sets the counter to 43 (the gate admits up to 42), adds 2000 gold
	/// and 10 of item 99. A counter of 43 still passes the MODE@ limit of 43.
	/// </summary>
	public void validaPromoJiren(){

		int zeni = 2000;
		int verify = 43;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+10+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 99 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Sets the counter to 45 and adds 2000 to Conta_ZGold for the account keyed by Dados._id, then
	/// runs the item statement and clears compraBeginner.
	/// </summary>
	public void validaPromoVegeta20(){

		int zeni = 2000;
		int verify = 45;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+50+" where Conta_Cod = '" + 4400 + "' AND Itens_Cod = '" + 4 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for ULTR@ codes. It sets the counter to 48 (the gate admits up to 47) and adds 3000 to
	/// Conta_ZGold before its item statement and the compraBeginner write.
	/// </summary>
	public void validaPromoUltra(){

		int zeni = 3000;
		int verify = 48;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+20+" where Conta_Cod = '" + 4400 + "' AND Itens_Cod = '" + 4 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for BLAC@ codes. It sets the counter to 50 (the gate admits up to 49), adds 3000 gold
	/// and 20 of item 74. No grant writes a higher counter value, and every counter-gated prefix in
	/// resgatar refuses at 50.
	/// </summary>
	public void validaPromoBlack(){

		int zeni = 3000;
		int verify = 50;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+20+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Sets the counter to 47 and adds 2000 gold. The RECOJ@ branch calls it after liderSkill040,
	/// so afterwards RECOJ@ itself (limit 45) refuses, while ULTR@ (limit 47) and BLAC@ (limit 49)
	/// stay open.
	/// </summary>
	public void validaPromoReverJT(){

		int zeni = 2000;
		int verify = 47;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + "+50+" where Conta_Cod = '" + 4400 + "' AND Itens_Cod = '" + 4 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for MODE@ codes. resgatar calls it only when Dados._pontosConta is at least 80000 and
	/// the counter is at most 43. It marks the team name, updates two Meus_Itens rows and sets a
	/// Login_Menu static. Conta_QtdeDerrota is left unchanged, so the same code works again as long
	/// as both conditions still hold.
	/// </summary>
	public void validaModerador(){

		string NomeEquipe = Dados._nomeEquipe;
		Debug.Log ("NOME EQUIPE: "+NomeEquipe);
		// All existing [MOD] markers are removed before one is added, so the prefix never stacks:
		// [MOD]Team becomes Team and then [MOD]Team again. A null Dados._nomeEquipe makes Replace
		// throw here, before any write.
		NomeEquipe = NomeEquipe.Replace ("[MOD]", string.Empty);
		Debug.Log ("NOME EQUIPE: " + NomeEquipe);
		NomeEquipe = "[MOD]" + NomeEquipe;
		Debug.Log ("NOME EQUIPE FINAL : " + NomeEquipe);

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_NomeEquipe = @NomeEquipe  where Conta_Cod = '" + Dados._id + "'";
		// The name is bound as a parameter, so quotes or other characters in it reach
		// Conta_NomeEquipe unchanged.
		dbcmd.Parameters.Add(new SqliteParameter("@NomeEquipe", NomeEquipe));

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + 999 + " where Conta_Cod = '" + 4400 + "' AND Itens_Cod = '" + 49 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		IDbCommand dbcmd3 = dbconn.CreateCommand();
		dbcmd3.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + 1 + " where Conta_Cod = '" + 4400 + "' AND Itens_Cod = '" + 1 + "'";
		dbcmd3.ExecuteNonQuery();

		dbcmd3.Dispose();
		dbcmd3 = null;

		// Sets a static field on Login_Menu to 100; what that value does is decided outside this
		// class.
		Login_Menu.contadorAutomatico = 100;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Grant for CSKAME codes. It sets the counter to 34 (the gate admits up to 33), adds 1000 gold
	/// and 50 of item 74, then inserts six fighters at the base stats of the ganhaPerso01..06
	/// helpers and clears compraBeginner.
	/// </summary>
	public void validaPromoCasaKame(){

		int zeni = 1000;
		int verify = 34;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + 50 + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		// Each helper reconnects before its insert, so after these six calls dbconn holds the
		// connection that ganhaPerso06 opened. ganhaPerso06 shows child 12 itself, and this method
		// activates child 12 again at the end.
		ganhaPerso01 (663);	//GOKU BD
		ganhaPerso02 (50);	//GOKU
		ganhaPerso03 (640);	//KAME NORMAL
		ganhaPerso04 (2221);	//MESTRE KAME
		ganhaPerso05 (2204);	//KRILIN
		ganhaPerso06 (895);	//BOLA DE CRISTAL

		PlayerPrefs.SetInt ("compraBeginner", 0);
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Sets item 63 of the account keyed by Dados._id to exactly 1000 and shows child 12.
	/// liderSkill032 calls it after validaPromoVipUp02, so that bundle activates the same panel
	/// twice.
	/// </summary>
	public void validaReset(){

		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = " + 1000 + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 63 + "'";
		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Action for LOSTE@ codes, with no counter check. It overwrites EquipeLuta_hp and
	/// EquipeLuta_ki with 1e17 and EquipeLuta_poder_luta with 1.3e17 in the account's
	/// Personagem_equipeluta1 rows.
	/// </summary>
	public void validaBugsStatus(){

		IDbCommand dbcmd = dbconn.CreateCommand();
		// Each literal is below the 64-bit integer limit of about 9.22e18, so SQLite stores them
		// as exact integers.
		dbcmd.CommandText = "update Personagem_equipeluta1 set EquipeLuta_hp = 100000000000000000, EquipeLuta_ki = 100000000000000000, EquipeLuta_poder_luta = 130000000000000000 where Conta_cod = '" + Dados._id + "'";
		dbcmd.ExecuteNonQuery();
		dbcmd.Dispose();
		dbcmd = null;
		Debug.Log ("Salvar Dados Personagem ");

		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Adds 5e15 to EquipeLuta_pontos in the account's Personagem_equipeluta1 rows. It shows no
	/// panel and opens no connection, so the caller must already be connected and must provide the
	/// feedback; validaPromoRichard does both.
	/// </summary>
	public void validaStatusNovo(){

		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "update Personagem_equipeluta1 set EquipeLuta_pontos = EquipeLuta_pontos + 5000000000000000 where Conta_cod = '" + Dados._id + "'";
		dbcmd.ExecuteNonQuery();
		dbcmd.Dispose();
		dbcmd = null;
		Debug.Log ("Salvar Dados Personagem ");
	}


	/// <summary>
	/// Grant for TRAI@ codes. It sets the counter to 25 (the gate admits up to 24), adds 2000 gold
	/// and assigns exactly 50 to item 74. Because CHAMP@ admits up to 25, it remains open after
	/// this grant.
	/// </summary>
	public void validaWhis(){

		int zeni = 2000;
		int verify = 25;

		IDbCommand dbcmd = dbconn.CreateCommand();

		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = "+verify+", Conta_ZGold = Conta_ZGold + "+zeni+" where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = "+50+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + 74 + "'";
		dbcmd2.ExecuteNonQuery();

		dbcmd2.Dispose();
		dbcmd2 = null;

		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Clears progress across the account's fighter tables. EquipeLuta_pontos and EquipeLuta_Level
	/// are set to 0 in Personagem_equipeluta1 through 5, then Personagem_equipeluta6 receives fixed
	/// stat values. The six statements run in sequence without a transaction, so a failure partway
	/// leaves the earlier tables already changed. It shows no panel of its own.
	/// </summary>
	public void desbugaPerso01(){
		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "update Personagem_equipeluta1 set EquipeLuta_pontos = 0 , EquipeLuta_Level = 0  where Conta_cod = '" + Dados._id + "'";
		dbcmd.ExecuteNonQuery();
		dbcmd.Dispose();
		dbcmd = null;
		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Personagem_equipeluta2 set EquipeLuta_pontos = 0 , EquipeLuta_Level = 0  where Conta_cod = '" + Dados._id + "'";
		dbcmd2.ExecuteNonQuery();
		dbcmd2.Dispose();
		dbcmd2 = null;
		IDbCommand dbcmd3 = dbconn.CreateCommand();
		dbcmd3.CommandText = "update Personagem_equipeluta3 set EquipeLuta_pontos = 0 , EquipeLuta_Level = 0  where Conta_cod = '" + Dados._id + "'";
		dbcmd3.ExecuteNonQuery();
		dbcmd3.Dispose();
		dbcmd3 = null;
		IDbCommand dbcmd4 = dbconn.CreateCommand();
		dbcmd4.CommandText = "update Personagem_equipeluta4 set EquipeLuta_pontos = 0 , EquipeLuta_Level = 0  where Conta_cod = '" + Dados._id + "'";
		dbcmd4.ExecuteNonQuery();
		dbcmd4.Dispose();
		dbcmd4 = null;
		IDbCommand dbcmd5 = dbconn.CreateCommand();
		dbcmd5.CommandText = "update Personagem_equipeluta5 set EquipeLuta_pontos = 0 , EquipeLuta_Level = 0  where Conta_cod = '" + Dados._id + "'";
		dbcmd5.ExecuteNonQuery();
		dbcmd5.Dispose();
		dbcmd5 = null;
		IDbCommand dbcmd6 = dbconn.CreateCommand();
		// Table 6 differs from the others: attack, defence, ki and hp become 1000000000,
		// poder_luta becomes 3000000000, pontos becomes 0, and its level is not touched.
		dbcmd6.CommandText = "update Personagem_equipeluta6 set EquipeLuta_ataque = 1000000000, EquipeLuta_defesa = 1000000000, EquipeLuta_ki = 1000000000, " +
			"EquipeLuta_hp = 1000000000, EquipeLuta_pontos = 0, EquipeLuta_poder_luta = 3000000000 where Conta_cod = '" + Dados._id + "'";
		dbcmd6.ExecuteNonQuery();
		dbcmd6.Dispose();
		dbcmd6 = null;

		Debug.Log ("Salvar Dados Personagem ");
	}

	/// <summary>
	/// Adds pontos = 300 to EquipeLuta_PontosAdicionais and resets EquipeLuta_Level to 0 in
	/// Personagem_equipeluta1 and 2 for the account keyed by Dados._id. It neither connects nor
	/// shows a panel, so a caller has to do both.
	/// </summary>
	public void bonusPerso(){

		int pontos = 300;

		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "update Personagem_equipeluta1 set EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + pontos + ", EquipeLuta_Level = 0  where Conta_cod = '" + Dados._id + "'";
		dbcmd.ExecuteNonQuery();
		dbcmd.Dispose();
		dbcmd = null;
		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "update Personagem_equipeluta2 set EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + pontos + ", EquipeLuta_Level = 0  where Conta_cod = '" + Dados._id + "'";
		dbcmd2.ExecuteNonQuery();
		dbcmd2.Dispose();
		dbcmd2 = null;

		Debug.Log ("Salvar Dados Personagem ");
	}


	/// <summary>
	/// Adds the success panel after desbugaPerso01. The BATL@ branch reaches it only after resgatar
	/// has connected.
	/// </summary>
	private void desbugarPersonagem(){

		desbugaPerso01 ();

		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Bundle for qualAcc case 1049. It stores six fighter codes in the codEquip fields. Only when
	/// Dados._email equals one fixed address does it insert them at base stats and run
	/// validaPromoVip; any other email gets child 13 and no writes. The ANTIGO gate has already
	/// required a counter of 0, and validaPromoVip raises it to 1, so this bundle can be claimed
	/// once.
	/// </summary>
	void liderSkill001(){
		
		codEquip01 = 1036; //Freeza BT2
		codEquip02 = 2099;
		codEquip03 = 2070;
		codEquip04 = 2097; //Jiren BT5
		codEquip05 = 2047; //Morro do Moai BT2
		codEquip06 = 1041; //Android 18 BT2

		// == on strings is an exact, case-sensitive comparison, so a stored email that differs in
		// letter case or has a trailing space takes the else branch.
		if(Dados._email == "player01@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1143. It follows the liderSkill001 pattern with its own fixed address and
	/// codes, inserts six base-stat fighters and ends with validaPromoVip.
	/// </summary>
	void liderSkill002(){
		codEquip01 = 1804; //Zamasu BT8
		codEquip02 = 1400; //Beerus BT5
		codEquip03 = 889;
		codEquip04 = 998;
		codEquip05 = 1352; //Grande Sacerdote BT5
		codEquip06 = 1364; //Kuru BT5
		if(Dados._email == "player02@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1220, with no email check and no account grant. It inserts six fighters with
	/// Dragon_Cod 0. Each name lookup finds a row only if Dragon_List holds code 0; otherwise the
	/// name keeps its initial value. The panel comes from ganhaPerso06, and because the counter is
	/// not advanced, the same ANTIGO number passes the zero gate again.
	/// </summary>
	void liderSkill003(){

		codEquip01 = 0;
		codEquip02 = 0;
		codEquip03 = 0;
		codEquip04 = 0;
		codEquip05 = 0;
		codEquip06 = 0;
		ganhaPerso01 (codEquip01);
		ganhaPerso02 (codEquip02);
		ganhaPerso03 (codEquip03);
		ganhaPerso04 (codEquip04);
		ganhaPerso05 (codEquip05);
		ganhaPerso06 (codEquip06);
	}

	/// <summary>
	/// Bundle for case 1318 with graded stats. After the email match, the first code goes through
	/// ganhaPersoEspecialSecreto and the other five through ganhaPersoEspecial03, followed by
	/// validaPromoVipUp02. No helper in this path shows child 12 until the grant does.
	/// </summary>
	void liderSkill004(){

		codEquip01 = 1868; //super 17 BT9
		codEquip02 = 1884; //broly BT3
		codEquip03 = 1036; //freeza bt2
		codEquip04 = 1041; //cell bt2
		codEquip05 = 2053; //bardock bt5
		codEquip06 = 1407; //bida bt3
		if(Dados._email == "player04@mail.example"){
			ganhaPersoEspecialSecreto (codEquip01);
			ganhaPersoEspecial03 (codEquip02);
			ganhaPersoEspecial03 (codEquip03);
			ganhaPersoEspecial03 (codEquip04);
			ganhaPersoEspecial03 (codEquip05);
			ganhaPersoEspecial03 (codEquip06);
			validaPromoVipUp02 ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1395, gated on its own fixed address. It inserts six base-stat fighters and
	/// runs validaPromoVip, which raises the counter to 1.
	/// </summary>
	void liderSkill005(){
		codEquip01 = 2013; //hit BT6
		codEquip02 = 2012; //merus BT6
		codEquip03 = 1853; //bulma BT6
		codEquip04 = 2014; //jiren BT6
		codEquip05 = 2015; //wiss BT6
		codEquip06 = 1999; //beerus BT6
		if(Dados._email == "player05@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1433: six base-stat inserts through ganhaPerso01..06 and then
	/// validaPromoVip, only after the email match.
	/// </summary>
	void liderSkill006(){

		codEquip01 = 1407; //dark bida bt3
		codEquip02 = 2056; //jiren bt5
		codEquip03 = 2053; //bardock bt5
		codEquip04 = 1580; //vegetto bt4
		codEquip05 = 1537; //dende bt4
		codEquip06 = 1547; //todo bt4
		if(Dados._email == "player06@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1437: the same email-gated pattern, six base-stat fighters and
	/// validaPromoVip.
	/// </summary>
	void liderSkill007(){

		codEquip01 = 1036; //freeza bt2
		codEquip02 = 1041; //cell bt2
		codEquip03 = 1547; //trunks meta bt4
		codEquip04 = 685;
		codEquip05 = 953; //toppo bt3
		codEquip06 = 870; //yx bt3
		if(Dados._email == "player07@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1454: the same email-gated pattern, six base-stat fighters and
	/// validaPromoVip.
	/// </summary>
	void liderSkill008(){

		codEquip01 = 1036; //freeza bt2
		codEquip02 = 1400; //beerus bt5
		codEquip03 = 1041; //cell bt2
		codEquip04 = 2196; //brokem bt5
		codEquip05 = 2176;
		codEquip06 = 48; //PIC bt1
		if(Dados._email == "player08@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1484. It inserts six base-stat fighters and runs validaPromoVip after its
	/// fixed address matches.
	/// </summary>
	void liderSkill009(){
		codEquip01 = 2020; //Px vegeta
		codEquip02 = 685;
		codEquip03 = 626; //Trunks
		codEquip04 = 889;
		codEquip05 = 54; //Quinze
		codEquip06 = 532; //Murasaki
		if(Dados._email == "player09@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1510: six base-stat fighters and validaPromoVip, gated on its own fixed
	/// address.
	/// </summary>
	void liderSkill010(){

		codEquip01 = 1884; //Broly
		codEquip02 = 1746;
		codEquip03 = 1407; //Goku drak
		codEquip04 = 1892; //Cell G
		codEquip05 = 1041; //Android 18
		codEquip06 = 1036; //Freeza BT2
		if(Dados._email == "player10@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1518. The first code goes through ganhaPersoEspecial and the remaining five
	/// through ganhaPersoEspecial02, followed by validaPromoVipUp (TpConta_Cod 2 and 2500 into
	/// three columns).
	/// </summary>
	void liderSkill011(){

		codEquip01 = 1988; //Goku BT6
		codEquip02 = 2070;
		codEquip03 = 2011; //Beerus BT6
		codEquip04 = 1661; //Wiss BT6
		codEquip05 = 866; //Broly GT
		codEquip06 = 1240; //Broly BT3
		if(Dados._email == "player11@mail.example"){
			ganhaPersoEspecial (codEquip01);
			ganhaPersoEspecial02 (codEquip02);
			ganhaPersoEspecial02 (codEquip03);
			ganhaPersoEspecial02 (codEquip04);
			ganhaPersoEspecial02 (codEquip05);
			ganhaPersoEspecial02 (codEquip06);
			validaPromoVipUp ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1533. Code 685 fills two slots, so two separate Personagem_equipe rows with
	/// that code are inserted. Nothing in the insert path checks for an existing row.
	/// </summary>
	void liderSkill012(){

		codEquip01 = 685;
		codEquip02 = 936; //Goku GT
		codEquip03 = 685;
		codEquip04 = 872; //Goku BT6
		codEquip05 = 889;
		codEquip06 = 686; //Piccolo
		if(Dados._email == "player12@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1853: six base-stat fighters and validaPromoVip after the email match.
	/// </summary>
	void liderSkill013(){
		codEquip01 = 1036; //Freeza BT2
		codEquip02 = 1041; //Cell BT2
		codEquip03 = 889;
		codEquip04 = 902; //Bulma BT2
		codEquip05 = 229; //Broly BT1
		codEquip06 = 875; //Vegetto BT3
		if(Dados._email == "player13@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1865, the richest stat mix. The first code goes through
	/// ganhaPersoEspecialRich, the second through ganhaPersoEspecialInfinity02 and the rest through
	/// ganhaPersoEspecialInfinity, ending with validaPromoVipRich (80000 points and gold).
	/// </summary>
	void liderSkill014(){

		codEquip01 = 2118;
		codEquip02 = 1103; //Goku BT5
		codEquip03 = 1774; //Vegeta BT7
		codEquip04 = 1231; //Picolo BT3
		codEquip05 = 1764; //Freeza BT6
		codEquip06 = 2161; //Piccolo BT5
		if(Dados._email == "player14@mail.example"){
			ganhaPersoEspecialRich (codEquip01);
			ganhaPersoEspecialInfinity02 (codEquip02);
			ganhaPersoEspecialInfinity (codEquip03);
			ganhaPersoEspecialInfinity (codEquip04);
			ganhaPersoEspecialInfinity (codEquip05);
			ganhaPersoEspecialInfinity (codEquip06);
			validaPromoVipRich ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1933: six base-stat fighters and validaPromoVip, gated on its fixed address.
	/// </summary>
	void liderSkill015(){
	
		codEquip01 = 1036; //Freeza BT2
		codEquip02 = 953; //Toppo BT3
		codEquip03 = 1041; //Cell BT2
		codEquip04 = 931; //Whis BT3
		codEquip05 = 932; //Dr Light BT3
		codEquip06 = 957; //Bibidi BT3
		if(Dados._email == "player15@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	
	}

	/// <summary>
	/// Bundle for case 1960: six base-stat fighters and validaPromoVip after the email match.
	/// </summary>
	void liderSkill016(){

		codEquip01 = 1041; //Cell BT2
		codEquip02 = 290; //Cell G2
		codEquip03 = 1884; //Broly
		codEquip04 = 904; //Mecha-Freeza BT2
		codEquip05 = 793; //Raditz
		codEquip06 = 1617; //Cell imperfeito
		if(Dados._email == "player16@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 2271: the same email-gated base-stat pattern ending in validaPromoVip.
	/// </summary>
	void liderSkill017(){

		codEquip01 = 1036; //freeza bt2
		codEquip02 = 1352; //Grande Sacerdote BT5
		codEquip03 = 953; //Toppo BT3
		codEquip04 = 957; //Bibidi BT3
		codEquip05 = 1687; //Andro 18 BT4
		codEquip06 = 1011; //Janemba BT3
		if(Dados._email == "player17@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 2328: six base-stat fighters and validaPromoVip after its fixed address
	/// matches.
	/// </summary>
	void liderSkill018(){

		codEquip01 = 1884; //Broly BT3
		codEquip02 = 1407; //GOKU DARK BT3
		codEquip03 = 1036; //FREEZA BT2
		codEquip04 = 1197; //VEGETTO BT3
		codEquip05 = 970; //BUTA BT3
		codEquip06 = 1502; //Beerus BT5
		if(Dados._email == "player18@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 2484: six base-stat fighters and validaPromoVip behind its own fixed
	/// address.
	/// </summary>
	void liderSkill019(){

		codEquip01 = 1041; //Android 18 BT2
		codEquip02 = 2027; //Cabelo GT BT5
		codEquip03 = 2053; //Bardock BT5
		codEquip04 = 1036; //Freeza BT2
		codEquip05 = 1884; //Broly
		codEquip06 = 1910;  //GOKU NOVO
		if(Dados._email == "player19@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 2496: the email-gated base-stat pattern ending in validaPromoVip.
	/// </summary>
	void liderSkill020(){

		codEquip01 = 796; //Mecha BT3
		codEquip02 = 1502; //Beerus BT5
		codEquip03 = 886; //Cell G
		codEquip04 = 622; //Zarbon BT5
		codEquip05 = 1214; //Picollo BT7
		codEquip06 = 953; //Toppo BT3
		if(Dados._email == "player20@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1215. After the email match, the first code goes through ganhaPersoEspecial
	/// and the rest through ganhaPersoEspecial02, ending with validaPromoVipUp.
	/// </summary>
	void liderSkill021(){

		codEquip01 = 1036; //freeza bt2
		codEquip02 = 1516; //Nagito bt4
		codEquip03 = 929; //Kuu bt3
		codEquip04 = 2152; //piccolo bt5
		codEquip05 = 2032; //mr popo bt7
		codEquip06 = 895; //Bola Cristal
		if(Dados._email == "player21@mail.example"){
			ganhaPersoEspecial (codEquip01);
			ganhaPersoEspecial02 (codEquip02);
			ganhaPersoEspecial02 (codEquip03);
			ganhaPersoEspecial02 (codEquip04);
			ganhaPersoEspecial02 (codEquip05);
			ganhaPersoEspecial02 (codEquip06);
			validaPromoVipUp ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1186: six base-stat fighters and validaPromoVip after its fixed address
	/// matches.
	/// </summary>
	void liderSkill022(){

		codEquip01 = 1036; //freeza bt2
		codEquip02 = 1240; //brolly bt3
		codEquip03 = 887; //Janemba bt2
		codEquip04 = 929; //Kuu bt3
		codEquip05 = 1400; //beerus bt5
		codEquip06 = 874; //Cell G3
		if(Dados._email == "player22@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1915. It ends with validaPromo, so the account gets 350 gold and a counter
	/// step but no TpConta_Cod change.
	/// </summary>
	void liderSkill023(){

		codEquip01 = 873; //Chiller
		codEquip02 = 2056; //Bardock bt5
		codEquip03 = 1884; //Broly
		codEquip04 = 1988; //Beerus bt5
		codEquip05 = 889;
		codEquip06 = 686; //Picollo bt1
		if(Dados._email == "player23@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromo ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 2040: six base-stat fighters and validaPromoVip after the email match.
	/// </summary>
	void liderSkill024(){

		codEquip01 = 458; //Kirito outro
		codEquip02 = 953; //toppo bt3
		codEquip03 = 475; //yui
		codEquip04 = 874; //Cell G3
		codEquip05 = 2176;
		codEquip06 = 1684; //GOKU MESTRE KAME BT5
		if(Dados._email == "player24@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromoVip ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1902. It uses the same six codes as liderSkill023 with a different fixed
	/// address, and also ends with validaPromo.
	/// </summary>
	void liderSkill025(){
		codEquip01 = 873; //Chiller BT1
		codEquip02 = 2056; //Bardock BT5
		codEquip03 = 1884; //Broly BT2
		codEquip04 = 1988; //Beerus BT5
		codEquip05 = 889;
		codEquip06 = 686; //Boneco Palha BT1
		if(Dados._email == "player25@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromo ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1027. It behaves like liderSkill003: six inserts with Dragon_Cod 0, no email
	/// check, no account grant and no counter change.
	/// </summary>
	void liderSkill028(){

		codEquip01 = 0;
		codEquip02 = 0;
		codEquip03 = 0;
		codEquip04 = 0;
		codEquip05 = 0;
		codEquip06 = 0;
		ganhaPerso01 (codEquip01);
		ganhaPerso02 (codEquip02);
		ganhaPerso03 (codEquip03);
		ganhaPerso04 (codEquip04);
		ganhaPerso05 (codEquip05);
		ganhaPerso06 (codEquip06);
	}

	/// <summary>
	/// Bundle for case 1731: six base-stat fighters and validaPromo after its fixed address
	/// matches.
	/// </summary>
	void liderSkill029(){

		codEquip01 = 1595; //GOKU GT
		codEquip02 = 1548; //GOHAN TEEN
		codEquip03 = 1045; //VEGETA SSJ
		codEquip04 = 1038; //MAJIN BUU BT2
		codEquip05 = 977; //SUPER TRUNKS BT3
		codEquip06 = 891; //YUMSHA BT2
		if(Dados._email == "player29@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromo ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1829: six base-stat fighters and validaPromo, gated on its own address.
	/// </summary>
	void liderSkill030(){
		codEquip01 = 998;
		codEquip02 = 1531; //TRUNKS BT4
		codEquip03 = 1939; //BRIEF BT6
		codEquip04 = 953; //TOPPO BT3
		codEquip05 = 1352; //GRANDE SACERDOTE BT5
		codEquip06 = 640; //KAME BT1
		if(Dados._email == "player30@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromo ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 2151: the email-gated base-stat pattern ending in validaPromo.
	/// </summary>
	void liderSkill031(){

		codEquip01 = 1547; //TODO BT4
		codEquip02 = 1548; //GOHAN TEEN BT4
		codEquip03 = 1519; //GOHAN BT4
		codEquip04 = 1385; //BULMA BT4
		codEquip05 = 1112; //PUI BT4
		codEquip06 = 1096; //MAR BT4
		if(Dados._email == "player31@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromo ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1394. The first code goes through ganhaPersoEspecialInfinity and the other
	/// five through ganhaPersoEspecial03. Then validaPromoVipUp02 runs, and validaReset sets item
	/// 63 to 1000.
	/// </summary>
	void liderSkill032(){

		codEquip01 = 1036; //FREEZA FIRST Especial
		codEquip02 = 1205;
		codEquip03 = 1712;
		codEquip04 = 2214; //GOKU SSJ SP
		codEquip05 = 2211; //GOKU SSJ
		codEquip06 = 888;
		if(Dados._email == "player32@mail.example"){
			ganhaPersoEspecialInfinity (codEquip01);
			ganhaPersoEspecial03 (codEquip02);
			ganhaPersoEspecial03 (codEquip03);
			ganhaPersoEspecial03 (codEquip04);
			ganhaPersoEspecial03 (codEquip05);
			ganhaPersoEspecial03 (codEquip06);
			validaPromoVipUp02 ();
			validaReset ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1430: six base-stat fighters and validaPromo after the email match.
	/// </summary>
	void liderSkill033(){

		codEquip01 = 620;
		codEquip02 = 623; //YAMCHA BT1
		codEquip03 = 239; //RADDICH BT1
		codEquip04 = 137; //KUNO BT1
		codEquip05 = 1312; //MARCOW BT4
		codEquip06 = 532; //MURASAKI BT1
		if(Dados._email == "player33@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromo ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1031: six base-stat fighters and validaPromo, gated on its own fixed
	/// address.
	/// </summary>
	void liderSkill034(){

		codEquip01 = 953; //TOPPO BT3
		codEquip02 = 33; //KABOCHA BT1
		codEquip03 = 871; //VEGETA BT3
		codEquip04 = 1556; //BARTER BT7
		codEquip05 = 875; //VEGETTO BT3
		codEquip06 = 1557; //JEICE BT7
		if(Dados._email == "player34@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromo ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 9999. Its branch compares Dados._email with string.Empty instead of a fixed
	/// address. On a match it inserts six base-stat fighters and runs validaPromo; otherwise it
	/// shows child 13.
	/// </summary>
	void liderSkill035(){

		codEquip01 = 250; //FREEZA BT1
		codEquip02 = 13; //PUUAR BT1
		codEquip03 = 68; //GINE BT1
		codEquip04 = 170; //MAIOR GOHAN BT1
		codEquip05 = 246; //MAJIN VEGETTO BT1
		codEquip06 = 448; //NAMUL BT1
		if(Dados._email == string.Empty){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromo ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1438: six base-stat fighters and validaPromo after its fixed address
	/// matches.
	/// </summary>
	void liderSkill036(){

		codEquip01 = 1036; //FREEZA BT2
		codEquip02 = 961; //CADICHE DA BLACK BT3
		codEquip03 = 970; //BUTA BT3
		codEquip04 = 630; //CELL BT1
		codEquip05 = 1075; //MARR BT3
		codEquip06 = 1165; //VADA BT3
		if(Dados._email == "player36@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromo ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 2014: the email-gated base-stat pattern ending in validaPromo.
	/// </summary>
	void liderSkill037(){

		codEquip01 = 588; //PHONEG BT3
		codEquip02 = 872; //GT3
		codEquip03 = 957; //BIBIDI BT3
		codEquip04 = 868; //YDLET BT3
		codEquip05 = 871; //VEGETA BT3
		codEquip06 = 843; //MUSCULOSO BT3
		if(Dados._email == "player37@mail.example"){
			ganhaPerso01 (codEquip01);
			ganhaPerso02 (codEquip02);
			ganhaPerso03 (codEquip03);
			ganhaPerso04 (codEquip04);
			ganhaPerso05 (codEquip05);
			ganhaPerso06 (codEquip06);
			validaPromo ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 7820. It uses the same string.Empty comparison as liderSkill035. The first
	/// code goes through ganhaPersoEspecial and the rest through ganhaPersoEspecial02, ending with
	/// validaPromoVipUp.
	/// </summary>
	void liderSkill038(){
		codEquip01 = 2214; //SSJ  QM
		codEquip02 = 2209; //SSJ2 QM
		codEquip03 = 928; //ESPECIAL JOV
		codEquip04 = 945; //TODO BT3
		codEquip05 = 970; //BUTA BT3
		codEquip06 = 50; //PIC BT1
		if(Dados._email == string.Empty){
			ganhaPersoEspecial (codEquip01);
			ganhaPersoEspecial02 (codEquip02);
			ganhaPersoEspecial02 (codEquip03);
			ganhaPersoEspecial02 (codEquip04);
			ganhaPersoEspecial02 (codEquip05);
			ganhaPersoEspecial02 (codEquip06);
			validaPromoVipUp ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 3944, gated on the string.Empty comparison. Tiers are mixed:
	/// ganhaPersoEspecial03 for the first code, ganhaPersoEspecial for the second and
	/// ganhaPersoEspecial02 for the remaining four, then validaPromoVipUp02.
	/// </summary>
	void liderSkill039(){
		codEquip01 = 2214; //SSJ PLUS QM
		codEquip02 = 2206; // ESPECIAL VEGETTO QM
		codEquip03 = 2001; //ESPECIAL BULMA BT6
		codEquip04 = 2053; //ESPECIAL BARDOCK BT5
		codEquip05 = 889;
		codEquip06 = 887; //UUB BT2
		if(Dados._email == string.Empty){
			ganhaPersoEspecial03 (codEquip01); //assumir ele com poder muito alto, papel do SSJ QM
			ganhaPersoEspecial (codEquip02);
			ganhaPersoEspecial02 (codEquip03);
			ganhaPersoEspecial02 (codEquip04);
			ganhaPersoEspecial02 (codEquip05);
			ganhaPersoEspecial02 (codEquip06);
			validaPromoVipUp02 ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Bundle for case 1118, which the RECOJ@ branch of resgatar also calls directly. All six codes
	/// go through ganhaPersoEspecialInfinity02, followed by validaPromoVipRecover, behind the
	/// string.Empty comparison. When reached from RECOJ@ and the comparison fails, child 13 is
	/// shown, and validaPromoReverJT still runs afterwards in resgatar.
	/// </summary>
	void liderSkill040(){
		codEquip01 = 1824;
		codEquip02 = 1797;
		codEquip03 = 2161;
		codEquip04 = 1339;
		codEquip05 = 1989;
		codEquip06 = 2176;
		if(Dados._email == string.Empty){
			ganhaPersoEspecialInfinity02 (codEquip01);
			ganhaPersoEspecialInfinity02 (codEquip02);
			ganhaPersoEspecialInfinity02 (codEquip03);
			ganhaPersoEspecialInfinity02 (codEquip04);
			ganhaPersoEspecialInfinity02 (codEquip05);
			ganhaPersoEspecialInfinity02 (codEquip06);
			validaPromoVipRecover ();
		}else{
			GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
		}
	}

	/// <summary>
	/// Highest stat tier. It inserts one Personagem_equipe row for the account keyed by Dados._id
	/// with attack and defence 2e16, hp and poder_luta 5e16, ki 1e9 and level 1. The values are
	/// long because they exceed int. The steps are the same as in the other ganhaPerso helpers:
	/// connect, read the fighter name, insert. It shows no panel.
	/// </summary>
	public void ganhaPersoEspecialRich(int codEquip01){

		string COMPRADA = "";
		long ataque = 20000000000000000;
		long defesa = 20000000000000000;
		long hp = 50000000000000000;
		long ki = 1000000000;
		long luta = 50000000000000000;
		string rankNome = "";

		// Called even when a redemption is already connected, so dbconn is replaced here and the
		// caller's later commands run on this new connection.
		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		// Inner join: a code with no Dragon_List row, or whose Rank_Cod has no PersonagemRank row,
		// returns no rows. The code is an int, so the concatenated text is always a plain integer.
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip01 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		// If several rows came back, the last one's name wins. If none came back, COMPRADA keeps
		// its initial value and the insert below still runs with it.
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		// Positional VALUES with no column list, so Personagem_equipe must have exactly these
		// nineteen columns in this order; adding or reordering a column breaks every ganhaPerso
		// helper at once.
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		// Equipe_cod, Raca_Cod and EquipeLuta_FormaEspecial are inserted as NULL. Resets, pontos,
		// win and loss counts and the three medal counts all reuse pontos = 0, and level is the
		// literal 1.
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip01));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Second tier: attack 5e8, defence 4e8, hp 5e8, ki 1e7 and poder_luta 1e9. All of these fit in
	/// int (maximum 2147483647); the higher tiers need long. The lookup and insert steps match
	/// ganhaPersoEspecialRich.
	/// </summary>
	public void ganhaPersoEspecial(int codEquip01){

		string COMPRADA = "";
		int ataque = 500000000;
		int defesa = 400000000;
		int hp = 500000000;
		int ki = 10000000;
		int luta = 1000000000;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip01 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip01));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Tier used for the first fighter of liderSkill004: attack and defence 2.1e11, and hp and
	/// poder_luta 5e11, all as long, with ki 1e9 kept as int. The row is otherwise built as in the
	/// other helpers.
	/// </summary>
	public void ganhaPersoEspecialSecreto(int codEquip01){

		string COMPRADA = "";
		long ataque = 210000000000;
		long defesa = 210000000000;
		long hp = 500000000000;
		int ki = 1000000000;
		long luta = 500000000000;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip01 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip01));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Tier with attack and defence 1.1e10, hp and poder_luta 2e10 (long) and ki 1e9 (int).
	/// liderSkill004 and liderSkill032 use it for five fighters each, and liderSkill039 for one.
	/// </summary>
	public void ganhaPersoEspecial03(int codEquip01){

		string COMPRADA = "";
		long ataque = 11000000000;
		long defesa = 11000000000;
		long hp = 20000000000;
		int ki = 1000000000;
		long luta = 20000000000;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip01 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip01));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Tier with attack and defence 8e12, hp 2e13, ki 1e11 and poder_luta 1.8e13, all long.
	/// liderSkill014 uses it for four fighters and liderSkill032 for its first.
	/// </summary>
	public void ganhaPersoEspecialInfinity(int codEquip01){

		string COMPRADA = "";
		long ataque = 8000000000000;
		long defesa = 8000000000000;
		long hp = 20000000000000;
		long ki = 100000000000;
		long luta = 18000000000000;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip01 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip01));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Tier with attack and defence 2e15, and hp, ki and poder_luta 5e15. liderSkill040 uses it for
	/// all six fighters, and liderSkill014 for its second.
	/// </summary>
	public void ganhaPersoEspecialInfinity02(int codEquip01){

		string COMPRADA = "";
		long ataque = 2000000000000000;
		long defesa = 2000000000000000;
		long hp = 5000000000000000;
		long ki = 5000000000000000;
		long luta = 5000000000000000;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip01 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip01));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Low special tier: attack and defence 1e6, hp 5e6, ki 1e7 and poder_luta 3e6, all as int.
	/// Bundles use it for the five fighters that follow a ganhaPersoEspecial lead.
	/// </summary>
	public void ganhaPersoEspecial02(int codEquip01){

		string COMPRADA = "";
		int ataque = 1000000;
		int defesa = 1000000;
		int hp = 5000000;
		int ki = 10000000;
		int luta = 3000000;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip01 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip01));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Base tier: attack and defence 100, hp 500, ki 1e7 and poder_luta 300. ganhaPerso01 to 06 use
	/// identical stats and differ only in their parameter names and in ganhaPerso06 activating
	/// child 12 at the end. Bundles call them in order 01 to 06, so the panel appears after the
	/// sixth insert.
	/// </summary>
	public void ganhaPerso01(int codEquip01){

		string COMPRADA = "";
		int ataque = 100;
		int defesa = 100;
		int hp = 500;
		int ki = 10000000;
		int luta = 300;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip01 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip01));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Base-tier insert for a bundle's second slot. Apart from its parameter name, it is the same
	/// as ganhaPerso01: it reconnects, looks up the name and inserts one row.
	/// </summary>
	public void ganhaPerso02(int codEquip02){

		string COMPRADA = "";
		int ataque = 100;
		int defesa = 100;
		int hp = 500;
		int ki = 10000000;
		int luta = 300;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip02 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip02));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Base-tier insert for the third slot, the same as ganhaPerso01 apart from the parameter name.
	/// </summary>
	public void ganhaPerso03(int codEquip03){

		string COMPRADA = "";
		int ataque = 100;
		int defesa = 100;
		int hp = 500;
		int ki = 10000000;
		int luta = 300;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip03 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip03));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Base-tier insert for the fourth slot, the same as ganhaPerso01 apart from the parameter
	/// name.
	/// </summary>
	public void ganhaPerso04(int codEquip04){

		string COMPRADA = "";
		int ataque = 100;
		int defesa = 100;
		int hp = 500;
		int ki = 10000000;
		int luta = 300;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip04 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip04));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Base-tier insert for the fifth slot, the same as ganhaPerso01 apart from the parameter name.
	/// </summary>
	public void ganhaPerso05(int codEquip05){

		string COMPRADA = "";
		int ataque = 100;
		int defesa = 100;
		int hp = 500;
		int ki = 10000000;
		int luta = 300;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip05 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip05));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();
	}

	/// <summary>
	/// Base-tier insert for the sixth slot. It is the only ganhaPerso helper that ends by showing
	/// the success panel.
	/// </summary>
	public void ganhaPerso06(int codEquip06){

		string COMPRADA = "";
		int ataque = 100;
		int defesa = 100;
		int hp = 500;
		int ki = 10000000;
		int luta = 300;
		string rankNome = "";

		ConectarAoServer ();
		int RAA;
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
			" WHERE Dragon_Cod = " + codEquip06 + "";

		IDataReader reader = dbcmd.ExecuteReader();
		while(reader.Read())
		{
			COMPRADA = (string) reader["Dragon_nome"];
			rankNome = (string) reader["Rank_Nome"];
			RAA = (int) reader["Rank_Cod"];
		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		int pontos = 0;

		IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "INSERT INTO Personagem_equipe " +
			"VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";

		dbcmd2.CommandType = CommandType.Text;
		dbcmd2.Parameters.Add(new SqliteParameter("@Equipe_cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", COMPRADA));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", ataque));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", defesa));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", luta));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", pontos));
		dbcmd2.Parameters.Add(new SqliteParameter("@Raca_Cod", System.DBNull.Value));
		dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
		dbcmd2.Parameters.Add(new SqliteParameter("@Dragon_Cod", codEquip06));
		dbcmd2.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", System.DBNull.Value));
		dbcmd2.ExecuteNonQuery();

		// The panel is activated even if the SELECT found no fighter name, because nothing in this
		// method checks the lookup result. A validaPromo* call made afterwards by the bundle
		// activates the same panel again.
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}


	/// <summary>
	/// Entry point for a redemption. It chooses a branch by prefix, connects, reads
	/// Conta_QtdeDerrota into verifica, and calls one grant when verifica is within that prefix's
	/// limit. The prefixes are tested in order, and the first match wins. Text that matches no
	/// prefix produces no write and no panel.
	/// </summary>
	public void resgatar(){

		// Text equal to string.Empty skips the method entirely: no connection and no panel.
		if(promo.text != string.Empty && promo.text != null){

			string codePromo;

			codePromo = promo.text;
			// The J makes a five-character code long enough for the six-character tests. Example:
			// RANK@ becomes RANK@J, so Substring(0, 6) reads RANK@J, fails the ANTIGO, WORLDZ and
			// other six-character tests, and the RANK@ test on the first five characters matches.
			codePromo = codePromo + "J";
			// With the J added, input of one to four characters is still shorter than six, so this
			// Substring(0, 6) throws ArgumentOutOfRangeException before anything is opened.
			if(codePromo.Substring(0,6) == "ANTIGO"){

				ConectarAoServer ();
				IDbCommand dbcmd5 = dbconn.CreateCommand();
				// Reads the account keyed by Dados._id. Only Conta_QtdeDerrota is used from the
				// row.
				dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
				IDataReader readerWorld5 = dbcmd5.ExecuteReader();
				// If the query returns no row, verifica keeps its value from an earlier call, as
				// the field comment describes.
				while(readerWorld5.Read())
				{
					verifica = (int) readerWorld5["Conta_QtdeDerrota"];

				}

				readerWorld5.Close();
				readerWorld5 = null;

				// ANTIGO codes require a counter of exactly 0, so they are accepted only before
				// any counting grant has run on this account.
				if (verifica == 0) {

					// Characters 10 to 13 of the padded text are parsed as the account number.
					// Example: ANTIGO plus four other characters plus 1049 pads to a string whose
					// Substring(10, 4) is 1049. Padded text shorter than fourteen characters
					// throws ArgumentOutOfRangeException, and non-numeric characters, including
					// the padding J itself, make int.Parse throw FormatException.
					int codeID = int.Parse(codePromo.Substring (10, 4));

					bool liderPromo = false;

					// A linear scan of codAcc. One match anywhere is enough, and an empty array
					// refuses every number.
					for (int i = 0; i < codAcc.Length; i++) {
						if (codAcc [i] == codeID) {
							liderPromo = true;
						}
					}

					// qualAcc may insert fighters through helpers that reconnect, so SairDoServer
					// below disposes whichever connection dbconn holds at the end.
					if (liderPromo) {
						qualAcc(codeID);
					}else{
						GameObject.Find("pnlSistemas_Conta").transform.GetChild(13).gameObject.SetActive(true);;
					}

				} else {
					// Child 11 is the refusal shown when the counter gate fails. Child 13 covers
					// an unlisted number and an email mismatch.
					GameObject.Find("pnlSistemas_Conta").transform.GetChild(11).gameObject.SetActive(true);;
				}
				// Disposes the connection currently in dbconn. After a bundle, that is the one
				// opened by ganhaPerso06.
				SairDoServer ();
			}
			else if (codePromo.Substring (0, 6) == "WORLDZ") {
				
				// WORLDZ is compared on six characters, so it can be typed without the J
				// mattering. Like ANTIGO, it requires a counter of 0.
				ConectarAoServer ();
				IDbCommand dbcmd5 = dbconn.CreateCommand();
				dbcmd5.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = " + Dados._id;
				IDataReader readerWorld5 = dbcmd5.ExecuteReader();
				while(readerWorld5.Read())
				{
					verifica = (int) readerWorld5["Conta_QtdeDerrota"];

				}

				readerWorld5.Close();
				readerWorld5 = null;

				if (verifica == 0) {
				
					validaPromoBasic ();

				} else {
					GameObject.Find("pnlSistemas_Conta").transform.GetChild(11).gameObject.SetActive(true);;
				}
				SairDoServer ();
		
			}

			else if (codePromo.Substring (0, 5) == "RANK@") {

				// RANK@ is compared on five characters. Its gate admits 0 or 1, and
				// validaPromoRank adds 2.
				ConectarAoServer ();
				IDbCommand dbcmd5 = dbconn.CreateCommand ();

				dbcmd5.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = " + Dados._id;
				IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
				while (readerWorld5.Read ()) {
					verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

				}

				readerWorld5.Close ();
				readerWorld5 = null;

				// Example: a counter of 1 passes and becomes 3; a counter of 2 shows child 11.
				if (verifica <= 1) {

					validaPromoRank ();
				
				} else {
					GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
					;
				}
				SairDoServer ();

			}

			else if (codePromo.Substring (0, 5) == "WWWW@") {

				ConectarAoServer ();
				IDbCommand dbcmd5 = dbconn.CreateCommand ();						
				dbcmd5.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = " + Dados._id;
				IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
				while (readerWorld5.Read ()) {
					verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

				}

				readerWorld5.Close ();
				readerWorld5 = null;

				// WWWW@ admits up to 3, and validaPromoWhiss then sets 4, so a second attempt gets
				// child 11.
				if (verifica <= 3) {
					
					validaPromoWhiss();

				} else {
					GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
					;
				}
				SairDoServer ();

			}

			else if (codePromo.Substring (0, 5) == "FORC@") {

				ConectarAoServer ();
				IDbCommand dbcmd5 = dbconn.CreateCommand ();								
				dbcmd5.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = " + Dados._id;
				IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
				while (readerWorld5.Read ()) {
					verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

				}

				readerWorld5.Close ();
				readerWorld5 = null;

				// FORC@ admits up to 4 and sets 5. Redeeming it first skips WWWW@ for good,
				// because 5 exceeds 3.
				if (verifica <= 4) {

					validaPromoPower ();

				} else {
					GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
					;
				}
				SairDoServer ();

			}

			else if (codePromo.Substring (0, 5) == "HELP@") {

				ConectarAoServer ();
				IDbCommand dbcmd5 = dbconn.CreateCommand ();
								
				dbcmd5.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = " + Dados._id;
				IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
				while (readerWorld5.Read ()) {
					verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

				}

				readerWorld5.Close ();
				readerWorld5 = null;

				// HELP@ reads the counter but tests nothing, so chamarBanir runs for any account.
				// chamarBanir connects again, replacing dbconn before SairDoServer disposes it.
				chamarBanir ();

				SairDoServer ();

			}

			else if (codePromo.Substring (0, 5) == "55MI@") {
				
				ConectarAoServer ();
				IDbCommand dbcmd5 = dbconn.CreateCommand ();
								
				dbcmd5.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = " + Dados._id;
				IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
				while (readerWorld5.Read ()) {
					verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

				}

				readerWorld5.Close ();
				readerWorld5 = null;

				// 55MI@ admits up to 7 and sets 8. Example: after FORC@ the counter is 5, so 55MI@
				// passes.
				if (verifica <= 7) {

					validaPromoCinquentaMil ();

				} else {
					GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
					;
				}
				SairDoServer ();

			}

			else if (codePromo.Substring (0, 5) == "TRAI@") {

				ConectarAoServer ();
				IDbCommand dbcmd5 = dbconn.CreateCommand ();
								
				dbcmd5.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = " + Dados._id;
				IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
				while (readerWorld5.Read ()) {
					verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

				}

				readerWorld5.Close ();
				readerWorld5 = null;

				// TRAI@ admits up to 24 and sets 25. Any counter from 0 up passes, so this can be
				// redeemed straight after account creation.
				if (verifica <= 24) {

					validaWhis ();

				} else {
					GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
					;
				}
				SairDoServer ();

			}

			else if (codePromo.Substring (0, 6) == "000MIL") {

				ConectarAoServer ();
				IDbCommand dbcmd5 = dbconn.CreateCommand ();					
				dbcmd5.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = " + Dados._id;
				IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
				while (readerWorld5.Read ()) {
					verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

				}

				readerWorld5.Close ();
				readerWorld5 = null;

				// 000MIL admits up to 9 and sets 10. It is tested after TRAI@, but the two gates
				// are independent comparisons, so only the counter decides.
				if (verifica <= 9) {

					validaPromoCemMil ();

				} else {
					GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
					;
				}
				SairDoServer ();

			}

			else if (codePromo.Substring (0, 6) == "CHAMP@") {

				ConectarAoServer ();
				IDbCommand dbcmd5 = dbconn.CreateCommand ();
				dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
				IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
				while (readerWorld5.Read ()) {
					verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

				}

				readerWorld5.Close ();
				readerWorld5 = null;

				// CHAMP@ admits up to 25 and sets 26, so it is still open right after TRAI@ sets
				// 25.
				if (verifica <= 25) {

					validaPromoChampa ();

				} else {
					GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
					;
				}
				SairDoServer ();

			} 

			else {

				// Reaching this line means the padded text has at least six characters, so adding
				// QWER gives at least ten. The PIXXOL@ test on seven characters below therefore
				// cannot throw. Example: TOPP@ becomes TOPP@J and then TOPP@JQWER.
				codePromo = codePromo + "QWER";

				// PIXXOL@ admits up to 26 and calls validaPromoPiccolo, which sets 27.
				if (codePromo.Substring (0, 7) == "PIXXOL@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					if (verifica <= 26) {

						validaPromoPiccolo ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}
					SairDoServer ();

				}

				else if (codePromo.Substring (0, 5) == "NATh@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// The prefix comparison is case-sensitive, so the lowercase h in NATh@ must be
					// typed exactly. It admits up to 27 and sets 28.
					if (verifica <= 27) {

						validaPromoNatal ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}
					SairDoServer ();

				}

				else if (codePromo.Substring (0, 5) == "ASDF@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// ASDF@ admits up to 28 and calls validaPromoNatal02, which sets 29.
					if (verifica <= 28) {

						validaPromoNatal02 ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}
					SairDoServer ();

				}

				else if (codePromo.Substring (0, 5) == "BATL@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// BATL@ has no counter gate: desbugarPersonagem clears fighter progress and
					// shows child 12 on every redemption.
					desbugarPersonagem ();

					SairDoServer ();

				}

				else if (codePromo.Substring (0, 5) == "FELI@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// FELI@ admits up to 29 and calls validaPromoAnoNovo, which sets 30.
					if (verifica <= 29) {

						validaPromoAnoNovo ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 6) == "LOSTE@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// LOSTE@ has no counter gate: the stat overwrite runs on every redemption.
					validaBugsStatus ();

				}

				else if (codePromo.Substring (0, 6) == "VEGET@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// VEGET@ admits up to 30 and sets 31 through validaPromoVegeta.
					if (verifica <= 30) {

						validaPromoVegeta ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 6) == "GOKU1@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// GOKU1@ admits up to 31 and calls validaPromoVegeta2, which sets 32.
					if (verifica <= 31) {

						validaPromoVegeta2 ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 5) == "DYSP@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// DYSP@ admits up to 32 and calls validaPromoDyspo, which sets 33.
					if (verifica <= 32) {

						validaPromoDyspo ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 6) == "CSKAME") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// CSKAME admits up to 33. validaPromoCasaKame sets 34 and inserts six
					// fighters, each through a helper that reconnects.
					if (verifica <= 33) {

						validaPromoCasaKame ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 6) == "RICHA@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// RICHA@ admits up to 37 and sets 38. As noted at validaPromoToppo, redeeming
					// it before TOPP@ closes TOPP@.
					if (verifica <= 37) {

						validaPromoRichard ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 5) == "TOPP@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// TOPP@ admits up to 36 and sets 37.
					if (verifica <= 36) {

						validaPromoToppo ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 5) == "HAKA@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// HAKA@ admits up to 38 and sets 40.
					if (verifica <= 38) {

						validaPromoHakai ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 5) == "MODE@" && Dados._pontosConta >= 70000) {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// Two point thresholds apply. Dados._pontosConta of at least 70000 is needed
					// to enter this branch, and at least 80000, with a counter of at most 43, to
					// be granted. Example: 75000 enters, reads the counter and shows child 11.
					// Below 70000 the branch is skipped, no later prefix matches MODE@, and
					// nothing is shown.
					if (verifica <= 43 && Dados._pontosConta >= 80000) {

						validaModerador ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 5) == "JIRE@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// JIRE@ admits up to 42 and sets 43.
					if (verifica <= 42) {

						validaPromoJiren ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				} 

				else if (codePromo.Substring (0, 6) == "RECOJ@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// RECOJ@ admits up to 45. It runs liderSkill040 and then validaPromoReverJT,
					// which sets 47, so RECOJ@ refuses afterwards.
					if (verifica <= 45) {

						// liderSkill040 applies its own string.Empty comparison and may show child
						// 13, but the next call runs either way.
						liderSkill040 ();

						validaPromoReverJT ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 5) == "ULTR@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// ULTR@ admits up to 47 and sets 48, so it stays open after RECOJ@.
					if (verifica <= 47) {

						validaPromoUltra ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}

				else if (codePromo.Substring (0, 5) == "BLAC@") {

					ConectarAoServer ();
					IDbCommand dbcmd5 = dbconn.CreateCommand ();
					dbcmd5.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + Dados._id;
					IDataReader readerWorld5 = dbcmd5.ExecuteReader ();
					while (readerWorld5.Read ()) {
						verifica = (int)readerWorld5 ["Conta_QtdeDerrota"];

					}

					readerWorld5.Close ();
					readerWorld5 = null;

					// BLAC@ admits up to 49 and sets 50, the value at which every counter-gated
					// prefix above refuses.
					if (verifica <= 49) {

						validaPromoBlack ();

					} else {
						GameObject.Find ("pnlSistemas_Conta").transform.GetChild (11).gameObject.SetActive (true);
						;
					}

				}
			}
		}


	}

	/// <summary>
	/// Reached from HELP@. It opens its own connection and runs one Conta update for the account
	/// keyed by Dados._id, then shows child 12. It does not assign the static banir field.
	/// </summary>
	void chamarBanir(){

		int sp = 1;
		int zeni = 0;
		string verifyS = "banir";

		// Replaces the connection that resgatar opened for HELP@; SairDoServer in resgatar then
		// disposes this newer one.
		ConectarAoServer();

		IDbCommand dbcmd = dbconn.CreateCommand();

		// Both increments use zeni = 0, so Conta_QtdeDerrota and Conta_ZGold keep their values
		// even though the statement matches the row.
		dbcmd.CommandText = "update Conta set Conta_QtdeDerrota = Conta_QtdeDerrota + "+zeni+", Conta_ZGold = Conta_ZGold + " + zeni + " where Conta_Cod = '" + Dados._id + "'";

		Debug.Log("Conta Atualizada!");

		dbcmd.ExecuteNonQuery();

		dbcmd.Dispose();
		dbcmd = null;
		GameObject.Find("pnlSistemas_Conta").transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Releases the connection currently held in dbconn. Any command created afterwards needs
	/// ConectarAoServer to run again first.
	/// </summary>
	private void SairDoServer(){
		dbconn.Dispose ();
		dbconn.Close();
		Debug.Log ("ConexãoFechada");

	}
}
