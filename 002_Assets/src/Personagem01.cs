/*
 * Loads the current account and its first fighting-team character from a local SQLite file and
 * fills the scene's UI texts with them. Awake prepares the database file and connection string,
 * opens the connection and runs Perso. Perso queries in a fixed order: the account row, the
 * character row, the character's rank and skill codes, each skill's details and the leader entry.
 * It then spawns the character prefab and closes the connection. Some readings also write back to
 * the database or to static fields shared with other scripts, and some values set a ban flag and
 * change the scene. Start runs after Awake and only toggles one button.
 */
using File = System.IO.File;
using FileInfo = System.IO.FileInfo;
using Directory = System.IO.Directory;
using Path = System.IO.Path;
using Mono.Data.SqliteClient;
using System.Data;

using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI; 
using UnityEngine.Purchasing;



public class Personagem01 : MonoBehaviour {
    /// <summary>
    /// Holds the full "URI=file:..." connection string; it stays empty until
    /// GenerateConnectionString runs, so ConectarAoServer builds it before opening.
    /// </summary>
    string _stringDeConexao = string.Empty;  // string de conexao completada
    private int _selectChar;
    private string _linhaDeConexao;  // somente diretorio sem caminho
	private System.Data.IDbConnection dbconn;
	private System.Data.IDbCommand _comando;
    public Text mundoID;
    public Text nomeEquipe;
    public Text ranking;
    public Text tipoConta;
    public Text dataTerminoVip;
    public Text zenis;
    public Text zSilver;
    public Text zGold;
    

    int QtPerso = 0;

    public Sprite imagem1;
    public Image Perso1;
    public Text nomePerso1;
    public Text HPPerso1;
    public Text KIPerso1;
    public Text ataquePerso1;
    public Text defesaPerso1;
    public Text poderLutaPerso1;
    public Text resetsPerso1;
    public Text levelPerso1;
    public Text pontosTreinoPerso1;
    public Text rankPerso1;
    public Text vitoriaPerso1;
    public Text derrotaPerso1;
    public Text medalhaOuroPerso1;
    public Text medalhaPrataPerso1;
    public Text medalhaBronzePerso1;

    /// <summary>
    /// Skill codes come from the Dragon_List row. skillLider instead holds the gold medal count of
    /// the character row and is later used as the LojaVip code.
    /// </summary>
    int skill1, skill2, skill3, skill4, skillLider;
    public Image skillImagem;
    public Text nomeSkill1;
    public Text poderSkill1;

    public Image skillImagem01;
    public Text nomeSkill2;
    public Text poderSkill2;
	public Text descricaoSkill2;

    public Image skillImagem02;
    public Text nomeSkill4;
    public Text poderSkill4;
    public Text descricaoSkill4;

    public Image skillImagem04;

    /// <summary>
    /// Static so other scripts can read where the spawned character was placed; Perso sets it from
    /// ladoPersonagem just before instantiating the prefab.
    /// </summary>
    public static Vector3 posicaoInicial;
    public GameObject ladoPersonagem;

    /// <summary>
    /// Rank code of the character's Dragon_List row, kept static for other scripts; it keeps its
    /// previous value if the rank query returns no row.
    /// </summary>
    public static int RankPerso1;

    /// <summary>
    /// Shows the boost button only when account points exceed 10000, e.g. 10001 shows it and 10000
    /// hides it. GameObject.Find returns null for an inactive or absent object, so the resulting
    /// exception is swallowed by the empty catch and the button keeps its current state.
    /// </summary>
    void Start()
    {
        try
        {
            if (Dados._pontosConta > 10000)
            {
                GameObject.Find("btTreinoBoost").gameObject.SetActive(true);

            }

            else
            {
                GameObject.Find("btTreinoBoost").gameObject.SetActive(false);
            }
        }catch
        {

        }
    }

   
    public int SelectChar
    {
        get { return _selectChar; }
        set { _selectChar = value; }
    }
    
    /// <summary>
    /// Runs before Start, so the account and character data are on screen before the button check
    /// runs.
    /// </summary>
    void Awake()
    {
        // dados jogador
        GenerateConnectionString("dbworldNovo.db");
        // ConectarAoServer regenerates the connection string itself, so the call above repeats the
        // same file check.
        ConectarAoServer();
        Perso();
    }
    /// <summary>
    /// Replaces dbconn with a new open connection on each call. Perso calls it again inside its
    /// fallback branches, so later commands in the same pass use the newest connection.
    /// </summary>
    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");

