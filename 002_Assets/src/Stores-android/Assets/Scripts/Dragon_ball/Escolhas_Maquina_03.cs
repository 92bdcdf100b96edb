/*
 * Runs a training screen for a third character slot, backed by a local SQLite database. A dropdown
 * picks one of five training tiers, each gated by the character's level and, for four of the
 * tiers, a currency balance. A button then applies randomized stat gains scaled by level, spends
 * the currency and writes the gains to the character's row. Awake copies the database out of the
 * APK into persistent storage when needed and opens a connection. escolha validates the pick and
 * stores it in the static numero, which selecaoEscolhas dispatches on to a treino method; that
 * method fills static bonus fields on Dados_Personagem_03 and then saves them. After each training
 * the connection is disposed and nulled, so escolha reopens it before the next query.
 */
using UnityEngine;
using System.IO;
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.UI;
using UnityEngine.Networking;
using System;


public class Escolhas_Maquina_03 : MonoBehaviour
{//Abre Monobehaviour

	/// <summary>
	/// Holds "URI=file:" plus the persistent database path once GenerateConnectionString has run;
	/// empty before Awake.
	/// </summary>
	private string _stringDeConexao = string.Empty;
	private string _linhaDeConexao;
	/// <summary>
	/// The one connection every query in this class uses. SairDoServer sets it to null, so any
	/// caller after a training must reconnect first, as escolha does.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;


	public Dropdown escolhas;
	public Text tipoTreino;
	public Text formaTreino;
	public Button Treino;
	public Image tipo;
	public Sprite imagem1;
	/// <summary>
	/// Level divided by the tier's level threshold, set by each treino method. It multiplies every
	/// stat gain and is added to the resets column by both update methods, so it must be set before
	/// either save runs.
	/// </summary>
	public static int somarLevel;
	public GameObject pannel;
	/// <summary>
	/// Selected tier, 0 to 5, where 0 means none. Start zeroes it, and a successful save zeroes it
	/// again so the same training cannot be applied twice.
	/// </summary>
	public static int numero;
	/// <summary>
	/// True after a successful character update, false when the update throws.
	/// </summary>
	public static bool atualizado;
	public GameObject painelErro;
	public Text textoErro;

	/// <summary>
	/// Character name read from Dragon_List for the transformation code; keeps its previous value
	/// when no row matches.
	/// </summary>
	public static string nomePerso; //trasformacao
	public GameObject ladoPersonagem;
	/// <summary>
	/// World position of ladoPersonagem captured in Start; the effect spawned by selecaoEscolhas is
	/// placed 25 units above it.
	/// </summary>
	public static Vector3 posicaoInicial;
	public AudioSource Conclusao;

	private void Awake ()
	{//Abre
		// The connection string is also rebuilt inside ConectarAoServer; the asset copy happens at
		// most once, because afterwards the file exists and is non-empty.
		GenerateConnectionString ("dbworldNovo.db");
		// Overrides any inspector value. GameObject.Find only returns active objects, so
		// pnlResultado must be active when Awake runs; Start then hides it.
		pannel = GameObject.Find ("pnlResultado");
		ConectarAoServer ();
		Conclusao = GetComponent<AudioSource> ();
		painelErro.SetActive (false);

	}//Fecha

	/// <summary>
	/// Builds the connection string and opens a fresh connection. Called from Awake and again from
	/// escolha whenever SairDoServer has nulled dbconn.
	/// </summary>
	private void ConectarAoServer ()
	{
		GenerateConnectionString ("dbworldNovo.db");
		string conection = _stringDeConexao;
		dbconn = (IDbConnection)new SqliteConnection (conection);
		dbconn.Open (); //Open connection to the database.
	}

	/// <summary>
	/// Ensures a writable copy of the database exists in persistent storage and builds the
	/// connection string for it. An existing, non-empty file is kept, so saved progress is not
	/// overwritten by the packaged copy.
	/// </summary>
	public void GenerateConnectionString (string DatabaseName)
	{//Abre string de conexão  
	 
		string filepath = Application.persistentDataPath + "/" + DatabaseName;


		// A zero-length file counts as missing, so an interrupted earlier copy is replaced.
		if (!File.Exists (filepath) || new FileInfo (filepath).Length == 0) {
			// if it doesn't ->
			// open StreamingAssets directory and load the db ->

			WWW loadDB = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  // this is the path to your StreamingAssets in android



			// Spins until the load finishes, so loadDB.bytes holds the full file before it is
			// written to disk.
			while (!loadDB.isDone) {
			}
			// then save to Application.persistentDataPath
			File.WriteAllBytes (filepath, loadDB.bytes);
		} 
		string destination = filepath;



		// Mono's SQLite client takes a file URI of this form.
		_stringDeConexao = "URI=file:" + destination;
	}//Fecha string de conexão  
	
	/// <summary>
	/// Logs the tier still held in the static numero from earlier use, then clears it so no stale
	/// selection reaches selecaoEscolhas.
	/// </summary>
	void Start (){//Abre Start
		pannel.gameObject.SetActive (false);
		posicaoInicial = ladoPersonagem.transform.position;
		Debug.Log ("NUMERO ESCOLHA: " + numero);
		numero = 0;
	}//Fecha Start
	
	// Update is called once per frame
	void Update (){//Abre Update
	
	}//Fecha Update
	
	
	
