/*
 * Spends one DNA item of a chosen tier to grant a random character, and records both changes in a
 * local SQLite database. Each public verificaQtdeNN entry point picks one of four planet
 * components by Dados._meuPlaneta and has it reload its DNA counts. It then checks the count for
 * that tier, draws a random index into that planet's DNA_00N array and passes the resulting
 * character code to ganhaPersonagem. ganhaPersonagem reads the character and its skills, inserts a
 * new Personagem_equipe row, fills the result panel and swaps the displayed model; the matching
 * diminuirDnaNN then writes the lowered count back. Every database method reopens the shared
 * dbconn field first, and falha switches the audio feedback objects off again one second after
 * each attempt.
 */
using System;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine;
using UnityEngine.UI;

public class Usar_DNA : MonoBehaviour
{
	private String _linhaDeConexao;
	/// <summary>
	/// Filled by GenerateConnectionString with the "URI=file:" form that SqliteConnection accepts.
	/// ConectarAoServer reads it right after that call, so it always reflects the last database
	/// name passed in.
	/// </summary>
	private string _stringDeConexao = String.Empty;
	/// <summary>
	/// The one connection shared by every database method here. ConectarAoServer closes any
	/// previous instance before replacing it, so each reconnect leaves at most one connection from
	/// this component open.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;
	/// <summary>
	/// Object that carries the Planeta_Humano, Planeta_Namek, Planeta_Saiyan and Planeta_Alien
	/// components fetched in Awake. Each verificaQtde branch calls into one of them, so a missing
	/// component fails on the first call to that branch.
	/// </summary>
	public GameObject valores;
	/// <summary>
	/// Result panel. It is hidden in Awake and shown just before ganhaPersonagem fills its texts.
	/// </summary>
	public GameObject abrirMenuFinal;
	public int nivelDNA;
	/// <summary>
	/// Item code written as Itens_Cod in every diminuirDna update, whichever tier was spent. The
	/// row that loses units is therefore chosen by this field, not by which verificaQtde method
	/// ran.
	/// </summary>
	public int codItem;

	Planeta_Humano planetaHumano;
	Planeta_Namek planetaNamek;
	Planeta_Saiyan planetSaiyan;
	Planeta_Alien planetAlien;

	/// <summary>
	/// Index drawn in the last verificaQtde call; the integer Random.Range excludes its upper
	/// bound.
	/// </summary>
	int numeroSorteio;
	/// <summary>
	/// Character code read from the planet's DNA array at numeroSorteio and handed to
	/// ganhaPersonagem.
	/// </summary>
	int codigoPersonagemSelecionado;
	/// <summary>
	/// Stats of the last character read by ganhaPersonagem. Hab01 and Hab02 first hold skill codes
	/// and are later overwritten with the power read for those skills.
	/// </summary>
	private int atk, def, hp, ki, poderLuta, Hab00, Hab01, Hab02;
	private string nomePerso = String.Empty;
	private string raridade = String.Empty;

	public Text nomePersonagem;
	public Text atkPersonagem;
	public Text defPersonagem;
	public Text hpPersonagem;
	public Text kiPersonagem;
	public Text poderLutaPersonagem;
	public Text raridadePersonagem;

	public Sprite imagem1;
	public Image Perso1;
	public Image rank01;
	/// <summary>
	/// Rank code from PersonagemRank, used to build the name of the rank letter sprite.
	/// </summary>
	int rank11;
	public Text minhaQtdeDna;
	public GameObject audioOK;
	public GameObject audioFalha;

	/// <summary>
	/// Static, so every Usar_DNA instance shares the spawn position that ganhaPersonagem takes from
	/// ladoPersonagem.
	/// </summary>
	public static Vector3 posicaoInicial;
	public GameObject ladoPersonagem;

	/// <summary>
	/// Resolves the four planet components and opens the database before any button can call in. It
	/// also hides the result panel so that the panel appears only after a successful draw.
	/// </summary>
	void Awake() {
		Debug.Log("Carregando Dados DNA");
		// All four lookups use the same valores object; a missing component leaves its field null
		// and only the branch using it fails.
		planetaHumano = valores.GetComponent<Planeta_Humano>();
		planetaNamek = valores.GetComponent<Planeta_Namek>();
		planetSaiyan = valores.GetComponent<Planeta_Saiyan>();
		planetAlien = valores.GetComponent<Planeta_Alien>();

		ConectarAoServer();
		abrirMenuFinal.SetActive(false);
	}

