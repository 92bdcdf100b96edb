/*
 * Performs a fusion. executar checks that both sides have a choice and that totals exist, then
 * reads the fusion's name from Dragon_List. In one transaction it deletes the two chosen team
 * rows, inserts the fused character with the Sacrificio totals and uses up the fusion items. After
 * the commit it mirrors the item use in verificaItens' counters, clears totals and counters and
 * shows a message; codPersoA, codPersoB and selecionarFusao.numeroFusao must already be set by
 * other scripts.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;


public class realizarFusao : MonoBehaviour
{
	/// <summary>
	/// Equipe_cod of the chosen side A and side B characters, assigned from outside; they pick the
	/// rows that are deleted.
	/// </summary>
	public static int codPersoA;
	public static int codPersoB;

	private string _linhaDeConexao;
	private SqlConnection _conecao;
	private string strConnection;

	private Sprite imagem1;
	private int codigoFinal;


	void Awake() {
		strConnection = Dados._veja;
		_linhaDeConexao = strConnection;
		ConectarAoServer(_linhaDeConexao);
	}

	private void ConectarAoServer(string LinhaDeConexao) {
		_conecao = new SqlConnection(LinhaDeConexao);
		_conecao.Open();
	}

	public void executar(){
		//So funde um A e um B escolhidos (Value.escolherPersonagemA/B), com os totais deles
		if (Value.contadorPersoA < 1 || Value.contadorPersoB < 1 || Sacrificio.totalHP <= 0) return;
		ConectarAoServer(_linhaDeConexao);
		// Tests the in-memory counts loaded by verificaItens, not the database; both must be above
		// 0.
		if (verificaItens.qtdeItens01 > 0 && verificaItens.qtdeItens02 > 0) {
			//Nome do personagem da fusao
			string nomeFusao = string.Empty;
			SqlCommand cmd = _conecao.CreateCommand();
			cmd.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = @dragonCod";
			cmd.Parameters.AddWithValue("@dragonCod", selecionarFusao.numeroFusao);
			SqlDataReader reader = cmd.ExecuteReader();
			// If several rows match, the last name read is kept; with none, nomeFusao stays empty
			// and is still inserted.
			while (reader.Read()) {
				nomeFusao = (string)reader["Dragon_nome"];
			}
			reader.Close();
			reader = null;

			// The HP share is truncated by integer division: HP 1234, DEF 300, ATK 450 gives 246 +
			// 300 + 450 = 996.
			long poderLuta = Sacrificio.totalHP / 5 + Sacrificio.totalDefesa + Sacrificio.totalAtaque;

			//Os dois personagens escolhidos saem da equipe
			SqlTransaction transacao = _conecao.BeginTransaction();
			// The delete, insert and item update share one transaction, so a failure in any of
			// them leaves both the team and the item stock unchanged.
			try {
				SqlCommand cmdExcluir = _conecao.CreateCommand();
				cmdExcluir.Transaction = transacao;
				cmdExcluir.CommandText = "DELETE FROM Personagem_equipe WHERE Conta_Cod = @contaCod AND (Equipe_cod = @codA OR Equipe_cod = @codB)";
				cmdExcluir.Parameters.AddWithValue("@contaCod", "" + Dados._id);
				cmdExcluir.Parameters.AddWithValue("@codA", codPersoA);
				cmdExcluir.Parameters.AddWithValue("@codB", codPersoB);
				cmdExcluir.ExecuteNonQuery();

				//O personagem da fusao entra com os totais
				SqlCommand cmdFusao = _conecao.CreateCommand();
				cmdFusao.Transaction = transacao;
				// Values are positional, so their order must match the column order of
				// Personagem_equipe; the NULLs and the constants fill columns not derived from the
				// totals.
				cmdFusao.CommandText = "INSERT INTO Personagem_equipe VALUES (NULL, @nome, @ataque, @defesa, @ki, @hp, @poderLuta, 0, 1, @pontos, 0, 0, 0, 0, 0, NULL, @dragonCod, @contaCod, 0)";
				cmdFusao.Parameters.AddWithValue("@nome", nomeFusao);
				cmdFusao.Parameters.AddWithValue("@ataque", Sacrificio.totalAtaque);
				cmdFusao.Parameters.AddWithValue("@defesa", Sacrificio.totalDefesa);
				cmdFusao.Parameters.AddWithValue("@ki", Sacrificio.totalKI);
				cmdFusao.Parameters.AddWithValue("@hp", Sacrificio.totalHP);
				cmdFusao.Parameters.AddWithValue("@poderLuta", poderLuta);
				cmdFusao.Parameters.AddWithValue("@pontos", Sacrificio.totalPontos);
				cmdFusao.Parameters.AddWithValue("@dragonCod", selecionarFusao.numeroFusao);
				cmdFusao.Parameters.AddWithValue("@contaCod", "" + Dados._id);
				cmdFusao.ExecuteNonQuery();

				//Gasta os itens 35 e 36
				SqlCommand cmdItens = _conecao.CreateCommand();
				// One statement decrements every matching item row for the account by one.
				cmdItens.CommandText = "UPDATE Meus_Itens SET ItensMeu_Qtde = ItensMeu_Qtde - 1 WHERE Itens_Cod >= 35 AND Itens_Cod <= 36 AND Conta_Cod = @contaCod";
				cmdItens.Parameters.AddWithValue("@contaCod", "" + Dados._id);
				cmdItens.Transaction = transacao;
				cmdItens.ExecuteNonQuery();
				transacao.Commit();
			} catch {
				// Rollback then rethrow, so the counters, totals and message below change only
				// after a successful commit.
				transacao.Rollback();
				throw;
			}
			// Keeps the cached counts in step with the database without querying again.
			verificaItens.qtdeItens01--;
			verificaItens.qtdeItens02--;

			Sacrificio.totalAtaque = 0;
			Sacrificio.totalDefesa = 0;
			Sacrificio.totalKI = 0;
			Sacrificio.totalHP = 0;
			Sacrificio.totalPontos = 0;
			Value.contadorPersoA = 0;
			Value.contadorPersoB = 0;
			// Child 5 of the panel tagged pnlConfirmaTroca holds the message for both outcomes.
			GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = "Fusão realizada: " + nomeFusao + " entrou na equipe!";
		} else {
			GameObject.FindGameObjectWithTag ("pnlConfirmaTroca").transform.GetChild (5).GetComponent<Text> ().text = "Não possui os itens da fusão";
		}
		// Runs on both branches of the item check.
		SairDoServer();
	}

	private void SairDoServer() {
		_conecao.Dispose();
		_conecao.Close();
		Debug.Log ("ConexãoFechado");
	}

}
