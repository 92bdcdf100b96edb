//Stands in for the sign-in service (Google Play Games): the signed-in account's name. There is no sign-in here, so nothing sets it.
public class GooglePlayGame {

	public static string nomeConta;
}
