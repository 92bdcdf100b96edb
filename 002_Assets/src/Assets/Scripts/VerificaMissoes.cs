using UnityEngine;

//Missao em andamento (ComecaMissao / FinalizaMissao): a missao comecada fica no item 5 da conta 4400
public class VerificaMissoes : MonoBehaviour {

	public static int codRandomItem, codCoisaBuscar, QtdeTenhoCoisaQuest, QtdePrecisaCoisaQuest, qtdeItemMissao, meuNivelmissao = 1;

	void Awake(){
		codRandomItem = Dados.qtdeItem(5, 4400);
	}
}
