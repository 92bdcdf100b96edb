/*
 * Fusion card button. abrirDetalhes copies this card's inspector-set sprites and texts into the
 * panel tagged detalhesFusao, opens Detalhes, hides MeusCards and stores numeroPerso in the static
 * numeroFusao, which mostrarPersonagens and realizarFusao read later.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;

public class selecionarFusao : MonoBehaviour
{
	public int numeroPerso;
	public static int numeroFusao;

	public Sprite imagemGrande;
	public Sprite imagemPequena;
	public Sprite imagemTipo;

	public string nomePerso;
	public string nomeSkill;
	public string poderSkill;
	public string tipoDescricao;

	public int Item;
	public int valor;

	public void abrirDetalhes(){
		realizaTroca.posicaoPerso = 0;
		// Children 0 to 4, 6 and 8 of the details panel are written; 5 and 7 are left untouched.
		// realizaTroca.posicaoPerso is reset to 0 first.
		GameObject.Find("Detalhes").transform.GetChild (0).gameObject.SetActive (true);
		GameObject.FindGameObjectWithTag ("detalhesFusao").transform.GetChild (0).GetComponent<Image> ().sprite = imagemGrande;
		GameObject.FindGameObjectWithTag ("detalhesFusao").transform.GetChild (1).GetComponent<Image> ().sprite = imagemPequena;
		GameObject.FindGameObjectWithTag ("detalhesFusao").transform.GetChild (2).GetComponent<Image> ().sprite = imagemTipo;
		GameObject.FindGameObjectWithTag ("detalhesFusao").transform.GetChild (3).GetComponent<Text> ().text = tipoDescricao;
		GameObject.FindGameObjectWithTag ("detalhesFusao").transform.GetChild (4).GetComponent<Text> ().text = nomePerso;
		GameObject.FindGameObjectWithTag ("detalhesFusao").transform.GetChild (6).GetComponent<Text> ().text = nomeSkill;
		GameObject.FindGameObjectWithTag ("detalhesFusao").transform.GetChild (8).GetComponent<Text> ().text = poderSkill;
		// Because numeroFusao is static, the last card opened decides the fusion for every script
		// that reads it.
		numeroFusao = numeroPerso;

		GameObject.Find ("MeusCards").transform.GetChild (0).gameObject.SetActive (false);
	}
}
