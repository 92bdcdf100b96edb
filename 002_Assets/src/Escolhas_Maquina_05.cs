/*
 * Drives a character training screen. A dropdown picks one of five gravity tiers, each gated by a
 * minimum level and, for four of them, a currency balance. A button then applies the chosen tier:
 * the character's level divided by the tier's threshold gives a multiplier, random HP, KI, attack
 * and defense gains are rolled, shown on a result panel, and written to a local SQLite database.
 * When the transformation condition in Dados_Personagem_05 holds, the same write also switches the
 * character's form and name. Balances in Dados are read and debited through one shared connection.
 * escolha must run before selecaoEscolhas, because it sets the static numero and reopens the
 * connection.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System;
using System.Data;

/// <summary>
/// The static fields below are shared by every instance and read by other scripts, so a value set
/// here outlives this component and the scene.
/// </summary>
public class Escolhas_Maquina_05 : MonoBehaviour {
    private string _linhaDeConexao;
    /// <summary>
    /// Single connection used by every query method. ConectarAoServer opens it, SairDoServer
    /// disposes it, and atualizarDinheiro reopens it when it is null or not open. The other query
    /// methods use it as it stands, so it must be open when they run.
    /// </summary>
    private IDbConnection dbconn;
    private IDbCommand _comando;
    string _stringDeConexao = string.Empty;

    /// <summary>
    /// Dropdown index 0 means no choice, and indexes 1 to 5 map to the tiers handled in escolha and
    /// selecaoEscolhas.
    /// </summary>
    public Dropdown escolhas;
    public Text tipoTreino;
    public Text formaTreino;
    /// <summary>
    /// Enabled only when escolha finds that the current level and balance meet the chosen tier's
    /// requirement, and disabled again after each training run.
    /// </summary>
    public Button Treino;
    public Image tipo;

    public Sprite imagem1;
    /// <summary>
    /// Tier multiplier: the level divided by the tier threshold, using integer division. It scales
    /// every gain and is added to EquipeLuta_resets in the SQL update.
    /// </summary>
    public static int somarLevel;
    public GameObject pannel;
    /// <summary>
    /// Chosen tier, 0 to 5. selecaoEscolhas acts on it, and a successful database write resets it
    /// to 0, so a second click does nothing until a new choice is made.
    /// </summary>
    public static int numero;
    /// <summary>
    /// True after the training row update succeeds and false when it throws.
    /// </summary>
    public static bool atualizado;

    public GameObject painelErro;
    public Text textoErro;

    public static string nomePerso;
    public GameObject ladoPersonagem;
    /// <summary>
    /// Captured in Start from ladoPersonagem; the KI effect spawned in selecaoEscolhas is placed 25
    /// units above it.
    /// </summary>
    public static Vector3 posicaoInicial;

    public AudioSource Conclusao;
    private static Action<bool> vb;
    private static Action<bool> vc;
    

    void Awake()
    {
        // The connection string must exist before ConectarAoServer opens it. pannel is then looked
        // up by the name pnlResultado, replacing whatever was assigned in the inspector.
        GenerateConnectionString("dbworldNovo.db");
        pannel = GameObject.Find("pnlResultado");
        ConectarAoServer();
        Conclusao = GetComponent<AudioSource>();

        // The error panel starts hidden, and escolha shows it only when a requirement fails.
        painelErro.SetActive(false);
    }
    void ConectarAoServer()
    {
        // By this point Awake has already copied the file, so this second call finds it and only
        // rebuilds _stringDeConexao.
        GenerateConnectionString("dbworldNovo.db");
        string caminhoDoArquivoDeDados = _stringDeConexao;

        dbconn = (IDbConnection)new SqliteConnection(caminhoDoArquivoDeDados);
        dbconn.Open();
    }
	public void GenerateConnectionString(string DatabaseName)
	{		
		// The database is kept in persistentDataPath because that location is writable at runtime.
		string filepath = Application.persistentDataPath + "/"+DatabaseName;
		// The file is copied from the packaged assets only when it is missing or zero bytes long,
		// so an existing database with saved progress is never overwritten.
		if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
		{
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  // this is the path to your StreamingAssets in android
			// This loop blocks the calling frame until the download finishes, so the bytes are
			// complete before they are written.
			while (!loadDB.isDone) { }
			// then save to Application.persistentDataPath
			System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
		}
		
		string databasePath = filepath;
		
		// Mono.Data.SqliteClient takes the database path in the form URI=file:<path>.
		_stringDeConexao = "URI=file:" + databasePath;
	}

    void Start()
    {
       // The result panel stays hidden until one of the training methods activates it.
       pannel.gameObject.SetActive(false);
       // The position is read once here, so moving ladoPersonagem later does not change where the
       // KI effect appears.
       posicaoInicial = ladoPersonagem.transform.position;
       Debug.Log("NUMERO ESCOLHA: "+numero);
       // The value is logged and then cleared, so a tier chosen in an earlier visit never carries
       // over.
       numero = 0;
    }

    void Update()
    {
		
	}

    /// <summary>
    /// Called when the dropdown changes. It refreshes the balances, shows the tier's texts and
    /// image, stores the tier in numero, and enables Treino only if the requirement passes;
    /// otherwise it shows the requirement in textoErro.
    /// </summary>
    public void escolha()
    {
        // Clears any message left by the previous choice before the new checks run.
        painelErro.SetActive(false); textoErro.text = string.Empty;
        // Reloads zenis, ZSilver and ZGold from the database before the comparisons below. This
        // also reopens the connection if SairDoServer closed it after an earlier training run.
        atualizarDinheiro();
         //Caso do Numero zero
        if(escolhas.value.Equals(0))
        {
            // With no tier chosen, the texts are cleared, the default portrait is loaded, numero
            // goes back to 0 and the button is disabled.
            print("Nenhum");                                                
            tipoTreino.text = string.Empty; 
            formaTreino.text = string.Empty;
            imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
            tipo.sprite = imagem1;
            numero = 0;          
            pannel.gameObject.SetActive(false);  Treino.enabled = false;    
            painelErro.SetActive(false); textoErro.text = string.Empty;
        }
        // This is a new if rather than an else-if, but index 0 matches none of the branches below,
        // so the 0 case and this chain never both act.
        if (escolhas.value.Equals(1))
        {
            print("Fácil");
            tipoTreino.text = "Gravidade 2x Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_001");
            tipo.sprite = imagem1;
            numero = 1;
            print(numero);

            // Level alone gates this tier. Level 12000 passes, while level 11999 disables Treino
            // and shows the message.
            if(Dados_Personagem_05._level >= 12000)
            {Treino.enabled = true;}
            else
            {Treino.enabled = false; painelErro.SetActive(true); textoErro.text = "Preciso ter 12.000 de level";}

        }
      else if(escolhas.value.Equals(2))
        {
            print("Normal");
            tipoTreino.text = "Gravidade 10x Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_005");;
            tipo.sprite = imagem1;
            numero = 2;    

            // Both conditions must hold. Level 15000 with 9999 zenis still fails, which matches
            // the 10000 that diminuiZenis01 later subtracts.
            if(Dados_Personagem_05._level >= 10000 && Dados._zenis >= 10000)
            {Treino.enabled = true;}
            else{Treino.enabled = false; painelErro.SetActive(true); textoErro.text = "Preciso ter 10.000 de level e 10.000 Zenis";}

        }
        else if(escolhas.value.Equals(3))
        {
            print("Dificil");
            tipoTreino.text = "Gravidade 100x Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_006");;
            tipo.sprite = imagem1;
            numero = 3;   

            // The 1000000 zenis required here is the same amount diminuiZenis02 subtracts.
            if(Dados_Personagem_05._level >= 8000 && Dados._zenis >= 1000000)
            {Treino.enabled = true;}
            else{Treino.enabled = false; painelErro.SetActive(true); textoErro.text = "Preciso ter 8.000 de level e 1.000.000 Zenis";}
        }
        else if(escolhas.value.Equals(4))
        {
            print("Insano");
            tipoTreino.text = "Gravidade 500x Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_007");
            tipo.sprite = imagem1;
            numero = 4;                     

            // The 350 ZSilver required here matches what diminuiZsilver subtracts.
            if(Dados_Personagem_05._level >= 6500 && Dados._ZSilver >= 350)
            {Treino.enabled = true;}
            else{Treino.enabled = false; painelErro.SetActive(true); textoErro.text = "Preciso ter 6.500 de level e 350 ZSilvers";}
        }
          else if(escolhas.value.Equals(5))
        {
            print("Vip");
            tipoTreino.text = "Gravidade 1000x Selecionado";
            formaTreino.text = "Custo de Treino:";
                     imagem1 = Resources.Load<Sprite>("Mapa/Descr_003");


            tipo.sprite = imagem1;
            numero = 5;                     

            // The 100 ZGold required here matches what diminuiZGold subtracts.
            if(Dados_Personagem_05._level >= 4000 && Dados._ZGold >= 100)
            {Treino.enabled = true;}
            else{Treino.enabled = false; painelErro.SetActive(true); textoErro.text = "Preciso ter 4.000 de level e 100 ZGold";}
        }
        else
        {

        }

    }//ESCOLHA
    /// <summary>
    /// Reached through Invoke by its string name, so renaming it would silently stop the call. It
    /// destroys the first object found with the Skill tag.
    /// </summary>
    public void cancelaki()
    {
         Destroy(GameObject.FindWithTag("Skill"));
    }
    /// <summary>
    /// Called by the Treino button. For any chosen tier it spawns the KI effect, then runs that
    /// tier's training, debits the currency, refreshes balances, rebuilds the player, plays the
    /// sound and closes the connection.
    /// </summary>
    public void selecaoEscolhas()
    {
        if (numero >= 1)
        {
            painelErro.SetActive(false);
            textoErro.text = string.Empty;

            print(numero);
            
            //KI+5 Aparece
            GameObject Perso_kiE = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            // The effect is parented under the object named Personagem_Aqui. Its world position is
            // set after parenting, so it lands at posicaoInicial raised by 25 units whatever the
            // parent's placement.
            Perso_kiE.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
            Perso_kiE.transform.localScale = new Vector3(1, 1, 1);
            Perso_kiE.transform.position = posicaoInicial;
            Perso_kiE.transform.position += new Vector3(0, 25, 0);
        }
        // These are separate ifs, but a successful training write sets numero to 0, so at most one
        // of them runs per click. If the write fails, numero keeps its value, and that value still
        // matches only its own branch.
        if (numero == 1)
        {
            print("Treino 2x");
            // This tier debits no currency, which matches the level-only check in escolha.
            treinoFacil();
            Treino.enabled = false;
            // The current player object is destroyed and GeraPersonagem05 on the GameController
            // builds a new one.
            Destroy(GameObject.FindGameObjectWithTag("Player"));
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagem05>().gerarPersonagem();
            // The three text children of the object tagged Finish are rewritten only while
            // painelErro is active at this point.
            if (painelErro.activeSelf == true)
            {GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!"; 
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty; 
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty; }
            // The AudioSource is fetched again before playing, so a Conclusao reference that was
            // reassigned elsewhere is not used.
            Conclusao = GetComponent<AudioSource>();
            Conclusao.Play();
            // The connection is disposed here. The next escolha call reopens it through
            // atualizarDinheiro.
            SairDoServer();
        }
        if (numero == 2)
        {
            print("Treino 10x");
            treinoNormal();
            // The debit runs after the stats update; atualizarDinheiro then copies the new balance
            // into Dados._zenis.
            diminuiZenis01();
            atualizarDinheiro();
            Treino.enabled = false;
            Destroy(GameObject.FindGameObjectWithTag("Player"));
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagem05>().gerarPersonagem();
            if (painelErro.activeSelf == true)
            {GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!"; 
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty; 
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;}
            Conclusao = GetComponent<AudioSource>();
            Conclusao.Play();
            SairDoServer();
        }
        if (numero == 3)
        {
            print("Treino 100x");
            treinoDificil();
            diminuiZenis02();
            atualizarDinheiro();
            Treino.enabled = false;
            Destroy(GameObject.FindGameObjectWithTag("Player"));
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagem05>().gerarPersonagem();
            if (painelErro.activeSelf == true)
            {GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!"; 
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty; 
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty; }
            Conclusao = GetComponent<AudioSource>();
            Conclusao.Play();
            SairDoServer();
        }
        if (numero == 4)
        {
            print("Treino 500x");
            treinoInsano();
            Treino.enabled = false;
            diminuiZsilver();
            atualizarDinheiro();
            Destroy(GameObject.FindGameObjectWithTag("Player"));
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagem05>().gerarPersonagem();
            if (painelErro.activeSelf == true)
            {GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;}
            Conclusao = GetComponent<AudioSource>();
            Conclusao.Play();
            SairDoServer(); 
        }
        if(numero == 5)
        {
            print("Treino 1000x");
            treinoVip();
            diminuiZGold();
            atualizarDinheiro();
            Treino.enabled = false;
            Destroy(GameObject.FindGameObjectWithTag("Player"));
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagem05>().gerarPersonagem();
            if (painelErro.activeSelf == true)
            {GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
            GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;}
            Conclusao = GetComponent<AudioSource>();
            Conclusao.Play();
            SairDoServer(); 
        }
    }//SELECIONAR ESCOLHA    
    
    /// <summary>
    /// Tier 5 training. The multiplier is the level divided by 4000. Each stat gain is a base times
    /// a random int times the multiplier. Fighting power is (HP total / 5) + defense total + attack
    /// total, truncated, and the result goes to the transformed or the normal save path.
    /// </summary>
    public void treinoVip()
    {
        pannel.gameObject.SetActive(true);
        // The level goes through its string form into an int before the integer division. For
        // example, level 9000 gives 9000 / 4000 = 2, and level 3999 gives 0, which makes every
        // gain 0.
        somarLevel = int.Parse(Dados_Personagem_05._level.ToString()) / 4000;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        // The in-memory reset count grows here, before the transformation check below, so this
        // run's multiplier can already meet _resetsTrasformacaoNormal.
        Dados_Personagem_05._resets = Dados_Personagem_05._resets + somarLevel;
        // Unity's int Random.Range excludes its maximum, so hp is 10 or 11. With a multiplier of 2
        // and a roll of 11, the gain is 15000 × 11 × 2 = 330000.
        int hp = UnityEngine.Random.Range(10, 12);
        Dados_Personagem_05._persoHPPlus = 15000 * hp;
        Dados_Personagem_05._persoHPPlus = Dados_Personagem_05._persoHPPlus * somarLevel;
        // This total is used only to compute fighting power. The SQL update adds _persoHPPlus to
        // the stored value instead.
        decimal total_Novo_HP = Dados_Personagem_05._persoHP + (decimal)Dados_Personagem_05._persoHPPlus;

        // Children 1 to 4 of the conclusion panel hold the HP, KI, attack and defense gains. N0
        // formats each number with thousands separators and no decimals.
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_05._persoHPPlus);

        // KI is written to the database but does not enter the fighting power formula.
        int ki = UnityEngine.Random.Range(7, 11);
        Dados_Personagem_05._persoKIPlus = 13500 * ki;
        Dados_Personagem_05._persoKIPlus = Dados_Personagem_05._persoKIPlus * somarLevel;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_05._persoKIPlus);

        int ataq = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_05._persoAtaquePlus = 12500 * ataq;
        Dados_Personagem_05._persoAtaquePlus = Dados_Personagem_05._persoAtaquePlus * somarLevel;
        decimal total_Novo_Ataque = Dados_Personagem_05._persoAtaque + Dados_Personagem_05._persoAtaquePlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_05._persoAtaquePlus);

        int def = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_05._persoDefesaPlus = 10000 * def;
        Dados_Personagem_05._persoDefesaPlus = Dados_Personagem_05._persoDefesaPlus * somarLevel;
        decimal total_Novo_Defesa = Dados_Personagem_05._persoDefesa + Dados_Personagem_05._persoDefesaPlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_05._persoDefesaPlus);

        decimal total_Poder_Luta = new decimal(0);
        // For example, HP 100000 + 330000 = 430000, and 430000 / 5 = 86000. With defense total
        // 40000 and attack total 50000, the power is 176000.
        total_Poder_Luta = (total_Novo_HP / 5) + total_Novo_Defesa + total_Novo_Ataque;
        total_Poder_Luta = System.Math.Truncate(total_Poder_Luta);
        // This is stored as an absolute value and later written with = rather than added, so it
        // replaces the saved fighting power.
        Dados_Personagem_05._persoPoderLutaPlus = total_Poder_Luta;

        // The form changes only when a transformation id is set (greater than 0) and the updated
        // reset count has reached its requirement.
        if (Dados_Personagem_05._trasformacaoNormal > 0 && Dados_Personagem_05._resets >= Dados_Personagem_05._resetsTrasformacaoNormal)
        {
            // The Skill object is removed two seconds later, whichever branch runs.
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
    /// Tier 1 training, with the same steps as treinoVip. The level divisor is 12000. Level 25000
    /// gives a multiplier of 2, and an hp roll of 4 gives 5000 × 4 × 2 = 40000 HP.
    /// </summary>
    public void treinoFacil()
    {
        pannel.gameObject.SetActive(true);
        somarLevel = (int.Parse(Dados_Personagem_05._level.ToString()) / 12000);
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        // The compound assignment adds somarLevel to _resets, and then the sum is assigned back to
        // the same field.
        Dados_Personagem_05._resets = Dados_Personagem_05._resets += somarLevel;
        int hp = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_05._persoHPPlus = 5000 * hp;
        Dados_Personagem_05._persoHPPlus = Dados_Personagem_05._persoHPPlus * somarLevel;
        decimal total_Novo_HP = Dados_Personagem_05._persoHP + (decimal)Dados_Personagem_05._persoHPPlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_05._persoHPPlus);

        int ki = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_05._persoKIPlus = 3500 * ki;
        Dados_Personagem_05._persoKIPlus = Dados_Personagem_05._persoKIPlus * somarLevel;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_05._persoKIPlus);

        // Attack and defense roll 2 to 5, while HP and KI roll 3 to 5.
        int ataq = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_05._persoAtaquePlus = 2500 * ataq;
        Dados_Personagem_05._persoAtaquePlus = Dados_Personagem_05._persoAtaquePlus * somarLevel;
        decimal total_Novo_Ataque = Dados_Personagem_05._persoAtaque + Dados_Personagem_05._persoAtaquePlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_05._persoAtaquePlus);

        int def = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_05._persoDefesaPlus = 2000 * def;
        Dados_Personagem_05._persoDefesaPlus = Dados_Personagem_05._persoDefesaPlus * somarLevel;
        decimal total_Novo_Defesa = Dados_Personagem_05._persoDefesa + Dados_Personagem_05._persoDefesaPlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_05._persoDefesaPlus);

        decimal total_Poder_Luta = new decimal(0);
        total_Poder_Luta = (total_Novo_HP / 5) + total_Novo_Defesa + total_Novo_Ataque;
        total_Poder_Luta = System.Math.Truncate(total_Poder_Luta);
        Dados_Personagem_05._persoPoderLutaPlus = total_Poder_Luta;

        if (Dados_Personagem_05._trasformacaoNormal > 0 && Dados_Personagem_05._resets >= Dados_Personagem_05._resetsTrasformacaoNormal)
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
    /// Tier 2 training, with the same steps as treinoVip. The level divisor is 10000; level 10000
    /// gives a multiplier of 1, and an hp roll of 5 gives 6500 × 5 = 32500 HP.
    /// </summary>
    public void treinoNormal()
    {
        pannel.gameObject.SetActive(true);
        somarLevel =  (int.Parse(Dados_Personagem_05._level.ToString())/10000);
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        Dados_Personagem_05._resets = Dados_Personagem_05._resets += somarLevel;

        int hp = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_05._persoHPPlus = 6500 * hp;
        Dados_Personagem_05._persoHPPlus = Dados_Personagem_05._persoHPPlus * somarLevel;
        decimal total_Novo_HP = Dados_Personagem_05._persoHP + (decimal)Dados_Personagem_05._persoHPPlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_05._persoHPPlus);

        int ki = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_05._persoKIPlus = 5500 * ki;
        Dados_Personagem_05._persoKIPlus = Dados_Personagem_05._persoKIPlus * somarLevel;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_05._persoKIPlus);

        int ataq = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_05._persoAtaquePlus = 4500 * ataq;
        Dados_Personagem_05._persoAtaquePlus = Dados_Personagem_05._persoAtaquePlus * somarLevel;
        decimal total_Novo_Ataque = Dados_Personagem_05._persoAtaque + Dados_Personagem_05._persoAtaquePlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_05._persoAtaquePlus);

        int def = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_05._persoDefesaPlus = 4000 * def;
        Dados_Personagem_05._persoDefesaPlus = Dados_Personagem_05._persoDefesaPlus * somarLevel;
        decimal total_Novo_Defesa = Dados_Personagem_05._persoDefesa + Dados_Personagem_05._persoDefesaPlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_05._persoDefesaPlus);


        //Pegar poder luta
        decimal total_Poder_Luta = new decimal(0);
        // For example, HP 50000 + 32500 = 82500, and 82500 / 5 = 16500. Adding defense and attack
        // totals of 20000 each gives a power of 56500.
        total_Poder_Luta = (total_Novo_HP / 5) + total_Novo_Defesa + total_Novo_Ataque;
        total_Poder_Luta = System.Math.Truncate(total_Poder_Luta);
        Dados_Personagem_05._persoPoderLutaPlus = total_Poder_Luta;

        if (Dados_Personagem_05._trasformacaoNormal > 0 && Dados_Personagem_05._resets >= Dados_Personagem_05._resetsTrasformacaoNormal)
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
    /// Tier 4 training, with the same steps as treinoVip. The level divisor is 6500; level 13000
    /// gives a multiplier of 2.
    /// </summary>
    public void treinoInsano()
    {
        pannel.gameObject.SetActive(true);
        somarLevel = (int.Parse(Dados_Personagem_05._level.ToString()) / 6500);
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        Dados_Personagem_05._resets = Dados_Personagem_05._resets + somarLevel;
        // hp rolls 7 to 10, so the HP gain per unit of multiplier ranges from 105000 to 150000.
        int hp = UnityEngine.Random.Range(7, 11);
        Dados_Personagem_05._persoHPPlus = 15000 * hp;
        Dados_Personagem_05._persoHPPlus = Dados_Personagem_05._persoHPPlus * somarLevel;
        decimal total_Novo_HP = Dados_Personagem_05._persoHP + (decimal)Dados_Personagem_05._persoHPPlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_05._persoHPPlus);

        // The KI roll is 3 or 4, since the maximum of 5 is excluded.
        int ki = UnityEngine.Random.Range(3, 5);
        Dados_Personagem_05._persoKIPlus = 13500 * ki;
        Dados_Personagem_05._persoKIPlus = Dados_Personagem_05._persoKIPlus * somarLevel;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_05._persoKIPlus);

        int ataq = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_05._persoAtaquePlus = 10500 * ataq;
        Dados_Personagem_05._persoAtaquePlus = Dados_Personagem_05._persoAtaquePlus * somarLevel;
        decimal total_Novo_Ataque = Dados_Personagem_05._persoAtaque + Dados_Personagem_05._persoAtaquePlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_05._persoAtaquePlus);

        int def = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_05._persoDefesaPlus = 9000 * def;
        Dados_Personagem_05._persoDefesaPlus = Dados_Personagem_05._persoDefesaPlus * somarLevel;
        decimal total_Novo_Defesa = Dados_Personagem_05._persoDefesa + Dados_Personagem_05._persoDefesaPlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_05._persoDefesaPlus);

        decimal total_Poder_Luta = new decimal(0);
        total_Poder_Luta = (total_Novo_HP / 5) + total_Novo_Defesa + total_Novo_Ataque;
        total_Poder_Luta = System.Math.Truncate(total_Poder_Luta);
        Dados_Personagem_05._persoPoderLutaPlus = total_Poder_Luta;

        if (Dados_Personagem_05._trasformacaoNormal > 0 && Dados_Personagem_05._resets >= Dados_Personagem_05._resetsTrasformacaoNormal)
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
    /// Tier 3 training, with the same steps as treinoVip. The level divisor is 8000; level 16000
    /// gives a multiplier of 2.
    /// </summary>
    public void treinoDificil()
    {
        pannel.gameObject.SetActive(true);
        somarLevel = (int.Parse(Dados_Personagem_05._level.ToString()) / 8000);
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        Dados_Personagem_05._resets = Dados_Personagem_05._resets + somarLevel;
        // hp rolls 3 to 7, so with a multiplier of 2 the HP gain ranges from 72000 to 168000.
        int hp = UnityEngine.Random.Range(3, 8);
        Dados_Personagem_05._persoHPPlus = 12000 * hp;
        Dados_Personagem_05._persoHPPlus = Dados_Personagem_05._persoHPPlus * somarLevel;
        decimal total_Novo_HP = Dados_Personagem_05._persoHP + (decimal)Dados_Personagem_05._persoHPPlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_05._persoHPPlus);

        int ki = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_05._persoKIPlus = 9500 * ki;
        Dados_Personagem_05._persoKIPlus = Dados_Personagem_05._persoKIPlus * somarLevel;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_05._persoKIPlus);

        int ataq = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_05._persoAtaquePlus = 8500 * ataq;
        Dados_Personagem_05._persoAtaquePlus = Dados_Personagem_05._persoAtaquePlus * somarLevel;
        decimal total_Novo_Ataque = Dados_Personagem_05._persoAtaque + Dados_Personagem_05._persoAtaquePlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_05._persoAtaquePlus);

        int def = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_05._persoDefesaPlus = 7000 * def;
        Dados_Personagem_05._persoDefesaPlus = Dados_Personagem_05._persoDefesaPlus * somarLevel;
        decimal total_Novo_Defesa = Dados_Personagem_05._persoDefesa + Dados_Personagem_05._persoDefesaPlus;

        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_05._persoDefesaPlus);

        decimal total_Poder_Luta = new decimal(0);
        total_Poder_Luta = (total_Novo_HP / 5) + total_Novo_Defesa + total_Novo_Ataque;
        total_Poder_Luta = System.Math.Truncate(total_Poder_Luta);
        Dados_Personagem_05._persoPoderLutaPlus = total_Poder_Luta;

        if (Dados_Personagem_05._trasformacaoNormal > 0 && Dados_Personagem_05._resets >= Dados_Personagem_05._resetsTrasformacaoNormal)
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
    /// Binds a named value to the command. A null value is stored as an empty string.
    /// </summary>
    private static void AdicionarParametro(IDbCommand comando, string nome, object valor)
    {
        IDbDataParameter parametro = comando.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = valor ?? string.Empty;
        comando.Parameters.Add(parametro);
    }
    /// <summary>
    /// Loads the account's zenis, ZSilver and ZGold into Dados, filtered by Dados._id. It reopens
    /// the connection when it is missing or not open.
    /// </summary>
    public void atualizarDinheiro()
    {
        if (dbconn == null || dbconn.State != ConnectionState.Open) { ConectarAoServer(); }
        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "SELECT * FROM CONTA WHERE Conta_Cod = @id";
        AdicionarParametro(dbcmd, "@id", Dados._id);
        IDataReader reader = dbcmd.ExecuteReader();
        // If several rows match, the last one read wins. If none match, the Dados balances keep
        // their previous values.
        while (reader.Read())
        {
            // The unboxing cast requires each column to be returned as an int; any other numeric
            // type makes the cast throw.
            Dados._zenis = (int)reader["Conta_Zenis"];
            Dados._ZSilver = (int)reader["Conta_ZSilver"];
            Dados._ZGold = (int)reader["Conta_ZGold"];
        }
        // The reader is closed before the connection is used for other commands.
        reader.Close();
        reader = null;
    }
    /// <summary>
    /// Subtracts 350 ZSilver from the account row matching Dados._id. The SQL itself sets no lower
    /// bound, so it relies on escolha's check having passed.
    /// </summary>
    public void diminuiZsilver()
    {
        int somea = 350;
        IDbCommand cmnd2 = dbconn.CreateCommand();
        cmnd2.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver - " + somea + " where Conta_Cod = @id";
        AdicionarParametro(cmnd2, "@id", Dados._id);
        Debug.Log("Atualizar meu zSilver: -" + somea);
        cmnd2.ExecuteNonQuery();
    }
    /// <summary>
    /// Subtracts 100 ZGold from the account row matching Dados._id, relying on escolha's check for
    /// the balance.
    /// </summary>
    public void diminuiZGold()
    {
        int somea = 100;
        IDbCommand cmnd2 = dbconn.CreateCommand();
        cmnd2.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + somea + " where Conta_Cod = @id";
        AdicionarParametro(cmnd2, "@id", Dados._id);
        Debug.Log("Atualizar meu ZGold: -" + somea);
        cmnd2.ExecuteNonQuery();
    }
    /// <summary>
    /// Subtracts 10000 zenis, the cost of tier 2, from the account row matching Dados._id.
    /// </summary>
    public void diminuiZenis01()
    {
        int somea = 10000;
        IDbCommand cmnd2 = dbconn.CreateCommand();
        cmnd2.CommandText = "update Conta set Conta_Zenis = Conta_Zenis - " + somea + " where Conta_Cod = @id";
        AdicionarParametro(cmnd2, "@id", Dados._id);
        Debug.Log("Atualizar meu Zenis: -" + somea);
        cmnd2.ExecuteNonQuery();
    }
    /// <summary>
    /// Subtracts 1000000 zenis, the cost of tier 3, from the account row matching Dados._id.
    /// </summary>
    public void diminuiZenis02()
    {
        int somea = 1000000;
        IDbCommand cmnd2 = dbconn.CreateCommand();
        cmnd2.CommandText = "update Conta set Conta_Zenis = Conta_Zenis - " + somea + " where Conta_Cod = @id";
        AdicionarParametro(cmnd2, "@id", Dados._id);
        Debug.Log("Atualizar meu Zenis: -" + somea);
        cmnd2.ExecuteNonQuery();
    }
    /// <summary>
    /// Writes the rolled gains to the Personagem_equipeluta5 row for _Perso_Cod without changing
    /// the form. It then counts the reset in PlayerPrefs and updates the quest and achievement
    /// progress.
    /// </summary>
    public void atualizarStatus()
    {
        // Starts at 0, so unless one of the two conditions below applies, EquipeLuta_medalha_ouro
        // is written as 0.
        int medalhaOuroNew = 0;
        //Se já possui medalha de ouro na sua tabela, ele dá privilegio de medalha de prata todo turno
        if (Dados_Personagem_05._medalha_ouro > 0) { medalhaOuroNew = Dados_Personagem_05._medalha_prata; }
        // The roll is 0 to 49, and the six values 20 to 25 pass, a 6 in 50 chance of copying
        // _medalha_prata into the gold medal column.
        int numeroMedalha = UnityEngine.Random.Range(0, 50);
        if (numeroMedalha >= 20 && numeroMedalha <= 25) { medalhaOuroNew = Dados_Personagem_05._medalha_prata; }

        //Upando Status na Tabela
       try{
            IDbCommand cmnd2 = dbconn.CreateCommand();
        // Adds the four gains to the stored stats, adds somarLevel to resets, sets level back to
        // 1, and overwrites the medal and fighting power with the values computed here.
        cmnd2.CommandText = "update Personagem_equipeluta5 set " +
                           "EquipeLuta_ataque  = EquipeLuta_ataque  + " + Dados_Personagem_05._persoAtaquePlus + ", " +
                           "EquipeLuta_defesa  = EquipeLuta_defesa  + " + Dados_Personagem_05._persoDefesaPlus + ", " +
                           "EquipeLuta_ki  = EquipeLuta_ki  + " + Dados_Personagem_05._persoKIPlus + ", " +
                           "EquipeLuta_hp  = EquipeLuta_hp  + " + Dados_Personagem_05._persoHPPlus + ", EquipeLuta_level = 1, EquipeLuta_medalha_ouro = " +
                           medalhaOuroNew + ", " +
                           "EquipeLuta_resets  = EquipeLuta_resets  + " + somarLevel + ", EquipeLuta_poder_luta = " + Dados_Personagem_05._persoPoderLutaPlus + ""
                           + " where EquipeLuta_cod = @cod";
        AdicionarParametro(cmnd2, "@cod", Dados_Personagem_05._Perso_Cod);
        cmnd2.ExecuteNonQuery();

        // Set only after ExecuteNonQuery returns. A throw skips this line and the PlayerPrefs
        // updates below, and goes to the catch.
        atualizado = true;

        // Clearing the tier here is what keeps the later numero checks in selecaoEscolhas from
        // firing again.
        numero = 0;
        // The questReset counter rises only when the active quest type is 993, and only on this
        // path; the transformed path does not increment it.
        if(Quests.tipoQuest == 993){
            PlayerPrefs.SetInt("questReset", PlayerPrefs.GetInt("questReset") + 1);
        }

        // This persistent counter is incremented by both save paths.
        PlayerPrefs.SetInt("qtdeUsadasResets", (PlayerPrefs.GetInt("qtdeUsadasResets")) + 1);
        int qtdeUsada = PlayerPrefs.GetInt("qtdeUsadasResets"); 
        // The achievement is reported only once the counter reaches 100 and the social user is
        // signed in. It is sent again on every later reset, each time as 100 percent progress.
        if (qtdeUsada >= 100 && Social.localUser.authenticated)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, (bool sucesso) =>
            {

            });
        }
        }catch(Exception _Ex)
        {
            // On failure, the conclusion panel's child 6 shows a fixed message and numero keeps
            // the chosen tier.
            atualizado = false;
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
    }
    /// <summary>
    /// Saves the gains like atualizarStatus and also switches the character's form. It reads the
    /// form's name from Dragon_List, then writes that name and the form id to the
    /// Personagem_equipeluta5 row.
    /// </summary>
    public void atualizarStatusTransformado()
    {
        //Atualizar a transfomação normal/default no banco de dados do personagem
        Dados._perso5 = Dados_Personagem_05._trasformacaoNormal;

        IDbCommand reader2 = dbconn.CreateCommand();
        // If no Dragon_List row matches, nomePerso keeps its previous static value, and that value
        // is what gets saved as the name.
        reader2.CommandText = "SELECT * from Dragon_List WHERE Dragon_Cod =" + Dados_Personagem_05._trasformacaoNormal;
        IDataReader readerDragon = reader2.ExecuteReader();
        while (readerDragon.Read())
        {nomePerso = (string)readerDragon["Dragon_nome"];}
        readerDragon.Close();
        readerDragon = null;     
        Debug.Log("Nome do personagem: "+nomePerso);

        try{
            // The level is set back to 1, as in atualizarStatus.
            int level = 1; 
        IDbCommand cmnd2 = dbconn.CreateCommand();
        // Besides adding the gains and resets, this update sets EquipeLuta_nome and Dragon_Cod.
        // Unlike the normal path, it does not touch the medal column.
        cmnd2.CommandText = "update Personagem_equipeluta5 set " +
                           "EquipeLuta_ataque  = EquipeLuta_ataque  + " + Dados_Personagem_05._persoAtaquePlus + ", " +
                           "EquipeLuta_nome = @nome, " +
                           "EquipeLuta_defesa  = EquipeLuta_defesa  + " + Dados_Personagem_05._persoDefesaPlus + ", " +
                           "EquipeLuta_ki  = EquipeLuta_ki  + " + Dados_Personagem_05._persoKIPlus + ", " +
                           "EquipeLuta_hp  = EquipeLuta_hp  + " + Dados_Personagem_05._persoHPPlus + ", EquipeLuta_level = " + level +", " +
                           "EquipeLuta_resets  = EquipeLuta_resets  + " + somarLevel + ", Dragon_Cod = " + Dados_Personagem_05._trasformacaoNormal + "" +
                           ", EquipeLuta_poder_luta = " + Dados_Personagem_05._persoPoderLutaPlus + ""
                           + " where EquipeLuta_cod = @cod";
        AdicionarParametro(cmnd2, "@nome", nomePerso);
        AdicionarParametro(cmnd2, "@cod", Dados_Personagem_05._Perso_Cod);
        cmnd2.ExecuteNonQuery();

        atualizado = true;

        // Only the reset counter and the achievement are updated on this path; the quest counter
        // is not.
        PlayerPrefs.SetInt("qtdeUsadasResets", (PlayerPrefs.GetInt("qtdeUsadasResets")) + 1);
        int qtdeUsada = PlayerPrefs.GetInt("qtdeUsadasResets"); 
        if (qtdeUsada >= 100 && Social.localUser.authenticated)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, (bool sucesso) =>
            {

            });
        }
        // Cleared only after everything above succeeds, so on failure numero keeps the chosen
        // tier.
        numero = 0;
        }catch(Exception _Ex)
        {
            atualizado = false;
            // The full exception text, not a fixed message, is shown in the conclusion panel's
            // child 6.
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = _Ex.ToString();
        }
    }

    /// <summary>
    /// Called at the end of every training branch. Afterwards dbconn is no longer open, and
    /// atualizarDinheiro is the method that reopens it.
    /// </summary>
    void SairDoServer()
    {
        ((IDisposable)dbconn).Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
