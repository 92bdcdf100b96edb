/*
 * Runs a training-room screen on top of a local SQLite database. A dropdown picks one of four
 * training tiers, each costing a stock of one item. Confirming writes start and end times, taken
 * from an NTP query, to the character's row, deducts the items and starts a timer. Later,
 * chamarTermino pays out randomized stat gains once GeraPersonagemSala_03.tempo reaches zero, or
 * chamarTerminoNaoAcabou pays them early for 350 ZGold. Shared statics carry state between steps:
 * numero holds the tier picked in the dropdown, Dados_Personagem_03._treinoOffLine holds the tier
 * in progress, and the *Plus fields pass rolled gains to the database writers.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System;
using System.Data;
using System.Net.Sockets;
using System.Net;

using System.IO;

public class Escolhas_Sala_03 : MonoBehaviour {

    private string _linhaDeConexao;

    /// <summary>
    /// Multiplier set by each gain roller (1, 2, 4 or 5) and applied to the HP, KI, attack and
    /// defense gains; atualizarStatusTransformado also adds it to EquipeLuta_resets, so it must be
    /// set by a roller before that call.
    /// </summary>
    public static int somarLevel = 0;

    /// <summary>
    /// Filled by GenerateConnectionString with "URI=file:" plus the database path and read by
    /// ConectarAoServer when it opens dbconn.
    /// </summary>
    private string _stringDeConexao = string.Empty;
    /// <summary>
    /// The single connection every query and update in this class runs on; Awake opens it,
    /// SairDoServer replaces it with a fresh one after each completed action, and OnDestroy closes
    /// it.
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
    /// Tier chosen in the dropdown (0 = none, 1 to 4 = the four trainings); escolha writes it and
    /// selecaoEscolhas reads it, and being static it is shared by every instance of this component.
    /// </summary>
    public static int numero = 0;
    /// <summary>
    /// Set true after the last training write succeeded and false when it threw, so other code can
    /// tell whether the database row was updated.
    /// </summary>
    public static bool atualizado = false;

    public GameObject painelErro;
    public Text textoErro;
    public static string nomePerso;

    public GameObject ladoPersonagem;
    /// <summary>
    /// World position of ladoPersonagem captured in Start; selecaoEscolhas places the spawned
    /// effect 25 units above it.
    /// </summary>
    public static Vector3 posicaoInicial;

    public GameObject GameController;
    public GameObject falaEncerrar;

    /// <summary>
    /// Bonus points rolled by the gain rollers and added to EquipeLuta_PontosAdicionais by
    /// atualizarStatus; for example treinoFacil rolls 1 or 2 and treinoInsano rolls 15 to 24.
    /// </summary>
    public static int valorAumentaSkill = 0;
    public AudioSource Conclusao;

    /// <summary>
    /// Prepares the database before any button can be pressed, then hides the result and
    /// not-finished panels by deactivating their first child. Objects named Resultado and
    /// NaoFinaliza must exist with at least one child, otherwise GameObject.Find returns null and
    /// the chain throws.
    /// </summary>
    void Awake()
    {
        // GenerateConnectionString runs here and again inside ConectarAoServer; on the second call
        // the file already exists, so only the string is rebuilt.
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        Conclusao = GetComponent<AudioSource>();
        painelErro.SetActive(false);

        GameObject a = GameObject.Find("Resultado").transform.GetChild(0).gameObject;
        a.SetActive(false);

        GameObject b = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
        b.SetActive(false);
    }

    /// <summary>
    /// Opens the local SQLite file rather than any remote server. It regenerates the connection
    /// string itself, so SairDoServer can call it without Awake's preparation.
    /// </summary>
    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        var stringDeConexao = _stringDeConexao;
        dbconn = new SqliteConnection(stringDeConexao);
        dbconn.Open();
    }

    /// <summary>
    /// On first run, or when the stored file is empty, copies the bundled database out of the
    /// Android package into persistentDataPath, then builds the SQLite URI for it. Later runs reuse
    /// the copied file, so changes written by this class persist between sessions.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {

        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        // A zero-length file is treated like a missing one and is copied again from the package.
        if (!File.Exists(filepath) || (new FileInfo(filepath).Length == 0))
        {

            // if it doesn't ->
            // open StreamingAssets directory and load the db ->

            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);

            // Spins on the main thread until the read completes, so loadDB.bytes holds the whole
            // file before it is written out.
            while (!loadDB.isDone) { }

            // then save to Application.persistentDataPath
            File.WriteAllBytes(filepath, loadDB.bytes);
        }
        var dbUri = filepath;
        // The connection string is built from the same path whether or not a copy was made, so it
        // is valid on every call.
        _stringDeConexao = "URI=file:" + dbUri;
    }

    // Use this for initialization
    void Start () {
        // Runs after Awake, so the character's starting position is known before any confirm click
        // spawns the effect.
        posicaoInicial = ladoPersonagem.transform.position;
    }

    /// <summary>
    /// Dropdown handler. Each tier branch sets the labels, the preview sprite and numero, then
    /// enables the Treino button only when no training is running (_treinoOffLine &lt;= 0) and the
    /// stock covers the cost: tier 1 needs 10 of item01, tier 2 20 of item02, tier 3 30 of item03,
    /// tier 4 50 of item04. For example, tier 2 with item02 = 15 and no training running disables
    /// the button and shows "Preciso ter 20 Porcos Assados".
    /// </summary>
    public void escolha()
    {
        // Clears any previous message first, so switching tiers never leaves an old shortage text
        // on screen.
        painelErro.SetActive(false);
        textoErro.text = string.Empty;
        // Value 0 resets the screen: blank labels, the default portrait, numero 0, the result
        // panel hidden and the button disabled.
        if (escolhas.value.Equals(0))
        {
            print("Nenhum");
            tipoTreino.text = string.Empty;
            formaTreino.text = string.Empty;

            imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
            tipo.sprite = imagem1;
            numero = 0;
            GameObject resultado = GameObject.Find("Resultado").transform.GetChild(0).gameObject;
            resultado.SetActive(false);

            Treino.enabled = false;
            painelErro.SetActive(false);
            textoErro.text = string.Empty;
        }
        if (escolhas.value.Equals(1))
        {
            print("Fácil");
            tipoTreino.text = "Treino de 1 Hora Selecionado";
            formaTreino.text = "Custo de Treino:";

            imagem1 = Resources.Load<Sprite>("Mapa/Descr_008");
            tipo.sprite = imagem1;
            numero = 1;
            print(numero);
            




            // Both conditions must hold; a running training alone is enough to keep the button
            // disabled even with a full stock.
            if (Dados_Personagem_03._treinoOffLine <= 0 && Qtde_Itens_Sala.item01 >= 10)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter " + 10 + " Pedaços de Carne";
                // When a training is already running, the shortage is not the reason for the
                // disabled button, so the error panel is hidden again and only the disabled button
                // remains.
                if (Dados_Personagem_03._treinoOffLine > 0)
                {
                	Treino.enabled = false;
                	painelErro.SetActive(false);
                	textoErro.text = string.Empty;
                }
            }
        }
        else if (escolhas.value.Equals(2))
        {
            print("Normal");
            tipoTreino.text = "Treino de 3 Horas Selecionado";
            formaTreino.text = "Custo de Treino:";

            imagem1 = Resources.Load<Sprite>("Mapa/Descr_009");
            tipo.sprite = imagem1;
            numero = 2;
            
            // Same rule as tier 1, with a cost of 20 of item02.
            if (Dados_Personagem_03._treinoOffLine <= 0 && Qtde_Itens_Sala.item02 >= 20)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter " + 20 + " Porcos Assados";
                if (Dados_Personagem_03._treinoOffLine > 0)
                {
                	Treino.enabled = false;
                	painelErro.SetActive(false);
                	textoErro.text = string.Empty;
                }
            }
        }
        else if (escolhas.value.Equals(3))
        {
            print("Dificil");
            tipoTreino.text = "Treino de 7 Horas Selecionado";
            formaTreino.text = "Custo de Treino:";

            imagem1 = Resources.Load<Sprite>("Mapa/Descr_010");
            tipo.sprite = imagem1;
            numero = 3;
            
            

            // Same rule as tier 1, with a cost of 30 of item03.
            if (Dados_Personagem_03._treinoOffLine <= 0 && Qtde_Itens_Sala.item03 >= 30)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter " + 30 + " Dinossauros Assados";
                if (Dados_Personagem_03._treinoOffLine > 0)
                {
                	Treino.enabled = false;
                	painelErro.SetActive(false);
                	textoErro.text = string.Empty;
                }
            }
        }
        else if (escolhas.value.Equals(4))
        {
            print("Insano");
            tipoTreino.text = "Treino de 1 Dia Selecionado";
            formaTreino.text = "Custo de Treino:";

            imagem1 = Resources.Load<Sprite>("Mapa/Descr_011");
            tipo.sprite = imagem1;
            numero = 4;
            
            


            // Same rule as tier 1, with a cost of 50 of item04.
            if (Dados_Personagem_03._treinoOffLine <= 0 && Qtde_Itens_Sala.item04 >= 50)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter " + 50+ " Potes de Comida";
                if (Dados_Personagem_03._treinoOffLine > 0)
                {
                	Treino.enabled = false;
                	painelErro.SetActive(false);
                	textoErro.text = string.Empty;
                }
            }
        }
    }

    public void cancelaki()
    {
        // Removes the first object tagged Skill, which is the tag the spawned training effect is
        // expected to carry.
        Destroy(GameObject.FindWithTag("Skill"));
    }

    /// <summary>
    /// Confirm handler. It checks network time, spawns the effect, then for the chosen tier writes
    /// the schedule, deducts the items, disables the button, plays the sound, records the tier,
    /// starts the timer, reopens the connection and locks the dropdown. Everything runs inside one
    /// try, so the first exception skips all later steps and is only logged.
    /// </summary>
    public void selecaoEscolhas()
    {
        try
        {
            // The returned time is discarded. The call acts as a precondition: if the NTP query
            // throws, nothing below runs and no items or database rows change.
            GetNetworkTime();

            if(numero >= 1)
            {
                painelErro.SetActive(false);
                textoErro.text = string.Empty;
                print(numero);
                // Loads the effect prefab from Resources and parents it under Personagem_Aqui; the
                // cast yields null if the prefab is absent, and the next line would then throw.
                GameObject var = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                var.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
                // SetParent keeps the world scale by adjusting localScale, so it is reset to 1 to
                // make the effect follow the parent's scale.
                var.transform.localScale = new Vector3(1, 1, 1);
                var.transform.position = posicaoInicial;
                var.transform.position += new Vector3(0, 25, 0);
            }
            if (numero == 1)
            {
                print("Treino 2x");
                treino01Hora();
                // Runs even if treino01Hora's database update failed, because treino01Hora catches
                // its own errors and returns normally.
                diminuiItem01();

                Treino.enabled = false;
                Conclusao = GetComponent<AudioSource>();
                Conclusao.Play();
                // Recording the tier makes escolha keep the button disabled and tells
                // chamarTermino which payout to apply when the timer ends.
                Dados_Personagem_03._treinoOffLine = 1;
                // treino01Hora already calls chamarCronometro after a successful update; this call
                // runs whether or not that update succeeded.
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_03>().chamarCronometro();

                
                // Closes and reopens the connection once the tier's writes are done.
                SairDoServer();
                // Disabling the dropdown stops another tier from being chosen while this one runs.
                escolhas.enabled = false;
            }
            if (numero == 2)
            {
                print("Treino 10x");
                treino03Horas();
                diminuiItem02();
                Treino.enabled = false;
                Conclusao = GetComponent<AudioSource>();
                Conclusao.Play();
                Dados_Personagem_03._treinoOffLine = 2;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_03>().chamarCronometro();

                SairDoServer();
                escolhas.enabled = false;
            }
            if (numero == 3)
            {
                print("Treino 100x");
                treino07Horas();
                diminuiItem03();
                Treino.enabled = false;
                Conclusao = GetComponent<AudioSource>();
                Conclusao.Play();
                Dados_Personagem_03._treinoOffLine = 3;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_03>().chamarCronometro();

                SairDoServer();
                escolhas.enabled = false;
            }
            if (numero == 4)
            {
                print("Treino 1000x");
                treino24Horas();
                diminuiItem04();
                Treino.enabled = false;
                Conclusao = GetComponent<AudioSource>();
                Conclusao.Play();
                Dados_Personagem_03._treinoOffLine = 4;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_03>().chamarCronometro();

                SairDoServer();
                escolhas.enabled = false;
            }
        }
        catch (System.Exception expetion)
        {

            Debug.Log("Erro: " + expetion);

        }
    }

    /// <summary>
    /// Finish handler for a running training. For the tier in _treinoOffLine, if
    /// GeraPersonagemSala_03.tempo has reached zero it hides the prompts, rolls the gains, writes
    /// them with atualizarStatus and reopens the connection; otherwise it shows the NaoFinaliza
    /// panel. With _treinoOffLine at 0 nothing happens, and this method never changes
    /// _treinoOffLine itself.
    /// </summary>
    public void chamarTermino()
    {
        Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_03._treinoOffLine);
        if (Dados_Personagem_03._treinoOffLine == 1)
        {
            // A zero or negative remaining time counts as finished; any positive value sends the
            // player to the not-finished panel instead.
            if (GeraPersonagemSala_03.tempo <= 0)
            {
                falaEncerrar.SetActive(false);
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(false);
                print("Treino 1 Hora");
                // The roller must run before atualizarStatus, because atualizarStatus writes the
                // *Plus values the roller just set.
                treinoFacil();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            else
            {
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(true);
            }
        }
        if (Dados_Personagem_03._treinoOffLine == 2)
        {
			if (GeraPersonagemSala_03.tempo <= 0)
            {
                falaEncerrar.SetActive(false);
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(false);
                print("Treino 3 Horas");
                treinoNormal();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            else
            {
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(true);
            }
        }
        if (Dados_Personagem_03._treinoOffLine == 3)
        {
			if (GeraPersonagemSala_03.tempo <= 0)
            {
                falaEncerrar.SetActive(false);
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(false);
                print("Treino 7 Horas");
                treinoDificil();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            else
            {
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(true);
            }
        }
        if (Dados_Personagem_03._treinoOffLine == 4)
        {
			if (GeraPersonagemSala_03.tempo <= 0)
            {
                falaEncerrar.SetActive(false);
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(false);
                print("Treino 24 Horas");
                treinoInsano();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            else
            {
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(true);
            }
        }
        
    }

    /// <summary>
    /// Early finish paid with ZGold. It checks the cached balance in Dados._ZGold, and for the
    /// running tier deducts 350, reloads the balances, rolls and writes the gains, and reopens the
    /// connection. Gold is only deducted inside a tier branch, so with _treinoOffLine at 0 the
    /// check passes but nothing is charged. For example, a balance of 400 becomes 50.
    /// </summary>
    public void chamarTerminoNaoAcabou()
    {
        Debug.Log("Meu Treino Escolhido: "+ Dados_Personagem_03._treinoOffLine);
        // The check reads the cached value in Dados, not the database, so it depends on
        // Dados._ZGold having been loaded earlier.
        if (Dados._ZGold >= 350)
		{
			Debug.Log("Entrou: ");
			if (Dados_Personagem_03._treinoOffLine == 1)
		    {
		        
		        falaEncerrar.SetActive(false);
		        GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
		        naoacabou.SetActive(false);
		        diminuiZGold();
		        // Reads the balances back from the CONTA row so the cached values in Dados reflect
		        // the deduction just written.
		        atualizarDinheiro();
		        print("Treino 1 Hora");
		        treinoFacil();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            if (Dados_Personagem_03._treinoOffLine == 2)
            {
                falaEncerrar.SetActive(false);
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(false);
                diminuiZGold();
                atualizarDinheiro();
                print("Treino 3 Horas");
                treinoNormal();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            if (Dados_Personagem_03._treinoOffLine == 3)
            {
                falaEncerrar.SetActive(false);
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(false);
                diminuiZGold();
                atualizarDinheiro();
                print("Treino 7 Horas");
                treinoDificil();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            if (Dados_Personagem_03._treinoOffLine == 4)
            {
                falaEncerrar.SetActive(false);
                GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
                naoacabou.SetActive(false);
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
			// With less than 350 ZGold the panel is simply closed and the training keeps running.
			Debug.Log("Não Entrou: ");
            GameObject naoacabou = GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject;
            naoacabou.SetActive(false);
        }
    }

    /// <summary>
    /// Binds a named parameter to the command. Every value is turned into text with
    /// Convert.ToString, so a DateTime is stored in the text form of the current culture, and the
    /// :cod and :conta keys are compared as text.
    /// </summary>
    void AdicionarParametroTexto(IDbCommand comando, string nome, object valor)
    {
        IDbDataParameter parametro = comando.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = System.Convert.ToString(valor);
        comando.Parameters.Add(parametro);
    }

    /// <summary>
    /// Schedules a one-hour training. It reads network time, converts it to text and back, adds one
    /// hour and writes both times plus FormaEspecial 1 to the row for
    /// Dados_Personagem_03._Perso_Cod, then starts the timer on success. On a database error it
    /// sets atualizado to false and shows a message in the conclusion panel.
    /// </summary>
    public void treino01Hora()
    {
        string agora = string.Empty;

        try
        {
            DateTime time = GetNetworkTime();
            // The default ToString format has no fractional seconds, so converting back below
            // drops the sub-second part of the start time.
            agora = time.ToString();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex);
        }
        
        DateTime dataConvertida = System.Convert.ToDateTime(agora);
        DateTime dataFutura = dataConvertida.AddHours(1);
        // The span is always exactly the added duration, here 60 minutes; it is only logged.
        System.TimeSpan totalDisponibilidade = System.Convert.ToDateTime(dataFutura) - dataConvertida;
        Debug.Log("data futura " + dataConvertida);
        Debug.Log("data futura " + dataFutura);
        Debug.Log("Total de Minutos "+ (int)(totalDisponibilidade.TotalMinutes));
        try
        {
            // The tier number is part of the SQL text, while the dates and the row key go in as
            // parameters.
            var strsql = "update Personagem_equipeluta3 set EquipeLuta_DataTreinoInicio = :dataInicio, EquipeLuta_DataTreinoFinal = :dataFinal, EquipeLuta_FormaEspecial = " + 1 + " where EquipeLuta_cod = :cod";
            IDbCommand dbcmd = dbconn.CreateCommand();
            dbcmd.CommandText = strsql;
            AdicionarParametroTexto(dbcmd, ":dataInicio", dataConvertida);
            AdicionarParametroTexto(dbcmd, ":dataFinal", dataFutura);
            AdicionarParametroTexto(dbcmd, ":cod", Dados_Personagem_03._Perso_Cod);
            dbcmd.ExecuteNonQuery();

            atualizado = true;

            // The timer is only started after the update ran without throwing.
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_03>().chamarCronometro();
        }
        catch (System.Exception ex)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + ex);

            //Atualiza o Texto do Panel
            Text PainelConclusao = GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>();
            PainelConclusao.text = "Erro ao Atulizar!";

            
        }
    }
    /// <summary>
    /// Same steps as treino01Hora with a three-hour span and FormaEspecial 2; for example a start
    /// of 10:00 gives an end of 13:00 and a logged total of 180 minutes.
    /// </summary>
    public void treino03Horas()
    {
        string agora = string.Empty;

        try
        {
            DateTime time = GetNetworkTime();
            agora = time.ToString();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex);
        }
        
        DateTime dataConvertida = System.Convert.ToDateTime(agora);
        DateTime dataFutura = dataConvertida.AddHours(3);
        System.TimeSpan totalDisponibilidade = System.Convert.ToDateTime(dataFutura) - dataConvertida;
        Debug.Log("data futura " + dataConvertida);
        Debug.Log("data futura " + dataFutura);
        Debug.Log("Total de Minutos " + (int)(totalDisponibilidade.TotalMinutes));
        try
        {
            var strsql = "update Personagem_equipeluta3 set EquipeLuta_DataTreinoInicio = :dataInicio, EquipeLuta_DataTreinoFinal = :dataFinal, EquipeLuta_FormaEspecial = " + 2 + " where EquipeLuta_cod = :cod";
            IDbCommand dbcmd = dbconn.CreateCommand();
            dbcmd.CommandText = strsql;
            AdicionarParametroTexto(dbcmd, ":dataInicio", dataConvertida);
            AdicionarParametroTexto(dbcmd, ":dataFinal", dataFutura);
            AdicionarParametroTexto(dbcmd, ":cod", Dados_Personagem_03._Perso_Cod);
            dbcmd.ExecuteNonQuery();
            atualizado = true;

            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_03>().chamarCronometro();
        }
        catch (System.Exception ex)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + ex);

            //Atualiza o Texto do Panel
            Text PainelConclusao = GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>();
            PainelConclusao.text = "Erro ao Atulizar!";
        }
    }
    /// <summary>
    /// Same steps as treino01Hora with a seven-hour span and FormaEspecial 3; the logged total is
    /// 420 minutes.
    /// </summary>
    public void treino07Horas()
    {
        string agora = string.Empty;

        try
        {
            DateTime time = GetNetworkTime();
            agora = time.ToString();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex);
        }
        
        DateTime dataConvertida = System.Convert.ToDateTime(agora);
        DateTime dataFutura = dataConvertida.AddHours(7);
        System.TimeSpan totalDisponibilidade = System.Convert.ToDateTime(dataFutura) - dataConvertida;
        Debug.Log("data futura " + dataConvertida);
        Debug.Log("data futura " + dataFutura);
        Debug.Log("Total de Minutos " + (int)(totalDisponibilidade.TotalMinutes));
        try
        {
            var strsql = "update Personagem_equipeluta3 set EquipeLuta_DataTreinoInicio = :dataInicio, EquipeLuta_DataTreinoFinal = :dataFinal, EquipeLuta_FormaEspecial = " + 3 + " where EquipeLuta_cod = :cod";
            IDbCommand dbcmd = dbconn.CreateCommand();
            dbcmd.CommandText = strsql;
            AdicionarParametroTexto(dbcmd, ":dataInicio", dataConvertida);
            AdicionarParametroTexto(dbcmd, ":dataFinal", dataFutura);
            AdicionarParametroTexto(dbcmd, ":cod", Dados_Personagem_03._Perso_Cod);
            dbcmd.ExecuteNonQuery();
            atualizado = true;

            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_03>().chamarCronometro();
        }
        catch (System.Exception ex)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + ex);

            //Atualiza o Texto do Panel
            Text PainelConclusao = GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>();
            PainelConclusao.text = "Erro ao Atulizar!";
        }
    }
    /// <summary>
    /// Same steps as treino01Hora with a 24-hour span and FormaEspecial 4; the logged total is
    /// 1,440 minutes.
    /// </summary>
    public void treino24Horas()
    {
        string agora = string.Empty;

        try
        {
            DateTime time = GetNetworkTime();
            agora = time.ToString();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex);
        }

        DateTime dataConvertida = System.Convert.ToDateTime(agora);
        DateTime dataFutura = dataConvertida.AddHours(24);
        System.TimeSpan totalDisponibilidade = System.Convert.ToDateTime(dataFutura) - dataConvertida;
        Debug.Log("data futura " + dataConvertida);
        Debug.Log("data futura " + dataFutura);
        Debug.Log("Total de Minutos " + (int)(totalDisponibilidade.TotalMinutes));
        try
        {
            var strsql = "update Personagem_equipeluta3 set EquipeLuta_DataTreinoInicio = :dataInicio, EquipeLuta_DataTreinoFinal = :dataFinal, EquipeLuta_FormaEspecial = "+4+" where EquipeLuta_cod = :cod";
            IDbCommand dbcmd = dbconn.CreateCommand();
            dbcmd.CommandText = strsql;
            AdicionarParametroTexto(dbcmd, ":dataInicio", dataConvertida);
            AdicionarParametroTexto(dbcmd, ":dataFinal", dataFutura);
            AdicionarParametroTexto(dbcmd, ":cod", Dados_Personagem_03._Perso_Cod);
            dbcmd.ExecuteNonQuery();
            atualizado = true;

            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_03>().chamarCronometro();
        }
        catch (System.Exception ex)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + ex);

            //Atualiza o Texto do Panel
            Text PainelConclusao = GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>();
            PainelConclusao.text = "Erro ao Atulizar!";
        }
    }

    /// <summary>
    /// Rolls the tier 1 gains and shows them on the result panel. UnityEngine.Random.Range with int
    /// arguments excludes the upper bound, so Range(3, 8) gives 3 to 7. HP gain = 2500 × roll × 1,
    /// that is 7,500 to 17,500. Points roll 1,000 to 2,999 and the skill bonus is 1 or 2. The gains
    /// stay in Dados_Personagem_03 statics until atualizarStatus writes them.
    /// </summary>
    public void treinoFacil()
    {

        // The result panel is activated before its texts are set, so the numbers appear as soon as
        // they are written.
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 1;
        Debug.Log("Quantas vezes vai multiplicar: "+ somarLevel);
        

        Dados_Personagem_03._persoPontosPlus = UnityEngine.Random.Range(1000, 3000);

        int HPEscolha = UnityEngine.Random.Range(3, 8);
        Dados_Personagem_03._persoHPPlus = 2500 * HPEscolha;
        Dados_Personagem_03._persoHPPlus = Dados_Personagem_03._persoHPPlus * somarLevel;
        decimal HPTotal = Dados_Personagem_03._persoHP + Dados_Personagem_03._persoHPPlus;
        

        // Result panel children 1 to 4 hold the HP, KI, attack and defense texts in that order.
        // The N0 format adds group separators and no decimals, so 12500 shows as "12,500 +" under
        // a culture that uses commas.
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoHPPlus) + " +";
        print("HP AUMENTOU: "+ Dados_Personagem_03._persoHPPlus);

        int KiEscolha = UnityEngine.Random.Range(3, 8);
        Dados_Personagem_03._persoKIPlus = 1550 * KiEscolha;
        Dados_Personagem_03._persoKIPlus = Dados_Personagem_03._persoKIPlus * somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_03._persoKIPlus);

        int AtaqueEscolha = UnityEngine.Random.Range(2, 5);
        Dados_Personagem_03._persoAtaquePlus = 1550 * AtaqueEscolha;
        Dados_Personagem_03._persoAtaquePlus = Dados_Personagem_03._persoAtaquePlus * somarLevel;
        decimal AtaqueTotal = Dados_Personagem_03._persoAtaque + Dados_Personagem_03._persoAtaquePlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_03._persoAtaquePlus);

        int DefesaEscolha = UnityEngine.Random.Range(2, 5);
        Dados_Personagem_03._persoDefesaPlus = 1300 * DefesaEscolha;
        Dados_Personagem_03._persoDefesaPlus = Dados_Personagem_03._persoDefesaPlus * somarLevel;
        decimal DefesaTotal = Dados_Personagem_03._persoDefesa + Dados_Personagem_03._persoDefesaPlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_03._persoDefesaPlus);



        // Fight power is rebuilt from the totals after the gains: truncate(HPTotal / 5 +
        // DefesaTotal + AtaqueTotal). For example, HP 10,000 + 10,000 gives 4,000; defense 3,000 +
        // 2,600 and attack 4,000 + 3,100 add 12,700, so the result is 16,700. KI does not count.
        decimal poderLutaPlus = 0;
        poderLutaPlus = (HPTotal / 5) + DefesaTotal + AtaqueTotal;
        poderLutaPlus = Math.Truncate(poderLutaPlus);
        // atualizarStatus writes this value as the new absolute EquipeLuta_poder_luta, unlike the
        // other stats, which are added.
        Dados_Personagem_03._persoPoderLutaPlus = poderLutaPlus;

        
        
        valorAumentaSkill = UnityEngine.Random.Range(1, 3);

    }
    /// <summary>
    /// Tier 2 roller with multiplier 2. HP gain is 5500 × (5 to 9) × 2, so 55,000 to 99,000; KI is
    /// 3550 × (5 to 9) × 2. Points roll 4,000 to 9,999 and the skill bonus 2 to 4. Power is derived
    /// the same way as in treinoFacil.
    /// </summary>
    public void treinoNormal()
    {
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 2;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);


        Dados_Personagem_03._persoPontosPlus = UnityEngine.Random.Range(4000, 10000);

        int HPEscolha = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_03._persoHPPlus = 5500 * HPEscolha;
        Dados_Personagem_03._persoHPPlus = Dados_Personagem_03._persoHPPlus * somarLevel;
        decimal HPTotal = Dados_Personagem_03._persoHP + Dados_Personagem_03._persoHPPlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_03._persoHPPlus);

        int KiEscolha = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_03._persoKIPlus = 3550 * KiEscolha;
        Dados_Personagem_03._persoKIPlus = Dados_Personagem_03._persoKIPlus * somarLevel;

        

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_03._persoKIPlus);

        int AtaqueEscolha = UnityEngine.Random.Range(2, 5);
        Dados_Personagem_03._persoAtaquePlus = 2500 * AtaqueEscolha;
        Dados_Personagem_03._persoAtaquePlus = Dados_Personagem_03._persoAtaquePlus * somarLevel;
        decimal AtaqueTotal = Dados_Personagem_03._persoAtaque + Dados_Personagem_03._persoAtaquePlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_03._persoAtaquePlus);

        int DefesaEscolha = UnityEngine.Random.Range(2, 5);
        Dados_Personagem_03._persoDefesaPlus = 2550 * DefesaEscolha;
        Dados_Personagem_03._persoDefesaPlus = Dados_Personagem_03._persoDefesaPlus * somarLevel;
        decimal DefesaTotal = Dados_Personagem_03._persoDefesa + Dados_Personagem_03._persoDefesaPlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_03._persoDefesaPlus);



        decimal poderLutaPlus = 0;
        poderLutaPlus = (HPTotal / 5) + DefesaTotal + AtaqueTotal;
        poderLutaPlus = Math.Truncate(poderLutaPlus);
        Dados_Personagem_03._persoPoderLutaPlus = poderLutaPlus;

        valorAumentaSkill = UnityEngine.Random.Range(2, 5);

    }

    /// <summary>
    /// Tier 3 roller with multiplier 4. HP gain is 15500 × (5 to 9) × 4, so 310,000 to 558,000;
    /// attack is 8500 × (3 or 4) × 4, so 102,000 or 136,000. Points roll 8,000 to 19,999 and the
    /// skill bonus 4 to 6.
    /// </summary>
    public void treinoDificil()
    {
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 4;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);


        Dados_Personagem_03._persoPontosPlus = UnityEngine.Random.Range(8000, 20000);

        int HPEscolha = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_03._persoHPPlus = 15500 * HPEscolha;
        Dados_Personagem_03._persoHPPlus = Dados_Personagem_03._persoHPPlus * somarLevel;
        decimal HPTotal = Dados_Personagem_03._persoHP + Dados_Personagem_03._persoHPPlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_03._persoHPPlus);

        int KiEscolha = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_03._persoKIPlus = 10050 * KiEscolha;
        Dados_Personagem_03._persoKIPlus = Dados_Personagem_03._persoKIPlus * somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_03._persoKIPlus);

        int AtaqueEscolha = UnityEngine.Random.Range(3, 5);
        Dados_Personagem_03._persoAtaquePlus = 8500 * AtaqueEscolha;
        Dados_Personagem_03._persoAtaquePlus = Dados_Personagem_03._persoAtaquePlus * somarLevel;
        decimal AtaqueTotal = Dados_Personagem_03._persoAtaque + Dados_Personagem_03._persoAtaquePlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_03._persoAtaquePlus);

        int DefesaEscolha = UnityEngine.Random.Range(3, 5);
        Dados_Personagem_03._persoDefesaPlus = 8050 * DefesaEscolha;
        Dados_Personagem_03._persoDefesaPlus = Dados_Personagem_03._persoDefesaPlus * somarLevel;
        decimal DefesaTotal = Dados_Personagem_03._persoDefesa + Dados_Personagem_03._persoDefesaPlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_03._persoDefesaPlus);



        decimal poderLutaPlus = 0;
        poderLutaPlus = (HPTotal / 5) + DefesaTotal + AtaqueTotal;
        poderLutaPlus = Math.Truncate(poderLutaPlus);
        Dados_Personagem_03._persoPoderLutaPlus = poderLutaPlus;

        valorAumentaSkill = UnityEngine.Random.Range(4, 7);

    }
    /// <summary>
    /// Tier 4 roller with multiplier 5. HP gain is 50000 × (10 to 19) × 5, so 2,500,000 to
    /// 4,750,000; attack is 25000 × (7 to 9) × 5. Points roll 100,000 to 499,999 and the skill
    /// bonus 15 to 24.
    /// </summary>
    public void treinoInsano()
    {
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 5;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);


        Dados_Personagem_03._persoPontosPlus = UnityEngine.Random.Range(100000, 500000);

        int HPEscolha = UnityEngine.Random.Range(10, 20);
        Dados_Personagem_03._persoHPPlus = 50000 * HPEscolha;
        Dados_Personagem_03._persoHPPlus = Dados_Personagem_03._persoHPPlus * somarLevel;
        decimal HPTotal = Dados_Personagem_03._persoHP + Dados_Personagem_03._persoHPPlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_03._persoHPPlus);

        int KiEscolha = UnityEngine.Random.Range(10, 20);
        Dados_Personagem_03._persoKIPlus = 35000 * KiEscolha;
        Dados_Personagem_03._persoKIPlus = Dados_Personagem_03._persoKIPlus * somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_03._persoKIPlus);

        int AtaqueEscolha = UnityEngine.Random.Range(7, 10);
        Dados_Personagem_03._persoAtaquePlus = 25000 * AtaqueEscolha;
        Dados_Personagem_03._persoAtaquePlus = Dados_Personagem_03._persoAtaquePlus * somarLevel;
        decimal AtaqueTotal = Dados_Personagem_03._persoAtaque + Dados_Personagem_03._persoAtaquePlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_03._persoAtaquePlus);

        int DefesaEscolha = UnityEngine.Random.Range(7, 10);
        Dados_Personagem_03._persoDefesaPlus = 24000 * DefesaEscolha;
        Dados_Personagem_03._persoDefesaPlus = Dados_Personagem_03._persoDefesaPlus * somarLevel;
        decimal DefesaTotal = Dados_Personagem_03._persoDefesa + Dados_Personagem_03._persoDefesaPlus;


        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_03._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_03._persoDefesaPlus);



        decimal poderLutaPlus = 0;
        poderLutaPlus = (HPTotal / 5) + DefesaTotal + AtaqueTotal;
        poderLutaPlus = Math.Truncate(poderLutaPlus);
        Dados_Personagem_03._persoPoderLutaPlus = poderLutaPlus;

        valorAumentaSkill = UnityEngine.Random.Range(15, 25);

    }

    /// <summary>
    /// Reloads the zenis, ZSilver and ZGold balances of account Dados._id from the CONTA table into
    /// the Dados statics. If no row matches, the loop never runs and the cached values stay as they
    /// were.
    /// </summary>
    public void atualizarDinheiro()
    {
        IDbCommand dbcmd3 = dbconn.CreateCommand();
        string sqlQuery3 = "SELECT * FROM CONTA WHERE Conta_Cod = :conta";
        dbcmd3.CommandText = sqlQuery3;
        AdicionarParametroTexto(dbcmd3, ":conta", Dados._id);
        IDataReader reader3 = dbcmd3.ExecuteReader();

        while (reader3.Read())
        {
            Dados._zenis = (int)reader3["Conta_Zenis"];
            Dados._ZSilver = (int)reader3["Conta_ZSilver"];
            Dados._ZGold = (int)reader3["Conta_ZGold"];
        }
        // Closing the reader frees the connection for the next command, which SQLite needs before
        // another statement runs on it.
        reader3.Close();
        reader3 = null;

    }
    /// <summary>
    /// Subtracts the tier 1 cost of 10 from item code 0 for the current account. The SQL has no
    /// lower bound; the only guard shown is escolha, which enables the button only when item01 is
    /// at least 10.
    /// </summary>
    public void diminuiItem01()
    {
    int valor = 10;
    int idItem = 0;

    IDbCommand dbcmd4 = dbconn.CreateCommand();
    dbcmd4.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + valor + " where Conta_Cod = :conta AND Itens_Cod = '" + idItem + "'";
    AdicionarParametroTexto(dbcmd4, ":conta", Dados._id);
    dbcmd4.ExecuteNonQuery();

    }
    /// <summary>
    /// Subtracts the tier 2 cost of 20 from item code 1, matching the item02 check in escolha.
    /// </summary>
    public void diminuiItem02()
    {
    int valor = 20;
    int idItem = 1;

    IDbCommand dbcmd4 = dbconn.CreateCommand();
    dbcmd4.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + valor + " where Conta_Cod = :conta AND Itens_Cod = '" + idItem + "'";
    AdicionarParametroTexto(dbcmd4, ":conta", Dados._id);
    dbcmd4.ExecuteNonQuery();

    }
    /// <summary>
    /// Subtracts the tier 3 cost of 30 from item code 2, matching the item03 check in escolha.
    /// </summary>
    public void diminuiItem03()
    {
    int valor = 30;
    int idItem = 2;

    IDbCommand dbcmd4 = dbconn.CreateCommand();
    dbcmd4.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + valor + " where Conta_Cod = :conta AND Itens_Cod = '" + idItem + "'";
    AdicionarParametroTexto(dbcmd4, ":conta", Dados._id);
        dbcmd4.ExecuteNonQuery();

    }
    /// <summary>
    /// Subtracts the tier 4 cost of 50 from item code 3, matching the item04 check in escolha.
    /// </summary>
    public void diminuiItem04()
    {
    int valor = 50;
    int idItem = 3;

    IDbCommand dbcmd4 = dbconn.CreateCommand();
    dbcmd4.CommandText = "update Meus_Itens set ItensMeu_Qtde =  ItensMeu_Qtde - " + valor + " where Conta_Cod = :conta AND Itens_Cod = '" + idItem + "'";
    AdicionarParametroTexto(dbcmd4, ":conta", Dados._id);
        dbcmd4.ExecuteNonQuery();

    }

    /// <summary>
    /// Subtracts 350 ZGold in the database, the same amount chamarTerminoNaoAcabou checks against;
    /// the cached balance only changes when atualizarDinheiro runs afterwards.
    /// </summary>
    public void diminuiZGold()
    {
        int valor = 350;

        IDbCommand dbcmd4 = dbconn.CreateCommand();
        dbcmd4.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + valor + " where Conta_Cod = :conta";
        AdicionarParametroTexto(dbcmd4, ":conta", Dados._id);
        Debug.Log("Atualizar meu ZGold: -" + valor);
        dbcmd4.ExecuteNonQuery();

    }

    /// <summary>
    /// Applies the rolled gains to the character row. Attack, defense, KI, HP, extra points and
    /// points are added; fight power is set absolutely; FormaEspecial goes back to 0; level grows
    /// by four times the points (2,000 points add 8,000). Both training dates are set 24 days in
    /// the past. On success it counts completed trainings in PlayerPrefs. Any exception sets
    /// atualizado to false and puts the exception text in the conclusion panel.
    /// </summary>
    public void atualizarStatus()
    {


        try
        {
            string agora= string.Empty;

            try
            {
                DateTime time = GetNetworkTime();
                agora = time.ToString();
            }
            catch (System.Exception ex)
            {
                Debug.Log(ex);
            }

            // Both stored dates become this moment minus 24 days, so the row's training end always
            // lies in the past after a payout.
            DateTime dataFutura = System.Convert.ToDateTime(agora).AddDays(-24);
            Debug.Log(agora.ToString());
            // The gains are inserted into the SQL text, while the dates and the row key go in as
            // parameters.
            var strsql = "update Personagem_equipeluta3 set EquipeLuta_ataque = EquipeLuta_ataque + " + Dados_Personagem_03._persoAtaquePlus + ", EquipeLuta_defesa = EquipeLuta_defesa + " + Dados_Personagem_03._persoDefesaPlus + ", EquipeLuta_ki = EquipeLuta_ki + " + Dados_Personagem_03._persoKIPlus + ", EquipeLuta_hp = EquipeLuta_hp + " + Dados_Personagem_03._persoHPPlus + ", EquipeLuta_FormaEspecial = 0 , EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + valorAumentaSkill + ", EquipeLuta_poder_luta = " + Dados_Personagem_03._persoPoderLutaPlus + ", EquipeLuta_pontos = EquipeLuta_pontos + " + Dados_Personagem_03._persoPontosPlus + ", EquipeLuta_level = EquipeLuta_level + " + (Dados_Personagem_03._persoPontosPlus * 4) + ", EquipeLuta_DataTreinoInicio = :dataInicio, EquipeLuta_DataTreinoFinal = :dataFinal where EquipeLuta_cod = :cod";
            IDbCommand dbcmd = dbconn.CreateCommand();
            dbcmd.CommandText = strsql;
            AdicionarParametroTexto(dbcmd, ":dataInicio", dataFutura);
            AdicionarParametroTexto(dbcmd, ":dataFinal", dataFutura);
            AdicionarParametroTexto(dbcmd, ":cod", Dados_Personagem_03._Perso_Cod);
            dbcmd.ExecuteNonQuery();

            atualizado = true;
            // The counter persists across sessions; a missing key reads as 0, so the first
            // completion stores 1.
            int qtdeOffline= PlayerPrefs.GetInt("qtdeOffline");
            qtdeOffline++;
            PlayerPrefs.SetInt("qtdeOffline", qtdeOffline);

            // Once the count reaches 10, progress is reported on every later completion too, and
            // only while the platform user is signed in; the callback ignores the result.
            if (qtdeOffline >= 10 && Social.localUser.authenticated )
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, (bool sucesso) => {
                });
            }
        }
        catch (System.Exception ex)
        {

            atualizado = false;
            Debug.Log(ex);

            //Atualiza o Texto do Panel
            Text PainelConclusao = GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>();
            PainelConclusao.text = ex.ToString();
            

        }
    }

    /// <summary>
    /// Turns the character into the transformation stored in _trasformacaoNormal. It records the
    /// new code in Dados._perso3, reads its name from Dragon_List, then adds the current gains,
    /// sets the name, resets level to 1, adds somarLevel to resets, switches Dragon_Cod and sets
    /// fight power. It relies on a roller having run first. The name lookup sits outside the try,
    /// so its errors reach the caller.
    /// </summary>
    public void atualizarStatusTransformado()
    {
        Dados._perso3 = Dados_Personagem_03._trasformacaoNormal;

        IDbCommand dbcmd = dbconn.CreateCommand();
        string sqlQuery = "SELECT * from Dragon_List WHERE Dragon_Cod =" + Dados_Personagem_03._trasformacaoNormal;
        dbcmd.CommandText = sqlQuery;
        IDataReader reader = dbcmd.ExecuteReader();



        // If no Dragon_List row matches, nomePerso keeps whatever value the static last held, and
        // that name is written below.
        while (reader.Read())
        {
            nomePerso = (string)reader["Dragon_nome"];
        }
        reader.Close();
        reader = null;
        Debug.Log("Nome do personagem: " + nomePerso);





        try
        {
            var level = 1;
            var strsql = "update Personagem_equipeluta3 set EquipeLuta_ataque = EquipeLuta_ataque + " + Dados_Personagem_03._persoAtaquePlus + ", EquipeLuta_nome = :nome, EquipeLuta_defesa = EquipeLuta_defesa + " + Dados_Personagem_03._persoDefesaPlus + ", EquipeLuta_ki = EquipeLuta_ki + " + Dados_Personagem_03._persoKIPlus + ", EquipeLuta_hp = EquipeLuta_hp + " + Dados_Personagem_03._persoHPPlus + ", EquipeLuta_level = " + level + ", EquipeLuta_resets = EquipeLuta_resets + " + somarLevel + ", Dragon_Cod = " + Dados_Personagem_03._trasformacaoNormal + ", EquipeLuta_poder_luta = " + Dados_Personagem_03._persoPoderLutaPlus + " where EquipeLuta_cod = :cod";
            IDbCommand dbcmd2 = dbconn.CreateCommand();
            dbcmd2.CommandText = strsql;
            AdicionarParametroTexto(dbcmd2, ":nome", nomePerso);
            AdicionarParametroTexto(dbcmd2, ":cod", Dados_Personagem_03._Perso_Cod);
            dbcmd2.ExecuteNonQuery();

            atualizado = true;
        }
        catch (System.Exception ex)
        {

            atualizado = false;
            //Atualiza o Texto do Panel
            Text PainelConclusao = GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>();
            PainelConclusao.text = ex.ToString();

        }
    }

    /// <summary>
    /// Disposes the current connection and opens a new one through ConectarAoServer, so dbconn is
    /// never left closed after a completed action.
    /// </summary>
    void SairDoServer()
    {
       
        dbconn.Dispose();
        dbconn.Close();
        
        ConectarAoServer();
        
        Debug.Log("ConexãoFechada");

    }

    /// <summary>
    /// Releases the connection when the component is destroyed; the null check covers a destroy
    /// before Awake opened it.
    /// </summary>
    void OnDestroy()
    {
        if (dbconn != null)
        {
            dbconn.Close();
            dbconn.Dispose();
        }
    }

    /// <summary>
    /// Queries an NTP server and returns its transmit time in local time. A 48-byte client request
    /// goes out over UDP port 123, and the reply overwrites the same buffer. DNS resolution and the
    /// receive both block the caller. If no IPv4 address resolves, Array.Find yields null and the
    /// endpoint constructor throws. A reply slower than one second makes Receive throw, so callers
    /// must expect exceptions.
    /// </summary>
    public static DateTime GetNetworkTime()
    {

        // The host name comes from Dados.servidorHora, given the public pool.ntp.org name.
        string ntpServer = Dados.servidorHora("pool.ntp.org");

        // NTP message size
        var ntpData = new byte[48];



        //Setting the Leap Indicator, Version Number and Mode values
        ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)



        // Resolves every address of the host; only the first IPv4 entry is used below.
        var addresses = Dns.GetHostEntry(ntpServer).AddressList;



        //connect to the server (UDP port 123)
        var ipEndPoint = new IPEndPoint(Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork), 123);
        // IPv4 UDP socket, matching the IPv4 address chosen for the endpoint.
        var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        //Stops code hang if NTP is blocked
        socket.ReceiveTimeout = 1000;
        // Connecting a UDP socket only fixes the default peer for Send and Receive; no handshake
        // takes place.
        socket.Connect(ipEndPoint);
        socket.Send(ntpData);
        socket.Receive(ntpData);
        socket.Close();



        //Offset to get to the "Transmit Timestamp" field (time at which the reply 
        //departed the server for the client, in 64-bit timestamp format."
        const byte serverReplyTime = 40;



        //Get the seconds part
        ulong intPart = (ulong)ntpData[serverReplyTime + 0] << 24
                        | (ulong)ntpData[serverReplyTime + 1] << 16 |
                        (ulong)ntpData[serverReplyTime + 2] << 8 | ntpData[serverReplyTime + 3];



        //Get the seconds fraction
        ulong fractPart = (ulong)ntpData[serverReplyTime + 4] << 24 |
                          (ulong)ntpData[serverReplyTime + 5] << 16 |
                          (ulong)ntpData[serverReplyTime + 6] << 8 | ntpData[serverReplyTime + 7];



        // Bytes 40 to 43 are read big-endian as whole seconds since 1900, and bytes 44 to 47 as a
        // fraction of 2^32. Milliseconds = seconds × 1000 + fraction × 1000 / 2^32; for example a
        // fraction of 0x40000000 adds 250 ms.
        var milliseconds = intPart * 1000 + (fractPart * 1000) / 0x100000000L;



        //**UTC** time
        var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);



        // The UTC time built from the 1900 epoch is converted to the device's time zone, and
        // callers store this local value.
        return networkDateTime.ToLocalTime();



    }



    /// <summary>
    /// Reverses the byte order of the low 32 bits, so 0x11223344 becomes 0x44332211; bits above the
    /// low 32 are dropped.
    /// </summary>
    static uint SwapEndianness(ulong x)
    {
        return (uint)(((x & 0x000000ff) << 24) +
                       ((x & 0x0000ff00) << 8) +
                       ((x & 0x00ff0000) >> 8) +
                       ((x & 0xff000000) >> 24));
    }

}
