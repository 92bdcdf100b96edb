/*
 * Backs one equipment button: Valor stores the codes and name on the button, debugar looks up the
 * chosen owned equipment and fills the detail panel, and abrirTroca equips it on the current
 * fighter. Every query runs on a local SQLite copy opened through ConectarAoServer. debugar leaves
 * the chosen codes in the static codEquipe and codCardMeu, and abrirTroca reads them, so debugar
 * must run first. The swap removes the old percentage bonus, applies the new one, deletes the
 * owned entry and returns any previously worn item to the inventory.
 */
using System;
using System.Data;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class selecionarEquip : MonoBehaviour {

    private string _stringDeConexao = String.Empty;
    private string _linhaDeConexao;
    private IDbConnection dbconn; //Diz pra nós qual banco vamos conectar
    private IDbCommand _comando;
    private string codMeuCard;
    private string nome;
	private string codCard;
    private Sprite imagem1;
    /// <summary>
    /// Set by debugar and read by abrirTroca; because these are static, the last button inspected
    /// decides what abrirTroca equips.
    /// </summary>
    public static int codEquipe;
	public static int codCardMeu;
    public static int minhaQtde;
    public static int QtdePrecisa;


    // Use this for initialization
    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");

    }

    /// <summary>
    /// Each call rebuilds the path and assigns a fresh open connection to dbconn.
    /// </summary>
    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");

        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();
    }

    //Isso vai gerar nosso caminho do banco de dados
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = String.Format("{0}/{1}",
                                        Application.persistentDataPath,
                                        DatabaseName);

        // The database is copied from the packaged assets only when the local file is missing or
        // empty, so later writes persist between runs.
        if (!System.IO.File.Exists(filepath) ||
            new System.IO.FileInfo(filepath).Length == 0)
        {
            string loadDb = "jar:file://" + Application.dataPath + "!/assets/" + DatabaseName;
            WWW loadDB = new WWW(loadDb);  // this is the path to your StreamingAssets in android

            // Busy-waits on the main thread until the read completes, blocking the frame
            // meanwhile.
            while (!loadDB.isDone) { }
            // then save to Application.persistentDataPath
            System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
        }
        var dbUri = filepath;
        _stringDeConexao = "URI=file:" + dbUri;
    }


    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }

    // Método que pega e coloca o cod do card em cada botão criado
    public void Valor(string v, string c,string pd)
    {
        // The prefab's first three children must be Text objects, in this order: owned-entry code,
        // equipment code, name.
        transform.GetChild(0).GetComponent<Text>().text = v;
        transform.GetChild(1).GetComponent<Text>().text = c;
        transform.GetChild(2).GetComponent<Text>().text = pd;
        codMeuCard = v;
        codCard = c;
        nome = pd;
    }
	
    // Método que pega as informações do card e seta no painel onde mostra o card
    public void debugar()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        Debug.Log(nome);
        Debug.Log("Meu Card Cod: "+codMeuCard);
        Debug.Log("Card Cod: "+codCard);

        // If codMeuCard is not numeric, TryParse sets codCardMeu to 0.
        int.TryParse(codMeuCard, out codCardMeu);

        // The detail panel is shown and the list hidden before the query; the catch block reverses
        // both if anything throws.
        GameObject.Find("Card").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("MeusCards").transform.GetChild(0).gameObject.SetActive(false);

        try
        {

            IDbCommand dbcmd = dbconn.CreateCommand();

            dbcmd.CommandText = "SELECT M.*, C.* FROM Meus_Equipamentos M INNER JOIN Equipamentos C ON M.Equip_Cod = C.Equip_Cod Where M.EquipMeu_Cod = " + codCardMeu;

            IDataReader reader = dbcmd.ExecuteReader();
            int personagem = 0;
            int equip = 0;
            // Each row overwrites the panel texts, so with several matches the last one is shown.
            while (reader.Read())
            {

                personagem = (int)reader["Equip_Cod"];
                codEquipe = (int)reader["Equip_Cod"];
                //Pega as informações do card que será mostrado
                GameObject.FindGameObjectWithTag("meuCard").transform.GetChild(1).GetComponent<Text>().text = reader["Equip_Nome"].ToString();
                GameObject.FindGameObjectWithTag("meuCard").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = reader["Equip_HP"].ToString() + " %";
                GameObject.FindGameObjectWithTag("meuCard").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = reader["Equip_Atk"].ToString() + " %";
                GameObject.FindGameObjectWithTag("meuCard").transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = reader["Equip_Def"].ToString() + " %";
                GameObject.FindGameObjectWithTag("meuCard").transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().text = reader["Equip_Ki"].ToString() + " %";
            }
            reader.Close();
            reader = null;

            //Pega o personagem na equipe para pegar a imagem respectiva

            equip = personagem;

            // Pads the code to three digits for the sprite name: 7 gives Equip_007, 42 gives
            // Equip_042, 123 gives Equip_123. If no row was read, personagem stays 0 and Equip_000
            // is loaded.
            if (equip < 10)
            {
                imagem1 = Resources.Load<Sprite>("Equipamentos/Equip_00" + equip);

            }
            else if (equip >= 10 && equip < 100)
            {
                imagem1 = Resources.Load<Sprite>("Equipamentos/Equip_0" + equip);

            }
            else if (equip >= 100)
            {
                imagem1 = Resources.Load<Sprite>("Equipamentos/Equip_" + equip);

            }
            GameObject go = GameObject.Find("imgCard");
            go.GetComponent<Image>().sprite = imagem1;
        }
        catch (Exception e)
        {
            Debug.Log("ERRO!" + e);
            GameObject.Find("Card").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("MeusCards").transform.GetChild(0).gameObject.SetActive(true);
        }
        SairDoServer();
    }

    /// <summary>
    /// Needs debugar to have run so that codEquipe and codCardMeu hold the chosen equipment; the
    /// fighter updated is Dados_Batalha._Perso01_Cod.
    /// </summary>
    public void abrirTroca()
    {
        ConectarAoServer();

        int perso = 0;

		Debug.Log("Codigo do VELHO Equipamento "+codEquipe);
        Debug.Log("Codigo do Equipamento "+codEquipe);

        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "SELECT * from Equipamentos where Equip_cod = " + codEquipe;

        IDataReader reader = dbcmd.ExecuteReader();

        int atk = 0;
        int def = 0;
        int hp = 0;
        int ki = 0;

        while (reader.Read())
        {
            // Equipment stats are cast to int and team stats below to long; a column stored as
            // another type makes the cast throw.
            hp = (int)reader["Equip_HP"];
            ki = (int)reader["Equip_Ki"];
            atk = (int)reader["Equip_Atk"];
            def = (int)reader["Equip_Def"];
        }
        reader.Close();
        reader = null;

        Debug.Log("HP BACK " + hp + "\nKI BACK " + ki + "\nATAK BACK " + atk + "\nDEF BACK "+def);

        Debug.Log("CODIGO LUTADOR" + Dados_Batalha._Perso01_Cod);

        IDbCommand dbcmd2 = dbconn.CreateCommand();
        dbcmd2.CommandText = "SELECT * from Personagem_equipeluta1 where Conta_Cod = @Conta_Cod";
        dbcmd2.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));

        IDataReader reader2 = dbcmd2.ExecuteReader();
        long atk2 = 0;
        long def2 = 0;
        long hp2 = 0;
        long ki2 = 0;
        int medalha = 0;
        // Reads by account, so with several rows the last one read supplies the stats and the code
        // of the worn equipment.
        while (reader2.Read())
        {
            hp2 = (long)reader2["EquipeLuta_hp"];
            ki2 = (long)reader2["EquipeLuta_ki"];
            atk2 = (long)reader2["EquipeLuta_ataque"];
            def2 = (long)reader2["EquipeLuta_defesa"];
            medalha = (int)reader2["EquipeLuta_medalha_prata"];
        }
        reader2.Close();
        reader2 = null;

        Debug.Log("HP " + hp2 + "\nKI " + ki2 + "\nATAK " + atk2 + "\nDEF " + def2);

        int hpV = 0;
        int kiV = 0;
        int atkV = 0;
        int defV = 0;
        // EquipeLuta_medalha_prata holds the code of the equipment now worn; a value above zero
        // means its percentages must be taken out first.
        if (medalha > 0)
        {
            IDbCommand velho = dbconn.CreateCommand();
            velho.CommandText = "SELECT * from Equipamentos where Equip_cod = " + medalha;
            IDataReader readerV = velho.ExecuteReader();
            while (readerV.Read())
            {
                hpV = (int)readerV["Equip_HP"];
                kiV = (int)readerV["Equip_Ki"];
                atkV = (int)readerV["Equip_Atk"];
                defV = (int)readerV["Equip_Def"];
            }
            readerV.Close();
            readerV = null;
            velho.Dispose();
        }
        // Recovers the base stat by dividing out the old bonus: a current HP of 220 with a worn
        // +10 gives 220*100/110 = 200, with integer division truncating.
        long hpB = (hp2 * 100) / (100 + hpV);
        long kiB = (ki2 * 100) / (100 + kiV);
        long atkB = (atk2 * 100) / (100 + atkV);
        long defB = (def2 * 100) / (100 + defV);
        // Turns the result into a delta to add: the new bonus on the base minus the old bonus.
        // With base 200, an old bonus of 20 and a new Equip_HP of 25, the delta is 50 - 20 = 30,
        // so HP becomes 250.
        hp2 = (hpB * hp) / 100 - (hp2 - hpB);
        ki2 = (kiB * ki) / 100 - (ki2 - kiB);
        atk2 = (atkB * atk) / 100 - (atk2 - atkB);
        def2 = (defB * def) / 100 - (def2 - defB);
        Debug.Log("HP " + hp2 + "\nKI " + ki2 + "\nATAK " + atk2 + "\nDEF " + def2);
        IDbCommand att = dbconn.CreateCommand();
        // Adds the deltas in SQL and records codEquipe as the worn equipment on the row keyed by
        // Dados_Batalha._Perso01_Cod.
        att.CommandText = "update Personagem_equipeluta1 set EquipeLuta_ataque = EquipeLuta_ataque + " + atk2 + ", EquipeLuta_defesa = EquipeLuta_defesa + " + def2 + ", EquipeLuta_ki = EquipeLuta_ki + " + ki2 + ", EquipeLuta_hp = EquipeLuta_hp + " + hp2 + ", EquipeLuta_medalha_prata =  " + codEquipe +" where EquipeLuta_cod = @EquipeLuta_cod";
        att.Parameters.Add(new SqliteParameter("@EquipeLuta_cod", Dados_Batalha._Perso01_Cod));
        att.ExecuteNonQuery();
        att.Dispose();

        Debug.Log("pontos Adicionados");

        IDbCommand dbcmd3 = dbconn.CreateCommand();
        // Removes the chosen owned entry, so the equipment leaves the inventory once worn.
        dbcmd3.CommandText = "Delete from Meus_Equipamentos  where EquipMeu_Cod = '" + codCardMeu + "'";
        dbcmd3.ExecuteNonQuery();

        Debug.Log("Equipe Apagado");

        // Returns the previously worn equipment to the account's inventory as a new row with
        // quantity 0 and DBNull for the key column.
        if(medalha > 0)
        {
            int qtd_1 = 0;
            IDbCommand insert = dbconn.CreateCommand();
            insert.CommandText = "INSERT INTO Meus_Equipamentos VALUES (@EquipMeu_cod, @EquipMeu_Qtde, @Equip_Cod, @Conta_Cod )";
            insert.CommandType = CommandType.Text;
            insert.Parameters.Add(new SqliteParameter("@EquipMeu_cod", DBNull.Value));
            insert.Parameters.Add(new SqliteParameter("@EquipMeu_Qtde", qtd_1));
            insert.Parameters.Add(new SqliteParameter("@Equip_Cod", medalha));
            insert.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
            insert.ExecuteNonQuery();
        }

        Debug.Log("Colocado Quipe Reserva");

        Debug.Log("DEU CEERTO :)");
    }
}
