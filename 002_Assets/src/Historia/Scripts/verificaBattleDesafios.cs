//Desafio sorteado
public class verificaBattleDesafios {

	public static int numeroSort;
	public static string descrConversa;
}
