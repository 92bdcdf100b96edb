//Missao em andamento (ComecaMissao / FinalizaMissao)
public class VerificaMissoes {

	public static int codRandomItem, codCoisaBuscar, QtdeTenhoCoisaQuest, QtdePrecisaCoisaQuest, qtdeItemMissao, meuNivelmissao;
}
