/*
 * Sets up and times a battle scene. Awake hides the result panels, buttons, skill balloon and most
 * sound objects, and switches the battle music on. Update then runs two one-second tick loops,
 * each turned on by its own flag, and both share secondsCounter and number. One loop counts up on
 * a victory-panel label and then shows Continue. The other repeats atacar while
 * Inicio_Batalha.qtdeBuff stays below 3, then hands off to Ataque_Normal.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine.Purchasing;

public partial class Ataque_Magia : MonoBehaviour
{

    private string _stringDeConexao = string.Empty;
    private string _linhaDeConexao;
    private IDbConnection dbconn;
    private IDbCommand _comando;
    public GameObject painelTroca;
    public GameObject painelEsperar;
    private static decimal somar;
    public GameObject ladoPersonagem;
    public GameObject ladoInimigo;
    public GameObject ladoPersonagemSkill;
    public GameObject ladoInimigoSkill;
    private Vector3 posicaoInicial;
    private Vector3 posicialInicialInimigo;
    private Vector3 posicialInicialSkillPerso;
    private Vector3 posicialInicialSkillInimigo;
    public Text danoInimigo;
    public Text danoPersonagem;
    public GameObject danoInimigoOK;
    public GameObject danoPersonagemOK;
    public GameObject painelVitoria;
    public GameObject painelDerrota;
    public GameObject painelAdivinhacao;
    public Image ItemDrop;
    public static bool hipnoseLigado = false;

    //barras de HP
    private Animator animador;
    public Image barraVidaPersonagem;
    public Image barraEspecialPersonagem;
    public Image barraKiPersonagem;
    public GameObject balaoSkill;
    public GameObject balaoSkillFala01;
    public GameObject balaoSkillFala02;
    public Text qtdeSkill;
    public Text nomeSkill;
    public Text poderLuta;
    //parâmetros da batalha;
    public GameObject solarFlare;
    public GameObject solarFlareAnimacao;
    public GameObject habilidadeAbsorver;

    private Animator animadorInimigo;
    public Image barraVidainimigo;


    //Controle de animação
    public static int tipoAtaque = 0; // 0=NORMAL ; 1=ESPECIAL ; 2=ULTRA

    //audios
    public GameObject audioTeleporter;
    public GameObject audioBatalha;
    public GameObject audioVitoria;
    public GameObject audioDerrota;
    public GameObject audioMorte;
    public GameObject audioFalha;

    //Variáveis Vitória
    public Text qtdePontosTreino;
    public Text qtdeLevel;
    public Text qtdeZenis;
    public Text qtdezSilver;
    public Text qtdeItem;
    public Text qtdeCard;
    public Text custoContinuar;
    public Text nomeCard;
    public Sprite imagem1;
    public Image Item;
    public Image Card;
    public Image ItemEvento01;
    public Text qtdeItemEvento01;
    public Image ItemEvento02;
    public Text qtdeItemEvento02;
    public GameObject dadosVitoria;
    public GameObject BotaoCancel;
    public GameObject BotaoContinuar;
    public GameObject BotaoContinuarWhis;
    public GameObject BotaoContinuarTorre;
    public GameObject BotaoContinuarJiren;

    //Variáveis Derrota
    public Text qtdeZenisPerdeu;
    public GameObject BotaoCancelDerrota;

    //botões da escolha
    public Button trocaPersonagem01;
    public Button trocaPersonagem02;
    public Button trocaPersonagem03;
    public Button trocaPersonagem04;
    public Button trocaPersonagem05;
    public Button trocaPersonagem06;





    /// <summary>
    /// Counts whole seconds for both Update loops; a loop that starts reads whatever value is
    /// already stored, and that value counts toward its threshold.
    /// </summary>
    private int number;
    /// <summary>
    /// Gathers Time.deltaTime; reaching 1 second drops it to 0, so with 1.02 seconds gathered the
    /// extra 0.02 is discarded.
    /// </summary>
    private float secondsCounter;
    private float secondsToCount = 1f;
    /// <summary>
    /// Starts the victory countdown in Update; it clears itself when number reaches 3.
    /// </summary>
    private bool vemAds = false;
    /// <summary>
    /// Starts the repeated atacar calls in Update; it clears itself only once qtdeBuff is 3 or
    /// more.
    /// </summary>
    private bool repeteAtk = false;


    /// <summary>
    /// Runs before the first frame, so these objects are hidden before they can be drawn; every
    /// listed reference must be assigned in the inspector.
    /// </summary>
    void Awake()
    {
        audioMorte.SetActive(false);
        audioDerrota.SetActive(false);
        audioVitoria.SetActive(false);
        audioBatalha.SetActive(true);
        painelDerrota.SetActive(false);
        painelVitoria.SetActive(false);
        danoInimigoOK.SetActive(false);
        audioTeleporter.SetActive(false);
        BotaoCancelDerrota.SetActive(false);
        BotaoCancel.SetActive(false);
        BotaoContinuar.SetActive(false);
        BotaoContinuarWhis.SetActive(false);
        BotaoContinuarTorre.SetActive(false);
        audioFalha.SetActive(false);
        balaoSkill.SetActive(false);
        solarFlareAnimacao.SetActive(false);
        painelAdivinhacao.SetActive(false);
    }


    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (vemAds == true)
        {
            secondsCounter += Time.deltaTime;
            if (secondsCounter >= secondsToCount)
            {
                secondsCounter = 0;
                number++;
            }

            // Finds the label by path on every frame: child 12 of pnlVitoria, then that child's
            // first child; GameObject.Find returns only active objects.
            GameObject
                .Find("pnlVitoria").transform
                .GetChild(12).transform
                .GetChild(0).GetComponent<Text>().text = number.ToString();

            // Example: with number at 0 when the flag turns on, the label shows 0, 1 and 2, then 3
            // is replaced by Continue in the same frame.
            if (number >= 3)
            {
                vemAds = false;
                GameObject
                    .Find("pnlVitoria").transform
                    .GetChild(12).transform
                    .GetChild(0).GetComponent<Text>().text = "Continue";
            }

        }

        if (repeteAtk == true)
        {
            secondsCounter += Time.deltaTime;
            if (secondsCounter >= secondsToCount)
            {
                secondsCounter = 0;
                number++;
            }
            // This branch runs about once per second, and both branches reset number, so the next
            // check waits a full tick.
            if (number >= 1)
            {
                if (Inicio_Batalha.qtdeBuff < 3)
                {
                    atacar();
                    number = 0;
                    Debug.Log("CHAMAR ESPECIAL");
                }
                else
                {
                    repeteAtk = false;
                    GameObject.Find("btAtacar").GetComponent<Ataque_Normal>().atacar();
                    number = 0;
                }
            }
        }

    }




}
