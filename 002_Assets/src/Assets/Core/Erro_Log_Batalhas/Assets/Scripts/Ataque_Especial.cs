/// <summary>
/// Holds one static bool, clone02, shared globally and false until set.
/// </summary>
public class Ataque_Especial {

	public static bool clone02;
}
