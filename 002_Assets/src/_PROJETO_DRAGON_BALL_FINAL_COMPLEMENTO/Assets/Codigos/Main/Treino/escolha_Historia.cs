/*
 * Draws a random story or training encounter from per-tier inspector arrays, shows its name and
 * image, and then either prepares a battle or grants points with no battle. The dropdown value 1
 * to 7 picks the tier. verificaHistoria gates tiers 2 to 7 on verificaQtdePontos.qtdePontos and
 * writes stamina and story progress to the account, while verificaTreino skips the gate and writes
 * neither. A fight pick invokes chamarLuta half a second later, which runs Perso: it copies the
 * six team slots, their skills and the chosen enemy from SQLite into static Dados_Batalha fields,
 * closes the connection and loads the battle scene. The fields numeroSorteio,
 * codigoPersonagemSelecionado, codInimigo, stamina and valorPontosTreino carry one pick from the
 * selection methods to the database methods. Awake must open dbconn before any pick, and after
 * Perso the connection is closed and nothing here reopens it.
 */
using UnityEngine;
using System;
using System.Collections;
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.UI;
using System.IO;
using UnityEngine.SceneManagement;

public class escolha_Historia : MonoBehaviour {

	private string _linhaDeConexao;
	/// <summary>
	/// The one SQLite connection that every query here runs on. ConectarAoServer opens it during
	/// Awake, and SairDoServer disposes of it at the end of Perso.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;
	/// <summary>
	/// numeroSorteio is the index drawn into the current tier's three parallel arrays.
	/// codigoPersonagemSelecionado is the value found at that index: below 1000 it is an enemy code
	/// to fight, and at 1000 or more the pick runs without a battle.
	/// </summary>
	private int numeroSorteio, codigoPersonagemSelecionado;
	/// <summary>
	/// Enemy code that Perso puts into its Inimigos query. Only fight picks set it, so a pick
	/// without a battle leaves the previous value in place.
	/// </summary>
	public int codInimigo;
	/// <summary>
	/// Episode name taken from the chapter's name array at the drawn index and copied into both
	/// display labels.
	/// </summary>
	private string nomeEpisodio;
	/// <summary>
	/// Points that atualizaSemLuta adds to every team slot. verificaHistoria draws a random amount
	/// whose range grows with the tier, and verificaTreino sets it to zero.
	/// </summary>
	private int valorPontosTreino;
	/// <summary>
	/// Amount that aumentaPontosHistora adds to Conta_Stamina: 2 for a story fight, 1 for a story
	/// pick without a battle, 0 for a training fight. verificaTreino never calls
	/// aumentaPontosHistora, so the values it sets here are not written to the database.
	/// </summary>
	private int stamina;

	/// <summary>
	/// Disabled while a pick plays out, so another press cannot start a second pick on top of it.
	/// cancelarAudio re-enables it.
	/// </summary>
	public Button botaoTreino;
	/// <summary>
	/// Hidden in Awake and shown only on fight picks, which are followed by the scene change.
	/// </summary>
	public GameObject painelEsperar;
	/// <summary>
	/// Both labels receive the same episode name on every pick.
	/// </summary>
	public Text nomeEpisodioExibido;
	public Text nomeEpisodioExibido2;
	/// <summary>
	/// Cleared on fight picks. On picks without a battle it shows how many points were granted.
	/// </summary>
	public Text lbResposta;
	/// <summary>
	/// Replaced on every pick by the sprite from Resources.Load, so a sprite assigned in the
	/// inspector does not survive the first pick.
	/// </summary>
	public Sprite imagem1;
	public Image imagemEpisodio;
	/// <summary>
	/// Its value chooses the tier. Values 1 to 7 run a branch in both selection methods; 0 and any
	/// larger value change nothing.
	/// </summary>
	public Dropdown escolhas;

	//CapituloTurma1
	public int[] historiaCapitulo_001;
	/// <summary>
	/// Chapter 1 data kept as three parallel arrays read with one index. historiaCapitulo holds the
	/// enemy code (1000 or above means no battle), nomeHistoria the episode name, and nomeBatalha
	/// the background name. Every index the draw can reach must exist in all three arrays: 0 to 9
	/// from verificaHistoria and 0 to 10 from verificaTreino for this chapter.
	/// </summary>
	public string[] nomeHistoriaCapitulo_001;
	/// <summary>
	/// Copied unchanged into Inicio_Batalha._imagemFundoBatalha on each pick, including picks
	/// without a battle.
	/// </summary>
	public string[] nomeBatalhaCapitulo_001;
	//CapituloTurma2
	public int[] historiaCapitulo_002;
	/// <summary>
	/// Chapter 2 arrays. The story draw reaches indexes 0 to 9 and the training draw 0 to 11, so
	/// each array needs at least 12 entries.
	/// </summary>
	public string[] nomeHistoriaCapitulo_002;
	public string[] nomeBatalhaCapitulo_002;
	//CapituloTurma3
	public int[] historiaCapitulo_003;
	/// <summary>
	/// Chapter 3 arrays. The story draw reaches indexes 0 to 9 and the training draw 0 to 11, so
	/// each array needs at least 12 entries.
	/// </summary>
	public string[] nomeHistoriaCapitulo_003;
	public string[] nomeBatalhaCapitulo_003;
	//CapituloTurma4
	public int[] historiaCapitulo_004;
	/// <summary>
	/// Chapter 4 arrays. The story draw reaches index 12 and the training draw index 10, so each
	/// array needs at least 13 entries.
	/// </summary>
	public string[] nomeHistoriaCapitulo_004;
	public string[] nomeBatalhaCapitulo_004;
	//CapituloTurma5
	public int[] historiaCapitulo_005;
	/// <summary>
	/// Chapter 5 arrays. The story draw reaches index 9 and the training draw index 10, so each
	/// array needs at least 11 entries.
	/// </summary>
	public string[] nomeHistoriaCapitulo_005;
	public string[] nomeBatalhaCapitulo_005;
	//CapituloTurma6
	public int[] historiaCapitulo_006;
	/// <summary>
	/// Chapter 6 arrays. The story draw reaches index 9 and the training draw index 10, so each
	/// array needs at least 11 entries.
	/// </summary>
	public string[] nomeHistoriaCapitulo_006;
	public string[] nomeBatalhaCapitulo_006;
	//CapituloTurma7
	public int[] historiaCapitulo_007;
	/// <summary>
	/// Chapter 7 arrays. The story draw reaches index 9 and the training draw index 10, so each
	/// array needs at least 11 entries.
	/// </summary>
	public string[] nomeHistoriaCapitulo_007;
	public string[] nomeBatalhaCapitulo_007;
	//CapituloTurma8
	public int[] historiaCapitulo_008;
	public string[] nomeHistoriaCapitulo_008;
	public string[] nomeBatalhaCapitulo_008;
	//CapituloTurma9
	public int[] historiaCapitulo_009;
	public string[] nomeHistoriaCapitulo_009;
	public string[] nomeBatalhaCapitulo_009;
	//CapituloTurma10
	public int[] historiaCapitulo_010;
	public string[] nomeHistoriaCapitulo_010;
	public string[] nomeBatalhaCapitulo_010;

	/// <summary>
	/// Opened when the account's points are below a tier's threshold. qtdePrecisa then shows the
	/// amount needed as text, for example "40 pontos!" for tier 3.
	/// </summary>
	public GameObject painelFalta;
	public Text qtdePrecisa;

	/// <summary>
	/// Hidden at the start of a pick and shown again by cancelarAudio 6.2 seconds later.
	/// </summary>
	public GameObject abaixar;
	/// <summary>
	/// Active during the 6.2 seconds between a pick and cancelarAudio. Awake starts it inactive.
	/// </summary>
	public GameObject audioEpisodio;

	/// <summary>
	/// Holds "URI=file:" followed by the local database path. GenerateConnectionString builds it
	/// and ConectarAoServer reads it.
	/// </summary>
	private string _stringDeConexao = string.Empty;

	/// <summary>
	/// Awake runs before Start and before any UI callback on this object, so dbconn is already open
	/// when the dropdown or button first calls into it.
	/// </summary>
	private void Awake(){

		// ConectarAoServer calls GenerateConnectionString again. By then the file exists and is
		// non-empty unless the copy produced no bytes, so the second call only rebuilds the
		// string.
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer ();

		// Both objects start hidden; the pick methods turn them on.
		painelEsperar.SetActive (false);
		audioEpisodio.SetActive (false);
	}

	void Start () {

	}

	/// <summary>
	/// Opens dbconn from the connection string. If opening throws, the exception leaves Awake and
	/// later queries find no open connection.
	/// </summary>
	void ConectarAoServer()
	{
		GenerateConnectionString("dbworldNovo.db");
		string conn = _stringDeConexao;
		dbconn = (IDbConnection) new SqliteConnection(conn);
		dbconn.Open();
	}

	/// <summary>
	/// Makes sure a local copy of the named database exists in Application.persistentDataPath and
	/// stores its connection string. A missing or zero-length file is filled from the copy inside
	/// the app package. An existing non-empty file is kept, so data written in earlier sessions
	/// survives. For "dbworldNovo.db" the result is "URI=file:" followed by persistentDataPath and
	/// "/dbworldNovo.db".
	/// </summary>
	public void GenerateConnectionString(string DatabaseName)
    {
        // persistentDataPath is a writable location that persists between runs, unlike the
        // contents of the package.
        string filepath = Application.persistentDataPath + "/" + DatabaseName;
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            // This jar:file URL with "!/assets/" reads a file from inside an Android APK's assets
            // folder.
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // Spins on the main thread until the read finishes. No frame is drawn in the meantime,
            // and the file is written only after isDone.
            while (!loadDB.isDone) { }
            // If this writes a zero-length file, the Length check on the next call catches it and
            // copies the file again.
            File.WriteAllBytes(filepath, loadDB.bytes);
        }

		string finalPath = filepath;

