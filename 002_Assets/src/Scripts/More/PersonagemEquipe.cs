/*
 * Copies an SQLite database file into the app's persistent data folder when needed, opens it, and
 * fills a team screen from it as soon as the object wakes. Personagem02 and Personagem03 run the
 * same steps and differ only in the team table they read and the static holders they fill:
 * Dados._perso2 with Dados_Personagem_02, or Dados._perso3 with Dados_Personagem_03. Awake builds
 * the connection string and opens the connection, then Perso runs its queries in a fixed order:
 * account, team member, rank and skill codes, then three skills. Each step feeds the next through
 * Dados and the skill fields, and Perso ends by spawning the character prefab and closing the
 * connection.
 */
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Fills Text fields wired in the Inspector with rows from Conta and Personagem_equipeLuta2 for the
/// account in Dados._id, then places a character prefab under the object named Personagem. All of
/// this happens once, in Awake, so the Inspector references must be set before the object becomes
/// active.
/// </summary>
public class Personagem02 : MonoBehaviour
{
    private int _selectChar;
    private string _linhaDeConexao;
    private string _stringDeConexao = string.Empty;
    /// <summary>
    /// Used by every query in Perso. ConectarAoServer replaces it, and SairDoServer releases it at
    /// the end of Perso.
    /// </summary>
    private IDbConnection dbconn;
    private IDbCommand _comando;


    public Text mundoID, nomeEquipe, ranking, tipoConta, dataTerminoVip, zenis, zSilver, zGold;



    private int QtPerso;
    public Sprite imagem1;
    /// <summary>
    /// Equipe
    /// </summary>
    public Image Perso1;
    public Text 
    nomePerso1, 
    HPPerso1, 
    KIPerso1, 
    ataquePerso1, 
    defesaPerso1, 
    poderLutaPerso1, 
    resetsPerso1, 
    levelPerso1,
    pontosTreinoPerso1, 

    rankPerso1, 
    vitoriaPerso1, 
    derrotaPerso1,  
    medalhaOuroPerso1,
    medalhaPrataPerso1,
    medalhaBronzePerso1;
    /// <summary>
    /// Ability codes set by the rank query, which then pick rows in Habilidades. They keep their
    /// previous values (0 at first) when the rank query returns no row.
    /// </summary>
    private int skill1, skill2, skill3, skill4;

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
    /// Static, so every Personagem02 shares one value. Each Perso call overwrites it with
    /// ladoPersonagem's world position just before the prefab is placed there.
    /// </summary>
    public static Vector3 posicaoInicial;
    public GameObject ladoPersonagem;

    void Start()
    {
    }

    public int SelectChar
    {
        get { return _selectChar; }
        set { _selectChar = value; }
    }
    /// <summary>
    /// Runs the whole load before any Start, so the texts are already filled when other components
    /// start. ConectarAoServer repeats the GenerateConnectionString call, and that second call
    /// finds the file already copied and only rebuilds the same string.
    /// </summary>
    void Awake()
    {      
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        Perso();
    }

    /// <summary>
    /// Opens a new SqliteConnection on the copied file and stores it in dbconn, replacing any
    /// earlier reference. Perso also calls this from the level fallback, so commands run after that
    /// point use the newer connection.
    /// </summary>
    private void ConectarAoServer()
    {
        //Conectando ao Server;
        GenerateConnectionString("dbworldNovo.db");
        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();//open connection
    }
    /// <summary>
    /// Generates the connection string.
    /// </summary>
    /// <param name="DatabaseName">Database name.</param>

    public void GenerateConnectionString(string DatabaseName)
    {
        // The copy lives under persistentDataPath because that folder is writable, unlike the
        // packaged assets. The level fallback in Perso writes to this copy.
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        // Copies only when the file is missing or zero bytes long, so an existing database, with
        // any changes written to it, is kept across launches.
        if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // Spins on the calling thread until the read finishes, so the method returns only
            // after WriteAllBytes has written the full file.
            while (!loadDB.isDone) { }
            System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
        }

