/*
 * Handles leaving or restarting a battle. fugiu treats running away as a defeat. It fills the
 * lost-zenis text and Vitoria.Zenis, switches the audio, adjusts the tournament result codes,
 * shows the defeat panel, and 0.3 s later asks the Vitoria component on the GameController object
 * to save the defeat. The repetir variants reset the shared Inicio_Batalha and Dados_Batalha
 * statics from their backups, ask Vitoria to save, then reload the current scene. The statics are
 * set before the reload because they survive it.
 */
using UnityEngine;

using UnityEngine.UI;

public class fugir : MonoBehaviour {
	public GameObject audioBatalha;
	public GameObject audioDerrota;
	public GameObject painelDerrota;
	public GameObject painelVitoria;
	public GameObject BotaoCancelDerrota;

	public Text qtdeZenisPerdeu;

	public static int valorCusto;

	void Awake(){
	}
	public void fugiu(){
		// Runs first so Vitoria.Zenis is already set when the delayed save runs.
		derrota();
		Inicio_Batalha.qualInimigoEstaLutando = 1;
		Inicio_Batalha.qtdeInimigosVivos = 1;
		audioBatalha.SetActive(false);
		audioDerrota.SetActive(true);
		if(Selecao.linkMapa == "Tela_Torneio")
		{
			Escolha_Luta_Torneio.tipoResultadoBattle = 3;
		}
		// Only an arena fight whose result code is still 50 changes to 555 and increments
		// qtdeMeusPerso. A second flee sees 555 and leaves both alone.
		if(Selecao.linkMapa == "Tela_Torneio_Arena" && Escolha_Luta_Torneio.tipoResultadoBattle == 50)
		{
			Escolha_Luta_Torneio.tipoResultadoBattle = 555;
			InimigosTorneio.qtdeMeusPerso++;
		}
		painelDerrota.SetActive(true);
		painelVitoria.SetActive(false);
		Debug.Log("Você Fugiu");
		// Called by name after 0.3 s, so renaming gravarDerrota silently stops the save.
		Invoke("gravarDerrota",0.3f);

	}


	public void repetir()
	{
		// The retry runs only when the player's zenis cover valorCusto; otherwise nothing happens
		// and no message appears. With valorCusto 0, any non-negative balance passes.
		if (Dados._zenis >= valorCusto) {
			Dados_Batalha._Inimigo_HP = Inicio_Batalha._InimigoBackup_HP;
			Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
			Inicio_Batalha.qtdePersonagensVivos = 6;
			Inicio_Batalha.carregaEspecial=0;
			Inicio_Batalha.qtdeBuff = 0;
			Inicio_Batalha.qualPersonagemEstaLutando=1;
			Inicio_Batalha._InimigoDiminuiStatus = 0;
			Inicio_Batalha.solarFlare=0;
			Inicio_Batalha.genkidamaPoder=0;
			Inicio_Batalha.bomb=1;
			Debug.Log ("Você Repetiu a luta");
			gravarRepetir();
		}
	}

	public void repetirWhis()
	{
		// Same reset as repetir, but with no zenis check and without restoring bomb to 1.
		Dados_Batalha._Inimigo_HP = Inicio_Batalha._InimigoBackup_HP;
		Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
		Inicio_Batalha.qtdePersonagensVivos = 6;
		Inicio_Batalha.carregaEspecial=0;
		Inicio_Batalha.qtdeBuff = 0;
		Inicio_Batalha.qualPersonagemEstaLutando=1;
		Inicio_Batalha._InimigoDiminuiStatus = 0;
		Inicio_Batalha.solarFlare=0;
		Inicio_Batalha.genkidamaPoder=0;
		Debug.Log ("Você Repetiu a luta");
		gravarRepetirWhis();
	}

	public void repetirTorre()
	{
		Dados_Batalha._Inimigo_HP = Inicio_Batalha._InimigoBackup_HP;
		Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
		// The tower retry also overwrites the enemy drops and sets ten living enemies before
		// saving.
		Dados_Batalha._Inimigo_DropPontosTreino = 500000;
		Dados_Batalha._Inimigo_DropZenis = 100000;
		Dados_Batalha._Inimigo_DropLevel = 1000;
		Inicio_Batalha.qtdePersonagensVivos = 6;
		Inicio_Batalha.carregaEspecial=0;
		Inicio_Batalha.qtdeBuff = 0;
		Inicio_Batalha.qualPersonagemEstaLutando=1;
		Inicio_Batalha._InimigoDiminuiStatus = 0;
		Inicio_Batalha.solarFlare=0;
		Inicio_Batalha.genkidamaPoder=0;
		Debug.Log ("Você Repetiu a luta");
		Inicio_Batalha.qtdeInimigosVivos = 10;
		gravarRepetirTorre();
	}

	public void repetirJiren()
	{
		Dados_Batalha._Inimigo_HP = Inicio_Batalha._InimigoBackup_HP;
		Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
		Inicio_Batalha.qtdePersonagensVivos = 6;
		Inicio_Batalha.carregaEspecial=0;
		Inicio_Batalha.qtdeBuff = 0;
		Inicio_Batalha.qualPersonagemEstaLutando=1;
		Inicio_Batalha._InimigoDiminuiStatus = 0;
		Inicio_Batalha.solarFlare=0;
		Inicio_Batalha.genkidamaPoder=0;
		Debug.Log ("Você Repetiu a luta");
		gravarRepetirJiren();
	}

	public void ShowADS()
	{
		// Throws if no object named btVideo with an AdManager exists.
		GameObject.Find ("btVideo").GetComponent<AdManager>().RequestRewardBasedVideo();
		Dados.contaBattle++;
		Dados_Batalha._Inimigo_HP = Inicio_Batalha._InimigoBackup_HP;
	}

	public void derrota()
	{
		decimal zenis;
		// Tournament fights lose nothing. Elsewhere the loss equals the enemy's zenis drop, so a
		// drop of 1500 shows 1500.
		if (Selecao.linkMapa == "Tela_Torneio" || Selecao.linkMapa == "Tela_Torneio_Arena") {
			zenis = 0;
			qtdeZenisPerdeu.text = zenis.ToString ();
			Vitoria.Zenis = zenis;
		} 
		else {
			zenis = 0;
			zenis = Dados_Batalha._Inimigo_DropZenis ;
			qtdeZenisPerdeu.text = zenis.ToString ();
			Vitoria.Zenis = zenis;
		}
	}

	public void gravarDerrota(){
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<Vitoria> ().salvarDerrota ();
		BotaoCancelDerrota.SetActive (true);
	}

	public void gravarRepetir(){
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<Vitoria> ().salvarRepetir ();
		// Reloads the active scene after the save; the static values set beforehand remain in
		// effect.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void gravarRepetirWhis(){
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<Vitoria> ().salvarRepetirWhis ();
		Application.LoadLevel(Application.loadedLevel);
	}

	public void gravarRepetirJiren(){
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<Vitoria> ().salvarRepetirJiren ();
		Application.LoadLevel(Application.loadedLevel);
	}

	public void gravarRepetirTorre(){
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<Vitoria> ().salvarRepetirTorre ();
		Application.LoadLevel(Application.loadedLevel);
	}

}
