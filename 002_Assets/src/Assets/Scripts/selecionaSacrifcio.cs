/*
 * Opens the detail panel for one of six team slots when a slot is picked for sacrifice.
 * chamarSelecao hides the team list and shows the info panel and the reserve list. It stores the
 * slot number in the static realizaSacrificio.posicaoPerso and fills the panel's texts from the
 * matching Dados_Personagem_0N class. The reserve list is hidden again when that character's
 * offline training counter is above zero. posicaoPersonagemEquipe and the three panels are public
 * fields and must be set before the method runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;

public class selecionaSacrifcio : MonoBehaviour {
   
    /// <summary>
    /// Team slot this component stands for. chamarSelecao acts only for values 1 to 6, and any
    /// other value leaves the UI untouched.
    /// </summary>
    public int posicaoPersonagemEquipe;
    /// <summary>
    /// Panels toggled by chamarSelecao: persoInfo is shown, persoEquipe is hidden, and persoReserva
    /// is shown unless the character is training.
    /// </summary>
    public GameObject persoInfo, persoEquipe, persoReserva;

 
    // Use this for initialization
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}


	/// <summary>
	/// Each of the six blocks repeats the same steps, and only the slot number and the
	/// Dados_Personagem class change, so an edit to one block usually has to be repeated in the
	/// other five.
	/// </summary>
	public void chamarSelecao(){
		if (posicaoPersonagemEquipe == 1) {
			persoInfo.SetActive (true);
			persoEquipe.SetActive (false);
			persoReserva.SetActive (true);
			// Stores the chosen slot in a static field shared by every instance, so only the last
			// slot picked is kept.
			realizaSacrificio.posicaoPerso = 1;
			// FindGameObjectWithTag returns only active objects, so the tagged panel must be
			// active at this point. Child 1 gets the slot label and child 2 the character name.
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (1).GetComponent<Text> ().text = "Posição 01: ";
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (2).GetComponent<Text> ().text = Dados_Personagem_01._Perso_Nome;
            Debug.Log("VERIFICA MARCOS " + Dados_Personagem_01._treinoOffLine);
			// A training counter above zero, for example 1, hides the reserve list and writes the
			// training notice into child 3. A value of 0 or less keeps the list shown.
			if (Dados_Personagem_01._treinoOffLine > 0) {
				persoReserva.SetActive (false);
				GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (3).GetComponent<Text> ().text = "Personagem está Treinando na Sala do Tempo";
			}else{
				// Sets the list active again, matching the earlier call, and leaves the text of
				// child 3 as it was.
				persoReserva.SetActive (true);

				}
		}

		if (posicaoPersonagemEquipe == 2) {
			persoInfo.SetActive (true);
			persoEquipe.SetActive (false);
			persoReserva.SetActive (true);
			realizaSacrificio.posicaoPerso = 2;
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (1).GetComponent<Text> ().text = "Posição 02: ";
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (2).GetComponent<Text> ().text = Dados_Personagem_02._Perso_Nome;
			if(Dados_Personagem_02._treinoOffLine > 0){
				persoReserva.SetActive (false);
				GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (3).GetComponent<Text> ().text = "Personagem está Treinando na Sala do Tempo";
			}else{
				persoReserva.SetActive (true);

			}
		}

		if (posicaoPersonagemEquipe == 3) {
			persoInfo.SetActive (true);
			persoEquipe.SetActive (false);
			persoReserva.SetActive (true);
			realizaSacrificio.posicaoPerso = 3;
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (1).GetComponent<Text> ().text = "Posição 03: ";
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (2).GetComponent<Text> ().text = Dados_Personagem_03._Perso_Nome;
			if(Dados_Personagem_03._treinoOffLine > 0){
				persoReserva.SetActive (false);
				GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (3).GetComponent<Text> ().text = "Personagem está Treinando na Sala do Tempo";
			}else{
				persoReserva.SetActive (true);

			}
		}

		if (posicaoPersonagemEquipe == 4) {
			persoInfo.SetActive (true);
			persoEquipe.SetActive (false);
			persoReserva.SetActive (true);
			realizaSacrificio.posicaoPerso = 4;
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (1).GetComponent<Text> ().text = "Posição 04: ";
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (2).GetComponent<Text> ().text = Dados_Personagem_04._Perso_Nome;
			if(Dados_Personagem_04._treinoOffLine > 0){
				persoReserva.SetActive (false);
				GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (3).GetComponent<Text> ().text = "Personagem está Treinando na Sala do Tempo";
			}else{
				persoReserva.SetActive (true);

			}
		}

		if (posicaoPersonagemEquipe == 5) {
			persoInfo.SetActive (true);
			persoEquipe.SetActive (false);
			persoReserva.SetActive (true);
			realizaSacrificio.posicaoPerso = 5;
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (1).GetComponent<Text> ().text = "Posição 05: ";
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (2).GetComponent<Text> ().text = Dados_Personagem_05._Perso_Nome;
			if(Dados_Personagem_05._treinoOffLine > 0){
				persoReserva.SetActive (false);
				GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (3).GetComponent<Text> ().text = "Personagem está Treinando na Sala do Tempo";
			}else{
				persoReserva.SetActive (true);

			}
		}

		// Slot 6 is the last one handled, so higher values fall through all six checks.
		if (posicaoPersonagemEquipe == 6) {
			persoInfo.SetActive (true);
			persoEquipe.SetActive (false);
			persoReserva.SetActive (true);
			realizaSacrificio.posicaoPerso = 6;
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (1).GetComponent<Text> ().text = "Posição 06: ";
			GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (2).GetComponent<Text> ().text = Dados_Personagem_06._Perso_Nome;
			if(Dados_Personagem_06._treinoOffLine > 0){
				persoReserva.SetActive (false);
				GameObject.FindGameObjectWithTag ("persoInfo").transform.GetChild (3).GetComponent<Text> ().text = "Personagem está Treinando na Sala do Tempo";
			}else{
				persoReserva.SetActive (true);

			}
		}
	}
}
