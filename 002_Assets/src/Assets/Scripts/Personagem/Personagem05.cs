using UnityEngine;
using System;
using UnityEngine.UI;
using System.Data;
using Mono.Data.SqliteClient;
using System.IO;

public class Personagem05 : MonoBehaviour
{
    int _selectChar;
    private string _stringDeConexao = string.Empty;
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

    int QtPerso;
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

    int skill1, skill2, skill3, skill4;

    public Image skillImagem, skillImagem01, skillImagem02, skillImagem04;

    public Text nomeSkill1;
    public Text poderSkill1;

    public Text nomeSkill2;
    public Text poderSkill2;
    public Text descricaoSkill2;

    public Text nomeSkill4;
    public Text poderSkill4;
    public Text descricaoSkill4;

    public static Vector3 posicaoInicial;
    public GameObject ladoPersonagem;

    // Use this for initialization
    void Start()
    {

    }

    public int SelectChar
    {
        get { return _selectChar; }
        set { _selectChar = value; }
    }

    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        Perso();

    }
    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        string conn = _stringDeConexao;

        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open(); //Open connection to the database.
    }

    public void GenerateConnectionString(string DatabaseName)
    {
#if UNITY_EDITOR
        var dbPath                  = string.Format("Assets/StreamingAssets/{0}", DatabaseName);
#else
        // check if file exists in Application.persistentDataPath
        var filepath                = string.Format("{0}/{1}", Application.persistentDataPath, DatabaseName);

        if(!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            WWW loadDB              = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName); // this is the path to your StreamingAssets in android
            while(!loadDB.isDone) ;
            // then save to Application.persistentDataPath
            File.WriteAllBytes(filepath, loadDB.bytes);
        }
        var dbPath                  = filepath;