		// Mono's SqliteConnection takes this "URI=file:" form followed by the file path.
		_stringDeConexao = "URI=file:" + finalPath;
    }

    /// <summary>
    /// Runs a story pick for the tier chosen in escolhas. Each tier branch checks its point
    /// threshold, sets the rank points for Inicio_Batalha, draws an index and a reward, and copies
    /// the entry's name and background. It then takes the fight path or the no-battle path
    /// depending on the entry code. Both paths write stamina and story progress through
    /// aumentaPontosHistora and refresh money through verificaQtdePontos. Only the no-battle path
    /// adds the reward to the team, through atualizaSemLuta.
    /// </summary>
    public void verificaHistoria(){

    	if (escolhas.value.Equals (0)) {
    	}

		if (escolhas.value.Equals (1)) // Entra Turma1
		{
			// Tier 1 has no point threshold, unlike tiers 2 to 7.
			Inicio_Batalha._pontosChecaRank = 50;

			// Unity's integer Random.Range excludes its upper bound, so the index here is 0 to 9
			// and the reward 1 to 4.
			numeroSorteio = UnityEngine.Random.Range (0, 10);
			valorPontosTreino = UnityEngine.Random.Range (1, 5);
			Debug.Log ("Numero escolhido: " + numeroSorteio);

			// One index reads all three chapter arrays, so the code, name and background at
			// position k must describe the same episode.
			codigoPersonagemSelecionado = historiaCapitulo_001[numeroSorteio];
			nomeEpisodio = nomeHistoriaCapitulo_001[numeroSorteio];
			Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_001[numeroSorteio];

			nomeEpisodioExibido.text = nomeEpisodio.ToString ();
			nomeEpisodioExibido2.text = nomeEpisodio.ToString ();

			// Fight path: stamina 2, the enemy code stored for Perso, and the battle scheduled.
			if (codigoPersonagemSelecionado < 1000) {
				stamina = 2;
				codInimigo = codigoPersonagemSelecionado;
				lbResposta.text = string.Empty;

				// Pads the code to four digits to build the sprite path: 7 gives
				// "Historia/Luta_0007", 42 gives "Historia/Luta_0042", 123 gives
				// "Historia/Luta_0123". When no sprite exists at that path, Resources.Load returns
				// null and the Image shows no sprite.
				if (codigoPersonagemSelecionado < 10) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 99 && codigoPersonagemSelecionado < 1000) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				}

				// Hides abaixar, turns on the episode audio object and shows the wait panel.
				// cancelarAudio undoes the first two 6.2 seconds later.
				abaixar.SetActive (false);
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (true);
				// Invoke finds its target by a name string. If cancelarAudio or chamarLuta is
				// renamed without updating these strings, the call does nothing.
				Invoke ("cancelarAudio", 6.2f);

				// Writes +1 story progress and +2 stamina to the account before the battle is
				// scheduled. If this update throws, the rest of the branch is skipped, including
				// the Invoke of chamarLuta, while cancelarAudio is already scheduled and still
				// restores the button.
				aumentaPontosHistora ();

				// Sets the static Selecao.linkMapa. The branches test Dados._meuPlaneta for 0, 1,
				// 2 and any other value.
				if (Dados._meuPlaneta == 0) {
					Selecao.linkMapa = "Tela_Historia_Humano";
				} else if (Dados._meuPlaneta == 1) {
					Selecao.linkMapa = "Tela_Historia_Humano";
				} else if (Dados._meuPlaneta == 2) {
					Selecao.linkMapa = "Tela_Historia_Humano";
				} else {
					Selecao.linkMapa = "Tela_Historia_Humano";
				}

				// Runs atualizarDinheiro on the verificaQtdePontos component of the object tagged
				// GameController, after the account update above. If that object or component is
				// missing, this line throws.
				GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

				// The button stays disabled until cancelarAudio runs at 6.2 seconds, well after
				// chamarLuta has run at 0.5 seconds.
				botaoTreino.enabled = false;
				// Half a second later, chamarLuta runs Perso, which reads the team and the enemy
				// and starts loading the battle scene.
				Invoke ("chamarLuta", 0.5f);
			} else {

				// No-battle path for codes of 1000 or more: stamina 1, no wait panel, a fixed
				// image, and the reward added to the team in place of a fight. codInimigo keeps
				// its previous value.
				stamina = 1;
				abaixar.SetActive (false);
				botaoTreino.enabled = false;
				Invoke ("cancelarAudio", 6.2f);

				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (false);

				// Fixed image shown for every no-battle pick, whatever the code.
				imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
				imagemEpisodio.sprite = imagem1;
				// Order: account progress first, then team points, then the money refresh, then
				// the message. An exception in aumentaPontosHistora stops the branch before the
				// team update, while atualizaSemLuta catches its own errors.
				aumentaPontosHistora ();
				atualizaSemLuta ();
				GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

				// With a reward of 3 the label reads "Você ganhou 3 Pontos Treino".
				lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
			}
		}

		if (escolhas.value.Equals (2)) // Entra Turma2
		{
			// Tier 2 requires 10 points in the static verificaQtdePontos.qtdePontos. Below that,
			// nothing is drawn or written and only the shortage panel opens.
			if (verificaQtdePontos.qtdePontos >= 10) {
				// Rank points set per story tier: 50, 100, 320, 700, 2500, 5000 and 15000 for
				// tiers 1 to 7.
				Inicio_Batalha._pontosChecaRank = 100;

				numeroSorteio = UnityEngine.Random.Range (0, 10);
				// Reward of 3 to 7 points; the index is again 0 to 9.
				valorPontosTreino = UnityEngine.Random.Range (3, 8);
				Debug.Log ("Numero escolhido: " + numeroSorteio);

				codigoPersonagemSelecionado = historiaCapitulo_002[numeroSorteio];
				nomeEpisodio = nomeHistoriaCapitulo_002[numeroSorteio];
				Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_002[numeroSorteio];

				nomeEpisodioExibido.text = nomeEpisodio.ToString ();
				nomeEpisodioExibido2.text = nomeEpisodio.ToString ();

				// Same fight and no-battle paths as tier 1, reading the chapter 2 arrays.
				if (codigoPersonagemSelecionado < 1000) {
					stamina = 2;
					codInimigo = codigoPersonagemSelecionado;
					lbResposta.text = string.Empty;

					if (codigoPersonagemSelecionado < 10) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					}

					abaixar.SetActive (false);
					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (true);
					Invoke ("cancelarAudio", 6.2f);

					aumentaPontosHistora ();

					if (Dados._meuPlaneta == 0) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 1) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 2) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else {
						Selecao.linkMapa = "Tela_Historia_Humano";
					}

					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

					botaoTreino.enabled = false;
					Invoke ("chamarLuta", 0.5f);
				} else {

					// No-battle path for tier 2. The reward added to each of the six team slots is
					// between 3 and 7.
					stamina = 1;
					abaixar.SetActive (false);
					botaoTreino.enabled = false;
					Invoke ("cancelarAudio", 6.2f);

					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (false);

					imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
					imagemEpisodio.sprite = imagem1;
					aumentaPontosHistora ();
					atualizaSemLuta ();
					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

					// At the top of this tier's range the label reads "Você ganhou 7 Pontos
					// Treino".
					lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
				}
			} else {
				// Only the panel and its text change. There is no draw and no database write, and
				// the button stays enabled for another try.
				Debug.Log ("Você precisa de 10 Pontos!");
				painelFalta.SetActive (true);
				qtdePrecisa.text = "10 pontos!";
			}
		}

		if (escolhas.value.Equals (3)) // Entra Turma3
		{
			// Tier 3 needs 40 points, sets rank points to 320, and draws a reward of 8 to 19.
			if (verificaQtdePontos.qtdePontos >= 40) {
				Inicio_Batalha._pontosChecaRank = 320;

				numeroSorteio = UnityEngine.Random.Range (0, 10);
				valorPontosTreino = UnityEngine.Random.Range (8, 20);
				Debug.Log ("Numero escolhido: " + numeroSorteio);

				codigoPersonagemSelecionado = historiaCapitulo_003[numeroSorteio];
				nomeEpisodio = nomeHistoriaCapitulo_003[numeroSorteio];
				Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_003[numeroSorteio];

				nomeEpisodioExibido.text = nomeEpisodio.ToString ();
				nomeEpisodioExibido2.text = nomeEpisodio.ToString ();

				// Fight path for tier 3, identical to tier 1 except for the chapter 3 arrays.
				if (codigoPersonagemSelecionado < 1000) {
					stamina = 2;
					codInimigo = codigoPersonagemSelecionado;
					lbResposta.text = string.Empty;

					if (codigoPersonagemSelecionado < 10) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					}

					abaixar.SetActive (false);
					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (true);
					Invoke ("cancelarAudio", 6.2f);

					aumentaPontosHistora ();

					if (Dados._meuPlaneta == 0) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 1) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 2) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else {
						Selecao.linkMapa = "Tela_Historia_Humano";
					}

					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

					botaoTreino.enabled = false;
					Invoke ("chamarLuta", 0.5f);
				} else {

					// No-battle path for tier 3. A reward of 19 raises EquipeLuta_pontos by 19 in
					// each of the six team tables.
					stamina = 1;
					abaixar.SetActive (false);
					botaoTreino.enabled = false;
					Invoke ("cancelarAudio", 6.2f);

					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (false);

					imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
					imagemEpisodio.sprite = imagem1;
					aumentaPontosHistora ();
					atualizaSemLuta ();
					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

					lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
				}
			} else {
				// The shortage message and panel text use this tier's threshold of 40.
				Debug.Log ("Você precisa de 40 Pontos!");
				painelFalta.SetActive (true);
				qtdePrecisa.text = "40 pontos!";
			}
		}

		if (escolhas.value.Equals (4)) //Verifica a Turma4
		{
			// Tier 4 needs 100 points and sets rank points to 700. Its index range is 0 to 12,
			// wider than the other story tiers, and its reward is 50 to 79.
			if (verificaQtdePontos.qtdePontos >= 100) {
				Inicio_Batalha._pontosChecaRank = 700;

				numeroSorteio = UnityEngine.Random.Range (0, 13);
				valorPontosTreino = UnityEngine.Random.Range (50, 80);
				Debug.Log ("Numero escolhido: " + numeroSorteio);

				codigoPersonagemSelecionado = historiaCapitulo_004[numeroSorteio];
				nomeEpisodio = nomeHistoriaCapitulo_004[numeroSorteio];
				Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_004[numeroSorteio];

				nomeEpisodioExibido.text = nomeEpisodio.ToString ();
				nomeEpisodioExibido2.text = nomeEpisodio.ToString ();

				// Fight path for tier 4, reading historiaCapitulo_004 at an index that can reach
				// 12.
				if (codigoPersonagemSelecionado < 1000) {
					stamina = 2;
					codInimigo = codigoPersonagemSelecionado;
					lbResposta.text = string.Empty;

					if (codigoPersonagemSelecionado < 10) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					}

					abaixar.SetActive (false);
					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (true);
					Invoke ("cancelarAudio", 6.2f);
					
					aumentaPontosHistora ();

					if (Dados._meuPlaneta == 0) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 1) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 2) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else {
						Selecao.linkMapa = "Tela_Historia_Humano";
					}
					
					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

					botaoTreino.enabled = false;
					Invoke ("chamarLuta", 0.5f);
				} else {

					// No-battle path for tier 4. With a reward of 60, each of the six slots gains
					// 60 points.
					stamina = 1;
					abaixar.SetActive (false);
					botaoTreino.enabled = false;
					Invoke ("cancelarAudio", 6.2f);

					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (false);

					imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
					imagemEpisodio.sprite = imagem1;
					aumentaPontosHistora ();
					atualizaSemLuta ();
					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

					lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
				}
			} else {
				Debug.Log ("Você precisa de 100 Pontos!");
				painelFalta.SetActive (true);
				qtdePrecisa.text = "100 pontos!";
			}
		}

		if (escolhas.value.Equals (5)) //Verifica a Turma5
		{
			// Tier 5 needs 300 points, sets rank points to 2500, and draws a reward of 100 to 249.
			if (verificaQtdePontos.qtdePontos >= 300) {
				Inicio_Batalha._pontosChecaRank = 2500;

				numeroSorteio = UnityEngine.Random.Range (0, 10);
				valorPontosTreino = UnityEngine.Random.Range (100, 250);
				Debug.Log ("Numero escolhido: " + numeroSorteio);

				codigoPersonagemSelecionado = historiaCapitulo_005[numeroSorteio];
				nomeEpisodio = nomeHistoriaCapitulo_005[numeroSorteio];
				Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_005[numeroSorteio];

				nomeEpisodioExibido.text = nomeEpisodio.ToString ();
				nomeEpisodioExibido2.text = nomeEpisodio.ToString ();

				// Fight path for tier 5, identical to tier 1 except for the chapter 5 arrays.
				if (codigoPersonagemSelecionado < 1000) {
					stamina = 2;
					codInimigo = codigoPersonagemSelecionado;
					lbResposta.text = string.Empty;
					
					if (codigoPersonagemSelecionado < 10) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					}
					
					abaixar.SetActive (false);
					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (true);
					Invoke ("cancelarAudio", 6.2f);
					
					aumentaPontosHistora ();

					if (Dados._meuPlaneta == 0) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 1) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 2) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else {
						Selecao.linkMapa = "Tela_Historia_Humano";
					}
					
					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();
					
					botaoTreino.enabled = false;
					Invoke ("chamarLuta", 0.5f);
				} else {
					
					// No-battle path for tier 5. The reward added to each slot is between 100 and
					// 249.
					stamina = 1;
					abaixar.SetActive (false);
					botaoTreino.enabled = false;
					Invoke ("cancelarAudio", 6.2f);
					
					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (false);
					
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
					imagemEpisodio.sprite = imagem1;
					aumentaPontosHistora ();
					atualizaSemLuta ();
					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

					lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
				}
			} else {
				Debug.Log ("Você precisa de 300 Pontos!");
				painelFalta.SetActive (true);
				qtdePrecisa.text = "300 pontos!";
			}
		}

		if (escolhas.value.Equals (6)) //Verifica a Turma6
		{
			// Tier 6 needs 700 points, sets rank points to 5000, and draws a reward of 200 to 449.
			if (verificaQtdePontos.qtdePontos >= 700) {
				Inicio_Batalha._pontosChecaRank = 5000;

				numeroSorteio = UnityEngine.Random.Range (0, 10);
				valorPontosTreino = UnityEngine.Random.Range (200, 450);
				Debug.Log ("Numero escolhido: " + numeroSorteio);

				codigoPersonagemSelecionado = historiaCapitulo_006[numeroSorteio];
				nomeEpisodio = nomeHistoriaCapitulo_006[numeroSorteio];
				Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_006[numeroSorteio];

				nomeEpisodioExibido.text = nomeEpisodio.ToString ();
				nomeEpisodioExibido2.text = nomeEpisodio.ToString ();

				// Fight path for tier 6, identical to tier 1 except for the chapter 6 arrays.
				if (codigoPersonagemSelecionado < 1000) {
					stamina = 2;
					codInimigo = codigoPersonagemSelecionado;
					lbResposta.text = string.Empty;
					
					if (codigoPersonagemSelecionado < 10) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					}
					
					abaixar.SetActive (false);
					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (true);
					Invoke ("cancelarAudio", 6.2f);
					
					aumentaPontosHistora ();

					if (Dados._meuPlaneta == 0) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 1) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 2) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else {
						Selecao.linkMapa = "Tela_Historia_Humano";
					}
					
					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();
					
					botaoTreino.enabled = false;
					Invoke ("chamarLuta", 0.5f);
				} else {
					
					// No-battle path for tier 6. The reward added to each slot is between 200 and
					// 449.
					stamina = 1;
					abaixar.SetActive (false);
					botaoTreino.enabled = false;
					Invoke ("cancelarAudio", 6.2f);
					
					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (false);
					
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
					imagemEpisodio.sprite = imagem1;
					aumentaPontosHistora ();
					atualizaSemLuta ();
					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

					lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
				}
			} else {
				Debug.Log ("Você precisa de 700 Pontos!");
				painelFalta.SetActive (true);
				qtdePrecisa.text = "700 pontos!";
			}
		}
		if (escolhas.value.Equals (7)) //Verifica a Turma7
		{
			// Tier 7 needs 1300 points, sets rank points to 15000, and draws a reward of 500 to
			// 999.
			if (verificaQtdePontos.qtdePontos >= 1300) {
				Inicio_Batalha._pontosChecaRank = 15000;

				numeroSorteio = UnityEngine.Random.Range (0, 10);
				valorPontosTreino = UnityEngine.Random.Range (500, 1000);
				Debug.Log ("Numero escolhido: " + numeroSorteio);

				codigoPersonagemSelecionado = historiaCapitulo_007[numeroSorteio];
				nomeEpisodio = nomeHistoriaCapitulo_007[numeroSorteio];
				Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_007[numeroSorteio];

				nomeEpisodioExibido.text = nomeEpisodio.ToString ();
				nomeEpisodioExibido2.text = nomeEpisodio.ToString ();

				// Fight path for tier 7, identical to tier 1 except for the chapter 7 arrays.
				if (codigoPersonagemSelecionado < 1000) {
					stamina = 2;
					codInimigo = codigoPersonagemSelecionado;
					lbResposta.text = string.Empty;
					
					if (codigoPersonagemSelecionado < 10) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					} else {
						imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
						imagemEpisodio.sprite = imagem1;
					}
					
					abaixar.SetActive (false);
					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (true);
					Invoke ("cancelarAudio", 6.2f);
					
					aumentaPontosHistora ();
					
					if (Dados._meuPlaneta == 0) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 1) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else if (Dados._meuPlaneta == 2) {
						Selecao.linkMapa = "Tela_Historia_Humano";
					} else {
						Selecao.linkMapa = "Tela_Historia_Humano";
					}
					
					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();
					
					botaoTreino.enabled = false;
					Invoke ("chamarLuta", 0.5f);
				} else {
					
					// No-battle path for tier 7. The reward added to each slot is between 500 and
					// 999.
					stamina = 1;
					abaixar.SetActive (false);
					botaoTreino.enabled = false;
					Invoke ("cancelarAudio", 6.2f);
					
					audioEpisodio.SetActive (true);
					painelEsperar.SetActive (false);
					
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
					imagemEpisodio.sprite = imagem1;
					aumentaPontosHistora ();
					atualizaSemLuta ();
					GameObject.FindGameObjectWithTag("GameController").GetComponent<verificaQtdePontos>().atualizarDinheiro();

					lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
				}
			} else {
				// With fewer than 1300 points only the shortage panel opens, showing "1300
				// pontos!".
				Debug.Log ("Você precisa de 1300 Pontos!");
				painelFalta.SetActive (true);
				qtdePrecisa.text = "1300 pontos!";
			}
		}
	}

	/// <summary>
	/// Runs a training pick for the same tiers. There is no point threshold and no reward
	/// (valorPontosTreino is 0), stamina is 0 on fights, and neither aumentaPontosHistora nor
	/// atualizarDinheiro is called, so the account's story progress, stamina and money are not
	/// written. Selecao.linkMapa becomes "Tela_Treino". The draw range differs from
	/// verificaHistoria for every tier, so the chapter arrays must cover both ranges.
	/// </summary>
	public void verificaTreino(){
		
		if (escolhas.value.Equals (0)) {
		}
		
		if (escolhas.value.Equals (1)) // Verifica a Turma1
		{
			Debug.Log ("Entrou TREINO NORMAL!");
			// Same rank points as story tier 1.
			Inicio_Batalha._pontosChecaRank = 50;

			// Index 0 to 10, one entry further than the story draw reaches in chapter 1.
			numeroSorteio = UnityEngine.Random.Range (0, 11);
			// Zero reward. The no-battle path below still runs atualizaSemLuta, whose six updates
			// then add 0.
			valorPontosTreino = 0;
			Debug.Log ("Numero escolhido: " + numeroSorteio);

			codigoPersonagemSelecionado = historiaCapitulo_001[numeroSorteio];
			nomeEpisodio = nomeHistoriaCapitulo_001[numeroSorteio];
			Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_001[numeroSorteio];

			nomeEpisodioExibido.text = nomeEpisodio.ToString ();
			nomeEpisodioExibido2.text = nomeEpisodio.ToString ();
			
			if (codigoPersonagemSelecionado < 1000) {
				// Stamina 0 on training fights. Nothing writes it, because this method does not
				// call aumentaPontosHistora.
				stamina = 0;
				codInimigo = codigoPersonagemSelecionado;
				lbResposta.text = string.Empty;
				
				if (codigoPersonagemSelecionado < 10) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				}
				
				abaixar.SetActive (false);
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (true);
				Invoke ("cancelarAudio", 6.2f);
				
				// Training sets the scene name to "Tela_Treino" for every value of
				// Dados._meuPlaneta.
				if (Dados._meuPlaneta == 0) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 1) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 2) {
					Selecao.linkMapa = "Tela_Treino";
				} else {
					Selecao.linkMapa = "Tela_Treino";
				}

				botaoTreino.enabled = false;
				// Same half-second hand-off to chamarLuta as story picks, so Perso loads the same
				// team and enemy data.
				Invoke ("chamarLuta", 0.5f);
			} else {
				
				// No-battle training pick: stamina 1 is set but not written, atualizaSemLuta adds
				// 0, and the label reads "Você ganhou 0 Pontos Treino".
				stamina = 1;
				abaixar.SetActive (false);
				botaoTreino.enabled = false;
				Invoke ("cancelarAudio", 6.2f);
				
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (false);
				
				imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
				imagemEpisodio.sprite = imagem1;
				atualizaSemLuta ();

				lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
			}
		}
		
		if (escolhas.value.Equals (2)) // Verifica a Turma2
		{
			Debug.Log ("Entrou TREINO NORMAL!");
			// Training tier 2 sets the same rank points as story tier 2 and needs no points to
			// enter.
			Inicio_Batalha._pontosChecaRank = 100;

			// Index 0 to 11 for chapter 2, two entries further than the story draw.
			numeroSorteio = UnityEngine.Random.Range (0, 12);
			valorPontosTreino = 0;
			Debug.Log ("Numero escolhido: " + numeroSorteio);

			codigoPersonagemSelecionado = historiaCapitulo_002[numeroSorteio];
			nomeEpisodio = nomeHistoriaCapitulo_002[numeroSorteio];
			Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_002[numeroSorteio];

			nomeEpisodioExibido.text = nomeEpisodio.ToString ();
			nomeEpisodioExibido2.text = nomeEpisodio.ToString ();
			
			if (codigoPersonagemSelecionado < 1000) {
				stamina = 0;
				codInimigo = codigoPersonagemSelecionado;
				lbResposta.text = string.Empty;
				
				if (codigoPersonagemSelecionado < 10) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				}
				
				abaixar.SetActive (false);
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (true);
				Invoke ("cancelarAudio", 6.2f);
				
				if (Dados._meuPlaneta == 0) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 1) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 2) {
					Selecao.linkMapa = "Tela_Treino";
				} else {
					Selecao.linkMapa = "Tela_Treino";
				}
				
				botaoTreino.enabled = false;
				Invoke ("chamarLuta", 0.5f);
			} else {
				
				stamina = 1;
				abaixar.SetActive (false);
				botaoTreino.enabled = false;
				Invoke ("cancelarAudio", 6.2f);
				
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (false);
				
				imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
				imagemEpisodio.sprite = imagem1;
				atualizaSemLuta ();
				
				lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
			}
		}
		
		if (escolhas.value.Equals (3)) // Verifica a Turma3
		{
			Debug.Log ("Entrou TREINO NORMAL!");
			// Training tier 3 uses rank points 320, like the story pick.
			Inicio_Batalha._pontosChecaRank = 320;

			// Index 0 to 11 for chapter 3.
			numeroSorteio = UnityEngine.Random.Range (0, 12);
			valorPontosTreino = 0;
			Debug.Log ("Numero escolhido: " + numeroSorteio);

			codigoPersonagemSelecionado = historiaCapitulo_003[numeroSorteio];
			nomeEpisodio = nomeHistoriaCapitulo_003[numeroSorteio];
			Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_003[numeroSorteio];

			nomeEpisodioExibido.text = nomeEpisodio.ToString ();
			nomeEpisodioExibido2.text = nomeEpisodio.ToString ();
			
			if (codigoPersonagemSelecionado < 1000) {
				stamina = 0;
				codInimigo = codigoPersonagemSelecionado;
				lbResposta.text = string.Empty;
				
				if (codigoPersonagemSelecionado < 10) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				}
				
				abaixar.SetActive (false);
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (true);
				Invoke ("cancelarAudio", 6.2f);
				
				if (Dados._meuPlaneta == 0) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 1) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 2) {
					Selecao.linkMapa = "Tela_Treino";
				} else {
					Selecao.linkMapa = "Tela_Treino";
				}
				
				botaoTreino.enabled = false;
				Invoke ("chamarLuta", 0.5f);
			} else {
				
				stamina = 1;
				abaixar.SetActive (false);
				botaoTreino.enabled = false;
				Invoke ("cancelarAudio", 6.2f);
				
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (false);
				
				imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
				imagemEpisodio.sprite = imagem1;
				atualizaSemLuta ();
				
				lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
			}
		}
		
		if (escolhas.value.Equals (4)) // Verifica a Turma4
		{
			Debug.Log ("Entrou TREINO NORMAL!");
			// Training tier 4 uses rank points 700.
			Inicio_Batalha._pontosChecaRank = 700;

			// Index 0 to 10 for chapter 4, narrower than the 0 to 12 the story draw reaches.
			numeroSorteio = UnityEngine.Random.Range (0, 11);
			valorPontosTreino = 0;
			Debug.Log ("Numero escolhido: " + numeroSorteio);

			codigoPersonagemSelecionado = historiaCapitulo_004[numeroSorteio];
			nomeEpisodio = nomeHistoriaCapitulo_004[numeroSorteio];
			Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_004[numeroSorteio];

			nomeEpisodioExibido.text = nomeEpisodio.ToString ();
			nomeEpisodioExibido2.text = nomeEpisodio.ToString ();
			
			if (codigoPersonagemSelecionado < 1000) {
				stamina = 0;
				codInimigo = codigoPersonagemSelecionado;
				lbResposta.text = string.Empty;
				
				if (codigoPersonagemSelecionado < 10) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				}
				
				abaixar.SetActive (false);
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (true);
				Invoke ("cancelarAudio", 6.2f);
				
				if (Dados._meuPlaneta == 0) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 1) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 2) {
					Selecao.linkMapa = "Tela_Treino";
				} else {
					Selecao.linkMapa = "Tela_Treino";
				}
				
				botaoTreino.enabled = false;
				Invoke ("chamarLuta", 0.5f);
			} else {
				
				stamina = 1;
				abaixar.SetActive (false);
				botaoTreino.enabled = false;
				Invoke ("cancelarAudio", 6.2f);
				
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (false);
				
				imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
				imagemEpisodio.sprite = imagem1;
				atualizaSemLuta ();
				
				lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
			}
		}
		
		if (escolhas.value.Equals (5)) // Verifica a Turma5
		{
			Debug.Log ("Entrou TREINO NORMAL!");
			// Training tier 5 uses rank points 2500.
			Inicio_Batalha._pontosChecaRank = 2500;

			// Index 0 to 10 for chapter 5.
			numeroSorteio = UnityEngine.Random.Range (0, 11);
			valorPontosTreino = 0;
			Debug.Log ("Numero escolhido: " + numeroSorteio);

			codigoPersonagemSelecionado = historiaCapitulo_005[numeroSorteio];
			nomeEpisodio = nomeHistoriaCapitulo_005[numeroSorteio];
			Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_005[numeroSorteio];

			nomeEpisodioExibido.text = nomeEpisodio.ToString ();
			nomeEpisodioExibido2.text = nomeEpisodio.ToString ();
			
			if (codigoPersonagemSelecionado < 1000) {
				stamina = 0;
				codInimigo = codigoPersonagemSelecionado;
				lbResposta.text = string.Empty;
				
				if (codigoPersonagemSelecionado < 10) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				}
				
				abaixar.SetActive (false);
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (true);
				Invoke ("cancelarAudio", 6.2f);
				
				if (Dados._meuPlaneta == 0) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 1) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 2) {
					Selecao.linkMapa = "Tela_Treino";
				} else {
					Selecao.linkMapa = "Tela_Treino";
				}
				
				botaoTreino.enabled = false;
				Invoke ("chamarLuta", 0.5f);
			} else {
				
				stamina = 1;
				abaixar.SetActive (false);
				botaoTreino.enabled = false;
				Invoke ("cancelarAudio", 6.2f);
				
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (false);
				
				imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
				imagemEpisodio.sprite = imagem1;
				atualizaSemLuta ();
				
				lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
			}
		}
		
		if (escolhas.value.Equals (6)) // Verifica a Turma6
		{
			Debug.Log ("Entrou TREINO NORMAL!");
			// Training tier 6 uses rank points 5000.
			Inicio_Batalha._pontosChecaRank = 5000;

			// Index 0 to 10 for chapter 6.
			numeroSorteio = UnityEngine.Random.Range (0, 11);
			valorPontosTreino = 0;
			Debug.Log ("Numero escolhido: " + numeroSorteio);

			codigoPersonagemSelecionado = historiaCapitulo_006[numeroSorteio];
			nomeEpisodio = nomeHistoriaCapitulo_006[numeroSorteio];
			Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_006[numeroSorteio];

			nomeEpisodioExibido.text = nomeEpisodio.ToString ();
			nomeEpisodioExibido2.text = nomeEpisodio.ToString ();
			
			if (codigoPersonagemSelecionado < 1000) {
				stamina = 0;
				codInimigo = codigoPersonagemSelecionado;
				lbResposta.text = string.Empty;
				
				if (codigoPersonagemSelecionado < 10) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				}
				
				abaixar.SetActive (false);
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (true);
				Invoke ("cancelarAudio", 6.2f);
				
				if (Dados._meuPlaneta == 0) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 1) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 2) {
					Selecao.linkMapa = "Tela_Treino";
				} else {
					Selecao.linkMapa = "Tela_Treino";
				}
				
				botaoTreino.enabled = false;
				Invoke ("chamarLuta", 0.5f);
			} else {
				
				stamina = 1;
				abaixar.SetActive (false);
				botaoTreino.enabled = false;
				Invoke ("cancelarAudio", 6.2f);
				
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (false);
				
				imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
				imagemEpisodio.sprite = imagem1;
				atualizaSemLuta ();
				
				lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
			}
		}
		
		if (escolhas.value.Equals (7)) // Verifica a Turma7
		{
			Debug.Log ("Entrou TREINO NORMAL!");
			// Training rank points for tier 7 are 9000, lower than the 15000 that the story pick
			// sets.
			Inicio_Batalha._pontosChecaRank = 9000;

			// Index 0 to 10 for chapter 7.
			numeroSorteio = UnityEngine.Random.Range (0, 11);
			valorPontosTreino = 0;
			Debug.Log ("Numero escolhido: " + numeroSorteio);

			codigoPersonagemSelecionado = historiaCapitulo_007[numeroSorteio];
			nomeEpisodio = nomeHistoriaCapitulo_007[numeroSorteio];
			Inicio_Batalha._imagemFundoBatalha = nomeBatalhaCapitulo_007[numeroSorteio];

			nomeEpisodioExibido.text = nomeEpisodio.ToString ();
			nomeEpisodioExibido2.text = nomeEpisodio.ToString ();
			
			if (codigoPersonagemSelecionado < 1000) {
				stamina = 0;
				codInimigo = codigoPersonagemSelecionado;
				lbResposta.text = string.Empty;
				
				if (codigoPersonagemSelecionado < 10) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_000" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_00" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else if (codigoPersonagemSelecionado > 90 && codigoPersonagemSelecionado < 1000) {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_0" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				} else {
					imagem1 = Resources.Load<Sprite> ("Historia/Luta_" + codigoPersonagemSelecionado);
					imagemEpisodio.sprite = imagem1;
				}
				
				abaixar.SetActive (false);
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (true);
				Invoke ("cancelarAudio", 6.2f);
				
				if (Dados._meuPlaneta == 0) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 1) {
					Selecao.linkMapa = "Tela_Treino";
				} else if (Dados._meuPlaneta == 2) {
					Selecao.linkMapa = "Tela_Treino";
				} else {
					Selecao.linkMapa = "Tela_Treino";
				}
				
				botaoTreino.enabled = false;
				Invoke ("chamarLuta", 0.5f);
			} else {
				
				stamina = 1;
				abaixar.SetActive (false);
				botaoTreino.enabled = false;
				Invoke ("cancelarAudio", 6.2f);
				
				audioEpisodio.SetActive (true);
				painelEsperar.SetActive (false);
				
				imagem1 = Resources.Load<Sprite> ("Historia/Luta_9999");
				imagemEpisodio.sprite = imagem1;
				// With valorPontosTreino at 0 the six updates leave EquipeLuta_pontos unchanged.
				atualizaSemLuta ();
				
				lbResposta.text = "Você ganhou " + valorPontosTreino + " Pontos Treino";
			}
		}
	}

	/// <summary>
	/// Invoked 6.2 seconds after every pick. It restores abaixar and the button and hides the audio
	/// object, but leaves painelEsperar as it is.
	/// </summary>
	public void cancelarAudio(){
		abaixar.SetActive (true);
		botaoTreino.enabled = true;
		audioEpisodio.SetActive (false);
	}

	/// <summary>
	/// Target of Invoke("chamarLuta"); all of its work happens in Perso.
	/// </summary>
	public void chamarLuta(){
		Perso();
	}

    #region Database

	/// <summary>
	/// Reads the six team slots, their skills and the enemy for the current pick into static
	/// Dados_Batalha fields, then closes the connection and starts the scene load. Each slot N goes
	/// through three steps: its Personagem_equipeLutaN row for the account, the Dragon_List row for
	/// its Dragon_Cod giving four skill codes, and Habilidades rows that turn skills 1, 2 and 4
	/// into power values. A query that returns no row leaves the fields with their earlier values,
	/// and when several rows come back the last one wins.
	/// </summary>
	private void Perso()
	{
		IDbCommand dbcmd1 = dbconn.CreateCommand();
		// Filters on Conta_Cod with Dados._id, the same value the update methods match.
		dbcmd1.CommandText = "SELECT * FROM Personagem_equipeLuta1" + "   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader1 = dbcmd1.ExecuteReader();
		while(reader1.Read())
		{
			// Slot 1 stats: its code and name as stored, plus attack, defense, ki, HP and power
			// converted to decimal.
			Dados_Batalha._Perso01_Cod = (int)reader1["EquipeLuta_cod"];
			Dados_Batalha._Perso01_Nome = (string)reader1["EquipeLuta_nome"];
			// Unboxing needs the exact boxed type. These columns must come back as 64-bit integers
			// so they can be cast to long and then widened to decimal, and the (int) columns must
			// come back as 32-bit integers; any other type throws InvalidCastException.
			Dados_Batalha._perso01_Ataque = (decimal)(long)reader1["EquipeLuta_ataque"];
			Dados_Batalha._perso01_Defesa = (decimal)(long)reader1["EquipeLuta_defesa"];
			Dados_Batalha._perso01_KI = (decimal)(long)reader1["EquipeLuta_ki"];
			Dados_Batalha._perso01_HP = (decimal)(long)reader1["EquipeLuta_hp"];
			Dados_Batalha._perso01_PoderLuta = (decimal)(long)reader1["EquipeLuta_poder_luta"];
			// These bonus points feed slot 1's skill power below, so this read must come first.
			Dados_Personagem_01._SkillPontosAdicionais = (int)reader1["EquipeLuta_PontosAdicionais"];
			
			// Dragon_Cod links this row to the Dragon_List lookup that follows.
			Dados._perso1 = (int)reader1["Dragon_Cod"];
			
			Debug.Log (("Personagem 1" + Dados_Batalha._Perso01_Nome));
		}
		reader1.Close();
		reader1 = null;

		IDbCommand dbcmdh1 = dbconn.CreateCommand();
		dbcmdh1.CommandText = "SELECT * FROM Dragon_List" + "   WHERE Dragon_Cod = " + Dados._perso1;
		IDataReader readerh1 = dbcmdh1.ExecuteReader();
		while(readerh1.Read())
		{
			// Hab01 to Hab04 hold skill codes until the Habilidades reads below replace them with
			// power values. The _Cod copies keep the codes for skills 2, 3 and 4. Skill 3 is never
			// looked up, so _perso01_Hab03 stays a code.
			Dados_Batalha._perso01_Hab01 = (int)readerh1["Dragon_Hab1"];
			Dados_Batalha._perso01_Hab02 = (int)readerh1["Dragon_Hab2"];
			Dados_Batalha._perso01_Hab03 = (int)readerh1["Dragon_Hab3"];
			Dados_Batalha._perso01_Hab04 = (int)readerh1["Dragon_Hab4"];

			Dados_Batalha._perso01_Hab02_Cod = (int)readerh1["Dragon_Hab2"];
			Dados_Batalha._perso01_Hab03_Cod = (int)readerh1["Dragon_Hab3"];
			Dados_Batalha._perso01_Hab04_Cod = (int)readerh1["Dragon_Hab4"];
		}
		readerh1.Close();
		readerh1 = null;

		IDbCommand dbcmdh1_1 = dbconn.CreateCommand();
		// Must run after the Dragon_List read, which put the code used here into _perso01_Hab01.
		dbcmdh1_1.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab01;
		IDataReader readerh1_1 = dbcmdh1_1.ExecuteReader();
		while(readerh1_1.Read())
		{
			Dados_Batalha._perso01_Hab01 = (int)readerh1_1["Hab_Poder"];
			// Bonus points are divided with integer division. With Hab_Poder 40 and 10 bonus
			// points, skill 1 gets 40 + 10/3 = 43, skill 2 gets 40 + 5 = 45, and skill 4 gets 40 +
			// 10 = 50.
			Dados_Batalha._perso01_Hab01 = Dados_Batalha._perso01_Hab01 + (Dados_Personagem_01._SkillPontosAdicionais / 3);
		}
		readerh1_1.Close();
		readerh1_1 = null;

		IDbCommand dbcmdh1_2 = dbconn.CreateCommand();
		dbcmdh1_2.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab02;
		IDataReader readerh1_2 = dbcmdh1_2.ExecuteReader();
		while(readerh1_2.Read())
		{
			Dados_Batalha._perso01_Hab02 = (int)readerh1_2["Hab_Poder"];
			// Skill 2 gets half the bonus points, and its ki cost and name are read here.
			Dados_Batalha._perso01_Hab02 = Dados_Batalha._perso01_Hab02 + (Dados_Personagem_01._SkillPontosAdicionais / 2);
			Dados_Batalha._perso01_Hab02_KI = (int)readerh1_2["Hab_ConsumoKi"];
			Dados_Batalha._Perso01_NomeHab02 = (string)readerh1_2["Hab_Nome"];
		}
		readerh1_2.Close();
		readerh1_2 = null;

		IDbCommand dbcmdh1_4 = dbconn.CreateCommand();
		dbcmdh1_4.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab04;
		IDataReader readerh1_4 = dbcmdh1_4.ExecuteReader();
		while(readerh1_4.Read())
		{
			Dados_Batalha._perso01_Hab04 = (int)readerh1_4["Hab_Poder"];
			// Skill 4 gets the full bonus points, and its ki cost and name are read here.
			Dados_Batalha._perso01_Hab04 = Dados_Batalha._perso01_Hab04 + (Dados_Personagem_01._SkillPontosAdicionais / 1);
			Dados_Batalha._perso01_Hab04_KI = (int)readerh1_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso01_NomeHab04 = (string)readerh1_4["Hab_Nome"];
		}
		readerh1_4.Close();
		readerh1_4 = null;



		IDbCommand dbcmd2 = dbconn.CreateCommand();
		// Slot 2 repeats the slot 1 steps against its own table, storing into _perso02 fields and
		// Dados._perso2.
		dbcmd2.CommandText = "SELECT * FROM Personagem_equipeLuta2" + "   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader2 = dbcmd2.ExecuteReader();
		while(reader2.Read())
		{
			Dados_Batalha._Perso02_Cod = (int)reader2["EquipeLuta_cod"];
			Dados_Batalha._Perso02_Nome = (string)reader2["EquipeLuta_nome"];
			Dados_Batalha._perso02_Ataque = (decimal)(long)reader2["EquipeLuta_ataque"];
			Dados_Batalha._perso02_Defesa = (decimal)(long)reader2["EquipeLuta_defesa"];
			Dados_Batalha._perso02_KI = (decimal)(long)reader2["EquipeLuta_ki"];
			Dados_Batalha._perso02_HP = (decimal)(long)reader2["EquipeLuta_hp"];
			Dados_Batalha._perso02_PoderLuta = (decimal)(long)reader2["EquipeLuta_poder_luta"];
			// Bonus points for slot 2, read before its skill power is computed.
			Dados_Personagem_02._SkillPontosAdicionais = (int)reader2["EquipeLuta_PontosAdicionais"];
			
			Debug.Log (("Personagem 2" + Dados_Batalha._Perso02_Nome));
			Dados._perso2 = (int)reader2["Dragon_Cod"];
		}
		reader2.Close();
		reader2 = null;
		
		IDbCommand dbcmdh2 = dbconn.CreateCommand();
		// Skill codes for slot 2 come from its Dragon_Cod, just read.
		dbcmdh2.CommandText = "SELECT * FROM Dragon_List" + "   WHERE Dragon_Cod = " + Dados._perso2;
		IDataReader readerh2 = dbcmdh2.ExecuteReader();
		while(readerh2.Read())
		{
			Dados_Batalha._perso02_Hab01 = (int)readerh2["Dragon_Hab1"];
			Dados_Batalha._perso02_Hab02 = (int)readerh2["Dragon_Hab2"];
			Dados_Batalha._perso02_Hab03 = (int)readerh2["Dragon_Hab3"];
			Dados_Batalha._perso02_Hab04 = (int)readerh2["Dragon_Hab4"];
			
			Dados_Batalha._perso02_Hab02_Cod = (int)readerh2["Dragon_Hab2"];
			Dados_Batalha._perso02_Hab03_Cod = (int)readerh2["Dragon_Hab3"];
			Dados_Batalha._perso02_Hab04_Cod = (int)readerh2["Dragon_Hab4"];
		}
		readerh2.Close();
		readerh2 = null;
		
		IDbCommand dbcmdh2_1 = dbconn.CreateCommand();
		dbcmdh2_1.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab01;
		IDataReader readerh2_1 = dbcmdh2_1.ExecuteReader();
		while(readerh2_1.Read())
		{
			Dados_Batalha._perso02_Hab01 = (int)readerh2_1["Hab_Poder"];
			// Same thirds split as slot 1, using Dados_Personagem_02's bonus points.
			Dados_Batalha._perso02_Hab01 = Dados_Batalha._perso02_Hab01 + (Dados_Personagem_02._SkillPontosAdicionais / 3);
		}
		readerh2_1.Close();
		readerh2_1 = null;
		
		IDbCommand dbcmdh2_2 = dbconn.CreateCommand();
		dbcmdh2_2.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab02;
		IDataReader readerh2_2 = dbcmdh2_2.ExecuteReader();
		while(readerh2_2.Read())
		{
			Dados_Batalha._perso02_Hab02 = (int)readerh2_2["Hab_Poder"];
			Dados_Batalha._perso02_Hab02 = Dados_Batalha._perso02_Hab02 + (Dados_Personagem_02._SkillPontosAdicionais / 2);
			Dados_Batalha._perso02_Hab02_KI = (int)readerh2_2["Hab_ConsumoKi"];
			Dados_Batalha._Perso02_NomeHab02 = (string)readerh2_2["Hab_Nome"];
		}
		readerh2_2.Close();
		readerh2_2 = null;
		
		IDbCommand dbcmdh2_4 = dbconn.CreateCommand();
		dbcmdh2_4.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab04;
		IDataReader readerh2_4 = dbcmdh2_4.ExecuteReader();
		while(readerh2_4.Read())
		{
			Dados_Batalha._perso02_Hab04 = (int)readerh2_4["Hab_Poder"];
			Dados_Batalha._perso02_Hab04 = Dados_Batalha._perso02_Hab04 + (Dados_Personagem_02._SkillPontosAdicionais / 1);
			Dados_Batalha._perso02_Hab04_KI = (int)readerh2_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso02_NomeHab04 = (string)readerh2_4["Hab_Nome"];
		}
		readerh2_4.Close();
		readerh2_4 = null;



		IDbCommand dbcmd3 = dbconn.CreateCommand();	
		// Slot 3 repeats the same three steps with Personagem_equipeLuta3 and Dados_Personagem_03.
		dbcmd3.CommandText = "SELECT * FROM Personagem_equipeLuta3" + "   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader3 = dbcmd3.ExecuteReader();
		while(reader3.Read())
		{
			Dados_Batalha._Perso03_Cod = (int)reader3["EquipeLuta_cod"];
			Dados_Batalha._Perso03_Nome = (string)reader3["EquipeLuta_nome"];
			Dados_Batalha._perso03_Ataque = (decimal)(long)reader3["EquipeLuta_ataque"];
			Dados_Batalha._perso03_Defesa = (decimal)(long)reader3["EquipeLuta_defesa"];
			Dados_Batalha._perso03_KI = (decimal)(long)reader3["EquipeLuta_ki"];
			Dados_Batalha._perso03_HP = (decimal)(long)reader3["EquipeLuta_hp"];
			Dados_Batalha._perso03_PoderLuta = (decimal)(long)reader3["EquipeLuta_poder_luta"];
			Dados_Personagem_03._SkillPontosAdicionais = (int)reader3["EquipeLuta_PontosAdicionais"];
			
			Debug.Log (("Personagem 3" + Dados_Batalha._Perso03_Nome));
			Dados._perso3 = (int)reader3["Dragon_Cod"];
		}
		reader3.Close();
		reader3 = null;
		
		IDbCommand dbcmdh3 = dbconn.CreateCommand();
		// Dragon_List lookup for slot 3, which must follow the team row read above.
		dbcmdh3.CommandText = "SELECT * FROM Dragon_List" + "   WHERE Dragon_Cod = " + Dados._perso3;
		IDataReader readerh3 = dbcmdh3.ExecuteReader();
		while(readerh3.Read())
		{
			Dados_Batalha._perso03_Hab01 = (int)readerh3["Dragon_Hab1"];
			Dados_Batalha._perso03_Hab02 = (int)readerh3["Dragon_Hab2"];
			Dados_Batalha._perso03_Hab03 = (int)readerh3["Dragon_Hab3"];
			Dados_Batalha._perso03_Hab04 = (int)readerh3["Dragon_Hab4"];
			
			Dados_Batalha._perso03_Hab02_Cod = (int)readerh3["Dragon_Hab2"];
			Dados_Batalha._perso03_Hab03_Cod = (int)readerh3["Dragon_Hab3"];
			Dados_Batalha._perso03_Hab04_Cod = (int)readerh3["Dragon_Hab4"];
		}
		readerh3.Close();
		readerh3 = null;
		
		IDbCommand dbcmdh3_1 = dbconn.CreateCommand();
		dbcmdh3_1.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab01;
		IDataReader readerh3_1 = dbcmdh3_1.ExecuteReader();
		while(readerh3_1.Read())
		{
			Dados_Batalha._perso03_Hab01 = (int)readerh3_1["Hab_Poder"];
			// Skill 1 power for slot 3 plus a third of its bonus points.
			Dados_Batalha._perso03_Hab01 = Dados_Batalha._perso03_Hab01 + (Dados_Personagem_03._SkillPontosAdicionais / 3);
		}
		readerh3_1.Close();
		readerh3_1 = null;
		
		IDbCommand dbcmdh3_2 = dbconn.CreateCommand();
		dbcmdh3_2.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab02;
		IDataReader readerh3_2 = dbcmdh3_2.ExecuteReader();
		while(readerh3_2.Read())
		{
			Dados_Batalha._perso03_Hab02 = (int)readerh3_2["Hab_Poder"];
			Dados_Batalha._perso03_Hab02 = Dados_Batalha._perso03_Hab02 + (Dados_Personagem_03._SkillPontosAdicionais / 2);
			Dados_Batalha._perso03_Hab02_KI = (int)readerh3_2["Hab_ConsumoKi"];
			Dados_Batalha._Perso03_NomeHab02 = (string)readerh3_2["Hab_Nome"];
		}
		readerh3_2.Close();
		readerh3_2 = null;
		
		IDbCommand dbcmdh3_4 = dbconn.CreateCommand();
		dbcmdh3_4.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab04;
		IDataReader readerh3_4 = dbcmdh3_4.ExecuteReader();
		while(readerh3_4.Read())
		{
			Dados_Batalha._perso03_Hab04 = (int)readerh3_4["Hab_Poder"];
			Dados_Batalha._perso03_Hab04 = Dados_Batalha._perso03_Hab04 + (Dados_Personagem_03._SkillPontosAdicionais / 1);
			Dados_Batalha._perso03_Hab04_KI = (int)readerh3_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso03_NomeHab04 = (string)readerh3_4["Hab_Nome"];
		}
		readerh3_4.Close();
		readerh3_4 = null;



		IDbCommand dbcmd4 = dbconn.CreateCommand();	
		// Slot 4 repeats the same three steps with Personagem_equipeLuta4 and Dados_Personagem_04.
		dbcmd4.CommandText = "SELECT * FROM Personagem_equipeLuta4" + "   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader4 = dbcmd4.ExecuteReader();
		while(reader4.Read())
		{
			Dados_Batalha._Perso04_Cod = (int)reader4["EquipeLuta_cod"];
			Dados_Batalha._Perso04_Nome = (string)reader4["EquipeLuta_nome"];
			Dados_Batalha._perso04_Ataque = (decimal)(long)reader4["EquipeLuta_ataque"];
			Dados_Batalha._perso04_Defesa = (decimal)(long)reader4["EquipeLuta_defesa"];
			Dados_Batalha._perso04_KI = (decimal)(long)reader4["EquipeLuta_ki"];
			Dados_Batalha._perso04_HP = (decimal)(long)reader4["EquipeLuta_hp"];
			Dados_Batalha._perso04_PoderLuta = (decimal)(long)reader4["EquipeLuta_poder_luta"];
			Dados_Personagem_04._SkillPontosAdicionais = (int)reader4["EquipeLuta_PontosAdicionais"];
			
			Debug.Log (("Personagem 4" + Dados_Batalha._Perso04_Nome));
			Dados._perso4 = (int)reader4["Dragon_Cod"];
		}
		reader4.Close();
		reader4 = null;
		
		IDbCommand dbcmdh4 = dbconn.CreateCommand();
		// Dragon_List lookup for slot 4 with Dados._perso4.
		dbcmdh4.CommandText = "SELECT * FROM Dragon_List" + "   WHERE Dragon_Cod = " + Dados._perso4;
		IDataReader readerh4 = dbcmdh4.ExecuteReader();
		while(readerh4.Read())
		{
			Dados_Batalha._perso04_Hab01 = (int)readerh4["Dragon_Hab1"];
			Dados_Batalha._perso04_Hab02 = (int)readerh4["Dragon_Hab2"];
			Dados_Batalha._perso04_Hab03 = (int)readerh4["Dragon_Hab3"];
			Dados_Batalha._perso04_Hab04 = (int)readerh4["Dragon_Hab4"];
			
			Dados_Batalha._perso04_Hab02_Cod = (int)readerh4["Dragon_Hab2"];
			Dados_Batalha._perso04_Hab03_Cod = (int)readerh4["Dragon_Hab3"];
			Dados_Batalha._perso04_Hab04_Cod = (int)readerh4["Dragon_Hab4"];
		}
		readerh4.Close();
		readerh4 = null;
		
		IDbCommand dbcmdh4_1 = dbconn.CreateCommand();
		dbcmdh4_1.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab01;
		IDataReader readerh4_1 = dbcmdh4_1.ExecuteReader();
		while(readerh4_1.Read())
		{
			Dados_Batalha._perso04_Hab01 = (int)readerh4_1["Hab_Poder"];
			// Skill 1 power for slot 4 plus a third of its bonus points.
			Dados_Batalha._perso04_Hab01 = Dados_Batalha._perso04_Hab01 + (Dados_Personagem_04._SkillPontosAdicionais / 3);
		}
		readerh4_1.Close();
		readerh4_1 = null;
		
		IDbCommand dbcmdh4_2 = dbconn.CreateCommand();
		dbcmdh4_2.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab02;
		IDataReader readerh4_2 = dbcmdh4_2.ExecuteReader();
		while(readerh4_2.Read())
		{
			Dados_Batalha._perso04_Hab02 = (int)readerh4_2["Hab_Poder"];
			Dados_Batalha._perso04_Hab02 = Dados_Batalha._perso04_Hab02 + (Dados_Personagem_04._SkillPontosAdicionais / 2);
			Dados_Batalha._perso04_Hab02_KI = (int)readerh4_2["Hab_ConsumoKi"];
			Dados_Batalha._Perso04_NomeHab02 = (string)readerh4_2["Hab_Nome"];
		}
		readerh4_2.Close();
		readerh4_2 = null;
		
		IDbCommand dbcmdh4_4 = dbconn.CreateCommand();
		dbcmdh4_4.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab04;
		IDataReader readerh4_4 = dbcmdh4_4.ExecuteReader();
		while(readerh4_4.Read())
		{
			Dados_Batalha._perso04_Hab04 = (int)readerh4_4["Hab_Poder"];
			Dados_Batalha._perso04_Hab04 = Dados_Batalha._perso04_Hab04 + (Dados_Personagem_04._SkillPontosAdicionais / 1);
			Dados_Batalha._perso04_Hab04_KI = (int)readerh4_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso04_NomeHab04 = (string)readerh4_4["Hab_Nome"];
		}
		readerh4_4.Close();
		readerh4_4 = null;



		IDbCommand dbcmd5 = dbconn.CreateCommand();	
		// Slot 5 repeats the same three steps with Personagem_equipeLuta5 and Dados_Personagem_05.
		dbcmd5.CommandText = "SELECT * FROM Personagem_equipeLuta5" + "   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader5 = dbcmd5.ExecuteReader();
		while(reader5.Read())
		{
			Dados_Batalha._Perso05_Cod = (int)reader5["EquipeLuta_cod"];
			Dados_Batalha._Perso05_Nome = (string)reader5["EquipeLuta_nome"];
			Dados_Batalha._perso05_Ataque = (decimal)(long)reader5["EquipeLuta_ataque"];
			Dados_Batalha._perso05_Defesa = (decimal)(long)reader5["EquipeLuta_defesa"];
			Dados_Batalha._perso05_KI = (decimal)(long)reader5["EquipeLuta_ki"];
			Dados_Batalha._perso05_HP = (decimal)(long)reader5["EquipeLuta_hp"];
			Dados_Batalha._perso05_PoderLuta = (decimal)(long)reader5["EquipeLuta_poder_luta"];
			Dados_Personagem_05._SkillPontosAdicionais = (int)reader5["EquipeLuta_PontosAdicionais"];
			
			Debug.Log (("Personagem 5" + Dados_Batalha._Perso05_Nome));
			Dados._perso5 = (int)reader5["Dragon_Cod"];
		}
		reader5.Close();
		reader5 = null;
		
		IDbCommand dbcmdh5 = dbconn.CreateCommand();
		// Dragon_List lookup for slot 5 with Dados._perso5.
		dbcmdh5.CommandText = "SELECT * FROM Dragon_List" + "   WHERE Dragon_Cod = " + Dados._perso5;
		IDataReader readerh5 = dbcmdh5.ExecuteReader();
		while(readerh5.Read())
		{
			Dados_Batalha._perso05_Hab01 = (int)readerh5["Dragon_Hab1"];
			Dados_Batalha._perso05_Hab02 = (int)readerh5["Dragon_Hab2"];
			Dados_Batalha._perso05_Hab03 = (int)readerh5["Dragon_Hab3"];
			Dados_Batalha._perso05_Hab04 = (int)readerh5["Dragon_Hab4"];
			
			Dados_Batalha._perso05_Hab02_Cod = (int)readerh5["Dragon_Hab2"];
			Dados_Batalha._perso05_Hab03_Cod = (int)readerh5["Dragon_Hab3"];
			Dados_Batalha._perso05_Hab04_Cod = (int)readerh5["Dragon_Hab4"];
		}
		readerh5.Close();
		readerh5 = null;
		
		IDbCommand dbcmdh5_1 = dbconn.CreateCommand();
		dbcmdh5_1.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab01;
		IDataReader readerh5_1 = dbcmdh5_1.ExecuteReader();
		while(readerh5_1.Read())
		{
			Dados_Batalha._perso05_Hab01 = (int)readerh5_1["Hab_Poder"];
			// Skill 1 power for slot 5 plus a third of its bonus points.
			Dados_Batalha._perso05_Hab01 = Dados_Batalha._perso05_Hab01 + (Dados_Personagem_05._SkillPontosAdicionais / 3);
		}
		readerh5_1.Close();
		readerh5_1 = null;
		
		IDbCommand dbcmdh5_2 = dbconn.CreateCommand();
		dbcmdh5_2.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab02;
		IDataReader readerh5_2 = dbcmdh5_2.ExecuteReader();
		while(readerh5_2.Read())
		{
			Dados_Batalha._perso05_Hab02 = (int)readerh5_2["Hab_Poder"];
			Dados_Batalha._perso05_Hab02 = Dados_Batalha._perso05_Hab02 + (Dados_Personagem_05._SkillPontosAdicionais / 2);
			Dados_Batalha._perso05_Hab02_KI = (int)readerh5_2["Hab_ConsumoKi"];
			Dados_Batalha._Perso05_NomeHab02 = (string)readerh5_2["Hab_Nome"];
		}
		readerh5_2.Close();
		readerh5_2 = null;
		
		IDbCommand dbcmdh5_4 = dbconn.CreateCommand();
		dbcmdh5_4.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab04;
		IDataReader readerh5_4 = dbcmdh5_4.ExecuteReader();
		while(readerh5_4.Read())
		{
			Dados_Batalha._perso05_Hab04 = (int)readerh5_4["Hab_Poder"];
			Dados_Batalha._perso05_Hab04 = Dados_Batalha._perso05_Hab04 + (Dados_Personagem_05._SkillPontosAdicionais / 1);
			Dados_Batalha._perso05_Hab04_KI = (int)readerh5_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso05_NomeHab04 = (string)readerh5_4["Hab_Nome"];
		}
		readerh5_4.Close();
		readerh5_4 = null;


		
		IDbCommand dbcmd6 = dbconn.CreateCommand();	
		// Slot 6 repeats the same three steps with Personagem_equipeLuta6 and Dados_Personagem_06.
		dbcmd6.CommandText = "SELECT * FROM Personagem_equipeLuta6" + "   WHERE Conta_Cod = " + Dados._id;
		IDataReader reader6 = dbcmd6.ExecuteReader();
		while(reader6.Read())
		{
			Dados_Batalha._Perso06_Cod = (int)reader6["EquipeLuta_cod"];
			Dados_Batalha._Perso06_Nome = (string)reader6["EquipeLuta_nome"];
			Dados_Batalha._perso06_Ataque = (decimal)(long)reader6["EquipeLuta_ataque"];
			Dados_Batalha._perso06_Defesa = (decimal)(long)reader6["EquipeLuta_defesa"];
			Dados_Batalha._perso06_KI = (decimal)(long)reader6["EquipeLuta_ki"];
			Dados_Batalha._perso06_HP = (decimal)(long)reader6["EquipeLuta_hp"];
			Dados_Batalha._perso06_PoderLuta = (decimal)(long)reader6["EquipeLuta_poder_luta"];
			Dados_Personagem_06._SkillPontosAdicionais = (int)reader6["EquipeLuta_PontosAdicionais"];
			
			Debug.Log (("Personagem 6" + Dados_Batalha._Perso06_Nome));
			Dados._perso6 = (int)reader6["Dragon_Cod"];
		}
		reader6.Close();
		reader6 = null;
		
		IDbCommand dbcmdh6 = dbconn.CreateCommand();
		// Dragon_List lookup for slot 6 with Dados._perso6.
		dbcmdh6.CommandText = "SELECT * FROM Dragon_List" + "   WHERE Dragon_Cod = " + Dados._perso6;
		IDataReader readerh6 = dbcmdh6.ExecuteReader();
		while(readerh6.Read())
		{
			Dados_Batalha._perso06_Hab01 = (int)readerh6["Dragon_Hab1"];
			Dados_Batalha._perso06_Hab02 = (int)readerh6["Dragon_Hab2"];
			Dados_Batalha._perso06_Hab03 = (int)readerh6["Dragon_Hab3"];
			Dados_Batalha._perso06_Hab04 = (int)readerh6["Dragon_Hab4"];
			
			Dados_Batalha._perso06_Hab02_Cod = (int)readerh6["Dragon_Hab2"];
			Dados_Batalha._perso06_Hab03_Cod = (int)readerh6["Dragon_Hab3"];
			Dados_Batalha._perso06_Hab04_Cod = (int)readerh6["Dragon_Hab4"];
		}
		readerh6.Close();
		readerh6 = null;
		
		IDbCommand dbcmdh6_1 = dbconn.CreateCommand();
		dbcmdh6_1.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab01;
		IDataReader readerh6_1 = dbcmdh6_1.ExecuteReader();
		while(readerh6_1.Read())
		{
			Dados_Batalha._perso06_Hab01 = (int)readerh6_1["Hab_Poder"];
			// Skill 1 power for slot 6 plus a third of its bonus points.
			Dados_Batalha._perso06_Hab01 = Dados_Batalha._perso06_Hab01 + (Dados_Personagem_06._SkillPontosAdicionais / 3);
		}
		readerh6_1.Close();
		readerh6_1 = null;
		
		IDbCommand dbcmdh6_2 = dbconn.CreateCommand();
		dbcmdh6_2.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab02;
		IDataReader readerh6_2 = dbcmdh6_2.ExecuteReader();
		while(readerh6_2.Read())
		{
			Dados_Batalha._perso06_Hab02 = (int)readerh6_2["Hab_Poder"];
			Dados_Batalha._perso06_Hab02 = Dados_Batalha._perso06_Hab02 + (Dados_Personagem_06._SkillPontosAdicionais / 2);
			Dados_Batalha._perso06_Hab02_KI = (int)readerh6_2["Hab_ConsumoKi"];
			Dados_Batalha._Perso06_NomeHab02 = (string)readerh6_2["Hab_Nome"];
		}
		readerh6_2.Close();
		readerh6_2 = null;
		
		IDbCommand dbcmdh6_4 = dbconn.CreateCommand();
		dbcmdh6_4.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab04;
		IDataReader readerh6_4 = dbcmdh6_4.ExecuteReader();
		while(readerh6_4.Read())
		{
			Dados_Batalha._perso06_Hab04 = (int)readerh6_4["Hab_Poder"];
			Dados_Batalha._perso06_Hab04 = Dados_Batalha._perso06_Hab04 + (Dados_Personagem_06._SkillPontosAdicionais / 1);
			Dados_Batalha._perso06_Hab04_KI = (int)readerh6_4["Hab_ConsumoKi"];
			Dados_Batalha._Perso06_NomeHab04 = (string)readerh6_4["Hab_Nome"];
		}
		readerh6_4.Close();
		readerh6_4 = null;


        IDbCommand dbcmdInim = dbconn.CreateCommand();
        // Enemy row for codInimigo, set by the most recent fight pick.
        dbcmdInim.CommandText = "SELECT * FROM Inimigos" + "   WHERE Inim_Cod = " + codInimigo;
        IDataReader readerInim = dbcmdInim.ExecuteReader();
        while (readerInim.Read())
        {
            // Enemy stats go straight into Dados_Batalha. _Inimigo_Fala takes the Inim_FotoCampo
            // column.
            Dados_Batalha._Inimigo_Cod = (int)readerInim["Inim_Cod"];
            Dados_Batalha._Inimigo_Nome = (string)readerInim["Inim_Nome"];
            Dados_Batalha._Inimigo_Fala = (string)readerInim["Inim_FotoCampo"];
            Dados_Batalha._Inimigo_Ataque = (decimal)(long)readerInim["Inim_ATK"];
            Dados_Batalha._Inimigo_Defesa = (decimal)(long)readerInim["Inim_DEF"];
            Dados_Batalha._Inimigo_HP = (decimal)(long)readerInim["Inim_HP"];
            Dados_Batalha._Inimigo_PoderLuta = (decimal)(long)readerInim["Inim_PoderLuta"];

            // Inim_Ki and Inim_CodEspecial hold skill codes. The two Habilidades reads below
            // replace _Inimigo_Hab01 and _Inimigo_Hab02 with power values, with no bonus added,
            // while the _Cod fields keep the codes.
            Dados_Batalha._Inimigo_Hab01 = (int)readerInim["Inim_Ki"];
            Dados_Batalha._Inimigo_Hab01_Cod = (int)readerInim["Inim_Ki"];
            Dados_Batalha._Inimigo_Hab02 = (int)readerInim["Inim_CodEspecial"];
            Dados_Batalha._Inimigo_Hab02_Cod = (int)readerInim["Inim_CodEspecial"];
            Dados_Batalha._Inimigo_Tipo = (int)readerInim["Tpinimigo_Cod"];
            // Drop values are copied as stored: training points from Inim_PontosTreino and zenis
            // from Inim_CodItem1.
            Dados_Batalha._Inimigo_DropPontosTreino = (int)readerInim["Inim_PontosTreino"];
            Dados_Batalha._Inimigo_DropZenis = (int)readerInim["Inim_CodItem1"];
            // The drop item column depends on Dados._meuPlaneta, 0 to 3. Any other value leaves
            // _Inimigo_DropItemCod as it was.
            if (Dados._meuPlaneta == 0)
            {
                Dados_Batalha._Inimigo_DropItemCod = (int)readerInim["Inim_CodItem2"];
            }
            else if (Dados._meuPlaneta == 1)
            {
                Dados_Batalha._Inimigo_DropItemCod = (int)readerInim["Inimigo_DropItemNamek"];
            }
            else if (Dados._meuPlaneta == 2)
            {
                Dados_Batalha._Inimigo_DropItemCod = (int)readerInim["Inimigo_DropItemSaiyan"];
            }
            else if (Dados._meuPlaneta == 3)
            {
                Dados_Batalha._Inimigo_DropItemCod = (int)readerInim["Inimigo_DropItemFreeza"];
            }
            // Both fields start with the card code. The card lookup below overwrites
            // _Inimigo_DropCardCod with a number cut from Card_Foto, while _Inimigo_CardCod keeps
            // the code.
            Dados_Batalha._Inimigo_DropCardCod = (int)readerInim["Inim_CodItem3"];
            Dados_Batalha._Inimigo_CardCod = (int)readerInim["Inim_CodItem3"];
            // Drop level is taken from the Inim_CodIEquip2 column.
            Dados_Batalha._Inimigo_DropLevel = (int)readerInim["Inim_CodIEquip2"];

            Debug.Log("Inimigo" + Dados_Batalha._Inimigo_Nome);
        }
        readerInim.Close();
        readerInim = null;

        IDbCommand dbcmdHabInim = dbconn.CreateCommand();
        // Uses the skill code stored during the Inimigos read, so it must come after that read.
        dbcmdHabInim.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab01;
        IDataReader readerHabInim = dbcmdHabInim.ExecuteReader();
        while (readerHabInim.Read())
        {
            Dados_Batalha._Inimigo_Hab01 = (int)readerHabInim["Hab_Poder"];
        }
        readerHabInim.Close();
        readerHabInim = null;

        IDbCommand dbcmdHab2Inim = dbconn.CreateCommand();
        // Same lookup for the second enemy skill code.
        dbcmdHab2Inim.CommandText = "SELECT * FROM Habilidades" + "   WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab02;
        IDataReader readerHab2Inim = dbcmdHab2Inim.ExecuteReader();
        while (readerHab2Inim.Read())
        {
            Dados_Batalha._Inimigo_Hab02 = (int)readerHab2Inim["Hab_Poder"];
        }
        readerHab2Inim.Close();
        readerHab2Inim = null;

        // Carrega Card
        IDbCommand dbcmdCardInim = dbconn.CreateCommand();
        // The query text is built with the code from Inim_CodItem3 before the loop overwrites the
        // field.
        dbcmdCardInim.CommandText = "SELECT * FROM CardsLista" + "   WHERE Card_Cod = " + Dados_Batalha._Inimigo_DropCardCod;
        IDataReader readerCardInim = dbcmdCardInim.ExecuteReader();
        while (readerCardInim.Read())
        {
            string codCardInimigo = (string)  readerCardInim["Card_Foto"];
            Debug.Log("Numero do Card Imagem: " + codCardInimigo);  
            // Takes four characters starting at index 13. A Card_Foto shorter than 17 characters
            // throws ArgumentOutOfRangeException.
            codCardInimigo = codCardInimigo.Substring(13, 4);

            // When the four characters are digits, for example "0042", the field becomes 42. When
            // they are not a number, int.TryParse writes 0.
            int.TryParse(codCardInimigo, out Dados_Batalha._Inimigo_DropCardCod);

            Debug.Log("Numero do Card: " + Dados_Batalha._Inimigo_CardCod);
            // Card name shown by the battle code is read from Card_Nome.
            Dados_Batalha._Inimigo_DropCardNome = (string)readerCardInim["Card_Nome"];
            Debug.Log("Nome do Card: " + Dados_Batalha._Inimigo_DropCardNome);


        }
        readerCardInim.Close();
        readerCardInim = null;
        
        // The connection is closed before the coroutine starts, and nothing after this point reads
        // the database.
        SairDoServer();
		// StartCoroutine ties the coroutine to this MonoBehaviour, which must stay active until
		// the scene switches.
		StartCoroutine (StartLevel());
	}

	/// <summary>
	/// Loads "Tela_Batalha" in the background with activation held back, shows the loading screen,
	/// waits at least one second, and then activates the scene. While allowSceneActivation is false
	/// Unity stops progress at 0.9, so the 0.89 check is passed once loading has finished.
	/// </summary>
	IEnumerator StartLevel()
	{
		Debug.Log ("Entrou");
		AsyncOperation asyncOP = new AsyncOperation ();
		asyncOP = SceneManager.LoadSceneAsync ("Tela_Batalha", LoadSceneMode.Single);
		asyncOP.allowSceneActivation = false;
		// Needs an active object named "LOADING" with at least one child. GameObject.Find skips
		// inactive objects and returns null, which throws here.
		GameObject.Find ("LOADING").transform.GetChild (0).gameObject.SetActive (true);
		yield return new WaitForSeconds (1);
		// Checked once per frame until loading reaches its held point.
		while(asyncOP.progress < 0.89f)
		{
			yield return new WaitForEndOfFrame();
		}
		// Releases the activation. In Single mode the loaded scene then replaces the open scenes.
		asyncOP.allowSceneActivation = true;
	}

	/// <summary>
	/// Adds one to Conta_Adicional2 and the current stamina to Conta_Stamina for the account in a
	/// single UPDATE. With stamina 2 the statement ends "Conta_Stamina = Conta_Stamina +2 where
	/// Conta_Cod = '&lt;id&gt;'". There is no try/catch, so a database error propagates to the
	/// calling branch.
	/// </summary>
	public void aumentaPontosHistora(){

		// Story progress per pick is fixed at 1, whatever the tier.
		int pontosCapitulo = 1;
		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "update Conta set " +
			"Conta_Adicional2 = Conta_Adicional2 +" + pontosCapitulo + ", " +
				"Conta_Stamina = Conta_Stamina +" + stamina +
				" where Conta_Cod = '" + Dados._id + "'";
		
		Debug.Log ("Atualizar meus pontos hiistoria: +" + pontosCapitulo);
		Debug.Log ("Atualizar TESTE: +" + dbcmd.CommandText);

		// Runs on dbconn, so it must be called before Perso closes the connection.
		dbcmd.ExecuteNonQuery();
	}

	/// <summary>
	/// Adds valorPontosTreino to EquipeLuta_pontos in all six team tables for the account. SQLite
	/// matches table names without regard to case, so these statements reach the tables that Perso
	/// reads. The updates are separate statements with no transaction: if one throws, the rest are
	/// skipped while the earlier ones stay applied.
	/// </summary>
	public void atualizaSemLuta(){
		try{
			IDbCommand dbcmd = dbconn.CreateCommand();
			dbcmd.CommandText = "update Personagem_equipeluta1 set " +
				"EquipeLuta_pontos = EquipeLuta_pontos +" + valorPontosTreino + 
					" where Conta_Cod = '" + Dados._id + "'";
			// Returns the number of rows changed, which is not used; an account with no row in a
			// table simply changes nothing there.
			dbcmd.ExecuteNonQuery();
			dbcmd.Dispose();

			Debug.Log("cod " + Dados_Personagem_01._Perso_Cod);
			Debug.Log("1- Aumentou: " + valorPontosTreino);

			// Slot 2 table, same addition.
			IDbCommand dbcmd1 = dbconn.CreateCommand();
			dbcmd1.CommandText = "update Personagem_equipeluta2 set " +
				"EquipeLuta_pontos = EquipeLuta_pontos +" + valorPontosTreino + 
					" where Conta_Cod = '" + Dados._id + "'";
			dbcmd1.ExecuteNonQuery();
			dbcmd1.Dispose();

			Debug.Log("2- Aumentou: " + valorPontosTreino);

			// Slot 3 table, same addition.
			IDbCommand dbcmd2 = dbconn.CreateCommand();
			dbcmd2.CommandText = "update Personagem_equipeluta3 set " +
				"EquipeLuta_pontos = EquipeLuta_pontos +" + valorPontosTreino + 
					" where Conta_Cod = '" + Dados._id + "'";
			dbcmd2.ExecuteNonQuery();
			dbcmd2.Dispose();
			
			Debug.Log("3- Aumentou: " + valorPontosTreino);

			// Slot 4 table, same addition.
			IDbCommand dbcmd3 = dbconn.CreateCommand();
			dbcmd3.CommandText = "update Personagem_equipeluta4 set " +
				"EquipeLuta_pontos = EquipeLuta_pontos +" + valorPontosTreino + 
					" where Conta_Cod = '" + Dados._id + "'";
			dbcmd3.ExecuteNonQuery();
			dbcmd3.Dispose();
			
			Debug.Log("4- Aumentou: " + valorPontosTreino);

			// Slot 5 table, same addition.
			IDbCommand dbcmd4 = dbconn.CreateCommand();
			dbcmd4.CommandText = "update Personagem_equipeluta5 set " +
				"EquipeLuta_pontos = EquipeLuta_pontos +" + valorPontosTreino + 
					" where Conta_Cod = '" + Dados._id + "'";
			dbcmd4.ExecuteNonQuery();
			dbcmd4.Dispose();

			Debug.Log("5- Aumentou: " + valorPontosTreino);

			// Slot 6 table, the last of the six.
			IDbCommand dbcmd5 = dbconn.CreateCommand();
			dbcmd5.CommandText = "update Personagem_equipeluta6 set " +
				"EquipeLuta_pontos = EquipeLuta_pontos +" + valorPontosTreino + 
					" where Conta_Cod = '" + Dados._id + "'";
			dbcmd5.ExecuteNonQuery();
			dbcmd5.Dispose();
			
			Debug.Log("6- Aumentou: " + valorPontosTreino);
			
		}catch(Exception erro){
			
			// On failure the error text goes to the log and to the Text on the child at index 6 of
			// the object tagged "Painel_Conclusao_Treino". If that object or child is absent, this
			// line throws from inside the handler.
			Debug.Log ("Erro: " + erro);
			GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (6).GetComponent<Text> ().text = erro.ToString ();
		}
	}

    /// <summary>
    /// Releases dbconn; it is called once, at the end of Perso.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }

    #endregion
}
