//Quantidade de personagens na reserva
public class bag {

	public static int qt;
}
