/*
 * Prepares and launches a one-enemy battle when the player clicks. It checks stamina, then reads
 * the six team slots, their skills and the chosen enemy from a local SQLite database into static
 * battle fields, and loads the battle scene. Awake first makes sure a writable copy of the
 * database exists under the persistent data path, copying it out of the Android package when
 * needed. It then opens one connection that Perso uses for every query. Perso runs its queries
 * strictly in sequence because most lookups take a key written by an earlier one, then closes the
 * connection and starts a coroutine that loads the scene asynchronously. Results live in static
 * members of other classes, so when a query returns no row the values left there earlier stay in
 * place.
 */
using System;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity serializes the public fields, so each instance of this component can carry its own enemy,
/// map name, rank points and stamina cost.
/// </summary>
public class Luta_ViagemTempo : MonoBehaviour
{
    private string _linhaDeConexao;
    /// <summary>
    /// Single connection opened in Awake and shared by every query in Perso. SairDoServer disposes
    /// it, so once Perso has run, this instance has no open connection left, because Awake does not
    /// run again.
    /// </summary>
    private IDbConnection dbconn;
    private IDbCommand _comando;
    /// <summary>
    /// Key into the Inimigos table (Inim_Cod) for the one enemy this battle loads.
    /// </summary>
    public int codInimigo;
    /// <summary>
    /// Copied to Selecao.linkMapa just before the battle scene starts loading.
    /// </summary>
    public string nomeMapa;
    /// <summary>
    /// Copied into Inicio_Batalha._pontosChecaRank as the first step of Perso.
    /// </summary>
    public int qtdeRank;
    /// <summary>
    /// Minimum stamina needed to start. chamarLuta compares with &gt;=, so stamina equal to this
    /// value is enough.
    /// </summary>
    public int qtdeNivel;
    /// <summary>
    /// Activated when the stamina check in chamarLuta fails.
    /// </summary>
    public GameObject falta;

    /// <summary>
    /// Filled by GenerateConnectionString with the Mono SQLite "URI=file:" form and read by
    /// ConectarAoServer. It stays empty until the first call.
    /// </summary>
    private string _stringDeConexao = string.Empty;

    /// <summary>
    /// Unity runs Awake once when the component loads, before any click can reach chamarLuta, so
    /// the connection is already open when Perso queries.
    /// </summary>
    private void Awake()
    {
        // This call may copy the database out of the package. ConectarAoServer calls it again, and
        // by then the file exists and is non-empty, so the second call only rebuilds the same
        // string.
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
    }

