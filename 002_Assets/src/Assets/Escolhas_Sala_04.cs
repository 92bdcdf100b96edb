/*
 * Runs a timed offline-training flow for one character, backed by a local SQLite file and by time
 * read from a network time server. A dropdown picks a tier from 1 to 4, and escolha enables the
 * train button when no training is running and the cached item stock covers that tier's cost.
 * selecaoEscolhas writes the start and end times, spends the items, starts the countdown and
 * closes the connection. chamarTermino (after the countdown) or chamarTerminoNaoAcabou (for 350
 * ZGold) rolls random stat gains, shows them on the result panel and adds them to the character
 * row. State is shared through static fields here (numero, somarLevel, valorAumentaSkill,
 * atualizado) and on Dados_Personagem_04 and Dados.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Data;
using Mono.Data.SqliteClient;
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.IO;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Scene component whose UI references are wired in the inspector. Awake must run before any method
/// that touches dbconn, and Start must run before selecaoEscolhas so the spawn position is known.
/// </summary>
public class Escolhas_Sala_04 : MonoBehaviour {
    /// <summary>
    /// Set to 1, 2, 4 or 5 by treinoFacil, treinoNormal, treinoDificil and treinoInsano, and
    /// multiplied into every stat gain of that tier. atualizarStatusTransformado also adds it to
    /// EquipeLuta_resets.
    /// </summary>
    public static int somarLevel = 0; //multiplicados ganho no treino
    /// <summary>
    /// Filled by GenerateConnectionString as "URI=file:" followed by the full database path; it
    /// stays empty until that runs.
    /// </summary>
    private string _stringDeConexao = string.Empty;
    private string _linhaDeConexao;
    /// <summary>
    /// Opened in Awake and closed by SairDoServer at the end of each start or finish flow. The
    /// finish handlers reopen it when it is null or not in the Open state.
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
    /// Selected tier: 0 means none, 1 to 4 are the tiers. escolha sets it and selecaoEscolhas
    /// branches on it.
    /// </summary>
    public static int numero;
    /// <summary>
    /// Set to true after a successful database write in the training methods and to false when one
    /// of them catches an exception.
    /// </summary>
    public static bool atualizado = false;
    public GameObject painelErro;
    public Text textoErro;
    /// <summary>
    /// Character name read from Dragon_List in atualizarStatusTransformado; it keeps its previous
    /// value when no row matches.
    /// </summary>
    public static string nomePerso;
    public GameObject ladoPersonagem;
    /// <summary>
    /// Spawn base for the training effect. It is captured once in Start, so later movement of
    /// ladoPersonagem does not change it.
    /// </summary>
    public static Vector3 posicaoInicial;
    public GameObject GameController;
    public GameObject falaEncerrar;
    /// <summary>
    /// Random skill points rolled by the reward method of each tier and added to
    /// EquipeLuta_PontosAdicionais in atualizarStatus.
    /// </summary>
    public static int valorAumentaSkill;
    public AudioSource Conclusao;



    /// <summary>
    /// Opens the database before any button handler can run, then hides the error panel and the
    /// first child of the "Resultado" and "NaoFinaliza" objects.
    /// </summary>
    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        // Replaces whatever AudioSource was assigned in the inspector with the one on this
        // GameObject.
        Conclusao = GetComponent<AudioSource>();

        //encerrar treino sem acabar
        painelErro.SetActive(false);
        // "Resultado" and "NaoFinaliza" are looked up by name, so a missing or renamed object
        // makes Awake throw before the second panel is hidden.
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(false);

        GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
       
    }

    /// <summary>
    /// Rebuilds the connection string and assigns a newly opened SqliteConnection to dbconn. The
    /// finish handlers call it again to reconnect after SairDoServer.
    /// </summary>
    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");

        string conexao = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conexao);
        dbconn.Open();
    }

    //gerando string de conexão ao db interno
    public void GenerateConnectionString(string DatabaseName)
    {
        #region Generate Connection String SQLite3
        //---------------------------------------------------------------------------------	   
        string filepath = Application.persistentDataPath + "/" + DatabaseName;
        // The bundled database is copied only when the persistent copy is missing or has zero
        // bytes. An existing non-empty file is kept, so rows written in earlier sessions survive
        // relaunches.
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            // if it doesn't ->
            // open StreamingAssets directory and load the db -> 
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  // this is the path to your StreamingAssets in android
            while (!loadDB.isDone) { }  // CAREFUL here, for safety reasons you shouldn't let this while loop unattended, place a timer and error check
            // then save to Application.persistentDataPath
            File.WriteAllBytes(filepath, loadDB.bytes);
        }

        string uriPath = filepath;
        // For example, a persistent path of /data/x/dbworldNovo.db gives the connection string
        // "URI=file:/data/x/dbworldNovo.db".
        _stringDeConexao = "URI=file:" + uriPath; // we tell were the database is located :)
		#endregion
    }

    /// <summary>
    /// Every value is bound as text through Convert.ToString. A character code of 7 becomes "7",
    /// and a DateTime becomes its current-culture text, which is how the training dates are stored.
    /// </summary>
    private static void AdicionarParametro(IDbCommand comando, string nome, object valor)
    {
        IDbDataParameter parametro = comando.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = Convert.ToString(valor);
        comando.Parameters.Add(parametro);
    }



    // Use this for initialization
    void Start () {
        // Reads the character position once for later effect spawns.
        posicaoInicial = ladoPersonagem.transform.position;
	
	}


    /// <summary>
    /// Dropdown handler. It clears the error text first and then fills the labels, sprite and
    /// numero for the chosen index. The train button is enabled only when _treinoOffLine is 0 or
    /// less (no training in progress) and the cached stock meets the cost: 10, 20, 30 or 50 of
    /// item01 to item04. For example, index 2 with item02 at 15 and no training running disables
    /// the button and shows the 20-item message.
    /// </summary>
    public void escolha()
    {
        painelErro.SetActive(false);
        textoErro.text = string.Empty;

        // Index 0 resets everything to the empty state. An index outside 0 to 4 reaches the empty
        // else and leaves the previous state as it was.
        if (escolhas.value.Equals(0))
        {
            print("Nenhum");
            tipoTreino.text = string.Empty;
            formaTreino.text = string.Empty;
            imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
            tipo.sprite = imagem1;
            numero = 0;
            // Also hides the result panel, so a leftover reward display disappears when the
            // selection is cleared.
            GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(false);
            Treino.enabled = false;
            painelErro.SetActive(false);
            textoErro.text = string.Empty;

        }


        if (escolhas.value.Equals(1)) {
            print("Fácil");
            tipoTreino.text = "Treino de 1 Hora " +"Selecionado";

            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_008");
            tipo.sprite = imagem1;
            numero = 1;
            print(numero);

            // Both conditions are needed: an idle character and at least 10 of item01. If either
            // fails, the else branch decides which message to show.
            if(Dados_Personagem_04._treinoOffLine<=0 &&  Qtde_Itens_Sala.item01 >= 10) { 
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 10 Pedaços de Carne";

                // A running training takes priority over the stock message. The panel is hidden
                // again and the button stays disabled, so the player gets no cost complaint while
                // a training is active.
                if (Dados_Personagem_04._treinoOffLine > 0)
                {
                    Treino.enabled = false;
                    painelErro.SetActive(false);
                    textoErro.text = string.Empty;
                }
                
            }

        }
        else if (escolhas.value.Equals(2)) {
            print("Normal");
            tipoTreino.text = "Treino de 3 Horas " + "Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_009");
            tipo.sprite = imagem1;
            numero = 2;

            // Tier 2 costs 20 of item02 and follows the same idle-and-stock rule as tier 1.
            if (Dados_Personagem_04._treinoOffLine <= 0 && Qtde_Itens_Sala.item02 >= 20)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 20 Porcos Assados";

                if (Dados_Personagem_04._treinoOffLine > 0)
                {
                    Treino.enabled = false;
                    painelErro.SetActive(false);
                    textoErro.text = string.Empty;
                }

            }
        }
        else if (escolhas.value.Equals(3)) {
            print("Dificil");
            tipoTreino.text = "Treino de 7 Horas " + "Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_010");
            tipo.sprite = imagem1;
            numero = 3;

            // Tier 3 costs 30 of item03. For example, 30 in stock and _treinoOffLine at 0 enables
            // the button.
            if (Dados_Personagem_04._treinoOffLine <= 0 && Qtde_Itens_Sala.item03 >= 30)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 30 Dinossauros Assados";

                if (Dados_Personagem_04._treinoOffLine > 0)
                {
                    Treino.enabled = false;
                    painelErro.SetActive(false);
                    textoErro.text = string.Empty;
                }

            }
        }
        else if (escolhas.value.Equals(4)) {
            print("Insano");
            tipoTreino.text = "Treino de 1 Dia " + "Selecionado";
            formaTreino.text = "Custo de Treino:";

            imagem1 = Resources.Load<Sprite>("Mapa/Descr_011");
            tipo.sprite = imagem1;
            numero = 4;
            // Tier 4 costs 50 of item04 and uses the same rule.
            if (Dados_Personagem_04._treinoOffLine <= 0 && Qtde_Itens_Sala.item04 >= 50)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 50 Potes de Comida";

                if (Dados_Personagem_04._treinoOffLine > 0)
                {
                    Treino.enabled = false;
                    painelErro.SetActive(false);
                    textoErro.text = string.Empty;
                }

            }
        }
        else
        {
           
        }

        

    }
    /// <summary>
    /// Destroys the first active object found with the "Skill" tag.
    /// </summary>
    public void cancelaki()
    {
        Destroy(GameObject.FindWithTag("Skill"));
        
    }


    //realiza a Ação de treinar
    public void selecaoEscolhas()
    {
        // GetNetworkTime runs first so that an unreachable time server throws before anything
        // changes. In that case no effect spawns, no items are spent and no training starts; the
        // exception is only logged.
        try
        {
            DateTime temponet = GetNetworkTime();

            // Any chosen tier spawns the effect prefab as a child of "Personagem_Aqui", 25 units
            // above posicaoInicial.
            if (numero >= 1)
            {
                painelErro.SetActive(false);
                textoErro.text = string.Empty;
                print(numero);
                GameObject treino = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                treino.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
                treino.transform.localScale = new Vector3(1, 1, 1);
                // The position is set after SetParent, so it is a world position. The scale of 1
                // is local to the new parent.
                treino.transform.position = posicaoInicial;
                treino.transform.position += new Vector3(0, 25, 0);
            }

            // Tier 1 order matters: treino01Hora and diminuiItem01 both need dbconn, so they run
            // before SairDoServer closes it. _treinoOffLine = 1 records the running tier that
            // chamarTermino reads later. chamarCronometro runs here whether or not treino01Hora's
            // write succeeded.
            if (numero == 1)
            {
                print("Treino 2x");
                treino01Hora();
                diminuiItem01();
                Treino.enabled = false;
                Conclusao = GetComponent<AudioSource>();
                Conclusao.Play();
                Dados_Personagem_04._treinoOffLine = 1;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_04>().chamarCronometro();
                SairDoServer();
                escolhas.enabled = false;
            }
            // Same sequence for tier 2: a 3-hour window, 20 of item02 spent, and _treinoOffLine
            // set to 2.
            if (numero == 2)
            {
                print("Treino 10x");
                treino03Horas();
                diminuiItem02();
                Treino.enabled = false;
                Conclusao = GetComponent<AudioSource>();
                Conclusao.Play();
                Dados_Personagem_04._treinoOffLine = 2;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_04>().chamarCronometro();
                SairDoServer();
                escolhas.enabled = false;


            }
            // Same sequence for tier 3: a 7-hour window, 30 of item03 spent, and _treinoOffLine
            // set to 3.
            if (numero == 3)
            {
                print("Treino 100x");
                treino07Horas();
                diminuiItem03();
                Treino.enabled = false;
                Conclusao = GetComponent<AudioSource>();
                Conclusao.Play();
                Dados_Personagem_04._treinoOffLine = 3;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_04>().chamarCronometro();
                SairDoServer();
                escolhas.enabled = false;


            }
            // Same sequence for tier 4: a 24-hour window, 50 of item04 spent, and _treinoOffLine
            // set to 4.
            if (numero == 4)
            {
                print("Treino 1000x");
                treino24Horas();
                diminuiItem04();
                Treino.enabled = false;
                Conclusao = GetComponent<AudioSource>();
                Conclusao.Play();
                Dados_Personagem_04._treinoOffLine = 4;

                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_04>().chamarCronometro();

                SairDoServer();
                escolhas.enabled = false;

            }
        }
        catch (Exception e)
        {
            Debug.Log("Erro: " + e);
        }
        
    }



    /// <summary>
    /// Finish handler for a completed countdown. It reconnects if needed, then acts on the tier
    /// stored in _treinoOffLine. With _treinoOffLine at 0 nothing happens.
    /// </summary>
    public void chamarTermino()
    {
        if (dbconn == null || dbconn.State != ConnectionState.Open) ConectarAoServer();
        Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_04._treinoOffLine);

        if (Dados_Personagem_04._treinoOffLine == 1)
        {
            // When GeraPersonagemSala_04.tempo has reached 0 or less, the rewards are rolled and
            // saved. Otherwise the "NaoFinaliza" prompt is shown instead.
            if (GeraPersonagemSala_04.tempo <= 0)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                print("Treino 1 Hora");
                // The roll must run before atualizarStatus, because atualizarStatus writes the
                // *Plus values that treinoFacil has just set.
                treinoFacil();
                atualizarStatus();
                Treino.enabled = false;
                // Closes the connection again; the next call to a finish handler reopens it
                // through the State check above.
                SairDoServer();

            }
            else
            {
                // The countdown is still running, so the prompt is shown and no rewards are given.
                // chamarTerminoNaoAcabou handles the paid path from there.
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
            }
           
        }
        // Tier 2 is finished with treinoNormal's rewards under the same timer rule.
        if (Dados_Personagem_04._treinoOffLine == 2)
        {
            if (GeraPersonagemSala_04.tempo <= 0)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                print("Treino 3 Horas");
                treinoNormal();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            else
            {
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        // Tier 3 is finished with treinoDificil's rewards under the same timer rule.
        if (Dados_Personagem_04._treinoOffLine == 3)
        {
            if (GeraPersonagemSala_04.tempo <= 0)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                print("Treino 7 Horas");
                treinoDificil();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            else
            {
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        // Tier 4 is finished with treinoInsano's rewards under the same timer rule.
        if (Dados_Personagem_04._treinoOffLine == 4)
        {
            if (GeraPersonagemSala_04.tempo <= 0)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                print("Treino 24 Horas");
                treinoInsano();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            else
            {
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
            }
        }
    }




    /// <summary>
    /// Paid early finish that skips the timer check. It requires at least 350 in the cached
    /// Dados._ZGold. The connection is reopened only inside the gold branch; otherwise the prompt
    /// is simply hidden.
    /// </summary>
    public void chamarTerminoNaoAcabou()
    {
        Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_04._treinoOffLine);
        // The check uses the in-memory balance, and atualizarDinheiro refreshes it after the
        // deduction.
        if (Dados._ZGold >= 350)
        {
            Debug.Log("Entrou: ");
            if (dbconn == null || dbconn.State != ConnectionState.Open) ConectarAoServer();
            if (Dados_Personagem_04._treinoOffLine == 1)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                // The deduction comes before atualizarDinheiro so that the refreshed cached
                // balances already include the -350.
                diminuiZGold();
                atualizarDinheiro();
                print("Treino 1 Hora");
                treinoFacil();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            if (Dados_Personagem_04._treinoOffLine == 2)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                diminuiZGold();
                atualizarDinheiro();
                print("Treino 3 Horas");
                treinoNormal();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            if (Dados_Personagem_04._treinoOffLine == 3)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                diminuiZGold();
                atualizarDinheiro();
                print("Treino 7 Horas");
                treinoDificil();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            if (Dados_Personagem_04._treinoOffLine == 4)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                diminuiZGold();
                atualizarDinheiro();
                print("Treino 24 Horas");
                treinoInsano();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
        }
        else
        {
            Debug.Log("Não Entrou: ");
            GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
        }

    }




    /// <summary>
    /// Starts the 1-hour window. The network time is turned into a string and parsed back, which
    /// drops the sub-second part; both steps use the current culture. If GetNetworkTime fails, the
    /// string stays empty and Convert.ToDateTime throws a FormatException outside the try, which
    /// reaches selecaoEscolhas' catch.
    /// </summary>
    public void treino01Hora()
    {

        string myDateString = string.Empty; //pega data atual

        try
        {
            myDateString = GetNetworkTime().ToString();

        }
        catch (Exception e)
        {
            Debug.Log(e);
        }

        DateTime dat = Convert.ToDateTime(myDateString);

        // For example, a start of 14:00:00 gives an end of 15:00:00, and the log shows 60 minutes.
        DateTime dat2 = dat.AddHours(1); //incrementa 1 hora

        TimeSpan dateDifference = Convert.ToDateTime(dat2) - dat; //diferença de 1 hora

        Debug.Log("data futura " + dat);
        Debug.Log("data futura " + dat2);
        Debug.Log("Total de Minutos " + (int)dateDifference.TotalMinutes);

        #region Job_Trainer 1
        try
        {

            IDbCommand cmnd2 = dbconn.CreateCommand();
            // Writes the window to the character row picked by _Perso_Cod.
            // EquipeLuta_FormaEspecial is set to the tier number (1 here), and both dates are
            // stored as culture-formatted text by AdicionarParametro.
            cmnd2.CommandText = "update Personagem_equipeluta4 set EquipeLuta_DataTreinoInicio = @inicio, EquipeLuta_DataTreinoFinal = @final, EquipeLuta_FormaEspecial = " + 1 + " where EquipeLuta_cod = @cod";
            AdicionarParametro(cmnd2, "@inicio", dat);
            AdicionarParametro(cmnd2, "@final", dat2);
            AdicionarParametro(cmnd2, "@cod", Dados_Personagem_04._Perso_Cod);
            cmnd2.ExecuteNonQuery();
            atualizado = true;
            // The countdown is started only when the update succeeded.
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_04>().chamarCronometro();
        }
        catch (Exception e)
        {

            atualizado = false;
            Debug.Log("Resultado ERRO: " + e);
            // On failure the message goes into the seventh child (index 6) of the object tagged
            // Painel_Conclusao_Treino.
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
       
   

        #endregion

    }


    /// <summary>
    /// 3-hour version of treino01Hora, with the same parse path and error handling; 14:00 becomes
    /// 17:00, logged as 180 minutes.
    /// </summary>
    public void treino03Horas()
    {

        string myDateString = string.Empty; //pega data atual

        try
        {
            myDateString = GetNetworkTime().ToString();

        }
        catch (Exception e)
        {
            Debug.Log(e);
        }

        DateTime dat = Convert.ToDateTime(myDateString);

        DateTime dat2 = dat.AddHours(3); //incrementa 3 horas

        TimeSpan dateDifference = Convert.ToDateTime(dat2) - dat; //diferença de 3 horas

        Debug.Log("data futura " + dat);
        Debug.Log("data futura " + dat2);
        Debug.Log("Total de Minutos " + (int)dateDifference.TotalMinutes);

        #region Job_Trainer 2
        try
        {

            IDbCommand cmnd2 = dbconn.CreateCommand();
            // Sets EquipeLuta_FormaEspecial to 2 for this tier.
            cmnd2.CommandText = "update Personagem_equipeluta4 set EquipeLuta_DataTreinoInicio = @inicio, EquipeLuta_DataTreinoFinal = @final, EquipeLuta_FormaEspecial = " + 2 + " where EquipeLuta_cod = @cod";
            AdicionarParametro(cmnd2, "@inicio", dat);
            AdicionarParametro(cmnd2, "@final", dat2);
            AdicionarParametro(cmnd2, "@cod", Dados_Personagem_04._Perso_Cod);
            cmnd2.ExecuteNonQuery();
            atualizado = true;
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_04>().chamarCronometro();
        }
        catch (Exception e)
        {

            atualizado = false;
            Debug.Log("Resultado ERRO: " + e);
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
        
   

        #endregion
    }



    /// <summary>
    /// 7-hour version; a 14:00 start gives an end of 21:00, logged as 420 minutes.
    /// </summary>
    public void treino07Horas()
    {

        string myDateString = string.Empty; //pega data atual

        try
        {
            myDateString = GetNetworkTime().ToString();

        }
        catch (Exception e)
        {
            Debug.Log(e);
        }

        DateTime dat = Convert.ToDateTime(myDateString);

        DateTime dat2 = dat.AddHours(7); //incrementa 7 horas

        TimeSpan dateDifference = Convert.ToDateTime(dat2) - dat; //diferença de 7 horas

        Debug.Log("data futura " + dat);
        Debug.Log("data futura " + dat2);
        Debug.Log("Total de Minutos " + (int)dateDifference.TotalMinutes);

        #region Job_Trainer 3
        try
        {

            IDbCommand cmnd2 = dbconn.CreateCommand();
            // Sets EquipeLuta_FormaEspecial to 3 for this tier.
            cmnd2.CommandText = "update Personagem_equipeluta4 set EquipeLuta_DataTreinoInicio = @inicio, EquipeLuta_DataTreinoFinal = @final, EquipeLuta_FormaEspecial = " + 3 + " where EquipeLuta_cod = @cod";
            AdicionarParametro(cmnd2, "@inicio", dat);
            AdicionarParametro(cmnd2, "@final", dat2);
            AdicionarParametro(cmnd2, "@cod", Dados_Personagem_04._Perso_Cod);
            cmnd2.ExecuteNonQuery();
            atualizado = true;
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_04>().chamarCronometro();
        }
        catch (Exception e)
        {

            atualizado = false;
            Debug.Log("Resultado ERRO: " + e);
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
        
#endregion
    }

    /// <summary>
    /// 24-hour version; the end is the same clock time on the next day, logged as 1440 minutes.
    /// </summary>
    public void treino24Horas()
    {

        string myDateString = string.Empty; //pega data atual

        try
        {
            myDateString = GetNetworkTime().ToString();

        }
        catch (Exception e)
        {
            Debug.Log(e);
        }

        DateTime dat = Convert.ToDateTime(myDateString);
        
        DateTime dat2 = dat.AddHours(24); //incrementa 24 horas

        TimeSpan dateDifference = Convert.ToDateTime(dat2) - dat; //diferença de 24 horas

        Debug.Log("data futura " + dat);
        Debug.Log("data futura " + dat2);
        Debug.Log("Total de Minutos " + (int)dateDifference.TotalMinutes);

        #region Job_Trainer 4
        try
        {

            IDbCommand cmnd2 = dbconn.CreateCommand();
            // Sets EquipeLuta_FormaEspecial to 4 for this tier.
            cmnd2.CommandText = "update Personagem_equipeluta4 set EquipeLuta_DataTreinoInicio = @inicio, EquipeLuta_DataTreinoFinal = @final, EquipeLuta_FormaEspecial = " + 4 + " where EquipeLuta_cod = @cod";
            AdicionarParametro(cmnd2, "@inicio", dat);
            AdicionarParametro(cmnd2, "@final", dat2);
            AdicionarParametro(cmnd2, "@cod", Dados_Personagem_04._Perso_Cod);
            cmnd2.ExecuteNonQuery();
            atualizado = true;
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_04>().chamarCronometro();
        }
        catch (Exception e)
        {

            atualizado = false;
            Debug.Log("Resultado ERRO: " + e);
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
        
   

        #endregion


        



    }



    //multiplicação dos ganhos
    public void treinoFacil()
    {
       

        // Reveals the result panel. Its children 1 to 4 each hold, in their first child, the HP,
        // KI, attack and defense gain texts.
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        // Tier 1 multiplier. UnityEngine.Random.Range with ints excludes the maximum, so points
        // fall in 1000 to 2999.
        somarLevel = 1;

        Debug.Log("Quantas vezes vai multiplicar: "+ somarLevel);

        Dados_Personagem_04._persoPontosPlus = UnityEngine.Random.Range(1000, 3000);

        int numeroAleatorio = UnityEngine.Random.Range(3, 8);
        // HP gain is 3 to 7 times 2500, giving 7500 to 17500.
        Dados_Personagem_04._persoHPPlus = ((numeroAleatorio * 2500));
        Dados_Personagem_04._persoHPPlus *= somarLevel;

        decimal HPTotal = (Dados_Personagem_04._persoHP + Dados_Personagem_04._persoHPPlus);




        // "{0:N0}" adds group separators in the current culture, for example 12500 shown as
        // "12,500 +".
        GameObject.Find("Resultado").transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoHPPlus) +" +";
        print("HP AUMENTOU: " + Dados_Personagem_04._persoHPPlus);


        numeroAleatorio = UnityEngine.Random.Range(3, 8);
        // KI gain is 3 to 7 times 1550, giving 4650 to 10850. KI does not enter the fighting power
        // below.
        Dados_Personagem_04._persoKIPlus = (numeroAleatorio * 1550);
        Dados_Personagem_04._persoKIPlus *= somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoKIPlus)+ " +";
        print("KI AUMENTOU: " + Dados_Personagem_04._persoKIPlus);

        numeroAleatorio = UnityEngine.Random.Range(2, 5);
        // Attack gain is 2 to 4 times 1550, giving 3100 to 6200.
        Dados_Personagem_04._persoAtaquePlus = (numeroAleatorio * 1550);
        Dados_Personagem_04._persoAtaquePlus *= somarLevel;
        decimal ATTTotal = (Dados_Personagem_04._persoAtaque + Dados_Personagem_04._persoAtaquePlus);

        GameObject.Find("Resultado").transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_04._persoAtaquePlus);


        numeroAleatorio = UnityEngine.Random.Range(2, 5);
        // Defense gain is 2 to 4 times 1300, giving 2600 to 5200.
        Dados_Personagem_04._persoDefesaPlus = (numeroAleatorio * 1300);
        Dados_Personagem_04._persoDefesaPlus *= somarLevel;
        decimal DEFTotal = (Dados_Personagem_04._persoDefesa + Dados_Personagem_04._persoDefesaPlus);

        GameObject.Find("Resultado").transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_04._persoDefesaPlus);
        
        //calcula o poder de luta total

        decimal poder_luta = 0;

        // Fighting power is built from totals, not gains. For example, HP 20000+10000 gives
        // 30000/5 = 6000; defense 3000+2600 = 5600; attack 4000+3100 = 7100; the sum is 18700.
        // atualizarStatus stores it as the new value rather than adding it.
        poder_luta = HPTotal / 5 + DEFTotal + ATTTotal ;
        // Truncation drops the fraction that the division by 5 can leave, so 6000.6 becomes 6000.
        poder_luta = Math.Truncate(poder_luta);


        Dados_Personagem_04._persoPoderLutaPlus = poder_luta;


        //quantos pontos ganha na skill

        valorAumentaSkill = UnityEngine.Random.Range(1, 3);



    }

    //multiplicação dos ganhos
    public void treinoNormal()
    {
        // Tier 2 rewards follow the same layout as treinoFacil with a multiplier of 2.
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 2;

        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);

        // Points fall in 4000 to 9999.
        Dados_Personagem_04._persoPontosPlus = UnityEngine.Random.Range(4000, 10000);

        int numeroAleatorio = UnityEngine.Random.Range(5, 10);
        // HP gain is 5 to 9 times 5500 times 2, giving 55000 to 99000.
        Dados_Personagem_04._persoHPPlus = ((numeroAleatorio * 5500));
        Dados_Personagem_04._persoHPPlus *= somarLevel;
        decimal HPTotal = (Dados_Personagem_04._persoHP + Dados_Personagem_04._persoHPPlus);


        GameObject.Find("Resultado").transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_04._persoHPPlus);


        numeroAleatorio = UnityEngine.Random.Range(5, 10);
        // KI gain is 5 to 9 times 3550 times 2, giving 35500 to 63900.
        Dados_Personagem_04._persoKIPlus = (numeroAleatorio * 3550);
        Dados_Personagem_04._persoKIPlus *= somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_04._persoKIPlus);

        numeroAleatorio = UnityEngine.Random.Range(2, 5);
        // Attack gain is 2 to 4 times 2500 times 2, giving 10000 to 20000.
        Dados_Personagem_04._persoAtaquePlus = (numeroAleatorio * 2500);
        Dados_Personagem_04._persoAtaquePlus *= somarLevel;

        decimal ATTTotal = (Dados_Personagem_04._persoAtaque + Dados_Personagem_04._persoAtaquePlus);


        GameObject.Find("Resultado").transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_04._persoAtaquePlus);


        numeroAleatorio = UnityEngine.Random.Range(2, 5);
        // Defense gain is 2 to 4 times 2550 times 2, giving 10200 to 20400.
        Dados_Personagem_04._persoDefesaPlus = (numeroAleatorio * 2550);
        Dados_Personagem_04._persoDefesaPlus *= somarLevel;


        decimal DEFTotal = (Dados_Personagem_04._persoDefesa + Dados_Personagem_04._persoDefesaPlus);

        GameObject.Find("Resultado").transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_04._persoDefesaPlus);
       

        //calcula o poder de luta total
        
        decimal poder_luta = 0;

        // Same power formula as treinoFacil: HP total divided by 5, plus the defense and attack
        // totals, truncated.
        poder_luta = HPTotal / 5 + DEFTotal + ATTTotal;
        poder_luta = Math.Truncate(poder_luta);


        Dados_Personagem_04._persoPoderLutaPlus = poder_luta;


        //quantos pontos ganha na skill

        valorAumentaSkill = UnityEngine.Random.Range(2, 5);




    }

    //multiplicação dos ganhos
    public void treinoDificil()
    {



        // Tier 3 rewards with a multiplier of 4.
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 4;

        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);

        // Points fall in 8000 to 19999.
        Dados_Personagem_04._persoPontosPlus = UnityEngine.Random.Range(8000, 20000);

        int numeroAleatorio = UnityEngine.Random.Range(5, 10);
        // HP gain is 5 to 9 times 15500 times 4, giving 310000 to 558000.
        Dados_Personagem_04._persoHPPlus = ((numeroAleatorio * 15500));
        Dados_Personagem_04._persoHPPlus *= somarLevel;

        decimal HPTotal = (Dados_Personagem_04._persoHP + Dados_Personagem_04._persoHPPlus);



        GameObject.Find("Resultado").transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_04._persoHPPlus);


        numeroAleatorio = UnityEngine.Random.Range(5, 10);
        // KI gain is 5 to 9 times 10050 times 4, giving 201000 to 361800.
        Dados_Personagem_04._persoKIPlus = (numeroAleatorio * 10050);
        Dados_Personagem_04._persoKIPlus *= somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_04._persoKIPlus);

        numeroAleatorio = UnityEngine.Random.Range(3, 5);
        // Range(3, 5) yields only 3 or 4, so the attack gain is 102000 or 136000.
        Dados_Personagem_04._persoAtaquePlus = (numeroAleatorio * 8500);
        Dados_Personagem_04._persoAtaquePlus *= somarLevel;

        decimal ATTTotal = (Dados_Personagem_04._persoAtaque + Dados_Personagem_04._persoAtaquePlus);




        GameObject.Find("Resultado").transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_04._persoAtaquePlus);


        numeroAleatorio = UnityEngine.Random.Range(3, 5);
        // Defense gain is 3 or 4 times 8050 times 4, giving 96600 or 128800.
        Dados_Personagem_04._persoDefesaPlus = (numeroAleatorio * 8050);
        Dados_Personagem_04._persoDefesaPlus *= somarLevel;
        decimal DEFTotal = (Dados_Personagem_04._persoDefesa + Dados_Personagem_04._persoDefesaPlus);


        GameObject.Find("Resultado").transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_04._persoDefesaPlus);

        //calcula o poder de luta total

        decimal poder_luta = 0;

        poder_luta = HPTotal / 5 + DEFTotal + ATTTotal;
        poder_luta = Math.Truncate(poder_luta);


        Dados_Personagem_04._persoPoderLutaPlus = poder_luta;


        //quantos pontos ganha na skill

        valorAumentaSkill = UnityEngine.Random.Range(4, 7);


    }

    //multiplicação dos ganhos
    public void treinoInsano()
    {



        // Tier 4 rewards with a multiplier of 5.
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 5;

        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);

        // Points fall in 100000 to 499999.
        Dados_Personagem_04._persoPontosPlus = UnityEngine.Random.Range(100000, 500000);

        int numeroAleatorio = UnityEngine.Random.Range(10, 20);
        // HP gain is 10 to 19 times 50000 times 5, giving 2,500,000 to 4,750,000.
        Dados_Personagem_04._persoHPPlus = ((numeroAleatorio * 50000));
        Dados_Personagem_04._persoHPPlus *= somarLevel;


        decimal HPTotal = (Dados_Personagem_04._persoHP + Dados_Personagem_04._persoHPPlus);



        GameObject.Find("Resultado").transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_04._persoHPPlus);


        numeroAleatorio = UnityEngine.Random.Range(10, 20);
        // KI gain is 10 to 19 times 35000 times 5, giving 1,750,000 to 3,325,000.
        Dados_Personagem_04._persoKIPlus = (numeroAleatorio * 35000);
        Dados_Personagem_04._persoKIPlus *= somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_04._persoKIPlus);

        numeroAleatorio = UnityEngine.Random.Range(7, 10);
        // Attack gain is 7 to 9 times 25000 times 5, giving 875,000 to 1,125,000.
        Dados_Personagem_04._persoAtaquePlus = (numeroAleatorio * 25000);
        Dados_Personagem_04._persoAtaquePlus *= somarLevel;
        decimal ATTTotal = (Dados_Personagem_04._persoAtaque + Dados_Personagem_04._persoAtaquePlus);



        GameObject.Find("Resultado").transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_04._persoAtaquePlus);


        numeroAleatorio = UnityEngine.Random.Range(7, 10);
        // Defense gain is 7 to 9 times 24000 times 5, giving 840,000 to 1,080,000.
        Dados_Personagem_04._persoDefesaPlus = (numeroAleatorio * 24000);
        Dados_Personagem_04._persoDefesaPlus *= somarLevel;

        decimal DEFTotal = (Dados_Personagem_04._persoDefesa + Dados_Personagem_04._persoDefesaPlus);

        GameObject.Find("Resultado").transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_04._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_04._persoDefesaPlus);



        //calcula o poder de luta total

        decimal poder_luta = 0;

        // Same truncated power formula; with these gains the HP term alone adds 500,000 to
        // 950,000.
        poder_luta = HPTotal / 5 + DEFTotal + ATTTotal;
        poder_luta = Math.Truncate(poder_luta);


        Dados_Personagem_04._persoPoderLutaPlus = poder_luta;

        //quantos pontos ganha na skill

        valorAumentaSkill = UnityEngine.Random.Range(15, 25);

    }



    /// <summary>
    /// Reloads the three balances for account Dados._id into the Dados statics. If several rows
    /// match, the last one read wins. If none match, the cached values stay as they were.
    /// </summary>
    public void atualizarDinheiro()
    {

        IDbCommand cmnd = dbconn.CreateCommand();
        cmnd.CommandText = "SELECT * FROM CONTA WHERE Conta_Cod = @id";
        AdicionarParametro(cmnd, "@id", Dados._id);

        IDataReader reader = cmnd.ExecuteReader();

        while (reader.Read())
        {
            Dados._zenis = (int)reader["Conta_Zenis"];
            Dados._ZSilver = (int)reader["Conta_ZSilver"];
            Dados._ZGold = (int)reader["Conta_ZGold"];


        }
        reader.Close();
        reader = null;

    }



    /// <summary>
    /// Subtracts 10 from item code 0 for the account. The stock is checked earlier, in escolha,
    /// against the cached Qtde_Itens_Sala counts, not here.
    /// </summary>
    public void diminuiItem01()
    {
        int idationeQTDE = 10;
        int ItemCodigo = 0;

        IDbCommand cmnd2 = dbconn.CreateCommand();
        cmnd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + idationeQTDE + " where Conta_Cod = @id AND Itens_Cod = '" + ItemCodigo + "'";
        AdicionarParametro(cmnd2, "@id", Dados._id);
        cmnd2.ExecuteNonQuery();

    }
    /// <summary>
    /// Subtracts 20 from item code 1.
    /// </summary>
    public void diminuiItem02()
    {
        int idationeQTDE = 20;
        int ItemCodigo = 1;

        IDbCommand cmnd2 = dbconn.CreateCommand();
        cmnd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + idationeQTDE + " where Conta_Cod = @id AND Itens_Cod = '" + ItemCodigo + "'";
        AdicionarParametro(cmnd2, "@id", Dados._id);
        cmnd2.ExecuteNonQuery();

    }
    /// <summary>
    /// Subtracts 30 from item code 2.
    /// </summary>
    public void diminuiItem03()
    {
        int idationeQTDE = 30;
        int ItemCodigo = 2;

        IDbCommand cmnd2 = dbconn.CreateCommand();
        cmnd2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + idationeQTDE + " where Conta_Cod = @id AND Itens_Cod = '" + ItemCodigo + "'";
        AdicionarParametro(cmnd2, "@id", Dados._id);
        cmnd2.ExecuteNonQuery();

    }
    /// <summary>
    /// Subtracts 50 from item code 3.
    /// </summary>
    public void diminuiItem04()
    {
        int idationeQTDE = 50;
        int ItemCodigo = 3;

        IDbCommand cmnd2 = dbconn.CreateCommand();
        cmnd2.CommandText = "update Meus_Itens set ItensMeu_Qtde =  ItensMeu_Qtde - " + idationeQTDE + " where Conta_Cod = @id AND Itens_Cod = '" + ItemCodigo + "'";
        AdicionarParametro(cmnd2, "@id", Dados._id);
        cmnd2.ExecuteNonQuery();

    }

    /// <summary>
    /// Subtracts 350 ZGold, which matches the threshold checked in chamarTerminoNaoAcabou.
    /// </summary>
    public void diminuiZGold()
    {

        int preco = 350;
        
        IDbCommand cmnd2 = dbconn.CreateCommand();
        cmnd2.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + preco + " where Conta_Cod = @id";
        AdicionarParametro(cmnd2, "@id", Dados._id);
        Debug.Log("Atualizar meu ZGold: -"+ preco);
        cmnd2.ExecuteNonQuery();

    }

    /// <summary>
    /// Applies the rolled gains to the character row. HP, KI, attack, defense, skill points and
    /// points are added; fighting power is overwritten; the level grows by four times the points.
    /// For example, 2000 points raise the level by 8000.
    /// </summary>
    public void atualizarStatus()
    {
        #region Job_Trainer
        try
        {
            string myDateString = string.Empty; //pega data atual

            try
            {
                myDateString = GetNetworkTime().ToString();

            }
            catch (Exception e)
            {
                Debug.Log(e);
            }

            // Both training dates are set to the current time minus 24 days. Start equals end and
            // lies in the past, which closes the window, and FormaEspecial goes back to 0. If the
            // time lookup fails, this parse throws and the outer catch handles it.
            DateTime dat = Convert.ToDateTime(myDateString).AddDays(-24);//recua 24 dias
            Debug.Log(myDateString);

            IDbCommand cmnd2 = dbconn.CreateCommand();
            cmnd2.CommandText = "update Personagem_equipeluta4 set EquipeLuta_ataque = EquipeLuta_ataque + " +
                Dados_Personagem_04._persoAtaquePlus + ", EquipeLuta_defesa = EquipeLuta_defesa + " +
                Dados_Personagem_04._persoDefesaPlus + ", EquipeLuta_ki = EquipeLuta_ki + " +
                Dados_Personagem_04._persoKIPlus + ", EquipeLuta_hp = EquipeLuta_hp + " +
                Dados_Personagem_04._persoHPPlus + ", EquipeLuta_FormaEspecial = 0 " +
                ", EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + valorAumentaSkill +
                ", EquipeLuta_poder_luta = " + Dados_Personagem_04._persoPoderLutaPlus + ", EquipeLuta_pontos = EquipeLuta_pontos + " + Dados_Personagem_04._persoPontosPlus +
                ", EquipeLuta_level = EquipeLuta_level + " + (Dados_Personagem_04._persoPontosPlus * 4) + ", EquipeLuta_DataTreinoInicio = @data, EquipeLuta_DataTreinoFinal = @data" +
                " where EquipeLuta_cod = @cod";
            AdicionarParametro(cmnd2, "@data", dat);
            AdicionarParametro(cmnd2, "@cod", Dados_Personagem_04._Perso_Cod);

            cmnd2.ExecuteNonQuery();
            // Success path. Each completed training then increments the "qtdeOffline" PlayerPrefs
            // counter.
            atualizado = true;

            //for ACHIEVEMENT
            PlayerPrefs.SetInt("qtdeOffline", PlayerPrefs.GetInt("qtdeOffline") + 1);
            int qtdeOffline = PlayerPrefs.GetInt("qtdeOffline");

            // From the tenth completion onward, every completion reports 100 percent progress for
            // the achievement, but only while the local user is authenticated.
            if (qtdeOffline >= 10)
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, result => { });
                }
            }

        }
        catch (Exception e)
        {
            atualizado = false;
            Debug.Log(e.ToString());
            // On failure the full exception text is written into child index 6 of the conclusion
            // panel.
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = e.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Turns the character into the form whose code is in _trasformacaoNormal. It reads that form's
    /// name from Dragon_List and then updates the row: the gains are added, the level is reset to
    /// 1, resets grow by the current somarLevel, and the code and name are replaced. The name
    /// lookup runs outside the try, so its errors reach the caller.
    /// </summary>
    public void atualizarStatusTransformado()
    {
        Dados._perso4 = Dados_Personagem_04._trasformacaoNormal;
        IDbCommand cmnd = dbconn.CreateCommand();
        cmnd.CommandText = "SELECT * from Dragon_List WHERE Dragon_Cod = @dragon";
        AdicionarParametro(cmnd, "@dragon", Dados_Personagem_04._trasformacaoNormal);

        IDataReader reader = cmnd.ExecuteReader();

        while (reader.Read())
        {
            nomePerso = (string)reader["Dragon_nome"];
        }
        reader.Close();
        reader = null;

        Debug.Log("Nome do personagem: "+nomePerso);

        #region Job_Trainer
        try
        {
            int nivel = 1;

            IDbCommand cmnd2 = dbconn.CreateCommand();
            cmnd2.CommandText = "update Personagem_equipeluta4 " +
                "set EquipeLuta_ataque = EquipeLuta_ataque + " + Dados_Personagem_04._persoAtaquePlus +
                ", EquipeLuta_nome = @nome, "+
                "EquipeLuta_defesa = EquipeLuta_defesa + " + Dados_Personagem_04._persoDefesaPlus +
                ", EquipeLuta_ki = EquipeLuta_ki + " + Dados_Personagem_04._persoKIPlus +
                ", EquipeLuta_hp = EquipeLuta_hp + " + Dados_Personagem_04._persoHPPlus +
                ", EquipeLuta_level = " + nivel + 
                ", EquipeLuta_resets = EquipeLuta_resets + "+ somarLevel + ", "+
                "Dragon_Cod = @dragon" +
                ", EquipeLuta_poder_luta = " + Dados_Personagem_04._persoPoderLutaPlus +
                " where EquipeLuta_cod = @cod";
            AdicionarParametro(cmnd2, "@nome", nomePerso);
            AdicionarParametro(cmnd2, "@dragon", Dados_Personagem_04._trasformacaoNormal);
            AdicionarParametro(cmnd2, "@cod", Dados_Personagem_04._Perso_Cod);

            cmnd2.ExecuteNonQuery();
            atualizado = true;
           
        }
        catch (Exception e)
        {
            atualizado = false;
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = e.ToString();
        }
        #endregion
    }

    



    /// <summary>
    /// Releases the connection. dbconn is not set to null, so a later reconnect depends on the
    /// State check in the finish handlers.
    /// </summary>
    private void SairDoServer()
    {

        dbconn.Dispose();
        dbconn.Close();

        Debug.Log("ConexãoFechada");
    }

    // stackoverflow.com/questions/1193955/how-to-query-an-ntp-server-using-c
    public static DateTime GetNetworkTime()
    {
        // The host name comes from Dados.servidorHora. It is resolved through DNS, and the first
        // IPv4 address found is used.
        string ntpServer = Dados.servidorHora("pool.ntp.org");
        
        // NTP message size - 48 bytes (RFC 2030)
        var ntpData = new byte[48];
        

        //Setting the Leap Indicator, Version Number and Mode values
        ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

        // If the lookup returns no IPv4 address, Array.Find gives null and the IPEndPoint
        // constructor throws ArgumentNullException.
        var addresses = Dns.GetHostEntry(ntpServer).AddressList;

        //The UDP port number assigned to NTP is 123
        var ipEndPoint = new IPEndPoint(Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork), 123);
        //NTP uses UDP
        var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        // With UDP, Connect only fixes the remote endpoint. The timeout below is set before
        // Receive, so a silent server raises a SocketException after about one second.
        socket.Connect(ipEndPoint);

        //Stops code hang if NTP is blocked
        socket.ReceiveTimeout = 1000;

        socket.Send(ntpData);
        // Any exception from the network calls propagates to the caller. Every caller in this
        // component wraps the call in a try.
        socket.Receive(ntpData);
        socket.Close();

        //Offset to get to the "Transmit Timestamp" field (time at which the reply 
        //departed the server for the client, in 64-bit timestamp format."
        const byte serverReplyTime = 40;

        //Get the seconds part
        ulong intPart = BitConverter.ToUInt32(ntpData, serverReplyTime);

        //Get the seconds fraction
        ulong fractPart = BitConverter.ToUInt32(ntpData, serverReplyTime + 4);

        //Convert From big-endian to little-endian
        intPart = SwapEndianness(intPart);
        // The NTP fields are big-endian, so both 32-bit words are byte-swapped before they are
        // used.
        fractPart = SwapEndianness(fractPart);

        // Whole seconds times 1000, plus the fraction scaled from units of 1/2^32 second; a
        // fraction of 0x80000000 adds 500 ms. fractPart is below 2^32, so multiplying it by 1000
        // fits in a ulong.
        var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);

        //**UTC** time
        var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

        // The result is shifted to the device's local time zone, so the stored training dates are
        // local times.
        return networkDateTime.ToLocalTime();
    }


    /// <summary>
    /// Reverses the four bytes of the low 32 bits, for example 0x11223344 becomes 0x44332211. The
    /// masks discard any higher bits.
    /// </summary>
    static uint SwapEndianness(ulong x) //big-endian to little-endian
    {
        return (uint)(((x & 0x000000ff) << 24) +
                       ((x & 0x0000ff00) << 8) +
                       ((x & 0x00ff0000) >> 8) +
                       ((x & 0xff000000) >> 24));
    }

}
