/*
 * Runs the login screen against the local SQLite file. Awake copies the database if needed and
 * checks the version: it reverses eita and compares it with the description of ConversaGlobal row
 * 4. Only a match shows the logar panel. Each frame, Update sets _usuario and _senha to fixed
 * values, and it clears them when the ban flag in Promo or PlayerPrefs is above 1. User() uses
 * those fields. It checks a status row, validates the account with UsuarioCadastrado, fills the
 * static Dados fields and loads Tela_Principal asynchronously.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using System.Collections.Generic;

public class Login_Menu : MonoBehaviour {
    public InputField login;
    public InputField senha;
    public Button click;
    public GameObject logar;

    private string _stringDeConexao = string.Empty;
    private string _linhaDeConexao;
    private string loadDb = "jar:file://Assets/dbworldNovo.db";
    private string tabelaUsuario = "Conta_Usuario";
    private string tabelaSenha = "Conta_Senha";
    private string NomeTabelaCliente = "Conta";

    /// <summary>
    /// Read from the validaBanimento input while banned. Update compares it with four fixed values.
    /// </summary>
    public static string emailBan = string.Empty;

    string _usuario = string.Empty;
    string _senha = string.Empty;

    private IDbConnection dbconn;
    private IDbCommand _comando;
    public static bool battleTeste = false;

    public GameObject Msg;
    public GameObject LoadingPainel;

    string olhaLa = string.Empty;
    /// <summary>
    /// Expected version text stored reversed. ConectarAoServer reverses it before comparing.
    /// </summary>
    public string eita = string.Empty;


    string nomeFase;
    private AsyncOperation asyncOP;
    string validacaoNome = string.Empty;
    public static int contadorAutomatico = 0;


    public static int validaPontos;
    public static int validaZgolds;
    public static string validaNome;
    public static bool LiberaAutomatico = false;

    public static int _versao;

    void Awake()
    {
        emailBan = string.Empty;
        battleTeste = false;
      
        Msg.SetActive(true);
        Msg.GetComponent<Text>().text = "Conectando ao Servidor...";
        LoadingPainel.SetActive(false);
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
    }
        
        
       
    /// <summary>
    /// Loads nomeFase with activation held back and shows the LOADING child for at least one
    /// second. Unity stops reporting progress at 0.9 until activation is allowed, so the loop waits
    /// for 0.89 and then lets the scene switch.
    /// </summary>
    IEnumerator StartLevel()
    {
        Debug.Log("Entrou");
        AsyncOperation asyncOP = new AsyncOperation();

        asyncOP = SceneManager.LoadSceneAsync(nomeFase, LoadSceneMode.Single);
        asyncOP.allowSceneActivation = false;
        GameObject.Find("LOADING").transform.GetChild(0).gameObject.SetActive(true);

        yield return new WaitForSeconds(1f);

        while (asyncOP.progress < 0.89f)
        {
           
            yield return new WaitForEndOfFrame();
        }
        asyncOP.allowSceneActivation = true;

    }


    /// <summary>
    /// Reads ConversaGlobal row 3 into olhaLa on its own short-lived connection. The value is only
    /// logged, and the field is overwritten by whichever read runs later.
    /// </summary>
    void Start()
    {
        
        Selecao.relogio = 0;
        string conn = "URI=file:Assets/dbworldNovo.db";
        GenerateConnectionString("dbworldNovo.db");

        IDbConnection dbconn = new SqliteConnection(_stringDeConexao);
        dbconn.Open();

        Debug.Log("Id do Personagem: " + olhaLa);

        IDbCommand dbcmd = dbconn.CreateCommand();

        string sqlQuery = "SELECT * FROM ConversaGlobal WHERE Glob_Cod = 3";
        dbcmd.CommandText = sqlQuery;

        IDataReader reader = dbcmd.ExecuteReader();

        while (reader.Read())
        {

            olhaLa = (string)reader["Glob_Descricao"];

            Debug.Log("Id do Personagem: " + olhaLa);


        }

        reader.Close();
        reader = null;
        dbcmd.Dispose();
        dbcmd = null;

        dbconn.Close();
        dbconn = null;
    }


    /// <summary>
    /// On first run, or when the copy is empty, copies the database bundled in the package to
    /// persistentDataPath, spinning until the load is done. It then sets the connection string to
    /// that file.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        //escreve o arquivo dbworldNovo na memória do celular
        string filepath = Application.persistentDataPath + "/" + DatabaseName;
        if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
        {
            WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);

            while (!loadDb.isDone)
            {

            }



            System.IO.File.WriteAllBytes(filepath, loadDb.bytes);
        }

        string databaseUri = filepath;
        _stringDeConexao = "URI=file:" + databaseUri;
    }

    /// <summary>
    /// Unity network callback. It only logs the error.
    /// </summary>
    void OnFailedToConnect(NetworkConnectionError error)
    {
        Debug.Log("Could not connect to server: " + error);
    }
    void ConectarAoServer()
    {
        try
        {
            string conn = _stringDeConexao;
             dbconn = new SqliteConnection(conn);
            dbconn.Open();

            Msg.SetActive(true);
            Msg.GetComponentInChildren<Text>().text = "Conectado";

            _comando = dbconn.CreateCommand();

            _comando.CommandText = "SELECT * FROM ConversaGlobal   WHERE Glob_Cod = 4";

            IDataReader reader = _comando.ExecuteReader();

            while (reader.Read())
            {
                
                olhaLa = (string)reader["Glob_Descricao"];
            }
            reader.Close();

            reader = null;

            // Example: if eita is "abc", the comparison uses "cba".
            char[] charArray = eita.ToCharArray();
            Array.Reverse(charArray);

            string reversedString = new string(charArray);



            if (reversedString == olhaLa)
            {
                logar.SetActive(true);
                Msg.SetActive(false);

            }
            else
            {
                Debug.Log("FALHA VERSÃO!");
                logar.SetActive(false);
                Debug.Log("FALHA VERSÃO!");
                Msg.SetActive(true);
                Debug.Log("FALHA VERSÃO!");
                Msg.GetComponent<Text>().text = "Versão do Jogo Antiga... \n Baixar a Versão Atualizada!";
                Debug.Log("FALHA VERSÃO!");
            }

        }
        catch (Exception erro)
        {
            // Any error opening or reading the database shows the exception text in the message
            // object.
            Msg.GetComponentInChildren<Text>().text = "ERRO: " + erro;
        }
    }

    /// <summary>
    /// Looks up an account with Conta_Cod above 4000 whose user and password match the bound
    /// parameters. On the first row it fills the static Dados and validation fields and returns
    /// true. When no row matches, it returns false.
    /// </summary>
    bool UsuarioCadastrado(string usuario, string senha)
    {
        dbconn = new SqliteConnection(_stringDeConexao);
        dbconn.Open();
        string idConsulta = string.Empty;

        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = "SELECT * FROM " + NomeTabelaCliente + " WHERE Conta_Cod > 4000 and " + tabelaUsuario + " = @usuario" + " AND " + tabelaSenha + " = @senha";
        dbcmd.Parameters.Add(new SqliteParameter("@usuario", usuario));
        dbcmd.Parameters.Add(new SqliteParameter("@senha", senha));

        IDataReader reader = dbcmd.ExecuteReader();

        while (reader.Read())
        {
            Dados._id = (int)reader["Conta_Cod"];
            Dados._pontosConta = (int)reader["Conta_PontosConta"];
            Dados._nomeEquipe = (string)reader["Conta_NomeEquipe"];
            try
            {
                // A null VIP end date cannot be cast to string, so the catch stores an empty
                // string instead.
                Dados._DataTerminoVip = (string)reader["Conta_DataVipTermino"];

            }
            catch
            {
                Dados._DataTerminoVip = string.Empty;
            }
            Dados._ZSilver = (int)reader["Conta_ZSilver"];
            validaPontos = (int)reader["Conta_PontosConta"];


            // Points from 20001 to 450000 clear the ban flag and save it to PlayerPrefs.
            if (validaPontos > 20000 && validaPontos <= 450000)
            {
                Promo.banir = 0;
                PlayerPrefs.SetInt("banir", Promo.banir);
            }
            Debug.Log("Meus Pontos: " + validaPontos);

            Dados._ZGold = (int)reader["Conta_ZGold"];
            validaNome = (string)reader["Conta_NomeEquipe"];
            validaZgolds = (int)reader["Conta_ZGold"];
           
            validacaoNome = (string)reader["Conta_Sexo"];
            validaNome = (string)reader["Conta_NomeEquipe"];

            return true;
        }
        reader.Close();
        reader = null;
        return false;
    }

    /// <summary>
    /// Runs every frame, so any value written to _usuario or _senha elsewhere is replaced again on
    /// the next frame.
    /// </summary>
    void Update()
    {
        
        _usuario = "aqui";
        _senha = "SENHA_PLACEHOLDER";
        _versao = 121;


        // While banned, clearing the credentials makes User() take its empty-fields branch.
        if (Promo.banir > 1 || PlayerPrefs.GetInt("banir") > 1)
        {
                _usuario = string.Empty;
                _senha = string.Empty;
                try
                {
                    emailBan = GameObject.Find("validaBanimento").GetComponent<InputField>().text;
                }
                catch
                {
                    emailBan = string.Empty;
                }
        }
        

        // A match clears the ban, restores the fixed credentials and rewrites item 0 of account
        // 4400. This repeats every frame while emailBan still matches.
        if (emailBan == "jogador.um@mail.example" || emailBan == "jogador.dois@mail.example" || emailBan == "CODIGO_PLACEHOLDER_1" || emailBan == "CODIGO_PLACEHOLDER_2")
        {
            Promo.banir = 0;

            PlayerPrefs.SetInt("banir", Promo.banir);


            _usuario = "aqui";
            _senha = "SENHA_PLACEHOLDER";

            int codEquipe = 4400;
            int buscaDBBall = 1;

            IDbCommand dbcmd = dbconn.CreateCommand();
            dbcmd.CommandText = "SELECT * FROM Meus_Itens WHERE Itens_Cod = 0 AND Conta_Cod = " + codEquipe;


            IDataReader reader = dbcmd.ExecuteReader();
            int contaOrb = 0;
            while (reader.Read())
            {

                contaOrb = (int)reader["ItensMeu_Qtde"];
                Debug.Log("QTDE ITEM: " + contaOrb);

            }
            reader.Close();
            dbcmd.Dispose();

            // Example: a stored 700000 is rewritten as 1, while a stored 20 is written back as 20.
            if (contaOrb >= 650000)
            {
                contaOrb = 1;
            }

            IDbCommand dbcmdp = dbconn.CreateCommand();
            dbcmdp.CommandText = "update Meus_Itens set ItensMeu_Qtde = 0" + " +" + contaOrb + " where Conta_Cod = '" + 4400 + "' AND Itens_Cod = '" + 0 + "'";

            dbcmdp.ExecuteNonQuery();

            dbcmdp.Dispose();
        }


    }
    /// <summary>
    /// Saves the ban input into emailBan before hiding Cadastro child 1, so Update can check it on
    /// the next frame.
    /// </summary>
    public void Close()
    {
             emailBan = GameObject.Find("validaBanimento").GetComponent<InputField>().text;
            GameObject.Find("Cadastro").transform.GetChild(1).gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens a new connection into dbconn, which UsuarioCadastrado replaces again before
    /// SairDoServer closes it.
    /// </summary>
    public void User()
    {
        dbconn = new SqliteConnection(_stringDeConexao);
        dbconn.Open();


        if (_usuario == string.Empty || _senha == string.Empty)
        {
            Debug.Log("Preencha todos os campos");
            Msg.GetComponentInChildren<Text>().text = "Preencha todos os campos";


            if(Promo.banir> 1 || PlayerPrefs.GetInt("banir") > 1)
            {
                GameObject.Find("Cadastro").transform.GetChild(1).gameObject.SetActive(true);

                Debug.Log("VOCÊ FOI BANIDO!");
            }
        }

        else
        {
                    IDbCommand dbcmdss = dbconn.CreateCommand();

                    // Reads the status of account 4444, or of 4445 while banned. "Encerrado" in
                    // Conta_Sexo blocks login and opens the Cadastro form.
                    dbcmdss.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = 4444";
                    if (Promo.banir > 1 || PlayerPrefs.GetInt("banir") > 1)
                    {
                        dbcmdss.CommandText = "SELECT * FROM Conta WHERE Conta_Cod = 4445";
                    }

                    IDataReader readers = dbcmdss.ExecuteReader();

                    while (readers.Read())
                    {

                                
                         validacaoNome = (string)readers["Conta_Sexo"];
            

                    }
                        
                    readers.Close();

                    readers = null;

                    Debug.Log("Conta Resultado: "+validacaoNome);
             //Verifica se o login est bloqueado
                    if (validacaoNome == "Encerrado")
                    {
                        Debug.Log("PASSOU AQUI");
                        GameObject.Find("Cadastro").transform.GetChild(0).gameObject.SetActive(true);

                        GameObject.Find("btNomedaEquipe").GetComponent<InputField>().text = GooglePlayGame.nomeConta;
                    }
                    else
                    {
                        GameObject.Find("Cadastro").transform.GetChild(0).gameObject.SetActive(false);

                        GameObject.Find("GameController").transform.GetChild(10).gameObject.SetActive(false);

                        // The upper bound of Random.Range for ints is exclusive, so one of
                        // GameController children 0 to 9 is shown after child 10 is hidden.
                        int aleatorio = UnityEngine.Random.Range(0, 10);
          
                        GameObject.Find("GameController").transform.GetChild(aleatorio).gameObject.SetActive(true);
                    
                        if (UsuarioCadastrado(_usuario, _senha) == true)
                        {
                            string imprime = PlayerPrefs.GetString("conectado");
                            LoadingPainel.SetActive(true);

                            Debug.Log("TESTE@@@");
                            Msg.SetActive(true);
                            Dados.contaBattle = 0;
                            Msg.GetComponent<Text>().text = "Conectando...";
                            SairDoServer();


                            if (Social.localUser.authenticated)
                            {
                                // Reports full progress on an achievement only when a platform
                                // user is signed in.
                                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool sucesso) => {
                                });
                            }

                            // Resets the battle result type and sets the target scene name both in
                            // Selecao and locally before the loading coroutine starts.
                            Escolha_Luta_Torneio.tipoResultadoBattle = 0;
                            Selecao.linkMapa = "Tela_Principal";
                            nomeFase = "Tela_Principal";

                            StartCoroutine(StartLevel());
                        }
                        else
                        {


                            Msg.SetActive(true);
                            Debug.Log("Usuario Não Encontrado");
                            Msg.GetComponent<Text>().text = "Usuario Não Encontrado";
                        }
                    }

                }

            SairDoServer();
        }
        void SairDoServer()
        {

        dbconn.Dispose();
        dbconn.Close();


            Debug.Log("ConexãoFechado");
        }
   
    }
