/*
 * Runs a training-room screen. The player picks one of four training levels from a dropdown. The
 * pick is checked against item counts and against any training already running. Starting it writes
 * a start and end time, taken from an NTP server, into a local SQLite database, takes the items
 * and starts the countdown on the scene's GeraPersonagemSala_05. When the countdown ends, or
 * earlier for 350 ZGold, random stat gains are rolled, shown on the "Resultado" panel and added to
 * the character row. Static fields of this class, Dados_Personagem_05 and Dados carry the chosen
 * level and rolled values between these calls, and dbconn is closed by SairDoServer after each
 * start or finish.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Needs an AudioSource on the same object. The scene must hold active objects named "Resultado",
/// "NaoFinaliza" and "Personagem_Aqui", plus objects tagged "GameController" and
/// "Painel_Conclusao_Treino". GameObject.Find and the tag lookups used below only return active
/// objects, and the lookups are never null-checked.
/// </summary>
public class Escolhas_Sala_05 : MonoBehaviour
{

    /// <summary>
    /// Holds "URI=file:" plus the database path once GenerateConnectionString has run, and stays
    /// empty until then.
    /// </summary>
    private string _stringDeConexao = string.Empty;
    private string _linhaDeConexao;
    /// <summary>
    /// The one connection shared by every query in this class. SairDoServer sets it to null, and
    /// only the two finishing methods reopen it.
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
    /// Level picked in escolha: 0 means none, 1 to 4 are the training levels. It is static, so it
    /// outlives this component and is shared with any other instance.
    /// </summary>
    public static int numero;
    /// <summary>
    /// Set to true after a database update succeeds and to false when one of the guarded updates
    /// fails.
    /// </summary>
    public static bool atualizado;
    public GameObject painelErro;
    public Text textoErro;
    /// <summary>
    /// Name read from Dragon_List in atualizarStatusTransformado. It keeps its previous value when
    /// no row matches.
    /// </summary>
    public static string nomePerso;
    public GameObject ladoPersonagem;
    /// <summary>
    /// Captured once in Start. selecaoEscolhas places the spawned effect 25 units above it.
    /// </summary>
    public static Vector3 posicaoInicial;
    public GameObject GameController;
    public GameObject falaEncerrar;
    /// <summary>
    /// Multiplier used by the reward roll: 1, 2, 4 or 5 for the four levels.
    /// atualizarStatusTransformado also adds it to EquipeLuta_resets.
    /// </summary>
    public static int somarLevel = 0;
    /// <summary>
    /// Extra points rolled with each reward. atualizarStatus adds them to
    /// EquipeLuta_PontosAdicionais.
    /// </summary>
    public static int valorAumentaSkill;
    public AudioSource Conclusao;
    static Action<bool> vr;
    private void Awake()
    {
        // The database file must exist before ConectarAoServer opens it. That method calls this
        // again, and the second call finds the file and only rebuilds the string.
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        Conclusao = GetComponent<AudioSource>();
        painelErro.SetActive(false);
        // Both result panels start hidden. Their parents must be active here, or GameObject.Find
        // returns null and Awake stops with an exception.
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
    }
    /// <summary>
    /// Opens the local SQLite file, not a network server. It is reused by chamarTermino and
    /// chamarTerminoNaoAcabou whenever dbconn is null.
    /// </summary>
    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        string conexao = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conexao);
        dbconn.Open(); //Open connection to the database.
    }

    /// <summary>
    /// Copies the packaged database into persistentDataPath the first time, so later writes go to a
    /// writable copy. An existing non-empty file is left as is, which keeps saved progress across
    /// launches.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string path = Application.persistentDataPath + "/" + DatabaseName;
        // A zero-length file, such as one left by an interrupted earlier copy, is treated as
        // missing and overwritten.
        if (!File.Exists(path) || (new FileInfo(path).Length == 0))
        {
            // UnityEngine.WWW can read the Android .apk "jar:file" url, while system IO cannot
            WWW load = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // Blocks the calling frame until the packaged file has been read in full, because the
            // bytes are needed before the connection string can be used.
            while (!load.isDone) { }

            // then save to Application.persistentDataPath
            File.WriteAllBytes(path, load.bytes);
        }
        var dbUri = path;
        this._stringDeConexao = "URI=file:" + dbUri;
    }

    /// <summary>
    /// Binds a named parameter to the command. Every value is turned into a string first, so
    /// account and character codes reach SQLite as text.
    /// </summary>
    private static void AdicionarParametro(IDbCommand comando, string nome, object valor)
    {
        IDbDataParameter parametro = comando.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = Convert.ToString(valor);
        comando.Parameters.Add(parametro);
    }

    void Start()
    {
        posicaoInicial = ladoPersonagem.transform.position;
    }

    /// <summary>
    /// Dropdown handler. Index 0 clears the panel and disables the button. Indices 1 to 4 show the
    /// level text and picture and enable the button only when no training is running
    /// (_treinoOffLine &lt;= 0) and the matching item count is high enough. Example: index 2 with
    /// item02 at 15 and no training running disables the button and shows the 20-item message.
    /// Indices above 4 change nothing.
    /// </summary>
    public void escolha()
    {
        painelErro.SetActive(false);
        textoErro.text = string.Empty;
        // Resets numero to 0, so pressing the button afterwards spawns no effect and starts
        // nothing.
        if (escolhas.value.Equals(0))
        {
            print("Nenhum");
            tipoTreino.text = string.Empty;
            formaTreino.text = string.Empty;
            imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
            tipo.sprite = imagem1;
            numero = 0;
            GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(false);
            Treino.enabled = false;
            painelErro.SetActive(false);
            textoErro.text = string.Empty;
        }
        // Needs 10 of item01. A value of 0 from the block above cannot match this chain, so using
        // a plain if here does not change the result.
        if (escolhas.value.Equals(1))
        {
            print("Fácil");
            tipoTreino.text = "Treino de 1 Hora Selecionado";
            formaTreino.text = "Custo de Treino:";
            imagem1 = Resources.Load<Sprite>("Mapa/Descr_008");
            tipo.sprite = imagem1;

            numero = 1;
            print(numero);
            if (Dados_Personagem_05._treinoOffLine <= 0 && Qtde_Itens_Sala.item01 >= 10)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 10 Pedaços de Carne";

                // While a training is running, the missing-item message is cleared again, and only
                // the disabled button remains.
                if (Dados_Personagem_05._treinoOffLine > 0)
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
            // Same rule as level 1, with item02 and a threshold of 20.
            if (Dados_Personagem_05._treinoOffLine <= 0 && Qtde_Itens_Sala.item02 >= 20)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 20 Porcos Assados";
                if (Dados_Personagem_05._treinoOffLine > 0)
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
            // Same rule, with item03 and a threshold of 30.
            if (Dados_Personagem_05._treinoOffLine <= 0 && Qtde_Itens_Sala.item03 >= 30)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 30 Dinossauros Assados";
                if (Dados_Personagem_05._treinoOffLine > 0)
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
            // Same rule, with item04 and a threshold of 50. The label reads one day, and
            // treino24Horas adds 24 hours.
            if (Dados_Personagem_05._treinoOffLine <= 0 && Qtde_Itens_Sala.item04 >= 50)
            {
                Treino.enabled = true;
            }
            else
            {
                Treino.enabled = false;
                painelErro.SetActive(true);
                textoErro.text = "Preciso ter 50 Potes de Comida";
                if (Dados_Personagem_05._treinoOffLine > 0)
                {
                    Treino.enabled = false;
                    painelErro.SetActive(false);
                    textoErro.text = string.Empty;
                }
            }
        }
        else { }

    }
    /// <summary>
    /// Destroys the first object GameObject.FindWithTag returns for the "Skill" tag.
    /// </summary>
    public void cancelaki()
    {
        Destroy(GameObject.FindWithTag("Skill"));
    }


    /// <summary>
    /// Train-button handler. Every step sits in one try, so a failure anywhere is logged and the
    /// later steps are skipped.
    /// </summary>
    public void selecaoEscolhas()
    {
        try
        {
            // The returned time is discarded. If the time server cannot be reached, this throws
            // and the catch ends the start before any item is spent.
            GetNetworkTime();

            // For any chosen level, spawns the effect prefab under "Personagem_Aqui" at unit
            // scale, 25 units above the character's start position.
            if (numero >= 1)
            {
                painelErro.SetActive(false);
                textoErro.text = string.Empty;
                print(numero);
                GameObject _paticula = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
                _paticula.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
                _paticula.transform.localScale = new Vector3(1f, 1f, 1f);
                _paticula.transform.position = posicaoInicial;
                _paticula.transform.position += new Vector3(0, 25, 0);
            }
            // The order for level 1 is: write the dates, subtract 10 of item code 0, disable the
            // button, play the sound, record the level in _treinoOffLine, restart the countdown,
            // close the connection and lock the dropdown. The other three branches follow the same
            // order.
            if (numero == 1)
            {
                print("Treino 2x");
                treino01Hora();
                diminuiItem01();
                Treino.enabled = false;
                Conclusao = GetComponent<AudioSource>();
                Conclusao.Play();
                // chamarTermino and chamarTerminoNaoAcabou read this value to pick which reward to
                // roll, and escolha reads it to block a second start.
                Dados_Personagem_05._treinoOffLine = 1;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_05>().chamarCronometro();
                // The connection is closed here. The next database work goes through the finishing
                // methods, which reopen it.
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
                Dados_Personagem_05._treinoOffLine = 2;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_05>().chamarCronometro();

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
                Dados_Personagem_05._treinoOffLine = 3;
                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_05>().chamarCronometro();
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
                Dados_Personagem_05._treinoOffLine = 4;

                GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_05>().chamarCronometro();
                SairDoServer();
                escolhas.enabled = false;
            }
        }
        catch (Exception erro)
        {
            Debug.Log("Erro: " + erro.ToString());
        }
    }

    /// <summary>
    /// Finish handler. The reward for the level stored in _treinoOffLine is granted only once
    /// GeraPersonagemSala_05.tempo has reached zero or below. Otherwise the "NaoFinaliza" panel
    /// opens and offers a paid early finish. A stored value outside 1 to 4 does nothing.
    /// </summary>
    public void chamarTermino()
    {
        Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_05._treinoOffLine);
        // Reopens the connection closed at the end of selecaoEscolhas.
        if (dbconn == null) ConectarAoServer();
        if (Dados_Personagem_05._treinoOffLine == 1)
        {
            if (GeraPersonagemSala_05.tempo <= 0)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                print("Treino 1 Hora");
                // The roll must come before atualizarStatus, because atualizarStatus writes the
                // Plus values the roll sets.
                treinoFacil();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            else
            {
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        if (Dados_Personagem_05._treinoOffLine == 2)
        {
            if (GeraPersonagemSala_05.tempo <= 0)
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
        if (Dados_Personagem_05._treinoOffLine == 3)
        {
            if (GeraPersonagemSala_05.tempo <= 0)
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
        if (Dados_Personagem_05._treinoOffLine == 4)
        {
            if (GeraPersonagemSala_05.tempo <= 0)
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
    /// Paid early finish. It ignores the countdown and checks the cached Dados._ZGold against the
    /// 350 fee. Example: with 400 cached, 350 is subtracted in the CONTA table, atualizarDinheiro
    /// rereads 50 into Dados._ZGold, and the level's reward is rolled and saved. Below 350 the
    /// panel only closes.
    /// </summary>
    public void chamarTerminoNaoAcabou()
    {
        Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_05._treinoOffLine);
        if (dbconn == null) ConectarAoServer();
        if (Dados._ZGold >= 350)
        {
            Debug.Log("Entrou: ");
            if (Dados_Personagem_05._treinoOffLine == 1)
            {
                falaEncerrar.SetActive(false);
                GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
                // Subtract first and then reload, so the cached wallet matches the stored balance
                // before the reward is written.
                diminuiZGold();
                atualizarDinheiro();
                print("Treino 1 Hora");
                treinoFacil();
                atualizarStatus();
                Treino.enabled = false;
                SairDoServer();
            }
            if (Dados_Personagem_05._treinoOffLine == 2)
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
            if (Dados_Personagem_05._treinoOffLine == 3)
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
            if (Dados_Personagem_05._treinoOffLine == 4)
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
    /// Starts a one-hour training. The network time goes through a string and back with the current
    /// culture. If the time fetch fails, the string stays empty and Convert.ToDateTime throws a
    /// FormatException outside the try, which reaches the caller's catch.
    /// </summary>
    public void treino01Hora()
    {
        string networkTimes = String.Empty;
        try
        {
            networkTimes = GetNetworkTime().ToString();

        }
        catch (Exception query)
        {
            Debug.Log(query);
        }

        DateTime currDate = Convert.ToDateTime(networkTimes); // current date
        DateTime futureDate = currDate.AddHours(1);
        // Always equals the added hours (60 minutes here) and is used only for the log.
        TimeSpan timedif = Convert.ToDateTime(futureDate) - currDate;

        Debug.Log("data futura " + currDate);
        Debug.Log("data futura " + futureDate);

        Debug.Log("Total de Minutos " + (int)timedif.TotalMinutes);

        try
        {

            IDbCommand dbcmd = dbconn.CreateCommand();
            // Stores both dates as text in the current culture's default format and sets
            // EquipeLuta_FormaEspecial to the level number. Only the row whose EquipeLuta_cod
            // equals _Perso_Cod changes.
            dbcmd.CommandText = "update Personagem_equipeluta5 set EquipeLuta_DataTreinoInicio = '" + currDate +
                 "', EquipeLuta_DataTreinoFinal = '" + futureDate
                 + "', EquipeLuta_FormaEspecial = " + 1
                 + " where EquipeLuta_cod = @persoCod";
            AdicionarParametro(dbcmd, "@persoCod", Dados_Personagem_05._Perso_Cod);

            dbcmd.ExecuteNonQuery();
            atualizado = true;
            // Asks the scene's GeraPersonagemSala_05 for its countdown only after the row holds
            // the new dates.
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_05>().chamarCronometro();
        }
        catch (Exception erro)
        {
            atualizado = false;

            Debug.Log("Resultado ERRO: " + erro.ToString());
            // The seventh child of the conclusion panel shows the failure text.
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";

        }


    }

    /// <summary>
    /// Same steps as treino01Hora, with a three-hour end and level 2.
    /// </summary>
    public void treino03Horas()
    {
        string networkTimes = String.Empty;
        try
        {
            networkTimes = GetNetworkTime().ToString();

        }
        catch (Exception query)
        {
            Debug.Log(query);
        }

        DateTime currDate = Convert.ToDateTime(networkTimes); // current date
        DateTime futureDate = currDate.AddHours(3);
        TimeSpan timedif = Convert.ToDateTime(futureDate) - currDate;

        Debug.Log("data futura " + currDate);
        Debug.Log("data futura " + futureDate);

        Debug.Log("Total de Minutos " + (int)timedif.TotalMinutes);

        try
        {

            IDbCommand dbcmd = dbconn.CreateCommand();
            dbcmd.CommandText = "update Personagem_equipeluta5 set EquipeLuta_DataTreinoInicio = '" + currDate +
                 "', EquipeLuta_DataTreinoFinal = '" + futureDate
                 + "', EquipeLuta_FormaEspecial = " + 2
                 + " where EquipeLuta_cod = @persoCod";
            AdicionarParametro(dbcmd, "@persoCod", Dados_Personagem_05._Perso_Cod);

            dbcmd.ExecuteNonQuery();
            atualizado = true;
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_05>().chamarCronometro();
        }
        catch (Exception erro)
        {
            atualizado = false;

            Debug.Log("Resultado ERRO: " + erro.ToString());
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";

        }

    }

    /// <summary>
    /// Same steps as treino01Hora, with a seven-hour end and level 3.
    /// </summary>
    public void treino07Horas()
    {
        string networkTimes = String.Empty;
        try
        {
            networkTimes = GetNetworkTime().ToString();

        }
        catch (Exception query)
        {
            Debug.Log(query);
        }

        DateTime currDate = Convert.ToDateTime(networkTimes); // current date
        DateTime futureDate = currDate.AddHours(7);
        TimeSpan timedif = Convert.ToDateTime(futureDate) - currDate;

        Debug.Log("data futura " + currDate);
        Debug.Log("data futura " + futureDate);

        Debug.Log("Total de Minutos " + (int)timedif.TotalMinutes);

        try
        {

            IDbCommand dbcmd = dbconn.CreateCommand();
            dbcmd.CommandText = "update Personagem_equipeluta5 set EquipeLuta_DataTreinoInicio = '" + currDate +
                 "', EquipeLuta_DataTreinoFinal = '" + futureDate
                 + "', EquipeLuta_FormaEspecial = " + 3
                 + " where EquipeLuta_cod = @persoCod";
            AdicionarParametro(dbcmd, "@persoCod", Dados_Personagem_05._Perso_Cod);

            dbcmd.ExecuteNonQuery();
            atualizado = true;
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_05>().chamarCronometro();
        }
        catch (Exception erro)
        {
            atualizado = false;

            Debug.Log("Resultado ERRO: " + erro.ToString());
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";

        }

    }

    /// <summary>
    /// Same steps as treino01Hora, with a 24-hour end and level 4.
    /// </summary>
    public void treino24Horas()
    {
        string networkTimes = String.Empty;
        try
        {
            networkTimes = GetNetworkTime().ToString();

        }
        catch (Exception query)
        {
            Debug.Log(query);
        }

        DateTime currDate = Convert.ToDateTime(networkTimes); // current date
        DateTime futureDate = currDate.AddHours(24);
        TimeSpan timedif = Convert.ToDateTime(futureDate) - currDate;

        Debug.Log("data futura " + currDate);
        Debug.Log("data futura " + futureDate);

        Debug.Log("Total de Minutos " + (int)timedif.TotalMinutes);

        try
        {

            IDbCommand dbcmd = dbconn.CreateCommand();
            dbcmd.CommandText = "update Personagem_equipeluta5 set EquipeLuta_DataTreinoInicio = '" + currDate +
                 "', EquipeLuta_DataTreinoFinal = '" + futureDate
                 + "', EquipeLuta_FormaEspecial = " + 4
                 + " where EquipeLuta_cod = @persoCod";
            AdicionarParametro(dbcmd, "@persoCod", Dados_Personagem_05._Perso_Cod);

            dbcmd.ExecuteNonQuery();
            atualizado = true;
            GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_05>().chamarCronometro();
        }
        catch (Exception erro)
        {
            atualizado = false;

            Debug.Log("Resultado ERRO: " + erro.ToString());
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";

        }

    }


    /// <summary>
    /// Rolls the level-1 reward into the static Plus fields of Dados_Personagem_05 and shows each
    /// gain on the "Resultado" panel. Random.Range with int bounds leaves out the upper bound, so
    /// Range(3, 8) gives 3 to 7. Example: a roll of 5 gives an HP gain of 2500 * 5 * 1 = 12500.
    /// </summary>
    public void treinoFacil()
    {
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);
        somarLevel = 1;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        // Points range from 1000 to 2999. atualizarStatus adds them to EquipeLuta_pontos and adds
        // four times them to EquipeLuta_level.
        Dados_Personagem_05._persoPontosPlus = UnityEngine.Random.Range(1000, 3000);
        int resultado = UnityEngine.Random.Range(3, 8);
        Dados_Personagem_05._persoHPPlus = 2500 * resultado;
        Dados_Personagem_05._persoHPPlus *= somarLevel;
        // HPMax, Ataque and Defesa are current stat plus gain, and are used only for the power
        // figure below.
        decimal HPMax = Dados_Personagem_05._persoHP + Dados_Personagem_05._persoHPPlus;
        // Children 1 to 4 of the panel hold the HP, KI, attack and defense lines. N0 adds digit
        // grouping in the current culture.
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoHPPlus) + " +";

        print("HP AUMENTOU: " + Dados_Personagem_05._persoHPPlus);

        int resultado1 = UnityEngine.Random.Range(3, 8);
        Dados_Personagem_05._persoKIPlus = 1550 * resultado1;
        Dados_Personagem_05._persoKIPlus *= somarLevel;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoKIPlus) + " +";

        print("KI AUMENTOU: " + Dados_Personagem_05._persoKIPlus);

        int resultado2 = UnityEngine.Random.Range(2, 5);
        Dados_Personagem_05._persoAtaquePlus = 1550 * resultado2;
        Dados_Personagem_05._persoAtaquePlus *= somarLevel;
        decimal Ataque = Dados_Personagem_05._persoAtaque + Dados_Personagem_05._persoAtaquePlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoAtaquePlus) + " +";

        print("ATAQUE AUMENTOU: " + Dados_Personagem_05._persoAtaquePlus);

        int resultado3 = UnityEngine.Random.Range(2, 5);
        Dados_Personagem_05._persoDefesaPlus = 1300 * resultado3;
        Dados_Personagem_05._persoDefesaPlus *= somarLevel;
        decimal Defesa = Dados_Personagem_05._persoDefesa + Dados_Personagem_05._persoDefesaPlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoDefesaPlus) + " +";

        print("DEFESA AUMENTOU: " + Dados_Personagem_05._persoDefesaPlus);

        decimal resultadoFinalZ = 0;
        // Power is HP / 5 plus defense plus attack, with fractions cut off, and KI has no part in
        // it. Example: HPMax 50003, Defesa 5000, Ataque 6000 gives 10000.6 + 11000 = 21000.6,
        // stored as 21000. atualizarStatus writes it as the new absolute value.
        resultadoFinalZ = ((HPMax / 5) + Defesa + Ataque);
        resultadoFinalZ = Math.Truncate(resultadoFinalZ);
        Dados_Personagem_05._persoPoderLutaPlus = resultadoFinalZ;

        // One or two extra points.
        valorAumentaSkill = UnityEngine.Random.Range(1, 3);
    }

    /// <summary>
    /// Level-2 reward with multiplier 2. HP gain is 5500 * (5 to 9) * 2, so 55000 to 99000. Points
    /// range from 4000 to 9999, and extra points from 2 to 4.
    /// </summary>
    public void treinoNormal()
    {
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);
        somarLevel = 2;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        Dados_Personagem_05._persoPontosPlus = UnityEngine.Random.Range(4000, 10000);
        int resultado = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_05._persoHPPlus = 5500 * resultado;
        Dados_Personagem_05._persoHPPlus *= somarLevel;
        decimal HPMax = Dados_Personagem_05._persoHP + Dados_Personagem_05._persoHPPlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoHPPlus) + " +";

        print("HP AUMENTOU: " + Dados_Personagem_05._persoHPPlus);

        int resultado1 = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_05._persoKIPlus = 3550 * resultado1;
        Dados_Personagem_05._persoKIPlus *= somarLevel;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoKIPlus) + " +";

        print("KI AUMENTOU: " + Dados_Personagem_05._persoKIPlus);

        int resultado2 = UnityEngine.Random.Range(2, 5);
        Dados_Personagem_05._persoAtaquePlus = 2500 * resultado2;
        Dados_Personagem_05._persoAtaquePlus *= somarLevel;
        decimal Ataque = Dados_Personagem_05._persoAtaque + Dados_Personagem_05._persoAtaquePlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoAtaquePlus) + " +";

        print("ATAQUE AUMENTOU: " + Dados_Personagem_05._persoAtaquePlus);

        int resultado3 = UnityEngine.Random.Range(2, 5);
        Dados_Personagem_05._persoDefesaPlus = 2550 * resultado3;
        Dados_Personagem_05._persoDefesaPlus *= somarLevel;
        decimal Defesa = Dados_Personagem_05._persoDefesa + Dados_Personagem_05._persoDefesaPlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoDefesaPlus) + " +";

        print("DEFESA AUMENTOU: " + Dados_Personagem_05._persoDefesaPlus);

        decimal resultadoFinalZ = 0;
        resultadoFinalZ = ((HPMax / 5) + Defesa + Ataque);
        resultadoFinalZ = Math.Truncate(resultadoFinalZ);
        Dados_Personagem_05._persoPoderLutaPlus = resultadoFinalZ;

        valorAumentaSkill = UnityEngine.Random.Range(2, 5);
    }

    /// <summary>
    /// Level-3 reward with multiplier 4. HP gain is 15500 * (5 to 9) * 4, so 310000 to 558000.
    /// Attack and defense factors are 3 or 4. Points range from 8000 to 19999, and extra points
    /// from 4 to 6.
    /// </summary>
    public void treinoDificil()
    {
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);
        somarLevel = 4;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        Dados_Personagem_05._persoPontosPlus = UnityEngine.Random.Range(8000, 20000);
        int resultado = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_05._persoHPPlus = 15500 * resultado;
        Dados_Personagem_05._persoHPPlus *= somarLevel;
        decimal HPMax = Dados_Personagem_05._persoHP + Dados_Personagem_05._persoHPPlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoHPPlus) + " +";

        print("HP AUMENTOU: " + Dados_Personagem_05._persoHPPlus);

        int resultado1 = UnityEngine.Random.Range(5, 10);
        Dados_Personagem_05._persoKIPlus = 10050 * resultado1;
        Dados_Personagem_05._persoKIPlus *= somarLevel;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoKIPlus) + " +";

        print("KI AUMENTOU: " + Dados_Personagem_05._persoKIPlus);

        int resultado2 = UnityEngine.Random.Range(3, 5);
        Dados_Personagem_05._persoAtaquePlus = 8500 * resultado2;
        Dados_Personagem_05._persoAtaquePlus *= somarLevel;
        decimal Ataque = Dados_Personagem_05._persoAtaque + Dados_Personagem_05._persoAtaquePlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoAtaquePlus) + " +";

        print("ATAQUE AUMENTOU: " + Dados_Personagem_05._persoAtaquePlus);

        int resultado3 = UnityEngine.Random.Range(3, 5);
        Dados_Personagem_05._persoDefesaPlus = 8050 * resultado3;
        Dados_Personagem_05._persoDefesaPlus *= somarLevel;
        decimal Defesa = Dados_Personagem_05._persoDefesa + Dados_Personagem_05._persoDefesaPlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoDefesaPlus) + " +";

        print("DEFESA AUMENTOU: " + Dados_Personagem_05._persoDefesaPlus);

        decimal resultadoFinalZ = 0;
        resultadoFinalZ = ((HPMax / 5) + Defesa + Ataque);
        resultadoFinalZ = Math.Truncate(resultadoFinalZ);
        Dados_Personagem_05._persoPoderLutaPlus = resultadoFinalZ;

        valorAumentaSkill = UnityEngine.Random.Range(4, 7);
    }

    /// <summary>
    /// Level-4 reward with multiplier 5. HP gain is 50000 * (10 to 19) * 5, so 2500000 to 4750000.
    /// Points range from 100000 to 499999, and extra points from 15 to 24.
    /// </summary>
    public void treinoInsano()
    {
        GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);
        somarLevel = 5;
        Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
        Dados_Personagem_05._persoPontosPlus = UnityEngine.Random.Range(100000, 500000);
        int resultado = UnityEngine.Random.Range(10, 20);
        Dados_Personagem_05._persoHPPlus = 50000 * resultado;
        Dados_Personagem_05._persoHPPlus *= somarLevel;
        decimal HPMax = Dados_Personagem_05._persoHP + Dados_Personagem_05._persoHPPlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoHPPlus) + " +";

        print("HP AUMENTOU: " + Dados_Personagem_05._persoHPPlus);

        int resultado1 = UnityEngine.Random.Range(10, 20);
        Dados_Personagem_05._persoKIPlus = 35000 * resultado1;
        Dados_Personagem_05._persoKIPlus *= somarLevel;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoKIPlus) + " +";

        print("KI AUMENTOU: " + Dados_Personagem_05._persoKIPlus);

        int resultado2 = UnityEngine.Random.Range(7, 10);
        Dados_Personagem_05._persoAtaquePlus = 25000 * resultado2;
        Dados_Personagem_05._persoAtaquePlus *= somarLevel;
        decimal Ataque = Dados_Personagem_05._persoAtaque + Dados_Personagem_05._persoAtaquePlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoAtaquePlus) + " +";

        print("ATAQUE AUMENTOU: " + Dados_Personagem_05._persoAtaquePlus);

        int resultado3 = UnityEngine.Random.Range(7, 10);
        Dados_Personagem_05._persoDefesaPlus = 24000 * resultado3;
        Dados_Personagem_05._persoDefesaPlus *= somarLevel;
        decimal Defesa = Dados_Personagem_05._persoDefesa + Dados_Personagem_05._persoDefesaPlus;
        GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = string.Format("{0:N0}", Dados_Personagem_05._persoDefesaPlus) + " +";

        print("DEFESA AUMENTOU: " + Dados_Personagem_05._persoDefesaPlus);

        decimal resultadoFinalZ = 0;
        resultadoFinalZ = ((HPMax / 5) + Defesa + Ataque);
        resultadoFinalZ = Math.Truncate(resultadoFinalZ);
        Dados_Personagem_05._persoPoderLutaPlus = resultadoFinalZ;

        valorAumentaSkill = UnityEngine.Random.Range(15, 25);

    }


    //ATUALIZANDO A CARTEIRA

    public void atualizarDinheiro()
    {
        // Reloads zenis, ZSilver and ZGold for the account in Dados._id. When no row matches, the
        // cached values stay unchanged.
        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "SELECT * FROM CONTA WHERE Conta_Cod = @contaCod";
        AdicionarParametro(dbcmd, "@contaCod", Dados._id);
        IDataReader reader = dbcmd.ExecuteReader();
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
    /// Takes 10 of item code 0 from the account. The sufficiency check is done earlier in escolha
    /// through Qtde_Itens_Sala.item01, and this statement has no lower bound of its own.
    /// </summary>
    public void diminuiItem01()
    {
        int qtdeSub = 10;
        int codItem = 0;
        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + qtdeSub + " where Conta_Cod = @contaCod"
            + " AND Itens_Cod = '" + codItem + "'";
        AdicionarParametro(dbcmd, "@contaCod", Dados._id);
        dbcmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Takes 20 of item code 1 for level 2.
    /// </summary>
    public void diminuiItem02()
    {
        int qtdeSub = 20;
        int codItem = 1;
        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + qtdeSub + " where Conta_Cod = @contaCod"
            + " AND Itens_Cod = '" + codItem + "'";
        AdicionarParametro(dbcmd, "@contaCod", Dados._id);
        dbcmd.ExecuteNonQuery();

    }
    /// <summary>
    /// Takes 30 of item code 2 for level 3.
    /// </summary>
    public void diminuiItem03()
    {
        int qtdeSub = 30;
        int codItem = 2;
        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + qtdeSub + " where Conta_Cod = @contaCod"
            + " AND Itens_Cod = '" + codItem + "'";
        AdicionarParametro(dbcmd, "@contaCod", Dados._id);
        dbcmd.ExecuteNonQuery();

    }

    /// <summary>
    /// Takes 50 of item code 3 for level 4.
    /// </summary>
    public void diminuiItem04()
    {
        int qtdeSub = 50;
        int codItem = 3;
        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "update Meus_Itens set ItensMeu_Qtde =  ItensMeu_Qtde - " + qtdeSub + " where Conta_Cod = @contaCod"
            + " AND Itens_Cod = '" + codItem + "'";
        AdicionarParametro(dbcmd, "@contaCod", Dados._id);
        dbcmd.ExecuteNonQuery();

    }

    /// <summary>
    /// Charges the early-finish fee of 350 ZGold. The balance check is made beforehand by
    /// chamarTerminoNaoAcabou against the cached value.
    /// </summary>
    public void diminuiZGold()
    {
        int valor = 350;

        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + valor + " where Conta_Cod = @contaCod";
        AdicionarParametro(dbcmd, "@contaCod", Dados._id);
        Debug.Log("Atualizar meu ZGold: -" + valor);
        dbcmd.ExecuteNonQuery();
    }

    public void atualizarStatus()
    {
        // A failed time fetch leaves the string empty, so the conversion throws. The outer catch
        // then sets atualizado to false and writes the exception text to the conclusion panel.
        try
        {
            string networkTimes = String.Empty;
            try
            {
                networkTimes = GetNetworkTime().ToString();

            }
            catch (Exception query)
            {
                Debug.Log(query);
            }

            // Start and end are both set to one instant, 24 days before the network time, so the
            // stored training has already ended.
            DateTime currDate = Convert.ToDateTime(networkTimes).AddDays(-24);
            Debug.Log(networkTimes.ToString());
            IDbCommand dbcmd = dbconn.CreateCommand();
            // Adds the rolled gains to attack, defense, KI, HP, extra points and points, and sets
            // power to the absolute value. It adds four times the points to level, so 2000 points
            // raise the level by 8000. It also clears EquipeLuta_FormaEspecial.
            dbcmd.CommandText = "update Personagem_equipeluta5 set EquipeLuta_ataque = EquipeLuta_ataque + " + Dados_Personagem_05._persoAtaquePlus +
                    ", EquipeLuta_defesa = EquipeLuta_defesa + " + Dados_Personagem_05._persoDefesaPlus +
                   ", EquipeLuta_ki = EquipeLuta_ki + " + Dados_Personagem_05._persoKIPlus + ", EquipeLuta_hp = EquipeLuta_hp + " + Dados_Personagem_05._persoHPPlus
                  + ", EquipeLuta_FormaEspecial = 0 , EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + valorAumentaSkill
                  + ", EquipeLuta_poder_luta = " + Dados_Personagem_05._persoPoderLutaPlus + ", EquipeLuta_pontos = EquipeLuta_pontos + " + Dados_Personagem_05._persoPontosPlus
                  + ", EquipeLuta_level = EquipeLuta_level + " + Dados_Personagem_05._persoPontosPlus * 4m
                  + ", EquipeLuta_DataTreinoInicio = '" + currDate + "', EquipeLuta_DataTreinoFinal = '" + currDate + "'"
                   + " where EquipeLuta_cod = @persoCod";
            AdicionarParametro(dbcmd, "@persoCod", Dados_Personagem_05._Perso_Cod);
            dbcmd.ExecuteNonQuery();
            atualizado = true;

            // Counts finished trainings in PlayerPrefs. From the tenth onward, every finish
            // reports the achievement at 100% when the player is signed in, and the callback
            // ignores the result.
            PlayerPrefs.SetInt("qtdeOffline", PlayerPrefs.GetInt("qtdeOffline") + 1);
            int x = PlayerPrefs.GetInt("qtdeOffline");

            if (x >= 10)
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool sucesso) =>
                    {
                    });
                }

            }

        }
        catch (Exception erro)
        {
            atualizado = false;

            Debug.Log(erro.ToString());
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = erro.ToString();

        }
    }

    /// <summary>
    /// Saves a transformation. It sets Dados._perso5, looks up the new name in Dragon_List, and
    /// then adds the rolled gains and somarLevel resets. It also resets the level to 1 and stores
    /// the new Dragon_Cod and power. The lookup is outside the try, so a failure there reaches the
    /// caller.
    /// </summary>
    public void atualizarStatusTransformado()
    {
        Dados._perso5 = Dados_Personagem_05._trasformacaoNormal;
        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "SELECT * from Dragon_List WHERE Dragon_Cod =" + Dados_Personagem_05._trasformacaoNormal;
        IDataReader reader = dbcmd.ExecuteReader();
        // When several rows match, the last one read supplies the name.
        while (reader.Read())
        {
            nomePerso = (string)reader["Dragon_nome"];

        }
        reader.Close();
        reader = null;
        Debug.Log("Nome do personagem: " + nomePerso);
        try
        {
            int level = 1;
            IDbCommand dbcmd1 = dbconn.CreateCommand();
            dbcmd1.CommandText = "update Personagem_equipeluta5 set EquipeLuta_ataque = EquipeLuta_ataque + "
                + Dados_Personagem_05._persoAtaquePlus + ", EquipeLuta_nome = @nomePerso, EquipeLuta_defesa = EquipeLuta_defesa + " + Dados_Personagem_05._persoDefesaPlus +
            ", EquipeLuta_ki = EquipeLuta_ki + " + Dados_Personagem_05._persoKIPlus
            + ", EquipeLuta_hp = EquipeLuta_hp + " + Dados_Personagem_05._persoHPPlus
            + ", EquipeLuta_level = " + level
            + ", EquipeLuta_resets = EquipeLuta_resets + " + somarLevel
            + ", Dragon_Cod = " + Dados_Personagem_05._trasformacaoNormal
            + ", EquipeLuta_poder_luta = " + Dados_Personagem_05._persoPoderLutaPlus
                + " where EquipeLuta_cod = @persoCod";
            AdicionarParametro(dbcmd1, "@nomePerso", nomePerso);
            AdicionarParametro(dbcmd1, "@persoCod", Dados_Personagem_05._Perso_Cod);

            dbcmd1.ExecuteNonQuery();
            atualizado = true;

        }
        catch (Exception erro)
        {
            atualizado = false;
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = erro.ToString();
        }
    }


    /// <summary>
    /// Releases the connection and nulls the field, and the null is what makes the finishing
    /// methods reopen it.
    /// </summary>
    void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        dbconn = null;
        Debug.Log("ConexãoFechada");
    }
    /// <summary>
    /// Sends a 48-byte NTP client request over UDP to the first IPv4 address of the host
    /// Dados.servidorHora returns. It reads the server's transmit timestamp and returns it in
    /// device local time. If there is no IPv4 address, Array.Find yields null and building the
    /// endpoint throws.
    /// </summary>
    public static DateTime GetNetworkTime()
    {
        var ntpData = new byte[48];

        //Setting the Leap Indicator, Version Number and Mode values
        ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

        IPAddress[] addresses = Dns.GetHostEntry(Dados.servidorHora("pool.ntp.org")).AddressList;

        //The UDP port number assigned to NTP is 123
        var ipEndPoint = new IPEndPoint(Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork), 123);
        //NTP uses UDP

        var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        // For a UDP socket, Connect only fixes the default peer for Send and Receive, and no
        // handshake takes place.
        socket.Connect(ipEndPoint);

        //Stops code hang if NTP is blocked
        socket.ReceiveTimeout = 1000;

        socket.Send(ntpData);
        // With no reply within the timeout, Receive throws a SocketException, and the callers'
        // catch blocks handle it.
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
        fractPart = SwapEndianness(fractPart);

        // Seconds since 1900 become milliseconds, and the fraction counts units of 1/2^32 of a
        // second. Example: a fraction of 0x80000000 adds 0x80000000 * 1000 / 0x100000000 = 500 ms.
        var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);

        //**UTC** time
        var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

        // Callers turn this local time into text in the current culture before storing it.
        return networkDateTime.ToLocalTime();
    }


    /// <summary>
    /// Reverses the byte order of the low 32 bits, so 0x12345678 becomes 0x78563412. The masks drop
    /// any higher bits.
    /// </summary>
    private static uint SwapEndianness(ulong x)
    {
        return (uint)(((x & 0x000000ff) << 24) +
                       ((x & 0x0000ff00) << 8) +
                       ((x & 0x00ff0000) >> 8) +
                       ((x & 0xff000000) >> 24));
    }
}
