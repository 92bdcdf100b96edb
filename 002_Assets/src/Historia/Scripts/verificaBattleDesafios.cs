//Desafio sorteado
public class verificaBattleDesafios {

	public static int numeroSort;
}
