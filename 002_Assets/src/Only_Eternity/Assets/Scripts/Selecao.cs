/*
 * Loads the logged-in account from a local SQLite file and fills the selection screen with it.
 * Awake makes sure the database file exists under the persistent data path, opens a connection and
 * reads the news row and the Servidor row; Perso then reads the account, the planet sprites and
 * the six lineup slots into the static Dados fields. Start, which Unity runs after Awake, compares
 * those Dados values with fixed thresholds and names, stores Promo.banir in PlayerPrefs and
 * toggles panels. While the static flag atualizar is false, Start also rewrites rows of the enemy,
 * item, rank, card and skill tables and sets the Servidor event multipliers from the network day
 * of week. The field dbconn is shared by the database helpers and replaced by each
 * ConectarAoServer call; SairDoServer disposes whichever connection it holds.
 */
using System;
using UnityEngine;
using Mono.Data.SqliteClient;
using UnityEngine.SceneManagement;
using System.Data;
using System.Net;
using System.Net.Sockets;
using UnityEngine.UI;
using System.IO;




/// <summary>
/// Static fields here outlive the component and keep their values when the scene is loaded again in
/// the same process. That is how atualizar, relogio, dialogo and verificaNoticia carry state from
/// one visit of this screen to the next. Instance fields, including dbconn and the UI references,
/// start fresh with every new component.
/// </summary>
public class Selecao : MonoBehaviour
{

    /// <summary>
    /// Backing store for the SelectChar property; nothing in this class derives a value for it.
    /// </summary>
    private int _selectChar;
    /// <summary>
    /// Filled by GenerateConnectionString as "URI=file:" followed by the database path. It stays
    /// empty until that method runs, and ConectarAoServer builds its connection from it.
    /// </summary>
    private string _stringDeConexao = string.Empty;
    private string _linhaDeConexao;

    /// <summary>
    /// The connection used by every query in this class. ConectarAoServer assigns a newly opened
    /// connection to this field, dropping the reference to the previous one. SairDoServer disposes
    /// only the connection held here at that moment.
    /// </summary>
    private IDbConnection dbconn;
    /// <summary>
    /// Command object reused by Noticia, DadosServer, verificarMensagensNovas and Perso. Each of
    /// them assigns a new command from dbconn to it before use, so it always belongs to the
    /// connection that was current at that time.
    /// </summary>
    private IDbCommand _comando;

    /// <summary>
    /// Labels that Perso fills from the Conta row: world id, team name, VIP end date and the three
    /// currency amounts. The ranking label is set by rankingNome, and tipoConta is set by Perso or
    /// by Start's VIP check.
    /// </summary>
    public Text mundoID;
    public Text nomeEquipe;
    public Text ranking;
    public Text tipoConta;
    public Text dataTerminoVip;
    public Text zenis;
    public Text zSilver;
    public Text zGold;
    /// <summary>
    /// Both planet images receive sprites from the branch in Perso that matches planetaVerifica.
    /// </summary>
    public Image planeta;
    public Image planeta02;
    /// <summary>
    /// Copied from the Conta_Sexo column in Perso. Awake reads news only while this is not
    /// "Encerrado". Start shows caixaDialogo when it is "Encerrado", empty or null, and hides the
    /// dialog box for any other value.
    /// </summary>
    public static string dialogo;
    /// <summary>
    /// Dialog panel that Start shows or hides depending on the value of dialogo.
    /// </summary>
    public GameObject caixaDialogo;
    /// <summary>
    /// Account type read from TpConta_Cod. In Perso, 2 shows "Vip Premium", 3 shows "Vip Plus", and
    /// 4 or 5 sets the flag and loads Tela_Inicial. Start forces this to 3 when the VIP level check
    /// reaches 5.
    /// </summary>
    public static int tipoContaVerifica;
    /// <summary>
    /// Planet code read from Tipo_Cod. Perso maps 0, 1 and 2 to their own sprite sets, and any
    /// other value to the last set.
    /// </summary>
    public static int planetaVerifica;
    /// <summary>
    /// Buttons whose sprites Perso swaps to match the planet.
    /// </summary>
    public Image botaoPlaneta;
    public Image botaoPremium;
    public Image botaoLoja;
    public static bool adsFree;
    public static string linkMapa;
    /// <summary>
    /// Panels set to fixed states in Awake. Eventos is then switched on or off again from
    /// Dados._dadosEvento.
    /// </summary>
    public GameObject vip;
    public GameObject patrulheiro;
    public GameObject Eventos;
    public GameObject msgNova;
    /// <summary>
    /// Filled by Noticia from the ConversaGlobal row with Glob_Cod 0.
    /// </summary>
    public Text tituloNoticia;
    public Text descrNoticia;
    /// <summary>
    /// News panel. Start switches it on first and then off again when dialogo is finished or empty,
    /// or when verificaNoticia is false. Update also hides it on every frame while verificaNoticia
    /// is false.
    /// </summary>
    public GameObject ativarNoticia;
    /// <summary>
    /// True by default. While it is true, Awake may read the news. Once some other code sets it
    /// false, the news panel stays hidden and Start may show pnlDesafios child 2.
    /// </summary>
    public static bool verificaNoticia = true;
    /// <summary>
    /// Starts as "FECHADO" and is overwritten by Conta_Adicional1 in Perso. Start enables
    /// btBossBattle only for "0" or "LIVRE", so the button stays hidden when the column holds
    /// anything else or the account row is missing.
    /// </summary>
    private string verficaBoss = "FECHADO";



    //bloco - perso1
    private int QtPerso;
    /// <summary>
    /// imagem1 is also used as a scratch sprite variable. Perso and rankingNome overwrite it with
    /// each sprite they load before assigning that sprite elsewhere, so it does not keep the
    /// slot-one picture.
    /// </summary>
    public Sprite imagem1;
    /// <summary>
    /// Per-slot UI references; the six blocks below repeat this shape for slots two to six.
    /// </summary>
    public Button botaPerso1;
    public Text nomePerso1;
    public Image fundo01;
    public Image rank01;
    /// <summary>
    /// rank1 to rank6 receive Dragon_List.Rank_Cod for the character in each lineup slot. If a slot
    /// query finds no row, the value from the previous assignment stays, which starts as zero.
    /// </summary>
    private int rank1;

    //bloco - perso2
    public Sprite imagem2;
    public Button botaPerso2;
    public Text nomePerso2;
    public Image fundo02;
    public Image rank02;
    private int rank2;

    //bloco - perso3
    public Sprite imagem3;
    public Button botaPerso3;
    public Text nomePerso3;
    public Image fundo03;
    public Image rank03;
    private int rank3;

    //bloco - perso4
    public Sprite imagem4;
    public Button botaPerso4;
    public Text nomePerso4;
    public Image fundo04;
    public Image rank04;
    private int rank4;

    //bloco - perso5
    public Sprite imagem5;
    public Button botaPerso5;
    public Text nomePerso5;
    public Image fundo05;
    public Image rank05;
    private int rank5;

    //bloco - perso6
    public Sprite imagem6;
    public Button botaPerso6;
    public Text nomePerso6;
    public Image fundo06;
    public Image rank06;
    private int rank6;
    /// <summary>
    /// Number of Personagem_equipe rows for the account, set by persoReservas. If the count fails,
    /// the previous value remains.
    /// </summary>
    public static int qtdePersoReserva = 0;
    /// <summary>
    /// Awake sets this true when Dados._dadosEvento is 2 or more. Every branch of the event block
    /// in Start sets it back to false.
    /// </summary>
    public static bool evento = false;
    /// <summary>
    /// Zero at launch. Start queries network time only while it is zero and then sets it to 1.
    /// Because it is static, it stays 1 on later visits of this screen in the same process.
    /// </summary>
    public static int relogio = 0;
    /// <summary>
    /// Guards the one-time batch of table rewrites in Start. It is set true right after the
    /// connection opens and before any write runs. An exception thrown partway through the batch
    /// therefore still leaves it true, and the batch is not retried on the next visit.
    /// </summary>
    public static bool atualizar = false;

    /// <summary>
    /// Read in Perso from Conta_PontosConta of the fixed row with Conta_Cod 4445. A value of 1
    /// labels the team "TIME PATROLLER" and 2 labels it "TIME BREAKER". Start hides pnlDesafios
    /// child 2 whenever the value is above zero.
    /// </summary>
    public static int meuTime = 0;
  

