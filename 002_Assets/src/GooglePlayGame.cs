//Nome da conta Google Play
public class GooglePlayGame {

	public static string nomeConta;
}
