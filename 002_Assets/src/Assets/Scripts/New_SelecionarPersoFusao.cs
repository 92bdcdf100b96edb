/*
 * Sets up the two candidate lists for a fusion. When the fusion chosen in selecionarFusao matches,
 * truten writes SQL WHERE fragments into the static comandoA and comandoB that personagensLadoA
 * and personagensLadoB append to their queries, shows both side panels with fixed captions and
 * hides the details panel. Awake opens a SQL Server connection from Dados._veja.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;

public class mostrarPersonagens : MonoBehaviour
{
	private string strConnection;
	private string _linhaDeConexao;
	private SqlConnection _conecao;


	void Awake() {
		strConnection = Dados._veja;
		_linhaDeConexao = strConnection;
		ConectarAoServer(_linhaDeConexao);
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


	public void chamarPersonagens(){
		// Filters exist only for fusion number 1085; for any other value, comandoA, comandoB and
		// the panels stay as they were.
		if (selecionarFusao.numeroFusao == 1085) {
			truten ();
			GameObject.Find("Detalhes").transform.GetChild(0).gameObject.SetActive(false);
		}
	}

	public void truten(){
		// Each OR term repeats "Conta_Cod = @contaCod AND" because AND binds tighter than OR, so
		// every alternative stays limited to the current account. The leading space matters
		// because the fragment is appended straight after the table name.
		personagensLadoA.comandoA= " where Conta_Cod = @contaCod AND Dragon_Cod = 181 OR Conta_Cod = @contaCod AND Dragon_Cod = 182 OR Conta_Cod = @contaCod AND Dragon_Cod = 183 OR Conta_Cod = @contaCod AND Dragon_Cod = 184 OR Conta_Cod = @contaCod AND Dragon_Cod = 188 ";
		personagensLadoB.comandoB= " where Conta_Cod = @contaCod AND Dragon_Cod = 149 OR Conta_Cod = @contaCod AND Dragon_Cod = 150 OR Conta_Cod = @contaCod AND Dragon_Cod = 151 OR Conta_Cod = @contaCod AND Dragon_Cod = 152 OR Conta_Cod = @contaCod AND Dragon_Cod = 173 ";

		// The filters are assigned before the panels are activated, so anything that runs when
		// they become active already sees them.
		GameObject.Find("LadoA").transform.GetChild(0).gameObject.SetActive(true);
		GameObject.Find("LadoB").transform.GetChild(0).gameObject.SetActive(true);

		GameObject.Find("LadoA").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Kid Goten";
		GameObject.Find("LadoB").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Kid Trunks";
	}

}
