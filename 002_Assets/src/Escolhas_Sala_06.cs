/*
 * Runs a character training screen backed by a local SQLite database. A dropdown picks one of four
 * training tiers, and the screen checks item stocks and whether a training is already running.
 * Starting a training writes start and end times taken from a network clock, consumes items and
 * starts a countdown on GeraPersonagemSala_06. Finishing, either after the countdown or early by
 * paying 350 ZGold, rolls random stat gains, shows them in the "Resultado" panel and adds them to
 * the character row. Awake opens the connection and SairDoServer closes it after each action; the
 * finish handlers reopen it when it isn't open. State is shared through static fields here and on
 * Dados_Personagem_06, Dados and Qtde_Itens_Sala.
 */
using UnityEngine;
using System;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine.UI;
using System.IO;
using UnityEngine.Networking;
using System.Net;
using System.Net.Sockets;
using UnityEngine.SocialPlatforms;

public class Escolhas_Sala_06 : MonoBehaviour
{
    /// <summary>
    /// Filled by GenerateConnectionString as "URI=file:" plus the database path under the
    /// persistent data folder; ConectarAoServer reads it when it builds a connection.
    /// </summary>
    string _stringDeConexao = string.Empty;
    private string _linhaDeConexao;
    /// <summary>
    /// Single connection used by every query method here. SairDoServer disposes it without clearing
    /// the field, so a later query first needs ConectarAoServer to replace it.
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
    /// Tier picked in the dropdown: 0 for none, 1 to 4 for the four trainings. escolha sets it and
    /// selecaoEscolhas reads it to decide what to start.
    /// </summary>
    public static int numero;
    /// <summary>
    /// Set to true after the last character update succeeded and false after it threw, so other
    /// code can tell whether the write went through.
    /// </summary>
    public static bool atualizado;

    public GameObject painelErro;
    public Text textoErro;

    /// <summary>
    /// Name read from Dragon_List in atualizarStatusTransformado and then bound as the new
    /// EquipeLuta_nome; it keeps its previous value when no row matches.
    /// </summary>
    public static string nomePerso;

    public GameObject ladoPersonagem;

    /// <summary>
    /// Captured once in Start and used as the base position for the effect that selecaoEscolhas
    /// spawns.
    /// </summary>
    public static Vector3 posicaoInicial;

    public GameObject GameController;

    public GameObject falaEncerrar;
    /// <summary>
    /// Rolled by each treino* reward method and added to EquipeLuta_PontosAdicionais by
    /// atualizarStatus, so a reward method must run before that update.
    /// </summary>
    public static int valorAumentaSkill;

    public AudioSource Conclusao;

    /// <summary>
    /// Runs before Start. GenerateConnectionString is called here and again inside
    /// ConectarAoServer; the second call finds the file already copied and only rebuilds the
    /// string.
    /// </summary>
    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        Conclusao = GetComponent<AudioSource>();
        painelErro.SetActive(false);
        // GameObject.Find only returns active objects, so the "Resultado" and "NaoFinaliza" roots
        // stay active and only their first child is switched on and off throughout this class.
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// Builds a fresh SqliteConnection from the current string and opens it, replacing whatever
    /// dbconn held before.
    /// </summary>
    private void ConectarAoServer()
    {

        GenerateConnectionString("dbworldNovo.db");
        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();
    }

    /// <summary>
    /// Copies the database out of the app package into persistent storage when the copy is missing
    /// or zero bytes long, then points the connection string at the copy. On a first launch the
    /// file is absent, so the bytes are read and written; on later launches only the string is
    /// rebuilt.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {

            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // Spins on the main thread until the read completes, so the bytes are complete before
            // WriteAllBytes runs.
            while (!loadDB.isDone) { }