        var dbPath = filepath;
        // The Mono SQLite client takes the path in URI=file: form, for example
        // URI=file:<persistentDataPath>/dbworldNovo.db.
        _stringDeConexao = "URI=file:" + dbPath;
    }
         


   

    /// <summary>
    /// Runs six commands in order on dbconn and closes each reader before the next one opens. The
    /// order matters: the team query sets Dados._perso2, the rank query uses it to set the skill
    /// codes, and the skill queries use those codes. Every while loop overwrites the same fields,
    /// so with several rows the last row wins, and with no rows the fields keep their earlier
    /// content.
    /// </summary>
    private void Perso()
    {
       
        IDbCommand dbCommand = dbconn.CreateCommand();
        // The account code is joined into the SQL text, so Dados._id must be set before this
        // object wakes.
        dbCommand.CommandText = "SELECT * FROM Conta " +
          "  WHERE Conta_Cod = " + Dados._id;
        IDataReader reader = dbCommand.ExecuteReader();
       

        while (reader.Read())
        {
              		Debug.Log(Dados._id);
            int qtt = 0;
            long score = 0;
            nomeEquipe.text=(string)reader["Conta_NomeEquipe"];
            // Each (int) cast unboxes the column value and throws if the stored type is not Int32,
            // which stops Perso at that point.
            qtt = (int)reader["Conta_Cod"];
            mundoID.text=qtt.ToString();
            
            qtt = (int)reader["Conta_PontosConta"];
            // TpConta_Cod is also kept in Selecao.tipoContaVerifica. Only codes 2, 4 and 5 change
            // tipoConta; any other code leaves its current text.
            Selecao.tipoContaVerifica = (int)reader["TpConta_Cod"];

            if (Selecao.tipoContaVerifica == 2)
                tipoConta.text ="Vip Premium";
            if (Selecao.tipoContaVerifica == 4)
                tipoConta.text = "ADM";
            if (Selecao.tipoContaVerifica == 5)
                tipoConta.text = "GM";
            // A null date comes back as DBNull, so the string cast throws and the catch shows an
            // empty text instead.
            try { dataTerminoVip.text = (string)reader["Conta_DataVipTermino"]; }
            catch
            {
                dataTerminoVip.text = string.Empty;
            }
		    // Zenis is read as Int32 and widened to long only for display.
		    score = (int)reader["Conta_Zenis"];
		    zenis.text =(score.ToString());
            qtt = (int)reader["Conta_ZSilver"];
            zSilver.text = qtt.ToString();
            qtt = (int)reader["Conta_ZGold"];
            zGold.text = qtt.ToString();
        }
        reader.Close();
        reader = null;


        IDbCommand dbCommand1 = dbconn.CreateCommand();  
        dbCommand1.CommandText = "SELECT * FROM Personagem_equipeLuta2 " +
            "  WHERE Conta_Cod = " + Dados._id;
        IDataReader reader1 = dbCommand1.ExecuteReader();


        // Copies the row both into the Text fields and into the static holders in Dados and
        // Dados_Personagem_02, which keep the values after this object is gone.
        while (reader1.Read())
        {
            Debug.Log(Dados._id);
            int qtt = 0;
            long score = 0;
            Dados._perso2 = (int)reader1["Dragon_Cod"];
            Dados_Personagem_02._Perso_Cod = (int)reader1["EquipeLuta_cod"];
            nomePerso1.text = (string)reader1["EquipeLuta_nome"];
            Dados_Personagem_02._Perso_Nome = (string)reader1["EquipeLuta_nome"];
            // Stats are read as Int64 and shown with the N0 format, which adds the current
            // culture's group separators and drops decimals, so 1234567 shows as 1,234,567 under
            // an English culture. The decimal copies keep the exact value.
            score = (long)reader1["EquipeLuta_hp"];
            Dados_Personagem_02._persoHP = (decimal)(long)reader1["EquipeLuta_hp"];
            string value = string.Format("{0:N0}", score);
            HPPerso1.text = value.ToString();
            score = (long)reader1["EquipeLuta_ki"];
            Dados_Personagem_02._persoKI = (decimal)(long)reader1["EquipeLuta_ki"];
             value = string.Format("{0:N0}", score);
            KIPerso1.text =value.ToString();
            score = (long)reader1["EquipeLuta_ataque"];
            Dados_Personagem_02._persoAtaque = (decimal)(long)reader1["EquipeLuta_ataque"];
            value = string.Format("{0:N0}", score);
            ataquePerso1.text = value.ToString();
            score = (long)reader1["EquipeLuta_defesa"];
            Dados_Personagem_02._persoDefesa = (decimal)(long)reader1["EquipeLuta_defesa"];
            value = string.Format("{0:N0}", score);
            defesaPerso1.text = value.ToString();
            score = (long)reader1["EquipeLuta_poder_luta"];
            Dados_Personagem_02._persoPoderLuta = (decimal)(long)reader1["EquipeLuta_poder_luta"];
            value = string.Format("{0:N0}", score);
            poderLutaPerso1.text = value.ToString();
            qtt = (int)reader1["EquipeLuta_resets"];
            resetsPerso1.text = qtt.ToString();
            // This is the one read whose failure does not stop Perso. If the cast throws, the
            // catch writes 2000000000 into this member's row, matched by EquipeLuta_cod, and shows
            // it as 2,000,000,000. Any exception lands there, not only a type mismatch.
            try
            {
                qtt = (int)reader1["EquipeLuta_level"];
                value = string.Format("{0:N0}", qtt);
            }
            catch
            {
                // The catch opens a new connection before the update, so dbconn no longer refers
                // to the connection reader1 is reading from. The rest of Perso, and SairDoServer,
                // use the new one.
                ConectarAoServer();
                IDbCommand dbCommand2 = dbconn.CreateCommand();
                dbCommand2.CommandText = "update Personagem_equipeluta2 set EquipeLuta_level = 2000000000  where EquipeLuta_cod = '" + Dados_Personagem_02._Perso_Cod + "'";
                dbCommand2.ExecuteNonQuery();
                qtt = 2000000000;
                 value = string.Format("{0:N0}", qtt);
            }
            levelPerso1.text = value.ToString();
            score = (long)reader1["EquipeLuta_pontos"];
            Dados_Personagem_02._persoPontos = (decimal)(long)reader1["EquipeLuta_pontos"];
            value = string.Format("{0:N0}", score);
            pontosTreinoPerso1.text = value.ToString();
            qtt = (int)reader1["EquipeLuta_vitoria_qtde"];
            vitoriaPerso1.text = qtt.ToString();
            qtt = (int)reader1["EquipeLuta_derrota_qtde"];
            derrotaPerso1.text = qtt.ToString();
            qtt = (int)reader1["EquipeLuta_medalha_ouro"];
            medalhaOuroPerso1.text = qtt.ToString();
            qtt = (int)reader1["EquipeLuta_medalha_prata"];
            medalhaPrataPerso1.text = qtt.ToString();
            qtt = (int)reader1["EquipeLuta_medalha_bronze"];
            medalhaBronzePerso1.text = qtt.ToString();

            // Kept for the skill texts below, which show a third of it, half of it and all of it.
            Dados_Personagem_02._SkillPontosAdicionais = (int)reader1["EquipeLuta_PontosAdicionais"];

            Debug.Log(Dados._perso2);

        }
        reader1.Close();
        reader1 = null;

        IDbCommand dbCommand2rank = dbconn.CreateCommand();
        // The INNER JOIN drops a Dragon_List row whose Rank_Cod has no match in PersonagemRank. In
        // that case no row comes back, and rankPerso1 and the skill codes stay unchanged.
        dbCommand2rank.CommandText = "SELECT D.Dragon_Cod,D.Dragon_nome,D.Rank_Cod,D.Dragon_Hab1,D.Dragon_Hab2,D.Dragon_Hab3,D.Dragon_Hab4,R.Rank_Nome FROM Dragon_List D \n" +
            "INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
            " WHERE Dragon_Cod =" + Dados._perso2;
        IDataReader reader2rank = dbCommand2rank.ExecuteReader();
        while (reader2rank.Read())
        {
            rankPerso1.text = (string)reader2rank["Rank_Nome"];

            skill1 = (int)reader2rank["Dragon_Hab1"];
            skill2 = (int)reader2rank["Dragon_Hab2"];
            skill3 = (int)reader2rank["Dragon_Hab3"];
            skill4 = (int)reader2rank["Dragon_Hab4"];

        }
        reader2rank.Close();
        reader2rank = null;

        //ADD SKILL  1
        IDbCommand dbCommandSkill = dbconn.CreateCommand();
        // Only the power of skill 1 is shown. With 12 bonus points and a Hab_Poder of 50, the text
        // reads 50, a line break, then + 4, since 12 / 3 = 4.
        dbCommandSkill.CommandText = "SELECT * from Habilidades WHERE Hab_Cod =" + skill1;
        IDataReader readerSkill = dbCommandSkill.ExecuteReader();
        while (readerSkill.Read())
        {
            int hab = (int)readerSkill["Hab_Poder"];
            poderSkill1.text = hab.ToString() + "\n + " + (Dados_Personagem_02._SkillPontosAdicionais / 3).ToString();
        }
        readerSkill.Close();
        readerSkill = null;

        //skill 2
        IDbCommand dbCommandSkill2 = dbconn.CreateCommand();
        // Skill 2 adds half the bonus points: with 12 points and a Hab_Poder of 50, the power
        // reads 50, a new line, then + 6.
        dbCommandSkill2.CommandText = "SELECT * from Habilidades WHERE Hab_Cod =" + skill2;
        IDataReader readerSkill2 = dbCommandSkill2.ExecuteReader();
        while (readerSkill2.Read())
        {
            nomeSkill2.text = (string)readerSkill2["Hab_Nome"];
            int hab = (int)readerSkill2["Hab_Poder"];
            poderSkill2.text = hab.ToString() + "\n + " + (Dados_Personagem_02._SkillPontosAdicionais / 2).ToString();

            // A power below 30 makes the entry show its description and a dash instead of the
            // number; at 30 or above the description starts empty. Either way, the Ki cost is
            // appended after it as rich text, for example " <b>Consumo Ki: </b>15".
            if (hab < 30)
            {
                descricaoSkill2.text = (string)readerSkill2["Hab_Descricao"];
                poderSkill2.text = "-";
            }
            else
            {
                descricaoSkill2.text = string.Empty;
            }
            hab = (int)readerSkill2["Hab_ConsumoKi"];
            descricaoSkill2.text += " <b>Consumo Ki: </b>" + hab;
        }
        readerSkill2.Close();
        readerSkill2 = null;
        //ADD SKILL  4
        IDbCommand dbCommand3Skill = dbconn.CreateCommand();
        // Skill 4 follows the same rules as skill 2 but adds the whole bonus, so 12 points give +
        // 12.
        dbCommand3Skill.CommandText = "SELECT * from Habilidades WHERE Hab_Cod =" + skill4;
        IDataReader reader3Skill = dbCommand3Skill.ExecuteReader();
        while (reader3Skill.Read())
        {
            nomeSkill4.text = (string)reader3Skill["Hab_Nome"];
            int hab = (int)reader3Skill["Hab_Poder"];
            poderSkill4.text = hab.ToString() + "\n + " + Dados_Personagem_02._SkillPontosAdicionais.ToString();
            if (hab< 30)
            {
                descricaoSkill4.text = (string)reader3Skill["Hab_Descricao"];
                poderSkill4.text = "-";
            }
            else
            {
                descricaoSkill4.text = string.Empty;
            }
            
            hab = (int)reader3Skill["Hab_ConsumoKi"];
            descricaoSkill4.text += " <b>Consumo Ki: </b>" + hab;
        }
        reader3Skill.Close();
        reader3Skill = null;

        //inst personagem
      
        posicaoInicial = ladoPersonagem.transform.position;
         // Pads Dados._perso2 with zeros to four digits to build the prefab name under
         // Resources/Batalha/Guerreiros. For example, 7 gives 0007, 42 gives 0042 and 123 gives
         // 0123, while 1234 or more is used as is.
         string verDragon = string.Empty;//inicializa a variavel como vazia para ter seguridade
        if (Dados._perso2 < 10)
        {
            verDragon = "000"+Dados._perso2.ToString();
        }

        else if (Dados._perso2 >= 10 && Dados._perso2 < 100)
        {

            verDragon = "00" + Dados._perso2.ToString();
        }
        else if (Dados._perso2 >= 100 && Dados._perso2 < 1000)
        {
            verDragon = "0" + Dados._perso2.ToString();
        }
        else
        {
            verDragon = Dados._perso2.ToString();
        }
               // Resources.Load returns null when no prefab has that name, and the as cast also
               // gives null for an asset that is not a GameObject, so the lines after it need a
               // matching prefab. The spawn starts at the origin, and the real position is set
               // after parenting.
               GameObject inst_1 = Instantiate(Resources.Load("Batalha/Guerreiros/" + verDragon), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
               // GameObject.Find needs an active object named Personagem in the scene. localScale
               // is set after parenting so the prefab takes the parent's scale, and the world
               // position is set last so the prefab lands on ladoPersonagem's position whatever
               // the parent's offset.
               inst_1.transform.SetParent(GameObject.Find("Personagem").transform);
               inst_1.transform.localScale = new Vector3(1f, 1f, 1f);
               inst_1.transform.position = posicaoInicial;

            // Runs last, after every reader has been closed.
            SairDoServer();
        
    }

    /// <summary>
    /// Releases whichever connection dbconn refers to at that moment, then logs a message.
    /// </summary>
    void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}

