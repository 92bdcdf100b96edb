/*
 * Loads the team screen from a local SQLite database when the object wakes. It makes sure a
 * non-empty copy of the database exists in persistent storage, opens one connection and runs a
 * fixed chain of queries on it. The account row fills the header labels and writes the planet code
 * and email to Dados and a text to the static dialogo. For each of six slots, a slot query stores
 * a character code on Dados and the next query looks that code up in Dragon_List to set the name,
 * rank badge and sprites. The connection is closed after the sixth lookup.
 */
using System.IO;
using UnityEngine;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine.UI;

/// <summary>
/// Public fields of a MonoBehaviour are set in the Unity Inspector. Each group of seven fields
/// below (four Images, a Sprite, two Texts and a private int) serves one team slot, numbered 1 to
/// 6.
/// </summary>
public class MinhaEquipe : MonoBehaviour
{
    //define o personagem escolhido
    int _selectChar;

    /// <summary>
    /// Reads and writes _selectChar with no range check, so any int is accepted.
    /// </summary>
    public int SelectChar
    {
        get { return _selectChar; }
        set { _selectChar = value; }
    }
    //define o caminho do banco
    private string _stringDeConexao = string.Empty;

    //define o link de conexão
    private string _linhaDeConexao = null;

    //pega a conexão definida no modulo System.Data
    private IDbConnection dbconn;

    //inicializa um comando que não traria uma resposta de query
    private IDbCommand _comando;


    /// <summary>
    /// Labels filled from the single account row that matches Dados._id. If no row matches, they
    /// keep whatever text they had in the scene.
    /// </summary>
    public Text mundoID;
    public Text nomeEquipe;
    public Text nomeEquipe2;
    public Text ranking;
    public Text tipoConta;
    public Text dataTerminoVip;
    public Text zenis;
    public Text zSilver;
    public Text zGold;
    public Image planeta;
    /// <summary>
    /// Static, so the Conta_Sexo value read in Perso outlives this component and is shared by every
    /// instance. If several account rows match, it holds the value from the last one.
    /// </summary>
    public static string dialogo;
    public GameObject caixaDialogo;
    /// <summary>
    /// Set from TpConta_Cod in Perso. It stays 0 when no account row matches.
    /// </summary>
    private int tipoContaVerifica;
    /// <summary>
    /// Same value that Perso also writes to Dados._meuPlaneta, from the Tipo_Cod column.
    /// </summary>
    private int planetaVerifica;
    private int QtPerso;

    /// <summary>
    /// Slot 1 widgets: pequeno01 gets the standing battle sprite, fundo01 the large face background
    /// and rank01 the rank letter. imagem1 is reused to hold each sprite as it loads, so after
    /// Perso it holds the last one loaded.
    /// </summary>
    public Image pequeno01;
    public Sprite imagem1;
    public Text nomePerso1;
    public Text poderPerso1;
    public Image fundo01;
    public Image rank01;
    /// <summary>
    /// Rank_Cod of the slot 1 character, taken from Dragon_List and used to pick the badge sprite.
    /// </summary>
    private int rank1;

    public Image pequeno02;
    public Sprite imagem2;
    public Text nomePerso2;
    public Text poderPerso2;
    public Image fundo02;
    public Image rank02;
    private int rank2;

    public Image pequeno03;
    public Sprite imagem3;
    public Text nomePerso3;
    public Text poderPerso3;
    public Image fundo03;
    public Image rank03;
    private int rank3;

    public Image pequeno04;
    public Sprite imagem4;
    public Text nomePerso4;
    public Text poderPerso4;
    public Image fundo04;
    public Image rank04;
    private int rank4;

    public Image pequeno05;
    public Sprite imagem5;
    public Text nomePerso5;
    public Text poderPerso5;
    public Image fundo05;
    public Image rank05;
    private int rank5;

    public Image pequeno06;
    public Sprite imagem6;
    public Text nomePerso6;
    public Text poderPerso6;
    public Image fundo06;
    public Image rank06;
    private int rank6;

    // Use this for initialization
    void Awake()
    {
        // Order matters: the database file must be in persistent storage before the connection
        // opens. Perso needs the open connection and closes it itself when it finishes.
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        Perso();
    }

    #region Conexao