	void Start() {

	}

	void Update () {

	}

	/// <summary>
	/// Replaces dbconn with a newly opened connection to the persistent copy of dbworldNovo.db. It
	/// calls GenerateConnectionString itself, so callers that ran it just before repeat the same
	/// file check.
	/// </summary>
	private void ConectarAoServer()
	{
		GenerateConnectionString ("dbworldNovo.db");
		// conectando e abrindo
		String stringDeConexao = _stringDeConexao;
		// pegar o arquivo que salvei no streamingassets e enviei p pathpersistent e ler de lá.
		if (dbconn != null) dbconn.Close ();
		// The cast only changes the static type; the concrete object is the Mono SqliteConnection.
		dbconn = (IDbConnection) new SqliteConnection (stringDeConexao);
		dbconn.Open ();
	}

	/// <summary>
	/// Makes sure a non-empty database file exists in Application.persistentDataPath, then stores
	/// its connection string. When the file is missing or has zero bytes, it is copied out of the
	/// Android package's assets. Otherwise the existing file, including everything already written
	/// to it, is kept untouched.
	/// </summary>
	public void GenerateConnectionString(string DatabaseName)
	{
		string DatabasePath = Application.persistentDataPath + "/" + DatabaseName; // new path is ok 
		// The zero-length test also catches a file left empty by an earlier failed copy, so that
		// file gets copied again.
		if (!System.IO.File.Exists(DatabasePath) || (new System.IO.FileInfo(DatabasePath).Length == 0))
		{
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  // this is the path to your StreamingAssets in android
			// Spins on the calling thread until the read finishes, because the write below needs
			// the complete byte array.
			while (!loadDB.isDone) { }
			// then save to Application.persistentDataPath
			System.IO.File.WriteAllBytes(DatabasePath, loadDB.bytes);
		}
		var path = DatabasePath;
		// The stored string is "URI=file:" followed by the absolute path built above, the form the
		// Mono SQLite client parses.
		_stringDeConexao = "URI=file:" + path;
	}

	/// <summary>
	/// Target of the delayed Invoke("falha", 1.0F) calls. It switches both sound objects off, so
	/// both are inactive again before the next attempt switches one on.
	/// </summary>
	public void falha(){
		audioFalha.SetActive (false);
		audioOK.SetActive (false);
	}