/// <summary>
/// Same flow as Personagem02, but reads Personagem_equipeLuta3 and fills Dados._perso3 and
/// Dados_Personagem_03. Its static posicaoInicial is separate from the one in Personagem02.
/// </summary>
public class Personagem03: MonoBehaviour
{
    private int _selectChar;
    private string _linhaDeConexao;
    private string _stringDeConexao = string.Empty;
    private IDbConnection dbconn;
    private IDbCommand _comando;


    public Text mundoID, nomeEquipe, ranking, tipoConta, dataTerminoVip, zenis, zSilver, zGold;



    private int QtPerso;
    public Sprite imagem1;
    /// <summary>
    /// Equipe
    /// </summary>
    public Image Perso1;
    public Text
    nomePerso1,
    HPPerso1,
    KIPerso1,
    ataquePerso1,
    defesaPerso1,
    poderLutaPerso1,
    resetsPerso1,
    levelPerso1,
    pontosTreinoPerso1,

    rankPerso1,
    vitoriaPerso1,
    derrotaPerso1,
    medalhaOuroPerso1,
    medalhaPrataPerso1,
    medalhaBronzePerso1;
    private int skill1, skill2, skill3, skill4;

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
    public static Vector3 posicaoInicial;
    public GameObject ladoPersonagem;

