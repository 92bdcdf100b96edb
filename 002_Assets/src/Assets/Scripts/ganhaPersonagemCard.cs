//Personagem ganho pelo card especial
public class ganhaPersonagemCard {

	public static int codPerso;
}