	/// <summary>
	/// Tier-1 draw. A branch is taken when either Dados._meuPlaneta or Dados._alteraMundo equals
	/// its number, tested in the order 0, 1, 2, so a zero in either field selects the human branch
	/// first. Any other pair of values falls through to the alien branch. Among the eight tiers,
	/// only this method consults _alteraMundo.
	/// </summary>
	public void verificaQtde01(){
		if (Dados._meuPlaneta == 0 || Dados._alteraMundo == 0){
			// Reloads the static counts so the check below sees the stored value, not one left
			// from an earlier call.
			planetaHumano.carregarItensDNA ();
			// A count of 1 or more is enough. The draw, grant and decrement happen only inside
			// this block, so a zero count leaves the database untouched.
			if (Planeta_Humano.qtdeDNA_01 >= 1) {
				// The index runs from 0 to 33, so DNA_001 must hold at least 34 codes for every
				// index to be valid.
				numeroSorteio = UnityEngine.Random.Range (0, 34);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaHumano.DNA_001 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				// Opened before the character is granted. The grant runs before the decrement, and
				// diminuirDna computes the new count from the value loaded above.
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				// diminuirDna picks its planet by Dados._meuPlaneta alone. For example,
				// _meuPlaneta 2 with _alteraMundo 0 draws from the human DNA_001 array, but the
				// write uses the Saiyan tier-1 count minus one.
				diminuirDna ();
				audioFalha.SetActive (false);
				// The failure sound is forced off before the success sound goes on, so only one of
				// the two is active; falha clears both after one second.
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				// No DNA: only the failure sound is switched on, and the same one-second falha
				// call switches it off.
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 1 || Dados._alteraMundo == 1){
			planetaNamek.carregarItensDNA ();
			if (Planeta_Namek.qtdeDNA_01 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 34);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				// Same index range as the human branch; DNA_001 here is the Namek component's own
				// array.
				codigoPersonagemSelecionado = planetaNamek.DNA_001 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 2 || Dados._alteraMundo == 2){
			planetSaiyan.carregarItensDNA ();
			if (Planeta_Saiyan.qtdeDNA_01 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 34);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetSaiyan.DNA_001 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else {
			planetAlien.carregarItensDNA ();
			if (Planeta_Alien.qtdeDNA_01 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 34);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetAlien.DNA_001 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		}
	}

	/// <summary>
	/// Tier-2 draw with the same flow as tier 1, but the planet is chosen by Dados._meuPlaneta
	/// only: 0 human, 1 Namek, 2 Saiyan, any other value alien. Because diminuirDna02 uses the same
	/// test, the count is always written for the planet that was drawn from.
	/// </summary>
	public void verificaQtde02(){
		if (Dados._meuPlaneta == 0){
			planetaHumano.carregarItensDNA ();
			if (Planeta_Humano.qtdeDNA_02 >= 1) {
				// Index 0 to 29, so each DNA_002 array needs at least 30 codes.
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaHumano.DNA_002 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				// Lowers the tier-2 count loaded by carregarItensDNA above; for example, a loaded
				// 3 is stored as 2.
				diminuirDna02 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 1){
			planetaNamek.carregarItensDNA ();
			if (Planeta_Namek.qtdeDNA_02 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaNamek.DNA_002 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna02 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 2){
			planetSaiyan.carregarItensDNA ();
			if (Planeta_Saiyan.qtdeDNA_02 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetSaiyan.DNA_002 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna02 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else {
			// Alien branch for any _meuPlaneta value outside 0 to 2.
			planetAlien.carregarItensDNA ();
			if (Planeta_Alien.qtdeDNA_02 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetAlien.DNA_002 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna02 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		}
	}

	/// <summary>
	/// Tier-3 draw: same flow and planet test as tier 2, using DNA_003, qtdeDNA_03 and
	/// diminuirDna03.
	/// </summary>
	public void verificaQtde03(){
		if (Dados._meuPlaneta == 0){
			planetaHumano.carregarItensDNA ();
			if (Planeta_Humano.qtdeDNA_03 >= 1) {
				// Index 0 to 29, so each DNA_003 array needs at least 30 codes.
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaHumano.DNA_003 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				// Decrement follows the grant; if ganhaPersonagem logs an error, the count is
				// still lowered here.
				diminuirDna03 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 1){
			planetaNamek.carregarItensDNA ();
			if (Planeta_Namek.qtdeDNA_03 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaNamek.DNA_003 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna03 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 2){
			planetSaiyan.carregarItensDNA ();
			if (Planeta_Saiyan.qtdeDNA_03 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetSaiyan.DNA_003 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna03 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else {
			planetAlien.carregarItensDNA ();
			if (Planeta_Alien.qtdeDNA_03 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetAlien.DNA_003 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna03 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		}
	}

	/// <summary>
	/// Tier-4 draw: same flow and planet test as tier 2, using DNA_004, qtdeDNA_04 and
	/// diminuirDna04.
	/// </summary>
	public void verificaQtde04(){
		if (Dados._meuPlaneta == 0){
			planetaHumano.carregarItensDNA ();
			if (Planeta_Humano.qtdeDNA_04 >= 1) {
				// Index 0 to 29, so each DNA_004 array needs at least 30 codes.
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaHumano.DNA_004 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				// The stored row is matched by codItem, which is shared with all other tiers.
				diminuirDna04 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 1){
			planetaNamek.carregarItensDNA ();
			if (Planeta_Namek.qtdeDNA_04 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaNamek.DNA_004 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna04 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 2){
			planetSaiyan.carregarItensDNA ();
			if (Planeta_Saiyan.qtdeDNA_04 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetSaiyan.DNA_004 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna04 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else {
			planetAlien.carregarItensDNA ();
			if (Planeta_Alien.qtdeDNA_04 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 30);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetAlien.DNA_004 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna04 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		}
	}

	/// <summary>
	/// Tier-5 draw: same flow and planet test as tier 2, but with a wider pool of 40 entries in
	/// DNA_005.
	/// </summary>
	public void verificaQtde05(){
		if (Dados._meuPlaneta == 0){
			planetaHumano.carregarItensDNA ();
			if (Planeta_Humano.qtdeDNA_05 >= 1) {
				// Index 0 to 39, so each DNA_005 array needs at least 40 codes.
				numeroSorteio = UnityEngine.Random.Range (0, 40);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaHumano.DNA_005 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				// Stores qtdeDNA_05 minus one for the same planet chosen above.
				diminuirDna05 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 1){
			planetaNamek.carregarItensDNA ();
			if (Planeta_Namek.qtdeDNA_05 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 40);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaNamek.DNA_005 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna05 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 2){
			planetSaiyan.carregarItensDNA ();
			if (Planeta_Saiyan.qtdeDNA_05 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 40);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetSaiyan.DNA_005 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna05 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else {
			planetAlien.carregarItensDNA ();
			if (Planeta_Alien.qtdeDNA_05 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 40);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetAlien.DNA_005 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna05 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		}
	}

	/// <summary>
	/// Tier-6 draw: same flow as tier 5, with a pool of 40 entries in DNA_006.
	/// </summary>
	public void verificaQtde06(){
		if (Dados._meuPlaneta == 0){
			planetaHumano.carregarItensDNA ();
			if (Planeta_Humano.qtdeDNA_06 >= 1) {
				// Index 0 to 39, so each DNA_006 array needs at least 40 codes.
				numeroSorteio = UnityEngine.Random.Range (0, 40);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaHumano.DNA_006 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				// Stores qtdeDNA_06 minus one for the same planet chosen above.
				diminuirDna06 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 1){
			planetaNamek.carregarItensDNA ();
			if (Planeta_Namek.qtdeDNA_06 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 40);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaNamek.DNA_006 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna06 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 2){
			planetSaiyan.carregarItensDNA ();
			if (Planeta_Saiyan.qtdeDNA_06 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 40);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetSaiyan.DNA_006 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna06 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else {
			planetAlien.carregarItensDNA ();
			if (Planeta_Alien.qtdeDNA_06 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 40);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetAlien.DNA_006 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna06 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		}
	}

	/// <summary>
	/// Tier-7 draw: same flow and planet test as tier 2, with a pool of 35 entries in DNA_007.
	/// </summary>
	public void verificaQtde07(){
		if (Dados._meuPlaneta == 0){
			planetaHumano.carregarItensDNA ();
			if (Planeta_Humano.qtdeDNA_07 >= 1) {
				// Index 0 to 34, so each DNA_007 array needs at least 35 codes.
				numeroSorteio = UnityEngine.Random.Range (0, 35);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaHumano.DNA_007 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				// Stores qtdeDNA_07 minus one for the same planet chosen above.
				diminuirDna07 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 1){
			planetaNamek.carregarItensDNA ();
			if (Planeta_Namek.qtdeDNA_07 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 35);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaNamek.DNA_007 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna07 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 2){
			planetSaiyan.carregarItensDNA ();
			if (Planeta_Saiyan.qtdeDNA_07 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 35);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetSaiyan.DNA_007 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna07 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else {
			planetAlien.carregarItensDNA ();
			if (Planeta_Alien.qtdeDNA_07 >= 1) {
				numeroSorteio = UnityEngine.Random.Range (0, 35);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetAlien.DNA_007 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna07 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		}
	}

	/// <summary>
	/// Tier-8 draw. It needs at least 100 units instead of 1, and diminuirDna08 removes 100 per
	/// draw, from a pool of 25 entries in DNA_008. For example, a count of 99 plays the failure
	/// sound, while a count of 250 grants a character and stores 150.
	/// </summary>
	public void verificaQtde08(){
		if (Dados._meuPlaneta == 0){
			planetaHumano.carregarItensDNA ();
			// The threshold equals the amount diminuirDna08 subtracts, and both choose the planet
			// by _meuPlaneta, so this path never stores a negative count.
			if (Planeta_Humano.qtdeDNA_08 >= 100) {
				// Index 0 to 24, so each DNA_008 array needs at least 25 codes.
				numeroSorteio = UnityEngine.Random.Range (0, 25);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaHumano.DNA_008 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna08 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 1){
			planetaNamek.carregarItensDNA ();
			if (Planeta_Namek.qtdeDNA_08 >= 100) {
				numeroSorteio = UnityEngine.Random.Range (0, 25);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetaNamek.DNA_008 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna08 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else if (Dados._meuPlaneta == 2){
			planetSaiyan.carregarItensDNA ();
			if (Planeta_Saiyan.qtdeDNA_08 >= 100) {
				numeroSorteio = UnityEngine.Random.Range (0, 25);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetSaiyan.DNA_008 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna08 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		} else {
			planetAlien.carregarItensDNA ();
			// Same 100-unit rule for the alien branch.
			if (Planeta_Alien.qtdeDNA_08 >= 100) {
				numeroSorteio = UnityEngine.Random.Range (0, 25);
				Debug.Log ("Número SORTEADO: " + numeroSorteio);
				codigoPersonagemSelecionado = planetAlien.DNA_008 [numeroSorteio];
				Debug.Log ("Número Personagem: " + codigoPersonagemSelecionado);
				abrirMenuFinal.SetActive (true);
				ganhaPersonagem (codigoPersonagemSelecionado);
				diminuirDna08 ();
				audioFalha.SetActive (false);
				audioOK.SetActive (true);
				Invoke ("falha", 1.0F);
			} else {
				Debug.Log ("Não Possui DNA!");
				audioFalha.SetActive (true);
				Invoke ("falha", 1.0F);
			}
		}
	}

	///////// DIMINUIR QTDE DNA
	public void diminuirDna(){
		// Writes the tier-1 count minus one for the current planet into Meus_Itens, matching the
		// row by account Dados._id and item codItem, then reloads that planet's counts. The new
		// value comes from the static count loaded before the draw, not from the table. For
		// example, a loaded count of 5 sets the row to 5 − 1 = 4 whatever the table holds at that
		// moment.
		GenerateConnectionString ("dbworldNovo.db");
		// Reconnecting closes the connection left open by the preceding ganhaPersonagem call and
		// opens a new one.
		ConectarAoServer();
		try{
			// The planet is chosen by _meuPlaneta only: 0, 1, 2, and any other value goes to the
			// alien branch.
			if (Dados._meuPlaneta == 0){
				int subtrai = Planeta_Humano.qtdeDNA_01 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				// The values are bound as parameters, not spliced into the SQL. If no row matches
				// the account and item pair, the update changes nothing and raises no error.
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				// Reloading after the write keeps the static count in step with the table for the
				// next draw.
				planetaHumano.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 1){
				int subtrai = Planeta_Namek.qtdeDNA_01 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaNamek.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 2){
				int subtrai = Planeta_Saiyan.qtdeDNA_01 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetSaiyan.carregarItensDNA ();
			} else {
				int subtrai = Planeta_Alien.qtdeDNA_01 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetAlien.carregarItensDNA ();
			}
		} catch (Exception e){
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Same update as diminuirDna, but for the tier-2 count, computed as qtdeDNA_02 minus one; the
	/// row is still chosen by codItem.
	/// </summary>
	public void diminuirDna02(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer();
		try{
			if (Dados._meuPlaneta == 0){
				// For example, a loaded tier-2 count of 1 is written as 0, and the next
				// verificaQtde02 call then takes the failure path.
				int subtrai = Planeta_Humano.qtdeDNA_02 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaHumano.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 1){
				int subtrai = Planeta_Namek.qtdeDNA_02 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaNamek.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 2){
				int subtrai = Planeta_Saiyan.qtdeDNA_02 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetSaiyan.carregarItensDNA ();
			} else {
				int subtrai = Planeta_Alien.qtdeDNA_02 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetAlien.carregarItensDNA ();
			}
		} catch (Exception e){
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Same update as diminuirDna for the tier-3 count: qtdeDNA_03 minus one, matched by Dados._id
	/// and codItem.
	/// </summary>
	public void diminuirDna03(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer();
		try{
			if (Dados._meuPlaneta == 0){
				int subtrai = Planeta_Humano.qtdeDNA_03 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaHumano.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 1){
				int subtrai = Planeta_Namek.qtdeDNA_03 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaNamek.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 2){
				int subtrai = Planeta_Saiyan.qtdeDNA_03 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetSaiyan.carregarItensDNA ();
			} else {
				int subtrai = Planeta_Alien.qtdeDNA_03 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetAlien.carregarItensDNA ();
			}
		} catch (Exception e){
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Same update as diminuirDna for the tier-4 count: qtdeDNA_04 minus one, matched by Dados._id
	/// and codItem.
	/// </summary>
	public void diminuirDna04(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer();
		try{
			if (Dados._meuPlaneta == 0){
				int subtrai = Planeta_Humano.qtdeDNA_04 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaHumano.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 1){
				int subtrai = Planeta_Namek.qtdeDNA_04 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaNamek.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 2){
				int subtrai = Planeta_Saiyan.qtdeDNA_04 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetSaiyan.carregarItensDNA ();
			} else {
				int subtrai = Planeta_Alien.qtdeDNA_04 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetAlien.carregarItensDNA ();
			}
		} catch (Exception e){
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Same update as diminuirDna for the tier-5 count: qtdeDNA_05 minus one, matched by Dados._id
	/// and codItem.
	/// </summary>
	public void diminuirDna05(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer();
		try{
			if (Dados._meuPlaneta == 0){
				int subtrai = Planeta_Humano.qtdeDNA_05 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaHumano.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 1){
				int subtrai = Planeta_Namek.qtdeDNA_05 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaNamek.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 2){
				int subtrai = Planeta_Saiyan.qtdeDNA_05 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetSaiyan.carregarItensDNA ();
			} else {
				int subtrai = Planeta_Alien.qtdeDNA_05 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetAlien.carregarItensDNA ();
			}
		} catch (Exception e){
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Same update as diminuirDna for the tier-6 count: qtdeDNA_06 minus one, matched by Dados._id
	/// and codItem.
	/// </summary>
	public void diminuirDna06(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer();
		try{
			if (Dados._meuPlaneta == 0){
				int subtrai = Planeta_Humano.qtdeDNA_06 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaHumano.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 1){
				int subtrai = Planeta_Namek.qtdeDNA_06 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaNamek.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 2){
				int subtrai = Planeta_Saiyan.qtdeDNA_06 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetSaiyan.carregarItensDNA ();
			} else {
				int subtrai = Planeta_Alien.qtdeDNA_06 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetAlien.carregarItensDNA ();
			}
		} catch (Exception e){
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Same update as diminuirDna for the tier-7 count: qtdeDNA_07 minus one, matched by Dados._id
	/// and codItem.
	/// </summary>
	public void diminuirDna07(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer();
		try{
			if (Dados._meuPlaneta == 0){
				int subtrai = Planeta_Humano.qtdeDNA_07 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaHumano.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 1){
				int subtrai = Planeta_Namek.qtdeDNA_07 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaNamek.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 2){
				int subtrai = Planeta_Saiyan.qtdeDNA_07 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetSaiyan.carregarItensDNA ();
			} else {
				int subtrai = Planeta_Alien.qtdeDNA_07 - 1;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetAlien.carregarItensDNA ();
			}
		} catch (Exception e){
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Tier-8 update. It subtracts 100 rather than 1 from the loaded qtdeDNA_08, for example 130
	/// becomes 30, and otherwise matches diminuirDna.
	/// </summary>
	public void diminuirDna08(){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer();
		try{
			if (Dados._meuPlaneta == 0){
				// Only verificaQtde08 calls this method, after checking the count is at least 100,
				// so the result here is zero or more.
				int subtrai = Planeta_Humano.qtdeDNA_08 - 100;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaHumano.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 1){
				int subtrai = Planeta_Namek.qtdeDNA_08 - 100;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetaNamek.carregarItensDNA ();
			} else if (Dados._meuPlaneta == 2){
				int subtrai = Planeta_Saiyan.qtdeDNA_08 - 100;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetSaiyan.carregarItensDNA ();
			} else {
				int subtrai = Planeta_Alien.qtdeDNA_08 - 100;
				Debug.Log ("DNA ATUALIZADO: " + subtrai);
				IDbCommand cmd = dbconn.CreateCommand();
				cmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = @Qtde where Conta_Cod = @Conta_Cod AND Itens_Cod = @Itens_Cod";
				cmd.Parameters.Add(new SqliteParameter("@Qtde", subtrai));
				cmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
				cmd.Parameters.Add(new SqliteParameter("@Itens_Cod", codItem));
				cmd.ExecuteNonQuery();
				planetAlien.carregarItensDNA ();
			}
		} catch (Exception e){
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Grants character codPerso in several steps. It reads the character's base stats and rank,
	/// then reads three skill rows and writes their power, name and description into children of
	/// Menu_Habilidades. It then inserts a level-1 team row for account Dados._id, fills the result
	/// texts and rank sprite, and replaces every Player-tagged object with the character's prefab.
	/// Everything runs in one try block, so an error at any step logs the exception and skips all
	/// later steps.
	/// </summary>
	public void ganhaPersonagem (int codPerso){
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer();
		try{
			IDbCommand cmd = dbconn.CreateCommand();
			// The inner join drops a character whose Rank_Cod has no PersonagemRank row. In that
			// case nothing is read, and the fields keep the previous character's values.
			cmd.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
				"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n WHERE Dragon_Cod = @Dragon_Cod";
			cmd.Parameters.Add(new SqliteParameter("@Dragon_Cod", codPerso));
			IDataReader reader = cmd.ExecuteReader ();
			// If several rows matched, each would overwrite the fields and the last one read would
			// win.
			while (reader.Read ()) {
				atk = (int)reader["Dragon_ataque_ini"];
				def = (int)reader["Dragon_defesa_ini"];
				hp = (int)reader["Dragon_hp_ini"];
				ki = (int)reader["Dragon_ki_ini"];
				poderLuta = (int)reader["Dragon_poder_luta_ini"];
				nomePerso = (string)reader["Dragon_nome"];
				raridade = (string)reader["Rank_Nome"];
				rank11 = (int)reader["Rank_Cod"];
				Hab00 = (int)reader["Dragon_Hab1"];
				Hab01 = (int)reader["Dragon_Hab2"];
				Hab02 = (int)reader["Dragon_Hab4"];
			}
			// The reader is closed before the next commands run on the same connection.
			reader.Close ();
			reader = null;
			cmd.Dispose ();

			// First skill: only its power is shown, in child 15 of Menu_Habilidades.
			// GameObject.Find returns active objects only, so that menu must be active when this
			// runs.
			IDbCommand cmdHab00 = dbconn.CreateCommand();
			cmdHab00.CommandText = "SELECT * from Habilidades WHERE Hab_Cod = @Hab_Cod";
			cmdHab00.Parameters.Add(new SqliteParameter("@Hab_Cod", Hab00));
			IDataReader ReaderHab00 = cmdHab00.ExecuteReader ();
			while (ReaderHab00.Read ()) {
				// Kept local, so Hab00 still holds the skill code after the loop.
				int poderHab = (int)ReaderHab00["Hab_Poder"];
				GameObject.Find("Menu_Habilidades").transform.GetChild(15).GetComponent<Text>().text = poderHab.ToString();
			}
			ReaderHab00.Close ();
			ReaderHab00 = null;

			IDbCommand cmdHab01 = dbconn.CreateCommand();
			cmdHab01.CommandText = "SELECT * FROM Habilidades " +
				"  WHERE Hab_Cod = @Hab_Cod";
			cmdHab01.Parameters.Add(new SqliteParameter("@Hab_Cod", Hab01));
			IDataReader ReaderHab01 = cmdHab01.ExecuteReader ();
			while (ReaderHab01.Read ()) {
				// Hab01 is reused here: from this point it holds the skill power, not the skill
				// code.
				Hab01 = (int)ReaderHab01["Hab_Poder"];
				// A power under 30 shows the description and a dash in place of a number. For
				// example, power 20 shows its description and "-", while power 45 clears the
				// description and shows "45".
				if (Hab01 < 30){
					GameObject.Find("Menu_Habilidades").transform.GetChild(6).GetComponent<Text>().text = (string)ReaderHab01["Hab_Descricao"];
					GameObject.Find("Menu_Habilidades").transform.GetChild(16).GetComponent<Text>().text = "-";
				} else {
					GameObject.Find("Menu_Habilidades").transform.GetChild(6).GetComponent<Text>().text = String.Empty;
					GameObject.Find("Menu_Habilidades").transform.GetChild(16).GetComponent<Text>().text = Hab01.ToString();
				}
				// The skill name goes to child 5 in both cases.
				GameObject.Find("Menu_Habilidades").transform.GetChild(5).GetComponent<Text>().text = (string)ReaderHab01["Hab_Nome"];
			}
			ReaderHab01.Close ();
			ReaderHab01 = null;

			IDbCommand cmdHab02 = dbconn.CreateCommand();
			cmdHab02.CommandText = "SELECT * FROM Habilidades " +
				"  WHERE Hab_Cod = @Hab_Cod";
			cmdHab02.Parameters.Add(new SqliteParameter("@Hab_Cod", Hab02));
			IDataReader ReaderHab02 = cmdHab02.ExecuteReader ();
			while (ReaderHab02.Read ()) {
				// Second displayed skill: same rule as above, written to children 11 and 18, with
				// its name in child 9.
				Hab02 = (int)ReaderHab02["Hab_Poder"];
				if (Hab02 < 30){
					GameObject.Find("Menu_Habilidades").transform.GetChild(11).GetComponent<Text>().text = (string)ReaderHab02["Hab_Descricao"];
					GameObject.Find("Menu_Habilidades").transform.GetChild(18).GetComponent<Text>().text = "-";
				} else {
					GameObject.Find("Menu_Habilidades").transform.GetChild(11).GetComponent<Text>().text = String.Empty;
					GameObject.Find("Menu_Habilidades").transform.GetChild(18).GetComponent<Text>().text = Hab02.ToString();
				}

				GameObject.Find("Menu_Habilidades").transform.GetChild(9).GetComponent<Text>().text = (string)ReaderHab02["Hab_Nome"];
			}
			ReaderHab02.Close ();
			ReaderHab02 = null;

			// Used for resets, points, wins, losses and all three medal counters; the level is
			// fixed at 1.
			int reset = 0;

			IDbCommand cmdLevelPers = dbconn.CreateCommand();
			// Positional VALUES list: the 19 parameters must follow the table's column order.
			// Equipe_cod, Raca_Cod and EquipeLuta_FormaEspecial are passed as NULL.
			cmdLevelPers.CommandText = "INSERT INTO Personagem_equipe VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";
			cmdLevelPers.CommandType = CommandType.Text;
			cmdLevelPers.Parameters.Add(new SqliteParameter("@Equipe_cod", DBNull.Value));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", nomePerso));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", atk));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", def));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", ki));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", hp));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", poderLuta));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", reset));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", reset));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", reset));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", reset));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", reset));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", reset));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", reset));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@Raca_Cod", DBNull.Value));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@Dragon_Cod", codPerso));
			cmdLevelPers.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", DBNull.Value));

			// Each successful draw adds a new row, so drawing the same code twice gives the
			// account two entries.
			cmdLevelPers.ExecuteNonQuery();

			Debug.Log ("CERTO 2");
			// The panel shows the stats read above, which are also the ones just inserted.
			nomePersonagem.text = nomePerso;
			atkPersonagem.text = atk.ToString();
			defPersonagem.text = def.ToString();
			hpPersonagem.text = hp.ToString();
			kiPersonagem.text = ki.ToString();
			poderLutaPersonagem.text = poderLuta.ToString();
			raridadePersonagem.text = raridade.ToString();
			// The rank code is padded to three digits; for example, 3 loads Rank/Letra_Rank_003
			// and 12 loads Rank/Letra_Rank_012. If Resources finds no sprite, rank01 gets a null
			// sprite.
			if (rank11 <= 9){
				imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_00" + rank11);
				rank01.sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Rank/Letra_Rank_0" + rank11);
				rank01.sprite = imagem1;
			}

			// Taken from ladoPersonagem's world position before the old models are destroyed.
			posicaoInicial = ladoPersonagem.transform.position;
			string codigo_perso1 = String.Empty;
			// The code is left-padded with zeros to four digits to match the prefab names; for
			// example, 7 gives "0007", 42 gives "0042", 123 gives "0123", and 1234 or more is used
			// as is.
			if (codPerso < 10) {
				codigo_perso1 = "000" + codPerso.ToString ();
			} else if (codPerso >= 10 && codPerso < 100) {
				codigo_perso1 = "00" + codPerso.ToString ();
			} else if (codPerso >= 100 && codPerso < 1000) {
				codigo_perso1 = "0" + codPerso.ToString ();
			} else {
				codigo_perso1 = codPerso.ToString ();
			}
			Debug.Log("CODIGO PERSO: "+codPerso);
			// ### Destruir Personagem Ativo e Baixar o próximo
			GameObject[] tagObjects = GameObject.FindGameObjectsWithTag("Player");
			for (int i = 0; i < tagObjects.Length; i++) {
				Destroy (tagObjects[i]); 
				Debug.Log("Destruir Personagens");
			}
			Debug.Log("AQUI " + codigo_perso1);
			// Loads Batalha/Guerreiros/ plus the four-digit code from Resources. If no prefab has
			// that name, Instantiate throws and the catch only logs it, after the database insert
			// has already run.
			GameObject gameObject1 = Instantiate(Resources.Load("Batalha/Guerreiros/"+codigo_perso1), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
			// The new object is parented under the object named Personagem. Its local scale is
			// then set to 1.5 relative to that parent, and its world position is overwritten with
			// posicaoInicial, so the origin passed to Instantiate does not last.
			gameObject1.transform.SetParent (GameObject.Find("Personagem").transform);
			gameObject1.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
			gameObject1.transform.position = posicaoInicial;
		} catch (Exception e){
			Debug.Log (e);
		}
	}
}