        string conn = _stringDeConexao;

        dbconn = new SqliteConnection(conn);
        dbconn.Open();

    }
    /// <summary>
    /// Makes sure a non-empty copy of the database exists in the writable persistent data folder,
    /// then builds the Mono SQLite connection string pointing at it.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        //Se o arquivo não existe no diretório persistente, copie do diretório Streaming Assets primeiro
        string dbPath = string.Concat(Application.persistentDataPath, "/", DatabaseName);

        // A zero-length file is treated like an absent one, so an existing empty file is replaced
        // by the packaged copy.
        if (File.Exists(dbPath) == false || new FileInfo(dbPath).Length == 0)
        {
            // `JAR:` escape
            WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);

            // The jar:file URL reads the database from inside the Android package. The loop blocks
            // the main thread until WWW finishes, so the bytes are complete before they are
            // written.
            while (!loadDb.isDone) { }    // wait until data is loaded
            File.WriteAllBytes(dbPath, loadDb.bytes);
        }

        string db_Path = dbPath;
        // For a persistent folder "/data/x" and the name "a.db", the result is
        // "URI=file:/data/x/a.db".
        _stringDeConexao = "URI=file:" + db_Path;
    }
    private static void AdicionarParametro(IDbCommand comando, string nome, object valor)
    {
        IDbDataParameter parametro = comando.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = valor;
        comando.Parameters.Add(parametro);
    }
    /// <summary>
    /// Each query depends on a value set by an earlier one: Dados._perso1 from the character row
    /// selects the rank and skills, the skill codes select Habilidades rows, and skillLider selects
    /// the LojaVip row. The method ends by spawning the prefab and closing the connection.
    /// </summary>
    private void Perso()
    {
        IDbCommand cmnd_read = dbconn.CreateCommand();
        // If several rows match, the loop overwrites the texts and the last row wins; with no row,
        // the texts keep their scene values.
        cmnd_read.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = @id";
        AdicionarParametro(cmnd_read, "@id", Dados._id);
        IDataReader reader = cmnd_read.ExecuteReader();
        while (reader.Read())
        {
            Debug.Log(Dados._id);
            int value = 0;
            decimal value1 = 0;
            nomeEquipe.text = (string)reader["Conta_NomeEquipe"];
            value = (int)reader["Conta_Cod"];
            mundoID.text = value.ToString();
            value = (int)reader["Conta_PontosConta"];

            // Only codes 2, 4 and 5 change the label; any other code leaves tipoConta with the
            // text it already had. The code is also stored on Selecao for other scripts.
            Selecao.tipoContaVerifica = (int)reader["TpConta_Cod"];
            if (Selecao.tipoContaVerifica == 2)
            {
                tipoConta.text = "Vip Premium";
            }
            if (Selecao.tipoContaVerifica == 4)
            {
                tipoConta.text = "ADM";
            }
            
            if (Selecao.tipoContaVerifica == 5)
            {
                tipoConta.text = "GM";
            }

            // The string cast throws when the column holds NULL or a non-string value, and the
            // catch then shows an empty date.
            try
            {
                dataTerminoVip.text = (string)reader["Conta_DataVipTermino"];
            }
            catch
            {
                dataTerminoVip.text = string.Empty;
            }

            
            
            value1 = ((int)reader["Conta_Zenis"]);
            zenis.text = value1.ToString();
            value = (int)reader["Conta_ZSilver"];
            zSilver.text = value.ToString();
            value = (int)reader["Conta_ZGold"];
            zGold.text = value.ToString();
        }
        reader.Close();
        reader = null;

        // personagem 1 
        IDbCommand cmnd_1 = dbconn.CreateCommand();
        // Reads the character row of the first fighting team; its Dragon_Cod feeds the rank and
        // skill query further down.
        cmnd_1.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = @id";
        AdicionarParametro(cmnd_1, "@id", Dados._id);
        IDataReader reader1 = cmnd_1.ExecuteReader();
        while (reader1.Read())
        {
            Debug.Log(Dados._id);
            int value = 0;
            decimal value1 = 0;
            // Stores the character and team-row codes in static fields. _Perso_Cod is also the key
            // that the fallback updates below write to.
            Dados._perso1 = (int)reader1["Dragon_Cod"];
            Dados_Personagem_01._Perso_Cod = (int)reader1["EquipeLuta_cod"];
            nomePerso1.text = (string)reader1["EquipeLuta_nome"];
           
            Dados_Personagem_01._Perso_Nome = (string)reader1["EquipeLuta_nome"];

            string paraporcento;
            // The long cast throws when the stored value is not a 64-bit integer. The catch then
            // opens a new connection, writes a fixed large HP for this character code and displays
            // that value, while _persoHP keeps whatever it held before.
            try
            {
                value1 = (long)reader1["EquipeLuta_hp"];
                Dados_Personagem_01._persoHP = (long)reader1["EquipeLuta_hp"];
                // "{0:N0}" formats with the current culture's group separators and no decimals,
                // e.g. 1234567 becomes 1,234,567 under an English culture.
                paraporcento = string.Format("{0:N0}", value1);
            }
            catch
            {
                ConectarAoServer();
                IDbCommand cmnd_upadeteP1 = dbconn.CreateCommand();
                cmnd_upadeteP1.CommandText = "update Personagem_equipeluta1 set EquipeLuta_hp = 9200000000000000000  where EquipeLuta_cod = @cod";
                AdicionarParametro(cmnd_upadeteP1, "@cod", Dados_Personagem_01._Perso_Cod);
                cmnd_upadeteP1.ExecuteNonQuery();
                value1 = 9200000000000000000;
                paraporcento = string.Format("{0:N0}", value1);
            }

            // When HP reaches this threshold while account points are at most 5000, the ban flag
            // is set both statically and in PlayerPrefs, which persist across sessions, and
            // Tela_Inicial is loaded. LoadScene takes effect later in the frame, so the rest of
            // Perso still runs.
            if (Dados_Personagem_01._persoHP >= 152060000000000000 && Dados._pontosConta < 5001)
            {
                Promo.banir = 2;
                PlayerPrefs.SetInt("banir", 2);
                SceneManager.LoadScene("Tela_Inicial");
            }
            // Assigned before the negative check, so that branch can overwrite it with the reset
            // value.
            HPPerso1.text = paraporcento.ToString();
            // A negative HP resets HP, KI and fighting power for every team row of the account,
            // not only this character code, and shows the reset HP as fixed text.
            if (Dados_Personagem_01._persoHP < 0)
            {
                IDbCommand cmnd_upadeteP1 = dbconn.CreateCommand();
                cmnd_upadeteP1.CommandText = "update Personagem_equipeluta1 set EquipeLuta_hp = 100000000000000000, EquipeLuta_ki = 100000000000000000, EquipeLuta_poder_luta = 130000000000000000 where Conta_cod = @id";
                AdicionarParametro(cmnd_upadeteP1, "@id", Dados._id);
                cmnd_upadeteP1.ExecuteNonQuery();
                cmnd_upadeteP1.Dispose();
                Debug.Log("Salvar Dados Personagem ");

                HPPerso1.text = "100.000.000.000.000.000";

            }

           

            // Same fallback as for HP: an unreadable KI is replaced by a fixed value in the
            // database and on screen, while _persoKI keeps its earlier value.
            try
            {
                value1 = (long)reader1["EquipeLuta_ki"];
                Dados_Personagem_01._persoKI = (long)reader1["EquipeLuta_ki"];
                paraporcento = string.Format("{0:N0}", value1);
            }
            catch
            {
                ConectarAoServer();
                IDbCommand cmnd_upadeteP1 = dbconn.CreateCommand();
                cmnd_upadeteP1.CommandText = "update Personagem_equipeluta1 set EquipeLuta_ki = 9200000000000000000  where EquipeLuta_cod = @cod";
                AdicionarParametro(cmnd_upadeteP1, "@cod", Dados_Personagem_01._Perso_Cod);
                cmnd_upadeteP1.ExecuteNonQuery();
                value1 = 9200000000000000000;
                paraporcento = string.Format("{0:N0}", value1);
            }

            KIPerso1.text = paraporcento.ToString(); 

            value1 = (long)reader1["EquipeLuta_ataque"];
            Dados_Personagem_01._persoAtaque = (long)reader1["EquipeLuta_ataque"];
            // Uses the same ban steps as the HP check; any attack at or above the second threshold
            // also meets the first.
            if (Dados_Personagem_01._persoAtaque >= 152060000000000000 && Dados._pontosConta < 5001)
            {

                Promo.banir = 2;
                PlayerPrefs.SetInt("banir", 2);
                SceneManager.LoadScene("Tela_Inicial");
            }

            if (Dados_Personagem_01._persoAtaque >= 7600000000000000000 && Dados._pontosConta < 5001)
            {
                Promo.banir = 2;
                PlayerPrefs.SetInt("banir", 2);
                SceneManager.LoadScene("Tela_Inicial");
            }

          

            paraporcento = string.Format("{0:N0}", value1);
            ataquePerso1.text = paraporcento.ToString();
           

            value1 = (long)reader1["EquipeLuta_defesa"];
            Dados_Personagem_01._persoDefesa = (long)reader1["EquipeLuta_defesa"];
            paraporcento = string.Format("{0:N0}", value1);
            defesaPerso1.text = paraporcento.ToString();
            decimal valor = 0;
            // valor only serves the display in the fallback branch below.
            try
            {
                value1 = (long)reader1["EquipeLuta_poder_luta"];
                Dados_Personagem_01._persoPoderLuta = (long)reader1["EquipeLuta_poder_luta"];

                paraporcento = string.Format("{0:N0}", value1);
                poderLutaPerso1.text = paraporcento.ToString();
            }
            catch
            {
                // The database receives the fixed value, but the screen shows a different, larger
                // decimal prefixed with "++". _persoPoderLuta keeps its previous value.
                ConectarAoServer();
                IDbCommand cmnd_upadeteP1 = dbconn.CreateCommand();
                cmnd_upadeteP1.CommandText = "update Personagem_equipeluta1 set EquipeLuta_poder_luta = 9200000000000000000  where EquipeLuta_cod = @cod";
                AdicionarParametro(cmnd_upadeteP1, "@cod", Dados_Personagem_01._Perso_Cod);
                cmnd_upadeteP1.ExecuteNonQuery();
                valor = 99999999999999999999m;
                paraporcento = string.Format("{0:N0}", valor);
                poderLutaPerso1.text = "++" + paraporcento.ToString(); ;
            }

            value = (int)reader1["EquipeLuta_resets"];
            Dados_Personagem_01._resets = value;
            resetsPerso1.text = value.ToString();

                // An unreadable level is set to 2000000000 in the database and shown. Unlike the
                // other stats, the level is not stored in a static field.
                try
                {
                value = (int)reader1["EquipeLuta_level"];
                paraporcento = string.Format("{0:N0}", value);
                }
                 catch
                {
                    ConectarAoServer();
                    IDbCommand cmnd_upadeteP1 = dbconn.CreateCommand();
                    cmnd_upadeteP1.CommandText = "update Personagem_equipeluta1 set EquipeLuta_level = 2000000000  where EquipeLuta_cod = @cod";
                    AdicionarParametro(cmnd_upadeteP1, "@cod", Dados_Personagem_01._Perso_Cod);
                    cmnd_upadeteP1.ExecuteNonQuery();
                    value = 2000000000;
                    paraporcento = string.Format("{0:N0}", value);
                }

             levelPerso1.text = paraporcento.ToString();

            value1 = (long)reader1["EquipeLuta_pontos"];
            Dados_Personagem_01._persoPontos = (long)reader1["EquipeLuta_pontos"];
            // Same ban steps, but with a strict greater-than: a value exactly equal to the
            // threshold does not trigger them.
            if(Dados_Personagem_01._persoPontos > 100000000000000000  && Dados._pontosConta < 5001)
            {
                Promo.banir = 2;
                PlayerPrefs.SetInt("banir", 2);
                SceneManager.LoadScene("Tela_Inicial");
            }

            if (Dados_Personagem_01._persoPontos > 1000000000000000000 && Dados._pontosConta < 5001)
            {
                Promo.banir = 2;
                PlayerPrefs.SetInt("banir", 2);
                SceneManager.LoadScene("Tela_Inicial");
            }

        

            paraporcento = string.Format("{0:N0}", value1);
            pontosTreinoPerso1.text = paraporcento.ToString();

            value = (int)reader1["EquipeLuta_vitoria_qtde"];
            vitoriaPerso1.text = value.ToString();
            value = (int)reader1["EquipeLuta_derrota_qtde"];
            derrotaPerso1.text = value.ToString();
            value = (int)reader1["EquipeLuta_medalha_ouro"];
            // The gold medal count doubles as the LojaVip code looked up for the leader skill.
            skillLider = (int)reader1["EquipeLuta_medalha_ouro"];
            medalhaOuroPerso1.text = value.ToString();

            
            value = (int)reader1["EquipeLuta_medalha_prata"];
            medalhaPrataPerso1.text = value.ToString();
            value = (int)reader1["EquipeLuta_medalha_bronze"];
            Dados_Personagem_01._medalha_bronze = value;
            medalhaBronzePerso1.text = value.ToString();

            Dados_Personagem_01._SkillPontosAdicionais = (int)reader1["EquipeLuta_PontosAdicionais"];

            // This ban uses a lower point limit than the others; it applies when account points
            // are at most 3000.
            if (Dados_Personagem_01._SkillPontosAdicionais > 40000 && Dados._pontosConta < 3001)
            {
                Promo.banir = 2;
                PlayerPrefs.SetInt("banir", 2);
                SceneManager.LoadScene("Tela_Inicial");
            }

            // Caps the extra skill points at 24999 in both the database and the static field, e.g.
            // 30000 becomes 24999. The ban check above runs first, so it still sees the uncapped
            // value.
            if (Dados_Personagem_01._SkillPontosAdicionais > 24999)
            {
                ConectarAoServer();
                IDbCommand cmnd_upadeteP1 = dbconn.CreateCommand();
                cmnd_upadeteP1.CommandText = "update Personagem_equipeluta1 set EquipeLuta_PontosAdicionais = 24999  where EquipeLuta_cod = @cod";
                AdicionarParametro(cmnd_upadeteP1, "@cod", Dados_Personagem_01._Perso_Cod);
                cmnd_upadeteP1.ExecuteNonQuery();
                Dados_Personagem_01._SkillPontosAdicionais = 24999;
            }
            Debug.Log(Dados._perso1);
        }

        reader1.Close();
        reader1 = null;

        //-----------------------------skill p1------------------------------

        IDbCommand cmnd_skill = dbconn.CreateCommand();
        // Joins the character with its rank to get the rank name and four skill codes. If no row
        // matches, the skill fields keep their previous values, 0 on a fresh component.
        cmnd_skill.CommandText = "SELECT D.Dragon_Cod,D.Dragon_nome,D.Rank_Cod,D.Dragon_Hab1,D.Dragon_Hab2,D.Dragon_Hab3,D.Dragon_Hab4,R.Rank_Nome FROM Dragon_List D \nINNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n WHERE Dragon_Cod =@perso";
        AdicionarParametro(cmnd_skill, "@perso", Dados._perso1);
        IDataReader reader4 = cmnd_skill.ExecuteReader();
        while (reader4.Read())
        {

            RankPerso1 = (int)reader4["Rank_Cod"];
            rankPerso1.text = (string)reader4["Rank_Nome"];

            skill1 = (int)reader4["Dragon_Hab1"];
            skill2 = (int)reader4["Dragon_Hab2"];
            skill3 = (int)reader4["Dragon_Hab3"];
            skill4 = (int)reader4["Dragon_Hab4"];
        }
        reader4.Close();
        reader4 = null;

        IDbCommand cmnd_skill1 = dbconn.CreateCommand();
        cmnd_skill1.CommandText = "SELECT * from Habilidades WHERE Hab_Cod =@hab";
        AdicionarParametro(cmnd_skill1, "@hab", skill1);
        IDataReader readerskill1 = cmnd_skill1.ExecuteReader();
        while (readerskill1.Read())
        {
            
            int poder = (int)readerskill1["Hab_Poder"];
            // Skill one shows its base power plus a third of the extra points, using integer
            // division. For example, power 50 with 24999 points shows "50", a line break and "+
            // 8333". Its name text is not set here.
            poderSkill1.text = poder.ToString() + "\n + " + (Dados_Personagem_01._SkillPontosAdicionais / 3).ToString();
        }
        readerskill1.Close();
        readerskill1 = null;

        IDbCommand cmnd_skill2 = dbconn.CreateCommand();
        cmnd_skill2.CommandText = "SELECT * from Habilidades WHERE Hab_Cod =@hab";
        AdicionarParametro(cmnd_skill2, "@hab", skill2);
        IDataReader readerskill2 = cmnd_skill2.ExecuteReader();
        while (readerskill2.Read())
        {
            nomeSkill2.text = (string)readerskill2["Hab_Nome"];

            int poder = (int)readerskill2["Hab_Poder"];
            // Skill two adds half the extra points, e.g. 24999 gives "+ 12499".
            poderSkill2.text = poder.ToString() + "\n + " + (Dados_Personagem_01._SkillPontosAdicionais / 2).ToString();
            // A power below 30 replaces the power text with "-" and shows the skill description;
            // otherwise the description starts empty. In both cases the KI cost is appended in
            // bold rich text, e.g. " <b>Consumo Ki: </b>15".
            if (poder < 30)
            {
				descricaoSkill2.text = (string)readerskill2["Hab_Descricao"];
                poderSkill2.text = "-";
            }
            else
            {
                descricaoSkill2.text = string.Empty;
            }
            poder = (int)readerskill2["Hab_ConsumoKi"];
            descricaoSkill2.text = descricaoSkill2.text+" <b>Consumo Ki: </b>"+ poder;

        }
        readerskill2.Close();
        readerskill2 = null;

        IDbCommand cmnd_skill4 = dbconn.CreateCommand();
        cmnd_skill4.CommandText = "SELECT * from Habilidades WHERE Hab_Cod =@hab";
        AdicionarParametro(cmnd_skill4, "@hab", skill4);
        IDataReader readerskill4 = cmnd_skill4.ExecuteReader();
        while (readerskill4.Read())
        {
            nomeSkill4.text = (string)readerskill4["Hab_Nome"];

            int poder = (int)readerskill4["Hab_Poder"];
            // Skill four adds the full extra points; otherwise it follows the same below-30 rule
            // as skill two.
            poderSkill4.text = poder.ToString() + "\n + " + (Dados_Personagem_01._SkillPontosAdicionais).ToString();
            if (poder < 30)
            {
				descricaoSkill4.text = (string)readerskill4["Hab_Descricao"];
                poderSkill4.text = "-";
            }
            else
            {
                descricaoSkill4.text = string.Empty;
            }
            poder = (int)readerskill4["Hab_ConsumoKi"];
            descricaoSkill4.text = descricaoSkill4.text + " <b>Consumo Ki: </b>" + poder;

        }
        readerskill4.Close();
        readerskill4 = null;

        IDbCommand cmnd_skillLider = dbconn.CreateCommand();
        // Looks up the leader entry by the gold medal count; with no matching row, the panel texts
        // keep their scene values.
        cmnd_skillLider.CommandText = "SELECT * from LojaVip WHERE Vip_Cod =@vip";
        AdicionarParametro(cmnd_skillLider, "@vip", skillLider);
        IDataReader readerSkillLider = cmnd_skillLider.ExecuteReader();
        while (readerSkillLider.Read())
        {
            // Because the query filters on skillLider, this branch runs only if LojaVip holds a
            // row with code 0.
            if (skillLider == 0)
            {
                // Children 2 and 3 of pnlHabilidade must carry Text components; a different child
                // order writes to another element or throws.
                GameObject.Find("pnlHabilidade").gameObject.transform.GetChild(2).gameObject.GetComponent<Text>().text = "-";
                GameObject.Find("pnlHabilidade").gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty;
            }
            else
            {
                GameObject.Find("pnlHabilidade").gameObject.transform.GetChild(2).gameObject.GetComponent<Text>().text = (string)readerSkillLider["Vip_Nome"];
                GameObject.Find("pnlHabilidade").gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = (string)readerSkillLider["Vip_Descricao"];
              
            }
        }
        readerSkillLider.Close();
        readerSkillLider = null;




        posicaoInicial = ladoPersonagem.transform.position;
        string nomeSprite = string.Empty;
        // Pads the character code to four digits to form the prefab name, e.g. 7 becomes "0007",
        // 42 becomes "0042" and 123 becomes "0123". Codes of 1000 or more are used as they are.
        if (Dados._perso1 < 10)
        {
            nomeSprite = "000" + Dados._perso1.ToString();
        }
        else if (Dados._perso1 >= 10 && Dados._perso1 < 100)
        {
            nomeSprite = "00" + Dados._perso1.ToString();
        }
        else if (Dados._perso1 >= 100 && Dados._perso1 < 1000)
        {
            nomeSprite = "0" + Dados._perso1.ToString();
        }
        else
        {
            nomeSprite = Dados._perso1.ToString();
        }
        // Loads the prefab from the Batalha/Guerreiros path under Resources and instantiates it at
        // the origin before it is moved.
        GameObject guerreiro1 = Instantiate(Resources.Load("Batalha/Guerreiros/" + nomeSprite),
        new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
        // Parents the character under the Personagem object, then sets local scale to 1 and moves
        // it to the stored position, so its size does not depend on the scale it was given when
        // parented.
        guerreiro1.transform.SetParent(GameObject.Find("Personagem").gameObject.transform);
        guerreiro1.transform.localScale = new Vector3(1f, 1f, 1f);
        guerreiro1.transform.position = posicaoInicial;

        // All queries and writes are done at this point, so the connection is released.
        SairDoServer();
    }
    /// <summary>
    /// Releases dbconn without reopening it, so ConectarAoServer must run again before any new
    /// command.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
