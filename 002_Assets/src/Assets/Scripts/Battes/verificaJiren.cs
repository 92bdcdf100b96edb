using UnityEngine;

//Treino Jiren: ticket (item 71)
public class verificaJiren : MonoBehaviour {

	public static int qtdeItemJiren;

	void Awake(){
		qtdeItemJiren = VerificaTorneio.qtdeItem(71);
	}
}
