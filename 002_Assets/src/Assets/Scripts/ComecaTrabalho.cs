/*
 * Declares the same connection fields as the other mission scripts, but has no methods.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System;
using System.Data;
public class ComecaTrabalho : MonoBehaviour {
	
	
	private string _linhaDeConexao;
	private IDbConnection dbconn;
	private IDbCommand _comando;
	private string _stringDeConexao = String.Empty;

}