	/// <summary>
	/// Dropdown handler. It clears the error display, reconnects if needed and reloads balances, so
	/// the gate checks use current database values. Each tier shows its label and picture, sets
	/// numero, and enables the Treino button only when the requirement holds. Disabling the Button
	/// component stops it responding to clicks. The requirements are: tier 1, level 12,000 with no
	/// cost; tier 2, level 10,000 and 10,000 zenis; tier 3, level 8,000 and 1,000,000 zenis; tier
	/// 4, level 6,500 and 350 ZSilver; tier 5, level 4,000 and 100 ZGold.
	/// </summary>
	public void escolha (){//Abre escolha
		painelErro.SetActive (false);
		textoErro.text = string.Empty;
		if (dbconn == null) {
			ConectarAoServer ();
		}
		atualizarDinheiro ();
		// Index 0 has its own if; indices 1 to 5 form an else-if chain, and any higher index
		// changes nothing.
		if (escolhas.value.Equals (0)) {//Abre Nenhum
			print ("Nenhum");
			tipoTreino.text = string.Empty;
			formaTreino.text = string.Empty;
			imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0000");
			tipo.sprite = imagem1;
			numero = 0;
            
			pannel.gameObject.SetActive (false);
			Treino.enabled = false;
			painelErro.SetActive (false);
			textoErro.text = string.Empty;
		}//Fecha Nenhum
		if (escolhas.value.Equals (1)) {//Abre Fácil
			print ("Fácil");
			tipoTreino.text = "Gravidade 2x Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite> ("Mapa/Descr_001");
			tipo.sprite = imagem1;
			// numero is set before the gate check, so it holds the tier even when the button stays
			// disabled.
			numero = 1;
			print (numero);
			// Tier 1 checks only level; selecaoEscolhas likewise spends nothing for it.
			if (Dados_Personagem_03._level >= 12000) {//Abre Nivel
				Treino.enabled = true;
			} else {//Fecha Nivel Abre  erro
				Treino.enabled = false;
				painelErro.SetActive (true);
				textoErro.text = "Preciso ter 12.000 de level";
			}//Fecha erro
		} else if (escolhas.value.Equals (2)) {//Fecha Fácil Abre Normal
			print ("Normal");
			tipoTreino.text = "Gravidade 10x Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite> ("Mapa/Descr_005");
			tipo.sprite = imagem1;
			numero = 2;
			if (Dados_Personagem_03._level >= 10000 && Dados._zenis >= 10000) {//Abre Nivel
				Treino.enabled = true;
			} else {//Fecha Nivel Abre  erro
				Treino.enabled = false;
				painelErro.SetActive (true);
				textoErro.text = "Preciso ter 10.000 de level e 10.000 Zenis";
			}//Fecha erro
		} else if (escolhas.value.Equals (3)) {//Fecha Normal Abre Dificil
			print ("Dificil");
			tipoTreino.text = "Gravidade 100x Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite> ("Mapa/Descr_006");
			tipo.sprite = imagem1;
			numero = 3;
			if (Dados_Personagem_03._level >= 8000 && Dados._zenis >= 1000000) {//Abre Nivel
				Treino.enabled = true;
			} else {//Fecha Nivel Abre  erro
				Treino.enabled = false;
				painelErro.SetActive (true);
				textoErro.text = "Preciso ter 8.000 de level e 1.000.000 Zenis";
			}//Fecha erro
		} else if (escolhas.value.Equals (4)) {//Fecha Dificil Abre Insano
			print ("Insano");
			tipoTreino.text = "Gravidade 500x Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite> ("Mapa/Descr_007");
			tipo.sprite = imagem1;
			numero = 4;
			if (Dados_Personagem_03._level >= 6500 && Dados._ZSilver >= 350) {//Abre Nivel
				Treino.enabled = true;
			} else {//Fecha Nivel Abre  erro
				Treino.enabled = false;
				painelErro.SetActive (true);
				textoErro.text = "Preciso ter 6.500 de level e 350 ZSilvers";
			}//Fecha erro
            
		} else if (escolhas.value.Equals (5)) {//Fecha Insano Abre Vip
			print ("Vip");
			tipoTreino.text = "Gravidade 1000x Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite> ("Mapa/Descr_003");
			tipo.sprite = imagem1;
			numero = 5;
			if (Dados_Personagem_03._level >= 4000 && Dados._ZGold >= 100) {//Abre Nivel
				Treino.enabled = true;
			} else {//Fecha Nivel Abre  erro
				Treino.enabled = false;
				painelErro.SetActive (true);
				textoErro.text = "Preciso ter 4.000 de level e 100 ZGold";
			}//Fecha erro
		} else {//Fecha Vip
            
		}
            
        
	}//Fecha escolha
	
	
	/// <summary>
	/// Destroys the first object tagged Skill. Each treino method schedules it with Invoke two
	/// seconds after computing the gains.
	/// </summary>
	public void cancelaki (){//Abre cancelaki
		Destroy (GameObject.FindWithTag ("Skill"));
	}//Fecha cancelaki
	
	
	/// <summary>
	/// Training button handler. For any tier it spawns the KI prefab under Personagem_Aqui. The
	/// matching branch then computes and saves the gains, spends currency (except tier 1), disables
	/// the button, and replaces the Player object through GeraPersonagem03 so the new stats appear.
	/// Last, it plays the completion sound and closes the connection. At most one branch runs,
	/// because numero only ever changes to 0 inside them.
	/// </summary>
	public void selecaoEscolhas (){//Abre selecaoEscolhas
		if (numero >= 1) {//Abre if
			painelErro.SetActive (false);
			textoErro.text = string.Empty;
			print (numero);
			
			GameObject emitidor2 = Instantiate (Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3 (0, 0, 0), Quaternion.identity)as GameObject;
			
			// SetParent keeps the world transform, so the next lines reset the local scale and set
			// the world position explicitly.
			emitidor2.transform.SetParent (GameObject.Find ("Personagem_Aqui").transform);
			emitidor2.transform.localScale = new Vector3 (1, 1, 1);
			emitidor2.transform.position = posicaoInicial;
			// Places the effect 25 units above the character's starting position recorded in
			// Start.
			emitidor2.transform.position = emitidor2.transform.position + new Vector3 (0, 25, 0);
		}//Fecha If
		
		// Tier 1: no currency is deducted and balances are not reloaded.
		if (numero == 1) {//Abre Treino 2x
			print ("Treino 2x");
			treinoFacil ();
            
			Treino.enabled = false;
			// The old Player object is destroyed before gerarPersonagem builds a new one.
			Destroy (GameObject.FindWithTag ("Player"));
			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem03> ().gerarPersonagem ();
			
			// Only while the error panel is showing are the three texts under the Finish-tagged
			// object rewritten: child 1 gets the message, and children 0 and 2 are cleared.
			if (painelErro.activeSelf) {//Abre if
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (1).GetComponent<Text> ().text = "Finalmente me transformei!";
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (0).GetComponent<Text> ().text = string.Empty;
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (2).GetComponent<Text> ().text = string.Empty;
				
			}//Fecha if
			
			Conclusao = GetComponent<AudioSource> ();
			Conclusao.Play ();
			// Must come after the save. The treino methods and the update methods all use dbconn,
			// which is null after this call.
			SairDoServer ();
		}//Fecha Treino 2x
		
		
		if (numero == 2) {//Abre Treino 10x
			print ("Treino 10x");
			treinoNormal ();
			// Spends 10,000 zenis, then atualizarDinheiro copies the new balances into Dados.
			diminuiZenis01 ();
			atualizarDinheiro ();
			Treino.enabled = false;
			Destroy (GameObject.FindWithTag ("Player"));
			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem03> ().gerarPersonagem ();
			
			
			if (painelErro.activeSelf) {//Abre if
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (1).GetComponent<Text> ().text = "Finalmente me transformei!";
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (0).GetComponent<Text> ().text = string.Empty;
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (2).GetComponent<Text> ().text = string.Empty;
				
			}//Fecha if
			
			Conclusao = GetComponent<AudioSource> ();
			Conclusao.Play ();
			SairDoServer ();
		}//Fecha Treino 10x
		if (numero == 3) {//Abre Treino 100x
			print ("Treino 100x");
			treinoDificil ();
			// Spends 1,000,000 zenis, the amount the tier 3 gate requires.
			diminuiZenis02 ();
			atualizarDinheiro ();
			Treino.enabled = false;
			Destroy (GameObject.FindWithTag ("Player"));
			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem03> ().gerarPersonagem ();
			
			
			if (painelErro.activeSelf) {//Abre if
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (1).GetComponent<Text> ().text = "Finalmente me transformei!";
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (0).GetComponent<Text> ().text = string.Empty;
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (2).GetComponent<Text> ().text = string.Empty;
				
			}//Fecha if
			
			Conclusao = GetComponent<AudioSource> ();
			Conclusao.Play ();
			SairDoServer ();
		}//Fecha Treino 100x
		if (numero == 4) {//Abre Treino 500x
			print ("Treino 500x");
			treinoInsano ();
			Treino.enabled = false;
			// Spends 350 ZSilver, the amount the tier 4 gate requires.
			diminuiZsilver ();
			atualizarDinheiro ();
			Destroy (GameObject.FindWithTag ("Player"));
			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem03> ().gerarPersonagem ();
			
			
			if (painelErro.activeSelf) {//Abre if
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (1).GetComponent<Text> ().text = "Finalmente me transformei!";
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (0).GetComponent<Text> ().text = string.Empty;
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (2).GetComponent<Text> ().text = string.Empty;
				
			}//Fecha if
			
			Conclusao = GetComponent<AudioSource> ();
			Conclusao.Play ();
			SairDoServer ();
		}//Fecha Treino 500x
		if (numero == 5) {//Abre Treino 1000x
			print ("Treino 1000x");
			treinoVip ();
			// Spends 100 ZGold, the amount the tier 5 gate requires.
			diminuiZGold ();
			atualizarDinheiro ();
			Treino.enabled = false;
			Destroy (GameObject.FindWithTag ("Player"));
			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem03> ().gerarPersonagem ();
			
			
			if (painelErro.activeSelf) {//Abre if
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (1).GetComponent<Text> ().text = "Finalmente me transformei!";
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (0).GetComponent<Text> ().text = string.Empty;
				GameObject.FindGameObjectWithTag ("Finish").transform.GetChild (2).GetComponent<Text> ().text = string.Empty;
				
			}//Fecha if
			
			Conclusao = GetComponent<AudioSource> ();
			Conclusao.Play ();
			SairDoServer ();
		}//Fecha Treino 1000x
	}//Fecha selecaoEscolhas
	