    // Use this for initialization
    void Start()
    {
        //Resetar a dificuldade para caso volte para Batalha os inimigos voltarem para o lvl 1
        verificaQtdePontos.dificuldade = 1;



        // Start depends on Awake having already run Perso, which fills dialogo, meuTime and the
        // Dados fields read below. The news panel is switched on here so that the later checks
        // only need to switch it off.
        ativarNoticia.SetActive(true);
        // A finished, empty or missing dialogue shows the dialog box and hides the news. Any other
        // value hides the dialog box and leaves the news visible.
        if (dialogo == "Encerrado" || dialogo == string.Empty || dialogo == null)
        {
            caixaDialogo.SetActive(true);
            ativarNoticia.SetActive(false);
        }
        else
        {
            caixaDialogo.SetActive(false);



            // Child 2 of pnlDesafios appears only for an account without a team (meuTime 0) whose
            // news was already dismissed.
            if (meuTime == 0 && verificaNoticia == false)
            {
                GameObject.Find("pnlDesafios").transform.GetChild(2).gameObject.SetActive(true);
            }

        }

        // This runs after the branch above, so a team value above zero hides child 2 even if that
        // branch showed it.
        if (meuTime > 0)
        {
            GameObject.Find("pnlDesafios").transform.GetChild(2).gameObject.SetActive(false);
        }


        // Final override. Once the news is dismissed, the panel stays hidden whatever dialogo
        // held.
        if (verificaNoticia == false) { ativarNoticia.SetActive(false); }


        //Banir 
        if (Dados._ZGold >= 5551000 && Dados._pontosConta <= 10000)
        {
            // Four independent blocks follow, each pairing a ZGold minimum with an account-points
            // maximum. Several can match at once. ZGold 30,000,000 with 4 points matches all four
            // blocks. Each match writes the same values, so the outcome equals a single match:
            // Promo.banir 2, saved under the PlayerPrefs key "banir".
            Promo.banir = 2;
            PlayerPrefs.SetInt("banir", Promo.banir);
            // Exemption test repeated after every flag write in this file. A matching team name or
            // e-mail, or a team name containing one of the listed substrings, puts banir back to 0
            // in memory and in PlayerPrefs. Dados._nomeEquipe must be non-null here because
            // Contains is called on it.
            if (Dados._nomeEquipe == "EquipeModeradora01" || Dados._email == "Moderador.Principal@mail.example" || Dados._email == "moderador.principal@mail.example" || Dados._nomeEquipe.Contains("EquipeModeradora01") || Dados._nomeEquipe.Contains("[MOD]"))
            {
                Promo.banir = 0;
                PlayerPrefs.SetInt("banir", Promo.banir);
            }

        }
     

        // Second tier: at least 7,051,000 ZGold with at most 30,000 account points.
        if (Dados._ZGold >= 7051000 && Dados._pontosConta <= 30000)
        {
            Promo.banir = 2;
            PlayerPrefs.SetInt("banir", Promo.banir);
            if (Dados._nomeEquipe == "EquipeModeradora01" || Dados._email == "Moderador.Principal@mail.example" || Dados._email == "moderador.principal@mail.example" || Dados._nomeEquipe.Contains("EquipeModeradora01") || Dados._nomeEquipe.Contains("[MOD]"))
            {
                Promo.banir = 0;
                PlayerPrefs.SetInt("banir", Promo.banir);
            }

        }

        // Third tier: at least 25,051,000 ZGold with at most 205,000 account points.
        if (Dados._ZGold >= 25051000 && Dados._pontosConta <= 205000)
        {
            Promo.banir = 2;
            PlayerPrefs.SetInt("banir", Promo.banir);
            if (Dados._nomeEquipe == "EquipeModeradora01" || Dados._email == "Moderador.Principal@mail.example" || Dados._email == "moderador.principal@mail.example" || Dados._nomeEquipe.Contains("EquipeModeradora01") || Dados._nomeEquipe.Contains("[MOD]"))
            {
                Promo.banir = 0;
                PlayerPrefs.SetInt("banir", Promo.banir);
            }

        }

        // Fourth tier: at least 1,000,000 ZGold with at most 5 account points.
        if (Dados._ZGold >= 1000000 && Dados._pontosConta <= 5)
        {
            Promo.banir = 2;
            PlayerPrefs.SetInt("banir", Promo.banir);
            if (Dados._nomeEquipe == "EquipeModeradora01" || Dados._email == "Moderador.Principal@mail.example" || Dados._email == "moderador.principal@mail.example" || Dados._nomeEquipe.Contains("EquipeModeradora01") || Dados._nomeEquipe.Contains("[MOD]"))
            {
                Promo.banir = 0;
                PlayerPrefs.SetInt("banir", Promo.banir);
            }

        }

        // The team name is upper-cased once and compared with ordinal string equality against the
        // listed names. The e-mail in the same test is compared as stored. ToUpper throws when the
        // team name is null, so Perso must have set it.
        string valor = Dados._nomeEquipe.ToUpper();
        if (valor == "EQUIPE BLOQUEADA 01" || valor == " EQUIPE BLOQUEADA 01" || valor == "EQUIPE BLOQUEADA 02" || Dados._email == "jogador.suspenso@mail.example" ||
            valor == "EQUIPE BLOQUEADA 03" || valor == "EqUIPE BLOQUEADA 04" || valor == "EQUIPE BLOQUEADA 05" || valor == "EQUIPE BLOQUEADA 06"
            || valor == "EQUIPE BLOQUEADA 07" || valor == "EQUIPE BLOQUEADA 08" || valor == "EQUIPE BLOQUEADA 09" || valor == "EQUIPE BLOQUEADA 10" || valor == "EQUIPE BLOQUEADA 11" || valor == "EQUIPE BLOQUEADA 12" || valor == "EQUIPE BLOQUEADA 13" || valor == "EQUIPE BLOQUEADA 14")
        {
            // Same flag-then-exempt pattern as the point and currency tiers above.
            Promo.banir = 2;
            PlayerPrefs.SetInt("banir", Promo.banir);
            if (Dados._nomeEquipe == "EquipeModeradora01" || Dados._email == "Moderador.Principal@mail.example" || Dados._email == "moderador.principal@mail.example" || Dados._nomeEquipe.Contains("EquipeModeradora01") || Dados._nomeEquipe.Contains("[MOD]"))
            {
                Promo.banir = 0;
                PlayerPrefs.SetInt("banir", Promo.banir);
            }

        }

        // Login_Menu.validaPontos, validaZgolds and validaNome are logged before they are reseeded
        // or overwritten below.
        Debug.Log("STATUS Pontos: " + Login_Menu.validaPontos);
        Debug.Log("STATUS Zgold: " + Login_Menu.validaZgolds);
        Debug.Log("STATUS Pontos: " + Login_Menu.validaNome);

        // Accounts above 850,000 points are flagged in the same way and sent to Tela_Inicial. No
        // return follows the LoadLevel call, so the rest of Start still executes in this call.
        if (Dados._pontosConta >= 850001)
        {

            Promo.banir = 2;
            PlayerPrefs.SetInt("banir", Promo.banir);
            if (Dados._nomeEquipe == "EquipeModeradora01" || Dados._email == "Moderador.Principal@mail.example" || Dados._email == "moderador.principal@mail.example" || Dados._nomeEquipe.Contains("EquipeModeradora01") || Dados._nomeEquipe.Contains("[MOD]"))
            {
                Promo.banir = 0;
                PlayerPrefs.SetInt("banir", Promo.banir);
            }
            // The scene load happens whether or not the exemption reset banir to 0.
            Application.LoadLevel("Tela_Inicial");
        }


        // Seeds validaPontos when it is still 0. At exactly 11,000 points this first test sets it
        // to 11001; the second test then sees a non-zero value and leaves it alone. 10,999 points
        // skips this block and gets 10001 from the next one.
        if (Login_Menu.validaPontos == 0 && Dados._pontosConta >= 11000)
        {
            Login_Menu.validaPontos = 11001;
        }

        // Covers 11,000 points and fewer when the block above did not run.
        if (Login_Menu.validaPontos == 0 && Dados._pontosConta <= 11000)
        {
            Login_Menu.validaPontos = 10001;
        }


        // With validaPontos at or below 100,000, an account holding 400,000 or more points is
        // reset. The in-memory total becomes 0 and the stored Conta_PontosConta becomes fixar.
        // Example: validaPontos 11001 and 500,000 points give Dados._pontosConta 0 and a stored
        // value of 10.
        int fixar = 10;
        if (Login_Menu.validaPontos <= 100000 && Dados._pontosConta >= 400000)
        {
            // Zeroing the in-memory total first keeps the later checks in Start (talent button,
            // VIP ranges) working on 0 rather than the old total.
            Dados._pontosConta = 0;
            this.ConectarAoServer();
            IDbCommand dbcmd3333;
            dbcmd3333 = dbconn.CreateCommand();
            // The account id is quoted into the WHERE clause and fixar is written in as a bare
            // number.
            dbcmd3333.CommandText = "update Conta set Conta_PontosConta = " + fixar + " where Conta_Cod = " + "'" + Dados._id + "'";

            Debug.Log("Conta Atualizada!");
            dbcmd3333.ExecuteNonQuery();
        }

        Debug.Log("Nome Conta como era: " + Login_Menu.validaNome);
        Debug.Log("Nome Conta como está: " + Dados._nomeEquipe);



        // Copies the current team name into Login_Menu.validaNome after both values have been
        // logged.
        if (Login_Menu.validaNome != null || Login_Menu.validaNome != string.Empty)
        {
            Login_Menu.validaNome = Dados._nomeEquipe;
        }

        Debug.Log("BOSS COMO ESTA: " + verficaBoss);
        // The boss button is found by name in the scene; GameObject.Find returns only active
        // objects, so btBossBattle must be active when this runs.
        if (verficaBoss == "0" || verficaBoss == "LIVRE")
        {
            GameObject.Find("btBossBattle").gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("btBossBattle").gameObject.SetActive(false);
        }

        // The talent button appears at 80,000 account points or more. After the reset above, a
        // reset account counts as 0 here.
        if (Dados._pontosConta >= 80000)
        {
            GameObject.Find("btTalento").gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("btTalento").gameObject.SetActive(false);
        }






        // Account id kept for the item lookup below; the same variable is later reused for the
        // fixed row 4400.
        int codigoConta = Dados._id;
        // Reads the quantity of item 91 for this account into Login_Menu.contadorAutomatico. With
        // several rows the last one read wins. With no row the value is left unchanged. A failed
        // query or cast is logged and swallowed, so Start continues.
        try
        {

            this.ConectarAoServer();
            IDbCommand dbcmdy;
            dbcmdy = dbconn.CreateCommand();
            dbcmdy.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod = 91 AND Conta_Cod = " + codigoConta;
            IDataReader readery = dbcmdy.ExecuteReader();





            // The (int) cast succeeds only when the column comes back as a boxed Int32; any other
            // boxed type throws into the catch below.
            while (readery.Read())
            {
                Login_Menu.contadorAutomatico = (int)readery["ItensMeu_Qtde"];
            }

            Debug.Log("OK Item Automático! QTDE: " + Login_Menu.contadorAutomatico);
        }

        catch
        {
            // The failure path only logs; contadorAutomatico keeps whatever it held before.
            Debug.Log("Inválido Item Automático!");
        }

        // Everything from here to the end of this block runs at most once per process because
        // atualizar is static.
        if (atualizar == false)
        {
            GenerateConnectionString("dbworldNovo.db");
            ConectarAoServer();
            // Set before any write, so an exception later in this block leaves the flag true.
            // There is no catch around the whole batch, so that exception also ends Start before
            // the talent loads at its end.
            atualizar = true;

            // Writes 99 into Conta_Adicional2 of the fixed Conta_Cod 4400, not of Dados._id.
            int a = 99;
            IDbCommand dbcmd26;
            dbcmd26 = dbconn.CreateCommand();
            dbcmd26.CommandText = "update Conta set Conta_Adicional2 =  " + a + " where Conta_Cod = 4400 ";
            dbcmd26.ExecuteNonQuery();
            dbcmd26.Dispose();


            IDbCommand dbcmd99;
            dbcmd99 = dbconn.CreateCommand();
            // Renames Inimigos row 337 and sets its Freeza drop. An UPDATE whose key matches no
            // row changes nothing and raises no error, so a database without row 337 passes
            // silently.
            dbcmd99.CommandText = "update Inimigos set Inim_Nome = 'Goku Black Ssj'"
                + " , Inimigo_DropItemFreeza = 9 " +

                "  where Inim_Cod = 337 ";
            dbcmd99.ExecuteNonQuery();
            dbcmd99.Dispose();


            IDbCommand dbcmd154;
            dbcmd154 = dbconn.CreateCommand();
            // The UPDATEs below each rewrite the full stat set of one Inimigos row selected by
            // Inim_Cod, in the order 152, 137, 153, 154, 230, 231, 264, 220, 202, 233, 262, 232,
            // 247–254, 256, 255, 208, 209, 218, 219, 222–227. Each touches a single key, so their
            // order does not change the result. The numbers are SQL literals, so a value written
            // here is whatever SQLite parses from the text.
            dbcmd154.CommandText = "update Inimigos set Inim_Nome = 'Super Anilaza'"
                + " , Inim_FotoCampo = 'Its time to die.'"
                + " , Inim_PoderLuta = 1000000000000000"
                + " , Inim_HP = 1000000000000000"
                + " , Inim_ATK = 400000000000000"
                + " , Inim_DEF = 400000000000000"
                + " , Inim_Ki = 465"
                + " , Inim_CodEspecial = 123"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 9999999"
                + " , Inim_CodItem2 = 47 "
                + " , Inimigo_DropItemNamek = 47"
                + " , Inimigo_DropItemSaiyan = 99"
                + " , Inimigo_DropItemFreeza = 99"
                + " , Inim_CodItem3 = 213 "


                + "  where Inim_Cod = 152 ";
            dbcmd154.ExecuteNonQuery();
            dbcmd154.Dispose();

            IDbCommand dbcmd155;
            dbcmd155 = dbconn.CreateCommand();
            // SQLite stores integers as signed 64-bit values, and every literal in these
            // statements stays under 9,223,372,036,854,775,807. Row 137 gets
            // 200,000,000,000,000,000 HP, which needs 64-bit storage, so code reading these
            // columns must not cast them to int.
            dbcmd155.CommandText = "update Inimigos set Inim_Nome = 'Super Buu Black'"
                + " , Inim_FotoCampo = 'Eu sou invensivel'"
                + " , Inim_PoderLuta = 200000000000000000"
                + " , Inim_HP = 200000000000000000"
                + " , Inim_ATK = 80000000000000000"
                + " , Inim_DEF = 80000000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 169"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 2000000 "
                + " , Inim_CodIEquip2 = 100000"
                + " , Inim_CodItem2 = 82 "
                + " , Inimigo_DropItemNamek = 79"
                + " , Inimigo_DropItemSaiyan = 80"
                + " , Inimigo_DropItemFreeza = 81"
                + " , Inim_CodItem3 = 187 "


                + "  where Inim_Cod = 137 ";
            dbcmd155.ExecuteNonQuery();
            dbcmd155.Dispose();

            IDbCommand dbcmd156;
            dbcmd156 = dbconn.CreateCommand();
            dbcmd156.CommandText = "update Inimigos set Inim_Nome = 'Goku Black Ssj Rosé Time Breaker'"
                + " , Inim_FotoCampo = 'Chegou a hora de te controlar!'"
                + " , Inim_PoderLuta = 500000000000000000"
                + " , Inim_HP = 500000000000000000"
                + " , Inim_ATK = 200000000000000000"
                + " , Inim_DEF = 200000000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 542"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 2000000 "
                + " , Inim_CodIEquip2 = 120000"
                + " , Inim_CodItem2 = 78 "
                + " , Inimigo_DropItemNamek = 79"
                + " , Inimigo_DropItemSaiyan = 80"
                + " , Inimigo_DropItemFreeza = 82"
                + " , Inim_CodItem3 = 187 "


                + "  where Inim_Cod = 153 ";
            dbcmd156.ExecuteNonQuery();
            dbcmd156.Dispose();

            IDbCommand dbcmd157;
            dbcmd157 = dbconn.CreateCommand();
            dbcmd157.CommandText = "update Inimigos set Inim_Nome = 'Goku Black Ultra Instinct 100%'"
                + " , Inim_FotoCampo = '...'"
                + " , Inim_PoderLuta = 1000000000000000000"
                + " , Inim_HP = 1000000000000000000"
                + " , Inim_ATK = 400000000000000000"
                + " , Inim_DEF = 400000000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 496"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 2000000 "
                + " , Inim_CodIEquip2 = 200000"
                + " , Inim_CodItem2 = 78 "
                + " , Inimigo_DropItemNamek = 79"
                + " , Inimigo_DropItemSaiyan = 82"
                + " , Inimigo_DropItemFreeza = 81"
                + " , Inim_CodItem3 = 187 "


                + "  where Inim_Cod = 154 ";
            dbcmd157.ExecuteNonQuery();
            dbcmd157.Dispose();

            IDbCommand dbcmd158;
            dbcmd158 = dbconn.CreateCommand();
            // Row 230 keeps the usual 40 percent ratio between HP and ATK:
            // 5,000,000,000,000,000,000 HP and 2,000,000,000,000,000,000 ATK.
            dbcmd158.CommandText = "update Inimigos set Inim_Nome = 'Baby Black Goku Ultra Instinct'"
                + " , Inim_FotoCampo = 'Este é o meu novo poder, seu inseto!'"
                + " , Inim_PoderLuta = 5000000000000000000"
                + " , Inim_HP = 5000000000000000000"
                + " , Inim_ATK = 2000000000000000000"
                + " , Inim_DEF = 2000000000000000000"
                + " , Inim_Ki = 594"
                + " , Inim_CodEspecial = 552"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 2000000 "
                + " , Inim_CodIEquip2 = 250000"
                + " , Inim_CodItem2 = 78 "
                + " , Inimigo_DropItemNamek = 82"
                + " , Inimigo_DropItemSaiyan = 80"
                + " , Inimigo_DropItemFreeza = 81"
                + " , Inim_CodItem3 = 187 "


                + "  where Inim_Cod = 230 ";
            dbcmd158.ExecuteNonQuery();
            dbcmd158.Dispose();

            IDbCommand dbcmd159;
            dbcmd159 = dbconn.CreateCommand();
            // Row 231 sets HP and power to 9,200,000,000,000,000,000, about 23 quadrillion below
            // the signed 64-bit maximum. Any arithmetic that adds to these values in 64-bit
            // integers wraps around, and rows 264 and 220 below repeat the same figure.
            dbcmd159.CommandText = "update Inimigos set Inim_Nome = 'Goku Black Ultra Instinct Emperor God'"
                + " , Inim_FotoCampo = 'Sinta a fúria do verdadeira Imperador'"
                + " , Inim_PoderLuta = 9200000000000000000"
                + " , Inim_HP = 9200000000000000000"
                + " , Inim_ATK = 4000000000000000000"
                + " , Inim_DEF = 5000000000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 560"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 2000000 "
                + " , Inim_CodIEquip2 = 300000"
                + " , Inim_CodItem2 = 82 "
                + " , Inimigo_DropItemNamek = 79"
                + " , Inimigo_DropItemSaiyan = 80"
                + " , Inimigo_DropItemFreeza = 81"
                + " , Inim_CodItem3 = 187 "


                + "  where Inim_Cod = 231 ";
            dbcmd159.ExecuteNonQuery();
            dbcmd159.Dispose();

            IDbCommand dbcmd160;
            dbcmd160 = dbconn.CreateCommand();
            dbcmd160.CommandText = "update Inimigos set Inim_Nome = 'Goren Black Ssj 3 Rosé'"
                + " , Inim_FotoCampo = '...'"
                + " , Inim_PoderLuta = 9200000000000000000"
                + " , Inim_HP = 9200000000000000000"
                + " , Inim_ATK = 4000000000000000000"
                + " , Inim_DEF = 5000000000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 566"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 2000000 "
                + " , Inim_CodIEquip2 = 500000"
                + " , Inim_CodItem2 = 78 "
                + " , Inimigo_DropItemNamek = 79"
                + " , Inimigo_DropItemSaiyan = 82"
                + " , Inimigo_DropItemFreeza = 81"
                + " , Inim_CodItem3 = 187 "


                + "  where Inim_Cod = 264 ";
            dbcmd160.ExecuteNonQuery();
            dbcmd160.Dispose();

            IDbCommand dbcmd161;
            dbcmd161 = dbconn.CreateCommand();
            dbcmd161.CommandText = "update Inimigos set Inim_Nome = 'Ultimate Goku Black Ultra Instinct'"
                + " , Inim_FotoCampo = 'Its my true Power'"
                + " , Inim_PoderLuta = 9200000000000000000"
                + " , Inim_HP = 9200000000000000000"
                + " , Inim_ATK = 4000000000000000000"
                + " , Inim_DEF = 5000000000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 524"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 2000000 "
                + " , Inim_CodIEquip2 = 999999"
                + " , Inim_CodItem2 = 78 "
                + " , Inimigo_DropItemNamek = 79"
                + " , Inimigo_DropItemSaiyan = 47"
                + " , Inimigo_DropItemFreeza = 81"
                + " , Inim_CodItem3 = 187 "


                + "  where Inim_Cod = 220 ";
            dbcmd161.ExecuteNonQuery();
            dbcmd161.Dispose();

            IDbCommand dbcmd162;
            dbcmd162 = dbconn.CreateCommand();
            dbcmd162.CommandText = "update Inimigos set Inim_Nome = 'Dark Emperor Ancient Saiyan Ssj White'"
                + " , Inim_FotoCampo = 'Dieeeee!'"
                + " , Inim_PoderLuta = 250000000000000000"
                + " , Inim_HP = 250000000000000000"
                + " , Inim_ATK = 100000000000000000"
                + " , Inim_DEF = 100000000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 486"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 2000000 "
                + " , Inim_CodIEquip2 = 100000"
                + " , Inim_CodItem2 = 82 "
                + " , Inimigo_DropItemNamek = 79"
                + " , Inimigo_DropItemSaiyan = 80"
                + " , Inimigo_DropItemFreeza = 81"
                + " , Inim_CodItem3 = 90 "


                + "  where Inim_Cod = 202 ";
            dbcmd162.ExecuteNonQuery();
            dbcmd162.Dispose();

            IDbCommand dbcmd163;
            dbcmd163 = dbconn.CreateCommand();
            // Inim_PontosTreino 2,100,000,000 still fits in a 32-bit int, whose maximum is
            // 2,147,483,647, so an (int) read of this column succeeds. Rows 233 and 232 use this
            // value and most others use 2,000,000,000.
            dbcmd163.CommandText = "update Inimigos set Inim_Nome = 'Whis e Vados'"
                + " , Inim_FotoCampo = 'Vamos ao Treinamento Ultra Instinct.'"
                + " , Inim_PoderLuta = 50000000000000"
                + " , Inim_HP = 50000000000000"
                + " , Inim_ATK = 20000000000000"
                + " , Inim_DEF = 20000000000000"
                + " , Inim_Ki = 298"
                + " , Inim_CodEspecial = 104"
                + " , Inim_PontosTreino = 2100000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 1000000"
                + " , Inim_CodItem2 = 47 "
                + " , Inimigo_DropItemNamek = 47"
                + " , Inimigo_DropItemSaiyan = 47"
                + " , Inimigo_DropItemFreeza = 47"
                + " , Inim_CodItem3 = 163 "


                + "  where Inim_Cod = 233 ";
            dbcmd163.ExecuteNonQuery();
            dbcmd163.Dispose();

            IDbCommand dbcmd164;
            dbcmd164 = dbconn.CreateCommand();
            // Row 262 is a much lower tier with the same drop items as row 233: 50,000,000 HP and
            // 1,500,000 training points.
            dbcmd164.CommandText = "update Inimigos set Inim_Nome = 'Whis'"
                + " , Inim_FotoCampo = 'Vamos ao Treinamento Avançado.'"
                + " , Inim_PoderLuta = 50000000"
                + " , Inim_HP = 50000000"
                + " , Inim_ATK = 20000000"
                + " , Inim_DEF = 20000000"
                + " , Inim_Ki = 298"
                + " , Inim_CodEspecial = 104"
                + " , Inim_PontosTreino = 1500000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 100000"
                + " , Inim_CodItem2 = 47 "
                + " , Inimigo_DropItemNamek = 47"
                + " , Inimigo_DropItemSaiyan = 47"
                + " , Inimigo_DropItemFreeza = 47"
                + " , Inim_CodItem3 = 163 "


                + "  where Inim_Cod = 262 ";
            dbcmd164.ExecuteNonQuery();
            dbcmd164.Dispose();

            IDbCommand dbcmd165;
            dbcmd165 = dbconn.CreateCommand();
            dbcmd165.CommandText = "update Inimigos set Inim_Nome = 'Furious Jiren'"
                + " , Inim_FotoCampo = '...'"
                + " , Inim_PoderLuta = 5000000000000"
                + " , Inim_HP = 5000000000000"
                + " , Inim_ATK = 2000000000000"
                + " , Inim_DEF = 2000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 512"
                + " , Inim_PontosTreino = 2100000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 1000000"
                + " , Inim_CodItem2 = 47 "
                + " , Inimigo_DropItemNamek = 47"
                + " , Inimigo_DropItemSaiyan = 71"
                + " , Inimigo_DropItemFreeza = 71"
                + " , Inim_CodItem3 = 182 "


                + "  where Inim_Cod = 232 ";
            dbcmd165.ExecuteNonQuery();
            dbcmd165.Dispose();

            IDbCommand dbcmd166;
            dbcmd166 = dbconn.CreateCommand();
            // Rows 247 to 256 form a ladder. Each step raises HP (70,000, 250,000, 350,000,000 …)
            // and training points, and Inim_CodIEquip2 grows from 100 to 7,000. Item codes 9 and
            // 33 alternate across the three drop columns.
            dbcmd166.CommandText = "update Inimigos set Inim_Nome = 'Masked Unknow Patroller'"
                + " , Inim_FotoCampo = 'Eliminar todos!'"
                + " , Inim_PoderLuta = 70000"
                + " , Inim_HP = 70000"
                + " , Inim_ATK = 30000"
                + " , Inim_DEF = 30000"
                + " , Inim_Ki = 319"
                + " , Inim_CodEspecial = 199"
                + " , Inim_PontosTreino = 500 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 100"
                + " , Inim_CodItem2 = 33 "
                + " , Inimigo_DropItemNamek = 9"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 13 "


                + "  where Inim_Cod = 247 ";
            dbcmd166.ExecuteNonQuery();
            dbcmd166.Dispose();

            IDbCommand dbcmd167;
            dbcmd167 = dbconn.CreateCommand();
            dbcmd167.CommandText = "update Inimigos set Inim_Nome = 'Masked Bardock'"
                + " , Inim_FotoCampo = 'Eliminar todos!'"
                + " , Inim_PoderLuta = 250000"
                + " , Inim_HP = 250000"
                + " , Inim_ATK = 100000"
                + " , Inim_DEF = 100000"
                + " , Inim_Ki = 176"
                + " , Inim_CodEspecial = 430"
                + " , Inim_PontosTreino = 1300 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 200"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 33"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 13 "


                + "  where Inim_Cod = 248 ";
            dbcmd167.ExecuteNonQuery();
            dbcmd167.Dispose();

            IDbCommand dbcmd168;
            dbcmd168 = dbconn.CreateCommand();
            dbcmd168.CommandText = "update Inimigos set Inim_Nome = 'Xeno Dabura'"
                + " , Inim_FotoCampo = 'Eliminar todos!'"
                + " , Inim_PoderLuta = 350000000"
                + " , Inim_HP = 350000000"
                + " , Inim_ATK = 140000000"
                + " , Inim_DEF = 140000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 331"
                + " , Inim_PontosTreino = 35000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 350"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 33"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 13 "


                + "  where Inim_Cod = 249 ";
            dbcmd168.ExecuteNonQuery();
            dbcmd168.Dispose();

            IDbCommand dbcmd169;
            dbcmd169 = dbconn.CreateCommand();
            dbcmd169.CommandText = "update Inimigos set Inim_Nome = 'Mira'"
                + " , Inim_FotoCampo = 'Eliminar todos!'"
                + " , Inim_PoderLuta = 1000000000"
                + " , Inim_HP = 1000000000"
                + " , Inim_ATK = 400000000"
                + " , Inim_DEF = 400000000"
                + " , Inim_Ki = 215"
                + " , Inim_CodEspecial = 152"
                + " , Inim_PontosTreino = 90000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 700"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 9"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 33"
                + " , Inim_CodItem3 = 13 "


                + "  where Inim_Cod = 250 ";
            dbcmd169.ExecuteNonQuery();
            dbcmd169.Dispose();

            IDbCommand dbcmd170;
            dbcmd170 = dbconn.CreateCommand();
            dbcmd170.CommandText = "update Inimigos set Inim_Nome = 'Demon God Putine'"
                + " , Inim_FotoCampo = 'Eliminar todos!'"
                + " , Inim_PoderLuta = 10000000000"
                + " , Inim_HP = 10000000000"
                + " , Inim_ATK = 4000000000"
                + " , Inim_DEF = 4000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 152"
                + " , Inim_PontosTreino = 130000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 900"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 9"
                + " , Inimigo_DropItemSaiyan = 33"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 13 "


                + "  where Inim_Cod = 251 ";
            dbcmd170.ExecuteNonQuery();
            dbcmd170.Dispose();

            IDbCommand dbcmd171;
            dbcmd171 = dbconn.CreateCommand();
            dbcmd171.CommandText = "update Inimigos set Inim_Nome = 'Demon God Gravy'"
                + " , Inim_FotoCampo = 'Eliminar todos!'"
                + " , Inim_PoderLuta = 50000000000"
                + " , Inim_HP = 50000000000"
                + " , Inim_ATK = 20000000000"
                + " , Inim_DEF = 20000000000"
                + " , Inim_Ki = 99"
                + " , Inim_CodEspecial = 106"
                + " , Inim_PontosTreino = 500000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 1500"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 33"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 13 "


                + "  where Inim_Cod = 252 ";
            dbcmd171.ExecuteNonQuery();
            dbcmd171.Dispose();

            IDbCommand dbcmd172;
            dbcmd172 = dbconn.CreateCommand();
            dbcmd172.CommandText = "update Inimigos set Inim_Nome = 'Demon God Dabura'"
                + " , Inim_FotoCampo = 'Eliminar todos!'"
                + " , Inim_PoderLuta = 750000000000"
                + " , Inim_HP = 750000000000"
                + " , Inim_ATK = 300000000000"
                + " , Inim_DEF = 300000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 542"
                + " , Inim_PontosTreino = 10000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 2500"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 33"
                + " , Inimigo_DropItemSaiyan = 33"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 13 "


                + "  where Inim_Cod = 253 ";
            dbcmd172.ExecuteNonQuery();
            dbcmd172.Dispose();

            IDbCommand dbcmd173;
            dbcmd173 = dbconn.CreateCommand();
            dbcmd173.CommandText = "update Inimigos set Inim_Nome = 'Fuu'"
                + " , Inim_FotoCampo = 'Eliminar todos!'"
                + " , Inim_PoderLuta = 5000000000000"
                + " , Inim_HP = 5000000000000"
                + " , Inim_ATK = 1000000000000"
                + " , Inim_DEF = 1000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 520"
                + " , Inim_PontosTreino = 100000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 4000"
                + " , Inim_CodItem2 = 33 "
                + " , Inimigo_DropItemNamek = 9"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 33"
                + " , Inim_CodItem3 = 13 "


                + "  where Inim_Cod = 254 ";
            dbcmd173.ExecuteNonQuery();
            dbcmd173.Dispose();

            IDbCommand dbcmd174;
            dbcmd174 = dbconn.CreateCommand();
            dbcmd174.CommandText = "update Inimigos set Inim_Nome = 'Mechikabura'"
                + " , Inim_FotoCampo = 'Eliminar todos!'"
                + " , Inim_PoderLuta = 200000000000000"
                + " , Inim_HP = 200000000000000"
                + " , Inim_ATK = 80000000000000"
                + " , Inim_DEF = 80000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 152"
                + " , Inim_PontosTreino = 450000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 7000"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 33"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 33"
                + " , Inim_CodItem3 = 13 "


                + "  where Inim_Cod = 256 ";
            dbcmd174.ExecuteNonQuery();
            dbcmd174.Dispose();

            IDbCommand dbcmd175;
            dbcmd175 = dbconn.CreateCommand();
            // Row 255 and row 227 near the end share stats and drop item 3; they differ in the
            // final Inim_CodItem3 (188 versus 190), which matches the Card_Cod values of the
            // CardsLista updates further down.
            dbcmd175.CommandText = "update Inimigos set Inim_Nome = 'Time Breaker Zamasu'"
                + " , Inim_FotoCampo = 'O Universo será todo meu!'"
                + " , Inim_PoderLuta = 1000000000000000"
                + " , Inim_HP = 1000000000000000"
                + " , Inim_ATK = 420000000000000"
                + " , Inim_DEF = 420000000000000"
                + " , Inim_Ki = 594"
                + " , Inim_CodEspecial = 462"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 8999"
                + " , Inim_CodItem2 = 3 "
                + " , Inimigo_DropItemNamek = 33"
                + " , Inimigo_DropItemSaiyan = 48"
                + " , Inimigo_DropItemFreeza = 47"
                + " , Inim_CodItem3 = 188 "


                + "  where Inim_Cod = 255 ";
            dbcmd175.ExecuteNonQuery();
            dbcmd175.Dispose();

            IDbCommand dbcmd176;
            dbcmd176 = dbconn.CreateCommand();
            // Rows 208 to 226 repeat the ladder pattern with drop codes 9 and 32 and Inim_CodItem3
            // 155; their HP values mirror rows 247 to 256 step for step.
            dbcmd176.CommandText = "update Inimigos set Inim_Nome = 'Supreme Kai of Time'"
                + " , Inim_FotoCampo = 'Eu irei derrotar todos os Time Breakers!'"
                + " , Inim_PoderLuta = 70000"
                + " , Inim_HP = 70000"
                + " , Inim_ATK = 30000"
                + " , Inim_DEF = 30000"
                + " , Inim_Ki = 304"
                + " , Inim_CodEspecial = 41"
                + " , Inim_PontosTreino = 500 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 100"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 32"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 155 "


                + "  where Inim_Cod = 208 ";
            dbcmd176.ExecuteNonQuery();
            dbcmd176.Dispose();

            IDbCommand dbcmd177;
            dbcmd177 = dbconn.CreateCommand();
            dbcmd177.CommandText = "update Inimigos set Inim_Nome = 'Time Patroller'"
                + " , Inim_FotoCampo = 'Eu irei derrotar todos os Time Breakers!'"
                + " , Inim_PoderLuta = 250000"
                + " , Inim_HP = 250000"
                + " , Inim_ATK = 100000"
                + " , Inim_DEF = 100000"
                + " , Inim_Ki = 65"
                + " , Inim_CodEspecial = 28"
                + " , Inim_PontosTreino = 1300 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 200"
                + " , Inim_CodItem2 = 32 "
                + " , Inimigo_DropItemNamek = 9"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 155 "


                + "  where Inim_Cod = 209 ";
            dbcmd177.ExecuteNonQuery();
            dbcmd177.Dispose();

            IDbCommand dbcmd178;
            dbcmd178 = dbconn.CreateCommand();
            dbcmd178.CommandText = "update Inimigos set Inim_Nome = 'Time Patroller'"
                + " , Inim_FotoCampo = 'Eu irei derrotar todos os Time Breakers!'"
                + " , Inim_PoderLuta = 350000000"
                + " , Inim_HP = 350000000"
                + " , Inim_ATK = 140000000"
                + " , Inim_DEF = 140000000"
                + " , Inim_Ki = 65"
                + " , Inim_CodEspecial = 232"
                + " , Inim_PontosTreino = 35000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 350"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 9"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 32"
                + " , Inim_CodItem3 = 155 "


                + "  where Inim_Cod = 218 ";
            dbcmd178.ExecuteNonQuery();
            dbcmd178.Dispose();

            IDbCommand dbcmd179;
            dbcmd179 = dbconn.CreateCommand();
            dbcmd179.CommandText = "update Inimigos set Inim_Nome = 'Trunks Time Patroller'"
                + " , Inim_FotoCampo = 'Eu irei derrotar todos os Time Breakers!'"
                + " , Inim_PoderLuta = 1000000000"
                + " , Inim_HP = 1000000000"
                + " , Inim_ATK = 400000000"
                + " , Inim_DEF = 400000000"
                + " , Inim_Ki = 171"
                + " , Inim_CodEspecial = 279"
                + " , Inim_PontosTreino = 90000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 700"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 9"
                + " , Inimigo_DropItemSaiyan = 32"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 155 "


                + "  where Inim_Cod = 219 ";
            dbcmd179.ExecuteNonQuery();
            dbcmd179.Dispose();

            IDbCommand dbcmd180;
            dbcmd180 = dbconn.CreateCommand();
            dbcmd180.CommandText = "update Inimigos set Inim_Nome = 'Xeno Gohan Ssj'"
                + " , Inim_FotoCampo = 'Eu irei derrotar todos os Time Breakers!'"
                + " , Inim_PoderLuta = 10000000000"
                + " , Inim_HP = 10000000000"
                + " , Inim_ATK = 4000000000"
                + " , Inim_DEF = 4000000000"
                + " , Inim_Ki = 24"
                + " , Inim_CodEspecial = 199"
                + " , Inim_PontosTreino = 130000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 900"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 32"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 32"
                + " , Inim_CodItem3 = 155 "


                + "  where Inim_Cod = 222 ";
            dbcmd180.ExecuteNonQuery();
            dbcmd180.Dispose();

            IDbCommand dbcmd181;
            dbcmd181 = dbconn.CreateCommand();
            dbcmd181.CommandText = "update Inimigos set Inim_Nome = 'Xeno Goku Ssj'"
                + " , Inim_FotoCampo = 'Eu irei derrotar todos os Time Breakers!'"
                + " , Inim_PoderLuta = 50000000000"
                + " , Inim_HP = 50000000000"
                + " , Inim_ATK = 20000000000"
                + " , Inim_DEF = 20000000000"
                + " , Inim_Ki = 215"
                + " , Inim_CodEspecial = 128"
                + " , Inim_PontosTreino = 500000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 1500"
                + " , Inim_CodItem2 = 32 "
                + " , Inimigo_DropItemNamek = 9"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 32"
                + " , Inim_CodItem3 = 155 "


                + "  where Inim_Cod = 223 ";
            dbcmd181.ExecuteNonQuery();
            dbcmd181.Dispose();

            IDbCommand dbcmd182;
            dbcmd182 = dbconn.CreateCommand();
            dbcmd182.CommandText = "update Inimigos set Inim_Nome = 'Gotenks Patroller Ssj 3'"
                + " , Inim_FotoCampo = 'Eu irei derrotar todos os Time Breakers!'"
                + " , Inim_PoderLuta = 750000000000"
                + " , Inim_HP = 750000000000"
                + " , Inim_ATK = 300000000000"
                + " , Inim_DEF = 300000000000"
                + " , Inim_Ki = 586"
                + " , Inim_CodEspecial = 84"
                + " , Inim_PontosTreino = 10000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 2500"
                + " , Inim_CodItem2 = 32 "
                + " , Inimigo_DropItemNamek = 9"
                + " , Inimigo_DropItemSaiyan = 32"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 155 "


                + "  where Inim_Cod = 224 ";
            dbcmd182.ExecuteNonQuery();
            dbcmd182.Dispose();

            IDbCommand dbcmd183;
            dbcmd183 = dbconn.CreateCommand();
            dbcmd183.CommandText = "update Inimigos set Inim_Nome = 'Xeno Vegeta Ssj Blue God'"
                + " , Inim_FotoCampo = 'Eu irei derrotar todos os Time Breakers!'"
                + " , Inim_PoderLuta = 5000000000000"
                + " , Inim_HP = 5000000000000"
                + " , Inim_ATK = 1000000000000"
                + " , Inim_DEF = 1000000000000"
                + " , Inim_Ki = 179"
                + " , Inim_CodEspecial = 57"
                + " , Inim_PontosTreino = 100000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 4000"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 32"
                + " , Inimigo_DropItemSaiyan = 32"
                + " , Inimigo_DropItemFreeza = 9"
                + " , Inim_CodItem3 = 155 "


                + "  where Inim_Cod = 225 ";
            dbcmd183.ExecuteNonQuery();
            dbcmd183.Dispose();

            IDbCommand dbcmd184;
            dbcmd184 = dbconn.CreateCommand();
            dbcmd184.CommandText = "update Inimigos set Inim_Nome = 'Xeno Vegetto Ssj Blue God'"
                + " , Inim_FotoCampo = 'Eu irei derrotar todos os Time Breakers!'"
                + " , Inim_PoderLuta = 200000000000000"
                + " , Inim_HP = 200000000000000"
                + " , Inim_ATK = 80000000000000"
                + " , Inim_DEF = 80000000000000"
                + " , Inim_Ki = 518"
                + " , Inim_CodEspecial = 466"
                + " , Inim_PontosTreino = 450000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 7000"
                + " , Inim_CodItem2 = 9 "
                + " , Inimigo_DropItemNamek = 32"
                + " , Inimigo_DropItemSaiyan = 9"
                + " , Inimigo_DropItemFreeza = 32"
                + " , Inim_CodItem3 = 155 "


                + "  where Inim_Cod = 226 ";
            dbcmd184.ExecuteNonQuery();
            dbcmd184.Dispose();

            IDbCommand dbcmd185;
            dbcmd185 = dbconn.CreateCommand();
            // Last enemy row of the batch; after it, the item ownership check starts.
            dbcmd185.CommandText = "update Inimigos set Inim_Nome = 'Time Breaker God Yamcha'"
                + " , Inim_FotoCampo = '...'"
                + " , Inim_PoderLuta = 1000000000000000"
                + " , Inim_HP = 1000000000000000"
                + " , Inim_ATK = 420000000000000"
                + " , Inim_DEF = 420000000000000"
                + " , Inim_Ki = 152"
                + " , Inim_CodEspecial = 242"
                + " , Inim_PontosTreino = 2000000000 "
                + " , Inim_CodItem1 = 0 "
                + " , Inim_CodIEquip2 = 8999"
                + " , Inim_CodItem2 = 3 "
                + " , Inimigo_DropItemNamek = 32"
                + " , Inimigo_DropItemSaiyan = 48"
                + " , Inimigo_DropItemFreeza = 47"
                + " , Inim_CodItem3 = 190"


                + "  where Inim_Cod = 227 ";
            dbcmd185.ExecuteNonQuery();
            dbcmd185.Dispose();

            // Reached only when every enemy UPDATE succeeded, since a failure would have thrown
            // out of Start.
            Debug.Log("GRAVADO 1 CORRETO!");








            // checkAtitem receives the owner of Meus_Itens row 123726. It stays 0 when the row is
            // absent, and per-row cast errors are logged without stopping the loop.
            int checkAtitem = 0;
            IDbCommand dbcmd18;
            dbcmd18 = dbconn.CreateCommand();
            dbcmd18.CommandText = "SELECT * FROM Meus_Itens where ItensMeu_Cod = 123726";
            IDataReader xav18 = dbcmd18.ExecuteReader();
            // With several matching rows the last owner read wins.
            while (xav18.Read())
            {
                try
                {

                    checkAtitem = (int)xav18["Conta_Cod"];
                }
                catch (Exception esax)
                {
                    Debug.Log(esax);

                }
            }
            Debug.Log("Qual Conta é: " + checkAtitem);
            dbcmd18.Dispose();
            // Any exception from here to the matching catch is logged as "Ocorreu erro!", and the
            // statements after the failing one in this branch are skipped.
            try
            {
                // Runs when row 123726 belongs to another account. After a complete run the row
                // holds Dados._id, so the next check for the same account takes the else branch.
                if (checkAtitem != Dados._id)
                {
                    // Removes only item 100 before the inserts. A failure here is logged
                    // separately, and the inserts still go ahead.
                    try
                    {
                        int c = 100;
                        IDbCommand dbcmd19;
                        dbcmd19 = dbconn.CreateCommand();
                        // The code is written as a quoted string literal rather than a bare
                        // number.
                        dbcmd19.CommandText = "Delete from Itens " + " where Itens_Cod = " + "'" + c + "'";
                        dbcmd19.ExecuteNonQuery();
                    }
                    catch
                    {
                        Debug.Log("Deu errado!");
                    }

                    //=======================================================================
                    //ITEM 100
                    //=======================================================================

                    int zero = 0;
                    // INSERT without a column list: the seven values must match the Itens columns
                    // in count and order. Item 100 gets 0 in the four trailing columns; the later
                    // items get NULL there.
                    IDbCommand dbcmd20;
                    dbcmd20 = dbconn.CreateCommand();
                    // The parameter names in the SQL text must match the names given to the
                    // SqliteParameter objects that follow.
                    dbcmd20.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd20.CommandType = CommandType.Text;

                    // Parameters are bound by name, so the order of the Add calls does not have to
                    // follow the SQL text.
                    dbcmd20.Parameters.Add(new SqliteParameter("@Itens_Cod", 100));
                    // DBNull.Value makes the provider store SQL NULL in the photo column.
                    dbcmd20.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd20.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 01"));
                    dbcmd20.Parameters.Add(new SqliteParameter("@Itens_descricao", zero));
                    dbcmd20.Parameters.Add(new SqliteParameter("@Itens_valor_compra", zero));
                    dbcmd20.Parameters.Add(new SqliteParameter("@Itens_valor_venda", zero));
                    dbcmd20.Parameters.Add(new SqliteParameter("@Tipo_Cod", zero));




                    dbcmd20.ExecuteNonQuery();
                    dbcmd20.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd21;
                    dbcmd21 = dbconn.CreateCommand();
                    // Claims an existing Meus_Itens row for this account with quantity 0 and item
                    // 100. Because this is an UPDATE, a missing row 123726 is left missing.
                    dbcmd21.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 100 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123726 ";
                    dbcmd21.ExecuteNonQuery();
                    dbcmd21.Dispose();

                    // Items 101 to 125 repeat the insert-then-claim pair. Item 100 + n goes into
                    // Meus_Itens row 123726 + n. For example, n = 12 links item 112 to row 123738,
                    // and n = 25 links item 125 to row 123751.
                    IDbCommand dbcmd22;
                    dbcmd22 = dbconn.CreateCommand();
                    dbcmd22.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd22.CommandType = CommandType.Text;

                    dbcmd22.Parameters.Add(new SqliteParameter("@Itens_Cod", 101));
                    dbcmd22.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd22.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 02"));
                    // From item 101 on, description, prices and type are NULL instead of the zeros
                    // used for item 100.
                    dbcmd22.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd22.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd22.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd22.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd22.ExecuteNonQuery();
                    dbcmd22.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd23;
                    dbcmd23 = dbconn.CreateCommand();
                    dbcmd23.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 101 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123727 ";
                    dbcmd23.ExecuteNonQuery();
                    dbcmd23.Dispose();

                    IDbCommand dbcmd24;
                    dbcmd24 = dbconn.CreateCommand();
                    dbcmd24.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd24.CommandType = CommandType.Text;

                    dbcmd24.Parameters.Add(new SqliteParameter("@Itens_Cod", 102));
                    dbcmd24.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd24.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 03"));
                    dbcmd24.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd24.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd24.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd24.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd24.ExecuteNonQuery();
                    dbcmd24.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd25;
                    dbcmd25 = dbconn.CreateCommand();
                    dbcmd25.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 102 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123728 ";
                    dbcmd25.ExecuteNonQuery();
                    dbcmd25.Dispose();
                    // These progress logs show how far the batch got before an exception sent it
                    // to the catch.
                    Debug.Log("ITEM CHEGOU AQUI 1");






                    IDbCommand dbcmd26b;
                    dbcmd26b = dbconn.CreateCommand();
                    dbcmd26b.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd26b.CommandType = CommandType.Text;

                    dbcmd26b.Parameters.Add(new SqliteParameter("@Itens_Cod", 103));
                    dbcmd26b.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd26b.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 04"));
                    dbcmd26b.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd26b.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd26b.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd26b.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd26b.ExecuteNonQuery();
                    dbcmd26b.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd27;
                    dbcmd27 = dbconn.CreateCommand();
                    dbcmd27.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 103 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123729 ";
                    dbcmd27.ExecuteNonQuery();
                    dbcmd27.Dispose();

                    IDbCommand dbcmd28;
                    dbcmd28 = dbconn.CreateCommand();
                    dbcmd28.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd28.CommandType = CommandType.Text;

                    dbcmd28.Parameters.Add(new SqliteParameter("@Itens_Cod", 104));
                    dbcmd28.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd28.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 05"));
                    dbcmd28.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd28.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd28.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd28.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd28.ExecuteNonQuery();
                    dbcmd28.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd29;
                    dbcmd29 = dbconn.CreateCommand();
                    dbcmd29.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 104 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123730 ";
                    dbcmd29.ExecuteNonQuery();
                    dbcmd29.Dispose();
                    Debug.Log("ITEM CHEGOU AQUI 2");










                    IDbCommand dbcmd30;
                    dbcmd30 = dbconn.CreateCommand();
                    dbcmd30.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd30.CommandType = CommandType.Text;

                    dbcmd30.Parameters.Add(new SqliteParameter("@Itens_Cod", 105));
                    dbcmd30.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd30.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 06"));
                    dbcmd30.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd30.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd30.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd30.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd30.ExecuteNonQuery();
                    dbcmd30.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd31;
                    dbcmd31 = dbconn.CreateCommand();
                    dbcmd31.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 105 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123731 ";
                    dbcmd31.ExecuteNonQuery();
                    dbcmd31.Dispose();

                    IDbCommand dbcmd32;
                    dbcmd32 = dbconn.CreateCommand();
                    dbcmd32.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd32.CommandType = CommandType.Text;

                    dbcmd32.Parameters.Add(new SqliteParameter("@Itens_Cod", 106));
                    dbcmd32.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd32.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 07"));
                    dbcmd32.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd32.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd32.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd32.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd32.ExecuteNonQuery();
                    dbcmd32.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd33;
                    dbcmd33 = dbconn.CreateCommand();
                    dbcmd33.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 106 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123732 ";
                    dbcmd33.ExecuteNonQuery();
                    dbcmd33.Dispose();

                    //========================================================
                    IDbCommand dbcmd34;
                    dbcmd34 = dbconn.CreateCommand();
                    dbcmd34.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd34.CommandType = CommandType.Text;

                    dbcmd34.Parameters.Add(new SqliteParameter("@Itens_Cod", 107));
                    dbcmd34.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd34.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 08"));
                    dbcmd34.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd34.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd34.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd34.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd34.ExecuteNonQuery();
                    dbcmd34.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd35;
                    dbcmd35 = dbconn.CreateCommand();
                    dbcmd35.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 107 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123733 ";
                    dbcmd35.ExecuteNonQuery();
                    dbcmd35.Dispose();
                    Debug.Log("ITEM CHEGOU AQUI 3");


                    //========================================================

                    IDbCommand dbcmd36;
                    dbcmd36 = dbconn.CreateCommand();
                    dbcmd36.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd36.CommandType = CommandType.Text;

                    dbcmd36.Parameters.Add(new SqliteParameter("@Itens_Cod", 108));
                    dbcmd36.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd36.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 09"));
                    dbcmd36.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd36.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd36.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd36.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd36.ExecuteNonQuery();
                    dbcmd36.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd37;
                    dbcmd37 = dbconn.CreateCommand();
                    dbcmd37.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 108 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123734 ";
                    dbcmd37.ExecuteNonQuery();
                    dbcmd37.Dispose();

                    //========================================================

                    IDbCommand dbcmd38;
                    dbcmd38 = dbconn.CreateCommand();
                    dbcmd38.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd38.CommandType = CommandType.Text;

                    dbcmd38.Parameters.Add(new SqliteParameter("@Itens_Cod", 109));
                    dbcmd38.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd38.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 10"));
                    dbcmd38.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd38.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd38.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd38.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd38.ExecuteNonQuery();
                    dbcmd38.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd39;
                    dbcmd39 = dbconn.CreateCommand();
                    dbcmd39.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 109 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123735 ";
                    dbcmd39.ExecuteNonQuery();
                    dbcmd39.Dispose();

                    //========================================================

                    IDbCommand dbcmd40;
                    dbcmd40 = dbconn.CreateCommand();
                    dbcmd40.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd40.CommandType = CommandType.Text;

                    dbcmd40.Parameters.Add(new SqliteParameter("@Itens_Cod", 110));
                    dbcmd40.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd40.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 11"));
                    dbcmd40.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd40.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd40.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd40.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));



                    dbcmd40.ExecuteNonQuery();
                    dbcmd40.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd41;
                    dbcmd41 = dbconn.CreateCommand();
                    dbcmd41.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 110 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123736 ";
                    dbcmd41.ExecuteNonQuery();
                    dbcmd41.Dispose();


                    //========================================================

                    IDbCommand dbcmd42;
                    dbcmd42 = dbconn.CreateCommand();
                    dbcmd42.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd42.CommandType = CommandType.Text;

                    dbcmd42.Parameters.Add(new SqliteParameter("@Itens_Cod", 111));
                    dbcmd42.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd42.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 12"));
                    dbcmd42.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd42.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd42.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd42.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd42.ExecuteNonQuery();
                    dbcmd42.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd43;
                    dbcmd43 = dbconn.CreateCommand();
                    dbcmd43.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 111 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123737 ";
                    dbcmd43.ExecuteNonQuery();
                    dbcmd43.Dispose();

                    //========================================================

                    IDbCommand dbcmd44;
                    dbcmd44 = dbconn.CreateCommand();
                    dbcmd44.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd44.CommandType = CommandType.Text;

                    dbcmd44.Parameters.Add(new SqliteParameter("@Itens_Cod", 112));
                    dbcmd44.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd44.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 13"));
                    dbcmd44.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd44.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd44.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd44.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));

