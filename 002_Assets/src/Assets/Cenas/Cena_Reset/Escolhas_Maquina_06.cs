/*
 * Runs the training screen for the sixth character slot. A dropdown picks one of five training
 * tiers, and escolha checks level and currency against the static data in Dados_Personagem_06 and
 * Dados to enable the Treino button. selecaoEscolhas then runs the chosen tier. It spawns a skill
 * effect, computes scaled stat gains, takes the tier's currency from the local SQLite database and
 * writes the new stats to Personagem_equipeluta6. It then rebuilds the character, plays a sound
 * and closes the connection. The static numero carries the chosen tier, and somarLevel carries the
 * multiplier from the treino methods into the status writers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data;
using System.IO;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.Networking;

/// <summary>
/// One component drives both the selection UI and the database writes. Awake must open the
/// connection before any query runs, and each finished training run closes it again.
/// </summary>
public class Escolhas_Maquina_06 : MonoBehaviour {

    #region Public Fields
	string _linhaDeConexao;
	IDbConnection dbconn;
	IDbCommand _comando;
	public Dropdown escolhas;
	public Text tipoTreino,formaTreino;
	public Button Treino;
    public Image tipo;
    public Sprite imagem1;
    /// <summary>
    /// Multiplier for one run: level integer-divided by the tier's level divisor. Each treino
    /// method sets it, and atualizarStatus or atualizarStatusTransformado then adds it to the
    /// stored reset count.
    /// </summary>
    public static int somarLevel;
    public GameObject pannel;
    /// <summary>
    /// Selected tier from 0 to 5, where 0 means nothing is selected. escolha sets it, and
    /// selecaoEscolhas reads it. A successful status write sets it back to 0.
    /// </summary>
    public static int numero;
    /// <summary>
    /// Set to true after a successful stat update and false when the update throws, so other code
    /// can read the outcome of the last run.
    /// </summary>
    public static bool atualizado;
    public GameObject painelErro;
    public Text textoErro;
    /// <summary>
    /// Name read from Dragon_List during a transformation. It is static, so it keeps the last name
    /// read when a lookup returns no row.
    /// </summary>
    public static string nomePerso;
    public GameObject ladoPersonagem;
    /// <summary>
    /// World position of ladoPersonagem taken in Start. Spawned skill effects are placed relative
    /// to it.
    /// </summary>
    public static Vector3 posicaoInicial;

	public AudioSource Conclusao;
	#endregion

	#region Private Fields

	string _stringDeConexao = string.Empty;
	static Action<bool> vf,vg;
	#endregion
	#region MonoBehaviour Callbacks
	/// <summary>
	/// Builds the connection string and opens the database before anything else. Then it looks up
	/// the result panel by name and keeps the error panel hidden until a requirement fails.
	/// </summary>
	void Awake()
	{
		// ConectarAoServer builds the string again. By then the file already exists, so that
		// second call only rebuilds the string and copies nothing.
		GenerateConnectionString("dbworldNovo.db");
        // The scene object named pnlResultado replaces whatever was assigned to pannel in the
        // inspector.
        pannel = GameObject.Find("pnlResultado");
		ConectarAoServer();
        Conclusao = GetComponent<AudioSource>();
        painelErro.SetActive(false);
	}

	/// <summary>
	/// Opens a new SQLite connection on the writable copy in persistentDataPath. atualizarDinheiro
	/// calls it again when the connection is missing or not open.
	/// </summary>
	void ConectarAoServer ()
	{
		GenerateConnectionString("dbworldNovo.db");
		string conn = _stringDeConexao;
		dbconn = new SqliteConnection (conn);
		dbconn.Open ();
	}

	/// <summary>
	/// Generates the connection string and copy the database to persistentPath in order to
	/// make it writtable
	/// </summary>
	public void GenerateConnectionString(string DatabaseName)
	{
		// The writable copy lives in persistentDataPath. A missing file or a zero-length file both
		// cause a fresh copy from the packaged database.
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
		{
			// Reads the database shipped inside the app package through a jar:file URL into its
			// assets folder.
			var loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			// Spins until the request completes, so the copy finishes before the file is written
			// and before the connection opens.
			while (!loadDb.isDone) { }
			File.WriteAllBytes(filepath, loadDb.bytes);
		}
		string safePath = "" + filepath;
		// SQLite URI form of the connection string, pointing at the copied file.
		_stringDeConexao = "URI=file:" + safePath;
	}
	void Start(){
		// The result panel starts hidden; each treino method shows it when a run begins.
		pannel.gameObject.SetActive(false);
        // Captured once, so later skill spawns use the character's starting position even if it
        // moves afterwards.
        posicaoInicial = ladoPersonagem.transform.position;
        Debug.Log("NUMERO ESCOLHA: " + numero);
        // Clears any tier left in the static field from an earlier visit. This means
        // selecaoEscolhas does nothing until escolha picks a tier again.
        numero = 0;
    }

	void Update () {
       
    }
    #endregion
   //Escolher nível
    public void escolha()
	{	
		// Clears the previous error first, so only the requirement of the newly chosen tier can
		// show a message.
		painelErro.SetActive (false);
		textoErro.text = string.Empty;
		// Refreshes the zenis, ZSilver and ZGold statics from the database before they are
		// compared below. If the connection was closed by an earlier run, this call reopens it.
		atualizarDinheiro ();
		// The dropdown index is the tier. Each case sets the description, the picture and numero,
		// then enables Treino only when its thresholds hold.
		switch (escolhas.value)
		{
		// Index 0 resets the screen to its default face sprite, hides the result panel and
		// disables Treino.
		case 0:
			print ("Nenhum");
			tipoTreino.text = string.Empty;
			formaTreino.text = string.Empty;
			imagem1 = Resources.Load<Sprite> ("FaceGrande/Grande_Personagem_0000");
			tipo.sprite = imagem1;
			numero = 0;
			pannel.gameObject.SetActive(false);
			Treino.enabled = false;
			painelErro.SetActive (false);
			textoErro.text = string.Empty;
			break;
		case 1:
			print ("Fácil");
			tipoTreino.text = "Gravidade 2x Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite> ("Mapa/Descr_001");
			tipo.sprite = imagem1;
			numero = 1;
                print(numero);
                // This tier checks only level and charges no currency. A level of 12000 or more
                // also makes treinoFacil's multiplier at least 1.
                if (Dados_Personagem_06._level >= 12000)
			{
				Treino.enabled = true;
			}
			else
			{	Treino.enabled = false;
				painelErro.SetActive (true);
				textoErro.text = "Preciso ter 12.000 de level" ;
			}

			break;
		case 2:
			print ("Normal");
			tipoTreino.text = "Gravidade 10x Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite> ("Mapa/Descr_005");
			tipo.sprite = imagem1;
			numero = 2;
			// Thresholds match the later charge: diminuiZenis01 takes 10000 zenis and treinoNormal
			// divides level by 10000.
			if (Dados_Personagem_06._level >= 10000 && Dados._zenis >= 10000) 
			{
				Treino.enabled = true;
			} 
			else 
			{	Treino.enabled = false;
				painelErro.SetActive (true);
				textoErro.text = "Preciso ter 10.000 de level e 10.000 Zenis" ;
			}
				
			break;
		case 3: 
			print ("Dificil");
			tipoTreino.text = "Gravidade 100x Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite> ("Mapa/Descr_006");
			tipo.sprite = imagem1;
			numero = 3;
			// A higher tier needs a lower level but more currency. Here that is 8000 level and the
			// 1000000 zenis that diminuiZenis02 removes.
			if (Dados_Personagem_06._level >= 8000 && Dados._zenis >= 1000000)
			{
				Treino.enabled = true;
			}
			else
			{	Treino.enabled = false;
				painelErro.SetActive (true);
				textoErro.text = "Preciso ter 8.000 de level e 1.000.000 Zenis";
			}

			break;
		case 4:
			print ("Insano");
			tipoTreino.text = "Gravidade 500x Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite> ("Mapa/Descr_007");
			tipo.sprite = imagem1;
			numero = 4;
			// Requires the same 350 ZSilver that diminuiZsilver later subtracts, and the 6500
			// level that treinoInsano divides by.
			if (Dados_Personagem_06._level >= 6500 && Dados._ZSilver >= 350) 
			{
				Treino.enabled = true;
			}
			else
			{	Treino.enabled = false;
				painelErro.SetActive (true);
				textoErro.text = "Preciso ter 6.500 de level e 350 ZSilvers";
			}

			break;
		case 5:
			print ("Vip");
			tipoTreino.text = "Gravidade 1000x Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite> ("Mapa/Descr_003");
			tipo.sprite = imagem1;
			numero = 5;

			// Requires the same 100 ZGold that diminuiZGold later subtracts, and the 4000 level
			// that treinoVip divides by.
			if (Dados_Personagem_06._level >= 4000 && Dados._ZGold >= 100)
			{
				Treino.enabled = true;
			}
			else
			{	Treino.enabled = false;
				painelErro.SetActive (true);
				textoErro.text = "Preciso ter 4.000 de level e 100 ZGold";
			}
			break;
		// Any other index leaves the previous selection, texts and button state as they were.
		default:
			break;

		}
	}
    public void cancelaki()
    {
        // Removes the first object tagged Skill. Each treino method schedules this with Invoke two
        // seconds after a run, so the spawned effect is visible briefly.
        Destroy(GameObject.FindWithTag("Skill"));
    }

    /// <summary>
    /// Runs the selected tier. The tier blocks below are checked one after another, but numero
    /// holds a single value, so at most one of them runs. A successful status write also sets
    /// numero to 0 inside that block.
    /// </summary>
    public void selecaoEscolhas()
    {

        // Every real tier first spawns the effect prefab above the character, and the later tier
        // blocks then apply the results.
        if (numero >= 1)
        {
            painelErro.SetActive(false);
            textoErro.text = string.Empty;

            print(numero);
            GameObject skill = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            // Parents the effect under the object named Personagem_Aqui so it appears in that part
            // of the UI hierarchy.
            skill.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
            // Forces the scale back to 1 after parenting, so the parent's scale does not shrink or
            // stretch the effect.
            skill.transform.localScale = new Vector3(1f, 1f, 1f);
            skill.transform.position = posicaoInicial;
            // Places the effect at the captured start position, raised 25 units on the y axis.
            skill.transform.position += new Vector3(0f, 25f, 0f);
        }

        //Estatus rdm fácil 
        if (numero == 1)
		{
			// Tier 1 runs the stat calculation only. Unlike the other tiers it has no currency
			// deduction, which matches escolha checking only level for it.
			print ("Treino 2x");
			treinoFacil ();
			Treino.enabled = false;
            // Destroy is deferred to the end of the frame in Unity, so the old Player object still
            // exists while gerarPersonagem builds its replacement.
            Destroy (GameObject.FindWithTag ("Player"));
			// Asks the GeraPersonagem06 on the GameController object to build the character again,
			// now from the updated data.
			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem06> ().gerarPersonagem ();

			//Se der errado
			if (painelErro.activeSelf == true) {
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;
            }

			// Fetches the AudioSource again before playing the completion sound, because the field
			// is public and may have been reassigned.
			Conclusao = GetComponent<AudioSource>();
			Conclusao.Play ();
			// Closes the connection once the run is done. The next database access goes through
			// escolha, whose atualizarDinheiro call reconnects.
			SairDoServer ();
		}
       
        //Estatus rdm Normal
        if (numero == 2)
		{
			print ("Treino 10x");
		treinoNormal ();
        // The stat calculation and its database write run before the zenis are charged.
        // atualizarDinheiro then reloads the balances into the statics.
        diminuiZenis01();
        atualizarDinheiro();
        Treino.enabled = false;
		Destroy (GameObject.FindWithTag ("Player"));
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem06> ().gerarPersonagem ();

			//Se der errado
			if (painelErro.activeSelf == true) {
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;
        }

			Conclusao = GetComponent<AudioSource>();
			Conclusao.Play ();
			SairDoServer ();
		}

        //Estatus rdm dificil 
        if (numero == 3)
		{
			print ("Treino 100x");
		treinoDificil ();
		// Same order as tier 2, but diminuiZenis02 takes the larger zenis amount.
		diminuiZenis02 ();
		atualizarDinheiro ();
			Treino.enabled = false;
		Destroy (GameObject.FindWithTag ("Player"));
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem06> ().gerarPersonagem ();

			//Se der errado
			if (painelErro.activeSelf == true) {
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;
        }

			Conclusao = GetComponent<AudioSource>();
			Conclusao.Play ();
			SairDoServer ();
		} 

        //Estatus rdm Insano 
        if (numero == 4)
		{
			print ("Treino 500x");
		treinoInsano ();
			Treino.enabled = false;
		// Charges ZSilver after treinoInsano has already written the stats. atualizarDinheiro then
		// refreshes the statics.
		diminuiZsilver();
		atualizarDinheiro ();
		Destroy (GameObject.FindWithTag ("Player"));
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem06> ().gerarPersonagem ();

			//Se der errado
			if (painelErro.activeSelf == true) {
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;
        }

			Conclusao = GetComponent<AudioSource>();
			Conclusao.Play ();
			SairDoServer ();
		} 

        //Estatus rdm Vip 
        if (numero == 5)
		{
			print ("Treino 1000x");
		treinoVip ();
		// Charges ZGold after treinoVip has written the stats, then reloads balances.
		diminuiZGold();
		atualizarDinheiro ();
			Treino.enabled = false;
		Destroy (GameObject.FindWithTag ("Player"));
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem06> ().gerarPersonagem ();

			//Se der errado
			if (painelErro.activeSelf == true) {
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;
        }

			Conclusao = GetComponent<AudioSource>();
			Conclusao.Play ();
			SairDoServer ();			
		} 
	}
    //Ganho de level
        public void treinoVip()
	{
		// Shows the result panel before the gain labels on Painel_Conclusao_Treino are filled in.
		pannel.gameObject.SetActive(true);
		// The level goes through its text form so int.Parse can read it whatever its numeric type.
		// For example, level 9000 / 4000 gives 2 after integer division, so every gain below is
		// doubled.
		int calc = int.Parse(Dados_Personagem_06._level.ToString()) / 4000;
            somarLevel = calc * 1;
        Debug.Log("Quantas vezes vai multiplicar: "+ somarLevel);
        // Adds the multiplier to the in-memory reset count before the transformation check below
        // reads that count.
        Dados_Personagem_06._resets = Dados_Personagem_06._resets + somarLevel;
        
        // Random.Range with integers excludes the upper bound, so this yields 10 or 11. With
        // somarLevel 2, HP gain is 15000 × 10 × 2 = 300000 or 15000 × 11 × 2 = 330000.
        int hpRdm = UnityEngine.Random.Range(10, 12);
		Dados_Personagem_06._persoHPPlus = 15000 * hpRdm;
		Dados_Personagem_06._persoHPPlus = Dados_Personagem_06._persoHPPlus * somarLevel;
		// Current HP plus this run's gain. It feeds only the fight power computed below, not the
		// stored HP.
		decimal hpTotal = Dados_Personagem_06._persoHP + Dados_Personagem_06._persoHPPlus;
        // Child 1 of the conclusion panel holds the HP gain; children 2, 3 and 4 below hold KI,
        // attack and defence. N0 formatting adds group separators and no decimals.
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoHPPlus) +" +";
		print ("HP AUMENTOU: " + Dados_Personagem_06._persoHPPlus);

		// Range(7, 11) yields 7 to 10. The KI gain is shown and written, but it is not part of
		// fight power.
		int kiRdm = UnityEngine.Random.Range(7, 11);
        Dados_Personagem_06._persoKIPlus = 13500 * kiRdm;
		Dados_Personagem_06._persoKIPlus = Dados_Personagem_06._persoKIPlus * somarLevel;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoKIPlus) +" +";
		print ("KI AUMENTOU: " + Dados_Personagem_06._persoKIPlus);

		int ataqueRdm = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_06._persoAtaquePlus = 12500 * ataqueRdm;
		Dados_Personagem_06._persoAtaquePlus = Dados_Personagem_06._persoAtaquePlus * somarLevel;
        decimal ataqueTotal = Dados_Personagem_06._persoAtaque + Dados_Personagem_06._persoAtaquePlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoAtaquePlus) +" +";
		print ("ATAQUE AUMENTOU: " + Dados_Personagem_06._persoAtaquePlus);

		int defesaRdm = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_06._persoDefesaPlus = 10000 * defesaRdm;
		Dados_Personagem_06._persoDefesaPlus = Dados_Personagem_06._persoDefesaPlus * somarLevel;
		decimal defesaTotal = Dados_Personagem_06._persoDefesa + Dados_Personagem_06._persoDefesaPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoDefesaPlus) +" +";
		print ("DEFESA AUMENTOU: " + Dados_Personagem_06._persoDefesaPlus);
		
		decimal persoPdLuta = 0;
		// Fight power is one fifth of total HP plus total defence plus total attack. For example,
		// totals of 500002, 40000 and 30000 give 100000.4 + 70000 = 170000.4.
		persoPdLuta = (( hpTotal/5) + defesaTotal + ataqueTotal);
		// Drops the fraction left by dividing HP by 5, so 170000.4 is stored as 170000.
		persoPdLuta = Math.Truncate(persoPdLuta);
		
		
		// This value replaces the stored fight power in the status update; it is not added to it.
		Dados_Personagem_06._persoPoderLutaPlus = persoPdLuta;
        
        // Transforms when a transformation target exists and the updated reset count has reached
        // its threshold. For example, 9 resets plus a multiplier of 2 gives 11, which meets a
        // threshold of 10 on this run.
        if (Dados_Personagem_06._trasformacaoNormal > 0 && Dados_Personagem_06._resets >= Dados_Personagem_06._resetsTrasformacaoNormal)
        {
            // Both branches remove the spawned effect after two seconds; only the status writer
            // differs.
            Invoke("cancelaki", 2f);
            atualizarStatusTransformado();
        }
        else
        {
            Invoke("cancelaki", 2f);
            atualizarStatus();
        }
    }

	/// <summary>
	/// The lowest tier follows the same steps as treinoVip with smaller bases: HP 5000, KI 3500,
	/// attack 2500, defence 2000, and a level divisor of 12000.
	/// </summary>
	public void treinoFacil()
	{
		pannel.gameObject.SetActive(true);
		// Level 25000 / 12000 gives a multiplier of 2. escolha only enables this tier at level
		// 12000 or more, so the multiplier there is at least 1.
		int calc = int.Parse(Dados_Personagem_06._level.ToString())/12000;
		somarLevel = calc * 1; 
		Debug.Log("Quantas vezes vai multiplicar: "+ somarLevel);
		Dados_Personagem_06._resets = Dados_Personagem_06._resets + somarLevel;
		
		// Yields 3, 4 or 5. With multiplier 2 the HP gain is between 30000 and 50000.
		int hpRdm = UnityEngine.Random.Range(3, 6);
		Dados_Personagem_06._persoHPPlus = 5000 * hpRdm;
		Dados_Personagem_06._persoHPPlus = Dados_Personagem_06._persoHPPlus * somarLevel;
		decimal hpTotal = Dados_Personagem_06._persoHP + Dados_Personagem_06._persoHPPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoHPPlus) +" +";
		print ("HP AUMENTOU: " + Dados_Personagem_06._persoHPPlus);

		int kiRdm = UnityEngine.Random.Range(3, 6);
		Dados_Personagem_06._persoKIPlus = 3500 * kiRdm;
		Dados_Personagem_06._persoKIPlus = Dados_Personagem_06._persoKIPlus * somarLevel;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoKIPlus) +" +";
		print ("KI AUMENTOU: " + Dados_Personagem_06._persoKIPlus);

		// Attack and defence rolls use Range(2, 6), so each is 2 to 5 times its base before
		// scaling.
		int ataqueRdm = UnityEngine.Random.Range(2, 6);
		Dados_Personagem_06._persoAtaquePlus = 2500 * ataqueRdm;
		Dados_Personagem_06._persoAtaquePlus = Dados_Personagem_06._persoAtaquePlus * somarLevel;
		decimal ataqueTotal = Dados_Personagem_06._persoAtaque + Dados_Personagem_06._persoAtaquePlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoAtaquePlus) +" +";
		print ("ATAQUE AUMENTOU: " + Dados_Personagem_06._persoAtaquePlus);

		int defesaRdm = UnityEngine.Random.Range(2, 6);
		Dados_Personagem_06._persoDefesaPlus = 2000 * defesaRdm;
		Dados_Personagem_06._persoDefesaPlus = Dados_Personagem_06._persoDefesaPlus *  somarLevel;
		decimal defesaTotal = Dados_Personagem_06._persoDefesa + Dados_Personagem_06._persoDefesaPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoDefesaPlus) +" +";
		print ("DEFESA AUMENTOU: " + Dados_Personagem_06._persoDefesaPlus);
		
		decimal persoPdLuta = 0;
		persoPdLuta = (( hpTotal/5) + defesaTotal + ataqueTotal);
		persoPdLuta = Math.Truncate(persoPdLuta);
		
		
		Dados_Personagem_06._persoPoderLutaPlus = persoPdLuta;
        
        if (Dados_Personagem_06._trasformacaoNormal > 0 && Dados_Personagem_06._resets >= Dados_Personagem_06._resetsTrasformacaoNormal)
        {
            Invoke("cancelaki", 2f);
            atualizarStatusTransformado();
        }
        else
        {
            Invoke("cancelaki", 2f);
            atualizarStatus();
        }
    }

	/// <summary>
	/// Same steps as treinoFacil with bases HP 6500, KI 5500, attack 4500, defence 4000. The
	/// multiplier is level / 10000, so level 10000 to 19999 gives 1.
	/// </summary>
	public void treinoNormal()
	{
		pannel.gameObject.SetActive(true);
		// Level 35000 / 10000 gives 3, so each base-times-roll gain is tripled.
		int calc = int.Parse(Dados_Personagem_06._level.ToString())/10000 ;
        somarLevel = calc * 1;
        Debug.Log("Quantas vezes vai multiplicar: "+ somarLevel);
		Dados_Personagem_06._resets = Dados_Personagem_06._resets + somarLevel;
		
		int hpRdm = UnityEngine.Random.Range(3, 6);
		Dados_Personagem_06._persoHPPlus = 6500 * hpRdm;
		Dados_Personagem_06._persoHPPlus = Dados_Personagem_06._persoHPPlus * somarLevel;
		decimal hpTotal = Dados_Personagem_06._persoHP + Dados_Personagem_06._persoHPPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoHPPlus) +" +";
		print ("HP AUMENTOU: " + Dados_Personagem_06._persoHPPlus);

		int kiRdm = UnityEngine.Random.Range(3, 6);
		Dados_Personagem_06._persoKIPlus = 5500 * kiRdm;
		Dados_Personagem_06._persoKIPlus = Dados_Personagem_06._persoKIPlus * somarLevel;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoKIPlus) +" +";
		print ("KI AUMENTOU: " + Dados_Personagem_06._persoKIPlus);

		int ataqueRdm = UnityEngine.Random.Range(2, 6);
		Dados_Personagem_06._persoAtaquePlus = 4500 * ataqueRdm;
		Dados_Personagem_06._persoAtaquePlus = Dados_Personagem_06._persoAtaquePlus * somarLevel;
		decimal ataqueTotal = Dados_Personagem_06._persoAtaque + Dados_Personagem_06._persoAtaquePlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoAtaquePlus) +" +";
		print ("ATAQUE AUMENTOU: " + Dados_Personagem_06._persoAtaquePlus);

		int defesaRdm = UnityEngine.Random.Range(2, 6);
		Dados_Personagem_06._persoDefesaPlus = 4000 * defesaRdm;
		Dados_Personagem_06._persoDefesaPlus = Dados_Personagem_06._persoDefesaPlus *  somarLevel;
		decimal defesaTotal = Dados_Personagem_06._persoDefesa + Dados_Personagem_06._persoDefesaPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoDefesaPlus) +" +";
		print ("DEFESA AUMENTOU: " + Dados_Personagem_06._persoDefesaPlus);
		
		decimal persoPdLuta = 0;
		persoPdLuta = (( hpTotal/5) + defesaTotal + ataqueTotal);
		persoPdLuta = Math.Truncate(persoPdLuta);
		
		
		Dados_Personagem_06._persoPoderLutaPlus = persoPdLuta;
        
        if (Dados_Personagem_06._trasformacaoNormal > 0 && Dados_Personagem_06._resets >= Dados_Personagem_06._resetsTrasformacaoNormal)
        {
            Invoke("cancelaki", 2f);
            atualizarStatusTransformado();
        }
        else
        {
            Invoke("cancelaki", 2f);
            atualizarStatus();
        }
    }

	/// <summary>
	/// Same steps with bases HP 15000, KI 13500, attack 10500, defence 9000, and a level divisor of
	/// 6500.
	/// </summary>
	public void treinoInsano()
	{
		pannel.gameObject.SetActive(true);
		// Level 13000 / 6500 gives a multiplier of 2.
		int calc = int.Parse(Dados_Personagem_06._level.ToString())/ 6500;
        somarLevel = calc * 1;
        Debug.Log("Quantas vezes vai multiplicar: "+ somarLevel);
		Dados_Personagem_06._resets = Dados_Personagem_06._resets + somarLevel;
		
		// Rolls 7 to 10, so one multiplier step adds 105000 to 150000 HP.
		int hpRdm = UnityEngine.Random.Range(7, 11);
		Dados_Personagem_06._persoHPPlus = 15000 * hpRdm;
		Dados_Personagem_06._persoHPPlus = Dados_Personagem_06._persoHPPlus * somarLevel;
		decimal hpTotal = Dados_Personagem_06._persoHP + Dados_Personagem_06._persoHPPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoHPPlus) +" +";
		print ("HP AUMENTOU: " + Dados_Personagem_06._persoHPPlus);

		// Range(3, 5) yields only 3 or 4, giving a KI gain of 40500 or 54000 per multiplier step.
		int kiRdm = UnityEngine.Random.Range(3, 5);
		Dados_Personagem_06._persoKIPlus = 13500 * kiRdm;
		Dados_Personagem_06._persoKIPlus = Dados_Personagem_06._persoKIPlus * somarLevel;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoKIPlus) +" +";
		print ("KI AUMENTOU: " + Dados_Personagem_06._persoKIPlus);

		int ataqueRdm = UnityEngine.Random.Range(2, 6);
		Dados_Personagem_06._persoAtaquePlus = 10500 * ataqueRdm;
		Dados_Personagem_06._persoAtaquePlus = Dados_Personagem_06._persoAtaquePlus * somarLevel;
		decimal ataqueTotal = Dados_Personagem_06._persoAtaque + Dados_Personagem_06._persoAtaquePlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoAtaquePlus) +" +";
		print ("ATAQUE AUMENTOU: " + Dados_Personagem_06._persoAtaquePlus);

		int defesaRdm = UnityEngine.Random.Range(2, 6);
		Dados_Personagem_06._persoDefesaPlus = 9000 * defesaRdm;
		Dados_Personagem_06._persoDefesaPlus = Dados_Personagem_06._persoDefesaPlus * somarLevel;
		decimal defesaTotal = Dados_Personagem_06._persoDefesa + Dados_Personagem_06._persoDefesaPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoDefesaPlus) +" +";
		print ("DEFESA AUMENTOU: " + Dados_Personagem_06._persoDefesaPlus);
		
		decimal persoPdLuta = 0;
		persoPdLuta = (( hpTotal/5) + defesaTotal + ataqueTotal);
		persoPdLuta = Math.Truncate(persoPdLuta);
		
		
		Dados_Personagem_06._persoPoderLutaPlus = persoPdLuta;
        
        if (Dados_Personagem_06._trasformacaoNormal > 0 && Dados_Personagem_06._resets >= Dados_Personagem_06._resetsTrasformacaoNormal)
        {
            Invoke("cancelaki", 2f);
            atualizarStatusTransformado();
        }
        else
        {
            Invoke("cancelaki", 2f);
            atualizarStatus();
        }
    }

	/// <summary>
	/// Same steps with bases HP 12000, KI 9500, attack 8500, defence 7000, and a level divisor of
	/// 8000.
	/// </summary>
	public void treinoDificil()
	{
		pannel.gameObject.SetActive(true);
		// Level 20000 / 8000 gives 2, because integer division drops the remainder.
		int calc = int.Parse(Dados_Personagem_06._level.ToString()) / 8000;
        somarLevel = calc * 1;
        Debug.Log("Quantas vezes vai multiplicar: "+ somarLevel);
		Dados_Personagem_06._resets = Dados_Personagem_06._resets + somarLevel;
		
		// Range(3, 8) rolls 3 to 7, so HP gain per multiplier step is 36000 to 84000.
		int hpRdm = UnityEngine.Random.Range(3, 8);
		Dados_Personagem_06._persoHPPlus = 12000 * hpRdm;
		Dados_Personagem_06._persoHPPlus = Dados_Personagem_06._persoHPPlus * somarLevel;
		decimal hpTotal = Dados_Personagem_06._persoHP + Dados_Personagem_06._persoHPPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoHPPlus) +" +";
		print ("HP AUMENTOU: " + Dados_Personagem_06._persoHPPlus);

		int kiRdm = UnityEngine.Random.Range(3, 6);
		Dados_Personagem_06._persoKIPlus = 9500 * kiRdm;
		Dados_Personagem_06._persoKIPlus = Dados_Personagem_06._persoKIPlus * somarLevel;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoKIPlus) +" +";
		print ("KI AUMENTOU: " + Dados_Personagem_06._persoKIPlus);

		int ataqueRdm = UnityEngine.Random.Range(2, 6);
		Dados_Personagem_06._persoAtaquePlus = 8500 * ataqueRdm;
		Dados_Personagem_06._persoAtaquePlus = Dados_Personagem_06._persoAtaquePlus * somarLevel;
		decimal ataqueTotal = Dados_Personagem_06._persoAtaque + Dados_Personagem_06._persoAtaquePlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoAtaquePlus) +" +";
		print ("ATAQUE AUMENTOU: " + Dados_Personagem_06._persoAtaquePlus);

		int defesaRdm = UnityEngine.Random.Range(2, 6);
		Dados_Personagem_06._persoDefesaPlus = 7000 * defesaRdm;
		Dados_Personagem_06._persoDefesaPlus = Dados_Personagem_06._persoDefesaPlus * somarLevel;
		decimal defesaTotal = Dados_Personagem_06._persoDefesa + Dados_Personagem_06._persoDefesaPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoDefesaPlus) +" +";
		print ("DEFESA AUMENTOU: " + Dados_Personagem_06._persoDefesaPlus);
		
		decimal persoPdLuta = 0;
		persoPdLuta = (( hpTotal/5) + defesaTotal + ataqueTotal);
		persoPdLuta = Math.Truncate(persoPdLuta);
		
		
		Dados_Personagem_06._persoPoderLutaPlus = persoPdLuta;
        
        if (Dados_Personagem_06._trasformacaoNormal > 0 && Dados_Personagem_06._resets >= Dados_Personagem_06._resetsTrasformacaoNormal)
        {
            Invoke("cancelaki", 2f);
            atualizarStatusTransformado();
        }
        else
        {
            Invoke("cancelaki", 2f);
            atualizarStatus();
        }
    }

	/// <summary>
	/// Adds a named parameter to a command. A null value is stored as an empty string instead.
	/// </summary>
	void AdicionarParametro(IDbCommand comando, string nome, object valor)
	{
		IDbDataParameter parametro = comando.CreateParameter();
		parametro.ParameterName = nome;
		// Null becomes string.Empty, so the parameter always carries a non-null value.
		parametro.Value = valor ?? string.Empty;
		comando.Parameters.Add(parametro);
	}

	//Atualizar nos 
	public void atualizarDinheiro()
	{
		// Reconnects when the connection was never made or is not open, for example after
		// SairDoServer closed it at the end of a run.
		if (dbconn == null || dbconn.State != ConnectionState.Open)
		{
			ConectarAoServer();
		}
		IDbCommand comando = dbconn.CreateCommand();
		// Loads the account row whose Conta_Cod matches Dados._id.
		comando.CommandText = "SELECT * FROM CONTA WHERE Conta_Cod = @id";
		AdicionarParametro(comando, "@id", Dados._id);
		IDataReader reader = comando.ExecuteReader();
		// Copies the three balances into the Dados statics, casting each column to int. With no
		// matching row the statics keep their old values; with several rows the last one read
		// wins.
		while(reader.Read()){
			Dados._zenis=(int)reader["Conta_Zenis"];
            Dados._ZSilver=(int)reader["Conta_ZSilver"];
            Dados._ZGold=(int)reader["Conta_ZGold"];
		}
		reader.Close();
		reader=null;
	}

	/// <summary>
	/// Subtracts 350 ZSilver from the account in the database only. The Dados statics change only
	/// when atualizarDinheiro reloads them. It uses dbconn as it is, so it must run while the
	/// connection is open, as it does inside selecaoEscolhas.
	/// </summary>
	public void diminuiZsilver()
	{
		int novoSilver = 350;
		IDbCommand cmnd_update31 = dbconn.CreateCommand (); 
		cmnd_update31.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver - "+novoSilver+" where Conta_Cod = @id"; 
		AdicionarParametro(cmnd_update31, "@id", Dados._id);
		Debug.Log ("Atualizar meu zSilver: -"+novoSilver);
		cmnd_update31.ExecuteNonQuery();
	}

	/// <summary>
	/// Subtracts 100 ZGold from the current account. Like the other charges, it needs an open
	/// connection and does not update Dados itself.
	/// </summary>
	public void diminuiZGold()
	{
		int novoGold = 100;
		IDbCommand cmnd_update31 = dbconn.CreateCommand (); 
		cmnd_update31.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - "+novoGold+" where Conta_Cod = @id"; 
		AdicionarParametro(cmnd_update31, "@id", Dados._id);
		Debug.Log ("Atualizar meu ZGold: -"+novoGold);
		cmnd_update31.ExecuteNonQuery();
	}

	/// <summary>
	/// Subtracts 10000 zenis for tier 2, the same amount escolha requires.
	/// </summary>
	public void diminuiZenis01()
	{
		int novoZenis = 10000;
		IDbCommand cmnd_update31 = dbconn.CreateCommand (); 
		cmnd_update31.CommandText = "update Conta set Conta_Zenis = Conta_Zenis - "+novoZenis+" where Conta_Cod = @id"; 
		AdicionarParametro(cmnd_update31, "@id", Dados._id);
		Debug.Log ("Atualizar meu Zenis: -"+novoZenis);
		cmnd_update31.ExecuteNonQuery();
	}

	/// <summary>
	/// Subtracts 1000000 zenis for tier 3, the same amount escolha requires.
	/// </summary>
	public void diminuiZenis02()
	{
		int novoZenis = 1000000;
		IDbCommand cmnd_update31 = dbconn.CreateCommand (); 
		cmnd_update31.CommandText = "update Conta set Conta_Zenis = Conta_Zenis - "+novoZenis+" where Conta_Cod = @id"; 
		AdicionarParametro(cmnd_update31, "@id", Dados._id);
		Debug.Log ("Atualizar meu Zenis: -"+novoZenis);
		cmnd_update31.ExecuteNonQuery();
	}

	/// <summary>
	/// Writes one non-transforming run to Personagem_equipeluta6. It adds the gains and the
	/// multiplier, resets level to 1, replaces fight power and writes a medal value, then updates
	/// PlayerPrefs counters.
	/// </summary>
	public void atualizarStatus(){

        // Starts at 0. It becomes the stored silver medal count when the character has any gold
        // medal, or when the roll below hits.
        int medalhaAnterior = 0;
        if(Dados_Personagem_06._medalha_ouro > 0)
        {
            medalhaAnterior = Dados_Personagem_06._medalha_prata;
        }

        // Range(0, 50) yields 0 to 49. Values 20 through 25 match, which is 6 of 50 rolls.
        int medalhaRandon = UnityEngine.Random.Range(0,50);
        if(medalhaRandon >= 20 && medalhaRandon <= 25)
        {
            medalhaAnterior = Dados_Personagem_06._medalha_prata;
        }

        

        try
		{	
			IDbCommand cmnd_update20 = dbconn.CreateCommand (); 
            // Adds the four gains from the treino method and somarLevel to the stored values. It
            // sets level to 1, writes medalhaAnterior to the gold medal column and replaces fight
            // power. The row is chosen by the character code parameter.
            cmnd_update20.CommandText = "update Personagem_equipeluta6 set EquipeLuta_ataque  = EquipeLuta_ataque  + " + Dados_Personagem_06._persoAtaquePlus +", EquipeLuta_defesa  = EquipeLuta_defesa  + " + Dados_Personagem_06._persoDefesaPlus +", EquipeLuta_ki  = EquipeLuta_ki  + " + Dados_Personagem_06._persoKIPlus +", EquipeLuta_hp  = EquipeLuta_hp  + " + Dados_Personagem_06._persoHPPlus +", EquipeLuta_level = 1, EquipeLuta_medalha_ouro = "+ medalhaAnterior + ", EquipeLuta_resets  = EquipeLuta_resets  + "+ somarLevel +", EquipeLuta_poder_luta = " + Dados_Personagem_06._persoPoderLutaPlus +" where EquipeLuta_cod = @persoCod";
			AdicionarParametro(cmnd_update20, "@persoCod", Dados_Personagem_06._Perso_Cod);
			cmnd_update20.ExecuteNonQuery();
            // Runs only after the update statement returns without throwing.
            atualizado = true;
			// Clearing the tier here means the later tier checks in selecaoEscolhas all fail, and
			// another run needs a new selection.
			numero = 0;
            
            // Counts resets toward the quest only while the active quest type is 993.
            if (Quests.tipoQuest == 993)
            {
                PlayerPrefs.SetInt("questReset", PlayerPrefs.GetInt("questReset") + 1);
            }
            // Lifetime count of resets stored on the device, shared with
            // atualizarStatusTransformado.
            PlayerPrefs.SetInt("qtdeUsadasResets", PlayerPrefs.GetInt("qtdeUsadasResets") + 1);

            int totalResets = PlayerPrefs.GetInt("qtdeUsadasResets");
            // Once 100 resets have been counted and the platform social user is signed in, the
            // achievement is reported fully complete. The callback ignores the result.
            if(totalResets >= 100 && Social.localUser.authenticated){
                Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool success) => {
                });
            }
		} catch(Exception){
			// On any failure numero stays as it was, and child 6 of the conclusion panel shows a
			// fixed error text.
			atualizado=false;
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
	}


	/// <summary>
	/// Writes a run that transforms the character. It switches the slot's character code, renames
	/// the row from Dragon_List, and applies the same stat, level and reset changes as
	/// atualizarStatus without touching medals or the quest counter.
	/// </summary>
	public void atualizarStatusTransformado(){
		// Points slot 6 in Dados at the transformed character before the database row is changed.
		Dados._perso6 = Dados_Personagem_06._trasformacaoNormal;

        IDbCommand comando = dbconn.CreateCommand();
              // Looks up the transformation target by its code to get the display name.
              comando.CommandText = "SELECT * from Dragon_List WHERE Dragon_Cod =" +Dados_Personagem_06._trasformacaoNormal;
              IDataReader reader = comando.ExecuteReader();
              // Keeps the last name read. With no matching row, nomePerso holds whatever it held
              // before.
              while(reader.Read()){
              nomePerso = (string)reader["Dragon_nome"];
              }
              reader.Close();
              reader=null;
              Debug.Log("Nome do personagem: "+nomePerso);

        try
		{	
			int level = 1;
			IDbCommand cmnd_update20 = dbconn.CreateCommand (); 
			// Same stat arithmetic as atualizarStatus. It also sets the name from the @nome
			// parameter and Dragon_Cod to the transformation target, but leaves the medal column
			// unchanged.
			cmnd_update20.CommandText = "update Personagem_equipeluta6 set EquipeLuta_ataque  = EquipeLuta_ataque  + " + Dados_Personagem_06._persoAtaquePlus +", EquipeLuta_nome = @nome, EquipeLuta_defesa  = EquipeLuta_defesa  + " + Dados_Personagem_06._persoDefesaPlus +", EquipeLuta_ki  = EquipeLuta_ki  + " + Dados_Personagem_06._persoKIPlus +", EquipeLuta_hp  = EquipeLuta_hp  + " + Dados_Personagem_06._persoHPPlus +", EquipeLuta_level = " + level+", EquipeLuta_resets  = EquipeLuta_resets  + "+ somarLevel +", Dragon_Cod = "+ Dados_Personagem_06._trasformacaoNormal +", EquipeLuta_poder_luta = " + Dados_Personagem_06._persoPoderLutaPlus +" where EquipeLuta_cod = @persoCod"; //Alterar o hp e level
			AdicionarParametro(cmnd_update20, "@nome", nomePerso);
			AdicionarParametro(cmnd_update20, "@persoCod", Dados_Personagem_06._Perso_Cod);
			cmnd_update20.ExecuteNonQuery();
            atualizado = true;

            PlayerPrefs.SetInt("qtdeUsadasResets", PlayerPrefs.GetInt("qtdeUsadasResets") + 1);

            int totalResets = PlayerPrefs.GetInt("qtdeUsadasResets");
            if(totalResets >= 100 && Social.localUser.authenticated){
                Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool success) => {
                });
            }

            // Set only after the update and the PlayerPrefs counters succeed, so a failure leaves
            // the selected tier in place.
            numero = 0;
				

		} catch(Exception ex){
			atualizado=false;
			// Puts the full exception text into child 6 of the conclusion panel, where
			// atualizarStatus shows a fixed message.
			GameObject.FindGameObjectWithTag ("Painel_Conclusao_Treino").transform.GetChild (6).GetComponent<Text>().text = ex.ToString();

		}
	}

    //Sair
//Fecho a conexão com o banco de dados
	void SairDoServer()
	{
		// Called at the end of each tier block in selecaoEscolhas. Later queries get a new
		// connection through the state check in atualizarDinheiro.
		dbconn.Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechada");	
	}

}
