/*
 * Runs one turn of a turn-based battle in which the player's character charges ki or uses a
 * healing item while the enemy answers with a random attack. Each step schedules the next with
 * Invoke. A charge goes atacar → iniciarAtaque → voltarAtaque, a cure goes curarItem →
 * iniciarAtaqueCura → voltarAtaque. From voltarAtaque the turn continues through
 * iniciarAtaqueInimigo → one of atacarInimigo, atacarInimigoMagia or atacarInimigoEspecial →
 * voltarAtaqueInimigo → fecharPainel, unless the enemy is already down. Battle numbers live in
 * static fields of Inicio_Batalha and Dados_Batalha, which this class reads and changes. The turn
 * ends in a victory or defeat screen, a character-swap panel, or a return to the waiting state.
 * Item counts are read from and written to a local SQLite file, with a connection opened and
 * closed around each query.
 */
using UnityEngine;
using System;
using System.IO;
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.UI;


//Aqui é onde controlo de fato a batalha
public class Defesa : MonoBehaviour
{
    
    private string _linhaDeConexao;    //Armazena a linha atual da conexão

    /// <summary>
    /// Opened by ConectarAoServer and released by SairDoServer; each database method here calls the
    /// two as a pair, so a connection exists only between those calls.
    /// </summary>
    private IDbConnection dbconn;      //Variável de conexão
    private IDbCommand _comando;       //Armazena o objeto que entra em contato com o banco de dados
    /// <summary>
    /// Shown by voltarAtaqueInimigo when the fighting character's HP reaches zero while other
    /// characters are still alive.
    /// </summary>
    public GameObject painelTroca;
    /// <summary>
    /// Shown when a turn starts in atacar or curarItem and hidden again in fecharPainel, so it
    /// stays up for the whole exchange of blows.
    /// </summary>
    public GameObject painelEsperar;
    /// <summary>
    /// Damage accumulator shared by the three enemy attack methods; each one overwrites it from its
    /// first step, so no value from an earlier attack carries into a new one.
    /// </summary>
    private static decimal somar;
       
    /// <summary>
    /// The four side objects below are moved and toggled during a turn; their starting positions
    /// are copied into the Vector3 fields at turn start.
    /// </summary>
    public GameObject ladoPersonagem;
    public GameObject ladoInimigo;
    public GameObject ladoPersonagemSkill;
    public GameObject ladoInimigoSkill;
    /// <summary>
    /// Set at turn start; iniciarAtaque and iniciarAtaqueCura place the player's effect here.
    /// </summary>
    Vector3 posicaoInicial;
    /// <summary>
    /// Restored to the enemy after a normal attack, which first moves the enemy onto the player's
    /// skill position.
    /// </summary>
    Vector3 posicialInicialInimigo;
    /// <summary>
    /// Target position for the enemy's normal attack; the enemy is moved here while hidden, so it
    /// reappears next to the player.
    /// </summary>
    Vector3 posicialInicialSkillPerso;
    /// <summary>
    /// Anchor for enemy magic and special effects, which are spawned 330 units to its left.
    /// </summary>
    Vector3 posicialInicialSkillInimigo;
    public Text danoInimigo;
    /// <summary>
    /// Receives the formatted damage dealt to the player, or "ERROU!" when the damage is zero.
    /// </summary>
    public Text danoPersonagem;
    /// <summary>
    /// Damage popup objects; the code calls Dano on their Dano_Subir or Dano_Subir_2 components
    /// before hiding them.
    /// </summary>
    public GameObject danoInimigoOK;
    public GameObject danoPersonagemOK;
    public GameObject painelVitoria;
    public GameObject painelDerrota;
    public Text qtdeZenisPerdeu;
    public GameObject BotaoCancelDerrota;
    /// <summary>
    /// Player animator found by tag at turn start; the enemy attack methods set its "defesa" flag.
    /// </summary>
    private Animator animador;
    /// <summary>
    /// Animator of the clone character, cached once while Inicio_Batalha.clone01 is true and used
    /// every time that flag is checked.
    /// </summary>
    private Animator animadorClone01;
    /// <summary>
    /// Bar images whose fillAmount is set from 0 to 1 by the bar methods below.
    /// </summary>
    public Image barraVidaPersonagem;
    public Image barraEspecialPersonagem;
    public Image barraKiPersonagem;
    /// <summary>
    /// Hidden at the end of the enemy special attack, at the same point where
    /// Inicio_Batalha.solarFlare is reset.
    /// </summary>
    public GameObject solarFlareAnimacao;

    private Animator animadorInimigo;
    public Image barraVidainimigo;
    /// <summary>
    /// Audio objects play by being activated; Awake, the turn steps and the result paths switch
    /// them on and off.
    /// </summary>
    public GameObject audioTeleporter;
    public GameObject audioBatalha;
    public GameObject audioVitoria;
    public GameObject audioDerrota;
    public GameObject audioMorte;
    public GameObject audioKi;
    
    /// <summary>
    /// Labels of the victory and defeat panels, filled by vitoria and derrota.
    /// </summary>
    public Text qtdePontosTreino;
    public Text qtdeLevel;
    public Text qtdeZenis;
    public Text qtdezSilver;
    public Text qtdeItem;
    public Text qtdeCard;
    public Text custoContinuar;


    /// <summary>
    /// Scratch sprite reused by vitoria for every item, event item and card image it loads.
    /// </summary>
    public Sprite imagem1;
    public Image Item;
    public Image Card;
    public Image ItemEvento01;
    public Text qtdeItemEvento01;
    public Image ItemEvento02;
    public Text qtdeItemEvento02;
    /// <summary>
    /// Static flag: when it and Inicio_Batalha.clone01 are both true, the next turn start looks up
    /// the clone's animator and clears this flag, so the lookup runs once until something sets it
    /// again.
    /// </summary>
    public static bool clone02;

    public GameObject dadosVitoria;
    public GameObject BotaoCancel;
    public GameObject BotaoContinuar;
    /// <summary>
    /// Character swap buttons for slots 1 to 6; when the matching character dies,
    /// voltarAtaqueInimigo disables its button and tints it red.
    /// </summary>
    public Button trocaPersonagem01;
    public Button trocaPersonagem02;
    public Button trocaPersonagem03;
    public Button trocaPersonagem04;
    public Button trocaPersonagem05;
    public Button trocaPersonagem06;


    /// <summary>
    /// Quantity read by carregarItens; it keeps its previous value if the query returns no row.
    /// </summary>
    int valorItemCura;

    /// <summary>
    /// Built by GenerateConnectionString as "URI=file:" plus the database path.
    /// </summary>
    private string _stringDeConexao = string.Empty; //Armazena a conexão

    public Defesa()
    {
    }