    void Start()
    {
    }

    public int SelectChar
    {
        get { return _selectChar; }
        set { _selectChar = value; }
    }
    /// <summary>
    /// Loads everything at wake, in the same order as Personagem02: copy the database if needed,
    /// open it, then run Perso.
    /// </summary>
    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        Perso();
    }

    private void ConectarAoServer()
    {
        //Conectando ao Server;
        GenerateConnectionString("dbworldNovo.db");
        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();//open connection
    }
    /// <summary>
    /// Generates the connection string.
    /// </summary>
    /// <param name="DatabaseName">Database name.</param>

    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        // Both classes use the same copied file, so whichever wakes first does the copy and the
        // other reuses it.
        if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!loadDB.isDone) { }
            System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
        }

        var dbPath = filepath;
        _stringDeConexao = "URI=file:" + dbPath;
    }


    
    /// <summary>
    /// Each step reads what the step before stored: Dados._perso3 from the team row picks the
    /// Dragon_List row, and that row's ability codes pick the Habilidades rows.
    /// </summary>
    private void Perso()
    {

        IDbCommand dbCommand = dbconn.CreateCommand();
        dbCommand.CommandText = "SELECT * FROM Conta " +
          "  WHERE Conta_Cod = " + Dados._id;
        IDataReader reader = dbCommand.ExecuteReader();


        while (reader.Read())
        {
            Debug.Log(Dados._id);
            int qtt = 0;
            long score = 0;
            nomeEquipe.text = (string)reader["Conta_NomeEquipe"];
            qtt = (int)reader["Conta_Cod"];
            mundoID.text = qtt.ToString();

            qtt = (int)reader["Conta_PontosConta"];
            Selecao.tipoContaVerifica = (int)reader["TpConta_Cod"];

            if (Selecao.tipoContaVerifica == 2)
                tipoConta.text = "Vip Premium";
            if (Selecao.tipoContaVerifica == 4)
                tipoConta.text = "ADM";
            if (Selecao.tipoContaVerifica == 5)
                tipoConta.text = "GM";
            try { dataTerminoVip.text = (string)reader["Conta_DataVipTermino"]; }
            catch
            {
                dataTerminoVip.text = string.Empty;
            }
            score = (int)reader["Conta_Zenis"];
            zenis.text = (score.ToString());
            qtt = (int)reader["Conta_ZSilver"];
            zSilver.text = qtt.ToString();
            qtt = (int)reader["Conta_ZGold"];
            zGold.text = qtt.ToString();
        }
        reader.Close();
        reader = null;


        IDbCommand dbCommand1 = dbconn.CreateCommand();
        // Filters by the same account code as the Conta query, so both rows must exist for
        // Dados._id for the screen to fill.
        dbCommand1.CommandText = "SELECT * FROM Personagem_equipeLuta3 " +
            " WHERE Conta_Cod = " + Dados._id;
        IDataReader reader1 = dbCommand1.ExecuteReader();


        while (reader1.Read())
        {
            Debug.Log(Dados._id);
            int qtt = 0;
            long score = 0;
            Dados._perso3 = (int)reader1["Dragon_Cod"];
            Dados_Personagem_03._Perso_Cod = (int)reader1["EquipeLuta_cod"];
            nomePerso1.text = (string)reader1["EquipeLuta_nome"];
            Dados_Personagem_03._Perso_Nome = (string)reader1["EquipeLuta_nome"];
            score = (long)reader1["EquipeLuta_hp"];
            Dados_Personagem_03._persoHP = (decimal)(long)reader1["EquipeLuta_hp"];
            string value = string.Format("{0:N0}", score);
            HPPerso1.text = value.ToString();
            score = (long)reader1["EquipeLuta_ki"];
            Dados_Personagem_03._persoKI = (decimal)(long)reader1["EquipeLuta_ki"];
            value = string.Format("{0:N0}", score);
            KIPerso1.text = value.ToString();
            score = (long)reader1["EquipeLuta_ataque"];
            Dados_Personagem_03._persoAtaque = (decimal)(long)reader1["EquipeLuta_ataque"];
            value = string.Format("{0:N0}", score);
            ataquePerso1.text = value.ToString();
            score = (long)reader1["EquipeLuta_defesa"];
            Dados_Personagem_03._persoDefesa = (decimal)(long)reader1["EquipeLuta_defesa"];
            value = string.Format("{0:N0}", score);
            defesaPerso1.text = value.ToString();
            score = (long)reader1["EquipeLuta_poder_luta"];
            Dados_Personagem_03._persoPoderLuta = (decimal)(long)reader1["EquipeLuta_poder_luta"];
            value = string.Format("{0:N0}", score);
            poderLutaPerso1.text = value.ToString();
            qtt = (int)reader1["EquipeLuta_resets"];
            resetsPerso1.text = qtt.ToString();
            // Same fallback as in Personagem02, but the update targets Personagem_equipeluta3.
            // SQLite table names ignore case, so it hits the same table the select reads.
            try
            {
                qtt = (int)reader1["EquipeLuta_level"];
                value = string.Format("{0:N0}", qtt);
            }
            catch
            {
                ConectarAoServer();
                IDbCommand dbCommand2 = dbconn.CreateCommand();
                dbCommand2.CommandText = "update Personagem_equipeluta3 set EquipeLuta_level = 2000000000  where EquipeLuta_cod = '" + Dados_Personagem_03._Perso_Cod + "'";
                dbCommand2.ExecuteNonQuery();
                qtt = 2000000000;
                value = string.Format("{0:N0}", qtt);
            }
            levelPerso1.text = value.ToString();
            score = (long)reader1["EquipeLuta_pontos"];
            Dados_Personagem_03._persoPontos = (decimal)(long)reader1["EquipeLuta_pontos"];
            value = string.Format("{0:N0}", score);
            pontosTreinoPerso1.text = value.ToString();
            qtt = (int)reader1["EquipeLuta_vitoria_qtde"];
            vitoriaPerso1.text = qtt.ToString();
            qtt = (int)reader1["EquipeLuta_derrota_qtde"];
            derrotaPerso1.text = qtt.ToString();
            qtt = (int)reader1["EquipeLuta_medalha_ouro"];
            medalhaOuroPerso1.text = qtt.ToString();
            qtt = (int)reader1["EquipeLuta_medalha_prata"];
            medalhaPrataPerso1.text = qtt.ToString();
            qtt = (int)reader1["EquipeLuta_medalha_bronze"];
            medalhaBronzePerso1.text = qtt.ToString();

            // The bonus feeds skill 1 as a third, skill 2 as a half and skill 4 in full. For
            // example, 9 points make skill 1 show + 3.
            Dados_Personagem_03._SkillPontosAdicionais = (int)reader1["EquipeLuta_PontosAdicionais"];

            Debug.Log(Dados._perso3);

        }
        reader1.Close();
        reader1 = null;

        IDbCommand dbCommand2rank = dbconn.CreateCommand();
        dbCommand2rank.CommandText = "SELECT D.Dragon_Cod,D.Dragon_nome,D.Rank_Cod,D.Dragon_Hab1,D.Dragon_Hab2,D.Dragon_Hab3,D.Dragon_Hab4,R.Rank_Nome FROM Dragon_List D \n" +
            "INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
            " WHERE Dragon_Cod =" + Dados._perso3;
        IDataReader reader2rank = dbCommand2rank.ExecuteReader();
        while (reader2rank.Read())
        {
            rankPerso1.text = (string)reader2rank["Rank_Nome"];

            skill1 = (int)reader2rank["Dragon_Hab1"];
            skill2 = (int)reader2rank["Dragon_Hab2"];
            skill3 = (int)reader2rank["Dragon_Hab3"];
            skill4 = (int)reader2rank["Dragon_Hab4"];

        }
        reader2rank.Close();
        reader2rank = null;

        //ADD SKILL  1
        IDbCommand dbCommandSkill = dbconn.CreateCommand();
        dbCommandSkill.CommandText = "SELECT * from Habilidades WHERE Hab_Cod =" + skill1;
        IDataReader readerSkill = dbCommandSkill.ExecuteReader();
        while (readerSkill.Read())
        {
            int hab = (int)readerSkill["Hab_Poder"];
            poderSkill1.text = hab.ToString() + "\n + " + (Dados_Personagem_03._SkillPontosAdicionais / 3).ToString();
        }
        readerSkill.Close();
        readerSkill = null;

        //skill 2
        IDbCommand dbCommandSkill2 = dbconn.CreateCommand();
        dbCommandSkill2.CommandText = "SELECT * from Habilidades WHERE Hab_Cod =" + skill2;
        IDataReader readerSkill2 = dbCommandSkill2.ExecuteReader();
        while (readerSkill2.Read())
        {
            nomeSkill2.text = (string)readerSkill2["Hab_Nome"];
            int hab = (int)readerSkill2["Hab_Poder"];
            poderSkill2.text = hab.ToString() + "\n + " + (Dados_Personagem_03._SkillPontosAdicionais / 2).ToString();

            // Below 30 the description and a dash replace the power, as in Personagem02. The Ki
            // cost is appended in both cases.
            if (hab < 30)
            {
                descricaoSkill2.text = (string)readerSkill2["Hab_Descricao"];
                poderSkill2.text = "-";
            }
            else
            {
                descricaoSkill2.text = string.Empty;
            }
            hab = (int)readerSkill2["Hab_ConsumoKi"];
            descricaoSkill2.text += " <b>Consumo Ki: </b>" + hab;
        }
        readerSkill2.Close();
        readerSkill2 = null;
        //ADD SKILL  4
        IDbCommand dbCommand3Skill = dbconn.CreateCommand();
        dbCommand3Skill.CommandText = "SELECT * from Habilidades WHERE Hab_Cod =" + skill4;
        IDataReader reader3Skill = dbCommand3Skill.ExecuteReader();
        while (reader3Skill.Read())
        {
            nomeSkill4.text = (string)reader3Skill["Hab_Nome"];
            int hab = (int)reader3Skill["Hab_Poder"];
            poderSkill4.text = hab.ToString() + "\n + " + Dados_Personagem_03._SkillPontosAdicionais.ToString();
            if (hab < 30)
            {
                descricaoSkill4.text = (string)reader3Skill["Hab_Descricao"];
                poderSkill4.text = "-";
            }
            else
            {
                descricaoSkill4.text = string.Empty;
            }

            hab = (int)reader3Skill["Hab_ConsumoKi"];
            descricaoSkill4.text += " <b>Consumo Ki: </b>" + hab;
        }
        reader3Skill.Close();
        reader3Skill = null;

        //inst personagem

        posicaoInicial = ladoPersonagem.transform.position;
        // Same four-digit padding, for example 56 becomes 0056.
        string verDragon = string.Empty;//inicializa a variavel como vazia para ter seguridade
        if (Dados._perso3 < 10)
        {
            verDragon = "000" + Dados._perso3.ToString();
        }

      else  if (Dados._perso3 >= 10 && Dados._perso3 < 100)
        {

            verDragon = "00" + Dados._perso3.ToString();
        }
        else if (Dados._perso3 >= 100 && Dados._perso3 < 1000)
        {
            verDragon = "0" + Dados._perso3.ToString();
        }
        else
        {
            verDragon = Dados._perso3.ToString();
        }
        // The spawned prefab is parented under the Personagem object and moved to the
        // ladoPersonagem position captured just above.
        GameObject inst_1 = Instantiate(Resources.Load("Batalha/Guerreiros/" + verDragon), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
        inst_1.transform.SetParent(GameObject.Find("Personagem").transform);
        inst_1.transform.localScale = new Vector3(1f, 1f, 1f);
        inst_1.transform.position = posicaoInicial;

        // Closes the connection once all readers are done.
        SairDoServer();

    }

    void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
