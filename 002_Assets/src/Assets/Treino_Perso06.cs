/*
 * Fills the training screen for one fighter from a local SQLite database. In Awake it makes sure
 * the database file is in persistent storage, opens a single connection and calls Perso. Perso
 * runs three queries in sequence: the account for Dados._id, that account's row in
 * Personagem_equipeLuta6, and the Dragon_List entry joined to its rank for the Dragon_Cod read
 * from that row. Values go into the UI Text fields and into static members of Selecao, Dados and
 * Dados_Personagem_06, and the connection is closed at the end. Start only plays the AudioSource
 * on the same object.
 */
using UnityEngine;
using System;
using System.IO;
using System.Data;
using UnityEngine.UI;
using Mono.Data.SqliteClient; //Biblico pra rodar no mobile


public class Treino_Perso06 : MonoBehaviour
{
    private int _selectChar;

    private string _linhaDeConexao;

    private IDbConnection dbconn;
    private IDbCommand _comando;

    public Text mundoID;
    public Text nomeEquipe;
    public Text ranking;
    public Text tipoConta;
    public Text dataTerminoVip;
    public Text zenis;
    public Text zSilver;
    public Text zGold;
    private int QtPerso;

    public Sprite imagem1;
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
    public Dropdown escolhas;

    public Text tipoTreino;
    //Sons
    public AudioSource FalaKaio;


    /// <summary>
    /// Set by GenerateConnectionString to "URI=file:" plus the path; ConectarAoServer uses it, so
    /// it has to be generated before the connection opens.
    /// </summary>
    private string _stringDeConexao = string.Empty;

    
    void Start()
	{
        FalaKaio = GetComponent<AudioSource>();
        FalaKaio.Play();
    }

	public int SelectChar
	{
		get{ return _selectChar; }
		set {_selectChar = value; }
	}

	void Awake()
	{
        GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer ();

        Perso();
    }
	private void Update() {

	}

	private void ConectarAoServer()
	{
       GenerateConnectionString("dbworldNovo.db");
		var _linhaDeConexao = _stringDeConexao;
		dbconn = new SqliteConnection(_linhaDeConexao); 
		dbconn.Open();
	}

	