    //Inicio da batalha
    void Awake()
    {
        // Resets the scene before the first turn: only the battle music is active, and the result
        // panels, the enemy damage popup and both end buttons are hidden.
        audioMorte.SetActive(false);
        audioDerrota.SetActive(false);
        audioVitoria.SetActive(false);
        audioBatalha.SetActive(true);
        audioKi.SetActive(false);
        painelDerrota.SetActive(false);
        painelVitoria.SetActive(false);
        danoInimigoOK.SetActive(false);
        audioTeleporter.SetActive(false);
        BotaoCancel.SetActive(false);
        BotaoContinuar.SetActive(false);
    }

    //Define o tipo do ataque inimigo
   public static int tipoAtaque = 0;

    //Inicio do processamento da batalha
    public void atacar()
    {        
        // Starts a ki-charge turn: shows the waiting panel, records start positions, resolves the
        // animators and starts the ki sound.
        Debug.Log("Inicio Defesa: ");
        painelEsperar.SetActive(true);
        //Setar os lados batalharem 
        posicaoInicial = ladoPersonagem.transform.position;
        // These positions are taken before anything moves, so the later restore in
        // voltarAtaqueInimigo returns the enemy to its pre-turn spot.
        posicialInicialInimigo = ladoInimigo.transform.position;
        posicialInicialSkillPerso = ladoPersonagemSkill.transform.position;
        posicialInicialSkillInimigo = ladoInimigoSkill.transform.position;
        // FindGameObjectWithTag returns the first active object with the tag, so exactly one
        // player object is expected.
        animador = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
        if(Inicio_Batalha.clone01 && clone02)
        {
            Debug.Log("VERIFICA " + clone02);
            // The clone is taken as the child at index 1 of the object named "Personagem";
            // clearing clone02 keeps later turns from repeating the lookup.
            animadorClone01 = GameObject.Find("Personagem").transform.GetChild(1).GetComponent<Animator>();
            clone02 = false;
            Debug.Log("VERIFICA2 " + clone02);
        }
        animadorInimigo = GameObject.FindGameObjectWithTag("Inimigo").GetComponent<Animator>();
        audioKi.SetActive(true);
        // iniciarAtaque runs 0.2 seconds later; until then only the waiting panel and the ki audio
        // have changed.
        Invoke("iniciarAtaque", 0.2F);
        
    }

    //Personagem usa item cura
    public void diminuiItem()
    {
        // Opens a connection, lowers by one the stored quantity of item code 69 for account
        // Dados._id, and closes it; curarItem calls this only after carregarItens reports at least
        // one unit.
        ConectarAoServer();//Conecta no BD Server
        IDbCommand comando2 = dbconn.CreateCommand();  //Cria o comando SQL
        // The amount and the item code are written into the SQL text, while the account is passed
        // as the @conta parameter.
        comando2.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde -" + 1 + " where Conta_Cod = @conta AND Itens_Cod = '" + 69 + "'"; //Define o comando a ser realizado, o cálculo precisa ser adicionado no parenteses
        IDbDataParameter parametroConta = comando2.CreateParameter();
        parametroConta.ParameterName = "@conta";
        parametroConta.Value = Dados._id;
        comando2.Parameters.Add(parametroConta);
        // When no row matches the account and item, the update changes nothing; the affected-row
        // count is not read.
        comando2.ExecuteNonQuery(); //Executa o comando, sem colocar em var
        comando2.Dispose();     //Como não é atribuido a var, realiza o dispose diretamente do comando
        SairDoServer(); //Encerra a session no servidor
    }

    /// <summary>
    /// Reads the stored quantity of item code 69 for account Dados._id into valorItemCura; if
    /// several rows match, the last one read wins.
    /// </summary>
    public void carregarItens()
    {
        ConectarAoServer();//Conecta no BD Server

        IDbCommand comando = dbconn.CreateCommand();  //Cria o comando SQL
        comando.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod =69 AND Conta_Cod = @conta";
        IDbDataParameter parametroConta = comando.CreateParameter();
        parametroConta.ParameterName = "@conta";
        parametroConta.Value = Dados._id;
        comando.Parameters.Add(parametroConta);
        IDataReader dados = comando.ExecuteReader();
        while (dados.Read())
        {
            int codigoItem = (Int32)dados["Itens_Cod"];
            // The row's item code is compared again here before its quantity is taken.
            if (codigoItem == 69)
            {
                // The unboxing cast succeeds only if the reader returns this column as Int32; any
                // other boxed type throws InvalidCastException.
                valorItemCura = (Int32)dados["ItensMeu_Qtde"];
                Debug.Log("QTDE Energia: " + valorItemCura);
            }
        }

        // The reader is closed before SairDoServer disposes the connection it reads from.
        dados.Close();  //Fecha o Data reader
        dados = null;
        SairDoServer(); //Encerra a session no servidor
    }

    /// <summary>
    /// Hides the child at index 6 of the GameController object, the popup curarItem shows when no
    /// item is left; it runs 1 second after that popup appears.
    /// </summary>
    public void falha()
    {
        GameObject thesprites = GameObject.FindGameObjectWithTag("GameController").transform.GetChild(6).gameObject;
        thesprites.SetActive(false);
    }
        

    //Personagem usa item cura
    public void curarItem()
    {
        // The count is reloaded from the database on each call, so the check below sees the stored
        // value rather than a cached one.
        carregarItens();
        //Caso possua itens no inventario
        if (valorItemCura >= 1)
        {
            //Diminui item do pacote
            Debug.Log("Diminuiu Cura: ");
            // The stored count is lowered before any battle state changes; valorItemCura itself is
            // not lowered and is refreshed on the next call.
            diminuiItem(); 


            //Inicia processo de combate
            Debug.Log("Inicio Cura: ");
            // Same turn setup as atacar, so the later steps find positions and animators ready.
            painelEsperar.SetActive(true);
            //Setar os lados batalharem 
            posicaoInicial = ladoPersonagem.transform.position;
            posicialInicialInimigo = ladoInimigo.transform.position;
            posicialInicialSkillPerso = ladoPersonagemSkill.transform.position;
            posicialInicialSkillInimigo = ladoInimigoSkill.transform.position;
            animador = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
            if (Inicio_Batalha.clone01 && clone02)
            {
                Debug.Log("VERIFICA " + clone02);
                animadorClone01 = GameObject.Find("Personagem").transform.GetChild(1).GetComponent<Animator>();
                clone02 = false;
                Debug.Log("VERIFICA2 " + clone02);
            }
            animadorInimigo = GameObject.FindGameObjectWithTag("Inimigo").GetComponent<Animator>();

            GameObject meuCard;
            // SetParent keeps the world transform by default, so the local scale is reset to 1
            // after the object is attached to its new parent.
            meuCard = (GameObject)Instantiate(Resources.Load("Habilidades/Audio/Audio_0181"), new Vector3(0, 0, 0), Quaternion.identity);
            meuCard.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
            meuCard.transform.localScale = new Vector3(1, 1, 1);

            // iniciarAtaqueCura runs 0.2 seconds later and continues through voltarAtaque like a
            // charge turn.
            Invoke("iniciarAtaqueCura", 0.2F);
        }
        else
        {
            //Pop Up falha
            GameObject thesprites = GameObject.FindGameObjectWithTag("GameController").transform.GetChild(6).gameObject;
            // With no item left, the popup child is shown and falha hides it one second later; no
            // turn is started.
            thesprites.SetActive(true);
            Invoke("falha", 1f);
        }
        
    }

