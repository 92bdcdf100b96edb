/*
 * Runs the gravity-training screen for the character row in Personagem_equipeluta4, backed by a
 * local SQLite database. When the dropdown changes, escolha refreshes the account balances and
 * updates the labels and image. It stores the option in the static numero and enables the Treino
 * button only when the level and currency requirements pass. On confirm, selecaoEscolhas reads
 * numero, spawns an aura, runs the matching training method, charges the cost, rebuilds the
 * character and closes the connection. Each training method fills static gain fields of
 * Dados_Personagem_04 and somarLevel, which atualizarStatus or atualizarStatusTransformado then
 * write to the database.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine.SocialPlatforms;

/// <summary>
/// The Inspector must assign the dropdown, labels, button, image, error panel, error text and
/// character anchor, because Awake and Start dereference painelErro and ladoPersonagem directly and
/// throw if either is missing.
/// </summary>
public class Escolhas_Maquina_04 : MonoBehaviour
{
    private string _linhaDeConexao;
    /// <summary>
    /// Shared by every query here. ConectarAoServer opens it, SairDoServer disposes and closes it
    /// after a training, and escolha or selecaoEscolhas open it again whenever its State is not
    /// Open.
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
    /// Level multiplier from the last training: the level divided by the option's threshold with
    /// integer division. It is static so the status-update methods can add the value the training
    /// method just set to the resets column.
    /// </summary>
    public static int somarLevel;
    public GameObject pannel;
    /// <summary>
    /// Selected option: 0 means none, 1 to 5 are the dropdown options. It is static, so it outlives
    /// this object. escolha sets it, selecaoEscolhas reads it, and Start and a successful status
    /// update reset it to 0.
    /// </summary>
    public static int numero;
    /// <summary>
    /// True after the last status update was written and false after it threw; this class only
    /// writes it.
    /// </summary>
    public static bool atualizado;
    public GameObject painelErro;
    public Text textoErro;
    /// <summary>
    /// Name read from Dragon_List by atualizarStatusTransformado; if that query finds no row, the
    /// previous value stays and is the one written.
    /// </summary>
    public static string nomePerso;
    public GameObject ladoPersonagem;
    /// <summary>
    /// World position of ladoPersonagem captured in Start; selecaoEscolhas places the aura relative
    /// to it.
    /// </summary>
    public static Vector3 posicaoInicial;
    public AudioSource Conclusao;

    /// <summary>
    /// Filled by GenerateConnectionString; ConectarAoServer reads it immediately after rebuilding
    /// it.
    /// </summary>
    private string _stringDeConexao = string.Empty;
    
    // Use this for initialization
    void Awake()
    {


        // Ensures the database file exists before the connection opens; ConectarAoServer builds
        // the string again itself.
        GenerateConnectionString("dbworldNovo.db");
        // GameObject.Find returns only active objects, so the result panel must be active when the
        // scene loads; Start hides it afterwards.
        pannel = GameObject.Find("pnlResultado");

        ConectarAoServer();

        // Expects an AudioSource on this same GameObject; selecaoEscolhas fetches it again before
        // playing.
        Conclusao = GetComponent<AudioSource>();
        painelErro.SetActive(false);

    }

    /// <summary>
    /// Creates a new SqliteConnection from a freshly built connection string, opens it and stores
    /// it in dbconn, replacing the previous reference.
    /// </summary>
    void ConectarAoServer()
    {

        GenerateConnectionString("dbworldNovo.db");

        string connectionString = _stringDeConexao;

        dbconn = (IDbConnection)new SqliteConnection(connectionString);
        dbconn.Open();

    }

    /// <summary>
    /// Resolves the database path under Application.persistentDataPath and builds the Mono SQLite
    /// connection string for it. A missing or zero-length file is first replaced by the copy
    /// bundled with the app. An existing non-empty file is kept, so data written in earlier
    /// sessions survives.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            // The jar:file URL with "!/assets/" addresses a file inside the Android application
            // archive, which WWW can read but File APIs cannot.
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // Spins on the main thread until the download completes; nothing else runs until then.
            while (!loadDB.isDone)
            {
            }
            // WriteAllBytes creates the file or overwrites it completely.
            File.WriteAllBytes(filepath, loadDB.bytes);
        }
        string dbPath = filepath;

        // Mono.Data.SqliteClient expects the "URI=file:" prefix in front of the path.
        _stringDeConexao = "URI=file:" + dbPath;
    }

    /// <summary>
    /// Runs after Awake, so the panel found there can be hidden here, and the character's starting
    /// position is recorded before any aura is spawned.
    /// </summary>
    void Start()
    {
       pannel.gameObject.SetActive(false);
       posicaoInicial = ladoPersonagem.transform.position;

        Debug.Log("NUMERO ESCOLHA: " + numero);
		// Because numero is static, a choice left over from an earlier visit to the scene is
		// cleared here.
		numero = 0;
    }
   
    
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Dropdown handler. It clears the error panel, makes sure the connection is open and reloads
    /// the balances. It then configures the screen for the selected option and decides whether the
    /// Treino button is enabled.
    /// </summary>
    public void escolha()
    {
        painelErro.SetActive( false );
        textoErro.text = string.Empty;

        // SairDoServer closes the connection after each training, so a later selection needs it
        // reopened before atualizarDinheiro queries.
        if (dbconn == null || dbconn.State != ConnectionState.Open)
        {
            ConectarAoServer();
        }
        // Loads current Zenis, ZSilver and ZGold into Dados, so the gates below compare against
        // the stored balances rather than stale values.
        atualizarDinheiro();
        // Option 0 resets the labels, shows the default portrait, clears numero and disables the
        // button. This is a separate if, so for value 0 the chain below falls through to its empty
        // else.
        if (escolhas.value.Equals(0))
        {
            print("Nenhum");
            tipoTreino.text = string.Empty;
            formaTreino.text = string.Empty;
            imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
            tipo.sprite = imagem1;
            numero = 0;
            pannel.gameObject.SetActive( false );
            Treino.enabled = false;
            painelErro.SetActive( false );
            textoErro.text = string.Empty;

        }

        // Options 1 to 5 each set the labels, the description image and numero. Each gate's level
        // threshold is the same divisor its training method uses, and its currency amount is what
        // selecaoEscolhas deducts.
        if (escolhas.value.Equals(1))
        {
            print("Fácil");
            tipoTreino.text = "Gravidade 2x Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_001");
            tipo.sprite = imagem1;
            numero = 1;
            print(numero);

            // Option 1 checks only the level; no currency is required or deducted for it.
            if (Dados_Personagem_04._level >= 12000)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive( true );
                textoErro.text = "Preciso ter 12.000 de level";
            }
            


        }

        else if (escolhas.value.Equals(2))
        {
            print("Normal");
            tipoTreino.text = "Gravidade 10x Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_005");
            tipo.sprite = imagem1;
            numero = 2;

            // For example, level 10000 with 9999 Zenis fails the currency check, so the button
            // stays disabled and the message appears.
            if (Dados_Personagem_04._level >= 10000 && Dados._zenis >= 10000)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive( true );
                textoErro.text = "Preciso ter 10.000 de level e 10.000 Zenis";
            }

        }
        else if (escolhas.value.Equals(3))
        {
            print("Dificil");
            tipoTreino.text = "Gravidade 100x Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_006");
            tipo.sprite = imagem1;
            numero = 3;

            // Requires level 8000 and 1000000 Zenis, the amount diminuiZenis02 deducts.
            if (Dados_Personagem_04._level >= 8000 && Dados._zenis >= 1000000)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive( true );
                textoErro.text = "Preciso ter 8.000 de level e 1.000.000 Zenis";
            }

        }
        else if (escolhas.value.Equals(4))
        {
            print("Insano");
            tipoTreino.text = "Gravidade 500x Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_007");
            tipo.sprite = imagem1;
            numero = 4;

            // Requires 350 ZSilver, the amount diminuiZsilver deducts.
            if (Dados_Personagem_04._level >= 6500 && Dados._ZSilver >= 350)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive( true );
                textoErro.text = "Preciso ter 6.500 de level e 350 ZSilvers";
            }


        }
        else if (escolhas.value.Equals(5))
        {
            print("Vip");
            tipoTreino.text = "Gravidade 1000x Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_003");
            tipo.sprite = imagem1;
            numero = 5;

            // Requires 100 ZGold, the amount diminuiZGold deducts.
            if (Dados_Personagem_04._level >= 4000 && Dados._ZGold >= 100)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive( true );
                textoErro.text = "Preciso ter 4.000 de level e 100 ZGold";
            }

        }
        else
        {
            
        }

    }

    /// <summary>
    /// Called through Invoke two seconds after a training; destroys the first object found with the
    /// Skill tag.
    /// </summary>
    public void cancelaki()
    {
        Destroy(GameObject.FindWithTag("Skill"));
    }
    

    /// <summary>
    /// Treino button handler. It runs the training stored in numero, charges its cost, refreshes
    /// balances, replaces the character object, plays the completion sound and closes the
    /// connection.
    /// </summary>
    public void selecaoEscolhas()
    {
        if (dbconn == null || dbconn.State != ConnectionState.Open)
        {
            ConectarAoServer();
        }
        // The aura appears only when an option is selected; with numero 0 this method does nothing
        // beyond opening the connection.
        if (numero >= 1)
        {
            painelErro.SetActive(false);
            textoErro.text = string.Empty;
            print(numero);

            // The "as GameObject" cast yields null if the loaded resource is not a GameObject or
            // the path is not found.
            GameObject aura = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            aura.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
            // The local scale is reset after parenting, so the aura keeps scale 1 regardless of
            // the parent's scale.
            aura.transform.localScale = new Vector3(1, 1, 1);
            aura.transform.position = posicaoInicial;
            // The world position is set from posicaoInicial and then raised 25 units on y.
            aura.transform.position = aura.transform.position + new Vector3(0, 25, 0);
        }

        // At most one of these branches runs per call, because numero is checked against distinct
        // values and a successful status update sets it to 0.
        if (numero == 1)
        {
            print("Treino 2x");
            treinoFacil();
            
            Treino.enabled = false;


			// Object.Destroy takes effect at the end of the frame, so the old Player object still
			// exists while gerarPersonagem runs below.
			Destroy (GameObject.FindWithTag ("Player"));



			// Asks the GeraPersonagem04 component on the GameController-tagged object to rebuild
			// the character with the updated data.
			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem04> ().gerarPersonagem ();
            // Overwrites the three texts under the Finish-tagged object only when the error panel
            // is active at this point. The panel was hidden at the top of this method.
            if (painelErro.activeSelf == true)
            {
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;
            }
            
            
            Conclusao = GetComponent<AudioSource>();
            Conclusao.Play();
            // Closes the connection; the next call to escolha or selecaoEscolhas reopens it.
            SairDoServer();
        }

        if (numero == 2)
        {
            print("Treino 10x");
            treinoNormal();
            // Option 2 writes the stats first, then deducts 10000 Zenis and reloads the balances
            // while the connection is still open.
            diminuiZenis01();
            atualizarDinheiro();
            Treino.enabled = false;


			Destroy (GameObject.FindWithTag ("Player"));


			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem04> ().gerarPersonagem ();

            if (painelErro.activeSelf == true)
            {
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;
            }
            Conclusao = GetComponent<AudioSource>();
            Conclusao.Play();
            SairDoServer();
        }

        if (numero == 3)
        {
            print("Treino 100x");
            treinoDificil();
            // Option 3 deducts 1000000 Zenis after the stat update.
            diminuiZenis02();
            atualizarDinheiro();
            Treino.enabled = false;


			Destroy (GameObject.FindWithTag ("Player"));


			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem04> ().gerarPersonagem ();
            
            if (painelErro.activeSelf == true)
            {
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;
            }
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


			Destroy (GameObject.FindWithTag ("Player"));


			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem04> ().gerarPersonagem ();
            if (painelErro.activeSelf == true)
            {
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;
            }

            Conclusao = GetComponent<AudioSource>();
            Conclusao.Play();
            SairDoServer();
        }

        if (numero == 5)
        {
            print("Treino 1000x");
            treinoVip();
            diminuiZGold();
            atualizarDinheiro();
            Treino.enabled = false;


			Destroy (GameObject.FindWithTag ("Player"));


			GameObject.FindGameObjectWithTag ("GameController").GetComponent<GeraPersonagem04> ().gerarPersonagem ();
            if (painelErro.activeSelf == true)
            {
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(1).GetComponent<Text>().text = "Finalmente me transformei!";
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                GameObject.FindGameObjectWithTag("Finish").transform.GetChild(2).GetComponent<Text>().text = string.Empty;
            }

            Conclusao = GetComponent<AudioSource>();
            Conclusao.Play();
            SairDoServer();
        }
    }

    /// <summary>
    /// VIP training with 4000 levels per multiplier step. It also computes and stores new fight
    /// power and then writes everything through the matching status update.
    /// </summary>
    public void treinoVip()
    {
        pannel.gameObject.SetActive(true);

        //QUANTOS LEVEIS DIVIDIDO POR 4 MIL (DETERMINA O MULTIPLICADOR) - FICA DE REGRA BÁSICA 4MIL 1 LEVEL,
        //ENTÃO CASO EU TENHA 8MIL DE LEVEL EU VOU MULTIPLICAR POR 2
        somarLevel = int.Parse(Dados_Personagem_04._level.ToString()) / 4000;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        //COMEÇO PELO RESET
        Dados_Personagem_04._resets += somarLevel;
        //GERADOR DE EXP ALEATÓRIA PARA HP (10 OU 11)
        //DEPOIS EU MULTIPLICO PELO NUMERO DE LEVEIS (somarLevel)
        int hpCalc = UnityEngine.Random.Range(10, 12);
        // For example, hpCalc 11 at level 8000 (somarLevel 2) gives 15000 * 11 = 165000, then
        // 330000.
        Dados_Personagem_04._persoHPPlus = (15000 * hpCalc);
        Dados_Personagem_04._persoHPPlus =  Dados_Personagem_04._persoHPPlus * somarLevel;
        // hp is the new total, used only for fight power below; the stored gain is _persoHPPlus.
        decimal hp = Dados_Personagem_04._persoHP + Dados_Personagem_04._persoHPPlus;
        //MOSTRO QUANTO NO PAINEL
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoHPPlus) + " +";
        //MOSTRO QUANTO NO CONSOLE
        print("HP AUMENTOU: " + Dados_Personagem_04._persoHPPlus);
        //GERADOR DE EXP ALEATÓRIA PARA KI
        int kiCalc = UnityEngine.Random.Range(7, 11);
        // kiCalc is 7 to 10. KI gains are displayed and written to the database but do not enter
        // the fight power formula.
        Dados_Personagem_04._persoKIPlus = (13500 * kiCalc);
        //MULTIPLICADOR DE LEVEL
        Dados_Personagem_04._persoKIPlus = Dados_Personagem_04._persoKIPlus * somarLevel;
        //MOSTRO QUANTO NO PAINEL
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoKIPlus) + " +";
        //MOSTRO QUANTO NO CONSOLE
        print("KI AUMENTOU: " + Dados_Personagem_04._persoKIPlus);
        //GERADOR DE EXP ALEATÓRIA PARA Ataque
        int ataqueCalc = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_04._persoAtaquePlus = (12500 * ataqueCalc);
        //MULTIPLICADOR DE LEVEL
        Dados_Personagem_04._persoAtaquePlus = Dados_Personagem_04._persoAtaquePlus * somarLevel;
        // The attack and defense totals feed the fight power; only their gains are written as
        // increments.
        decimal ataque = Dados_Personagem_04._persoAtaque + Dados_Personagem_04._persoAtaquePlus;
        //MOSTRO QUANTO NO PAINEL
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoAtaquePlus) + " +";
        //MOSTRO QUANTO NO CONSOLE
        print("ATAQUE AUMENTOU: " + Dados_Personagem_04._persoAtaquePlus);
        //GERADOR DE EXP ALEATÓRIA PARA Defesa
        int defesaCalc = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_04._persoDefesaPlus = (10000 * defesaCalc);
        //MULTIPLICADOR DE LEVEL
        Dados_Personagem_04._persoDefesaPlus = Dados_Personagem_04._persoDefesaPlus * somarLevel;
        decimal defesa = Dados_Personagem_04._persoDefesa + Dados_Personagem_04._persoDefesaPlus;
        //MOSTRO QUANTO NO PAINEL
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoDefesaPlus) + " +";
        //MOSTRO QUANTO NO CONSOLE
        print("DEFESA AUMENTOU: " + Dados_Personagem_04._persoDefesaPlus);
        //CALCULO COM OS NOVOS ATRIBUTOS, ELE ADICIONA O HP (DIVIDE POR 5 POIS SERIA MT HP E PODERIA TIRAR O EQUILIBRIO DO PODER LUTA)
        decimal poderLuta = 0;
        // For example, hp 500003, defesa 40000 and ataque 60000 give 100000.6 + 40000 + 60000 =
        // 200000.6, truncated to 200000.
        poderLuta = (hp / 5) + defesa + ataque;
        poderLuta = Math.Truncate(poderLuta);
        //ESSE É DO PAINEL
        Dados_Personagem_04._persoPoderLutaPlus = poderLuta;

        // A character with a transformation code above 0 whose resets, including the ones just
        // added, reach the required count is written with the transformed data. Otherwise only the
        // stats are written.
        if (Dados_Personagem_04._trasformacaoNormal > 0 && Dados_Personagem_04._resets >= Dados_Personagem_04._resetsTrasformacaoNormal)
        {
            // Schedules the aura removal two seconds after this frame, whichever update path
            // follows.
            Invoke("cancelaki", 2);
            atualizarStatusTransformado();
        }
        else
        {
            Invoke("cancelaki", 2);
            atualizarStatus();
        }
    }

    /// <summary>
    /// Easy training with 12000 levels per multiplier step. It uses the same flow as treinoVip with
    /// lower base gains and smaller random factors.
    /// </summary>
    public void treinoFacil()
    {
        pannel.gameObject.SetActive(true);

        // int.Parse throws if the level's text is not an integer within int range. Integer
        // division drops the remainder: level 30000 gives 2, not 2.5.
        somarLevel = int.Parse(Dados_Personagem_04._level.ToString()) / 12000;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        Dados_Personagem_04._resets += somarLevel;

        // Range with int arguments excludes the upper bound, so the factors are 3 to 5 here and 2
        // to 5 for attack and defense.
        int hpCalc = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_04._persoHPPlus = (5000 * hpCalc);
        Dados_Personagem_04._persoHPPlus = Dados_Personagem_04._persoHPPlus * somarLevel;
        // For example, level 24000 (somarLevel 2) with hpCalc 4 gives 5000 * 4 * 2 = 40000 HP
        // gain, added to the current HP for the fight power.
        decimal hp = Dados_Personagem_04._persoHP + Dados_Personagem_04._persoHPPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_04._persoHPPlus);

        int kiCalc = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_04._persoKIPlus = (3500 * kiCalc);
        Dados_Personagem_04._persoKIPlus = Dados_Personagem_04._persoKIPlus * somarLevel;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_04._persoKIPlus);

        int ataqueCalc = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_04._persoAtaquePlus = (2500 * ataqueCalc);
        Dados_Personagem_04._persoAtaquePlus = Dados_Personagem_04._persoAtaquePlus * somarLevel;
        decimal ataque = Dados_Personagem_04._persoAtaque + Dados_Personagem_04._persoAtaquePlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_04._persoAtaquePlus);

        int defesaCalc = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_04._persoDefesaPlus = (2000 * defesaCalc);
        Dados_Personagem_04._persoDefesaPlus = Dados_Personagem_04._persoDefesaPlus * somarLevel;
        decimal defesa = Dados_Personagem_04._persoDefesa + Dados_Personagem_04._persoDefesaPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_04._persoDefesaPlus);

        decimal poderLuta = 0;
        // For example, hp 100000, defesa 20000 and ataque 30000 give 20000 + 20000 + 30000 =
        // 70000.
        poderLuta = (hp / 5) + defesa + ataque;
        poderLuta = Math.Truncate(poderLuta);

        Dados_Personagem_04._persoPoderLutaPlus = poderLuta;

        // Uses the same branch as the other trainings, after resets were increased above.
        if (Dados_Personagem_04._trasformacaoNormal > 0 && Dados_Personagem_04._resets >= Dados_Personagem_04._resetsTrasformacaoNormal)
        {
            Invoke("cancelaki", 2);
            atualizarStatusTransformado();
        }
        else
        {
            Invoke("cancelaki", 2);
            atualizarStatus();
        }
    }

    /// <summary>
    /// Normal training with 10000 levels per multiplier step. Its base gains are 6500 HP, 5500 KI,
    /// 4500 attack and 4000 defense per random factor.
    /// </summary>
    public void treinoNormal()
    {
        pannel.gameObject.SetActive(true);

        // For example, level 25000 gives a multiplier of 2; level 9999 would give 0, which the
        // gate in escolha prevents.
        somarLevel = int.Parse(Dados_Personagem_04._level.ToString()) / 10000;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        Dados_Personagem_04._resets += somarLevel;


        int hpCalc = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_04._persoHPPlus = (6500 * hpCalc);
        Dados_Personagem_04._persoHPPlus = Dados_Personagem_04._persoHPPlus * somarLevel;
        decimal hp = Dados_Personagem_04._persoHP + Dados_Personagem_04._persoHPPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_04._persoHPPlus);
        
        int kiCalc = UnityEngine.Random.Range(3, 6);
       Dados_Personagem_04._persoKIPlus = (5500 * kiCalc);
        Dados_Personagem_04._persoKIPlus = Dados_Personagem_04._persoKIPlus * somarLevel;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_04._persoKIPlus);

        int ataqueCalc = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_04._persoAtaquePlus = (4500 * ataqueCalc);
        Dados_Personagem_04._persoAtaquePlus = Dados_Personagem_04._persoAtaquePlus * somarLevel;
        decimal ataque = Dados_Personagem_04._persoAtaque + Dados_Personagem_04._persoAtaquePlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_04._persoAtaquePlus);

        int defesaCalc = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_04._persoDefesaPlus = (4000 * defesaCalc);
        Dados_Personagem_04._persoDefesaPlus = Dados_Personagem_04._persoDefesaPlus * somarLevel;
        decimal defesa = Dados_Personagem_04._persoDefesa + Dados_Personagem_04._persoDefesaPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_04._persoDefesaPlus);

        decimal poderLuta = 0;
        poderLuta = (hp / 5) + defesa + ataque;
        poderLuta = Math.Truncate(poderLuta);

        Dados_Personagem_04._persoPoderLutaPlus = poderLuta;

        if (Dados_Personagem_04._trasformacaoNormal > 0 && Dados_Personagem_04._resets >= Dados_Personagem_04._resetsTrasformacaoNormal)
        {
            Invoke("cancelaki", 2);
            atualizarStatusTransformado();
        }
        else
        {
            Invoke("cancelaki", 2);
            atualizarStatus();
        }
    }

    /// <summary>
    /// Insane training with 6500 levels per multiplier step. Its base gains are the largest of the
    /// non-VIP options, and the KI factor is limited to 3 or 4.
    /// </summary>
    public void treinoInsano()
    {
        pannel.gameObject.SetActive(true);

        // For example, level 13000 gives 2 and level 19499 still gives 2.
        somarLevel = int.Parse(Dados_Personagem_04._level.ToString()) / 6500;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        Dados_Personagem_04._resets += somarLevel;

        // hpCalc is 7 to 10, so the HP gain per step ranges from 105000 to 150000.
        int hpCalc = UnityEngine.Random.Range(7, 11);
        Dados_Personagem_04._persoHPPlus = (15000 * hpCalc);
        Dados_Personagem_04._persoHPPlus = Dados_Personagem_04._persoHPPlus * somarLevel;
        decimal hp = Dados_Personagem_04._persoHP + Dados_Personagem_04._persoHPPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_04._persoHPPlus);

        int kiCalc = UnityEngine.Random.Range(3, 5);
        Dados_Personagem_04._persoKIPlus = (13500 * kiCalc);
        Dados_Personagem_04._persoKIPlus = Dados_Personagem_04._persoKIPlus * somarLevel;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_04._persoKIPlus);

        int ataqueCalc = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_04._persoAtaquePlus = (10500 * ataqueCalc);
        Dados_Personagem_04._persoAtaquePlus = Dados_Personagem_04._persoAtaquePlus * somarLevel;
        decimal ataque = Dados_Personagem_04._persoAtaque + Dados_Personagem_04._persoAtaquePlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_04._persoAtaquePlus);

        int defesaCalc = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_04._persoDefesaPlus = (9000 * defesaCalc);
        Dados_Personagem_04._persoDefesaPlus = Dados_Personagem_04._persoDefesaPlus * somarLevel;
        decimal defesa = Dados_Personagem_04._persoDefesa + Dados_Personagem_04._persoDefesaPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_04._persoDefesaPlus);

        decimal poderLuta = 0;
        poderLuta = (hp / 5) + defesa + ataque;
        poderLuta = Math.Truncate(poderLuta);

        Dados_Personagem_04._persoPoderLutaPlus = poderLuta;

        if (Dados_Personagem_04._trasformacaoNormal > 0 && Dados_Personagem_04._resets >= Dados_Personagem_04._resetsTrasformacaoNormal)
        {
            Invoke("cancelaki", 2);
            atualizarStatusTransformado();
        }
        else
        {
            Invoke("cancelaki", 2);
            atualizarStatus();
        }
    }

    /// <summary>
    /// Hard training with 8000 levels per multiplier step. Its HP factor spans 3 to 7, the widest
    /// of the options.
    /// </summary>
    public void treinoDificil()
    {
        pannel.gameObject.SetActive(true);

        // For example, level 16000 gives 2 resets added and doubles every gain.
        somarLevel = int.Parse(Dados_Personagem_04._level.ToString()) / 8000;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        Dados_Personagem_04._resets += somarLevel;

        // For example, hpCalc 7 with somarLevel 2 gives 12000 * 7 * 2 = 168000.
        int hpCalc = UnityEngine.Random.Range(3, 8);
        Dados_Personagem_04._persoHPPlus = (12000 * hpCalc);
        Dados_Personagem_04._persoHPPlus = Dados_Personagem_04._persoHPPlus * somarLevel;
        decimal hp = Dados_Personagem_04._persoHP + Dados_Personagem_04._persoHPPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_04._persoHPPlus);

        int kiCalc = UnityEngine.Random.Range(3, 6);
        Dados_Personagem_04._persoKIPlus = (9500 * kiCalc);
        Dados_Personagem_04._persoKIPlus = Dados_Personagem_04._persoKIPlus * somarLevel;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_04._persoKIPlus);

        int ataqueCalc = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_04._persoAtaquePlus = (8500 * ataqueCalc);
        Dados_Personagem_04._persoAtaquePlus = Dados_Personagem_04._persoAtaquePlus * somarLevel;
        decimal ataque = Dados_Personagem_04._persoAtaque + Dados_Personagem_04._persoAtaquePlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_04._persoAtaquePlus);

        int defesaCalc = UnityEngine.Random.Range(2, 6);
        Dados_Personagem_04._persoDefesaPlus = (7000 * defesaCalc);
        Dados_Personagem_04._persoDefesaPlus = Dados_Personagem_04._persoDefesaPlus * somarLevel;
        decimal defesa = Dados_Personagem_04._persoDefesa + Dados_Personagem_04._persoDefesaPlus;
        GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_04._persoDefesaPlus);

        decimal poderLuta = 0;
        poderLuta = (hp / 5) + defesa + ataque;
        poderLuta = Math.Truncate(poderLuta);

        Dados_Personagem_04._persoPoderLutaPlus = poderLuta;

        if (Dados_Personagem_04._trasformacaoNormal > 0 && Dados_Personagem_04._resets >= Dados_Personagem_04._resetsTrasformacaoNormal)
        {
            Invoke("cancelaki", 2);
            atualizarStatusTransformado();
        }
        else
        {
            Invoke("cancelaki", 2);
            atualizarStatus();
        }
    }

    /// <summary>
    /// Reloads the three currency balances of account Dados._id into the static Dados fields. If no
    /// row matches, the previous values remain; if several match, the last one read wins.
    /// </summary>
    public void atualizarDinheiro()
    {
        IDbCommand cmd5 = dbconn.CreateCommand();
        cmd5.CommandText = "SELECT * FROM CONTA WHERE Conta_Cod = @conta";
        AdicionarParametro(cmd5, "@conta", Dados._id);
        // dbconn must already be open; escolha and selecaoEscolhas open it before calling this.
        IDataReader reader5 = cmd5.ExecuteReader();

        while (reader5.Read())
        {

            // These unboxing casts throw unless the reader returns the columns as int.
            Dados._zenis = (int)reader5["Conta_Zenis"];
            Dados._ZSilver = (int)reader5["Conta_ZSilver"];
            Dados._ZGold = (int)reader5["Conta_ZGold"];


        }

        // Closing the reader releases it before the next command runs on the same connection.
        reader5.Close();
        reader5 = null;
    }

    /// <summary>
    /// Deducts the 350 ZSilver cost of option 4 from the account row; the balance check is done
    /// earlier in escolha.
    /// </summary>
    public void diminuiZsilver()
    {

        int diminuir = 350;
        IDbCommand cmd = dbconn.CreateCommand();
        // The amount is a fixed int constant in the SQL text; only the account code is a bound
        // parameter.
        cmd.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver - " + diminuir + " where Conta_Cod = @conta";
        AdicionarParametro(cmd, "@conta", Dados._id);
        Debug.Log("Atualizar meu zSilver: -" + diminuir);

        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Deducts the 100 ZGold cost of option 5.
    /// </summary>
    public void diminuiZGold()
    {

        int diminuir = 100;
        IDbCommand cmd = dbconn.CreateCommand();
        cmd.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + diminuir + " where Conta_Cod = @conta";
        AdicionarParametro(cmd, "@conta", Dados._id);
        Debug.Log("Atualizar meu ZGold: -" + diminuir);

        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Deducts the 10000 Zenis cost of option 2.
    /// </summary>
    public void diminuiZenis01()
    {

        int diminuir = 10000;
        IDbCommand cmd = dbconn.CreateCommand();
        cmd.CommandText = "update Conta set Conta_Zenis = Conta_Zenis - " + diminuir + " where Conta_Cod = @conta";
        AdicionarParametro(cmd, "@conta", Dados._id);
        Debug.Log("Atualizar meu Zenis: -" + diminuir);

        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Deducts the 1000000 Zenis cost of option 3.
    /// </summary>
    public void diminuiZenis02()
    {

        int diminuir = 1000000;
        IDbCommand cmd = dbconn.CreateCommand();
        cmd.CommandText = "update Conta set Conta_Zenis = Conta_Zenis - " + diminuir + " where Conta_Cod = @conta";
        AdicionarParametro(cmd, "@conta", Dados._id);
        Debug.Log("Atualizar meu Zenis: -" + diminuir);

        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Writes the gains of the last training to the character row without transforming. It adds the
    /// four stat gains and somarLevel to resets, sets level to 1, and replaces fight power and the
    /// gold-medal column. It also updates counters in PlayerPrefs.
    /// </summary>
    public void atualizarStatus()
    {
		
        // medalha stays 0 unless one of the two conditions below copies the silver-medal count
        // into it; that value is written to EquipeLuta_medalha_ouro.
        int medalha = 0;

   
        if (Dados_Personagem_04._medalha_ouro > 0)
        {
            medalha = Dados_Personagem_04._medalha_prata;
        }

        // Range(0, 50) yields 0 to 49, so the 20 to 25 window below matches 6 of 50 values, 12
        // percent.
        int sorteio = UnityEngine.Random.Range(0,50);

        if(sorteio >= 20 && sorteio <= 25)
        {
            medalha = Dados_Personagem_04._medalha_prata;
        }
        //AQUI EU ATUALIZO NO DB COM OS VALORES GERADOS DO TREINO
        try
        {
            IDbCommand cmd = dbconn.CreateCommand();
            // The gains and fight power are concatenated into the SQL text; only the character
            // code is bound as a parameter.
            cmd.CommandText = "update " + "Personagem_equipeluta4" +
                                  " set EquipeLuta_ataque  = EquipeLuta_ataque  + " + Dados_Personagem_04._persoAtaquePlus +
                                                       ", EquipeLuta_defesa  = EquipeLuta_defesa  + " + Dados_Personagem_04._persoDefesaPlus +
                                                       ", EquipeLuta_ki  = EquipeLuta_ki  + " + Dados_Personagem_04._persoKIPlus +
                                                       ", EquipeLuta_hp  = EquipeLuta_hp  + " + Dados_Personagem_04._persoHPPlus +
                                                       ", EquipeLuta_level = 1" +
                                                       ", EquipeLuta_medalha_ouro = " + medalha +
                                                       ", EquipeLuta_resets  = EquipeLuta_resets  + " + somarLevel +
                                                       ", EquipeLuta_poder_luta = " + Dados_Personagem_04._persoPoderLutaPlus +
                                              " where EquipeLuta_cod = @perso";
            AdicionarParametro(cmd, "@perso", Dados_Personagem_04._Perso_Cod);
            cmd.ExecuteNonQuery();
            atualizado = true;
            // Clearing numero prevents selecaoEscolhas from matching another option in the same
            // call and requires a new dropdown choice before the next training.
            numero = 0;
			// While the active quest type is 993, each successful update adds one to the
			// questReset counter.
			if (Quests.tipoQuest == 993)
			{
				PlayerPrefs.SetInt ("questReset", (PlayerPrefs.GetInt ("questReset") + 1));
			}



            // Counts every successful training across sessions; from 100 on, each success reports
            // the achievement as fully complete when the player is signed in.
            PlayerPrefs.SetInt("qtdeUsadasResets", (PlayerPrefs.GetInt("qtdeUsadasResets") + 1));
            int qtdeResets = PlayerPrefs.GetInt("qtdeUsadasResets");

            if (qtdeResets >= 100)
            {
                if (UnityEngine.Social.localUser.authenticated)
                {
                    UnityEngine.Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool sucesso) =>
                    {
                        // sucesso => true se tudo ocorrer bem, false caso haja erro de conexão
                    });
                }
            }
        }
        catch (Exception)
        {
            // Any exception inside the try leaves numero unchanged and shows a fixed error text in
            // child 6 of the result panel.
            atualizado = false;
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
    }

    /// <summary>
    /// Applies the transformation and the training gains together. It switches Dados._perso4 and
    /// the row's Dragon_Cod to the transformation code, copies that character's name from
    /// Dragon_List and writes the same stat increments as atualizarStatus. It writes no medal or
    /// quest counter.
    /// </summary>
    public void atualizarStatusTransformado()
    {
        Dados._perso4 = Dados_Personagem_04._trasformacaoNormal;
        IDbCommand cmd4 = dbconn.CreateCommand();
        // This lookup runs outside the try, so a failure here propagates to the caller instead of
        // reaching the error text.
        cmd4.CommandText = "SELECT * from Dragon_List WHERE Dragon_Cod =" + Dados_Personagem_04._trasformacaoNormal;
        IDataReader reader4 = cmd4.ExecuteReader();

        // If several rows match, the last name read is kept.
        while (reader4.Read())
        {
            nomePerso = (string)reader4["Dragon_nome"];
        }

        reader4.Close();
        reader4 = null;

        Debug.Log("Nome do personagem: " + nomePerso);

        //AQUI EU ATUALIZO NO DB COM OS VALORES GERADOS DO TREINO
        try
        {
            int nivel = 1;

            IDbCommand cmd = dbconn.CreateCommand();
            // Unlike atualizarStatus, the name is bound as a parameter and Dragon_Cod is replaced
            // with the transformation code.
            cmd.CommandText = "update " + "Personagem_equipeluta4" +
                                  " set EquipeLuta_ataque  = EquipeLuta_ataque  + " + Dados_Personagem_04._persoAtaquePlus +
                                  ", EquipeLuta_nome = @nome, EquipeLuta_defesa  = EquipeLuta_defesa  + " + Dados_Personagem_04._persoDefesaPlus +
                                  ", EquipeLuta_ki  = EquipeLuta_ki  + " + Dados_Personagem_04._persoKIPlus +
                                  ", EquipeLuta_hp  = EquipeLuta_hp  + " + Dados_Personagem_04._persoHPPlus +
                                  ", EquipeLuta_level = " + nivel +
                                  ", EquipeLuta_resets  = EquipeLuta_resets  + " + somarLevel +
                                  ", Dragon_Cod = " + Dados_Personagem_04._trasformacaoNormal +
                                  ", EquipeLuta_poder_luta = " + Dados_Personagem_04._persoPoderLutaPlus +
                                  " where EquipeLuta_cod = @perso";
            AdicionarParametro(cmd, "@nome", nomePerso);
            AdicionarParametro(cmd, "@perso", Dados_Personagem_04._Perso_Cod);
            cmd.ExecuteNonQuery();
            atualizado = true;

            PlayerPrefs.SetInt("qtdeUsadasResets", (PlayerPrefs.GetInt("qtdeUsadasResets") + 1));
            int qtdeResets = PlayerPrefs.GetInt("qtdeUsadasResets");

            if (qtdeResets >= 100)
            {
                if (UnityEngine.Social.localUser.authenticated)
                {
                    UnityEngine.Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool sucesso) =>
                    {
                        // sucesso => true se tudo ocorrer bem, false caso haja erro de conexão
                    });
                }
            }
            // numero is cleared only after the update and the achievement check succeed.
            numero = 0;
        }
        catch (Exception ex)
        {
            atualizado = false;
            // Shows the full exception text, including the stack trace, in child 6 of the result
            // panel.
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = ex.ToString();
        }
    }

    /// <summary>
    /// Creates a named parameter on cmd and adds it. The value is always converted to its string
    /// form before binding, so numeric codes are passed as text.
    /// </summary>
    private void AdicionarParametro(IDbCommand cmd, string nome, object valor)
    {
        IDbDataParameter parametro = cmd.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = Convert.ToString(valor);
        cmd.Parameters.Add(parametro);
    }


    /// <summary>
    /// Ends the connection after a training; dbconn keeps the reference, and the State checks in
    /// escolha and selecaoEscolhas decide when to reconnect.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
