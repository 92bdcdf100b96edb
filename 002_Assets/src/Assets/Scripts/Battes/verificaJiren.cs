using UnityEngine;

//Treino Jiren: ticket (item 71)
public class verificaJiren : MonoBehaviour {

	public static int qtdeItemJiren;

	void Awake(){
		qtdeItemJiren = Dados.qtdeItem(71);
	}
}