    /// <summary>
    /// Applies the cure: spawns the healing effect at the player's start position, sets HP to full,
    /// takes 90% of the current ki, adds special charge and refreshes the three player bars.
    /// </summary>
    public void iniciarAtaqueCura()
    {
        ladoPersonagem.SetActive(true);

        animadorInimigo.SetBool("defesa", true);
        if (Inicio_Batalha.clone01)
        {
            animadorClone01.SetBool("defesa", true);
        }

        GameObject meuCard2;
        meuCard2 = (GameObject)Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_0181"), new Vector3(0, 0, 0), Quaternion.identity);
        meuCard2.transform.SetParent(GameObject.Find("Personagem").transform);
        meuCard2.transform.localScale = new Vector3(1, 1, 1);
        meuCard2.transform.position = posicaoInicial;

        //Processa o dano que será causado
        decimal danoCriticoRegeneratePorcentagem = 0;
        // Regeneration adds 20% of max HP, capped at the max; with max 500 and HP 450, HP becomes
        // 550 and is then cut to 500.
        if(Inicio_Batalha.regenerate == true)
        {
            danoCriticoRegeneratePorcentagem = Inicio_Batalha._persoPrincipalBackup_HP * 20;
            danoCriticoRegeneratePorcentagem = danoCriticoRegeneratePorcentagem / 100;
            if (Inicio_Batalha._persoPrincipal_HP < Inicio_Batalha._persoPrincipalBackup_HP)
            {
                Inicio_Batalha._persoPrincipal_HP += danoCriticoRegeneratePorcentagem;
                if (Inicio_Batalha._persoPrincipal_HP > Inicio_Batalha._persoPrincipalBackup_HP)
                {
                    Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
                }
            }
        }
        //Carrega Especial
        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            // Special charge grows by 2, plus 2 more with aura if it is still at most 10; from 6
            // with aura it goes 8 then 10, from 10 it goes to 12 and stops.
            Inicio_Batalha.carregaEspecial += 2;
            if (Inicio_Batalha.carregaEspecial <= 10 && Inicio_Batalha.aura == true)
            {
                Inicio_Batalha.carregaEspecial += 2;
            }
        }
        danoCriticoRegeneratePorcentagem = 0;
        // Whatever the regeneration step did, HP is set here to its full backup value.
        Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
        // Ki keeps 10% of its current value: 200 becomes 200 - 180 = 20.
        danoCriticoRegeneratePorcentagem = Inicio_Batalha._persoPrincipal_KI * 90;
        danoCriticoRegeneratePorcentagem = danoCriticoRegeneratePorcentagem / 100;
        Inicio_Batalha._persoPrincipal_KI -= danoCriticoRegeneratePorcentagem;
        // A second charge step, so a cure from 4 without aura ends at 8, and with aura at 10.
        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial += 2;
        }


        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        
        // voltarAtaque runs 1.2 seconds later to end the player's half of the turn.
        Invoke("voltarAtaque", 1.2F);

    }

    /// <summary>
    /// Applies a ki charge: spawns the ki effect 25 units above the player's start position,
    /// applies regeneration, special charge and ki gain, then refreshes the player bars.
    /// </summary>
    public void iniciarAtaque()
    {
        ladoPersonagem.SetActive(true);        

        animadorInimigo.SetBool("defesa",true);
        if (Inicio_Batalha.clone01)
        {
            animadorClone01.SetBool("defesa", true);
        }

        GameObject meuCard2;
        meuCard2 = (GameObject)Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI"), new Vector3(0, 0, 0), Quaternion.identity);
        meuCard2.transform.SetParent(GameObject.Find("Personagem").transform);
        meuCard2.transform.localScale = new Vector3(1, 1, 1);
        meuCard2.transform.position = posicaoInicial;
        meuCard2.transform.position += new Vector3(0, 25, 0);

        //Processa o dano que será causado
        if (Inicio_Batalha.regenerate == true)
        {
            // Same regeneration rule as the cure: +20% of max HP, capped at max.
            decimal danoCriticoRegeneratePorcentagem = 0;
            danoCriticoRegeneratePorcentagem = Inicio_Batalha._persoPrincipalBackup_HP * 20;
            danoCriticoRegeneratePorcentagem = danoCriticoRegeneratePorcentagem / 100;
            if (Inicio_Batalha._persoPrincipal_HP < Inicio_Batalha._persoPrincipalBackup_HP)
            {
                Inicio_Batalha._persoPrincipal_HP += danoCriticoRegeneratePorcentagem;
                if (Inicio_Batalha._persoPrincipal_HP > Inicio_Batalha._persoPrincipalBackup_HP)
                {
                    Inicio_Batalha._persoPrincipal_HP = Inicio_Batalha._persoPrincipalBackup_HP;
                }
            }
        }
        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial += 2;
            if (Inicio_Batalha.carregaEspecial <= 10 && Inicio_Batalha.aura == true)
            {
                Inicio_Batalha.carregaEspecial += 2;
            }
        }
        // Ki rises by 15% of its max only when below the max, and again with aura if still below;
        // this is not capped, so max 1000 and ki 900 give 1050.
        if (Inicio_Batalha._persoPrincipal_KI < Inicio_Batalha._persoPrincipalBackup_KI)
        {
            decimal danoCritico = 0;
            danoCritico = Inicio_Batalha._persoPrincipalBackup_KI * 15;
            danoCritico = danoCritico / 100;
            Inicio_Batalha._persoPrincipal_KI += danoCritico;

            if (Inicio_Batalha._persoPrincipal_KI < Inicio_Batalha._persoPrincipalBackup_KI && Inicio_Batalha.aura == true)
            {
                danoCritico = 0;
                danoCritico = Inicio_Batalha._persoPrincipalBackup_KI * 15;
                danoCritico = danoCritico / 100;
                Inicio_Batalha._persoPrincipal_KI += danoCritico;
            }
        }
        

        diminuirBarraVidaPersonagem();
        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        // voltarAtaque runs after 1.2 seconds, enough for the effect to play.
        Invoke("voltarAtaque", 1.2F);

    }

    /// <summary>
    /// Special charge maps to a fill as charge / 10: 6 gives 6 * 100 / 10 = 60, then 60 * 0.01 =
    /// 0.6; values above 10 give a fill above 1, which Image.fillAmount clamps to full.
    /// </summary>
    public void aumentarBarraEspecial()
    {
        decimal danoCriticoRegeneratePorcentagem = 0;
        danoCriticoRegeneratePorcentagem = Inicio_Batalha.carregaEspecial * 100;
        danoCriticoRegeneratePorcentagem = danoCriticoRegeneratePorcentagem / 10;
        float dano = 0;
        dano = (float)danoCriticoRegeneratePorcentagem * 0.01f;
        barraEspecialPersonagem.fillAmount = dano;
    }

    /// <summary>
    /// Fill is current enemy HP over its backup: 300 of 1200 gives 25, then 0.25; the decimal
    /// division throws if the backup HP is zero.
    /// </summary>
    public void diminuirBarraVidaInimigo()
    {
        decimal danoCriticoRegeneratePorcentagem = 0;
        danoCriticoRegeneratePorcentagem = Dados_Batalha._Inimigo_HP * 100;
        danoCriticoRegeneratePorcentagem = danoCriticoRegeneratePorcentagem / Inicio_Batalha._InimigoBackup_HP;
        float dano = 0;
        dano = (float)danoCriticoRegeneratePorcentagem * 0.01f;
        barraVidainimigo.fillAmount = dano;
    }

    /// <summary>
    /// Fill is current ki over its backup ki, in the same way as the HP bars; a ki above its max
    /// gives a full bar.
    /// </summary>
    public void diminuirBarraKiPersonagem()
    {
        decimal danoCriticoRegeneratePorcentagemII = 0;
        danoCriticoRegeneratePorcentagemII = Inicio_Batalha._persoPrincipal_KI * 100;
        danoCriticoRegeneratePorcentagemII = danoCriticoRegeneratePorcentagemII / Inicio_Batalha._persoPrincipalBackup_KI;
        float danoII = 0;
        danoII = (float)danoCriticoRegeneratePorcentagemII * 0.01f;
        barraKiPersonagem.fillAmount = danoII;
    }

    /// <summary>
    /// Ends the player's action: stops pending Invokes, resets animations, removes one object
    /// tagged "Skill" (FindWithTag returns a single match), then either goes to victory or starts
    /// the enemy turn.
    /// </summary>
    public void voltarAtaque()
    {
        CancelInvoke();
        audioKi.SetActive(false); //Desliga audio
        animador.SetBool("ataque",false);
        if (Inicio_Batalha.clone01)
        {
            animadorClone01.SetBool("ataque", false);
        }
        Destroy(GameObject.FindWithTag("Skill")); //Deleta skill personagem
        animadorInimigo.SetBool("defesa", false);
        Debug.Log("HP Inimigo: " + Dados_Batalha._Inimigo_HP);
        if (Dados_Batalha._Inimigo_HP <= 0)
        {
            // The enemy side is hidden, vitoria fills the reward labels, and the victory panel and
            // music are shown.
            danoInimigoOK.GetComponent<Dano_Subir>().Dano();
            danoInimigoOK.SetActive(false);
            vitoria();
            ladoPersonagem.SetActive(true);
            audioMorte.SetActive(true);
            audioBatalha.SetActive(false);
            ladoInimigo.SetActive(false);
            painelDerrota.SetActive(false);
            painelVitoria.SetActive(true);
            Debug.Log("Você Venceu");
            audioVitoria.SetActive(true);
            // gravar saves the win after 0.3 seconds; this path schedules no fecharPainel, so
            // nothing cancels it.
            Invoke("gravar", 0.3F);
        }
        else
        {            
            //Ataque inimigo
            Invoke("iniciarAtaqueInimigo", 0.5F);
        }
    }


    /// <summary>
    /// Picks the enemy attack: Random.Range with int bounds excludes the max, so tipoAtaque is 1, 2
    /// or 3; voltarAtaqueInimigo reads the same static value to undo the matching setup.
    /// </summary>
    public void iniciarAtaqueInimigo()
    {
        // When the player's fourth skill value is at least 30, Dano is called on the enemy damage
        // popup before the attack.
        if (Inicio_Batalha._persoPrincipal_Hab04 >= 30)
        {
            danoInimigoOK.GetComponent<Dano_Subir>().Dano();
        }
        ladoPersonagem.SetActive(true);
        tipoAtaque = UnityEngine.Random.Range(1, 4);
        if(tipoAtaque == 1)
        {
            Debug.Log("Inimigo usou ataque normal");
            danoInimigoOK.SetActive(false);
            // Normal attack: the enemy is moved onto the player's skill position while hidden,
            // with the teleport sound; atacarInimigo shows it again 0.2 seconds later.
            ladoInimigo.transform.position = posicialInicialSkillPerso;
            ladoInimigo.SetActive(false);
            audioTeleporter.SetActive(true);
            Invoke("atacarInimigo", 0.2F);
        }
        else if (tipoAtaque == 2)
        {
            Debug.Log("Inimigo usou Magia");
            danoInimigoOK.SetActive(false);
            ladoInimigo.SetActive(true);
            animadorInimigo.SetBool("magia", true);
            animador.SetBool("defesa", true);
            if (Inicio_Batalha.clone01)
            {
                animadorClone01.SetBool("defesa", true);
            }
            // Magic and special set the player's defence animation now and deal damage 0.7 seconds
            // later.
            Invoke("atacarInimigoMagia", 0.7F);
        }
        else if(tipoAtaque == 3)
        {
            Debug.Log("Inimigo usou Especial");
            danoInimigoOK.SetActive(false);
            ladoInimigo.SetActive(true);
            animadorInimigo.SetBool("especial", true);
            animador.SetBool("defesa", true);
            if (Inicio_Batalha.clone01)
            {
                animadorClone01.SetBool("defesa", true);
            }
            Invoke("atacarInimigoEspecial", 0.7F);
        }
    }

    /// <summary>
    /// Normal enemy hit. Damage is ((attack - debuff) * Hab01 / 18 - defence) / 18 * 0.5 + r, with
    /// r from 0 to 9. For attack 1000, debuff 100, Hab01 3, defence 50 and r 4: 900 * 3 / 18 = 150,
    /// minus 50 = 100, / 18 ≈ 5.56, halved ≈ 2.78, plus 4 ≈ 6.78, shown as 7.
    /// </summary>
    public void atacarInimigo()
    {
        ladoInimigo.SetActive(true);
        animadorInimigo.SetBool("ataque", true);
        animador.SetBool("defesa",true);
        if (Inicio_Batalha.clone01)
        {
            animadorClone01.SetBool("defesa", true);
        }
        //Causar dano
        decimal ataqueInimigoHab01 = Dados_Batalha._Inimigo_Ataque;
        decimal multiplicadorAtaqueInimigo = Dados_Batalha._Inimigo_Hab01;
        decimal defesaPersonagem = Inicio_Batalha._persoPrincipal_Defesa;
        decimal calcularCriticoAleatorio = UnityEngine.Random.Range(0, 10);
        somar = (ataqueInimigoHab01 - Inicio_Batalha._InimigoDiminuiStatus);
        somar = (somar * multiplicadorAtaqueInimigo);
        somar = somar / 18;
        somar -= defesaPersonagem;
        somar = somar / 18;
        somar *= 50;
        somar = somar / 100;
        somar = somar + calcularCriticoAleatorio;

        // The random bonus is added first, so a slightly negative base can still end positive; a
        // negative total, or solarFlare above 5, makes the damage 0.
        if(somar < 0 || Inicio_Batalha.solarFlare > 5)
        {
            somar = 0;
        }
        // Damage above the limit is held just under it before it is stored and subtracted.
        if (somar > 1000000000000000000)
        {
            somar = 999999999999999999;
        }

        Inicio_Batalha._danoCausado = somar;

        // HP may drop below zero; voltarAtaqueInimigo tests for HP at or below 0.
        Inicio_Batalha._persoPrincipal_HP -= somar;

        // N0 rounds to a whole number with the current culture's group separators, so 6.78 shows
        // as "7".
        string x = string.Format("{0:N0}", somar);
        danoPersonagem.text = x.ToString(); //Show dano ao personagem
        if (somar <= 0)
        {
            danoPersonagem.text = "ERROU!";
        }
        // Called after HP is lowered and before voltarAtaqueInimigo makes its death checks.
        Inicio_Batalha.verificarSobrevivencia();
        Debug.Log("Dano Causado no Personagem foi: " + x);
        // voltarAtaqueInimigo runs 1.2 seconds later.
        Invoke("voltarAtaqueInimigo", 1.2F);
    }

    /// <summary>
    /// Magic attack: loads the prefab and audio named from the enemy's Hab01 code, then deals
    /// damage with the normal-attack formula using Hab01 as the multiplier.
    /// </summary>
    public void atacarInimigoMagia()
    {
        //Instancia a habilidade magia
        string habilidades = string.Empty;

        // Codes are zero-padded to four digits: 7 gives "0007", 45 gives "0045", 123 gives "0123",
        // while codes of 1000 or more get one leading zero.
        if (Dados_Batalha._Inimigo_Hab01_Cod < 10)
        {
            habilidades = "000" + Dados_Batalha._Inimigo_Hab01_Cod.ToString();
        }
        else if (Dados_Batalha._Inimigo_Hab01_Cod > 9 && Dados_Batalha._Inimigo_Hab01_Cod < 100)
        {
            habilidades = "00" + Dados_Batalha._Inimigo_Hab01_Cod.ToString();
        }
        else
        {
            habilidades = "0" + Dados_Batalha._Inimigo_Hab01_Cod.ToString();
        }

        GameObject meuCard2;
        meuCard2 = (GameObject)Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_" + habilidades), new Vector3(0, 0, 0), Quaternion.identity);
        meuCard2.transform.SetParent(GameObject.Find("Inimigo_Skill").transform);
        meuCard2.transform.localScale = new Vector3(1, 1, 1);
        Debug.Log("Coord Skill: " + posicialInicialSkillInimigo);
        meuCard2.transform.position = posicialInicialSkillInimigo;
        // The effect is placed 330 units left of the enemy skill anchor recorded at turn start.
        meuCard2.transform.position += new Vector3(-330, 0, 0);
        Debug.Log("Coord Skill: " + meuCard2.transform.position);

        //Instancia audio
        GameObject meuCard3;
        meuCard3 = (GameObject)Instantiate(Resources.Load("Habilidades/Audio/Audio_" + habilidades), new Vector3(0, 0, 0), Quaternion.identity);
        // The audio object is placed under Personagem_Skill, and its scale is reset for the same
        // SetParent reason as in curarItem.
        meuCard3.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        meuCard3.transform.localScale = new Vector3(1, 1, 1);
        Debug.Log("Coord Skill: " + posicialInicialSkillInimigo);

        //Causar dano
        decimal ataqueInimigoHab01 = Dados_Batalha._Inimigo_Ataque;
        decimal multiplicadorAtaqueInimigo = Dados_Batalha._Inimigo_Hab01;
        decimal defesaPersonagem = Inicio_Batalha._persoPrincipal_Defesa;
        decimal calcularCriticoAleatorio = UnityEngine.Random.Range(0, 10);
        somar = (ataqueInimigoHab01 - Inicio_Batalha._InimigoDiminuiStatus);
        somar = (somar * multiplicadorAtaqueInimigo);
        somar = somar / 18;
        somar -= defesaPersonagem;
        somar = somar / 18;
        somar *= 50;
        somar = somar / 100;
        somar = somar + calcularCriticoAleatorio;

        if (somar < 0 || Inicio_Batalha.solarFlare > 5)
        {
            somar = 0;
        }
        if (somar > 1000000000000000000)
        {
            somar = 999999999999999999;
        }

        Inicio_Batalha._danoCausado = somar;

        Inicio_Batalha._persoPrincipal_HP -= somar;

        string x = string.Format("{0:N0}", somar);
        danoPersonagem.text = x.ToString(); //Show dano ao personagem
        if (somar <= 0)
        {
            danoPersonagem.text = "ERROU!";
        }
        Inicio_Batalha.verificarSobrevivencia();
        Debug.Log("Dano Causado no Personagem foi: " + x);
        // The longer 1.4-second delay covers the magic animation.
        Invoke("voltarAtaqueInimigo", 1.4F);
    }

    /// <summary>
    /// Special attack: like the magic attack but named and multiplied by Hab02; it also ends the
    /// solar flare state after dealing damage.
    /// </summary>
    public void atacarInimigoEspecial()
    {
        //Instancia a habilidade especial
        string habilidades = string.Empty;

        if (Dados_Batalha._Inimigo_Hab02_Cod < 10)
        {
            habilidades = "000" + Dados_Batalha._Inimigo_Hab02_Cod.ToString();
        }
        else if (Dados_Batalha._Inimigo_Hab02_Cod > 9 && Dados_Batalha._Inimigo_Hab02_Cod < 100)
        {
            habilidades = "00" + Dados_Batalha._Inimigo_Hab02_Cod.ToString();
        }
        else
        {
            habilidades = "0" + Dados_Batalha._Inimigo_Hab02_Cod.ToString();
        }

        GameObject meuCard2;
        meuCard2 = (GameObject)Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_" + habilidades), new Vector3(0, 0, 0), Quaternion.identity);
        meuCard2.transform.SetParent(GameObject.Find("Inimigo_Skill").transform);
        meuCard2.transform.localScale = new Vector3(1, 1, 1);
        Debug.Log("Coord Skill: " + posicialInicialSkillInimigo);
        meuCard2.transform.position = posicialInicialSkillInimigo;
        meuCard2.transform.position += new Vector3(-330, 0, 0);
        Debug.Log("Coord Skill: " + meuCard2.transform.position);

        //Instancia audio
        GameObject meuCard3;
        meuCard3 = (GameObject)Instantiate(Resources.Load("Habilidades/Audio/Audio_" + habilidades), new Vector3(0, 0, 0), Quaternion.identity);
        meuCard3.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        meuCard3.transform.localScale = new Vector3(1, 1, 1);
        Debug.Log("Coord Skill: " + posicialInicialSkillInimigo);

        //Causar dano
        decimal ataqueInimigoHab01 = Dados_Batalha._Inimigo_Ataque;
        // Hab02 multiplies the base here, where the magic attack uses Hab01.
        decimal multiplicadorAtaqueInimigo = Dados_Batalha._Inimigo_Hab02;
        decimal defesaPersonagem = Inicio_Batalha._persoPrincipal_Defesa;
        decimal calcularCriticoAleatorio = UnityEngine.Random.Range(0, 10);
        somar = (ataqueInimigoHab01 - Inicio_Batalha._InimigoDiminuiStatus);
        somar = (somar * multiplicadorAtaqueInimigo);
        somar = somar / 18;
        somar -= defesaPersonagem;
        somar = somar / 18;
        somar *= 50;
        somar = somar / 100;
        somar = somar + calcularCriticoAleatorio;

        if (somar < 0 || Inicio_Batalha.solarFlare > 5)
        {
            somar = 0;
        }
        if (somar > 1000000000000000000)
        {
            somar = 999999999999999999;
        }

        Inicio_Batalha._danoCausado = somar;

        Inicio_Batalha._persoPrincipal_HP -= somar;

        string x = string.Format("{0:N0}", somar);
        danoPersonagem.text = x.ToString(); //Show dano ao personagem
        if (somar <= 0)
        {
            danoPersonagem.text = "ERROU!";
        }
        // solarFlare is reset only after this attack's damage check, so a value above 5 still
        // blocks the special's damage before being cleared.
        Inicio_Batalha.solarFlare = 0;
        solarFlareAnimacao.SetActive(false);

        Inicio_Batalha.verificarSobrevivencia();

        Debug.Log("Dano Causado no Personagem foi: " + x);
        Invoke("voltarAtaqueInimigo", 1.4F);
    }

    /// <summary>
    /// Fill is current HP over max HP; negative HP gives a negative fill, which fillAmount clamps
    /// to 0.
    /// </summary>
    public void diminuirBarraVidaPersonagem()
    {
        decimal danoCriticoRegeneratePorcentagem = 0;
        danoCriticoRegeneratePorcentagem = Inicio_Batalha._persoPrincipal_HP * 100;
        danoCriticoRegeneratePorcentagem = danoCriticoRegeneratePorcentagem / Inicio_Batalha._persoPrincipalBackup_HP;
        Debug.Log("HP Backup: " + Inicio_Batalha._persoPrincipalBackup_HP);
        float dano = 0;
        dano = (float)danoCriticoRegeneratePorcentagem * 0.01f;
        barraVidaPersonagem.fillAmount = dano;
    }

    /// <summary>
    /// Undoes the enemy attack, refreshes the HP bar and resolves the player's death: marks the
    /// fighting slot dead, then ends the battle if no character is left, or opens the swap panel if
    /// some remain.
    /// </summary>
    public void voltarAtaqueInimigo()
    {
        Destroy(GameObject.FindWithTag("Skill")); //Deleta skill inimigo
    
        diminuirBarraVidaPersonagem();
        audioTeleporter.SetActive(false);
        danoPersonagemOK.SetActive(true);
        // After a normal attack the enemy is still hidden; it goes back to its start position here
        // and fecharPainel shows it again.
        if(tipoAtaque == 1)
        {
            ladoInimigo.SetActive(false);
            animadorInimigo.SetBool("ataque", false);
            animadorInimigo.SetBool("magia", false);
            animadorInimigo.SetBool("especial", false);
            ladoInimigo.transform.position = posicialInicialInimigo;
        }
        else
        {
            ladoInimigo.SetActive(true);
            animadorInimigo.SetBool("ataque", false);
            animadorInimigo.SetBool("magia", false);
            animadorInimigo.SetBool("especial", false);
        }
        animador.SetBool("defesa", false);
        if (Inicio_Batalha.clone01)
        {
            animadorClone01.SetBool("defesa", false);
        }
        Debug.Log("HP Personagem: " + Inicio_Batalha._persoPrincipal_HP);
        if (Inicio_Batalha._persoPrincipal_HP <= 0)
        {
            //ZERAR PARAMETROS
            Inicio_Batalha.regenerate = false;
            Inicio_Batalha.aura = false;
            Inicio_Batalha.bomb = 1;
            Inicio_Batalha.inityEnergy = false;
            Inicio_Batalha.revival = false;
            Inicio_Batalha.last = false;
            Inicio_Batalha.timeSkip = false;
            // One death lowers the live count, and qualPersonagemEstaLutando (1 to 6) picks which
            // slot flag and swap button are turned off.
            Inicio_Batalha.qtdePersonagensVivos -= 1;
            if(Inicio_Batalha.qualPersonagemEstaLutando == 1)
            {
                Inicio_Batalha.PersonagemVivo01 = false;
                trocaPersonagem01.enabled = false;
                trocaPersonagem01.GetComponent<Image>().color = Color.red;
            }
            if (Inicio_Batalha.qualPersonagemEstaLutando == 2)
            {
                Inicio_Batalha.PersonagemVivo02 = false;
                trocaPersonagem02.enabled = false;
                trocaPersonagem02.GetComponent<Image>().color = Color.red;
            }
            if (Inicio_Batalha.qualPersonagemEstaLutando == 3)
            {
                Inicio_Batalha.PersonagemVivo03 = false;
                trocaPersonagem03.enabled = false;
                trocaPersonagem03.GetComponent<Image>().color = Color.red;
            }
            if (Inicio_Batalha.qualPersonagemEstaLutando == 4)
            {
                Inicio_Batalha.PersonagemVivo04 = false;
                trocaPersonagem04.enabled = false;
                trocaPersonagem04.GetComponent<Image>().color = Color.red;
            }
            if (Inicio_Batalha.qualPersonagemEstaLutando == 5)
            {
                Inicio_Batalha.PersonagemVivo05 = false;
                trocaPersonagem05.enabled = false;
                trocaPersonagem05.GetComponent<Image>().color = Color.red;
            }
            if (Inicio_Batalha.qualPersonagemEstaLutando == 6)
            {
                Inicio_Batalha.PersonagemVivo06 = false;
                trocaPersonagem06.enabled = false;
                trocaPersonagem06.GetComponent<Image>().color = Color.red;
            }
        }
        //Verificar de todos morreram
        if (Inicio_Batalha._persoPrincipal_HP <= 0 && Inicio_Batalha.qtdePersonagensVivos <= 0)
        {
            // With tournament result code 9998, losing every character still goes down the victory
            // path; the enemy counters are set to 1 and the code is cleared to 0 before the save.
            if(Escolha_Luta_Torneio.tipoResultadoBattle == 9998)
            {
                Destroy(GameObject.FindWithTag("Skill")); //Deleta skill inimigo
                danoInimigoOK.GetComponent<Dano_Subir>().Dano();
                danoInimigoOK.SetActive(false);
                vitoria();
                Inicio_Batalha.qualInimigoEstaLutando = 1;
                Inicio_Batalha.qtdeInimigosVivos = 1;
                ladoPersonagem.SetActive(true);
                audioMorte.SetActive(true);
                audioBatalha.SetActive(false);
                ladoInimigo.SetActive(false);
                painelDerrota.SetActive(false);
                painelVitoria.SetActive(true);
                BotaoContinuar.SetActive(false);
                Debug.Log("Você Venceu");
                Escolha_Luta_Torneio.tipoResultadoBattle = 0;
                audioVitoria.SetActive(true);
                Invoke("gravarInfinity", 0.3F);
                BotaoContinuar.SetActive(false);
            }
            else
            {
                // Any other code leads to the defeat screen, and gravarDerrota saves after 0.3
                // seconds.
                derrota();
                audioMorte.SetActive(true);
                audioBatalha.SetActive(false);
                audioDerrota.SetActive(true);
                ladoPersonagem.SetActive(false);
                painelDerrota.SetActive(true);
                painelVitoria.SetActive(false);
                Debug.Log("Você Perdeu");
                audioVitoria.SetActive(false);
                Invoke("gravarDerrota", 0.3F);
            }
        }

        // With characters left, the dead one is hidden and the swap panel opens; the battle
        // continues once the player picks another.
        if (Inicio_Batalha._persoPrincipal_HP <= 0 && Inicio_Batalha.qtdePersonagensVivos > 0)
        {
            audioMorte.SetActive(true);
            ladoPersonagem.SetActive(false);
            painelTroca.SetActive(true);
            Debug.Log("Você Perdeu - Trocar Personagem");
        }

        // fecharPainel runs 0.5 seconds later on every path; gravar, gravarInfinity and
        // gravarDerrota are scheduled at 0.3 seconds, so they run before its CancelInvoke.
        Invoke("fecharPainel", 0.5F);

    }

    /// <summary>
    /// Closes the turn: shows the enemy again, fires and hides the player damage popup, hides the
    /// waiting panel, removes a leftover skill object and cancels any pending Invoke.
    /// </summary>
    public void fecharPainel()
    {
        audioMorte.SetActive(false);
        ladoInimigo.SetActive(true);
        danoPersonagemOK.GetComponent<Dano_Subir_2>().Dano();
        danoPersonagemOK.SetActive(false);
        painelEsperar.SetActive(false);
        Destroy(GameObject.FindWithTag("Skill")); //Deleta skill inimigo
        CancelInvoke();
    }

    //Calcula os dados para gravar derrota
    public void derrota()
    {
        // The lost amount shown is twice the enemy's zeni drop; for a drop of 40 the label shows
        // 80 and Vitoria.Zenis holds 80.
        decimal ganharZenis = 0;
        ganharZenis = 0;
        ganharZenis = Dados_Batalha._Inimigo_DropZenis * 2;
        if (Selecao.linkMapa == "Tela_Torneio")
        {
            // Tournament screens record their own result codes here; the arena case also adds one
            // to InimigosTorneio.qtdeMeusPerso when the code was 50.
            Escolha_Luta_Torneio.tipoResultadoBattle = 3;
        }

        //Se Torneio for Arena
        if(Selecao.linkMapa == "Tela_Torneio_Arena" && Escolha_Luta_Torneio.tipoResultadoBattle == 50)
        {
            Escolha_Luta_Torneio.tipoResultadoBattle = 555;
            InimigosTorneio.qtdeMeusPerso += 1;
        }
        qtdeZenisPerdeu.text = ganharZenis.ToString();
        Vitoria.Zenis = ganharZenis;
        // The enemy stat debuff is cleared so it does not carry into the next battle.
        Inicio_Batalha._InimigoDiminuiStatus = 0;
    }

    //Salva derrota
    public void gravarDerrota()
    {
        // Saving is handed to the Vitoria component on the GameController object; the cancel
        // button appears afterwards and the debuff is cleared again.
        GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarDerrota();//Chama o script derrota
        BotaoCancelDerrota.SetActive(true);
        Inicio_Batalha._InimigoDiminuiStatus = 0;
    }    

    //Apresenta Vitoria
    public void vitoria()
    {
        Destroy(GameObject.FindWithTag("Skill")); //Deleta skill inimigo
        // Rewards multiplier from account type: 1 by default, 2 when tipoContaVerifica is 2, and 3
        // when it is above 2.
        int p;
        p = 1; //PADRAO

        if (Selecao.tipoContaVerifica == 2)
        {
            //StandardPremium
            p = 2;
        }
        if (Selecao.tipoContaVerifica > 2)
        {
            //Plus e Black
            p = 3;
        }

        //Apresenta Pontos de treino que o jogador acabou de ganhar
        long ganharPontosTreino = 0;
        // Training points are enemy drop times the player's rate times p: drop 10, rate 5 and p 3
        // give 150.
        ganharPontosTreino = Dados_Batalha._Inimigo_DropPontosTreino * Dados._dadosPontosTreino;
        ganharPontosTreino = ganharPontosTreino * p;
        qtdePontosTreino.text = ganharPontosTreino.ToString();
        Vitoria.PontosTreino = ganharPontosTreino;

        //Apresenta Level que o jogador acabou de ganhar
        ganharPontosTreino = 0;
        // The level reward uses drop times rate only; the account multiplier is not applied.
        ganharPontosTreino = Dados_Batalha._Inimigo_DropLevel * Dados._dadosLevel;
        qtdeLevel.text = ganharPontosTreino.ToString();
        Vitoria.Level = ganharPontosTreino;

        //Apresenta Zenis que o jogador acabou de ganhar
        ganharPontosTreino = 0;
        ganharPontosTreino = Dados_Batalha._Inimigo_DropZenis * Dados._dadosZenis;
        ganharPontosTreino = ganharPontosTreino * p;
        qtdeZenis.text = ganharPontosTreino.ToString();
        Vitoria.Zenis = ganharPontosTreino;

        //Verifica se a conta tem premium
        if (Dados._dadosZSilver > 0)
        {
            qtdezSilver.text = Dados._dadosZSilver.ToString();
        }
        
        
        //Apresenta Stone Quantidade
        qtdeItem.text = Dados._dadosItens.ToString();
        //Apresenta Item que o jogador ganhou.
        int itemGanhar = UnityEngine.Random.Range(0, 10);
        
        Debug.Log("Item Ganho: " + Dados_Batalha._Inimigo_DropItemCod);
        // Only a roll of 5 out of 0 to 9, a 1-in-10 chance, awards the enemy's drop item; any
        // other roll awards item code 34.
        if (itemGanhar == 5)
        {
            Vitoria.codItem = Dados_Batalha._Inimigo_DropItemCod;
            if (Dados_Batalha._Inimigo_DropItemCod < 10)
            {
                // Item sprite names are padded to three digits: 7 gives "007", 45 gives "045", 123
                // stays "123".
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + Dados_Batalha._Inimigo_DropItemCod.ToString());
                Item.sprite = imagem1;
            }
            else if (Dados_Batalha._Inimigo_DropItemCod > 9 && Dados_Batalha._Inimigo_DropItemCod < 100)
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + Dados_Batalha._Inimigo_DropItemCod.ToString());
                Item.sprite = imagem1;
            }
            else
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + Dados_Batalha._Inimigo_DropItemCod.ToString());
                Item.sprite = imagem1;
            }
        }
        else
        {
            imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_034");
            Item.sprite = imagem1;
            Vitoria.codItem = 34;
        }

        //Item Evento
        if(Dados._dadosEventoDropItem01 > 0)
        {
            // Event items are shown only for a code above 0; with no event item the quantity text
            // is cleared and the sprite is left unchanged.
            if (Dados._dadosEventoDropItem01 < 10)
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + Dados._dadosEventoDropItem01.ToString());
                ItemEvento01.sprite = imagem1;
            }
            else if (Dados._dadosEventoDropItem01 > 9 && Dados._dadosEventoDropItem01 < 100)
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + Dados._dadosEventoDropItem01.ToString());
                ItemEvento01.sprite = imagem1;
            }
            else
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + Dados._dadosEventoDropItem01.ToString());
                ItemEvento01.sprite = imagem1;
            }
            qtdeItemEvento01.text = Dados._dadosEventoQtdeDropItem01.ToString();
        }
        else
        {
            qtdeItemEvento01.text = string.Empty;
        }
        
        if (Dados._dadosEventoDropItem02 > 0)
        {
            if (Dados._dadosEventoDropItem02 < 10)
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + Dados._dadosEventoDropItem02.ToString());
                ItemEvento02.sprite = imagem1;
            }
            else if (Dados._dadosEventoDropItem02 > 9 && Dados._dadosEventoDropItem02 < 100)
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + Dados._dadosEventoDropItem02.ToString());
                ItemEvento02.sprite = imagem1;
            }
            else
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + Dados._dadosEventoDropItem02.ToString());
                ItemEvento02.sprite = imagem1;
            }
            qtdeItemEvento02.text = Dados._dadosEventoQtdeDropItem02.ToString();
        }
        else
        {
            qtdeItemEvento02.text = string.Empty;
        }

        //Apresenta Card que o jogador ganhou.
        qtdeCard.text = "1";
        // Card sprite names are padded to four digits, like skill names; qtdeCard always shows 1.
        if (Dados_Batalha._Inimigo_DropCardCod < 10)
        {
            imagem1 = Resources.Load<Sprite>("Cards/Card_000" + Dados_Batalha._Inimigo_DropCardCod.ToString());
            Card.sprite = imagem1;
        }
        else if (Dados_Batalha._Inimigo_DropCardCod > 9 && Dados_Batalha._Inimigo_DropCardCod < 100)
        {
            imagem1 = Resources.Load<Sprite>("Cards/Card_00" + Dados_Batalha._Inimigo_DropCardCod.ToString());
            Card.sprite = imagem1;
        }
        else
        {
            imagem1 = Resources.Load<Sprite>("Cards/Card_0" + Dados_Batalha._Inimigo_DropCardCod.ToString());
            Card.sprite = imagem1;
        }

        decimal custoZenis;
        // The cost to continue is five times the enemy's zeni drop: a drop of 40 costs 200.
        custoZenis = Dados_Batalha._Inimigo_DropZenis * 5;
        custoContinuar.text = custoZenis.ToString();



    }

    /// <summary>
    /// Saves a 9998-code win reached in voltarAtaqueInimigo; the continue button stays hidden.
    /// </summary>
    public void gravarInfinity()
    {
        GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarVitoria();//Chama o script vitoria
        BotaoCancel.SetActive(true);
        BotaoContinuar.SetActive(false);
    }
    //Salvar os dados da vitoria
    public void gravar()
    {
        // Saves a normal win and offers continue, unless the result code is 9998.
        GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarVitoria();//Chama o script vitoria
        BotaoCancel.SetActive(true);
        BotaoContinuar.SetActive(true);
        //Caso seja infinity desativa o botão continuar
        if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998)
        {
            BotaoContinuar.SetActive(false);
        }
    }

    //CONEXÃO AO BANCO DE DADOS
    private void ConectarAoServer()
    {
        // Makes sure the database file exists, then opens a new connection into dbconn; callers
        // must call SairDoServer to release it.
        GenerateConnectionString("dbworldNovo.db");

        string conn = _stringDeConexao; //Salva a string de conexão

        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();
    }



    /// <summary>
    /// If the file under persistentDataPath is missing or empty, it is copied from the jar:file
    /// path inside the application package, as used on Android; an existing non-empty file is kept
    /// as is.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // This loop holds the calling thread until the WWW download is done, so the bytes are
            // complete before they are written.
            while (!loadDB.isDone) { }
            System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
        }

        string AppDB = filepath; // AppDB recebe inteiro caminho do DB
        // The "URI=file:" prefix is the connection string form read by the Mono SQLite client.
        _stringDeConexao = "URI=file:" + AppDB; // stringDeConexao possui o caminho URI e AppDb
    }

    /// <summary>
    /// Releases the connection opened by ConectarAoServer; every query method here calls it after
    /// its command or reader is finished.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();   //Libera o objeto
        dbconn.Close();     //Fecha conexão

        Debug.Log("ConexãoFechada"); //DebugLog só para facilitar a visualização.
    }



}
