public class verificaTorreMusclo {

	public static int qtdeItemTorneio;
}
