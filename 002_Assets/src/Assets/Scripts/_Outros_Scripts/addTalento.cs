/*
 * Declares inspector fields for success and failure panels, a price, a quantity and an item code,
 * plus connection fields; its Start does nothing.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.UI;
using System.Resources;

public class addTalento: MonoBehaviour {
	
	private string _linhaDeConexao;
	private IDbConnection dbconn;
	private IDbCommand _comando;
	private string _stringDeConexao = string.Empty;

	public GameObject abrirMenuFinal;
	public GameObject abrirMenuFalha;
	public int valor;
	public int qtdeItem;
	public int codItem;

	void Start () {
	}
}
