using UnityEngine;

//Torneio: itens (ticket 49, ticket da arena 99) e rank do personagem principal
public class VerificaTorneio : MonoBehaviour {

	public static int qtdeItemTorneio, qtdeItemTorneio2, qtdePontosRank, RankPerso1;

	void Awake(){
		qtdeItemTorneio = Dados.qtdeItem(49);
		qtdeItemTorneio2 = Dados.qtdeItem(99);
	}
}
