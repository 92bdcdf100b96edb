//Torneio: itens e rank do personagem principal
public class VerificaTorneio {

	public static int qtdeItemTorneio, qtdeItemTorneio2, qtdePontosRank, RankPerso1;
}