    //DBmetodos
    public void GenerateConnectionString(string DatabaseName)
    {
        // The working copy sits under Application.persistentDataPath; if a non-empty file is
        // already there it is left alone, so stored data survives restarts.
        string filepath = Application.persistentDataPath + "/" + DatabaseName;
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            // When the file is missing or empty it is copied from inside the Android package; the
            // empty loop waits for WWW to finish so the full byte array is written.
            WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!loadDb.isDone) { }
            File.WriteAllBytes(filepath, loadDb.bytes);
        }
        string connectionString = "URI=file:" + filepath;

        _stringDeConexao = connectionString;
    }

    /// <summary>
    /// Adds a named parameter to the command; the name has to match the placeholder used in the
    /// SQL, ":id" or ":perso" here.
    /// </summary>
    private void AdicionarParametro(IDbCommand comando, string nome, object valor)
    {
        IDbDataParameter parametro = comando.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = valor;
        comando.Parameters.Add(parametro);
    }

    private void Perso()
    {
        IDbCommand dbcmd;
        IDataReader reader;
        dbcmd = dbconn.CreateCommand();

        string sql = "SELECT * FROM Conta   WHERE Conta_Cod = :id";
        dbcmd.CommandText = sql;
        // Dados._id is expected to be set already; with no matching account the loop never runs
        // and the account labels keep whatever text they had.
        AdicionarParametro(dbcmd, ":id", Dados._id);
        reader = dbcmd.ExecuteReader();
        while (reader.Read())
        {
            Debug.Log(Dados._id);
            int numerico;
            Int64 numero;

            nomeEquipe.text = (string)reader["Conta_NomeEquipe"];

            numerico = (int)reader["Conta_Cod"];
            mundoID.text = numerico.ToString();

            numerico = (int)reader["Conta_PontosConta"];

            // Only types 2, 4 and 5 set the label text; any other value, for example 3, leaves it
            // unchanged while Selecao.tipoContaVerifica still gets the code.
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
            // A VIP end date that is not a string, such as NULL, makes the cast throw; the label
            // is then emptied and the load goes on.
            try
            {
                dataTerminoVip.text = (string)reader["Conta_DataVipTermino"];
            }
            catch
            {
                dataTerminoVip.text = string.Empty;
            }
            numero = (int)reader["Conta_Zenis"];
            zenis.text = numero.ToString();

            numerico = (int)reader["Conta_ZSilver"];
            zSilver.text = numerico.ToString();

            numerico = (int)reader["Conta_ZGold"];
            zGold.text = numerico.ToString();

        }
        // The account reader is closed before the next command is run on this connection.
        reader.Close();
        reader = null;

        IDbCommand cmnd_read = dbconn.CreateCommand();
        string query = @"SELECT * FROM Personagem_equipeLuta6   WHERE Conta_Cod = :id";
        cmnd_read.CommandText = query;
        AdicionarParametro(cmnd_read, ":id", Dados._id);
        IDataReader reader1 = cmnd_read.ExecuteReader();
        while (reader1.Read())
        {
            Debug.Log(Dados._id);
            int numerico;
            Int64 numero;

            // The third query uses this code as its parameter, so this query has to come first;
            // with no row, Dados._perso6 keeps its previous value.
            Dados._perso6 = (int)reader1["Dragon_Cod"];
            nomePerso1.text = (string)reader1["EquipeLuta_nome"];

            numero = (long)reader1["EquipeLuta_hp"];
            // N0 drops decimals and inserts the current culture's group separator, so 2500000
            // shows as "2,500,000" under an English culture.
            string num = string.Format("{0:N0}", numero);
            HPPerso1.text = num.ToString();

            numero = (long)reader1["EquipeLuta_ki"];
            num = string.Format("{0:N0}", numero);
            KIPerso1.text = num.ToString();

            numero = (long)reader1["EquipeLuta_ataque"];
            num = string.Format("{0:N0}", numero);
            ataquePerso1.text = num.ToString();

            numero = (long)reader1["EquipeLuta_defesa"];
            num = string.Format("{0:N0}", numero);
            defesaPerso1.text = num.ToString();

            numero = (long)reader1["EquipeLuta_poder_luta"];
            num = string.Format("{0:N0}", numero);
            poderLutaPerso1.text = num.ToString();

            numerico = (int)reader1["EquipeLuta_resets"];
            resetsPerso1.text = numerico.ToString();

            numerico = (int)reader1["EquipeLuta_level"];
            num = string.Format("{0:N0}", numerico);
            levelPerso1.text = num.ToString();

            numero = (long)reader1["EquipeLuta_pontos"];
            num = string.Format("{0:N0}", numero);
            pontosTreinoPerso1.text = num.ToString();

            Dados_Personagem_06._resets = (int)reader1["EquipeLuta_resets"];
            Dados_Personagem_06._medalha_ouro = (int)reader1["EquipeLuta_medalha_ouro"];
            Dados_Personagem_06._level = (int)reader1["EquipeLuta_level"];
            Dados_Personagem_06._treinoOffLine = (int)reader1["EquipeLuta_FormaEspecial"];
            // Dates are read only when this value is greater than zero; a cast failure is logged
            // and skipped, and if just the end date fails the start date is already saved.
            if (Dados_Personagem_06._treinoOffLine > 0)
            {
                try
                {
                    Dados_Personagem_06._tempoTreinoInicial = (DateTime)reader1["EquipeLuta_DataTreinoInicio"];
                    Dados_Personagem_06._tempoTreinoFinal = (DateTime)reader1["EquipeLuta_DataTreinoFinal"];
                }
                catch
                {
                    Debug.Log("Erro ao pegar a data de treino!");
                }
            }

            

            Debug.Log(Dados._perso6);
        }
        reader1.Close();
        reader1 = null;

        IDbCommand fmPerso = dbconn.CreateCommand();
        // The join to PersonagemRank gives the rank name shown in rankPerso1, and three form
        // columns are stored in Dados_Personagem_06.
        string fmNewPerso = @"SELECT D.*,R.Rank_Nome FROM Dragon_List D 
INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod
 WHERE Dragon_Cod =:perso";
        fmPerso.CommandText = fmNewPerso;
        AdicionarParametro(fmPerso, ":perso", Dados._perso6);
        IDataReader readerPerso = fmPerso.ExecuteReader();
        while (readerPerso.Read())
        {

            rankPerso1.text = (string)readerPerso["Rank_Nome"];
            Dados_Personagem_06._trasformacaoNormal = (int)readerPerso["Dragon_Forma1"];
            Dados_Personagem_06._resetsTrasformacaoNormal = (int)readerPerso["Dragon_Forma2"];
            Dados_Personagem_06._medalha_prata = (int)readerPerso["Dragon_Forma4"];

        }
        readerPerso.Close();
        readerPerso = null;
        // Every reader is closed here, and the connection is not reopened anywhere in this class
        // after Awake.
        SairDoServer();
    }

    //***************************************Sair do server*********************************************
    
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
