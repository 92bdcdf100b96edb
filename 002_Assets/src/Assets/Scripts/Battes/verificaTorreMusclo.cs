using UnityEngine;

//Torre Muscle: ticket (item 4)
public class verificaTorreMusclo : MonoBehaviour {

	public static int qtdeItemTorneio;

	void Awake(){
		qtdeItemTorneio = Dados.qtdeItem(4);
	}
}
