/*
 * Writes battle results into the local SQLite account: salvarVitoria credits currencies, team
 * points and levels, items and the enemy's card; salvarDerrota and salvarRepetir take zenis; the
 * salvarRank methods pay fixed prize tiers; the Repetir item methods spend one ticket. The static
 * fields must be set before a button calls these. Each statement goes through executar, which
 * opens a fresh connection per statement, so a victory is many separate writes with no transaction
 * and a failure midway leaves earlier ones applied. Dados._zenis and Dados._pontosConta are kept
 * in step by hand.
 */
using UnityEngine;
using System.Data;
using Mono.Data.SqliteClient;

public class Vitoria : MonoBehaviour {

	public static int tipoMoeda;
	public static decimal Zenis;
	public static long PontosTreino;
	public static long Level;
	public static int codItem;
	public static int repetirZenis;
	public static int moedasDiferentes;

	private IDbConnection dbconn;
	private string _stringDeConexao = string.Empty;

	public void salvarVitoria()
	{
		// VIP points give ZGold in steps of 30000, capped at 5: 95000 / 30000 = 3 by integer
		// division. A result of 0 or 1 is replaced by Dados._dadosItens, so 65000 gives 2 but
		// 40000 gives whatever _dadosItens holds.
		int zGold = ItemVip.qtdeNivelVippoints / 30000;
		if (zGold >= 5)
			zGold = 5;
		if (zGold <= 1)
			zGold = Dados._dadosItens;
		int zSilver = 0;
		// ZSilver is paid only when Dados._dadosZSilver is positive, and then it is that value
		// plus Inicio_Batalha.getZSilver.
		if (Dados._dadosZSilver > 0)
			zSilver = Inicio_Batalha.getZSilver + Dados._dadosZSilver;

		// Adds to the stored balances rather than setting them, so each call credits again;
		// calling salvarVitoria twice pays twice.
		executar("update Conta set Conta_Zenis = Conta_Zenis + " + Zenis + ", Conta_ZSilver = Conta_ZSilver + " + zSilver + ", Conta_ZGold = Conta_ZGold + " + zGold + ", Conta_PontosConta = Conta_PontosConta + 1 where Conta_Cod = '" + Dados._id + "'");
		// One update per table Personagem_equipeluta1 through 6, adding the same PontosTreino and
		// Level to every team slot.
		for (int i = 1; i <= 6; i++)
			executar("update Personagem_equipeluta" + i + " set EquipeLuta_pontos = EquipeLuta_pontos + " + PontosTreino + ", EquipeLuta_level = EquipeLuta_level + " + Level + " where Conta_Cod = '" + Dados._id + "'");

		// The battle's item always gets one more, the two event drops only when their code is
		// positive. somarItem only updates, so an item with no Meus_Itens row is not created.
		somarItem(codItem, 1);
		if (Dados._dadosEventoDropItem01 > 0)
			somarItem(Dados._dadosEventoDropItem01, Dados._dadosEventoQtdeDropItem01);
		if (Dados._dadosEventoDropItem02 > 0)
			somarItem(Dados._dadosEventoDropItem02, Dados._dadosEventoQtdeDropItem02);

		// executar returns the affected row count, so 0 means the account has no row for this card
		// and one is inserted with CardM_Cod one above the table's maximum (1 on an empty table).
		if (executar("update MeusCards set CardM_Qtde = CardM_Qtde + 1 where Conta_Cod = '" + Dados._id + "' AND Card_Cod = " + Dados_Batalha._Inimigo_CardCod) == 0)
			executar("insert into MeusCards (CardM_Cod, Card_Cod, Conta_Cod, CardM_Qtde) select ifnull(max(CardM_Cod), 0) + 1, " + Dados_Batalha._Inimigo_CardCod + ", " + Dados._id + ", 1 from MeusCards");

		// The (int) cast drops any fraction, so a Zenis of 150.9 adds 150.9 in the database but
		// 150 here.
		Dados._zenis += (int)Zenis;
		Dados._pontosConta += 1;
	}

