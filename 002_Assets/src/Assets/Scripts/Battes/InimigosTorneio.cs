//Torneio: inimigo escolhido e personagens usados
public class InimigosTorneio {

	public static int qualVetor, qualPosicao, desconto, codInimigoDestroy, qtdeMeusPerso = 1;
}
