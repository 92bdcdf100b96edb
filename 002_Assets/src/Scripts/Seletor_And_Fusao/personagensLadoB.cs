/*
 * Fills the side B list of a fusion. Inst counts the Personagem_equipe rows selected by the static
 * fragment comandoB and, only if there are any, reads them. For each row it instantiates the
 * Bag/ItemB prefab, sets its face sprite, passes the row's values to its Value component and
 * parents it under the object tagged "bag2". Awake runs Inst once and chamar repeats it on a new
 * connection; Inst closes the connection it receives in every case.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;

public class personagensLadoB : MonoBehaviour
{
	public static string comandoB = null;

	private string _linhaDeConexao;
	private SqlConnection _conecao;
	private string strConnection;
	public static int qtdeLadoB;
	private Sprite imagem1;


	void Awake() {
		strConnection = Dados._veja;
		qtdeLadoB = 0;
		_linhaDeConexao = strConnection;
		ConectarAoServer(_linhaDeConexao);
		Inst (_conecao);
	}

	private void ConectarAoServer(string LinhaDeConexao) {
		_conecao = new SqlConnection(LinhaDeConexao);
		_conecao.Open();
	}
	private void SairDoServer() {
		_conecao.Dispose();
		_conecao.Close();
		Debug.Log ("ConexãoFechado");
	}

	public void chamar(){
		ConectarAoServer(_linhaDeConexao);
		Inst (_conecao);
	}

	public void Inst(SqlConnection conexao)
	{
		Debug.Log ("Chamou men PersoB");
		SqlCommand cmd = conexao.CreateCommand();
		// cmd is created first but gets its text and parameter only when the count is positive.
		SqlCommand count = conexao.CreateCommand();
		count.CommandText = ("SELECT count(*)   FROM Personagem_equipe " +comandoB+ "");
		count.Parameters.AddWithValue("@contaCod", "" + Dados._id);
		// A failed count is only logged; qtdeLadoB then keeps its value, which is 0 after Awake,
		// so no rows are read.
		try {
			qtdeLadoB = int.Parse(count.ExecuteScalar().ToString());
		} catch (System.Exception ex2) {
			Debug.Log(ex2);
		};
		Debug.Log ("Quantidade Lado B:"+qtdeLadoB);
		// With a count of 0, no rows are read and no prefabs are created, but the connection is
		// still closed at the end.
		if (qtdeLadoB > 0) {
			cmd.CommandText = ("SELECT TOP 200  * FROM Personagem_equipe " +comandoB+ "");
			cmd.Parameters.AddWithValue("@contaCod", "" + Dados._id);
			SqlDataReader reader = cmd.ExecuteReader ();
			int cont = 0;
			int codPersoPrincipal;

			int Equipe_cod;
			decimal Equipe_poder_luta = 0;
			string Equipe_nome = string.Empty; 

			decimal Equipe_hp = 0;
			decimal Equipe_ki = 0;
			decimal Equipe_ataque = 0;
			decimal Equipe_defesa = 0;

			decimal Equipe_pontos = 0;

			while (reader.Read ()) {
				// These casts need int, decimal and string columns; a NULL in any of them throws.
				codPersoPrincipal = (int)reader ["Dragon_Cod"];
				Equipe_cod = (int)reader ["Equipe_cod"];
				Equipe_nome = (string)reader ["Equipe_nome"];

				Equipe_poder_luta= (decimal) reader["Equipe_poder_luta"];

				Equipe_hp = (decimal)reader ["Equipe_hp"];
				Equipe_ki = (decimal)reader ["Equipe_ki"];
				Equipe_ataque = (decimal)reader ["Equipe_ataque"];
				Equipe_defesa = (decimal)reader ["Equipe_defesa"];

				Equipe_pontos = (decimal)reader ["Equipe_pontos"];

				Equipe_poder_luta = (decimal)reader ["Equipe_poder_luta"];

				GameObject prefab = Instantiate (Resources.Load ("Bag/ItemB"), transform.position, transform.rotation) as GameObject;
				// Objects are named PersoB_0, PersoB_1 and so on, in read order.
				prefab.name = "PersoB_" + cont.ToString ();


				#region
				// Pads the code to four digits in the sprite name: 5 gives 0005, 63 gives 0063,
				// 149 gives 0149, and 1085 is used unchanged.
				if (codPersoPrincipal < 10) {
					imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_000" + codPersoPrincipal);
				} else if (codPersoPrincipal > 9 && codPersoPrincipal < 100) {
					imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_00" + codPersoPrincipal);
				} else if (codPersoPrincipal > 90 && codPersoPrincipal < 1000) {
					imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0" + codPersoPrincipal);
				} else {
					imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_" + codPersoPrincipal);
				}
				#endregion

				var txtValor = "" + 0;

				prefab.GetComponent<Button> ().image.sprite = imagem1;
				// Every value is passed to Valor2 as a string, and the last argument is always
				// "0".
				prefab.GetComponent<Value> ().Valor2 (Equipe_cod.ToString (), codPersoPrincipal.ToString (), Equipe_poder_luta.ToString (), Equipe_hp.ToString (), Equipe_ki.ToString (), Equipe_ataque.ToString (), Equipe_defesa.ToString (), Equipe_pontos.ToString (), txtValor.ToString ());
				prefab.transform.SetParent (GameObject.FindGameObjectWithTag ("bag2").transform);
				// Reparenting keeps the world scale by adjusting the local scale, so the scale is
				// reset to 1 under bag2.
				prefab.transform.localScale = new Vector3 (1, 1, 1);
				cont++;
			}
			reader.Close ();
			reader = null;
		}
		// Runs whether or not any rows were read.
		SairDoServer ();
	}
}
