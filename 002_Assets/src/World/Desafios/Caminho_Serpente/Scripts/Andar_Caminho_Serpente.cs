/*
 * Runs the serpent-path challenge. ChamarVerificacao compares the energy count held by
 * Caminho_Serpente with valorQtde and either starts the run or plays the failure sound and resets
 * after one second. During a run, Update slides the path and later the chest to the left; Invoke
 * shows the chest at 7 s and stops it at 11 s, when ganharItem draws five prizes. Each draw
 * reopens the SQLite connection, takes one of item 39, adds one of the drawn item and shows its
 * sprite in the next image. Two seconds later, reiniciar refreshes the controller's counts and
 * restores the Start positions.
 */
using System;
using System.Data;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;
using UnityEngine;
using UnityEngine.UI;

public class Andar_Caminho_Serpente : MonoBehaviour
{

    [SerializeField]
    private string _linhaDeConexao;
    private string _stringDeConexao = String.Empty;
    private IDbConnection dbconn; //Diz pra nós qual banco vamos conectar
    private IDbCommand _comando;
    //chamar o numero que representa o item
    public int[] quaisItens;
    /// <summary>
    /// Energy needed to start a run, compared against the static Caminho_Serpente.qtdeEnergia.
    /// </summary>
    public int valorQtde;
    /// <summary>
    /// movimentar and bau drive the per-frame movement in Update; ganhos gates AdicionarItem.
    /// </summary>
    bool movimentar = false;
    bool bau = false;
    bool ganhos = false;
    public Transform spritePlayer;

    private Animator animador;
    int numeroSorteio;
    int numeroSorteado;
    public GameObject movimentarCaminho;
    public GameObject Bau;
    public Sprite imagem1;
    public Image imagemItem;
    public Image imagemItemGanho;
    public Image imagemItemGanho2;
    public Image imagemItemGanho3;
    public Image imagemItemGanho4;
    public Image imagemItemGanho5;
    public Button botao;
    Caminho_Serpente dadosCarregar;

    public GameObject balao01;
    public GameObject balao02;

    //Referência do GameController
    public GameObject gamecontroller;

    public GameObject audioOK;
    public GameObject audioFalha;
    /// <summary>
    /// Captured in Start so reiniciar can put the path and chest back after a run.
    /// </summary>
    private Vector3 posicaoInicial;
    private Vector3 posicaoInicialBau;

    void Awake()
    {
        audioOK.SetActive(false);
        audioFalha.SetActive(false);
        balao01.SetActive(false);
        balao02.SetActive(false);

        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        // The gamecontroller object must carry a Caminho_Serpente component; reiniciar calls its
        // chamar to refresh the counts.
        dadosCarregar = gamecontroller.GetComponent<Caminho_Serpente>();
    }

    // Use this for initialization
    void Start()
    {
        animador = spritePlayer.GetComponent<Animator>();
        posicaoInicial = movimentarCaminho.transform.position;
        posicaoInicialBau = Bau.transform.position;
        Bau.SetActive(false);
    }

    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = String.Format("{0}/{1}",
                                        Application.persistentDataPath,
                                        DatabaseName);