            File.WriteAllBytes(filepath, loadDB.bytes);

        }
        string dbUri = filepath;
        _stringDeConexao = "URI=file:" + dbUri;
    }

    /// <summary>
    /// Creates a named parameter on the command and attaches it. Callers pass account and character
    /// codes already converted to strings.
    /// </summary>
    private static void AdicionarParametro(IDbCommand comando, string nome, object valor)
    {
        IDbDataParameter parametro = comando.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = valor;
        comando.Parameters.Add(parametro);
    }

    void Start()
    {
        // Start runs after every Awake, so the character's position is read once the scene objects
        // exist.
        posicaoInicial = ladoPersonagem.transform.position;
    }

    /// <summary>
    /// Dropdown handler. It clears the error panel, then for the selected value sets the labels,
    /// the description sprite and numero. It turns the Treino button on only when no training is
    /// running (_treinoOffLine &lt;= 0) and the matching cached item count meets the cost: value 1
    /// needs item01 &gt;= 10, 2 needs item02 &gt;= 20, 3 needs item03 &gt;= 30 and 4 needs item04
    /// &gt;= 50. Example: value 2 with item02 = 15 and no running training leaves the button off
    /// and shows the 20-item message.
    /// </summary>
    public void escolha()
    {

        painelErro.SetActive(false);
        textoErro.text = string.Empty;

        // This check is a separate if; the else-if chain starts at value 1, so value 0 also
        // reaches the empty final else, which does nothing.
        if (escolhas.value.Equals(0)) //NENHUM
        {
            print("Nenhum");

            tipoTreino.text = (string.Empty);
            formaTreino.text = (string.Empty);

            imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
            tipo.GetComponent<Image>().sprite = imagem1;

            numero = 0;
            GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(false);
            // Turning the Button component off stops it from reacting to clicks while it stays
            // visible.
            Treino.enabled = false;

            painelErro.SetActive(false);
            textoErro.text = string.Empty;
        }

        if (escolhas.value.Equals(1)) //FACIL
        {
            print("Fácil");

            tipoTreino.text = "Treino de 1 Hora Selecionado";
            formaTreino.text = "Custo de Treino:";

            //Imagem
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_008");
            tipo.GetComponent<Image>().sprite = imagem1;

            numero = 1;
            print(numero);

            if (Dados_Personagem_06._treinoOffLine <= 0 && Qtde_Itens_Sala.item01 >= 10) //Significa que posso treinar
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 10 Pedaços de Carne";
                // When a training is already running, the missing-items message is hidden again
                // and the button stays off, so the message only shows when items are the actual
                // block.
                if (Dados_Personagem_06._treinoOffLine > 0)
                {
                    Treino.enabled = false;
                    painelErro.SetActive(false);
                    textoErro.text = string.Empty;
                }
            }
        }
        else if (escolhas.value.Equals(2)) //NORMAL
        {
            print("Normal");

            //Descrições do Treino
            tipoTreino.text = "Treino de 3 Horas Selecionado";
            formaTreino.text = "Custo de Treino:";
            //Descrições do Treino

            imagem1 = Resources.Load<Sprite>("Mapa/Descr_009");
            tipo.GetComponent<Image>().sprite = imagem1;

            numero = 2;

            if (Dados_Personagem_06._treinoOffLine <= 0 && Qtde_Itens_Sala.item02 >= 20) //Significa que posso treinar
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 20 Porcos Assados";
                if (Dados_Personagem_06._treinoOffLine > 0)
                {
                    Treino.enabled = false;
                    painelErro.SetActive(false);
                    textoErro.text = string.Empty;
                }
            }
        }
        else if (escolhas.value.Equals(3)) //HARD
        {
            print("Dificil");

            //Descrições do Treino
            tipoTreino.text = "Treino de 7 Horas Selecionado";
            formaTreino.text = "Custo de Treino:";
            //Descrições do Treino

            imagem1 = Resources.Load<Sprite>("Mapa/Descr_010");
            tipo.GetComponent<Image>().sprite = imagem1;
            numero = 3;

            if (Dados_Personagem_06._treinoOffLine <= 0 && Qtde_Itens_Sala.item03 >= 30) //Significa que posso treinar
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 30 Dinossauros Assados";
                if (Dados_Personagem_06._treinoOffLine > 0)
                {
                    Treino.enabled = false;
                    painelErro.SetActive(false);
                    textoErro.text = string.Empty;
                }
            }
        }
        else if (escolhas.value.Equals(4)) //INSANO
        {
            print("Insano");

            //Descrições do Treino
            tipoTreino.text = "Treino de 1 Dia Selecionado";
            formaTreino.text = "Custo de Treino:";
            //Descrições do Treino

            imagem1 = Resources.Load<Sprite>("Mapa/Descr_011");
            tipo.GetComponent<Image>().sprite = imagem1;
            numero = 4;

            if (Dados_Personagem_06._treinoOffLine <= 0 && Qtde_Itens_Sala.item04 >= 50) //Significa que posso treinar
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 50 Potes de Comida";
                if (Dados_Personagem_06._treinoOffLine > 0)
                {
                    Treino.enabled = false;
                    painelErro.SetActive(false);
                    textoErro.text = string.Empty;
                }
            }
        }
        else //Erro
        {

        }

    }

    /// <summary>
    /// Destroys one object found by the "Skill" tag.
    /// </summary>
    public void cancelaki()
    {
        Destroy(GameObject.FindWithTag("Skill"));
    }

    /// <summary>
    /// Train button handler. It starts the tier held in numero: it spawns the effect, writes the
    /// training times, consumes the items, disables the button, plays the sound, records the tier
    /// in _treinoOffLine, starts the countdown, closes the connection and locks the dropdown. The
    /// database calls come before SairDoServer because they need the open connection. Any exception
    /// is logged and stops the remaining steps.
    /// </summary>
    public void selecaoEscolhas()
    {
        try
        {
            // The returned time is discarded. If the clock can't be reached, this throws straight
            // into the catch before any effect, item or database change happens.
            GetNetworkTime();

            if (numero >= 1)
            {
                painelErro.SetActive(false);
                textoErro.text = string.Empty;

                print(numero);
                //Criar efeito kalalá - Broly
                GameObject broly = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                // The effect is parented under "Personagem_Aqui" and its scale is reset to 1 after
                // parenting, then it is placed from the stored start position.
                broly.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
                broly.transform.localScale = new Vector3(1, 1, 1);
                broly.transform.position = posicaoInicial;
                broly.transform.position += new Vector3(0, 25, 0); //Altura do PC ATÉ O NPC 
            }

            if (numero == 1)
            {
                print("Treino 2x");

                // treino01Hora also calls chamarCronometro when its update succeeds. The call
                // further down runs again after _treinoOffLine has been set.
                treino01Hora();
                diminuiItem01();

                Treino.enabled = false;

                Conclusao = GetComponent<AudioSource>();
                Conclusao.Play();

                // The running tier is stored here; escolha reads it to block a new training and
                // chamarTermino reads it to pick the reward.
                Dados_Personagem_06._treinoOffLine = 1;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_06>().chamarCronometro();

                SairDoServer();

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

                Dados_Personagem_06._treinoOffLine = 2;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_06>().chamarCronometro();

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

                Dados_Personagem_06._treinoOffLine = 3;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_06>().chamarCronometro();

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

                Dados_Personagem_06._treinoOffLine = 4;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_06>().chamarCronometro();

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
    /// Finish button handler. It reopens the connection if needed and handles only the tier stored
    /// in _treinoOffLine. When GeraPersonagemSala_06.tempo has reached zero, it rolls the reward,
    /// writes it and closes the connection. Otherwise it shows the "NaoFinaliza" panel, which
    /// offers the paid early finish. For 0 or any value outside 1 to 4, only the log line runs.
    /// </summary>
    public void chamarTermino()
    {
        if (dbconn == null || dbconn.State != ConnectionState.Open) ConectarAoServer();
        Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_06._treinoOffLine);

        if (Dados_Personagem_06._treinoOffLine == 1)
        {
            if (GeraPersonagemSala_06.tempo <= 0)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                print("Treino 1 Hora");

                treinoFacil();
                // atualizarStatus writes the *Plus values that treinoFacil has just set, so the
                // reward roll must come first.
                atualizarStatus();

                Treino.enabled = false;
                SairDoServer();

            }
            else
            {
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
            }
        }

        if (Dados_Personagem_06._treinoOffLine == 2)
        {
            if (GeraPersonagemSala_06.tempo <= 0)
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

        if (Dados_Personagem_06._treinoOffLine == 3)
        {
            if (GeraPersonagemSala_06.tempo <= 0)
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

        if (Dados_Personagem_06._treinoOffLine == 4)
        {
            if (GeraPersonagemSala_06.tempo <= 0)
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
    /// Early finish paid with gold. The check uses the cached Dados._ZGold, so the balance must be
    /// current. With at least 350, it deducts 350 in the database, reloads the balances and then
    /// applies the stored tier's reward exactly as chamarTermino does. Example: a cached 400 leads
    /// to a database deduction and a reload that shows 50, if the cache matched the row. With less
    /// than 350, only the panel is hidden.
    /// </summary>
    public void chamarTerminoNaoAcabou()
    {
        if (dbconn == null || dbconn.State != ConnectionState.Open) ConectarAoServer();
        Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_06._treinoOffLine);

        if (Dados._ZGold >= 350)
        {
            Debug.Log("Entrou: ");

            if (Dados_Personagem_06._treinoOffLine == 1)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                // The deduction runs before atualizarDinheiro so the reloaded balances already
                // include it.
                diminuiZGold();
                atualizarDinheiro();
                print("Treino 1 Hora");

                treinoFacil();
                atualizarStatus();

                Treino.enabled = false;
                SairDoServer();
            }

            if (Dados_Personagem_06._treinoOffLine == 2)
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

            if (Dados_Personagem_06._treinoOffLine == 3)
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

            if (Dados_Personagem_06._treinoOffLine == 4)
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
    /// Takes the network time, adds one hour and writes the start, end and FormaEspecial = 1 to the
    /// character row, then starts the countdown. The dates are concatenated using DateTime's
    /// current-culture text, so code that reads these columns has to parse that same format.
    /// </summary>
    public void treino01Hora()
    {
        //Pegar data atual
        string dateDB = string.Empty;
        try
        {
            dateDB = GetNetworkTime().ToString();
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
        // A failed clock read is only logged, and this conversion then runs on whatever text
        // dateDB holds.
        DateTime agora = System.Convert.ToDateTime(dateDB);
        
        //Criar data para o futuro +1Hora
        DateTime horaFutura = agora.AddHours(1);

        //Subtrair datas e jogar o resultado em minutos, horas ou segundos
        TimeSpan result = System.Convert.ToDateTime(horaFutura) - agora; //Entre que datas para ser verificado
        // The span between the two dates is always exactly the added hour, 60 minutes here, and is
        // used only for the log.
        Debug.Log("data futura " + agora);
        Debug.Log("data futura " + horaFutura);
        Debug.Log("Total de Minutos " + (int)result.TotalMinutes);


        //ATUALIZAR MEU CADASTRO

        try
        {
            IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
            // FormaEspecial holds the tier number while the training runs; atualizarStatus sets it
            // back to 0 on completion.
            cmnd_ATUAL.CommandText =
                "update Personagem_equipeluta6 set EquipeLuta_DataTreinoInicio = '" + agora + "', EquipeLuta_DataTreinoFinal = '" + horaFutura + "', EquipeLuta_FormaEspecial = " + 1 + " where EquipeLuta_cod = @codPerso";
            // Only the character code is bound as a parameter; the dates and tier are part of the
            // SQL text.
            AdicionarParametro(cmnd_ATUAL, "@codPerso", Convert.ToString(Dados_Personagem_06._Perso_Cod));


            cmnd_ATUAL.ExecuteNonQuery();
            atualizado = true;

            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_06>().chamarCronometro();

        }
        catch (Exception e)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + e);

            // On failure the error text goes into child 6 of the panel tagged
            // "Painel_Conclusao_Treino", which must be active for the tag lookup to find it.
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
    }

    /// <summary>
    /// Same flow as treino01Hora with a three-hour end time and FormaEspecial = 2, so the logged
    /// span is 180 minutes.
    /// </summary>
    public void treino03Horas()
    {
        //Pegar data atual
        string dateDB = string.Empty;
        try
        {
            dateDB = GetNetworkTime().ToString();
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
        DateTime agora = System.Convert.ToDateTime(dateDB);

        //Criar data para o futuro +3Horas
        DateTime horaFutura = agora.AddHours(3);

        //Subtrair datas e jogar o resultado em minutos, horas ou segundos
        TimeSpan result = System.Convert.ToDateTime(horaFutura) - agora; //Entre que datas para ser verificado
        Debug.Log("data futura " + agora);
        Debug.Log("data futura " + horaFutura);
        Debug.Log("Total de Minutos " + (int)result.TotalMinutes);


        //ATUALIZAR MEU CADASTRO

        try
        {
            IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
            cmnd_ATUAL.CommandText =
                "update Personagem_equipeluta6 set EquipeLuta_DataTreinoInicio = '" + agora + "', EquipeLuta_DataTreinoFinal = '" + horaFutura + "', EquipeLuta_FormaEspecial = " + 2 + " where EquipeLuta_cod = @codPerso";
            AdicionarParametro(cmnd_ATUAL, "@codPerso", Convert.ToString(Dados_Personagem_06._Perso_Cod));


            cmnd_ATUAL.ExecuteNonQuery();
            atualizado = true;

            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_06>().chamarCronometro();

        }
        catch (Exception e)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + e);

            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
    }


    /// <summary>
    /// Same flow as treino01Hora with a seven-hour end time and FormaEspecial = 3, so the logged
    /// span is 420 minutes.
    /// </summary>
    public void treino07Horas()
    {
        //Pegar data atual
        string dateDB = string.Empty;
        try
        {
            dateDB = GetNetworkTime().ToString();
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
        DateTime agora = System.Convert.ToDateTime(dateDB);

        //Criar data para o futuro +7Hora
        DateTime horaFutura = agora.AddHours(7);

        //Subtrair datas e jogar o resultado em minutos, horas ou segundos
        TimeSpan result = System.Convert.ToDateTime(horaFutura) - agora; //Entre que datas para ser verificado
        Debug.Log("data futura " + agora);
        Debug.Log("data futura " + horaFutura);
        Debug.Log("Total de Minutos " + (int)result.TotalMinutes);


        //ATUALIZAR MEU CADASTRO

        try
        {
            IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
            cmnd_ATUAL.CommandText =
                "update Personagem_equipeluta6 set EquipeLuta_DataTreinoInicio = '" + agora + "', EquipeLuta_DataTreinoFinal = '" + horaFutura + "', EquipeLuta_FormaEspecial = " + 3 + " where EquipeLuta_cod = @codPerso";
            AdicionarParametro(cmnd_ATUAL, "@codPerso", Convert.ToString(Dados_Personagem_06._Perso_Cod));


            cmnd_ATUAL.ExecuteNonQuery();
            atualizado = true;

            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_06>().chamarCronometro();
        }
        catch (Exception e)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + e);

            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
    }

    /// <summary>
    /// Same flow as treino01Hora with a 24-hour end time and FormaEspecial = 4, so the logged span
    /// is 1440 minutes.
    /// </summary>
    public void treino24Horas()
    {
        //Pegar data atual
        string dateDB = string.Empty;
        try
        {
            dateDB = GetNetworkTime().ToString();
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
        DateTime agora = System.Convert.ToDateTime(dateDB);

        //Criar data para o futuro +24Hora
        DateTime horaFutura = agora.AddHours(24);

        //Subtrair datas e jogar o resultado em minutos, horas ou segundos
        TimeSpan result = System.Convert.ToDateTime(horaFutura) - agora; //Entre que datas para ser verificado
        Debug.Log("data futura " + agora);
        Debug.Log("data futura " + horaFutura);
        Debug.Log("Total de Minutos " + (int)result.TotalMinutes);


        //ATUALIZAR MEU CADASTRO

        try
        {
            IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
            cmnd_ATUAL.CommandText =
                "update Personagem_equipeluta6 set EquipeLuta_DataTreinoInicio = '" + agora + "', EquipeLuta_DataTreinoFinal = '" + horaFutura + "', EquipeLuta_FormaEspecial = " + 4 + " where EquipeLuta_cod = @codPerso";
            AdicionarParametro(cmnd_ATUAL, "@codPerso", Convert.ToString(Dados_Personagem_06._Perso_Cod));


            cmnd_ATUAL.ExecuteNonQuery();
            atualizado = true;

            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_06>().chamarCronometro();
        }
        catch (Exception e)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + e);

            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
    }

    /// <summary>
    /// Multiplier for the current reward roll: 1, 2, 4 or 5 depending on tier.
    /// atualizarStatusTransformado also adds it to EquipeLuta_resets.
    /// </summary>
    public static int somarLevel = 0; //Muda conforme o treino

    /// <summary>
    /// Rolls the tier-1 reward. Integer Random.Range excludes its upper bound, so Range(3, 8)
    /// yields 3 to 7. Each gain is written to a static on Dados_Personagem_06 and shown, formatted
    /// with thousands separators, under children 1 to 4 of the result panel.
    /// </summary>
    public void treinoFacil()
    {
        //treinoHora
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 1;

        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);

        // Points gained lie between 1000 and 2999.
        Dados_Personagem_06._persoPontosPlus = UnityEngine.Random.Range(1000, 3000);

        int num2 = UnityEngine.Random.Range(3, 8);
        // HP gain is 3 to 7 times 2500, so 7500 to 17500 after the x1 multiplier.
        Dados_Personagem_06._persoHPPlus = (num2 * 2500);
        Dados_Personagem_06._persoHPPlus = Dados_Personagem_06._persoHPPlus * somarLevel;
        // The new HP total, not the gain, feeds the combat-power formula below.
        decimal hp = Dados_Personagem_06._persoHP + Dados_Personagem_06._persoHPPlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_06._persoHPPlus);

        int num3 = UnityEngine.Random.Range(3, 8);
        // KI gain is 3 to 7 times 1550 and does not enter combat power.
        Dados_Personagem_06._persoKIPlus = (num3 * 1550);
        Dados_Personagem_06._persoKIPlus = Dados_Personagem_06._persoKIPlus * somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_06._persoKIPlus);

        int num4 = UnityEngine.Random.Range(2, 5);
        // Attack gain is 2 to 4 times 1550, so 3100 to 6200.
        Dados_Personagem_06._persoAtaquePlus = (num4 * 1550);
        Dados_Personagem_06._persoAtaquePlus = Dados_Personagem_06._persoAtaquePlus * somarLevel;
        decimal persoPoderAux = Dados_Personagem_06._persoAtaque + Dados_Personagem_06._persoAtaquePlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_06._persoAtaquePlus);

        int num5 = UnityEngine.Random.Range(2, 5);
        // Defence gain is 2 to 4 times 1300, so 2600 to 5200.
        Dados_Personagem_06._persoDefesaPlus = (num5 * 1300);
        Dados_Personagem_06._persoDefesaPlus = Dados_Personagem_06._persoDefesaPlus * somarLevel;
        decimal persoPoderAux2 = Dados_Personagem_06._persoDefesa + Dados_Personagem_06._persoDefesaPlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_06._persoDefesaPlus);

        decimal num6 = new decimal();

        // Combat power is a fresh total, not an increment: new HP / 5 + new defence + new attack,
        // truncated. Example: HP 100000 + 10000 gives 22000, defence 5000 + 3900 = 8900 and attack
        // 6000 + 4650 = 10650, so the result is 41550. atualizarStatus assigns it with "=".
        num6 = ((hp / 5) + persoPoderAux2 + persoPoderAux);
        num6 = Math.Truncate(num6);
        Dados_Personagem_06._persoPoderLutaPlus = num6;

        // Skill points are 1 or 2.
        valorAumentaSkill = UnityEngine.Random.Range(1, 3);
    }

    /// <summary>
    /// Tier-2 reward with multiplier 2. Points are 4000 to 9999. HP is (5 to 9) times 5500 times 2,
    /// so 55000 to 99000. KI is (5 to 9) times 3550 times 2, attack is (2 to 4) times 2500 times 2
    /// and defence is (2 to 4) times 2550 times 2. Skill points are 2 to 4. Combat power uses the
    /// same total formula as treinoFacil.
    /// </summary>
    public void treinoNormal()
    {
        //treinoNormal
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 2;

        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);

        Dados_Personagem_06._persoPontosPlus = UnityEngine.Random.Range(4000, 10000);

        int num2 = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_06._persoHPPlus = (num2 * 5500);
        Dados_Personagem_06._persoHPPlus = Dados_Personagem_06._persoHPPlus * somarLevel;
        decimal hp = Dados_Personagem_06._persoHP + Dados_Personagem_06._persoHPPlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_06._persoHPPlus);

        int num3 = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_06._persoKIPlus = (num3 * 3550);
        Dados_Personagem_06._persoKIPlus = Dados_Personagem_06._persoKIPlus * somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_06._persoKIPlus);

        int num4 = UnityEngine.Random.Range(2, 5);
        Dados_Personagem_06._persoAtaquePlus = (num4 * 2500);
        Dados_Personagem_06._persoAtaquePlus = Dados_Personagem_06._persoAtaquePlus * somarLevel;
        decimal persoPoderAux = Dados_Personagem_06._persoAtaque + Dados_Personagem_06._persoAtaquePlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_06._persoAtaquePlus);

        int num5 = UnityEngine.Random.Range(2, 5);
        Dados_Personagem_06._persoDefesaPlus = (num5 * 2550);
        Dados_Personagem_06._persoDefesaPlus = Dados_Personagem_06._persoDefesaPlus * somarLevel;
        decimal persoPoderAux2 = Dados_Personagem_06._persoDefesa + Dados_Personagem_06._persoDefesaPlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_06._persoDefesaPlus);

        decimal num6 = new decimal();
        num6 = ((hp / 5) + persoPoderAux2 + persoPoderAux);
        num6 = Math.Truncate(num6);                    
        Dados_Personagem_06._persoPoderLutaPlus = num6;

        valorAumentaSkill = UnityEngine.Random.Range(2, 5);
    }

    /// <summary>
    /// Tier-3 reward with multiplier 4. Points are 8000 to 19999. HP is (5 to 9) times 15500 times
    /// 4, so 310000 to 558000. KI is (5 to 9) times 10050 times 4, attack is 3 or 4 times 8500
    /// times 4 and defence is 3 or 4 times 8050 times 4. Skill points are 4 to 6.
    /// </summary>
    public void treinoDificil()
    {
        //treinoDificil
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 4;

        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);

        Dados_Personagem_06._persoPontosPlus = UnityEngine.Random.Range(8000, 20000);

        int num2 = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_06._persoHPPlus = (num2 * 15500);
        Dados_Personagem_06._persoHPPlus = Dados_Personagem_06._persoHPPlus * somarLevel;
        decimal hp = Dados_Personagem_06._persoHP + Dados_Personagem_06._persoHPPlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_06._persoHPPlus);

        int num3 = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_06._persoKIPlus = (num3 * 10050);
        Dados_Personagem_06._persoKIPlus = Dados_Personagem_06._persoKIPlus * somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_06._persoKIPlus);

        int num4 = UnityEngine.Random.Range(3, 5);
        Dados_Personagem_06._persoAtaquePlus = (num4 * 8500);
        Dados_Personagem_06._persoAtaquePlus = Dados_Personagem_06._persoAtaquePlus * somarLevel;
        decimal persoPoderAux = Dados_Personagem_06._persoAtaque + Dados_Personagem_06._persoAtaquePlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_06._persoAtaquePlus);

        int num5 = UnityEngine.Random.Range(3, 5);
        Dados_Personagem_06._persoDefesaPlus = (num5 * 8050);
        Dados_Personagem_06._persoDefesaPlus = Dados_Personagem_06._persoDefesaPlus * somarLevel;

        decimal persoPoderAux2 = Dados_Personagem_06._persoDefesa + Dados_Personagem_06._persoDefesaPlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_06._persoDefesaPlus);

        decimal num6 = new decimal();
        num6 = ((hp / 5) + persoPoderAux2 + persoPoderAux);
        num6 = Math.Truncate(num6);
        Dados_Personagem_06._persoPoderLutaPlus = num6;

        valorAumentaSkill = UnityEngine.Random.Range(4, 7);
    }

    /// <summary>
    /// Tier-4 reward with multiplier 5. Points are 100000 to 499999. HP is (10 to 19) times 50000
    /// times 5, so 2500000 to 4750000. KI is (10 to 19) times 35000 times 5, and attack and defence
    /// are (7 to 9) times 25000 and 24000 times 5. Skill points are 15 to 24.
    /// </summary>
    public void treinoInsano()
    {
        //treinoInsano
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

        somarLevel = 5;

        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);

        Dados_Personagem_06._persoPontosPlus = UnityEngine.Random.Range(100000, 500000);

        int num2 = UnityEngine.Random.Range(10, 20);
        Dados_Personagem_06._persoHPPlus = (num2 * 50000);
        Dados_Personagem_06._persoHPPlus = Dados_Personagem_06._persoHPPlus * somarLevel;
        decimal hp = Dados_Personagem_06._persoHP + Dados_Personagem_06._persoHPPlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoHPPlus) + " +";
        print("HP AUMENTOU: " + Dados_Personagem_06._persoHPPlus);

        int num3 = UnityEngine.Random.Range(10, 20);
        Dados_Personagem_06._persoKIPlus = (num3 * 35000);
        Dados_Personagem_06._persoKIPlus = Dados_Personagem_06._persoKIPlus * somarLevel;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoKIPlus) + " +";
        print("KI AUMENTOU: " + Dados_Personagem_06._persoKIPlus);

        int num4 = UnityEngine.Random.Range(7, 10);
        Dados_Personagem_06._persoAtaquePlus = (num4 * 25000);
        Dados_Personagem_06._persoAtaquePlus = Dados_Personagem_06._persoAtaquePlus * somarLevel;

        decimal persoPoderAux = Dados_Personagem_06._persoAtaque + Dados_Personagem_06._persoAtaquePlus;

        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoAtaquePlus) + " +";
        print("ATAQUE AUMENTOU: " + Dados_Personagem_06._persoAtaquePlus);

        int num5 = UnityEngine.Random.Range(7, 10);
        Dados_Personagem_06._persoDefesaPlus = (num5 * 24000);
        Dados_Personagem_06._persoDefesaPlus = Dados_Personagem_06._persoDefesaPlus * somarLevel;

        decimal persoPoderAux2 = Dados_Personagem_06._persoDefesa + Dados_Personagem_06._persoDefesaPlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_06._persoDefesaPlus) + " +";
        print("DEFESA AUMENTOU: " + Dados_Personagem_06._persoDefesaPlus);

        decimal num6 = new decimal();
        num6 = ((hp / 5) + persoPoderAux2 + persoPoderAux);
        num6 = Math.Truncate(num6);
        Dados_Personagem_06._persoPoderLutaPlus = num6;

        valorAumentaSkill = UnityEngine.Random.Range(15, 25);
    }


    /// <summary>
    /// Reloads the account's three balances into the Dados statics. With no matching row the cached
    /// values stay as they were; with several rows the last one read wins. The (int) casts need the
    /// columns to come back boxed as int.
    /// </summary>
    public void atualizarDinheiro()
    {
        IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
        cmnd_ATUAL.CommandText =
            "SELECT * FROM CONTA WHERE Conta_Cod = @conta";
        AdicionarParametro(cmnd_ATUAL, "@conta", Convert.ToString(Dados._id));

        IDataReader READ = cmnd_ATUAL.ExecuteReader();
        while (READ.Read())
        {
            Dados._zenis = (int)READ["Conta_Zenis"];
            Dados._ZSilver = (int)READ["Conta_ZSilver"];
            Dados._ZGold = (int)READ["Conta_ZGold"];
        }
        READ.Close();
        READ = null;
    }

    /// <summary>
    /// Deducts the tier-1 cost of 10 from the item with code 0. Tiers 1 to 4 map to item codes 0 to
    /// 3. No floor is applied here, because escolha already gates the button on the cached count.
    /// </summary>
    public void diminuiItem01()
    {
        int item = 10;
        int codigoItem = 0;
        IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
        cmnd_ATUAL.CommandText =
            "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + item + " where Conta_Cod = @conta AND Itens_Cod = '" + codigoItem + "'";
        AdicionarParametro(cmnd_ATUAL, "@conta", Convert.ToString(Dados._id));
        cmnd_ATUAL.ExecuteNonQuery();
    }

    /// <summary>
    /// Tier-2 cost: 20 of item code 1.
    /// </summary>
    public void diminuiItem02()
    {
        int item = 20;
        int codigoItem = 1;
        IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
        cmnd_ATUAL.CommandText =
            "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + item + " where Conta_Cod = @conta AND Itens_Cod = '" + codigoItem + "'";
        AdicionarParametro(cmnd_ATUAL, "@conta", Convert.ToString(Dados._id));
        cmnd_ATUAL.ExecuteNonQuery();
    }

    /// <summary>
    /// Tier-3 cost: 30 of item code 2.
    /// </summary>
    public void diminuiItem03()
    {
        int item = 30;
        int codigoItem = 2;
        IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
        cmnd_ATUAL.CommandText =
            "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + item + " where Conta_Cod = @conta AND Itens_Cod = '" + codigoItem + "'";
        AdicionarParametro(cmnd_ATUAL, "@conta", Convert.ToString(Dados._id));
        cmnd_ATUAL.ExecuteNonQuery();
    }

    /// <summary>
    /// Tier-4 cost: 50 of item code 3.
    /// </summary>
    public void diminuiItem04()
    {
        int item = 50;
        int codigoItem = 3;
        IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
        cmnd_ATUAL.CommandText =
            "update Meus_Itens set ItensMeu_Qtde =  ItensMeu_Qtde - " + item + " where Conta_Cod = @conta AND Itens_Cod = '" + codigoItem + "'";
        AdicionarParametro(cmnd_ATUAL, "@conta", Convert.ToString(Dados._id));
        cmnd_ATUAL.ExecuteNonQuery();
    }

    /// <summary>
    /// Deducts the 350 ZGold early-finish price, the same amount chamarTerminoNaoAcabou requires in
    /// the cached balance.
    /// </summary>
    public void diminuiZGold()
    {
        int item2 = 350;
        IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
        cmnd_ATUAL.CommandText =
            "update Conta set Conta_ZGold = Conta_ZGold - " + item2 + " where Conta_Cod = @conta";
        AdicionarParametro(cmnd_ATUAL, "@conta", Convert.ToString(Dados._id));

        Debug.Log("Atualizar meu ZGold: -" + item2);

        cmnd_ATUAL.ExecuteNonQuery();
    }

    /// <summary>
    /// Applies the last rolled reward to the character row. It adds the attack, defence, KI, HP,
    /// skill and point gains, sets combat power to the new total, adds four times the points to
    /// level, resets FormaEspecial to 0 and moves both training dates into the past. Example: 2000
    /// points add 8000 to level. On success it counts completed trainings in PlayerPrefs.
    /// </summary>
    public void atualizarStatus()
    {
        //ATUALIZAR O CADASTRO

        try
        {
            string dateDB = string.Empty;
            try
            {
                dateDB = GetNetworkTime().ToString();
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
            // The past date is derived from the network time, so a clock failure ends up in the
            // outer catch, which reports the error.
            DateTime agora = System.Convert.ToDateTime(dateDB);

            //Data 24 dias no passado
            DateTime agora2 = agora.AddDays(-24);
            // Both dates are set to the same moment 24 days before now, rather than cleared.
            Debug.Log(dateDB);

            IDbCommand cmnd_ATUAL = dbconn.CreateCommand();

            // The decimal and int gains are concatenated as text, so their current-culture string
            // form becomes part of the SQL.
            cmnd_ATUAL.CommandText =
            "update Personagem_equipeluta6 set EquipeLuta_ataque = EquipeLuta_ataque + " + Dados_Personagem_06._persoAtaquePlus + ", EquipeLuta_defesa = EquipeLuta_defesa + " + Dados_Personagem_06._persoDefesaPlus + ", EquipeLuta_ki = EquipeLuta_ki + " + Dados_Personagem_06._persoKIPlus + ", EquipeLuta_hp = EquipeLuta_hp + " + Dados_Personagem_06._persoHPPlus + ", EquipeLuta_FormaEspecial = 0 , EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + valorAumentaSkill + ", EquipeLuta_poder_luta = " + Dados_Personagem_06._persoPoderLutaPlus + ", EquipeLuta_pontos = EquipeLuta_pontos + " + Dados_Personagem_06._persoPontosPlus + ", EquipeLuta_level = EquipeLuta_level + " + Dados_Personagem_06._persoPontosPlus * 4 + ", EquipeLuta_DataTreinoInicio = '" + agora2 + "', EquipeLuta_DataTreinoFinal = '" + agora2 + "' where EquipeLuta_cod = @codPerso";
            AdicionarParametro(cmnd_ATUAL, "@codPerso", Convert.ToString(Dados_Personagem_06._Perso_Cod));
            cmnd_ATUAL.ExecuteNonQuery();
            atualizado = true;

            // PlayerPrefs.GetInt returns 0 for a missing key, so the first completion stores 1.
            PlayerPrefs.SetInt("qtdeOffline", PlayerPrefs.GetInt("qtdeOffline") + 1);

            int verificarQtdeTrainOffLine = PlayerPrefs.GetInt("qtdeOffline");

            // From the tenth completion on, every later completion reports the achievement again
            // at 100 percent, but only while the platform user is signed in.
            if (verificarQtdeTrainOffLine >= 10)
            {
                if (Social.localUser.authenticated)
                {
                    // The callback ignores the success flag.
                    Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool sucesso) => {
                    });
                }
            }
        }
        catch (Exception e)
        {
            atualizado = false;
            Debug.Log(e.ToString());

            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = e.ToString();
        }
    }

    /// <summary>
    /// Variant of atualizarStatus for a transformed character. It sets Dados._perso6 to the
    /// transformation code and looks up its name in Dragon_List. It then adds the last rolled
    /// gains, renames the row, sets level to 1, adds somarLevel to resets and writes the new
    /// Dragon_Cod and combat power. It relies on a treino* roll having run first.
    /// </summary>
    public void atualizarStatusTransformado()
    {
        //Cuida do nome do personagem
        Dados._perso6 = Dados_Personagem_06._trasformacaoNormal;
        IDbCommand cmnd_ATUAL = dbconn.CreateCommand();
        cmnd_ATUAL.CommandText =
            "SELECT * from Dragon_List WHERE Dragon_Cod =" + Dados_Personagem_06._trasformacaoNormal;

        // The reader is closed before the update below runs on the same connection.
        IDataReader READ = cmnd_ATUAL.ExecuteReader();
        while (READ.Read())
        {
            nomePerso = (string)READ["Dragon_nome"];
        }
        READ.Close();
        READ = null;
        Debug.Log("Nome do personagem: " + nomePerso);

        //ATUALIZAR O CADASTRO
        try
        {
            // The level is set to this value directly, not added.
            int s = 1;//Level inicial do cadastro para quando voltar

            IDbCommand cmnd_ATUAL2 = dbconn.CreateCommand();

            cmnd_ATUAL2.CommandText =
                "update Personagem_equipeluta6 set EquipeLuta_ataque = EquipeLuta_ataque + " + Dados_Personagem_06._persoAtaquePlus + ", EquipeLuta_nome = @nomePerso, EquipeLuta_defesa = EquipeLuta_defesa + " + Dados_Personagem_06._persoDefesaPlus + ", EquipeLuta_ki = EquipeLuta_ki + " +
                Dados_Personagem_06._persoKIPlus + ", EquipeLuta_hp = EquipeLuta_hp + " + Dados_Personagem_06._persoHPPlus + ", EquipeLuta_level = " + s + ", EquipeLuta_resets = EquipeLuta_resets + " + somarLevel + ", Dragon_Cod = " + Dados_Personagem_06._trasformacaoNormal + ", EquipeLuta_poder_luta = " + Dados_Personagem_06._persoPoderLutaPlus + " where EquipeLuta_cod = @codPerso";
            AdicionarParametro(cmnd_ATUAL2, "@nomePerso", nomePerso);
            AdicionarParametro(cmnd_ATUAL2, "@codPerso", Convert.ToString(Dados_Personagem_06._Perso_Cod));
            cmnd_ATUAL2.ExecuteNonQuery();
            atualizado = true;
        }
        catch (Exception e)
        {
            atualizado = false;
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = e.ToString();
        }
    }

    /// <summary>
    /// Disposes and closes the shared connection. dbconn keeps its reference, so callers test State
    /// and call ConectarAoServer to get a fresh one.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }

    //TIME

    public static DateTime GetNetworkTime()
    {
        // Queries an NTP server over UDP for the current time and returns it as local time. The
        // host name comes from Dados.servidorHora given the pool host. Errors are not caught here:
        // DNS failure, no IPv4 address or a receive timeout all throw to the caller.
        string ntpServer = Dados.servidorHora("pool.ntp.org");

        // NTP message size - 16 bytes of the digest (RFC 2030)
        var ntpData = new byte[48];

        //Setting the Leap Indicator, Version Number and Mode values
        ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

        // Dns.GetHostEntry blocks until the lookup completes; only the first IPv4 address found is
        // used.
        var addresses = Dns.GetHostEntry(ntpServer).AddressList;

        //The UDP port number assigned to NTP is 123
        var ipEndPoint = new IPEndPoint(Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork), 123);
        //NTP uses UDP
        var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        // Connect on a UDP socket only fixes the default peer for Send and Receive; no handshake
        // takes place.
        socket.Connect(ipEndPoint);

        //Stops code hang if NTP is blocked
        socket.ReceiveTimeout = 1000;

        socket.Send(ntpData);
        // The reply overwrites the 48-byte request buffer in place. With the timeout set above, a
        // missing reply raises a SocketException after 1000 ms.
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
        // Both words arrive big-endian, and BitConverter reads them in machine order, which the
        // swap reverses.
        fractPart = SwapEndianness(fractPart);

        // Seconds are scaled to milliseconds and the 32-bit fraction is scaled by 1000 / 2^32.
        // Example: a fraction of 0x80000000 adds 500 ms.
        var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);

        //**UTC** time
        var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

        // The value is built as UTC from the NTP epoch and converted to the device's time zone
        // before use.
        return networkDateTime.ToLocalTime();
    }

    /// <summary>
    /// Reverses the four bytes of the low 32 bits; the masks drop anything above bit 31. Example:
    /// 0x11223344 becomes 0x44332211. Working in ulong keeps the left shifts from overflowing
    /// before the final cast to uint.
    /// </summary>
    static uint SwapEndianness(ulong x)
    {
        return (uint)(((x & 0x000000ff) << 24) +
                       ((x & 0x0000ff00) << 8) +
                       ((x & 0x00ff0000) >> 8) +
                       ((x & 0xff000000) >> 24));
    }

}
