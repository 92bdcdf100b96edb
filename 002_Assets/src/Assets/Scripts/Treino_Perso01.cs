/*
 * Loads the current account and its fighter from the local SQLite database and shows them on the
 * training screen. It also stores fighter values in static fields of Dados and Dados_Personagem_01
 * for other code. Awake makes sure the persistent copy exists, opens a connection and runs Perso,
 * which reads the account row, then the fighter row, then the fighter's catalogue entry with its
 * rank name. The third query is built from Dados._perso1, which the second sets, so the order
 * matters. Start runs after Awake and plays the AudioSource on the same object.
 */
using UnityEngine;
using System.Data.Odbc;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;
using System.Data;
using System;
using System.IO;
using UnityEngine.UI;

public class Treino_Perso01 : MonoBehaviour
{
    private int _selectChar;

    private string _linhaDeConexao;
    private IDbConnection dbconn;
    private IDbCommand _comando;
    private string _stringDeConexao = string.Empty;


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
    

    public Text nomePerso1;
    public Text HPPerso1;
    public Text KIPerso1;
    public Text ataquePerso1;
    public Text defesaPerso1;
    public Text poderLutaPerso1;
    public Text resetsPerso1;
    public Text levelPerso1;
    public Text pontosTreinoPerso1;
    public  Text rankPerso1;



    public Dropdown escolhas;
    public  Text tipoTreino;

    public AudioSource FalaKaio;

    // Property for Select Character
    public int SelectChar
    {
        get { return _selectChar; }
        set { _selectChar = value; }
    }