                    dbcmd44.ExecuteNonQuery();
                    dbcmd44.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd45;
                    dbcmd45 = dbconn.CreateCommand();
                    dbcmd45.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 112 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123738 ";
                    dbcmd45.ExecuteNonQuery();
                    dbcmd45.Dispose();





                    //========================================================

                    IDbCommand dbcmd46;
                    dbcmd46 = dbconn.CreateCommand();
                    dbcmd46.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd46.CommandType = CommandType.Text;

                    dbcmd46.Parameters.Add(new SqliteParameter("@Itens_Cod", 113));
                    dbcmd46.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd46.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 14"));
                    dbcmd46.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd46.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd46.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd46.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));



                    dbcmd46.ExecuteNonQuery();
                    dbcmd46.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd47;
                    dbcmd47 = dbconn.CreateCommand();
                    dbcmd47.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 113 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123739 ";
                    dbcmd47.ExecuteNonQuery();
                    dbcmd47.Dispose();

                    //========================================================

                    IDbCommand dbcmd48;
                    dbcmd48 = dbconn.CreateCommand();
                    dbcmd48.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd48.CommandType = CommandType.Text;

                    dbcmd48.Parameters.Add(new SqliteParameter("@Itens_Cod", 114));
                    dbcmd48.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd48.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 15"));
                    dbcmd48.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd48.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd48.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd48.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));




                    dbcmd48.ExecuteNonQuery();
                    dbcmd48.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd49;
                    dbcmd49 = dbconn.CreateCommand();
                    dbcmd49.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 114 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123740 ";
                    dbcmd49.ExecuteNonQuery();
                    dbcmd49.Dispose();




                    //========================================================

                    IDbCommand dbcmd50;
                    dbcmd50 = dbconn.CreateCommand();
                    dbcmd50.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd50.CommandType = CommandType.Text;

                    dbcmd50.Parameters.Add(new SqliteParameter("@Itens_Cod", 115));
                    dbcmd50.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd50.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 16"));
                    dbcmd50.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd50.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd50.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd50.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));



                    dbcmd50.ExecuteNonQuery();
                    dbcmd50.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd51;
                    dbcmd51 = dbconn.CreateCommand();
                    dbcmd51.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 115 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123741 ";
                    dbcmd51.ExecuteNonQuery();
                    dbcmd51.Dispose();


                    //========================================================

                    IDbCommand dbcmd52;
                    dbcmd52 = dbconn.CreateCommand();
                    dbcmd52.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd52.CommandType = CommandType.Text;

                    dbcmd52.Parameters.Add(new SqliteParameter("@Itens_Cod", 116));
                    dbcmd52.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd52.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 17"));
                    dbcmd52.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd52.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd52.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd52.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));


                    dbcmd52.ExecuteNonQuery();
                    dbcmd52.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd53;
                    dbcmd53 = dbconn.CreateCommand();
                    dbcmd53.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 116 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123742 ";
                    dbcmd53.ExecuteNonQuery();
                    dbcmd53.Dispose();


                    //========================================================

                    IDbCommand dbcmd54;
                    dbcmd54 = dbconn.CreateCommand();
                    dbcmd54.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd54.CommandType = CommandType.Text;

                    dbcmd54.Parameters.Add(new SqliteParameter("@Itens_Cod", 117));
                    dbcmd54.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd54.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 18"));
                    dbcmd54.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd54.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd54.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd54.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));




                    dbcmd54.ExecuteNonQuery();
                    dbcmd54.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd55;
                    dbcmd55 = dbconn.CreateCommand();
                    dbcmd55.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 117 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123743 ";
                    dbcmd55.ExecuteNonQuery();
                    dbcmd55.Dispose();




                    //========================================================

                    IDbCommand dbcmd56;
                    dbcmd56 = dbconn.CreateCommand();
                    dbcmd56.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd56.CommandType = CommandType.Text;

                    dbcmd56.Parameters.Add(new SqliteParameter("@Itens_Cod", 118));
                    dbcmd56.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd56.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 19"));
                    dbcmd56.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd56.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd56.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd56.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));




                    dbcmd56.ExecuteNonQuery();
                    dbcmd56.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd57;
                    dbcmd57 = dbconn.CreateCommand();
                    dbcmd57.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 118 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123744 ";
                    dbcmd57.ExecuteNonQuery();
                    dbcmd57.Dispose();


                    //========================================================

                    IDbCommand dbcmd58;
                    dbcmd58 = dbconn.CreateCommand();
                    dbcmd58.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd58.CommandType = CommandType.Text;

                    dbcmd58.Parameters.Add(new SqliteParameter("@Itens_Cod", 119));
                    dbcmd58.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd58.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 20"));
                    dbcmd58.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd58.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd58.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd58.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));




                    dbcmd58.ExecuteNonQuery();
                    dbcmd58.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd59;
                    dbcmd59 = dbconn.CreateCommand();
                    dbcmd59.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 119 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123745 ";
                    dbcmd59.ExecuteNonQuery();
                    dbcmd59.Dispose();


                    //========================================================

                    IDbCommand dbcmd60;
                    dbcmd60 = dbconn.CreateCommand();
                    dbcmd60.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd60.CommandType = CommandType.Text;

                    dbcmd60.Parameters.Add(new SqliteParameter("@Itens_Cod", 120));
                    dbcmd60.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd60.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 21"));
                    dbcmd60.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd60.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd60.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd60.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));




                    dbcmd60.ExecuteNonQuery();
                    dbcmd60.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd61;
                    dbcmd61 = dbconn.CreateCommand();
                    dbcmd61.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 120 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123746 ";
                    dbcmd61.ExecuteNonQuery();
                    dbcmd61.Dispose();






                    //========================================================

                    IDbCommand dbcmdB24;
                    // The B-suffixed command names belong to the same sequence: item 121 into row
                    // 123747.
                    dbcmdB24 = dbconn.CreateCommand();
                    dbcmdB24.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmdB24.CommandType = CommandType.Text;

                    dbcmdB24.Parameters.Add(new SqliteParameter("@Itens_Cod", 121));
                    dbcmdB24.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmdB24.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 22"));
                    dbcmdB24.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmdB24.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmdB24.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmdB24.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));




                    dbcmdB24.ExecuteNonQuery();
                    dbcmdB24.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmdB26;
                    dbcmdB26 = dbconn.CreateCommand();
                    dbcmdB26.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 121 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123747 ";
                    dbcmdB26.ExecuteNonQuery();
                    dbcmdB26.Dispose();







                    //========================================================

                    IDbCommand dbcmd62;
                    dbcmd62 = dbconn.CreateCommand();
                    dbcmd62.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd62.CommandType = CommandType.Text;

                    dbcmd62.Parameters.Add(new SqliteParameter("@Itens_Cod", 122));
                    dbcmd62.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd62.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 23"));
                    dbcmd62.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd62.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd62.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd62.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));




                    dbcmd62.ExecuteNonQuery();
                    dbcmd62.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd63;
                    dbcmd63 = dbconn.CreateCommand();
                    dbcmd63.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 122 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123748 ";
                    dbcmd63.ExecuteNonQuery();
                    dbcmd63.Dispose();







                    //========================================================

                    IDbCommand dbcmd64;
                    dbcmd64 = dbconn.CreateCommand();
                    dbcmd64.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd64.CommandType = CommandType.Text;

                    dbcmd64.Parameters.Add(new SqliteParameter("@Itens_Cod", 123));
                    dbcmd64.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd64.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 24"));
                    dbcmd64.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd64.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd64.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd64.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));




                    dbcmd64.ExecuteNonQuery();
                    dbcmd64.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd65;
                    dbcmd65 = dbconn.CreateCommand();
                    dbcmd65.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 123 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123749 ";
                    dbcmd65.ExecuteNonQuery();
                    dbcmd65.Dispose();







                    //========================================================

                    IDbCommand dbcmd66;
                    dbcmd66 = dbconn.CreateCommand();
                    dbcmd66.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd66.CommandType = CommandType.Text;

                    dbcmd66.Parameters.Add(new SqliteParameter("@Itens_Cod", 124));
                    dbcmd66.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd66.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 25"));
                    dbcmd66.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd66.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd66.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd66.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));




                    dbcmd66.ExecuteNonQuery();
                    dbcmd66.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd67;
                    dbcmd67 = dbconn.CreateCommand();
                    dbcmd67.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 124 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123750 ";
                    dbcmd67.ExecuteNonQuery();
                    dbcmd67.Dispose();







                    //========================================================

                    IDbCommand dbcmd68;
                    // Final pair: item 125 into row 123751, which ends the 26 claimed rows
                    // starting at 123726.
                    dbcmd68 = dbconn.CreateCommand();
                    dbcmd68.CommandText = "INSERT INTO Itens VALUES " +
                        "(@Itens_Cod , @Itens_Foto , @Itens_nome , @Itens_descricao , @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod )";
                    dbcmd68.CommandType = CommandType.Text;

                    dbcmd68.Parameters.Add(new SqliteParameter("@Itens_Cod", 125));
                    dbcmd68.Parameters.Add(new SqliteParameter("@Itens_Foto", System.DBNull.Value));
                    dbcmd68.Parameters.Add(new SqliteParameter("@Itens_nome", "Item Mission 26"));
                    dbcmd68.Parameters.Add(new SqliteParameter("@Itens_descricao", System.DBNull.Value));
                    dbcmd68.Parameters.Add(new SqliteParameter("@Itens_valor_compra", System.DBNull.Value));
                    dbcmd68.Parameters.Add(new SqliteParameter("@Itens_valor_venda", System.DBNull.Value));
                    dbcmd68.Parameters.Add(new SqliteParameter("@Tipo_Cod", System.DBNull.Value));



                    dbcmd68.ExecuteNonQuery();
                    dbcmd68.Dispose();

                    // GRAVAÇÃO FUNCIONANDO, NÃO ALTERAR ====================

                    IDbCommand dbcmd69;
                    dbcmd69 = dbconn.CreateCommand();
                    dbcmd69.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 , Itens_Cod = 125 , Conta_Cod = " + Dados._id + " where ItensMeu_Cod = 123751 ";
                    dbcmd69.ExecuteNonQuery();
                    // After this UPDATE the owner check above sees Dados._id on row 123726 and
                    // skips the whole branch next time.
                    dbcmd69.Dispose();
                }
                else
                {
                    // The else branch changes no rows.
                    Debug.Log("Dados já estão atualizados");

                }



            }
            catch
            {
                // Logs any exception from the item branch; the code after this catch runs either
                // way.
                Debug.Log("Ocorreu erro!");
            }


            Debug.Log("GRAVADO ITENS NOVOS CORRETO!");

            // totalRanks stays 0 if the count query fails, which then lets the insert below run.
            int totalRanks = 0;
            IDbCommand dbcmdRanks;
            dbcmdRanks = dbconn.CreateCommand();
            dbcmdRanks.CommandText = "SELECT count (*)FROM PersonagemRank";

            try
            {
                // ExecuteScalar returns the COUNT(*) result as an object; ToString and int.Parse
                // turn it into an int.
                totalRanks = int.Parse(dbcmdRanks.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                Debug.Log(ex);
            }

            Debug.Log("Total de Ranks: " + totalRanks);
            dbcmdRanks.Dispose();
            // Adds rank 10 "Ultra" when PersonagemRank has 10 rows or fewer. A table holding codes
            // 0 to 10 has 11 rows and skips it. This insert is not inside a try, so a key conflict
            // would throw out of Start.
            if (totalRanks <= 10)
            {
                int idA8 = 10;
                IDbCommand cmdI8;
                cmdI8 = dbconn.CreateCommand();
                // Two positional values, so PersonagemRank must have exactly two columns in this
                // order.
                cmdI8.CommandText = "INSERT INTO PersonagemRank VALUES " +
                "(@Rank_Cod, @Rank_Nome )";

                cmdI8.CommandType = CommandType.Text;
                cmdI8.Parameters.Add(new SqliteParameter("@Rank_Cod", idA8));
                cmdI8.Parameters.Add(new SqliteParameter("@Rank_Nome", "Ultra"));
                cmdI8.ExecuteNonQuery();
            }

            Debug.Log("GRAVADO NOVO RANK CORRETO!");


            // Adds qtdeAdicional to item 1 of the fixed account 4422 once per process. A stored
            // quantity of 50 becomes 170.
            int contaSaldo = 4422;
            int qtdeAdicional = 120;
            int itemSaldo = 1;
            IDbCommand dbcmdSaldo;
            dbcmdSaldo = dbconn.CreateCommand();
            // The addition is done by SQLite in place, so concurrent reads in this method see the
            // new total.
            dbcmdSaldo.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +" + qtdeAdicional + " where Conta_Cod = " + "'" + contaSaldo + "'" + " AND Itens_Cod = " + "'" + itemSaldo + "'";
            dbcmdSaldo.ExecuteNonQuery();
            dbcmdSaldo.Dispose();


            //Atualizar Cards 13
            IDbCommand dbcmd190;
            dbcmd190 = dbconn.CreateCommand();
            // The CardsLista updates below rename and reprice cards 13, 155, 188, 190, 187, 182
            // and 193. Each update sets name, photo path, special, value and rank for one
            // Card_Cod.
            dbcmd190.CommandText = "update CardsLista set Card_Nome = 'Demigra'"
                + " , Card_Foto = '~/Cards/Card_0190.jpg'"
                + " , Card_Especial = 634"
                + " , Card_Valor = 5000"
                + " , Rank_Cod = 7"
                + "  where Card_Cod = 13 ";
            dbcmd190.ExecuteNonQuery();
            dbcmd190.Dispose();

            //Atualizar Cards 155
            IDbCommand dbcmd191;
            dbcmd191 = dbconn.CreateCommand();
            dbcmd191.CommandText = "update CardsLista set Card_Nome = 'Xeno Vegeta Ssj Blue'"
                + " , Card_Foto = '~/Cards/Card_0187.jpg'"
                + " , Card_Especial = 1936"
                + " , Card_Valor = 5000"
                + " , Rank_Cod = 7"
                + "  where Card_Cod = 155 ";
            dbcmd191.ExecuteNonQuery();
            dbcmd191.Dispose();

            //Atualizar Cards 188
            IDbCommand dbcmd192;
            dbcmd192 = dbconn.CreateCommand();
            // Cards 188, 190 and 187 point at the same photo file; only name, special, value and
            // rank set them apart.
            dbcmd192.CommandText = "update CardsLista set Card_Nome = 'Time Breaker Zamasu'"
                + " , Card_Foto = '~/Cards/Card_0506.jpg'"


                + " , Card_Especial = 1512"
                + " , Card_Valor = 10000"
                + " , Rank_Cod = 9"
                + "  where Card_Cod = 188 ";
            dbcmd192.ExecuteNonQuery();
            dbcmd192.Dispose();

            //Atualizar Cards 190
            IDbCommand dbcmd193;
            dbcmd193 = dbconn.CreateCommand();
            dbcmd193.CommandText = "update CardsLista set Card_Nome = 'Time Breaker God Yamcha'"
                + " , Card_Foto = '~/Cards/Card_0506.jpg'"

                + " , Card_Especial = 1883"
                + " , Card_Valor = 10000"
                + " , Rank_Cod = 9"
                + "  where Card_Cod = 190 ";
            dbcmd193.ExecuteNonQuery();
            dbcmd193.Dispose();


            //Atualizar Cards 187
            IDbCommand dbcmd194;
            dbcmd194 = dbconn.CreateCommand();
            // Card 187 gets Rank_Cod 10, the code the PersonagemRank insert above adds.
            dbcmd194.CommandText = "update CardsLista set Card_Nome = 'Ultimate Goku Black Ultra Instinct'"
                + " , Card_Foto = '~/Cards/Card_0506.jpg'"


                + " , Card_Especial = 1879"
                + " , Card_Valor = 80000"
                + " , Rank_Cod = 10"
                + "  where Card_Cod = 187 ";
            dbcmd194.ExecuteNonQuery();
            dbcmd194.Dispose();


            //Atualizar Cards 182
            IDbCommand dbcmd195;
            dbcmd195 = dbconn.CreateCommand();
            dbcmd195.CommandText = "update CardsLista set Card_Nome = 'Jiren'"
                + " , Card_Foto = '~/Cards/Card_0507.jpg'"

                + " , Card_Especial = 1882"
                + " , Card_Valor = 50"
                + " , Rank_Cod = 9"
                + "  where Card_Cod = 182 ";
            dbcmd195.ExecuteNonQuery();
            dbcmd195.Dispose();

            //Atualizar Cards 193
            IDbCommand dbcmd196;
            dbcmd196 = dbconn.CreateCommand();
            dbcmd196.CommandText = "update CardsLista set Card_Nome = 'Toppo God Destruction'"
                + " , Card_Foto = '~/Cards/Card_0504.jpg'"

                + " , Card_Especial = 1830"
                + " , Card_Valor = 20000"
                + " , Rank_Cod = 9"
                + "  where Card_Cod = 193 ";
            dbcmd196.ExecuteNonQuery();
            dbcmd196.Dispose();

            //Atualizar Skill God Destruction
            IDbCommand dbcmd197;
            dbcmd197 = dbconn.CreateCommand();
            // Sets ability 470 to power 450; the next log marks the end of the card and skill
            // writes.
            dbcmd197.CommandText = "update Habilidades set Hab_Poder = 450 "


                + "  where Hab_Cod = 470 ";
            dbcmd197.ExecuteNonQuery();
            dbcmd197.Dispose();







            Debug.Log("GRAVADO 3 CORRETO!");








            Debug.Log("Checar Quantidade de Compras !");
            // Opens another connection; the previous dbconn object is no longer referenced by this
            // field.
            this.ConectarAoServer();

            // Reads the quantity of item 71 for account 4422 into xs and logs each row; with no
            // row xs stays 0.
            int aa = 4422;
            int xs = 0;
            IDbCommand dbcmd;
            dbcmd = dbconn.CreateCommand();
            dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod = 71 AND Conta_Cod = " + aa;
            IDataReader xav = dbcmd.ExecuteReader();
            while (xav.Read())
            {

                xs = (int)xav["ItensMeu_Qtde"];
                Debug.Log("QTDE Compra: " + xs);
            }

            Debug.Log("Não é um malakoi");



            Debug.Log("INICIA EVENTO 01!");
            // codigoConta is reused for the fixed Conta_Cod 4400, which holds the VIP point
            // counter in item 0.
            this.ConectarAoServer();
            codigoConta = 4400;

            // Default level 1 when account 4400 has no item 0 row.
            int check = 1;
            IDbCommand dbcmdS;
            dbcmdS = dbconn.CreateCommand();
            dbcmdS.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod = 0 AND Conta_Cod = " + codigoConta;
            // The ban and VIP type checks below sit inside this loop, so they run only when
            // account 4400 has an item 0 row.
            IDataReader readerS = dbcmdS.ExecuteReader();
            while (readerS.Read())
            {

                int ChecarItem = (int)readerS["Itens_Cod"];
                int ChecarQTDE = 0;
                Debug.Log("ID do ITEM: " + ChecarItem);

                if (ChecarItem == 0)
                {
                    // The quantity becomes ItemVip.qtdeNivelVippoints, which the checks below read
                    // without rereading the database.
                    ChecarQTDE = (int)readerS["ItensMeu_Qtde"];
                    ItemVip.qtdeNivelVippoints = ChecarQTDE;
                    Debug.Log("QTDE Nível Points: " + ItemVip.qtdeNivelVippoints);
                    // Level is the point count divided by 30,000 using integer division, clamped
                    // to 1..5. 95,000 gives 3; 10,000 gives 0 and is raised to 1; 200,000 gives 6
                    // and is capped at 5.
                    check = ItemVip.qtdeNivelVippoints / 30000;
                    if (check < 1)
                    {
                        check = 1;
                    }
                    if (check > 5)
                    {
                        check = 5;
                    }
                    Debug.Log("Seu Nível é: " + check);

                }

                Debug.Log("INICIA EVENTO 02!");

                //VIP PLUS SISTEMA +
                if (ItemVip.qtdeNivelVippoints >= 1100000 && Dados._pontosConta <= 1000)
                {
                    // 1,100,000 VIP points or more with at most 1,000 account points sets the
                    // flag, with the usual exemption.
                    Promo.banir = 2;
                    PlayerPrefs.SetInt("banir", Promo.banir);
                    if (Dados._nomeEquipe == "EquipeModeradora01" || Dados._email == "Moderador.Principal@mail.example" || Dados._email == "moderador.principal@mail.example" || Dados._nomeEquipe.Contains("EquipeModeradora01") || Dados._nomeEquipe.Contains("[MOD]"))
                    {
                        Promo.banir = 0;
                        PlayerPrefs.SetInt("banir", Promo.banir);
                    }

                }



                // Three nested ranges follow: 280,241–280,341 with points ≤ 10, then up to 281,241
                // with ≤ 100, then up to 282,241 with ≤ 1,000. 280,300 points with 5 account
                // points matches all three. The in-memory counter is not updated, so later tests
                // still see 280,300. Each match writes the same results again.
                if (ItemVip.qtdeNivelVippoints >= 280241 && ItemVip.qtdeNivelVippoints <= 280341 && Dados._pontosConta <= 10)
                {
                    IDbCommand dbcmd49555;
                    dbcmd49555 = dbconn.CreateCommand();
                    // "0 +1" evaluates to 1 in SQLite, so the item 0 quantity of account 4400
                    // becomes 1. The account type becomes 1 and check falls back to 1.
                    dbcmd49555.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 +" + 1 + " where Conta_Cod = " + "'" + 4400 + "'" + " AND Itens_Cod = " + "'" + 0 + "'";
                    dbcmd49555.ExecuteNonQuery();
                    dbcmd49555.Dispose();

                    IDbCommand dbcmd49X3;
                    dbcmd49X3 = dbconn.CreateCommand();
                    dbcmd49X3.CommandText = "update Conta set TpConta_Cod = 1 " + " where Conta_Cod = " + "'" + Dados._id + "'";
                    dbcmd49X3.ExecuteNonQuery();
                    dbcmd49X3.Dispose();
                    check = 1;

                }


                // Wider range with a 100-point ceiling, same writes as the block above.
                if (ItemVip.qtdeNivelVippoints >= 280241 && ItemVip.qtdeNivelVippoints <= 281241 && Dados._pontosConta <= 100)
                {

                    IDbCommand dbcmdY55;
                    dbcmdY55 = dbconn.CreateCommand();
                    dbcmdY55.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 +" + 1 + " where Conta_Cod = " + "'" + 4400 + "'" + " AND Itens_Cod = " + "'" + 0 + "'";
                    dbcmdY55.ExecuteNonQuery();
                    dbcmdY55.Dispose();

                    IDbCommand dbcmd49N23;
                    dbcmd49N23 = dbconn.CreateCommand();
                    dbcmd49N23.CommandText = "update Conta set TpConta_Cod = 1 " + " where Conta_Cod = " + "'" + Dados._id + "'";
                    dbcmd49N23.ExecuteNonQuery();
                    dbcmd49N23.Dispose();
                    check = 1;

                }

                // Widest range with a 1,000-point ceiling, same writes again.
                if (ItemVip.qtdeNivelVippoints >= 280241 && ItemVip.qtdeNivelVippoints <= 282241 && Dados._pontosConta <= 1000)
                {

                    IDbCommand dbcmdY552;
                    dbcmdY552 = dbconn.CreateCommand();
                    dbcmdY552.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 +" + 1 + " where Conta_Cod = " + "'" + 4400 + "'" + " AND Itens_Cod = " + "'" + 0 + "'";
                    dbcmdY552.ExecuteNonQuery();
                    dbcmdY552.Dispose();

                    IDbCommand dbcmd49YN23;
                    dbcmd49YN23 = dbconn.CreateCommand();
                    dbcmd49YN23.CommandText = "update Conta set TpConta_Cod = 1 " + " where Conta_Cod = " + "'" + Dados._id + "'";
                    dbcmd49YN23.ExecuteNonQuery();
                    dbcmd49YN23.Dispose();
                    check = 1;

                }




                // 405,241 points or more with at most 10,000 account points sets the counter to
                // 10,000, the account type to 2 and check to 1. With 2,000,000 points and 500
                // account points, the flag block above runs first and then this one.
                if (ItemVip.qtdeNivelVippoints >= 405241 && Dados._pontosConta <= 10000)
                {



                    IDbCommand dbcmdY55A;
                    dbcmdY55A = dbconn.CreateCommand();
                    dbcmdY55A.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0 +" + 10000 + " where Conta_Cod = " + "'" + 4400 + "'" + " AND Itens_Cod = " + "'" + 0 + "'";
                    dbcmdY55A.ExecuteNonQuery();
                    dbcmdY55A.Dispose();

                    IDbCommand dbcmd49N23A;
                    dbcmd49N23A = dbconn.CreateCommand();
                    dbcmd49N23A.CommandText = "update Conta set TpConta_Cod = 2 " + " where Conta_Cod = " + "'" + Dados._id + "'";
                    dbcmd49N23A.ExecuteNonQuery();
                    dbcmd49N23A.Dispose();
                    check = 1;


                }

            }
            // The reader is closed only after every matching row has been processed.
            readerS.Close();
            readerS = null;


            Debug.Log("INICIA EVENTO 03!");

            // VIP PLUS SISTEMA +
            if (check >= 5)
            {
                // check is capped at 5, so this branch means exactly level 5. That needs 150,000
                // VIP points (150,000 / 30,000 = 5), and none of the reset ranges above can have
                // matched. The label, pnlSistemasVips child 7 and the stored account type all
                // switch to the Vip Plus state.
                tipoContaVerifica = 3;
                if (tipoContaVerifica == 3)
                {
                    tipoConta.text = "Vip Plus";
                    GameObject.Find("pnlSistemasVips").transform.GetChild(7).gameObject.SetActive(true);
                }

                // Persists type 3 for the logged-in account, so Perso shows "Vip Plus" on later
                // loads even without this check.
                IDbCommand dbcmd49NN4;
                dbcmd49NN4 = dbconn.CreateCommand();
                dbcmd49NN4.CommandText = "update Conta set TpConta_Cod = 3 " + " where Conta_Cod = " + "'" + Dados._id + "'";
                dbcmd49NN4.ExecuteNonQuery();
                dbcmd49NN4.Dispose();
            }
            Debug.Log("GRAVADO VIP CHECK!");
            // END VIP PLUS

            //EVENTO BEGIN
            if (relogio == 0)
            {



                // fimDeSemana stays false when the network time lookup throws, so a failed lookup
                // falls back to the weekday multipliers.
                bool fimDeSemana = false;
                try
                {
                    // GetNetworkTime returns local time, so the day is judged in the device's time
                    // zone.
                    DayOfWeek diaRede = GetNetworkTime().DayOfWeek;
                    // Friday, Saturday and Sunday all count as the weekend.
                    fimDeSemana = diaRede == DayOfWeek.Saturday || diaRede == DayOfWeek.Sunday || diaRede == DayOfWeek.Friday;
                }
                catch (Exception exHora)
                {
                    Debug.Log(exHora);
                }
                if (fimDeSemana)
                {
                    evento = false;
                    IDbCommand dbcmdX;
                    dbcmdX = dbconn.CreateCommand();
                    // Writes Servidor row 0 with item 73 in quantity check, zenis 5, training 3,
                    // silver 2 and level 4.
                    dbcmdX.CommandText = "update Servidor set Serv_ItemCod01 = " + 73 + " , Serv_QtdeItemCod01 = " + check + ", Serv_ItemCod02 = " + 0 + " , Serv_QtdeItemCod02 = " + 0 + ", Serv_Zenis = " + 5 + " , Serv_Treino = " + 3 + " , Serv_ZSilver = " + 2 + " , Serv_Level = " + 4 + " " + " where Serv_Cod = " + 0;
                    dbcmdX.ExecuteNonQuery();
                    dbcmdX.Dispose();

                    // The in-memory values set here differ from the row just written: zenis 2,
                    // training 2, silver 1, level 2. DadosServer reads the stored row on a later
                    // Awake, so the two sets of numbers apply at different times.
                    Dados._dadosEventoDropItem01 = 73;
                    Dados._dadosEventoDropItem02 = 0;
                    Dados._dadosEventoQtdeDropItem01 = check;
                    Dados._dadosZenis = 2;
                    Dados._dadosPontosTreino = 2;
                    Dados._dadosZSilver = 1;
                    Dados._dadosLevel = 2;
                    Debug.Log("EVENTO GRAVADO: ");


                }
                else
                {

                    // Weekday branch: the stored row gets quantity 1 and multipliers of 1.
                    evento = false;
                    IDbCommand dbcmdX1;
                    dbcmdX1 = dbconn.CreateCommand();
                    dbcmdX1.CommandText = "update Servidor set Serv_ItemCod01 = " + 73 + " , Serv_QtdeItemCod01 = " + 1 + ", Serv_ItemCod02 = " + 0 + " , Serv_QtdeItemCod02 = " + 0 + ", Serv_Zenis = " + 1 + " , Serv_Treino = " + 1 + " , Serv_ZSilver = " + 1 + " , Serv_Level = " + 1 + " " + " where Serv_Cod = " + 0;
                    dbcmdX1.ExecuteNonQuery();
                    dbcmdX1.Dispose();

                    Dados._dadosEventoDropItem01 = 73;
                    Dados._dadosEventoDropItem02 = 0;
                    Dados._dadosZenis = 1;
                    Dados._dadosZSilver = 1;
                    Dados._dadosPontosTreino = 1;
                    Dados._dadosLevel = 1;
                    // In memory the drop quantity is set to check, while the stored
                    // Serv_QtdeItemCod01 is 1.
                    Dados._dadosEventoQtdeDropItem01 = check;
                    Debug.Log("EVENTO NÂO GRAVADO: " + Dados._dadosEventoDropItem01);
                }

                // The network lookup and event write are not repeated while relogio stays 1.
                relogio = 1;

            }
            else
            {
                // Reached when relogio is already nonzero; writes the same values as the weekday
                // branch.
                evento = false;
                IDbCommand dbcmdX11;
                dbcmdX11 = dbconn.CreateCommand();
                dbcmdX11.CommandText = "update Servidor set Serv_ItemCod01 = " + 73 + " , Serv_QtdeItemCod01 = " + 1 + ", Serv_ItemCod02 = " + 0 + " , Serv_QtdeItemCod02 = " + 0 + ", Serv_Zenis = " + 1 + " , Serv_Treino = " + 1 + " , Serv_ZSilver = " + 1 + " , Serv_Level = " + 1 + " " + " where Serv_Cod = " + 0;
                dbcmdX11.ExecuteNonQuery();
                dbcmdX11.Dispose();

                Dados._dadosEventoDropItem01 = 73;
                Dados._dadosEventoDropItem02 = 0;
                Dados._dadosZenis = 1;
                Dados._dadosZSilver = 1;
                Dados._dadosPontosTreino = 1;
                Dados._dadosLevel = 1;
                Dados._dadosEventoQtdeDropItem01 = check;
                Debug.Log("EVENTO NÂO GRAVADO: ");
                relogio = 1;
            }

        }

        // The six talent loads run on every Start, outside the one-time block. Each opens its own
        // connection and closes it with SairDoServer, so their order does not matter.
        carregarTalentHP();

        carregarTalentKI();

        carregarTalentATAQUE();

        carregarTalentDEFESA();

        carregarTalentPONTOSTREINO();

        carregarTalentCRITICO();
    }
    /// <summary>
    /// Makes the button on pnlSistemasVips child 2 clickable again; public so other code or a UI
    /// event can call it.
    /// </summary>
    public void adsMob()
    {
        GameObject.Find("pnlSistemasVips").transform.GetChild(2).GetComponent<Button>().interactable = true;

    }

    /// <summary>
    /// Plain pass-through property over _selectChar with no validation.
    /// </summary>
    public int SelectChar
    {
        get { return _selectChar; }
        set { _selectChar = value; }
    }

    /// <summary>
    /// Ensures a usable database file exists and builds the connection string. Called from Awake,
    /// from ConectarAoServer and directly from Start, so it runs many times per visit. After the
    /// first successful copy it only rebuilds the string.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        // persistentDataPath is writable at runtime, unlike the packaged assets folder.
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        // Caso o arquivo não exista ou seu tamanho seja 0 nós copiamos o banco
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {


            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // Busy-waits on the main thread until the load finishes, so the frame stalls for the
            // length of the copy.
            while (!loadDB.isDone) { }

            // WriteAllBytes creates the file or overwrites it.
            File.WriteAllBytes(filepath, loadDB.bytes);
        }

        string db_Path = filepath;
        // Connection string in the "URI=file:" form read by Mono.Data.SqliteClient.
        _stringDeConexao = "URI=file:" + db_Path;
    }


    /// <summary>
    /// Unity calls Awake before Start. The order here matters: a connection must be open before
    /// Noticia and DadosServer use dbconn, and Perso must run so that Start can read the Dados
    /// values it fills.
    /// </summary>
    void Awake()
    {
        // The explicit GenerateConnectionString call repeats work that ConectarAoServer does
        // itself; the result is the same string.
        GenerateConnectionString("dbworldNovo.db");
        this.ConectarAoServer();
        // The three AdManager counters go back to 0 on every visit.
        AdManager.soma = 0;
        AdManager.silver = 0;
        AdManager.zenis = 0;

        // vip, patrulheiro and msgNova start visible. Eventos starts hidden and is shown again
        // below only when the server marks an event.
        vip.SetActive(true);
        patrulheiro.SetActive(true);
        Eventos.SetActive(false);
        msgNova.SetActive(true);



        Debug.Log(Dados._id);


        // On the first visit dialogo is still null, which differs from "Encerrado", so the news is
        // read unless verificaNoticia was cleared.
        if (verificaNoticia == true && dialogo != "Encerrado")
        {
            this.ConectarAoServer();
            Noticia();
        }



        // Fills the Dados server fields, including _dadosEvento, which is tested right after.
        DadosServer();
        Debug.Log("EVENTO " + Dados._dadosEvento);

        // Event value 2 or more turns the event panel and flag on; 0 or 1 turns them off.
        if (Dados._dadosEvento >= 2)
        {
            Eventos.SetActive(true);
            evento = true;
        }
        else
        {
            Eventos.SetActive(false);
            evento = false;
        }






        // Perso runs last. It opens its own connection through persoReservas and closes it with
        // SairDoServer at its end.
        Perso();




    }


    /// <summary>
    /// Re-applies the news hide on every frame, so clearing verificaNoticia elsewhere takes effect
    /// on the next frame.
    /// </summary>
    void Update()
    {
        if (verificaNoticia == false) { ativarNoticia.SetActive(false); }
    }

    /// <summary>
    /// Regenerates the connection string (which may copy the database file), then opens a new
    /// connection and stores it in dbconn. The previously stored connection is no longer referenced
    /// here.
    /// </summary>
    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        string caminhoCompletoDoBanco = _stringDeConexao;
        // The constructor only stores the string; Open raises the error when the file cannot be
        // opened.
        dbconn = new SqliteConnection(caminhoCompletoDoBanco);
        dbconn.Open();
    }

    /// <summary>
    /// Reads the ConversaGlobal row with Glob_Cod 0 into the two news labels. Without a row the
    /// labels keep their scene text. A NULL column throws, because casting DBNull to string is
    /// invalid.
    /// </summary>
    void Noticia()
    {


        _comando = dbconn.CreateCommand();
        _comando.CommandText = "SELECT * FROM ConversaGlobal" + " WHERE Glob_Cod = " + 0;
        IDataReader reader = _comando.ExecuteReader();
        // With several matching rows the last one read wins.
        while (reader.Read())
        {

            Debug.Log("LER NOTICIA");


            // Called while dbconn is open; Awake opens it just before this call.
            tituloNoticia.text = (string)reader["Glob_Nome"];
            descrNoticia.text = (string)reader["Glob_Descricao"];

        }

        reader.Close();
        reader = null;
    }

    /// <summary>
    /// Opens a connection and counts unread messages (MsgE_Lida = 0) addressed to this account into
    /// Dados._TotalMensagensNovas.
    /// </summary>
    void verificarMensagensNovas()
    {
        this.ConectarAoServer();

        _comando = dbconn.CreateCommand();
        // The account id is matched against the Item_Cod column, quoted as text.
        _comando.CommandText = "SELECT count (*)FROM MensagemRecebida WHERE MsgE_Lida =0 and Item_Cod = " + "'" + Dados._id + "'";

        try
        {
            // A parse or query failure is logged, and the previous count stays in place.
            Dados._TotalMensagensNovas = int.Parse(_comando.ExecuteScalar().ToString());
        }
        catch (Exception ex)
        {
            Debug.Log(ex);

        }

        Debug.Log("Total de Mensagens Novas: " + Dados._TotalMensagensNovas);
        _comando.Dispose();

    }

    /// <summary>
    /// Copies Servidor row 0 into the static Dados server fields. With no row the fields keep their
    /// earlier values. Serv_ItemCod01 is not read here; Start sets its in-memory counterpart.
    /// </summary>
    void DadosServer()
    {


        _comando = dbconn.CreateCommand();
        _comando.CommandText = "SELECT * FROM Servidor" + " WHERE Serv_Cod = " + 0;
        IDataReader reader = _comando.ExecuteReader();
        while (reader.Read())
        {

            Debug.Log("LER Dados Servidor");

            // Each (int) cast requires the column to come back as a boxed Int32; NULL or another
            // numeric type throws out of Awake.
            Dados._dadosZenis = (int)reader["Serv_Zenis"];
            Dados._dadosZSilver = (int)reader["Serv_ZSilver"];
            // Serv_ZGold goes into Dados._dadosItens.
            Dados._dadosItens = (int)reader["Serv_ZGold"];
            Dados._dadosEvento = (int)reader["Serv_Eventos"];
            Dados._dadosLevel = (int)reader["Serv_Level"];
            Dados._dadosPontosTreino = (int)reader["Serv_Treino"];
            Dados._dadosResets = (int)reader["Serv_Resets"];
            Dados._dadosEventoDropItem02 = (int)reader["Serv_ItemCod02"];
            Dados._dadosEventoDropItem03 = (int)reader["Serv_ItemCod03"];
            Dados._dadosEventoDropItem04 = (int)reader["Serv_ItemCod04"];
            Dados._dadosEventoQtdeDropItem01 = (int)reader["Serv_QtdeItemCod01"];
            Dados._dadosEventoQtdeDropItem02 = (int)reader["Serv_QtdeItemCod02"];
            Dados._dadosEventoQtdeDropItem03 = (int)reader["Serv_QtdeItemCod03"];
            Dados._dadosEventoQtdeDropItem04 = (int)reader["Serv_QtdeItemCod04"];
        }

        reader.Close();
        reader = null;

    }


    /// <summary>
    /// Counts this account's Personagem_equipe rows into qtdePersoReserva. It opens a fresh
    /// connection, and Perso, which calls it first, keeps using that connection afterwards.
    /// </summary>
    void persoReservas()
    {
        this.ConectarAoServer();
        IDbCommand dbcmd12;
        dbcmd12 = dbconn.CreateCommand();
        dbcmd12.CommandText = "SELECT count (*)FROM Personagem_equipe WHERE Conta_Cod = " + "'" + Dados._id + "'";

        try
        {
            // On failure the exception is logged and the previous count stays.
            qtdePersoReserva = int.Parse(dbcmd12.ExecuteScalar().ToString());
        }
        catch (Exception ex)
        {
            Debug.Log(ex);

        }

        Debug.Log("Total de Personagens Reserva: " + qtdePersoReserva);
        _comando.Dispose();


    }


    /// <summary>
    /// Loads the HP talent level from Minhasmissoes row Mis_Cod 0 of the fixed Conta_Cod 4400 into
    /// QtdeItemArvoreTalento. The sibling methods below use Mis_Cod 1 to 5 for KI, attack, defence,
    /// training points and critical. Without a row, the static level keeps its earlier value.
    /// </summary>
    public void carregarTalentHP()
    {
        this.ConectarAoServer();
        int codigoacessado = 4400;

        IDbCommand dbcmd7;
        dbcmd7 = dbconn.CreateCommand();
        // Mis_Cod selects the talent: 0 for HP here.
        dbcmd7.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =0 AND Conta_Cod = " + codigoacessado;
        IDataReader reader7 = dbcmd7.ExecuteReader();
        while (reader7.Read())
        {

            QtdeItemArvoreTalento.meuLvlHP = (int)reader7["MissM_QtdePossui"];
            Debug.Log("QTDE Level HP: " + QtdeItemArvoreTalento.meuLvlHP);








        }
        reader7.Close();
        reader7 = null;

        // Closes the connection this method opened, so dbconn is disposed when the method returns.
        SairDoServer();
    }

    /// <summary>
    /// Same shape as carregarTalentHP with Mis_Cod 1, filling meuLvlKI.
    /// </summary>
    public void carregarTalentKI()
    {
        this.ConectarAoServer();
        int codigoacessado = 4400;

        IDbCommand dbcmd9;
        dbcmd9 = dbconn.CreateCommand();
        dbcmd9.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =1 AND Conta_Cod = " + codigoacessado;
        IDataReader reader9 = dbcmd9.ExecuteReader();
        while (reader9.Read())
        {

            QtdeItemArvoreTalento.meuLvlKI = (int)reader9["MissM_QtdePossui"];
            Debug.Log("QTDE Level KI: " + QtdeItemArvoreTalento.meuLvlKI);








        }
        reader9.Close();
        reader9 = null;
        SairDoServer();
    }

    /// <summary>
    /// Mis_Cod 2 fills meuLvlATK.
    /// </summary>
    public void carregarTalentATAQUE()
    {
        this.ConectarAoServer();
        int codigoacessado = 4400;

        IDbCommand dbcmd10;
        dbcmd10 = dbconn.CreateCommand();
        dbcmd10.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =2 AND Conta_Cod = " + codigoacessado;
        IDataReader reader10 = dbcmd10.ExecuteReader();
        while (reader10.Read())
        {

            QtdeItemArvoreTalento.meuLvlATK = (int)reader10["MissM_QtdePossui"];
            Debug.Log("QTDE Level ATK: " + QtdeItemArvoreTalento.meuLvlATK);


        }
        reader10.Close();
        reader10 = null;
        SairDoServer();
    }
    /// <summary>
    /// Mis_Cod 3 fills meuLvlDEF.
    /// </summary>
    public void carregarTalentDEFESA()
    {
        this.ConectarAoServer();
        int codigoacessado = 4400;

        IDbCommand dbcmd11;
        dbcmd11 = dbconn.CreateCommand();
        dbcmd11.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =3 AND Conta_Cod = " + codigoacessado;
        IDataReader reader11 = dbcmd11.ExecuteReader();
        while (reader11.Read())
        {

            QtdeItemArvoreTalento.meuLvlDEF = (int)reader11["MissM_QtdePossui"];
            Debug.Log("QTDE Level DEF: " + QtdeItemArvoreTalento.meuLvlDEF);
        }
        reader11.Close();
        reader11 = null;
        SairDoServer();

    }

    /// <summary>
    /// Mis_Cod 4 fills meuLvlPONTOTREINO; the log label reuses the DEF text.
    /// </summary>
    public void carregarTalentPONTOSTREINO()
    {
        this.ConectarAoServer();
        int codigoacessado = 4400;

        IDbCommand dbcmd12;
        dbcmd12 = dbconn.CreateCommand();
        dbcmd12.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =4 AND Conta_Cod = " + codigoacessado;
        IDataReader reader12 = dbcmd12.ExecuteReader();
        while (reader12.Read())
        {

            QtdeItemArvoreTalento.meuLvlPONTOTREINO = (int)reader12["MissM_QtdePossui"];
            Debug.Log("QTDE Level DEF: " + QtdeItemArvoreTalento.meuLvlPONTOTREINO);
        }

        reader12.Close();
        reader12 = null;
        SairDoServer();
    }

    /// <summary>
    /// Mis_Cod 5 fills meuLvlCRITICO.
    /// </summary>
    public void carregarTalentCRITICO()
    {
        this.ConectarAoServer();
        int codigoacessado = 4400;

        IDbCommand dbcmd13;
        dbcmd13 = dbconn.CreateCommand();
        dbcmd13.CommandText = "SELECT * FROM Minhasmissoes WHERE Mis_Cod =5 AND Conta_Cod = " + codigoacessado;
        IDataReader reader13 = dbcmd13.ExecuteReader();
        while (reader13.Read())
        {

            QtdeItemArvoreTalento.meuLvlCRITICO = (int)reader13["MissM_QtdePossui"];
            Debug.Log("QTDE Level DEF: " + QtdeItemArvoreTalento.meuLvlCRITICO);
        }
        reader13.Close();
        reader13 = null;


        SairDoServer();
    }

    /// <summary>
    /// Builds the account view. It reads the Conta row, picks the planet sprites, reads the team
    /// flag row 4445, then the six lineup slots with their Dragon_List ranks, and finally toggles
    /// two challenge panels. All queries share the connection opened by persoReservas, which
    /// SairDoServer closes before the panel toggles.
    /// </summary>
    void Perso()
    {
        // Must run first: it opens the connection that the queries below use through dbconn.
        persoReservas();

        _comando = dbconn.CreateCommand();
        // With no Conta row for Dados._id, the loop body is skipped and the labels and Dados
        // fields keep their previous values.
        _comando.CommandText = "SELECT * FROM Conta" + " WHERE Conta_Cod = " + Dados._id;
        IDataReader reader = _comando.ExecuteReader();
        while (reader.Read())
        {


            Debug.Log(Dados._id);
            int _number;
            int zenisQTDE = 0;
            // The string casts throw on NULL columns, which ends Perso and Awake at this point.
            nomeEquipe.text = (string)reader["Conta_NomeEquipe"];
            Dados._nomeEquipe = (string)reader["Conta_NomeEquipe"];
            Dados._descricaoTime = (string)reader["Conta_Descricao"];
            Debug.Log(Dados._descricaoTime);
            // _number is reused for the id, the points, ZSilver and ZGold in turn.
            _number = (int)reader["Conta_Cod"];
            mundoID.text = _number.ToString();

            _number = (int)reader["Conta_PontosConta"];

            // The stored points drive both the Start checks and the rank label and bar set by
            // rankingNome.
            Dados._pontosConta = _number;


            //ranking

            rankingNome(_number);


            // Child 7 of pnlSistemasVips is hidden first and shown again only for types 2 and 3,
            // so other types leave it hidden.
            tipoContaVerifica = (int)reader["TpConta_Cod"];
            // GameObject.Find searches active objects only, so pnlSistemasVips must be active in
            // the scene.
            GameObject.Find("pnlSistemasVips").transform.GetChild(7).gameObject.SetActive(false);

            if (tipoContaVerifica == 2)
            {
                tipoConta.text = "Vip Premium";
                GameObject.Find("pnlSistemasVips").transform.GetChild(7).gameObject.SetActive(true);

            }
            if (tipoContaVerifica == 3)
            {
                tipoConta.text = "Vip Plus";
                GameObject.Find("pnlSistemasVips").transform.GetChild(7).gameObject.SetActive(true);

            }
            // Types 4 and 5 set the label, store the flag (with the usual exemption) and load
            // Tela_Inicial. The rest of Perso still executes in this call.
            if (tipoContaVerifica == 4)
            {
                tipoConta.text = "ADM";

                Promo.banir = 2;
                PlayerPrefs.SetInt("banir", Promo.banir);
                if (Dados._nomeEquipe == "EquipeModeradora01" || Dados._email == "Moderador.Principal@mail.example" || Dados._email == "moderador.principal@mail.example" || Dados._nomeEquipe.Contains("EquipeModeradora01") || Dados._nomeEquipe.Contains("[MOD]"))
                {
                    Promo.banir = 0;
                    PlayerPrefs.SetInt("banir", Promo.banir);
                }
                // The scene load happens even when the exemption reset banir to 0.
                Application.LoadLevel("Tela_Inicial");
            }

            // Same handling for type 5, labelled "GM".
            if (tipoContaVerifica == 5)
            {
                tipoConta.text = "GM";
                Promo.banir = 2;
                PlayerPrefs.SetInt("banir", Promo.banir);
                if (Dados._nomeEquipe == "EquipeModeradora01" || Dados._email == "Moderador.Principal@mail.example" || Dados._email == "moderador.principal@mail.example" || Dados._nomeEquipe.Contains("EquipeModeradora01") || Dados._nomeEquipe.Contains("[MOD]"))
                {
                    Promo.banir = 0;
                    PlayerPrefs.SetInt("banir", Promo.banir);
                }
                Application.LoadLevel("Tela_Inicial");
            }
            if (Dados._nomeEquipe.Contains("EquipeModeradora01"))
            {
                Debug.Log("FUNCINOU !!!!!!!!!!!!!!!");
            }

            // Child 9 of pnlSistemasVips appears above 700 account points; exactly 700 keeps it
            // hidden.
            if (Dados._pontosConta > 700)
            {
                GameObject.Find("pnlSistemasVips").transform.GetChild(9).gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("pnlSistemasVips").transform.GetChild(9).gameObject.SetActive(false);
            }


            // PLANETA
            planetaVerifica = (int)reader["Tipo_Cod"];
            // The Tipo_Cod column is copied into the planet check and the two Dados planet fields.
            Dados._meuPlaneta = (int)reader["Tipo_Cod"];
            Dados._alteraMundo = (int)reader["Tipo_Cod"];
            // dialogo and verficaBoss are read here so that Start, which runs after Awake, sees
            // this account's values.
            dialogo = (string)reader["Conta_Sexo"];
            verficaBoss = (string)reader["Conta_Adicional1"];

            // A NULL end date fails the string cast, and the catch clears the label.
            try
            {
                dataTerminoVip.text = (string)reader["Conta_DataVipTermino"];
            }
            catch
            {
                Debug.Log("ERRO DATA");
                dataTerminoVip.text = string.Empty;

            }





            // If Conta_Zenis cannot be read as an int, the catch opens a new connection and stores
            // 2,000,000,000. That amount is just under int.MaxValue (2,147,483,647), so it fits
            // into Dados._zenis.
            try
            {
                zenisQTDE = (int)reader["Conta_Zenis"];
                Dados._zenis = zenisQTDE;
                zenis.text = zenisQTDE.ToString();
            }
            catch
            {

                // The new connection replaces dbconn while the reader from the old connection is
                // still open; the reader keeps working because nothing here closes its connection.
                GenerateConnectionString("dbworldNovo.db");
                this.ConectarAoServer();
                // The in-memory amount, the stored column and the label all receive the same fixed
                // number.
                int fixarZenis = 2000000000;

                Dados._zenis = fixarZenis;
                IDbCommand dbcmd3;
                dbcmd3 = dbconn.CreateCommand();
                dbcmd3.CommandText = "update Conta set Conta_Zenis = " + fixarZenis + " where Conta_Cod = " + "'" + Dados._id + "'";

                Debug.Log("Conta Atualizada!");
                dbcmd3.ExecuteNonQuery();
                dbcmd3.Dispose();
                zenis.text = "2000000000";
            }


            // ZSilver and ZGold are read without a try, so NULL or a non-Int32 value in either
            // column throws out of Perso.
            _number = (int)reader["Conta_ZSilver"];
            Dados._ZSilver = (int)reader["Conta_ZSilver"];
            zSilver.text = _number.ToString();

            _number = (int)reader["Conta_ZGold"];
            // The chained assignment puts the same ZGold value into both _number and Dados._ZGold.
            Dados._ZGold = _number = (int)reader["Conta_ZGold"];
            zGold.text = _number.ToString();


            // The e-mail is read last; Start's exemption checks compare against it.
            Dados._email = (string)reader["Conta_Email"];


        }
        // The reader is closed before the next queries reuse the same connection.
        reader.Close();
        reader = null;


        // One branch per planet code. Each sets the two planet images and the three buttons, then
        // activates one child of Fundo02 out of the first four. Codes outside 0–2, such as 3 or
        // -1, take the last branch.
        if (planetaVerifica == 0)
        {
            imagem1 = Resources.Load<Sprite>("Mapa/Terra");
            planeta.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Menus/Terra_001b");
            planeta02.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Humano2");
            botaoPlaneta.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Humano_Premium");
            botaoPremium.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Humano_Loja");
            botaoLoja.sprite = imagem1;
            // Exactly one of the four Fundo02 children ends up active: child 0 for code 0, 1 for
            // code 1, 2 for code 2 and 3 for any other.
            GameObject.Find("Fundo02").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Fundo02").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Fundo02").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Fundo02").transform.GetChild(3).gameObject.SetActive(false);
        }
        else if (planetaVerifica == 1)
        {
            imagem1 = Resources.Load<Sprite>("Mapa/Namek");
            planeta.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Menus/namek_001");
            planeta02.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Namek2");
            botaoPlaneta.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Namek_Premium");
            botaoPremium.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Namek_Loja");
            botaoLoja.sprite = imagem1;
            GameObject.Find("Fundo02").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Fundo02").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("Fundo02").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Fundo02").transform.GetChild(3).gameObject.SetActive(false);
        }
        else if (planetaVerifica == 2)
        {
            imagem1 = Resources.Load<Sprite>("Mapa/Vegeta");
            planeta.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Menus/Saiyan_001b");
            planeta02.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Sayajin2");
            botaoPlaneta.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Saiyan_Premium");
            botaoPremium.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Saiyan_Loja");
            botaoLoja.sprite = imagem1;
            GameObject.Find("Fundo02").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Fundo02").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Fundo02").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("Fundo02").transform.GetChild(3).gameObject.SetActive(false);
        }
        else
        {
            // The fallback branch has its own planet and premium sprites.
            imagem1 = Resources.Load<Sprite>("Mapa/Alien");
            planeta.sprite = imagem1;

            imagem1 = Resources.Load<Sprite>("Menus/Alien_001b");
            planeta02.sprite = imagem1;

            // The planet and shop buttons in this branch reuse the sprites of code 2.
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Sayajin2");
            botaoPlaneta.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Alien_Premium");
            botaoPremium.sprite = imagem1;
            imagem1 = Resources.Load<Sprite>("Mapa/Escolha_Saiyan_Loja");
            botaoLoja.sprite = imagem1;

            GameObject.Find("Fundo02").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Fundo02").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Fundo02").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Fundo02").transform.GetChild(3).gameObject.SetActive(true);
        }



        //TIPIFICAÇÃO TIME



        int codigoAcessadoX = 4445;
        // The team flag comes from Conta_PontosConta of the fixed row 4445. With no row, meuTime
        // keeps its earlier static value.
        IDbCommand dbcmdX;
        dbcmdX = dbconn.CreateCommand();
        dbcmdX.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = " + codigoAcessadoX;
        IDataReader readerX = dbcmdX.ExecuteReader();
        while (readerX.Read())
        {

            // Values other than 1 and 2 leave the rank sub-label unchanged.
            meuTime = (int)readerX["Conta_PontosConta"];
            Debug.Log("Qual você está: " + meuTime);

        }
        readerX.Close();
        readerX = null;

        // Child 4 of lbRank must hold a Text component, or GetComponent returns null and setting
        // text throws.
        if (meuTime == 1)
        {
            GameObject.Find("lbRank").transform.GetChild(4).GetComponent<Text>().text = "TIME PATROLLER";
        }
        if (meuTime == 2)
        {
            GameObject.Find("lbRank").transform.GetChild(4).GetComponent<Text>().text = "TIME BREAKER";
        }

        // The six slots below repeat one pattern. Personagem_equipeLutaN supplies Dados._persoN
        // (Dragon_Cod), then Dragon_List supplies rankN for that code. When a slot row is missing,
        // the earlier Dados._persoN value is used for the rank lookup.
        IDbCommand dbcmd16;
        dbcmd16 = dbconn.CreateCommand();
        dbcmd16.CommandText = "SELECT * FROM Personagem_equipeLuta1 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader16 = dbcmd16.ExecuteReader();
        while (reader16.Read())
        {

            Debug.Log(Dados._id);
            // Slot 1 also feeds the gold medal count into Dados_Personagem_01.
            Dados._perso1 = (int)reader16["Dragon_Cod"];
            Dados_Personagem_01._medalha_ouro = (int)reader16["EquipeLuta_medalha_ouro"];
            Debug.Log(Dados._perso1);

        }
        reader16.Close();
        reader16 = null;

        IDbCommand dbcmd17;
        dbcmd17 = dbconn.CreateCommand();
        // The character code is concatenated into the query as a number.
        dbcmd17.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso1;
        IDataReader reader17 = dbcmd17.ExecuteReader();
        while (reader17.Read())
        {
            rank1 = (int)reader17["Rank_Cod"];
            // Slot 1's rank and name are also published to VerificaTorneio and
            // Dados_Personagem_01; the other slots only set their private rank field.
            VerificaTorneio.RankPerso1 = (int)reader17["Rank_Cod"];
            Dados_Personagem_01._Perso_Nome = (string)reader17["Dragon_nome"];





        }
        reader17.Close();
        reader17 = null;

        //PERSONAGEM2

        IDbCommand dbcmd18;
        // Slot 2 uses the same two-step lookup as slot 1 without the medal and name copies.
        dbcmd18 = dbconn.CreateCommand();
        dbcmd18.CommandText = "SELECT * FROM Personagem_equipeLuta2 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader18 = dbcmd18.ExecuteReader();
        while (reader18.Read())
        {

            Dados._perso2 = (int)reader18["Dragon_Cod"];


        }
        reader18.Close();
        reader18 = null;

        IDbCommand dbcmd19;
        dbcmd19 = dbconn.CreateCommand();
        dbcmd19.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso2;
        IDataReader reader19 = dbcmd19.ExecuteReader();
        while (reader19.Read())
        {

            rank2 = (int)reader19["Rank_Cod"];

        }
        reader19.Close();
        reader19 = null;









        //PERSONAAGEM3

        IDbCommand dbcmd20;
        dbcmd20 = dbconn.CreateCommand();
        dbcmd20.CommandText = "SELECT * FROM Personagem_equipeLuta3 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader20 = dbcmd20.ExecuteReader();
        while (reader20.Read())
        {

            Dados._perso3 = (int)reader20["Dragon_Cod"];


        }
        reader20.Close();
        reader20 = null;

        IDbCommand dbcmd21;
        dbcmd21 = dbconn.CreateCommand();
        dbcmd21.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso3;
        IDataReader reader21 = dbcmd21.ExecuteReader();
        while (reader21.Read())
        {

            rank3 = (int)reader21["Rank_Cod"];

        }
        reader21.Close();
        reader21 = null;







        //PERSONAGEM4
        IDbCommand dbcmd22;
        dbcmd22 = dbconn.CreateCommand();
        dbcmd22.CommandText = "SELECT * FROM Personagem_equipeLuta4 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader22 = dbcmd22.ExecuteReader();
        while (reader22.Read())
        {

            Dados._perso4 = (int)reader22["Dragon_Cod"];


        }
        reader22.Close();
        reader22 = null;

        IDbCommand dbcmd23;
        dbcmd23 = dbconn.CreateCommand();
        dbcmd23.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso4;
        IDataReader reader23 = dbcmd23.ExecuteReader();
        while (reader23.Read())
        {

            rank4 = (int)reader23["Rank_Cod"];

        }
        reader23.Close();
        reader23 = null;






        //PERSONAAGEM5

        IDbCommand dbcmd24;
        dbcmd24 = dbconn.CreateCommand();
        dbcmd24.CommandText = "SELECT * FROM Personagem_equipeLuta5 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader24 = dbcmd24.ExecuteReader();
        while (reader24.Read())
        {

            Dados._perso5 = (int)reader24["Dragon_Cod"];


        }
        reader24.Close();
        reader24 = null;

        IDbCommand dbcmd25;
        dbcmd25 = dbconn.CreateCommand();
        dbcmd25.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso5;
        IDataReader reader25 = dbcmd25.ExecuteReader();
        while (reader25.Read())
        {

            rank5 = (int)reader25["Rank_Cod"];

        }
        reader25.Close();
        reader25 = null;


        //PERSONAAGEM6
        IDbCommand dbcmd26;
        dbcmd26 = dbconn.CreateCommand();
        dbcmd26.CommandText = "SELECT * FROM Personagem_equipeLuta6 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader26 = dbcmd26.ExecuteReader();
        while (reader26.Read())
        {

            Dados._perso6 = (int)reader26["Dragon_Cod"];


        }
        reader26.Close();
        reader26 = null;

        IDbCommand dbcmd27;
        dbcmd27 = dbconn.CreateCommand();
        dbcmd27.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso6;
        IDataReader reader27 = dbcmd27.ExecuteReader();
        while (reader27.Read())
        {

            rank6 = (int)reader27["Rank_Cod"];

        }
        reader27.Close();
        reader27 = null;



        // The connection is closed before the panel toggles, which need no database.
        SairDoServer();

        // Child 0 of pnlDesafios appears from 50 battles; child 1 appears from 75 of the second
        // counter.
        if (Dados.contaBattle >= 50)
        {
            GameObject.Find("pnlDesafios").transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("pnlDesafios").transform.GetChild(0).gameObject.SetActive(false);
        }


        // Threshold 75 for child 1; 74 keeps it hidden.
        if (Dados.contaChampa >= 75)
        {
            GameObject.Find("pnlDesafios").transform.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("pnlDesafios").transform.GetChild(1).gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Releases the connection currently held in dbconn. Start opens a new one whenever it needs
    /// the database again.
    /// </summary>
    private void SairDoServer()
    {
        // Close runs on the already disposed object right after Dispose.
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");


    }
    /// <summary>
    /// Message callback from Unity's legacy networking API; it only logs the error value.
    /// </summary>
    void OnFailedToConnect(NetworkConnectionError error)
    {
        Debug.Log("Could not connect to server: " + error);
    }



    /// <summary>
    /// Sends a single 48-byte NTP client request over UDP and turns the server's transmit timestamp
    /// into local time. Any DNS, socket or timeout failure throws to the caller, which in Start is
    /// caught and logged.
    /// </summary>
    public static DateTime GetNetworkTime()
    {
        // NTP message size (RFC 2030)
        var ntpData = new byte[48];

        //Setting the Leap Indicator, Version Number and Mode values
        ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

        // The host name returned by Dados.servidorHora is resolved, and the first IPv4 address is
        // used. If the list holds no IPv4 address, Array.Find returns null and the IPEndPoint
        // constructor throws.
        var addresses = System.Net.Dns.GetHostEntry(Dados.servidorHora("pool.ntp.org")).AddressList;

        //The UDP port number assigned to NTP is 123
        var ipEndPoint = new IPEndPoint(Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork), 123);
        //NTP uses UDP
        var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        // The finally block closes the socket whether the exchange succeeds or throws.
        try
        {
            socket.Connect(ipEndPoint);

            //Stops code hang if NTP is blocked
            socket.ReceiveTimeout = 1000;

            // The reply overwrites the same buffer, so the offsets read below refer to the
            // server's packet. A timeout makes Receive throw a SocketException after about 1000
            // ms.
            socket.Send(ntpData);
            socket.Receive(ntpData);
        }
        finally
        {
            // Closing here means the socket is released before the timestamp is decoded.
            socket.Close();
        }

        //Offset to get to the "Transmit Timestamp" field (time at which the reply 
        //departed the server for the client, in 64-bit timestamp format."
        const byte serverReplyTime = 40;

        //Get the seconds part (big-endian)
        ulong intPart = (ulong)ntpData[serverReplyTime] << 24 | (ulong)ntpData[serverReplyTime + 1] << 16 | (ulong)ntpData[serverReplyTime + 2] << 8 | ntpData[serverReplyTime + 3];

        //Get the seconds fraction (big-endian)
        ulong fractPart = (ulong)ntpData[serverReplyTime + 4] << 24 | (ulong)ntpData[serverReplyTime + 5] << 16 | (ulong)ntpData[serverReplyTime + 6] << 8 | ntpData[serverReplyTime + 7];

        // Whole seconds become milliseconds, and the 32-bit fraction is scaled by 1000 / 2^32. A
        // fraction of 0x80000000 adds 500 ms. The arithmetic uses ulong, so (2^32 − 1) × 1000 does
        // not overflow.
        var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);

        //**UTC** time
        var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);


        // The result is converted from UTC to the device's local time zone before it is returned.
        return networkDateTime.ToLocalTime();
    }

    /// <summary>
    /// Maps account points to one of sixteen rank names and sprites and sets the experience bar.
    /// Inside a tier the bar shows (points − lower bound) × 100 / (upper bound − lower bound),
    /// scaled by 0.01. Negative points match no branch and leave the label, bar and sprite
    /// unchanged.
    /// </summary>
    void rankingNome(int codigo)
    {
        // tamanho is decimal, so the division below keeps its fraction instead of truncating as
        // int division would.
        decimal tamanho = 0;
        int rankNumber = 0;

        // Lowest tier, 0 to 10 points: the bar is points × 100 / 10 × 0.01, so 7 points give 0.7
        // and 10 points fill the bar.
        if (codigo >= 0 && codigo <= 10)
        {
            ranking.text = "Novice Fighter";

            // The product is computed in int before the decimal assignment. 700,000 × 100 is
            // 70,000,000, well within int range.
            tamanho = codigo * 100;
            tamanho = tamanho / 10;
            float nivelX = 0;
            // The decimal is cast to float because Image.fillAmount takes a float between 0 and 1.
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_000");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;
        }
        else if (codigo > 10 && codigo <= 30)
        {
            // 11 to 30 points: 11 gives (1 × 100) / 20 = 5, a bar of 0.05; 30 gives a full bar.
            ranking.text = "Insect Fighter";
            rankNumber = 10;
            // Each tier subtracts its lower bound first, so the bar restarts from empty when a new
            // tier begins.
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (30 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_001");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 30 && codigo <= 50)
        {
            ranking.text = "Beginner Fighter";
            rankNumber = 30;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (50 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_002");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 50 && codigo <= 200)
        {
            // 51 to 200 points: 120 gives (70 × 100) / 150 ≈ 46.67, a bar of about 0.47.
            ranking.text = "Simple Fighter";
            rankNumber = 50;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (200 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_003");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 200 && codigo <= 400)
        {
            ranking.text = "Normal Fighter";
            rankNumber = 200;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (400 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_004");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 400 && codigo <= 700)
        {
            ranking.text = "Strong Fighter";
            rankNumber = 400;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (700 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_005");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 700 && codigo <= 1500)
        {
            ranking.text = "Super Fighter";
            rankNumber = 700;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (1500 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_006");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 1500 && codigo <= 4500)
        {
            // 1,501 to 4,500 points: 3,000 gives 150,000 / 3,000 = 50, a half-full bar.
            ranking.text = "Master Fighter";
            rankNumber = 1500;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (4500 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_007");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 4500 && codigo <= 8999)
        {
            ranking.text = "Galactic Fighter";
            rankNumber = 4500;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (8999 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_008");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 8999 && codigo <= 20000)
        {
            // This tier starts above 8,999 rather than a round number, matching the upper bound of
            // the tier before.
            ranking.text = "Over 9000";
            rankNumber = 8999;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (20000 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_009");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 20000 && codigo <= 50000)
        {
            ranking.text = "Supreme Fighter";
            rankNumber = 20000;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (50000 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_010");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 50000 && codigo <= 100000)
        {
            ranking.text = "Legendary Fighter";
            rankNumber = 50000;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (100000 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_011");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 100000 && codigo <= 200000)
        {
            // 100,001 to 200,000 points: 150,000 gives 5,000,000 / 100,000 = 50, a bar of 0.5.
            ranking.text = "God Fighter";
            rankNumber = 100000;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (200000 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_012");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 200000 && codigo <= 400000)
        {
            ranking.text = "God Destruction";
            rankNumber = 200000;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (400000 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_013");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 400000 && codigo <= 700000)
        {
            // 400,001 to 700,000 points; the top tier starts right after this range.
            ranking.text = "God Emperor";
            rankNumber = 400000;
            tamanho = (codigo - rankNumber) * 100;
            tamanho = tamanho / (700000 - rankNumber);
            float nivelX = 0;
            nivelX = (float)tamanho * 0.01f;
            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = nivelX;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_014");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else if (codigo > 700000)
        {
            // Above 700,000 points the bar is simply filled, since this tier has no upper bound to
            // measure against.
            ranking.text = "Emperor Multiverse";

            GameObject.FindGameObjectWithTag("exp").GetComponent<Image>().fillAmount = 1;


            imagem1 = Resources.Load<Sprite>("Rank/Rank_015");
            GameObject.FindGameObjectWithTag("imgRank").GetComponent<Image>().sprite = imagem1;

        }
        else { }
    }
}