	/// <summary>
	/// Tier 5 gains. Each stat gain is a base times a random factor times somarLevel. Example:
	/// level 9,000 gives somarLevel 9000/4000 = 2; a HP factor of 10 then gives a HP gain of
	/// 15000*10*2 = 300,000. Fighting power is then computed from the new totals, and the character
	/// is saved either with a transformation or normally.
	/// </summary>
	public void treinoVip (){//Abre treinoVip
		pannel.gameObject.SetActive (true);
		
		// Parsing the text form converts _level to int; integer division floors. Through escolha
		// the level is at least 4,000, so somarLevel is at least 1.
		somarLevel = int.Parse (Dados_Personagem_03._level.ToString ()) / 4000;
		Debug.Log ("Quantas vezes vai multiplicar: " + somarLevel);
		
		
		// The in-memory reset count grows by somarLevel now, before the transformation test below;
		// the database column gets the same increment in the update.
		Dados_Personagem_03._resets = Dados_Personagem_03._resets + somarLevel;
		
		// The int overload of UnityEngine.Random.Range excludes its maximum, so this factor is 10
		// or 11.
		int range = UnityEngine.Random.Range (10, 12);
		
		Dados_Personagem_03._persoHPPlus = 15000 * range;
		Dados_Personagem_03._persoHPPlus *= somarLevel;
		
		
		// The new HP total, used only to compute fighting power.
		decimal HPFinal = Dados_Personagem_03._persoHP + Dados_Personagem_03._persoHPPlus;
		
		// Children 1 to 4 of the conclusion panel show the HP, KI, attack and defence gains; "N0"
		// formats whole numbers with group separators.
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoHPPlus) + " +";
		
		
		print ("HP AUMENTOU: " + Dados_Personagem_03._persoHPPlus);
		
		
		