    private void Start()
    {
        // Replaces any inspector assignment with the AudioSource on this object; Play then fails
        // if the object has none.
        FalaKaio = GetComponent<AudioSource>();

        FalaKaio.Play();
    }

    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        Perso();
    }
    void Update()
    {


    }



    private void ConectarAoServer()
    {
        // Awake's earlier call already made sure the file exists, so this only rebuilds the same
        // URI.
        GenerateConnectionString("dbworldNovo.db");
        string dbPath = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(dbPath);
        dbconn.Open();
    }

    //Efetua cópia do banco existente na raiz do appplicativo para local persistente.
    public void GenerateConnectionString(string DatabaseName)
    {
        string filePath = Application.persistentDataPath + "/" + DatabaseName;

        // A missing or zero-length file is copied from the application package, so an empty file
        // is replaced.
        if (!File.Exists(filePath) || (new FileInfo(filePath)).Length == 0)
        {
            //Efetua cópia do banco sqlite giv do plungin in para armazeamento em um diretorio
            //local persistente, onde pgramas podem acessar o banco.
            WWW w = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!w.isDone) { };  //Espera terminar a cópia dos dados.
            // The wait loop above blocks the main thread until the packaged bytes are read. They
            // are then written out as the persistent database.
            File.WriteAllBytes(filePath, w.bytes); //Criação do banco no destino.
        }
        string fullPath = filePath;
        _stringDeConexao = "URI=file:" + fullPath;
    }




    void Perso()
    {

        IDbCommand cmnd_read = dbconn.CreateCommand();

        // Dados._id is bound as @id. If several rows come back, the labels keep the last row's
        // values.
        cmnd_read.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = @id";
        IDbDataParameter idParam = cmnd_read.CreateParameter();
        idParam.ParameterName = "@id";
        idParam.Value = Dados._id;
        cmnd_read.Parameters.Add(idParam);


        IDataReader reader = cmnd_read.ExecuteReader();

        while (reader.Read())
        {
            Debug.Log(Dados._id);
            int aux = 0;
            long aux2 = 0;
            nomeEquipe.text = (string)reader["Conta_NomeEquipe"];
            aux = (int)reader["Conta_Cod"];
            mundoID.text = aux.ToString();
            aux = (int)reader["Conta_PontosConta"];

            // The account type goes into the static Selecao.tipoContaVerifica. Only codes 2, 4 and
            // 5 change the label; any other code leaves its scene text.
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

            // A null or non-string date makes the cast throw, and the label is then cleared.
            try
            {
                dataTerminoVip.text = (string)reader["Conta_DataVipTermino"];

            }
            catch
            {
                dataTerminoVip.text = string.Empty;
            }

            // Conta_Zenis is unboxed as int and widened to long for display.
            aux2 = (int)reader["Conta_Zenis"];
            zenis.text = aux2.ToString();

            aux = (int)reader["Conta_ZSilver"];
            zSilver.text = aux.ToString();

            aux = (int)reader["Conta_ZGold"];
            zGold.text = aux.ToString();

            
        }
        reader.Close();
        reader = null;




        IDbCommand cmnd_read2 = dbconn.CreateCommand();

        cmnd_read2.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = @id";
        IDbDataParameter idParam2 = cmnd_read2.CreateParameter();
        idParam2.ParameterName = "@id";
        idParam2.Value = Dados._id;
        cmnd_read2.Parameters.Add(idParam2);


        IDataReader reader2 = cmnd_read2.ExecuteReader();

        while (reader2.Read())
        {
            Debug.Log(Dados._id);
            int aux = 0;
            long aux2 = 0;
            // Set before the third query, which builds its filter from it; with no fighter row it
            // keeps its earlier value.
            Dados._perso1 = (int)reader2["Dragon_Cod"];

            nomePerso1.text = (string)reader2["EquipeLuta_nome"];

            // Stat columns must come back as boxed long, and level and resets as boxed int, or the
            // casts throw. N0 adds group separators, so 1500000 shows as "1,500,000" under an
            // English culture.
            aux2 = (long)reader2["EquipeLuta_hp"];
            string hpFormatado = string.Format("{0:N0}", aux2);
            HPPerso1.text = hpFormatado.ToString();

            aux2 = (long)reader2["EquipeLuta_ki"];
            string kiFormatado = string.Format("{0:N0}", aux2);
            KIPerso1.text = kiFormatado.ToString();

            aux2 = (long)reader2["EquipeLuta_ataque"];
            string ataqueFormatado = string.Format("{0:N0}", aux2);
            ataquePerso1.text = ataqueFormatado.ToString();

            aux2 = (long)reader2["EquipeLuta_defesa"];
            string defesaFormatado = string.Format("{0:N0}", aux2);
            defesaPerso1.text = defesaFormatado.ToString();

            aux2 = (long)reader2["EquipeLuta_poder_luta"];
            string poderLutaFormatado = string.Format("{0:N0}", aux2);
            poderLutaPerso1.text = poderLutaFormatado.ToString();

            aux = (int)reader2["EquipeLuta_resets"];
            resetsPerso1.text = aux.ToString();

            aux = (int)reader2["EquipeLuta_level"];
            string levelFormatado = string.Format("{0:N0}", aux);
            levelPerso1.text = levelFormatado.ToString();

            aux2 = (long)reader2["EquipeLuta_pontos"];
            string pontosFormatado = string.Format("{0:N0}", aux2);
            pontosTreinoPerso1.text = pontosFormatado.ToString();

            // Each double cast first unboxes the stored long or int, then converts it to decimal
            // for the static field.
            Dados_Personagem_01._persoPontos = (decimal)(long)reader2["EquipeLuta_pontos"];
            Dados_Personagem_01._resets = (int)reader2["EquipeLuta_resets"];
            Dados_Personagem_01._level = (decimal)(int)reader2["EquipeLuta_level"];
            Dados_Personagem_01._treinoOffLine = (int)reader2["EquipeLuta_FormaEspecial"];

            // Training dates are read only when EquipeLuta_FormaEspecial is positive. If a cast
            // fails, the error is logged and the earlier dates stay in place.
            if (Dados_Personagem_01._treinoOffLine > 0)
            {
                try
                {
                    Dados_Personagem_01._tempoTreinoInicial = (DateTime)reader2["EquipeLuta_DataTreinoInicio"];
                    Dados_Personagem_01._tempoTreinoFinal = (DateTime)reader2["EquipeLuta_DataTreinoFinal"];
                }
                catch
                {
                    Debug.Log("Erro ao pegar a data de treino!");
                }
                
            }

            Debug.Log(Dados_Personagem_01._level);


        }
        reader2.Close();
        reader2 = null;





        IDbCommand cmnd_read3 = dbconn.CreateCommand();

        // The fighter code is written into the SQL text as an integer. The join adds the rank name
        // from PersonagemRank.
        cmnd_read3.CommandText = "SELECT D.*,R.Rank_Nome FROM Dragon_List D \n"+
        "INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n WHERE Dragon_Cod ="+Dados._perso1;


        IDataReader reader3 = cmnd_read3.ExecuteReader();

        while (reader3.Read())
        {
            rankPerso1.text = (string)reader3["Rank_Nome"];

            // Dragon_Forma1, Dragon_Forma2 and Dragon_Forma4 of the catalogue row are copied into
            // the static fighter data.
            Dados_Personagem_01._trasformacaoNormal = (int)reader3["Dragon_Forma1"];
            Dados_Personagem_01._resetsTrasformacaoNormal = (int)reader3["Dragon_Forma2"];
            Dados_Personagem_01._medalha_prata = (int)reader3["Dragon_Forma4"];
        }
        reader3.Close();
        reader3 = null;
        
        
        
        
        
        // Closes the connection, so Perso cannot run again until ConectarAoServer opens a new one.
        SairDoServer();
    }

    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }
}
