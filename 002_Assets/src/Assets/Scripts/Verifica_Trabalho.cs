using UnityEngine;

//Army points (item 4) da conta, nivel de missao e batalhas Freeza
public class Verifica_Trabalho : MonoBehaviour {

	public static int qtdeItemMissao, meuNivelmissao = 1, qtdeBattleFreeza;

	void Awake(){
		carregarItens();
	}

	public void carregarItens(){
		qtdeItemMissao = Dados.qtdeItem(4);
	}
}
