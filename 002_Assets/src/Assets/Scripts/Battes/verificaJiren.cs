public class verificaJiren {

	public static int qtdeItemJiren;
}
