/*
 * Builds the second slot's warrior from Dados._perso2 at Start and places it at ladoPersonagem's
 * position under the object named Personagem_Aqui. It reveals the transformation panel with
 * Dados_Personagem_02's resets count only when its _trasformacaoNormal is positive.
 */
using UnityEngine;
using UnityEngine.UI;


public class GeraPersonagem02 : MonoBehaviour {


	public GameObject ladoPersonagem;

	public static Vector3 posicaoInicial;

	public GameObject painelTransform;

	public Text qtdeResets;

	void Awake(){
		painelTransform.SetActive(false);
	}



	void Start(){
		gerarPersonagem();
	}
	public void gerarPersonagem(){
		posicaoInicial = ladoPersonagem.transform.position;
		string _nomexC = string.Empty;
	
		// Pads to four digits: 58 becomes 0058 and 300 becomes 0300.
		if (Dados._perso2 < 10) {
			_nomexC = "000" + Dados._perso2;
		} else if ((Dados._perso2 >= 10) && (Dados._perso2 < 100)) {
			_nomexC = "00" + Dados._perso2;
		} else if ((Dados._perso2 >= 100) && (Dados._perso2 < 1000)) {
			_nomexC = "0" + Dados._perso2;
		} else {
			_nomexC = Dados._perso2.ToString();
		}

		
		GameObject _Guerreiro = Instantiate (Resources.Load ("Batalha/Guerreiros/" + _nomexC), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
		_Guerreiro.transform.SetParent (GameObject.Find ("Personagem_Aqui").transform);
		_Guerreiro.transform.localScale = new Vector3 (1, 1, 1);
		// Set after SetParent so the warrior ends at ladoPersonagem's world position whatever the
		// parent's transform is.
		_Guerreiro.transform.position = posicaoInicial;


		if (Dados_Personagem_02._trasformacaoNormal > 0) {
			painelTransform.SetActive (true);
			qtdeResets.text = Dados_Personagem_02._resetsTrasformacaoNormal.ToString ();
		} else {
			painelTransform.SetActive (false);
		}



	}

}