		int range2 = UnityEngine.Random.Range (7, 11);
		
		Dados_Personagem_03._persoKIPlus = 13500 * range2;
		Dados_Personagem_03._persoKIPlus *= somarLevel;
		
		
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoKIPlus) + " +";
		
		print ("KI AUMENTOU: " + Dados_Personagem_03._persoKIPlus);
		
		
		int range3 = UnityEngine.Random.Range (3, 6);
		
		Dados_Personagem_03._persoAtaquePlus = 12500 * range3;
		Dados_Personagem_03._persoAtaquePlus *= somarLevel;
		
		
		decimal Ataque = Dados_Personagem_03._persoAtaque + Dados_Personagem_03._persoAtaquePlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (3).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoAtaquePlus) + " +";
		
		print ("ATAQUE AUMENTOU: " + Dados_Personagem_03._persoAtaquePlus);
		
		
		int range4 = UnityEngine.Random.Range (3, 6);
		
		Dados_Personagem_03._persoDefesaPlus = 10000 * range4;
		Dados_Personagem_03._persoDefesaPlus *= somarLevel;
		
		
		decimal Defesa = Dados_Personagem_03._persoDefesa + Dados_Personagem_03._persoDefesaPlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (4).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoDefesaPlus) + " +";
		
		
		print ("DEFESA AUMENTOU: " + Dados_Personagem_03._persoDefesaPlus);
		
		
		//AUMENTO DO PRINCIPAL
		
		//Aumento no poder de luta
		
		decimal poder = 0;
		
		// HP counts one fifth toward fighting power; KI does not count at all.
		HPFinal = HPFinal / 5;
		
		poder = HPFinal + Defesa + Ataque;
		// Example: HP total 400,000 becomes 80,000; with an attack total of 50,000 and a defence
		// total of 40,000, power is 170,000. Truncate drops any fraction left by the division.
		poder = Math.Truncate (poder);
		
		// Despite the Plus name this is the full power value; both update methods assign it rather
		// than add it.
		Dados_Personagem_03._persoPoderLutaPlus = poder;
		
		
		// The transformation path runs only when a transformation code is set (above 0) and resets
		// have reached its threshold. Both paths schedule cancelaki.
		if (Dados_Personagem_03._trasformacaoNormal > 0 && Dados_Personagem_03._resets >= Dados_Personagem_03._resetsTrasformacaoNormal) {
			Invoke ("cancelaki", 2f);
			atualizarStatusTransformado ();
		} else {
			Invoke ("cancelaki", 2f);
			atualizarStatus ();
		}
		
		
	}//Fecha treinoVip
	
	/// <summary>
	/// Tier 1 gains, following treinoVip's pattern with a 12,000-level divisor. Example: level
	/// 25,000 gives somarLevel 2.
	/// </summary>
	public void treinoFacil (){//Abre treinoFacil
		
		pannel.gameObject.SetActive (true);
		
		somarLevel = int.Parse (Dados_Personagem_03._level.ToString ()) / 12000;
		Debug.Log ("Quantas vezes vai multiplicar: " + somarLevel);
		
		
		Dados_Personagem_03._resets = Dados_Personagem_03._resets + somarLevel;
		
		// Factor 3 to 5; the attack and defence factors below are 2 to 5.
		int range = UnityEngine.Random.Range (3, 6);
		
		Dados_Personagem_03._persoHPPlus = 5000 * range;
		Dados_Personagem_03._persoHPPlus *= somarLevel;
		
		
		decimal HPFinal = Dados_Personagem_03._persoHP + Dados_Personagem_03._persoHPPlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoHPPlus) + " +";
		
		
		print ("HP AUMENTOU: " + Dados_Personagem_03._persoHPPlus);
		
		
		
		int range2 = UnityEngine.Random.Range (3, 6);
		
		Dados_Personagem_03._persoKIPlus = 3500 * range2 ;
		Dados_Personagem_03._persoKIPlus *= somarLevel;
		
		
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoKIPlus) + " +";
		
		print ("KI AUMENTOU: " + Dados_Personagem_03._persoKIPlus);
		
		
		int range3 = UnityEngine.Random.Range (2, 6);
		
		Dados_Personagem_03._persoAtaquePlus = 2500 * range3;
		Dados_Personagem_03._persoAtaquePlus *= somarLevel;
		
		
		decimal Ataque = Dados_Personagem_03._persoAtaque + Dados_Personagem_03._persoAtaquePlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (3).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoAtaquePlus) + " +";
		
		print ("ATAQUE AUMENTOU: " + Dados_Personagem_03._persoAtaquePlus);
		
		
		int range4 = UnityEngine.Random.Range (2, 6);
		
		Dados_Personagem_03._persoDefesaPlus = 2000 * range4;
		Dados_Personagem_03._persoDefesaPlus *= somarLevel;
		
		
		decimal Defesa = Dados_Personagem_03._persoDefesa + Dados_Personagem_03._persoDefesaPlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (4).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoDefesaPlus) + " +";
		
		
		print ("DEFESA AUMENTOU: " + Dados_Personagem_03._persoDefesaPlus);
		
		
		//AUMENTO DO PRINCIPAL
		
		//Aumento no poder de luta
		
		decimal poder = 0;
		
		HPFinal = HPFinal / 5;
		
		poder = HPFinal + Defesa + Ataque;
		poder = Math.Truncate (poder);
		
		Dados_Personagem_03._persoPoderLutaPlus = poder;
		
		
		if (Dados_Personagem_03._trasformacaoNormal > 0 && Dados_Personagem_03._resets >= Dados_Personagem_03._resetsTrasformacaoNormal) {
			Invoke ("cancelaki", 2f);
			atualizarStatusTransformado ();
		} else {
			Invoke ("cancelaki", 2f);
			atualizarStatus ();
		}
		
	}//Fecha treinoFacil
	
	/// <summary>
	/// Tier 2 gains, following treinoVip's pattern with a 10,000-level divisor and base values
	/// 6,500, 5,500, 4,500 and 4,000.
	/// </summary>
	public void treinoNormal (){//Abre treinoNormal
		pannel.gameObject.SetActive (true);
		
		somarLevel = int.Parse (Dados_Personagem_03._level.ToString ()) / 10000;
		Debug.Log ("Quantas vezes vai multiplicar: " + somarLevel);
		
		
		Dados_Personagem_03._resets = Dados_Personagem_03._resets + somarLevel;
		
		int range = UnityEngine.Random.Range (3, 6);
		
		Dados_Personagem_03._persoHPPlus = 6500 * range;
		Dados_Personagem_03._persoHPPlus *= somarLevel;
		
		
		decimal HPFinal = Dados_Personagem_03._persoHP + Dados_Personagem_03._persoHPPlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoHPPlus) + " +";
		
		
		print ("HP AUMENTOU: " + Dados_Personagem_03._persoHPPlus);
		
		
		
		int range2 = UnityEngine.Random.Range (3, 6);
		
		Dados_Personagem_03._persoKIPlus = 5500 * range2;
		Dados_Personagem_03._persoKIPlus *= somarLevel;
		
		
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoKIPlus) + " +";
		
		print ("KI AUMENTOU: " + Dados_Personagem_03._persoKIPlus);
		
		
		int range3 = UnityEngine.Random.Range (2, 6);
		
		Dados_Personagem_03._persoAtaquePlus = 4500 * range3;
		Dados_Personagem_03._persoAtaquePlus *= somarLevel;
		
		
		decimal Ataque = Dados_Personagem_03._persoAtaque + Dados_Personagem_03._persoAtaquePlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (3).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoAtaquePlus) + " +";
		
		print ("ATAQUE AUMENTOU: " + Dados_Personagem_03._persoAtaquePlus);
		
		
		
		int range4 = UnityEngine.Random.Range (2, 6);
		
		Dados_Personagem_03._persoDefesaPlus = 4000 * range4;
		Dados_Personagem_03._persoDefesaPlus *= somarLevel;
		
		
		decimal Defesa = Dados_Personagem_03._persoDefesa + Dados_Personagem_03._persoDefesaPlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (4).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoDefesaPlus) + " +";
		
		
		print ("DEFESA AUMENTOU: " + Dados_Personagem_03._persoDefesaPlus);
		
		
		//AUMENTO DO PRINCIPAL
		
		//Aumento no poder de luta
		
		decimal poder = 0;
		
		HPFinal = HPFinal / 5;
		
		poder = HPFinal + Defesa + Ataque;
		poder = Math.Truncate (poder);
		
		Dados_Personagem_03._persoPoderLutaPlus = poder;
		if (Dados_Personagem_03._trasformacaoNormal > 0 && Dados_Personagem_03._resets >= Dados_Personagem_03._resetsTrasformacaoNormal) {
			Invoke ("cancelaki", 2f);
			atualizarStatusTransformado ();
		} else {
			Invoke ("cancelaki", 2f);
			atualizarStatus ();
		}
	}//Fecha treinoNormal
	
	
	/// <summary>
	/// Tier 4 gains, following treinoVip's pattern with a 6,500-level divisor. Example: level
	/// 13,000 gives somarLevel 2.
	/// </summary>
	public void treinoInsano (){//Abre treinoInsano
		pannel.gameObject.SetActive (true);
		
		somarLevel = int.Parse (Dados_Personagem_03._level.ToString ()) / 6500;
		Debug.Log ("Quantas vezes vai multiplicar: " + somarLevel);
		
		
		Dados_Personagem_03._resets = Dados_Personagem_03._resets + somarLevel;
		
		// HP factor 7 to 10; the KI factor below is only 3 or 4.
		int range = UnityEngine.Random.Range (7, 11);
		
		Dados_Personagem_03._persoHPPlus = 15000 * range;
		Dados_Personagem_03._persoHPPlus *= somarLevel;
		
		
		decimal HPFinal = Dados_Personagem_03._persoHP + Dados_Personagem_03._persoHPPlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoHPPlus) + " +";
		
		
		print ("HP AUMENTOU: " + Dados_Personagem_03._persoHPPlus);
		
		
		
		int range2 = UnityEngine.Random.Range (3, 5);
		
		Dados_Personagem_03._persoKIPlus = 13500 * range2;
		Dados_Personagem_03._persoKIPlus *= somarLevel;
		
		
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoKIPlus) + " +";
		
		print ("KI AUMENTOU: " + Dados_Personagem_03._persoKIPlus);
		
		
		int range3 = UnityEngine.Random.Range (2, 6);
		
		Dados_Personagem_03._persoAtaquePlus = 10500 * range3;
		Dados_Personagem_03._persoAtaquePlus *= somarLevel;
		
		
		decimal Ataque = Dados_Personagem_03._persoAtaque + Dados_Personagem_03._persoAtaquePlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (3).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoAtaquePlus) + " +";
		
		print ("ATAQUE AUMENTOU: " + Dados_Personagem_03._persoAtaquePlus);
		
		
		int range4 = UnityEngine.Random.Range (2, 6);
		
		Dados_Personagem_03._persoDefesaPlus = 9000 * range4;
		Dados_Personagem_03._persoDefesaPlus *= somarLevel;
		
		
		decimal Defesa = Dados_Personagem_03._persoDefesa + Dados_Personagem_03._persoDefesaPlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (4).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoDefesaPlus) + " +";
		
		
		print ("DEFESA AUMENTOU: " + Dados_Personagem_03._persoDefesaPlus);
		
		
		//AUMENTO DO PRINCIPAL
		
		//Aumento no poder de luta
		
		decimal poder = 0;
		
		HPFinal = HPFinal / 5;
		
		poder = HPFinal + Defesa + Ataque;
		poder = Math.Truncate (poder);
		
		Dados_Personagem_03._persoPoderLutaPlus = poder;
		if (Dados_Personagem_03._trasformacaoNormal > 0 && Dados_Personagem_03._resets >= Dados_Personagem_03._resetsTrasformacaoNormal) {
			Invoke ("cancelaki", 2f);
			atualizarStatusTransformado ();
		} else {
			Invoke ("cancelaki", 2f);
			atualizarStatus ();
		}
		
	}//Fecha treinoInsano
	
	
	/// <summary>
	/// Tier 3 gains, following treinoVip's pattern with an 8,000-level divisor.
	/// </summary>
	public void treinoDificil (){//Abre treinoDificil
		pannel.gameObject.SetActive (true);
		
		somarLevel = int.Parse (Dados_Personagem_03._level.ToString ()) / 8000;
		Debug.Log ("Quantas vezes vai multiplicar: " + somarLevel);
		
		Dados_Personagem_03._resets = Dados_Personagem_03._resets + somarLevel;
		
		// HP factor 3 to 7, the widest HP range of the five tiers.
		int range = UnityEngine.Random.Range (3, 8);
		
		Dados_Personagem_03._persoHPPlus = 12000 * range;
		Dados_Personagem_03._persoHPPlus *= somarLevel;
		
		
		decimal HPFinal = Dados_Personagem_03._persoHP + Dados_Personagem_03._persoHPPlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoHPPlus) + " +";
		
		
		print ("HP AUMENTOU: " + Dados_Personagem_03._persoHPPlus);
		
		
		
		int range2 = UnityEngine.Random.Range (3, 6);
		
		Dados_Personagem_03._persoKIPlus = 9500 * range2;
		Dados_Personagem_03._persoKIPlus *= somarLevel;
		
		
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoKIPlus) + " +";
		
		print ("KI AUMENTOU: " + Dados_Personagem_03._persoKIPlus);
		
		
		int range3 = UnityEngine.Random.Range (2, 6);
		
		Dados_Personagem_03._persoAtaquePlus = 8500 * range3;
		Dados_Personagem_03._persoAtaquePlus *= somarLevel;
		
		
		decimal Ataque = Dados_Personagem_03._persoAtaque + Dados_Personagem_03._persoAtaquePlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (3).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoAtaquePlus) + " +";
		
		print ("ATAQUE AUMENTOU: " + Dados_Personagem_03._persoAtaquePlus);
		
		
		int range4 = UnityEngine.Random.Range (2, 6);
		
		Dados_Personagem_03._persoDefesaPlus = 7000 * range4;
		Dados_Personagem_03._persoDefesaPlus *= somarLevel;
		
		
		decimal Defesa = Dados_Personagem_03._persoDefesa + Dados_Personagem_03._persoDefesaPlus;
		
		GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (4).transform.GetChild (0).GetComponent<Text> ().text = string.Format ("{0:N0}", Dados_Personagem_03._persoDefesaPlus) + " +";
		
		
		print ("DEFESA AUMENTOU: " + Dados_Personagem_03._persoDefesaPlus);
		
		
		//AUMENTO DO PRINCIPAL
		
		//Aumento no poder de luta
		
		decimal poder = 0;
		
		HPFinal = HPFinal / 5;
		
		poder = HPFinal + Defesa + Ataque;
		poder = Math.Truncate (poder);
		
		Dados_Personagem_03._persoPoderLutaPlus = poder;
		if (Dados_Personagem_03._trasformacaoNormal > 0 && Dados_Personagem_03._resets >= Dados_Personagem_03._resetsTrasformacaoNormal) {
			Invoke ("cancelaki", 2f);
			atualizarStatusTransformado ();
		} else {
			Invoke ("cancelaki", 2f);
			atualizarStatus ();
		}
		
	}//Fecha treinoDificil
	
	
	/// <summary>
	/// Reloads the account's zenis, ZSilver and ZGold from CONTA into the static fields on Dados.
	/// If no row matches Dados._id, the old values stay.
	/// </summary>
	public void atualizarDinheiro (){//Abre atualizarDinheiro
		
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = "SELECT * FROM CONTA WHERE Conta_Cod = @id";
		adicionarParametro (dbcmd, "@id", Dados._id);
		
		IDataReader reader = dbcmd.ExecuteReader ();
		while (reader.Read()) {//Abre While
			
			//Recupera os Status do personagem
			
			Dados._zenis = (int)reader ["Conta_Zenis"];
			
			
			
			// The (int) casts unbox, so they succeed only when the provider returns these columns
			// as Int32.
			Dados._ZSilver = (int)reader ["Conta_ZSilver"];
			Dados._ZGold = (int)reader ["Conta_ZGold"];
			
			
		}//Fecha while
		
		reader.Close ();
		reader = null;
		
	}//Fecha atualizarDinheiro
	
	/// <summary>
	/// Subtracts 350 ZSilver from the account row. The SQL does not check the balance; the tier 4
	/// gate in escolha precedes it. The amount is concatenated into the SQL, while the account id
	/// is bound as a parameter.
	/// </summary>
	public void diminuiZsilver (){//Abre diminuiZsilver
		
		int tirar = 350;
		
		IDbCommand cmd = dbconn.CreateCommand ();
		cmd.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver - " + tirar + " where Conta_Cod = @id";
		adicionarParametro (cmd, "@id", Dados._id);
		Debug.Log ("Atualizar meu zSilver: -" + tirar);
		cmd.ExecuteNonQuery ();
		
	}//Fecha diminuiZsilver
	
	/// <summary>
	/// Subtracts 100 ZGold, matching the tier 5 requirement.
	/// </summary>
	public void diminuiZGold (){//Abre diminuiZGold
		int tirar = 100;
		
		IDbCommand cmd = dbconn.CreateCommand ();
		cmd.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + tirar + " where Conta_Cod = @id";
		adicionarParametro (cmd, "@id", Dados._id);
		Debug.Log ("Atualizar meu ZGold: -" + tirar);
		cmd.ExecuteNonQuery ();
		
	}//Fecha diminuiZGold
	
	/// <summary>
	/// Subtracts 10,000 zenis, matching the tier 2 requirement.
	/// </summary>
	public void diminuiZenis01 (){//Abre diminuiZenis01
		
		int tirar = 10000;
		
		IDbCommand cmd = dbconn.CreateCommand ();
		cmd.CommandText = "update Conta set Conta_Zenis = Conta_Zenis - " + tirar + " where Conta_Cod = @id";
		adicionarParametro (cmd, "@id", Dados._id);
		Debug.Log ("Atualizar meu Zenis: -" + tirar);
		cmd.ExecuteNonQuery ();
		
	}//Fecha diminuiZenis01
	
	/// <summary>
	/// Subtracts 1,000,000 zenis, matching the tier 3 requirement.
	/// </summary>
	public void diminuiZenis02 (){//Abre diminuiZenis02
		
		int tirar = 1000000;
		
		IDbCommand cmd = dbconn.CreateCommand ();
		cmd.CommandText = "update Conta set Conta_Zenis = Conta_Zenis - " + tirar + " where Conta_Cod = @id";
		adicionarParametro (cmd, "@id", Dados._id);
		Debug.Log ("Atualizar meu Zenis: -" + tirar);
		cmd.ExecuteNonQuery ();
		
	}//Fecha diminuiZenis02
	
	/// <summary>
	/// Saves a normal (untransformed) training. It adds the four gains to the character row, sets
	/// level to 1, adds somarLevel to resets and assigns the new fighting power. On success it also
	/// updates the reset counters kept in PlayerPrefs.
	/// </summary>
	public void atualizarStatus (){//Abre atualizarStatus
		
		
		int medalha = 0;
		
		// medalha starts at 0 and becomes the silver count when the character has any gold medal.
		if (Dados_Personagem_03._medalha_ouro > 0) {//Abre If
			medalha = Dados_Personagem_03._medalha_prata;
		}//Fecha IF
		
		int range2 = UnityEngine.Random.Range (0, 50);
		
		// Range(0, 50) yields 0 to 49, so this matches 6 of 50 values, a 12% chance of also taking
		// the silver count.
		if (range2 >= 20 && range2 <= 25) {//Abre IF
			
			medalha = Dados_Personagem_03._medalha_prata;
			
		}//Fecha IF
		
		try {
			
			
			
			
			IDbCommand cmd = dbconn.CreateCommand ();
			// The gains and the medal are concatenated into the SQL; only the character code is
			// bound as a parameter. The medal value is assigned to the gold column, not added.
			cmd.CommandText = "update Personagem_equipeluta3 set EquipeLuta_ataque "
			+ " = EquipeLuta_ataque " +
				" + " + Dados_Personagem_03._persoAtaquePlus + ""
			+ ", EquipeLuta_defesa "
			+ " = EquipeLuta_defesa " +
				" + " + Dados_Personagem_03._persoDefesaPlus + ""
			+ ", EquipeLuta_ki "
			+ " = EquipeLuta_ki " +
				" + " + Dados_Personagem_03._persoKIPlus + ""
			+ ", EquipeLuta_hp "
			+ " = EquipeLuta_hp " +
				" + " + Dados_Personagem_03._persoHPPlus + "" + ", EquipeLuta_level = " + 1 + ""
			+ ", EquipeLuta_medalha_ouro = " + medalha + ""
			+ ", EquipeLuta_resets "
			+ " = EquipeLuta_resets " + //ATUALIZA PODER LUTA
				" + " + somarLevel + "" +
				", EquipeLuta_poder_luta = " + Dados_Personagem_03._persoPoderLutaPlus + ""
			+ " where EquipeLuta_cod = @cod";
			;
			adicionarParametro (cmd, "@cod", Dados_Personagem_03._Perso_Cod);
			
			cmd.ExecuteNonQuery ();
			
			
			
			atualizado = true;
			
			// Clearing numero stops a repeat of this training until escolha sets a tier again.
			numero = 0;
			
			// When the active quest type is 993, each reset also advances the questReset counter.
			if (Quests.tipoQuest == 993) {//Questões para RESETS
				PlayerPrefs.SetInt ("questReset", PlayerPrefs.GetInt ("questReset") + 1);
			}
			
			// Lifetime count of trainings; at 100 or more, while signed in to Social, the
			// achievement is reported at full progress on every later training. The callback
			// result is ignored.
			PlayerPrefs.SetInt ("qtdeUsadasResets", PlayerPrefs.GetInt ("qtdeUsadasResets") + 1);
			
			
			int quantidade = PlayerPrefs.GetInt ("qtdeUsadasResets");
			
			
			if (quantidade >= 100 && Social.localUser.authenticated) {
				
				
				Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER", 100f, (bool sucesso) => {
				});
				
				
			}
			
			
		} catch (Exception exeption) {
			
			// On failure numero is left as it was and the conclusion panel's child 6 shows a fixed
			// error message.
			atualizado = false;
			GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (6).GetComponent<Text> ().text = "Erro ao Atulizar!";
			
		}
		
	}//Fecha atualizarStatus
	
	/// <summary>
	/// Saves a training that also transforms the character. It first sets Dados._perso3 to the
	/// transformation code, looks up that code's name in Dragon_List, and then updates the row like
	/// atualizarStatus. It additionally writes the new name and Dragon_Cod. Unlike atualizarStatus,
	/// it touches no medal and no quest counter.
	/// </summary>
	public void atualizarStatusTransformado (){//Abre atualizarStatusTransformado
		
		Dados._perso3 = Dados_Personagem_03._trasformacaoNormal;
		
		
		
		IDbCommand dbcmd = dbconn.CreateCommand ();
		// The transformation code is concatenated into the query; if several rows match, the last
		// name read wins.
		dbcmd.CommandText = "SELECT * from Dragon_List WHERE Dragon_Cod =" + Dados_Personagem_03._trasformacaoNormal;
		
		IDataReader reader = dbcmd.ExecuteReader ();
		
		while (reader.Read()) {//Abre while
			nomePerso = (string)reader ["Dragon_nome"];
			
			
		}//Fecha while
		reader.Close();
		reader = null;
		
		
		Debug.Log ("Nome do personagem: " + nomePerso);
		
		
		try {
			
			// The level resets to 1, as in the normal save.
			int level = 1;
			
			
			IDbCommand cmd = dbconn.CreateCommand ();
			cmd.CommandText = "update Personagem_equipeluta3 set EquipeLuta_ataque "
			+ " = EquipeLuta_ataque " +
				" + " + Dados_Personagem_03._persoAtaquePlus + ""
			+ ", EquipeLuta_nome " +
				"= @nome"
			+ ", EquipeLuta_defesa "
			+ " = EquipeLuta_defesa " +
				" + " + Dados_Personagem_03._persoDefesaPlus + ""
			+ ", EquipeLuta_ki "
			+ " = EquipeLuta_ki " +
				" + " + Dados_Personagem_03._persoKIPlus + ""
			+ ", EquipeLuta_hp "
			+ " = EquipeLuta_hp " +
				" + " + Dados_Personagem_03._persoHPPlus + "" + ", EquipeLuta_level = " + level + ""
			+ ", EquipeLuta_resets "
			+ " = EquipeLuta_resets " + //ATUALIZA PODER LUTA
				" + " + somarLevel + "" + ", Dragon_Cod = " + Dados_Personagem_03._trasformacaoNormal + "" +
				", EquipeLuta_poder_luta = " + Dados_Personagem_03._persoPoderLutaPlus + ""
			+ " where EquipeLuta_cod = @cod";
			;
			// Name and character code are bound as parameters; the numeric gains are inlined in
			// the SQL text.
			adicionarParametro (cmd, "@nome", nomePerso);
			adicionarParametro (cmd, "@cod", Dados_Personagem_03._Perso_Cod);
			
			cmd.ExecuteNonQuery ();
			
			
			
			atualizado = true;
			
			PlayerPrefs.SetInt ("qtdeUsadasResets", PlayerPrefs.GetInt ("qtdeUsadasResets") + 1);
			
			
			int quantidade = PlayerPrefs.GetInt ("qtdeUsadasResets");
			
			
			if (quantidade >= 100 && Social.localUser.authenticated) {
				
				
				Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER", 100f, (bool sucesso) => {
				});
				
				
			}
			
			
			// numero is cleared only after the update and the achievement step succeed.
			numero = 0;
			
		} catch (Exception exeption) {
			
			atualizado = false;
			// Here the full exception text goes to child 6 instead of a fixed message.
			GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (6).GetComponent<Text> ().text = exeption.ToString ();
			
		}
		
	}//Fecha atualizarStatusTransformado
	
	/// <summary>
	/// Binds a named parameter to a command. Every value is converted with Convert.ToString, so
	/// numeric ids are sent as text.
	/// </summary>
	private void adicionarParametro (IDbCommand cmd, string nome, object valor){//Abre adicionarParametro
		IDbDataParameter parametro = cmd.CreateParameter ();
		parametro.ParameterName = nome;
		parametro.Value = Convert.ToString (valor);
		cmd.Parameters.Add (parametro);
	}//Fecha adicionarParametro
	
	/// <summary>
	/// Releases the connection and nulls it. Any later database call must go through
	/// ConectarAoServer first, which escolha does when it sees null.
	/// </summary>
	void SairDoServer (){//Abre SairDoServer
        
		dbconn.Dispose ();
		dbconn.Close ();
		dbconn = null;
        
		Debug.Log ("ConexãoFechada");
        
	}//Fecha SairDoServer
}//Fecha Monobehaviour