	public void salvarDerrota()
	{
		executar("update Conta set Conta_Zenis = Conta_Zenis - " + Zenis + " where Conta_Cod = '" + Dados._id + "'");
		Dados._zenis -= (int)Zenis;
	}

	public void salvarRank001() { salvarRank(1000, 100, 0); }
	public void salvarRank002() { salvarRank(2000, 100, 0); }
	public void salvarRank003() { salvarRank(3500, 150, 25); }
	public void salvarRank004() { salvarRank(10000, 150, 50); }
	public void salvarRank005() { salvarRank(20000, 200, 50); }
	public void salvarRank006() { salvarRank(50000, 250, 100); }
	public void salvarRank007() { salvarRank(100000, 400, 100); }
	public void salvarRank008() { salvarRank(350000, 500, 100); }
	public void salvarRank009() { salvarRank(500000, 1000, 150); }
	public void salvarRank010() { salvarRank(1000000, 2000, 200); }
	public void salvarRank011() { salvarRank(1500000, 3500, 300); }
	public void salvarRank012() { salvarRank(5000000, 5000, 500); }
	public void salvarRank013() { salvarRank(30000000, 9999, 999); }
	/// <summary>
	/// If Dados._zenis is above 1147483648, adding 999999999 passes int.MaxValue and, unchecked by
	/// default, wraps to a negative value.
	/// </summary>
	public void salvarRank014() { salvarRank(999999999, 9999, 5000); }
	public void salvarRank015() { salvarRank(999999999, 9999, 9999); }

	/// <summary>
	/// Only zenis is mirrored into Dados; the ZSilver and ZGold prizes reach the database while
	/// Dados._ZSilver and Dados._ZGold stay as they were.
	/// </summary>
	private void salvarRank(int zenis, int silver, int gold)
	{
		executar("update Conta set Conta_Zenis = Conta_Zenis + " + zenis + ", Conta_ZSilver = Conta_ZSilver + " + silver + ", Conta_ZGold = Conta_ZGold + " + gold + " where Conta_Cod = '" + Dados._id + "'");
		Dados._zenis += zenis;
	}

	/// <summary>
	/// Both write the same moedasDiferentes, so whichever ran last decides its value.
	/// </summary>
	public void QtdeWhis() { moedasDiferentes = Dados.qtdeItem(74); }
	public void QtdeTorre() { moedasDiferentes = Dados.qtdeItem(4); }

	public void salvarRepetir()
	{
		executar("update Conta set Conta_Zenis = Conta_Zenis - " + repetirZenis + " where Conta_Cod = '" + Dados._id + "'");
		Dados._zenis -= repetirZenis;
	}

	/// <summary>
	/// Each removes one unit through somarItem with -1; no count is checked first, so 0 becomes -1.
	/// </summary>
	public void salvarRepetirWhis() { somarItem(74, -1); }
	public void salvarRepetirTorre() { somarItem(4, -1); }
	public void salvarRepetirJiren() { somarItem(71, -1); }

	private void somarItem(int cod, int qtde)
	{
		executar("update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + qtde + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + cod + "'");
	}

	/// <summary>
	/// If the statement throws, SairDoServer is skipped and dbconn stays open; the count returned
	/// is what salvarVitoria uses to choose insert over update.
	/// </summary>
	private int executar(string sql)
	{
		ConectarAoServer();
		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = sql;
		int linhas = dbcmd.ExecuteNonQuery();
		dbcmd.Dispose();
		SairDoServer();
		return linhas;
	}

	private void ConectarAoServer()
	{
		GenerateConnectionString("dbworldNovo.db");
		dbconn = new SqliteConnection(_stringDeConexao);
		dbconn.Open();
	}

	private void GenerateConnectionString(string DatabaseName)
	{
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		// Copies the packaged database out of the APK only when the local file is missing or
		// empty; later calls just rebuild the same connection string.
		if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
		{
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			while (!loadDB.isDone) { }
			System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
		}
		_stringDeConexao = "URI=file:" + filepath;
	}

	private void SairDoServer()
	{
		dbconn.Dispose();
		dbconn.Close();
	}
}
