/*
 * Shows a random gameplay tip in a UI Text when the object starts, and again each time chamar is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;
public class NPC_Conversa01 : MonoBehaviour {

	int numero;
	/// <summary>
	/// Must be assigned before Start, since chamar writes to it directly.
	/// </summary>
	public Text descricaoDicas;
	// Use this for initialization
	void Start () {
		chamar ();
		
	}

	public void chamar(){

		// The int overload of Random.Range excludes 10, so numero runs from 1 to 9 and each of the
		// nine tips below is equally likely.
		numero = UnityEngine.Random.Range (1, 10);
		descricaoDicas.text = string.Empty;
		
		if (numero == 1) {
			
			descricaoDicas.text = "Lord Freeza pode lhe ajudar com Personagens novos!";
		
		}else if (numero == 2) {
			
			descricaoDicas.text = "Quer ganhar Prêmios? \n Colete sua Recompensa Diária!";
			
		}else if (numero == 3) {
			
			descricaoDicas.text = "Treine sempre no modo História!";
			
		}else if (numero == 4) {
			
			descricaoDicas.text = "Procure Zarbon ele sempre terá Missões para você.";
			
		}else if (numero == 5) {
			
			descricaoDicas.text = "O Sonho de Lorde Freeza é encontrar as Esferas do Dragão. Será que você conseguirá junta-las?";
			
		}else if (numero == 6) {
			
			descricaoDicas.text = "A Tropa de Freeza está sempre preparada para qualquer situação.";
			
		}else if (numero == 7) {
			
			descricaoDicas.text = "Os DNA's servem para ganhar Personagens novos.";
			
		}else if (numero == 8) {
			
			descricaoDicas.text = "Um verdadeiro soldado de Freeza possue Vip Premium!";
			
		}else if (numero == 9) {
			
			descricaoDicas.text = "Treine sempre seu Personagem!";
			
		}else {
			
			descricaoDicas.text = "Para ser um grande Soldado, faça seu Clã ou entre em um!";
		}
	}

}