    /// <summary>
    /// Builds the connection string and opens dbconn; no other method in the class opens a
    /// connection.
    /// </summary>
    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        string A = _stringDeConexao;
        // SqliteConnection from Mono.Data.SqliteClient is used here only through the IDbConnection
        // interface.
        dbconn = (IDbConnection)new SqliteConnection(A);
        // Every CreateCommand in Perso depends on this Open having succeeded.
        dbconn.Open();
    }

     /// <summary>
     /// Makes sure a usable database file exists at persistentDataPath/DatabaseName and stores its
     /// connection string in _stringDeConexao. For "dbworldNovo.db" the result is "URI=file:"
     /// followed by persistentDataPath + "/dbworldNovo.db".
     /// </summary>
     public void GenerateConnectionString(string DatabaseName)
     {
         string filepath = Application.persistentDataPath + "/" + DatabaseName;//Gets Database filepath
         // The copy is made only when the file is absent or zero bytes long. A file with any
         // content is kept as it is, so changes written to it survive between sessions.
         if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
         {
             // Builds a jar:file URL into the Android package, where the bundled database sits
             // under assets/. SQLite cannot open a file inside the archive, so the bytes are
             // copied out to a real file.
             WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  //this is the path to your streaming assets android
             // Spins on the main thread until the load finishes, so the frame is frozen for the
             // whole copy. The bytes are read only after isDone turns true.
             while (!loadDB.isDone) { }//CODE WILL STOP ITS EXECTION UNITL LOADED
             // Creates the file, or replaces the empty one, with the bytes loaded from the
             // package.
             System.IO.File.WriteAllBytes(filepath, loadDB.bytes);//Write the data form the loadDB (static database)
         }
         string connectionString = filepath;//Sets the connection string
         // The string points SQLite at the writable copy, never at the packaged one.
         _stringDeConexao = "URI=file:" + connectionString;//Sets the directory for the sqlite file
     }

    //CHAMA LUTA ASSIM Q CLICAR
    public void chamarLuta()
    {
        // Entry point from the click. Stamina is only compared here, not deducted. For example,
        // Stamina 5 with qtdeNivel 5 goes on to Perso, while Stamina 4 shows falta.
        if (verificaQtdePontos.Stamina >= qtdeNivel)
        {
            Perso();
        }
        else
        {
            falta.SetActive(true);
            // Hides the first child of the object tagged "carregar". This throws if no object has
            // that tag or if it has no children.
            GameObject.FindGameObjectWithTag("carregar").transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    //Personagem 1
    public void Perso()
    {
        // Perso fills every battle field in a fixed order: each of the six team slots (team table,
        // then Dragon_List, then skill powers), then the enemy, its two skills and its card. It
        // then closes the connection and loads the scene. Rank points are handed over before any
        // query runs.
        Inicio_Batalha._pontosChecaRank = qtdeRank;
        //PERSONAGENS NA EQUIPE DE LUTA
        IDbCommand dbcmdPerso1 = dbconn.CreateCommand();
        // Slot 1 of the player's team, filtered by the account Dados._id, which is concatenated
        // into the SQL text. With no matching row every slot-1 field keeps its earlier value; with
        // several rows the last one read wins.
        dbcmdPerso1.CommandText = "SELECT * FROM Personagem_equipeLuta1 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader = dbcmdPerso1.ExecuteReader();
        while (reader.Read())
        {
            // The (int) cast unboxes the value, so this column must come back from the provider as
            // a 32-bit integer, or the cast throws InvalidCastException.
            Dados_Batalha._Perso01_Cod = (int)reader["EquipeLuta_cod"];
            Dados_Batalha._Perso01_Nome = (string)reader["EquipeLuta_nome"];
            // These columns come back boxed as Int64. Unboxing must name the exact type, so each
            // value is unboxed to Int64 first and then converted to decimal.
            Dados_Batalha._perso01_Ataque = (decimal)(Int64)reader["EquipeLuta_ataque"];
            Dados_Batalha._perso01_Defesa = (decimal)(Int64)reader["EquipeLuta_defesa"];
            Dados_Batalha._perso01_KI = (decimal)(Int64)reader["EquipeLuta_ki"];
            Dados_Batalha._perso01_HP = (decimal)(Int64)reader["EquipeLuta_hp"];
            Dados_Batalha._perso01_PoderLuta = (decimal)(Int64)reader["EquipeLuta_poder_luta"];
            // Extra skill points for slot 1, used further down to raise its skill powers.
            Dados_Personagem_01._SkillPontosAdicionais = (int)reader["EquipeLuta_PontosAdicionais"];
            // Dados._perso1 is the key for the Dragon_List query that follows, so this read must
            // come first.
            Dados._perso1 = (int)reader["Dragon_Cod"];
            Debug.Log("Personagem 1" + Dados_Batalha._Perso01_Nome);
        }
        reader.Close();
        reader = null;

        //XX_HABILIDADE
        IDbCommand dbcmdSkill = dbconn.CreateCommand();
        // Reads the four skill codes of slot 1's Dragon_Cod. With no match, the Hab fields keep
        // their earlier values.
        dbcmdSkill.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso1;
        IDataReader reader2 = dbcmdSkill.ExecuteReader();
        while (reader2.Read())
        {
            //PERSO 1
            Dados_Batalha._perso01_Hab01 = (int)reader2["Dragon_Hab1"];
            // For now Hab01 to Hab04 hold skill codes. The Habilidades queries below replace
            // Hab01, Hab02 and Hab04 with powers, using these codes as keys.
            Dados_Batalha._perso01_Hab02 = (int)reader2["Dragon_Hab2"];
            Dados_Batalha._perso01_Hab03 = (int)reader2["Dragon_Hab3"];
            Dados_Batalha._perso01_Hab04 = (int)reader2["Dragon_Hab4"];

            // The _Cod copies keep the codes of skills 2 to 4 after the powers replace them. Skill
            // 1 has no copy, so its code is gone after its lookup. Hab03 is not looked up, so
            // _Hab03 and _Hab03_Cod both end up holding the code.
            Dados_Batalha._perso01_Hab02_Cod = (int)reader2["Dragon_Hab2"];
            Dados_Batalha._perso01_Hab03_Cod = (int)reader2["Dragon_Hab3"];
            Dados_Batalha._perso01_Hab04_Cod = (int)reader2["Dragon_Hab4"];

        }
        reader2.Close();
        reader2 = null;

        //PERSONAGEM 1

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill2 = dbconn.CreateCommand();
        // Looks up skill 1 by the code still stored in _perso01_Hab01 and then overwrites that
        // field with the power.
        dbcmdSkill2.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab01;
        IDataReader reader5 = dbcmdSkill2.ExecuteReader();
        while (reader5.Read())
        {
            Dados_Batalha._perso01_Hab01 = (int)reader5["Hab_Poder"];
            // Skill 1 always gets a third of the extra points, by integer division. For example,
            // power 50 with 10 points gives 50 + 3 = 53, and fewer than 3 points add nothing.
            Dados_Batalha._perso01_Hab01 = Dados_Batalha._perso01_Hab01 + (Dados_Personagem_01._SkillPontosAdicionais / 3);
        }
        reader5.Close();
        reader5 = null;

        IDbCommand dbcmdSkill3 = dbconn.CreateCommand();
        // Uses the skill-2 code written by the Dragon_List read above.
        dbcmdSkill3.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab02;
        IDataReader reader6 = dbcmdSkill3.ExecuteReader();
        while (reader6.Read())
        {
            Dados_Batalha._perso01_Hab02 = (int)reader6["Hab_Poder"];
            // Skill 2 is raised only when its base power is at least 30, and then by half the
            // points. For example, power 40 with 10 points gives 45, while power 25 stays at 25.
            if (Dados_Batalha._perso01_Hab02 >= 30)
            {
                Dados_Batalha._perso01_Hab02 = Dados_Batalha._perso01_Hab02 + (Dados_Personagem_01._SkillPontosAdicionais / 2);
            }
            // KI cost and name come from the same Habilidades row as the power.
            Dados_Batalha._perso01_Hab02_KI = (int)reader6["Hab_ConsumoKi"];
            Dados_Batalha._Perso01_NomeHab02 = (string)reader6["Hab_Nome"];
        }
        reader6.Close();
        reader6 = null;



        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill4 = dbconn.CreateCommand();
        // Slot 1's skill 4 gets the full extra points, again only when its base power is 30 or
        // more. For example, 30 with 7 points gives 37, while 29 stays at 29.
        dbcmdSkill4.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso01_Hab04;
        IDataReader reader7 = dbcmdSkill4.ExecuteReader();
        while (reader7.Read())
        {
            Dados_Batalha._perso01_Hab04 = (int)reader7["Hab_Poder"];
            if (Dados_Batalha._perso01_Hab04 >= 30)
            {
                Dados_Batalha._perso01_Hab04 = Dados_Batalha._perso01_Hab04 + Dados_Personagem_01._SkillPontosAdicionais;
            }
            Dados_Batalha._perso01_Hab04_KI = (int)reader7["Hab_ConsumoKi"];
            Dados_Batalha._Perso01_NomeHab04 = (string)reader7["Hab_Nome"];
        }
        reader7.Close();
        reader7 = null;


        //PERSONAGENS NA EQUIPE DE LUTA
        IDbCommand dbcmdPerso2 = dbconn.CreateCommand();
        // Slot 2 repeats the slot-1 sequence against its own team table, filling the _perso02
        // fields and Dados_Personagem_02 under the same rules for missing or repeated rows.
        dbcmdPerso2.CommandText = "SELECT * FROM Personagem_equipeLuta2 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader8 = dbcmdPerso2.ExecuteReader();
        while (reader8.Read())
        {
            
            Dados_Batalha._Perso02_Cod = (int)reader8["EquipeLuta_cod"];
            Dados_Batalha._Perso02_Nome = (string)reader8["EquipeLuta_nome"];
            Dados_Batalha._perso02_Ataque = (decimal)(Int64)reader8["EquipeLuta_ataque"];
            Dados_Batalha._perso02_Defesa = (decimal)(Int64)reader8["EquipeLuta_defesa"];
            Dados_Batalha._perso02_KI = (decimal)(Int64)reader8["EquipeLuta_ki"];
            Dados_Batalha._perso02_HP = (decimal)(Int64)reader8["EquipeLuta_hp"];
            Dados_Batalha._perso02_PoderLuta = (decimal)(Int64)reader8["EquipeLuta_poder_luta"];
            Dados_Personagem_02._SkillPontosAdicionais = (int)reader8["EquipeLuta_PontosAdicionais"];
            Debug.Log("Personagem 2" + Dados_Batalha._Perso02_Nome);
            // Key for the Dragon_List query that follows; it must be read before that query runs.
            Dados._perso2 = (int)reader8["Dragon_Cod"];
        }
        reader8.Close();
        reader8 = null;

        //XX_HABILIDADE
        IDbCommand dbcmdSkill5 = dbconn.CreateCommand();
        // Skill codes for slot 2, stored the same way as for slot 1.
        dbcmdSkill5.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso2;
        IDataReader reader9 = dbcmdSkill5.ExecuteReader();
        while (reader9.Read())
        {
            //PERSO 2
            Dados_Batalha._perso02_Hab01 = (int)reader9["Dragon_Hab1"];
            Dados_Batalha._perso02_Hab02 = (int)reader9["Dragon_Hab2"];
            Dados_Batalha._perso02_Hab03 = (int)reader9["Dragon_Hab3"];
            Dados_Batalha._perso02_Hab04 = (int)reader9["Dragon_Hab4"];

            Dados_Batalha._perso02_Hab02_Cod = (int)reader9["Dragon_Hab2"];
            Dados_Batalha._perso02_Hab03_Cod = (int)reader9["Dragon_Hab3"];
            Dados_Batalha._perso02_Hab04_Cod = (int)reader9["Dragon_Hab4"];
           
        }
        reader9.Close();
        reader9 = null;

        //Personagem 2

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill6 = dbconn.CreateCommand();
        // Looks up slot 2's skill 1 by the code just read, then replaces the code with the power.
        dbcmdSkill6.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab01;
        IDataReader reader10 = dbcmdSkill6.ExecuteReader();
        while (reader10.Read())
        {
            Dados_Batalha._perso02_Hab01 = (int)reader10["Hab_Poder"];
            // Same integer-third bonus as slot 1. For example, 7 points add 2.
            Dados_Batalha._perso02_Hab01 = Dados_Batalha._perso02_Hab01 + (Dados_Personagem_02._SkillPontosAdicionais / 3);
            
        }
        reader10.Close();
        reader10 = null;

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill7 = dbconn.CreateCommand();
        dbcmdSkill7.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab02;
        IDataReader reader11 = dbcmdSkill7.ExecuteReader();
        while (reader11.Read())
        {
            Dados_Batalha._perso02_Hab02 = (int)reader11["Hab_Poder"];
            // Same threshold as slot 1: half the points are added only when the base power is 30
            // or more.
            if (Dados_Batalha._perso02_Hab02 >= 30)
            {
                Dados_Batalha._perso02_Hab02 = Dados_Batalha._perso02_Hab02 + (Dados_Personagem_02._SkillPontosAdicionais / 2);
            }
            Dados_Batalha._perso02_Hab02_KI = (int)reader11["Hab_ConsumoKi"];
            Dados_Batalha._Perso02_NomeHab02 = (string)reader11["Hab_Nome"];
        }
        reader11.Close();
        reader11 = null;

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill8 = dbconn.CreateCommand();
        dbcmdSkill8.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso02_Hab04;
        IDataReader reader12 = dbcmdSkill8.ExecuteReader();
        while (reader12.Read())
        {
            Dados_Batalha._perso02_Hab04 = (int)reader12["Hab_Poder"];
            // Unlike slot 1, slot 2's skill 4 always receives the full extra points, whatever its
            // base power. For example, 20 with 7 points gives 27.
            Dados_Batalha._perso02_Hab04 = Dados_Batalha._perso02_Hab04 + Dados_Personagem_02._SkillPontosAdicionais;
            Dados_Batalha._perso02_Hab04_KI = (int)reader12["Hab_ConsumoKi"];
            Dados_Batalha._Perso02_NomeHab04 = (string)reader12["Hab_Nome"];
        }
        reader12.Close();
        reader12 = null;

        //PERSONAGENS NA EQUIPE DE LUTA
        IDbCommand dbcmdPerso3 = dbconn.CreateCommand();
        // Slot 3 repeats the same sequence into the _perso03 fields and Dados_Personagem_03.
        dbcmdPerso3.CommandText = "SELECT * FROM Personagem_equipeLuta3 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader13 = dbcmdPerso3.ExecuteReader();
        while (reader13.Read())
        {
            Dados_Batalha._Perso03_Cod = (int)reader13["EquipeLuta_cod"];
            Dados_Batalha._Perso03_Nome = (string)reader13["EquipeLuta_nome"];
            Dados_Batalha._perso03_Ataque = (decimal)(Int64)reader13["EquipeLuta_ataque"];
            Dados_Batalha._perso03_Defesa = (decimal)(Int64)reader13["EquipeLuta_defesa"];
            Dados_Batalha._perso03_KI = (decimal)(Int64)reader13["EquipeLuta_ki"];
            Dados_Batalha._perso03_HP = (decimal)(Int64)reader13["EquipeLuta_hp"];
            Dados_Batalha._perso03_PoderLuta = (decimal)(Int64)reader13["EquipeLuta_poder_luta"];
            Dados_Personagem_03._SkillPontosAdicionais = (int)reader13["EquipeLuta_PontosAdicionais"];
            Debug.Log("Personagem 3" + Dados_Batalha._Perso03_Nome);
            // Key for slot 3's Dragon_List query just below.
            Dados._perso3 = (int)reader13["Dragon_Cod"];
        }
        reader13.Close();
        reader13 = null;

        //XX_HABILIDADE
        IDbCommand dbcmdSkill9 = dbconn.CreateCommand();
        dbcmdSkill9.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso3;
        IDataReader reader14 = dbcmdSkill9.ExecuteReader();
        while (reader14.Read())
        {
            //PERSO 3
            Dados_Batalha._perso03_Hab01 = (int)reader14["Dragon_Hab1"];
            Dados_Batalha._perso03_Hab02 = (int)reader14["Dragon_Hab2"];
            Dados_Batalha._perso03_Hab03 = (int)reader14["Dragon_Hab3"];
            Dados_Batalha._perso03_Hab04 = (int)reader14["Dragon_Hab4"];

            Dados_Batalha._perso03_Hab02_Cod = (int)reader14["Dragon_Hab2"];
            Dados_Batalha._perso03_Hab03_Cod = (int)reader14["Dragon_Hab3"];
            Dados_Batalha._perso03_Hab04_Cod = (int)reader14["Dragon_Hab4"];

        }
        reader14.Close();
        reader14 = null;

        //Personagem 3

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill10 = dbconn.CreateCommand();
        // Slot 3's skill 1 gets a third of its extra points, by integer division.
        dbcmdSkill10.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab01;
        IDataReader reader15 = dbcmdSkill10.ExecuteReader();
        while (reader15.Read())
        {
            Dados_Batalha._perso03_Hab01 = (int)reader15["Hab_Poder"];
            Dados_Batalha._perso03_Hab01 = Dados_Batalha._perso03_Hab01 + (Dados_Personagem_03._SkillPontosAdicionais / 3);
        }
        reader15.Close();
        reader15 = null;

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill11 = dbconn.CreateCommand();
        dbcmdSkill11.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab02;
        IDataReader reader16 = dbcmdSkill11.ExecuteReader();
        while (reader16.Read())
        {
            Dados_Batalha._perso03_Hab02 = (int)reader16["Hab_Poder"];
            // Half the points are added only when the base power is at least 30.
            if (Dados_Batalha._perso03_Hab02 >= 30)
            {
                Dados_Batalha._perso03_Hab02 = Dados_Batalha._perso03_Hab02 + (Dados_Personagem_03._SkillPontosAdicionais / 2);
            }
            Dados_Batalha._perso03_Hab02_KI = (int)reader16["Hab_ConsumoKi"];
            Dados_Batalha._Perso03_NomeHab02 = (string)reader16["Hab_Nome"];
        }
        reader16.Close();
        reader16 = null;

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill12 = dbconn.CreateCommand();
        dbcmdSkill12.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso03_Hab04;
        IDataReader reader17 = dbcmdSkill12.ExecuteReader();
        while (reader17.Read())
        {
            Dados_Batalha._perso03_Hab04 = (int)reader17["Hab_Poder"];
            // Slot 3's skill 4 also gets the full points with no 30 threshold.
            Dados_Batalha._perso03_Hab04 = Dados_Batalha._perso03_Hab04 + Dados_Personagem_03._SkillPontosAdicionais;
            Dados_Batalha._perso03_Hab04_KI = (int)reader17["Hab_ConsumoKi"];
            Dados_Batalha._Perso03_NomeHab04 = (string)reader17["Hab_Nome"];
        }
        reader17.Close();
        reader17 = null;

        //PERSONAGENS NA EQUIPE DE LUTA
        IDbCommand dbcmdPerso4 = dbconn.CreateCommand();
        // Slot 4 repeats the same sequence into the _perso04 fields and Dados_Personagem_04.
        dbcmdPerso4.CommandText = "SELECT * FROM Personagem_equipeLuta4 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader18 = dbcmdPerso4.ExecuteReader();
        while (reader18.Read())
        {
            Dados_Batalha._Perso04_Cod = (int)reader18["EquipeLuta_cod"];
            Dados_Batalha._Perso04_Nome = (string)reader18["EquipeLuta_nome"];
            Dados_Batalha._perso04_Ataque = (decimal)(Int64)reader18["EquipeLuta_ataque"];
            Dados_Batalha._perso04_Defesa = (decimal)(Int64)reader18["EquipeLuta_defesa"];
            Dados_Batalha._perso04_KI = (decimal)(Int64)reader18["EquipeLuta_ki"];
            Dados_Batalha._perso04_HP = (decimal)(Int64)reader18["EquipeLuta_hp"];
            Dados_Batalha._perso04_PoderLuta = (decimal)(Int64)reader18["EquipeLuta_poder_luta"];
            Dados_Personagem_04._SkillPontosAdicionais = (int)reader18["EquipeLuta_PontosAdicionais"];
            Debug.Log("Personagem 4" + Dados_Batalha._Perso04_Nome);
            // Key for slot 4's Dragon_List query just below.
            Dados._perso4 = (int)reader18["Dragon_Cod"];
        }
        reader18.Close();
        reader18 = null;

        //XX_HABILIDADE
        IDbCommand dbcmdSkill13 = dbconn.CreateCommand();
        dbcmdSkill13.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso4;
        IDataReader reader19 = dbcmdSkill13.ExecuteReader();
        while (reader19.Read())
        {
            //PERSO 4
            Dados_Batalha._perso04_Hab01 = (int)reader19["Dragon_Hab1"];
            Dados_Batalha._perso04_Hab02 = (int)reader19["Dragon_Hab2"];
            Dados_Batalha._perso04_Hab03 = (int)reader19["Dragon_Hab3"];
            Dados_Batalha._perso04_Hab04 = (int)reader19["Dragon_Hab4"];

            Dados_Batalha._perso04_Hab02_Cod = (int)reader19["Dragon_Hab2"];
            Dados_Batalha._perso04_Hab03_Cod = (int)reader19["Dragon_Hab3"];
            Dados_Batalha._perso04_Hab04_Cod = (int)reader19["Dragon_Hab4"];

        }
        reader19.Close();
        reader19 = null;

        //Personagem 4

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill14 = dbconn.CreateCommand();
        dbcmdSkill14.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab01;
        IDataReader reader20 = dbcmdSkill14.ExecuteReader();
        while (reader20.Read())
        {
            Dados_Batalha._perso04_Hab01 = (int)reader20["Hab_Poder"];
            // Integer-third bonus, as in the other slots.
            Dados_Batalha._perso04_Hab01 = Dados_Batalha._perso04_Hab01 + (Dados_Personagem_04._SkillPontosAdicionais / 3);
        }
        reader20.Close();
        reader20 = null;

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill15 = dbconn.CreateCommand();
        dbcmdSkill15.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab02;
        IDataReader reader21 = dbcmdSkill15.ExecuteReader();
        Debug.Log("Vai entrar  Skill ");
        while (reader21.Read())
        {
            // Logs the skill-2 code before the row overwrites it; the log after the assignments
            // shows the final power.
            Debug.Log("Entrou Skill "+Dados_Batalha._perso04_Hab02);
            Dados_Batalha._perso04_Hab02 = (int)reader21["Hab_Poder"];
            if (Dados_Batalha._perso04_Hab02 >= 30)
            {
                // Half the points are added only when the base power is at least 30.
                Dados_Batalha._perso04_Hab02 = Dados_Batalha._perso04_Hab02 + (Dados_Personagem_04._SkillPontosAdicionais / 2);
            }
            Dados_Batalha._perso04_Hab02_KI = (int)reader21["Hab_ConsumoKi"];
            Dados_Batalha._Perso04_NomeHab02 = (string)reader21["Hab_Nome"];
            Debug.Log("Poder Skill " + Dados_Batalha._perso04_Hab02);
        }
        reader21.Close();
        reader21 = null;

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill16 = dbconn.CreateCommand();
        dbcmdSkill16.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso04_Hab04;
        IDataReader reader22 = dbcmdSkill16.ExecuteReader();
        while (reader22.Read())
        {
            Dados_Batalha._perso04_Hab04 = (int)reader22["Hab_Poder"];
            // Slot 4's skill 4 takes the full points with no threshold.
            Dados_Batalha._perso04_Hab04 = Dados_Batalha._perso04_Hab04 + Dados_Personagem_04._SkillPontosAdicionais;
            Dados_Batalha._perso04_Hab04_KI = (int)reader22["Hab_ConsumoKi"];
            Dados_Batalha._Perso04_NomeHab04 = (string)reader22["Hab_Nome"];
        }
        reader22.Close();
        reader22 = null;

        //PERSONAGENS NA EQUIPE DE LUTA
        IDbCommand dbcmdPerso5 = dbconn.CreateCommand();
        // Slot 5 repeats the same sequence into the _perso05 fields and Dados_Personagem_05.
        dbcmdPerso5.CommandText = "SELECT * FROM Personagem_equipeLuta5 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader23 = dbcmdPerso5.ExecuteReader();
        while (reader23.Read())
        {
            Dados_Batalha._Perso05_Cod = (int)reader23["EquipeLuta_cod"];
            Dados_Batalha._Perso05_Nome = (string)reader23["EquipeLuta_nome"];
            Dados_Batalha._perso05_Ataque = (decimal)(Int64)reader23["EquipeLuta_ataque"];
            Dados_Batalha._perso05_Defesa = (decimal)(Int64)reader23["EquipeLuta_defesa"];
            Dados_Batalha._perso05_KI = (decimal)(Int64)reader23["EquipeLuta_ki"];
            Dados_Batalha._perso05_HP = (decimal)(Int64)reader23["EquipeLuta_hp"];
            Dados_Batalha._perso05_PoderLuta = (decimal)(Int64)reader23["EquipeLuta_poder_luta"];
            Dados_Personagem_05._SkillPontosAdicionais = (int)reader23["EquipeLuta_PontosAdicionais"];
            Debug.Log("Personagem 5" + Dados_Batalha._Perso05_Nome);
            // Key for slot 5's Dragon_List query just below.
            Dados._perso5 = (int)reader23["Dragon_Cod"];
        }
        reader23.Close();
        reader23 = null;

        //XX_HABILIDADE
        IDbCommand dbcmdSkill17 = dbconn.CreateCommand();
        dbcmdSkill17.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso5;
        IDataReader reader24 = dbcmdSkill17.ExecuteReader();
        while (reader24.Read())
        {
            //PERSO 5
            Dados_Batalha._perso05_Hab01 = (int)reader24["Dragon_Hab1"];
            Dados_Batalha._perso05_Hab02 = (int)reader24["Dragon_Hab2"];
            Dados_Batalha._perso05_Hab03 = (int)reader24["Dragon_Hab3"];
            Dados_Batalha._perso05_Hab04 = (int)reader24["Dragon_Hab4"];

            Dados_Batalha._perso05_Hab02_Cod = (int)reader24["Dragon_Hab2"];
            Dados_Batalha._perso05_Hab03_Cod = (int)reader24["Dragon_Hab3"];
            Dados_Batalha._perso05_Hab04_Cod = (int)reader24["Dragon_Hab4"];

        }
        reader24.Close();
        reader24 = null;

        //Personagem 5

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill18 = dbconn.CreateCommand();
        dbcmdSkill18.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab01;
        IDataReader reader25 = dbcmdSkill18.ExecuteReader();
        while (reader25.Read())
        {
            Dados_Batalha._perso05_Hab01 = (int)reader25["Hab_Poder"];
            // Integer-third bonus for slot 5's skill 1.
            Dados_Batalha._perso05_Hab01 = Dados_Batalha._perso05_Hab01 + (Dados_Personagem_05._SkillPontosAdicionais / 3);
        }
        reader25.Close();
        reader25 = null;

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill19 = dbconn.CreateCommand();
        dbcmdSkill19.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab02;
        IDataReader reader26 = dbcmdSkill19.ExecuteReader();
        while (reader26.Read())
        {

            Dados_Batalha._perso05_Hab02 = (int)reader26["Hab_Poder"];
            // Half the points are added only when the base power is at least 30.
            if (Dados_Batalha._perso05_Hab02 >= 30)
            {
                Dados_Batalha._perso05_Hab02 = Dados_Batalha._perso05_Hab02 + (Dados_Personagem_05._SkillPontosAdicionais / 2);
            }
            Dados_Batalha._perso05_Hab02_KI = (int)reader26["Hab_ConsumoKi"];
            Dados_Batalha._Perso05_NomeHab02 = (string)reader26["Hab_Nome"];
        }
        reader26.Close();
        reader26 = null;

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill20 = dbconn.CreateCommand();
        dbcmdSkill20.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso05_Hab04;
        IDataReader reader27 = dbcmdSkill20.ExecuteReader();
        while (reader27.Read())
        {
            Dados_Batalha._perso05_Hab04 = (int)reader27["Hab_Poder"];
            // Slot 5, like slot 1, adds the full points to skill 4 only when its base power is at
            // least 30.
            if (Dados_Batalha._perso05_Hab04 >= 30)
            {
                Dados_Batalha._perso05_Hab04 = Dados_Batalha._perso05_Hab04 + Dados_Personagem_05._SkillPontosAdicionais;
            }
            Dados_Batalha._perso05_Hab04_KI = (int)reader27["Hab_ConsumoKi"];
            Dados_Batalha._Perso05_NomeHab04 = (string)reader27["Hab_Nome"];
        }
        reader27.Close();
        reader27 = null;

        //PERSONAGENS NA EQUIPE DE LUTA
        IDbCommand dbcmdPerso6 = dbconn.CreateCommand();
        // Slot 6 repeats the same sequence into the _perso06 fields and Dados_Personagem_06.
        dbcmdPerso6.CommandText = "SELECT * FROM Personagem_equipeLuta6 WHERE Conta_Cod = " + Dados._id;
        IDataReader reader28 = dbcmdPerso6.ExecuteReader();
        while (reader28.Read())
        {
            Dados_Batalha._Perso06_Cod = (int)reader28["EquipeLuta_cod"];
            Dados_Batalha._Perso06_Nome = (string)reader28["EquipeLuta_nome"];
            Dados_Batalha._perso06_Ataque = (decimal)(Int64)reader28["EquipeLuta_ataque"];
            Dados_Batalha._perso06_Defesa = (decimal)(Int64)reader28["EquipeLuta_defesa"];
            Dados_Batalha._perso06_KI = (decimal)(Int64)reader28["EquipeLuta_ki"];
            Dados_Batalha._perso06_HP = (decimal)(Int64)reader28["EquipeLuta_hp"];
            Dados_Batalha._perso06_PoderLuta = (decimal)(Int64)reader28["EquipeLuta_poder_luta"];
            Dados_Personagem_06._SkillPontosAdicionais = (int)reader28["EquipeLuta_PontosAdicionais"];
            Debug.Log("Personagem 6" + Dados_Batalha._Perso06_Nome);
            // Key for slot 6's Dragon_List query just below.
            Dados._perso6 = (int)reader28["Dragon_Cod"];
        }
        reader28.Close();
        reader28 = null;

        //XX_HABILIDADE
        IDbCommand dbcmdSkill21 = dbconn.CreateCommand();
        dbcmdSkill21.CommandText = "SELECT * FROM Dragon_List WHERE Dragon_Cod = " + Dados._perso6;
        IDataReader reader29 = dbcmdSkill21.ExecuteReader();
        while (reader29.Read())
        {
            //PERSO 6
            Dados_Batalha._perso06_Hab01 = (int)reader29["Dragon_Hab1"];
            Dados_Batalha._perso06_Hab02 = (int)reader29["Dragon_Hab2"];
            Dados_Batalha._perso06_Hab03 = (int)reader29["Dragon_Hab3"];
            Dados_Batalha._perso06_Hab04 = (int)reader29["Dragon_Hab4"];

            Dados_Batalha._perso06_Hab02_Cod = (int)reader29["Dragon_Hab2"];
            Dados_Batalha._perso06_Hab03_Cod = (int)reader29["Dragon_Hab3"];
            Dados_Batalha._perso06_Hab04_Cod = (int)reader29["Dragon_Hab4"];

        }
        reader29.Close();
        reader29 = null;

        //Personagem 6

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill22 = dbconn.CreateCommand();
        dbcmdSkill22.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab01;
        IDataReader reader30 = dbcmdSkill22.ExecuteReader();
        while (reader30.Read())
        {
            Dados_Batalha._perso06_Hab01 = (int)reader30["Hab_Poder"];
            // Integer-third bonus for slot 6's skill 1.
            Dados_Batalha._perso06_Hab01 = Dados_Batalha._perso06_Hab01 + (Dados_Personagem_06._SkillPontosAdicionais / 3);
        }
        reader30.Close();
        reader30 = null;

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill23 = dbconn.CreateCommand();
        dbcmdSkill23.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab02;
        IDataReader reader31 = dbcmdSkill23.ExecuteReader();
        while (reader31.Read())
        {
            Dados_Batalha._perso06_Hab02 = (int)reader31["Hab_Poder"];
            // Half the points are added only when the base power is at least 30.
            if (Dados_Batalha._perso06_Hab02 >= 30)
            {
                Dados_Batalha._perso06_Hab02 = Dados_Batalha._perso06_Hab02 + (Dados_Personagem_06._SkillPontosAdicionais / 2);
            }
            Dados_Batalha._perso06_Hab02_KI = (int)reader31["Hab_ConsumoKi"];
            Dados_Batalha._Perso06_NomeHab02 = (string)reader31["Hab_Nome"];
        }
        reader31.Close();
        reader31 = null;

        //DEFINIR PODER DA HAB
        IDbCommand dbcmdSkill24 = dbconn.CreateCommand();
        dbcmdSkill24.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._perso06_Hab04;
        IDataReader reader32 = dbcmdSkill24.ExecuteReader();
        while (reader32.Read())
        {
            Dados_Batalha._perso06_Hab04 = (int)reader32["Hab_Poder"];
            // Slot 6's skill 4 takes the full points with no threshold, like slots 2 to 4.
            Dados_Batalha._perso06_Hab04 = Dados_Batalha._perso06_Hab04 + Dados_Personagem_06._SkillPontosAdicionais;
            Dados_Batalha._perso06_Hab04_KI = (int)reader32["Hab_ConsumoKi"];
            Dados_Batalha._Perso06_NomeHab04 = (string)reader32["Hab_Nome"];
        }
        reader32.Close();
        reader32 = null;

        //INIMIGO
        IDbCommand dbcmdInimigo1 = dbconn.CreateCommand();
        // Enemy lookup by this instance's codInimigo. With no match, every enemy field keeps its
        // earlier value.
        dbcmdInimigo1.CommandText = "SELECT * FROM Inimigos WHERE Inim_Cod = " + codInimigo;
        IDataReader reader33 = dbcmdInimigo1.ExecuteReader();
        // The battle starts with one enemy alive. This is set before the read, so it holds even if
        // the query returns no row.
        Inicio_Batalha.qtdeInimigosVivos = 1;
        while (reader33.Read())
        {

            Dados_Batalha._Inimigo_Cod = (int)reader33["Inim_Cod"];
            Dados_Batalha._Inimigo_Nome = (string)reader33["Inim_Nome"];
            // _Inimigo_Fala is filled from the Inim_FotoCampo column.
            Dados_Batalha._Inimigo_Fala = (string)reader33["Inim_FotoCampo"];
            Dados_Batalha._Inimigo_Ataque = (decimal)(Int64)reader33["Inim_ATK"];
            Dados_Batalha._Inimigo_Defesa = (decimal)(Int64)reader33["Inim_DEF"];
            // Holds a second copy of the enemy defense in _Inimigo_DefesaBackup, apart from
            // _Inimigo_Defesa.
            Dados_Batalha._Inimigo_DefesaBackup = (decimal)(Int64)reader33["Inim_DEF"];
            Dados_Batalha._Inimigo_HP = (decimal)(Int64)reader33["Inim_HP"];
            Dados_Batalha._Inimigo_PoderLuta = (decimal)(Int64)reader33["Inim_PoderLuta"];
            // Inim_Ki supplies the code of enemy skill 1 and Inim_CodEspecial the code of skill 2.
            // Each is stored twice because the Habilidades lookups below replace _Hab01 and _Hab02
            // with powers, while the _Cod copies keep the codes.
            Dados_Batalha._Inimigo_Hab01 = (int)reader33["Inim_Ki"];
            Dados_Batalha._Inimigo_Hab01_Cod = (int)reader33["Inim_Ki"];
            Dados_Batalha._Inimigo_Hab02 = (int)reader33["Inim_CodEspecial"];
            Dados_Batalha._Inimigo_Hab02_Cod = (int)reader33["Inim_CodEspecial"];
            Dados_Batalha._Inimigo_Tipo = (int)reader33["Tpinimigo_Cod"];
            Dados_Batalha._Inimigo_DropPontosTreino = (int)reader33["Inim_PontosTreino"];
            // Enemy 255 gets a fixed training-point drop in place of the table value. 3000000000
            // is above int.MaxValue, so the field it goes into is necessarily a wider type than
            // int.
            if(Dados_Batalha._Inimigo_Cod == 255){
                Dados_Batalha._Inimigo_DropPontosTreino = 3000000000;
            }
            // _Inimigo_DropZenis is read from Inim_CodItem1.
            Dados_Batalha._Inimigo_DropZenis = (int)reader33["Inim_CodItem1"];
            // Random.Range with int arguments excludes the upper bound, so numero is 0, 1, 2 or 3,
            // each with chance 1/4. It picks which of four item columns becomes the dropped item.
            int numero = UnityEngine.Random.Range(0, 4);
            if (numero == 0)
            {
                Dados_Batalha._Inimigo_DropItemCod = (int)reader33["Inim_CodItem2"];
            }
            else if (numero == 1)
            {
                Dados_Batalha._Inimigo_DropItemCod = (int)reader33["Inimigo_DropItemNamek"];
            }
            else if (numero == 2)
            {
                Dados_Batalha._Inimigo_DropItemCod = (int)reader33["Inimigo_DropItemSaiyan"];
            }
            else
            {
                Dados_Batalha._Inimigo_DropItemCod = (int)reader33["Inimigo_DropItemFreeza"];
            }
            // Both card fields start as Inim_CodItem3. The CardsLista lookup below replaces
            // _Inimigo_DropCardCod, while _Inimigo_CardCod keeps the table key.
            Dados_Batalha._Inimigo_DropCardCod = (int)reader33["Inim_CodItem3"];
            Dados_Batalha._Inimigo_CardCod = (int)reader33["Inim_CodItem3"];
            // _Inimigo_DropLevel is read from Inim_CodIEquip2.
            Dados_Batalha._Inimigo_DropLevel = (int)reader33["Inim_CodIEquip2"];
                Debug.Log("Inimigo " + Dados_Batalha._Inimigo_Nome);
        }
        reader33.Close();
        reader33 = null;

        IDbCommand dbcmdInimigo2 = dbconn.CreateCommand();
        // Must run after the enemy row is read, since it uses the code just stored in
        // _Inimigo_Hab01. With no matching skill, the code itself stays in the field.
        dbcmdInimigo2.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab01;
        IDataReader reader34 = dbcmdInimigo2.ExecuteReader();
        while (reader34.Read())
        {
            Dados_Batalha._Inimigo_Hab01 = (int)reader34["Hab_Poder"];
        }
        reader34.Close();
        reader34 = null;

        IDbCommand dbcmdInimigo3 = dbconn.CreateCommand();
        // Same lookup for skill 2, keyed by the Inim_CodEspecial value.
        dbcmdInimigo3.CommandText = "SELECT * FROM Habilidades WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab02;
        IDataReader reader35 = dbcmdInimigo3.ExecuteReader();
        while (reader35.Read())
        {
            Dados_Batalha._Inimigo_Hab02 = (int)reader35["Hab_Poder"];
        }
        reader35.Close();
        reader35 = null;

        //NOME DO CARD
        IDbCommand dbcmdCard = dbconn.CreateCommand();
        // The key is the Inim_CodItem3 value, read before the loop below overwrites the field.
        dbcmdCard.CommandText = "SELECT * FROM CardsLista WHERE Card_Cod = " + Dados_Batalha._Inimigo_DropCardCod;
        IDataReader readerCard = dbcmdCard.ExecuteReader();
        while (readerCard.Read())
        {
            string caminho = (string)readerCard["Card_Foto"];
            Debug.Log("Numero do Card: " + caminho);
            // Takes the four characters starting at index 13 of Card_Foto. A value shorter than 17
            // characters makes Substring throw ArgumentOutOfRangeException.
            caminho = caminho.Substring(13, 4);
            // TryParse writes the parsed number into _Inimigo_DropCardCod, or 0 when the four
            // characters are not an integer.
            int.TryParse(caminho, out Dados_Batalha._Inimigo_DropCardCod);
            Debug.Log("Numero do Card: " + Dados_Batalha._Inimigo_DropCardCod);
            Dados_Batalha._Inimigo_DropCardNome = (string)readerCard["Card_Nome"];
        }
        readerCard.Close();
        readerCard = null;

        // Every reader was closed right after use, so none is open when the connection is released
        // here.
        SairDoServer();
       
        // Hands the map name to the scene that loads next.
        Selecao.linkMapa = nomeMapa;
        // Fixed battle background name for this fight.
        Inicio_Batalha._imagemFundoBatalha = "Batalha_022";

        Inicio_Batalha.autorizaContinue = true;
        // Perso returns right away; the scene switch happens over later frames inside StartLevel.
        StartCoroutine(StartLevel());
    }

    private IEnumerator StartLevel()
    {
        Debug.Log("Entrou");
        // The AsyncOperation created here is replaced on the next line by the one LoadSceneAsync
        // returns.
        AsyncOperation asyncOP = new AsyncOperation();
        asyncOP = SceneManager.LoadSceneAsync("Tela_Batalha", LoadSceneMode.Single);//FOR RUNNING MAIN GAME
        // With activation held back, Unity loads the scene up to a progress of 0.9 and then waits.
        // The scene switches only when this flag turns true.
        asyncOP.allowSceneActivation = false;
        // Shows the first child of the object named LOADING. GameObject.Find returns null when no
        // such object exists, and this line then throws.
        GameObject.Find("LOADING").transform.GetChild(0).gameObject.SetActive(true);

        // The loading screen stays up for at least one second.
        yield return new WaitForSeconds(1);
        // Held-back loading stops at 0.9, so the 0.75 threshold is reached once loading gets that
        // far. Each check waits until the end of a frame.
        while (asyncOP.progress < 0.75f)
        {
            yield return new WaitForEndOfFrame();
        }
        // Lets Unity activate Tela_Batalha. LoadSceneMode.Single unloads the current scene, and
        // this component with it.
        asyncOP.allowSceneActivation = true;
    }

    /// <summary>
    /// Releases the shared connection once Perso has finished all its queries.
    /// </summary>
    private void SairDoServer()
    {
        ((IDisposable)dbconn).Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