#endif
        _stringDeConexao = "URI=file:" + dbPath;

    }

    void AdicionarParametro(IDbCommand comando, string nome, object valor)
    {
        IDbDataParameter parametro = comando.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = valor;
        comando.Parameters.Add(parametro);
    }

    void Perso()
    {
        IDbCommand cmnd_read = dbconn.CreateCommand();

        //Adiciona a instrucao SQL ; query method.
        cmnd_read.CommandText = "SELECT * FROM Conta   WHERE Conta_Cod = @id";
        AdicionarParametro(cmnd_read, "@id", Dados._id);
        IDataReader reader = cmnd_read.ExecuteReader();

        //Le os registro retornados do select
        while (reader.Read())
        {
            Debug.Log(Dados._id);
            int valor = 0;
            long valor2 = 0;
            nomeEquipe.text = (string)reader["Conta_NomeEquipe"];
            valor = (int)reader["Conta_Cod"];

            mundoID.text = valor.ToString();
            valor = (int)reader["Conta_PontosConta"];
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

            try
            {
                dataTerminoVip.text = (string)reader["Conta_DataVipTermino"];
            }
            catch
            {
                dataTerminoVip.text = string.Empty;
            }

            valor2 = (int)reader["Conta_Zenis"];
            zenis.text = valor2.ToString();
            valor = (int)reader["Conta_ZSilver"];
            zSilver.text = valor.ToString();
            valor = (int)reader["Conta_ZGold"];
            zGold.text = valor.ToString();
        }

        //Fecha o objeto reader
        reader.Close();
        reader = null;

        //Cria um objeto de comando indicando a 
        //intencao de usar o metodo ExecuteReader do comando
        IDbCommand cmnd_read2 = dbconn.CreateCommand();
        //Adiciona a instrucao SQL ; query method.
        cmnd_read2.CommandText = "SELECT * FROM Personagem_equipeLuta5   WHERE Conta_Cod = @id";
        AdicionarParametro(cmnd_read2, "@id", Dados._id);
        IDataReader reader2 = cmnd_read2.ExecuteReader();
        string codLevelCorrigir = null;

        //Le os registro retornados do select
        while (reader2.Read())
        {
            Debug.Log(Dados._id);
            int valor = 0;
            long valor2 = 0;

            Dados._perso5 = (int)reader2["Dragon_Cod"];

            Dados_Personagem_05._Perso_Cod = (int)reader2["EquipeLuta_cod"];

            nomePerso1.text = (string)reader2["EquipeLuta_nome"];
            Dados_Personagem_05._Perso_Nome = (string)reader2["EquipeLuta_nome"];
            valor2 = (long)reader2["EquipeLuta_hp"];
            Dados_Personagem_05._persoHP = (decimal)(long)reader2["EquipeLuta_hp"];
            string formatted2 = String.Format("{0:N0}", valor2);
            HPPerso1.text = formatted2.ToString();

            valor2 = (long)reader2["EquipeLuta_ki"];
            Dados_Personagem_05._persoKI = (decimal)(long)reader2["EquipeLuta_ki"];
            formatted2 = String.Format("{0:N0}", valor2);
            KIPerso1.text = formatted2.ToString();

            valor2 = (long)reader2["EquipeLuta_ataque"];
            Dados_Personagem_05._persoAtaque = (decimal)(long)reader2["EquipeLuta_ataque"];
            formatted2 = String.Format("{0:N0}", valor2);
            ataquePerso1.text = formatted2.ToString();

            valor2 = (long)reader2["EquipeLuta_defesa"];
            Dados_Personagem_05._persoDefesa = (decimal)(long)reader2["EquipeLuta_defesa"];
            formatted2 = String.Format("{0:N0}", valor2);
            defesaPerso1.text = formatted2.ToString();

            valor2 = (long)reader2["EquipeLuta_poder_luta"];
            Dados_Personagem_05._persoPoderLuta = (decimal)(long)reader2["EquipeLuta_poder_luta"];
            formatted2 = String.Format("{0:N0}", valor2);
            poderLutaPerso1.text = formatted2.ToString();

            valor = (int)reader2["EquipeLuta_resets"];
            resetsPerso1.text = valor.ToString();

            try
            {
                valor = (int)reader2["EquipeLuta_level"];
                formatted2 = String.Format("{0:N0}", valor);
            }
            catch
            {
                codLevelCorrigir = Dados_Personagem_05._Perso_Cod.ToString();

                valor = 2000000000;
                formatted2 = String.Format("{0:N0}", valor);
            }
            levelPerso1.text = formatted2.ToString();

            valor2 = (long)reader2["EquipeLuta_pontos"];
            Dados_Personagem_05._persoPontos = (decimal)(long)reader2["EquipeLuta_pontos"];
            formatted2 = String.Format("{0:N0}", valor2);
            pontosTreinoPerso1.text = formatted2.ToString();

            valor = (int)reader2["EquipeLuta_vitoria_qtde"];
            vitoriaPerso1.text = valor.ToString();

            valor = (int)reader2["EquipeLuta_derrota_qtde"];
            derrotaPerso1.text = valor.ToString();

            valor = (int)reader2["EquipeLuta_medalha_ouro"];
            medalhaOuroPerso1.text = valor.ToString();
            valor = (int)reader2["EquipeLuta_medalha_prata"];
            medalhaPrataPerso1.text = valor.ToString();
            valor = (int)reader2["EquipeLuta_medalha_bronze"];
            medalhaBronzePerso1.text = valor.ToString();

            Dados_Personagem_05._SkillPontosAdicionais = (int)reader2["EquipeLuta_PontosAdicionais"];


            Debug.Log(Dados._perso5);
        }



        //Fecha o objeto reader
        reader2.Close();
        reader2 = null;

        if (codLevelCorrigir != null)
        {
            IDbCommand updateSQL = dbconn.CreateCommand();
            updateSQL.CommandText = "update Personagem_equipeluta5 set EquipeLuta_level = 2000000000 "
                + " where EquipeLuta_cod = @cod";
            AdicionarParametro(updateSQL, "@cod", codLevelCorrigir);
            updateSQL.ExecuteNonQuery();
        }

        //Cria um objeto de comando indicando a 
        //intencao de usar o metodo ExecuteReader do comando
        IDbCommand cmnd_read3 = dbconn.CreateCommand();
        //Adiciona a instrucao SQL ; query method.
        cmnd_read3.CommandText = @"SELECT D.Dragon_Cod,D.Dragon_nome,D.Rank_Cod,D.Dragon_Hab1,D.Dragon_Hab2,D.Dragon_Hab3,D.Dragon_Hab4,R.Rank_Nome FROM Dragon_List D 
INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod
 WHERE Dragon_Cod =@dragon";
        AdicionarParametro(cmnd_read3, "@dragon", Dados._perso5);
        IDataReader reader3 = cmnd_read3.ExecuteReader();

        while (reader3.Read())
        {

            rankPerso1.text = (string)reader3["Rank_Nome"];

            skill1 = (int)reader3["Dragon_Hab1"];
            skill2 = (int)reader3["Dragon_Hab2"];
            skill3 = (int)reader3["Dragon_Hab3"];
            skill4 = (int)reader3["Dragon_Hab4"];

        }

        reader3.Close();
        reader3 = null;
        //Cria um objeto de comando indicando a 
        //intencao de usar o metodo ExecuteReader do comando
        IDbCommand cmnd_read4 = dbconn.CreateCommand();
        //Adiciona a instrucao SQL ; query method.
        cmnd_read4.CommandText = @"SELECT * from Habilidades WHERE Hab_Cod =@hab";
        AdicionarParametro(cmnd_read4, "@hab", skill1);
        IDataReader reader4 = cmnd_read4.ExecuteReader();

        while (reader4.Read())
        {
            int valor = 0;

            valor = (int)reader4["Hab_Poder"];
            poderSkill1.text = valor.ToString() + "\n + " + ((Dados_Personagem_05._SkillPontosAdicionais) / 3).ToString();

        }

        //Fecha o objeto reader
        reader4.Close();
        reader4 = null;

        //Cria um objeto de comando indicando a 
        //intencao de usar o metodo ExecuteReader do comando
        IDbCommand cmnd_read5 = dbconn.CreateCommand();
        //Adiciona a instrucao SQL ; query method.
        cmnd_read5.CommandText = @"SELECT * from Habilidades WHERE Hab_Cod =@hab";
        AdicionarParametro(cmnd_read5, "@hab", skill2);
        IDataReader reader5 = cmnd_read5.ExecuteReader();

        while (reader5.Read())
        {

            nomeSkill2.text = (string)reader5["Hab_Nome"];

            int valor = 0;

            valor = (int)reader5["Hab_Poder"];
            poderSkill2.text = valor.ToString() + "\n + " + ((Dados_Personagem_05._SkillPontosAdicionais) / 2).ToString();

            if (valor < 30)
            {
                descricaoSkill2.text = (string)reader5["Hab_Descricao"];
                poderSkill2.text = "-";
            }
            else
            {
                descricaoSkill2.text = string.Empty;
            }

            valor = (int)reader5["Hab_ConsumoKi"];
            descricaoSkill2.text += " <b>Consumo Ki: </b>" + valor;

        }

        //Fecha o objeto reader
        reader5.Close();
        reader5 = null;
        //Cria um objeto de comando indicando a 
        //intencao de usar o metodo ExecuteReader do comando
        IDbCommand cmnd_read6 = dbconn.CreateCommand();
        //Adiciona a instrucao SQL ; query method.
        cmnd_read6.CommandText = @"SELECT * from Habilidades WHERE Hab_Cod =@hab";
        AdicionarParametro(cmnd_read6, "@hab", skill4);
        IDataReader reader6 = cmnd_read6.ExecuteReader();

        while (reader6.Read())
        {

            nomeSkill4.text = (string)reader6["Hab_Nome"];

            int valor = 0;

            valor = (int)reader6["Hab_Poder"];
            poderSkill4.text = valor.ToString() + "\n + " + ((Dados_Personagem_05._SkillPontosAdicionais)).ToString();

            if (valor < 30)
            {
                descricaoSkill4.text = (string)reader6["Hab_Descricao"];
                poderSkill4.text = "-";
            }
            else
            {
                descricaoSkill4.text = string.Empty;
            }

            valor = (int)reader6["Hab_ConsumoKi"];
            descricaoSkill4.text += " <b>Consumo Ki: </b>" + valor;

        }

        //Fecha o objeto reader
        reader6.Close();
        reader6 = null;
        posicaoInicial = ladoPersonagem.transform.position;

        string id = string.Empty;

        if (Dados._perso5 < 10)
        {
            id = "000" + Dados._perso5.ToString();
        }
        else if (Dados._perso5 >= 10 && Dados._perso5 < 100)
        {
            id = "00" + Dados._perso5.ToString();
        }
        else if (Dados._perso5 >= 100 && Dados._perso5 < 1000)
        {
            id = "0" + Dados._perso5.ToString();
        }
        else
        {
            id = Dados._perso5.ToString();
        }

        GameObject guerreiro = Instantiate(Resources.Load("Batalha/Guerreiros/" + id), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        guerreiro.transform.SetParent(GameObject.Find("Personagem").transform);
        guerreiro.transform.localScale = new Vector3(1, 1, 1);
        guerreiro.transform.position = posicaoInicial;

        SairDoServer();
    }

    void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();//Fecha a conexao com o servidor
        Debug.Log("ConexãoFechada");
    }
}