        // Copies the packaged database only when the local file is missing or empty.
        if (!System.IO.File.Exists(filepath) ||
            new System.IO.FileInfo(filepath).Length == 0)
        {
            string loadDb = "jar:file://" + Application.dataPath + "!/assets/" + DatabaseName;
            WWW loadDB = new WWW(loadDb);  // this is the path to your StreamingAssets in android

            while (!loadDB.isDone) { }
            // then save to Application.persistentDataPath
            System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
        }
        var dbUri = filepath;
        _stringDeConexao = "URI=file:" + dbUri;
    }

    void Update()
    {
        if (movimentar == true)
        {
            // Scaled by deltaTime, so the path moves 100 units per second to the left whatever the
            // frame rate.
            movimentarCaminho.transform.Translate(-100 * Time.deltaTime, 0, 0);
        }
        if (bau == true)
        {
            Bau.transform.Translate(-100 * Time.deltaTime, 0, 0);
        }
    }

    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");

        string conn = _stringDeConexao;
        // Closes a still-open previous connection before replacing it, which matters because
        // ganharItem reconnects five times in a row.
        if (dbconn != null && dbconn.State != ConnectionState.Closed)
            dbconn.Close();
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();
    }

    /// <summary>
    /// Returns the scene to idle: sounds and speech balloons off, idle animation, chest hidden,
    /// movement stopped.
    /// </summary>
    public void falha()
    {
        audioFalha.SetActive(false);
        audioOK.SetActive(false);
        balao01.SetActive(false);
        balao02.SetActive(false);
        animador.SetBool("venceu", false);
        animador.SetBool("parado", true);
        Bau.SetActive(false);
        movimentar = false;
        bau = false;
        movimentarCaminho.transform.Translate(0, 0, 0);
    }

    public void liberarBau()
    {
        Bau.SetActive(true);
        bau = true;
        
    }

    public void pararBau()
    {
        bau = false;
        movimentar = false;
        audioOK.SetActive(true);
        animador.SetBool("venceu", true);
        imagem1 = Resources.Load<Sprite>("Itens/Bau_002");
        imagemItem.sprite = imagem1;
        ganharItem();
    }

    /// <summary>
    /// CancelInvoke drops any pending liberarBau, pararBau or falha calls, so a reset cannot be
    /// followed by a stray chest or stop.
    /// </summary>
    public void reiniciar()
    {
        dadosCarregar.chamar();
        audioOK.SetActive(true);
        botao.enabled = true;
        falha();
        ganhos = false;
        CancelInvoke();
        movimentarCaminho.transform.position = posicaoInicial;
        Bau.transform.position = posicaoInicialBau;

        imagem1 = Resources.Load<Sprite>("Itens/Bau_000");
        imagemItem.sprite = imagem1;
    }

    public void ChamarVerificacao()
    {
        // With qtdeEnergia 3 and valorQtde 5 the run does not start; the failure sound plays and
        // falha resets the scene after one second.
        if (Caminho_Serpente.qtdeEnergia >= valorQtde)
        {
            botao.enabled = false;
            animador.SetBool("parado", false);
            movimentar = true;
            balao01.SetActive(true);

            // The chest appears 7 s after the start and both stop 4 s later, at 11 s, when
            // pararBau awards the prizes.
            Invoke("liberarBau", 7f);
            Invoke("pararBau", (7f + 4f));
        }
        else
        {
            Debug.Log("Não Possui DNA!");
            audioFalha.SetActive(true);
            Invoke("falha", 1f);
        }
    }

    public void ganharItem()
    {
        balao01.SetActive(false);
        balao02.SetActive(true);
        ganhos = true;
        // The int overload of Random.Range excludes the upper bound, so the index runs from 0 to
        // 29.
        numeroSorteio = UnityEngine.Random.Range(0, 30);
        Debug.Log("Número SORTEADO: " + numeroSorteio);
        numeroSorteado = quaisItens[numeroSorteio];
        Debug.Log("Número Item: " + numeroSorteado);
        ConectarAoServer();
        // Each of the five draws takes one of item 39 and adds one of the drawn item, so one run
        // costs five of item 39.
        diminuirItem();
        AdicionarItem();
        CancelInvoke();
        ganhos = false;

        // Codes under 10 get two zeros: 7 loads ListaMeus_Itens_007 and 25 loads
        // ListaMeus_Itens_025.
        if (numeroSorteado < 10)
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + numeroSorteado);
            imagemItemGanho.sprite = imagem1;
        }
        else
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + numeroSorteado);
            imagemItemGanho.sprite = imagem1;
        }

        // Second draw; the same steps repeat for the third to fifth images, each with its own draw
        // and item.
        ganhos = true;
        numeroSorteio = UnityEngine.Random.Range(0, 30);
        Debug.Log("Número SORTEADO: " + numeroSorteio);
        numeroSorteado = quaisItens[numeroSorteio];
        Debug.Log("Número Item: " + numeroSorteado);
        ConectarAoServer();
        diminuirItem();
        AdicionarItem();
        CancelInvoke();
        ganhos = false;

        if (numeroSorteado < 10)
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + numeroSorteado);
            imagemItemGanho2.sprite = imagem1;
        }
        else
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + numeroSorteado);
            imagemItemGanho2.sprite = imagem1;
        }

        ganhos = true;
        numeroSorteio = UnityEngine.Random.Range(0, 30);
        Debug.Log("Número SORTEADO: " + numeroSorteio);
        numeroSorteado = quaisItens[numeroSorteio];
        Debug.Log("Número Item: " + numeroSorteado);
        ConectarAoServer();
        diminuirItem();
        AdicionarItem();
        CancelInvoke();
        ganhos = false;

        if (numeroSorteado < 10)
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + numeroSorteado);
            imagemItemGanho3.sprite = imagem1;
        }
        else
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + numeroSorteado);
            imagemItemGanho3.sprite = imagem1;
        }

        ganhos = true;
        numeroSorteio = UnityEngine.Random.Range(0, 30);
        Debug.Log("Número SORTEADO: " + numeroSorteio);
        numeroSorteado = quaisItens[numeroSorteio];
        Debug.Log("Número Item: " + numeroSorteado);
        ConectarAoServer();
        diminuirItem();
        AdicionarItem();
        CancelInvoke();
        ganhos = false;

        if (numeroSorteado < 10)
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + numeroSorteado);
            imagemItemGanho4.sprite = imagem1;
        }
        else
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + numeroSorteado);
            imagemItemGanho4.sprite = imagem1;
        }

        ganhos = true;
        numeroSorteio = UnityEngine.Random.Range(0, 30);
        Debug.Log("Número SORTEADO: " + numeroSorteio);
        numeroSorteado = quaisItens[numeroSorteio];
        Debug.Log("Número Item: " + numeroSorteado);
        ConectarAoServer();
        diminuirItem();
        AdicionarItem();
        CancelInvoke();
        ganhos = false;

        if (numeroSorteado < 10)
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + numeroSorteado);
            imagemItemGanho5.sprite = imagem1;
        }
        else
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + numeroSorteado);
            imagemItemGanho5.sprite = imagem1;
        }

        Debug.Log("Ganhou o Item");

        // Closes the connection opened by the last draw, then resets the scene after two seconds.
        SairDoServer();
        Invoke("reiniciar", 2f);
    }

    public void chamarReinicio()
    {
       
    }
    public void diminuirItem()
    {

        if (ganhos = true)
        {
            try
            {
                int qtd = 1;
                IDbCommand diminuir = dbconn.CreateCommand();
                // Lowers item 39 by one for this account; if no row matches, nothing changes and
                // no exception is raised.
                diminuir.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + qtd + " where Conta_Cod = @Conta_Cod AND Itens_Cod = '" + 39 + "'";
                diminuir.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
                diminuir.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }
    }

    public void AdicionarItem()
    {
        // Runs only while ganhos is true, which ganharItem sets around each draw.
        if (ganhos)
        {
            try
            {
                int qtd = 1;
                IDbCommand att = dbconn.CreateCommand();
                att.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde + " + qtd + " where Conta_Cod = @Conta_Cod AND Itens_Cod = '" + numeroSorteado + "'";
                att.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
                att.ExecuteNonQuery();
                // The PlayerPrefs counter grows by one per successful prize update, five per run,
                // so starting from zero the threshold of 50 takes ten runs.
                PlayerPrefs.SetInt("qtdeSnakeWay", PlayerPrefs.GetInt("qtdeSnakeWay") + 1);
                int qtdeSnakeWay = PlayerPrefs.GetInt("qtdeSnakeWay");


                // Reports full progress only when the local user is signed in to Social; the
                // completion callback ignores its result.
                if (qtdeSnakeWay >= 50 && Social.localUser.authenticated)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100, sucesso =>
                    {
                    });
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }
    }
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("Conexão" +
                  "Fechado");
    }
}