    //cria a conexao com o banco
    private void ConectarAoServer()
    {
        // Rebuilds _stringDeConexao from the same file name, so the connection always points at
        // the persistent copy.
        GenerateConnectionString("dbworldNovo.db");

        var stringDeConexao = _stringDeConexao;

        // This single connection is shared by every command in Perso and released by SairDoServer.
        dbconn = new SqliteConnection(stringDeConexao);

        dbconn.Open();

    }
    //faz a string de conecação
    public void GenerateConnectionString(string DatabaseName)
    {
        // persistentDataPath is writable at runtime, so the packaged database is copied there. The
        // file name is joined with a forward slash.
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        // A missing file and a zero-length file are both treated as absent and re-copied. A file
        // that already has content is kept, so data written to it survives later launches.
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            // A jar:file URL with '!/assets/' reads an entry inside the application archive. WWW
            // is used because that entry is not a plain file on disk.
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // Waits on the calling thread until the request reports done, so loadDB.bytes holds
            // the whole file before it is written.
            while (!loadDB.isDone) { }
            // Creates or overwrites the target with the downloaded bytes. On later starts the
            // check above finds this copy and skips the download.
            File.WriteAllBytes(filepath, loadDB.bytes);
        }
        string dataPath = filepath;
        // Mono's SQLite client takes the URI=file: form. For example, dbworldNovo.db becomes
        // URI=file: followed by the persistent data path and /dbworldNovo.db.
        _stringDeConexao = "URI=file:" + dataPath;
    }

    #endregion

    /// <summary>
    /// Runs thirteen reads in a fixed order: one account query, then for slots 1 to 6 a slot query
    /// followed by a Dragon_List lookup. Each lookup reads the Dados._persoN code written by the
    /// slot query just before it, so the pairs cannot be reordered. If a slot table has no row for
    /// the account, Dados._persoN keeps its earlier value and that character is looked up instead.
    /// If a lookup finds no row, that slot's widgets keep their scene contents. The connection is
    /// closed at the end.
    /// </summary>
    private void Perso()
    {
        IDbCommand strQuery = dbconn.CreateCommand();
        // Selects every account row with the code Dados._id. If several rows match, each one
        // overwrites the same labels and the last row wins.
        strQuery.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = " + Dados._id;

        IDataReader dtrResposta = strQuery.ExecuteReader();
        while (dtrResposta.Read())
        {
            Debug.Log(Dados._id);

            int vida;
            decimal poderLuta = 0;

            // Both team-name labels show the same column.
            nomeEquipe.text = (string)dtrResposta["Conta_NomeEquipe"];
            nomeEquipe2.text = (string)dtrResposta["Conta_NomeEquipe"];
            // vida is reused as a scratch int: first for the account code shown in mundoID, later
            // for the ZSilver and ZGold amounts.
            vida = (int)(dtrResposta["Conta_Cod"]);
            mundoID.text = vida.ToString();
            vida = (int)(dtrResposta["Conta_PontosConta"]);
            tipoContaVerifica = (int)dtrResposta["TpConta_Cod"];
            planetaVerifica = (int)dtrResposta["Tipo_Cod"];
            // Also stored on Dados, so the planet code outlives this component.
            Dados._meuPlaneta = (int)dtrResposta["Tipo_Cod"];
            dialogo = (string)dtrResposta["Conta_Sexo"];
            // The VIP end column is cast to string. When that cast throws, as it does for a NULL
            // (DBNull) value, the label is blanked and the rest of the account row still loads.
            try
            {
                dataTerminoVip.text = (string)dtrResposta["Conta_DataVipTermino"];
            }
            catch
            {
                dataTerminoVip.text = string.Empty;
            }
            // The integer column is widened into the decimal poderLuta before it is shown.
            poderLuta = (int)(dtrResposta["Conta_Zenis"]);
            zenis.text = poderLuta.ToString();
            vida = (int)(dtrResposta["Conta_ZSilver"]);
            zSilver.text = vida.ToString();
            vida = (int)(dtrResposta["Conta_ZGold"]);
            zGold.text = vida.ToString();
            // Email is kept on Dados and not shown on this screen.
            Dados._email = (string)dtrResposta["Conta_Email"];
        }

        // Each reader is closed before the next command is executed on the same connection.
        dtrResposta.Close();
        dtrResposta = null;

        IDbCommand strQuery2 = dbconn.CreateCommand();
        // Slot 1 table: one row per account, holding the chosen character code and its fighting
        // power.
        strQuery2.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = " + Dados._id;

        IDataReader dtrResposta2 = strQuery2.ExecuteReader();
        while (dtrResposta2.Read())
        {
            Debug.Log(Dados._id);

            // Written to Dados, not to a local, because the Dragon_List lookup below reads
            // Dados._perso1 and the value stays available after this screen.
            Dados._perso1 = (int)(dtrResposta2["Dragon_Cod"]);
            // ToString displays the power whatever type the column comes back as, with no cast
            // that could throw.
            poderPerso1.text = dtrResposta2["EquipeLuta_poder_luta"].ToString();
            Debug.Log(Dados._perso1);

        }

        dtrResposta2.Close();
        dtrResposta2 = null;

        IDbCommand strQuery3 = dbconn.CreateCommand();
        // Looks up the slot 1 character by the code stored just above, to get its name and rank.
        strQuery3.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso1;

        IDataReader dtrResposta3 = strQuery3.ExecuteReader();
        while (dtrResposta3.Read())
        {
            nomePerso1.text = (string)dtrResposta3["Dragon_nome"];
            rank1 = (int)dtrResposta3["Rank_Cod"];

            // Pads the rank to three digits in the sprite path: rank 4 loads Rank/Letra_Rank_004
            // and rank 12 loads Rank/Letra_Rank_012. Resources.Load returns null when no asset is
            // at the path, which leaves the Image with no sprite.
            if (rank1 <= 9)
            {
                imagem1 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank1);
                rank01.sprite = imagem1;
            }
            else
            {
                imagem1 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank1);
                rank01.sprite = imagem1;
            }

            // Pads the character code to four digits in the Batalha path: 7 gives
            // Personagem_0007_Parado_001, 42 gives Personagem_0042_Parado_001 and 305 gives
            // Personagem_0305_Parado_001. Every branch sets the same Grande_Personagem_0000 face
            // as the background.
            if (Dados._perso1 < 10)
            {
                imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                fundo01.sprite = imagem1;
                imagem1 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso1 + "_Parado_001");
                pequeno01.sprite = imagem1;
            }
            else
            {
                nomePerso1.text = (string)dtrResposta3["Dragon_nome"];
                if (Dados._perso1 > 9 && Dados._perso1 < 100)
                {
                    imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                    fundo01.sprite = imagem1;
                    imagem1 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso1 + "_Parado_001");
                    pequeno01.sprite = imagem1;
                }
                else
                {
                    nomePerso1.text = (string)dtrResposta3["Dragon_nome"];
                    if (Dados._perso1 > 99 && Dados._perso1 < 1000)
                    {
                        imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo01.sprite = imagem1;
                        imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso1 + "_Parado_001");
                        pequeno01.sprite = imagem1;
                    }
                    else
                    {
                        // Codes of 1000 and above already have four or more digits and go into the
                        // path unpadded, for example Personagem_1234_Parado_001.
                        imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo01.sprite = imagem1;
                        imagem1 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso1 + "_Parado_001");
                        pequeno01.sprite = imagem1;
                    }
                }
            }


        }

        // Setting the reader to null after Close releases this reference; the next slot uses its
        // own command and reader.
        dtrResposta3.Close();
        dtrResposta3 = null;
        IDbCommand strQuery4 = dbconn.CreateCommand();
        // Slot 2 repeats the slot 1 steps with its own table, Dados._perso2 and the 02 widgets,
        // without the debug logging.
        strQuery4.CommandText = "SELECT * FROM Personagem_equipeLuta2   WHERE Conta_Cod = " + Dados._id;

        IDataReader dtrResposta4 = strQuery4.ExecuteReader();
        while (dtrResposta4.Read())
        {
            // With no matching row this assignment is skipped, and the lookup below uses whatever
            // Dados._perso2 already held.
            Dados._perso2 = (int)(dtrResposta4["Dragon_Cod"]);
            poderPerso2.text = dtrResposta4["EquipeLuta_poder_luta"].ToString();
        }

        dtrResposta4.Close();
        dtrResposta4 = null;

        IDbCommand strQuery5 = dbconn.CreateCommand();
        // Lookup for slot 2. Unlike slot 1, it sets the rank badge before the name.
        strQuery5.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso2;

        IDataReader dtrResposta5 = strQuery5.ExecuteReader();
        while (dtrResposta5.Read())
        {
            rank2 = (int)dtrResposta5["Rank_Cod"];

            // Same three-digit rank padding as slot 1: rank 9 loads Letra_Rank_009 and rank 10
            // loads Letra_Rank_010.
            if (rank2 <= 9)
            {
                imagem2 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank2);
                rank02.sprite = imagem2;
            }
            else
            {
                imagem2 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank2);
                rank02.sprite = imagem2;
            }
            nomePerso2.text = (string)dtrResposta5["Dragon_nome"];
            // Same four-digit padding of the character code as slot 1, for the slot 2 battle
            // sprite.
            if (Dados._perso2 < 10)
            {
                imagem2 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                fundo02.sprite = imagem2;
                imagem2 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso2 + "_Parado_001");
                pequeno02.sprite = imagem2;
            }
            else
            {
                nomePerso2.text = (string)dtrResposta5["Dragon_nome"];
                if (Dados._perso2 > 9 && Dados._perso2 < 100)
                {
                    imagem2 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                    fundo02.sprite = imagem2;
                    imagem2 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso2 + "_Parado_001");
                    pequeno02.sprite = imagem2;
                }
                else
                {
                    nomePerso2.text = (string)dtrResposta5["Dragon_nome"];
                    if (Dados._perso2 > 99 && Dados._perso2 < 1000)
                    {
                        imagem2 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo02.sprite = imagem2;
                        imagem2 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso2 + "_Parado_001");
                        pequeno02.sprite = imagem2;
                    }
                    else
                    {
                        imagem2 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo02.sprite = imagem2;
                        imagem2 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso2 + "_Parado_001");
                        pequeno02.sprite = imagem2;
                    }
                }
            }


        }

        dtrResposta5.Close();
        dtrResposta5 = null;
        IDbCommand strQuery6 = dbconn.CreateCommand();
        // Slot 3 uses the same pair of queries, with Personagem_equipeLuta3 and Dados._perso3.
        strQuery6.CommandText = "SELECT * FROM Personagem_equipeLuta3   WHERE Conta_Cod = " + Dados._id;

        IDataReader dtrResposta6 = strQuery6.ExecuteReader();
        while (dtrResposta6.Read())
        {
            Dados._perso3 = (int)(dtrResposta6["Dragon_Cod"]);
            poderPerso3.text = dtrResposta6["EquipeLuta_poder_luta"].ToString();


        }
        dtrResposta6.Close();
        dtrResposta6 = null;

        IDbCommand strQuery7 = dbconn.CreateCommand();
        // Keyed on Dados._perso3, which the slot 3 read has just set.
        strQuery7.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso3;

        IDataReader dtrResposta7 = strQuery7.ExecuteReader();
        while (dtrResposta7.Read())
        {
            rank3 = (int)dtrResposta7["Rank_Cod"];

            // Rank padding as in the earlier slots: rank 7 loads Letra_Rank_007.
            if (rank3 <= 9)
            {
                imagem3 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank3);
                rank03.sprite = imagem3;
            }
            else
            {
                imagem3 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank3);
                rank03.sprite = imagem3;
            }
            nomePerso3.text = (string)dtrResposta7["Dragon_nome"];
            // Character code padding for the slot 3 sprite: 88 gives Personagem_0088_Parado_001.
            if (Dados._perso3 < 10)
            {
                imagem3 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                fundo03.sprite = imagem3;
                imagem3 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso3 + "_Parado_001");
                pequeno03.sprite = imagem3;
            }
            else
            {
                nomePerso3.text = (string)dtrResposta7["Dragon_nome"];
                if (Dados._perso3 > 9 && Dados._perso3 < 100)
                {
                    imagem3 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                    fundo03.sprite = imagem3;
                    imagem3 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso3 + "_Parado_001");
                    pequeno03.sprite = imagem3;
                }
                else
                {
                    nomePerso3.text = (string)dtrResposta7["Dragon_nome"];
                    if (Dados._perso3 > 99 && Dados._perso3 < 1000)
                    {
                        imagem3 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo03.sprite = imagem3;
                        imagem3 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso3 + "_Parado_001");
                        pequeno03.sprite = imagem3;
                    }
                    else
                    {
                        imagem3 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo03.sprite = imagem3;
                        imagem3 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso3 + "_Parado_001");
                        pequeno03.sprite = imagem3;
                    }
                }
            }


        }

        dtrResposta7.Close();
        dtrResposta7 = null;


        IDbCommand strQuery8 = dbconn.CreateCommand();
        // Slot 4 uses the same pair of queries, with Personagem_equipeLuta4 and Dados._perso4.
        strQuery8.CommandText = "SELECT * FROM Personagem_equipeLuta4   WHERE Conta_Cod = " + Dados._id;

        IDataReader dtrResposta8 = strQuery8.ExecuteReader();
        while (dtrResposta8.Read())
        {
            Dados._perso4 = (int)(dtrResposta8["Dragon_Cod"]);
            poderPerso4.text = dtrResposta8["EquipeLuta_poder_luta"].ToString();


        }
        dtrResposta8.Close();
        dtrResposta8 = null;

        IDbCommand strQuery9 = dbconn.CreateCommand();
        // Keyed on Dados._perso4 from the read just above.
        strQuery9.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso4;

        IDataReader dtrResposta9 = strQuery9.ExecuteReader();
        while (dtrResposta9.Read())
        {
            rank4 = (int)dtrResposta9["Rank_Cod"];
            // Rank padding as in the earlier slots, for the rank04 badge.
            if (rank4 <= 9)
            {
                imagem4 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank4);
                rank04.sprite = imagem4;
            }
            else
            {
                imagem4 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank4);
                rank04.sprite = imagem4;
            }
            nomePerso4.text = (string)dtrResposta9["Dragon_nome"];
            // Same four-digit padding of the character code, for the pequeno04 battle sprite.
            if (Dados._perso4 < 10)
            {
                imagem4 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                fundo04.sprite = imagem4;
                imagem4 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso4 + "_Parado_001");
                pequeno04.sprite = imagem4;
            }
            else
            {
                nomePerso4.text = (string)dtrResposta9["Dragon_nome"];
                if (Dados._perso4 > 9 && Dados._perso4 < 100)
                {
                    imagem4 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                    fundo04.sprite = imagem4;
                    imagem4 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso4 + "_Parado_001");
                    pequeno04.sprite = imagem4;
                }
                else
                {
                    nomePerso4.text = (string)dtrResposta9["Dragon_nome"];
                    if (Dados._perso4 > 99 && Dados._perso4 < 1000)
                    {
                        imagem4 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo04.sprite = imagem4;
                        imagem4 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso4 + "_Parado_001");
                        pequeno04.sprite = imagem4;
                    }
                    else
                    {
                        imagem4 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo04.sprite = imagem4;
                        imagem4 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso4 + "_Parado_001");
                        pequeno04.sprite = imagem4;
                    }
                }
            }

        }

        dtrResposta9.Close();
        dtrResposta9 = null;


        IDbCommand strQuery10 = dbconn.CreateCommand();
        // Slot 5 uses the same pair of queries, with Personagem_equipeLuta5 and Dados._perso5.
        strQuery10.CommandText = "SELECT * FROM Personagem_equipeLuta5   WHERE Conta_Cod = " + Dados._id;

        IDataReader dtrResposta10 = strQuery10.ExecuteReader();
        while (dtrResposta10.Read())
        {
            Dados._perso5 = (int)(dtrResposta10["Dragon_Cod"]);
            poderPerso5.text = dtrResposta10["EquipeLuta_poder_luta"].ToString();


        }
        dtrResposta10.Close();
        dtrResposta10 = null;
        
        IDbCommand strQuery11 = dbconn.CreateCommand();
        // Keyed on Dados._perso5 from the read just above.
        strQuery11.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso5;

        IDataReader dtrResposta11 = strQuery11.ExecuteReader();
        while (dtrResposta11.Read())
        {
            rank5 = (int)dtrResposta11["Rank_Cod"];
            // Rank padding as in the earlier slots, for the rank05 badge.
            if (rank5 <= 9)
            {
                imagem5 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank5);
                rank05.sprite = imagem5;
            }
            else
            {
                imagem5 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank5);
                rank05.sprite = imagem5;
            }
            nomePerso5.text = (string)dtrResposta11["Dragon_nome"];
            // Same four-digit padding of the character code, for the pequeno05 battle sprite.
            if (Dados._perso5 < 10)
            {
                imagem5 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                fundo05.sprite = imagem5;
                imagem5 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso5 + "_Parado_001");
                pequeno05.sprite = imagem5;
            }
            else
            {
                nomePerso5.text = (string)dtrResposta11["Dragon_nome"];
                if (Dados._perso5 > 9 && Dados._perso5 < 100)
                {
                    imagem5 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                    fundo05.sprite = imagem5;
                    imagem5 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso5 + "_Parado_001");
                    pequeno05.sprite = imagem5;
                }
                else
                {
                    nomePerso5.text = (string)dtrResposta11["Dragon_nome"];
                    if (Dados._perso5 > 99 && Dados._perso5 < 1000)
                    {
                        imagem5 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo05.sprite = imagem5;
                        imagem5 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso5 + "_Parado_001");
                        pequeno05.sprite = imagem5;
                    }
                    else
                    {
                        imagem5 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo05.sprite = imagem5;
                        imagem5 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso5 + "_Parado_001");
                        pequeno05.sprite = imagem5;
                    }
                }
            }

        }

        dtrResposta11.Close();
        dtrResposta11 = null;
        
        IDbCommand strQuery12 = dbconn.CreateCommand();
        // Slot 6 is the last slot table, with Personagem_equipeLuta6 and Dados._perso6.
        strQuery12.CommandText = "SELECT * FROM Personagem_equipeLuta6   WHERE Conta_Cod = " + Dados._id;

        IDataReader dtrResposta12 = strQuery12.ExecuteReader();
        while (dtrResposta12.Read())
        {
            Dados._perso6 = (int)(dtrResposta12["Dragon_Cod"]);
            poderPerso6.text = dtrResposta12["EquipeLuta_poder_luta"].ToString();


        }

        dtrResposta12.Close();
        dtrResposta12 = null;
        
        IDbCommand strQuery13 = dbconn.CreateCommand();
        // Keyed on Dados._perso6 from the read just above.
        strQuery13.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso6;

        IDataReader dtrResposta13 = strQuery13.ExecuteReader();
        while (dtrResposta13.Read())
        {
            rank6 = (int)dtrResposta13["Rank_Cod"];
            // Rank padding as in the earlier slots, for the rank06 badge.
            if (rank6 <= 9)
            {
                imagem6 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank6);
                rank06.sprite = imagem6;
            }
            else
            {
                imagem6 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank6);
                rank06.sprite = imagem6;
            }
            nomePerso6.text = (string)dtrResposta13["Dragon_nome"];
            // Character codes below 10 get three leading zeros here too: 3 gives
            // Personagem_0003_Parado_001.
            if (Dados._perso6 < 10)
            {
                imagem6 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                fundo06.sprite = imagem6;
                imagem6 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso6 + "_Parado_001");
                pequeno06.sprite = imagem6;
            }
            else
            {
                nomePerso6.text = (string)dtrResposta13["Dragon_nome"];
                if (Dados._perso6 > 9 && Dados._perso6 < 100)
                {
                    imagem6 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                    fundo06.sprite = imagem6;
                    imagem6 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso6 + "_Parado_001");
                    pequeno06.sprite = imagem6;
                }
                else
                {
                    nomePerso6.text = (string)dtrResposta13["Dragon_nome"];
                    if (Dados._perso6 > 90 && Dados._perso6 < 1000)
                    {
                        imagem6 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo06.sprite = imagem6;
                        imagem6 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso6 + "_Parado_001");
                        pequeno06.sprite = imagem6;
                    }
                    else
                    {
                        imagem6 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                        fundo06.sprite = imagem6;
                        imagem6 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso6 + "_Parado_001");
                        pequeno06.sprite = imagem6;
                    }
                }
            }

        }

        dtrResposta13.Close();
        dtrResposta13 = null;

        // The connection is released only after the sixth lookup, since every query above runs on
        // it. Running Perso again would first need ConectarAoServer to open a new connection.
        SairDoServer();
    }

    //desconecta o banco
    private void SairDoServer()
    {
        //funcao dispose nao retorna valor
        (dbconn).Dispose();
        dbconn.Close();
        // Logged only after both calls above return without throwing.
        Debug.Log("ConexãoFechada");
    }
}
