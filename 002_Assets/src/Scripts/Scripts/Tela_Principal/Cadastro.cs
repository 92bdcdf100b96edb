/*
 * Registers a new team in a local SQLite file. The selecionar handlers set the static qualPerso (0
 * to 3) and the preview art. finaliza, called directly or two seconds after Esperar, checks that a
 * team name and a race are present. It then rewrites the Conta row with that race's Tipo_Cod and,
 * except for the alien choice, the six Personagem_equipeluta tables, inserts a welcome message,
 * reloads the account into Dados and loads Tela_Principal in the background. Every database step
 * opens its own connection into the shared dbconn field, and GetNetworkTime separately reads the
 * time from an NTP server.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.SqliteClient;
using System.Data;
using System.Net; 
using System.Net.Sockets;
using System;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Cadastro : MonoBehaviour {
	//Variaveis Banco
	private string _linhaDeConexao;
	/// <summary>
	/// Connection shared by all methods. ConectarAoServer replaces it with a newly opened one and
	/// SairDoServer closes whatever it holds at that moment, so a close applies only to the most
	/// recent open.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;
    private string _stringDeConexao = string.Empty;

	//Variaveis Objetos UI

	public InputField Equipe;
	public GameObject Msg;
	public GameObject Perso;
	public GameObject Concluir;
	public Text mensagem;
	/// <summary>
	/// Team name, copied from the Equipe field every frame and again in finaliza. The Conta updates
	/// and the welcome message text read it, and being static it outlives this component.
	/// </summary>
	public static string _nomeEquipe = string.Empty;
	public static int codigoConta;
	public static int contador;
	/// <summary>
	/// Chosen race: -1 means none, and selecionarHumano, Namek, Saiyajin and Alien set 0, 1, 2 and
	/// 3. Being static, a choice persists through a reload of this scene, and finaliza refuses to
	/// save while it is negative.
	/// </summary>
	public static int qualPerso = -1;
	public Sprite imagem1;
	public Image Perso1;
	public Text descricaoPerso;
    
	public static string nomePerso = string.Empty;
	/// <summary>
	/// Save outcome flag. Each Gravar method clears it when it throws, and GravarMensagem sets it
	/// from its own result. Because finaliza runs GravarMensagem after the team save, a failed team
	/// save followed by a successful message insert leaves it true.
	/// </summary>
	public static bool atualizado;
	public static int atk;
	public static int def;
	public static int hp;
	public static int ki;
	public static int poderLuta;
	public GameObject somFinal;
	private string guarda; //Variavel auxiliar

	private string nomeFase;
	private AsyncOperation asyncOP;
	/// <summary>
	/// Loads the scene named in nomeFase in the background with activation held off, shows the
	/// first child of the LOADING object, waits at least one second, then allows activation once
	/// loading is nearly done. nomeFase must be set before the coroutine starts.
	/// </summary>
	IEnumerator StartLevel()
	{
		Debug.Log ("Entrou");
		AsyncOperation asyncOP = new AsyncOperation();
		asyncOP = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync (nomeFase);
		asyncOP.allowSceneActivation = false;

		GameObject.Find("LOADING").transform.GetChild(0).gameObject.SetActive(true);

		yield return new WaitForSeconds(1);
		// While activation is disallowed Unity holds progress at 0.9, so the loop waits for 0.89
		// instead of 1.0, which would never be reached.
		while(asyncOP.progress< 0.89f)
		{

			yield return new WaitForEndOfFrame();
		}
		asyncOP.allowSceneActivation = true;
	}

	// Update is called once per frame
	void Update () {
		// Keeps the static team name in step with the text field on every frame.
		_nomeEquipe = Equipe.text;
	}

	/// <summary>
	/// Abre a conexão com o banco de dados local
	/// </summary>
	private void ConectarAoServer()
	{
		// Makes sure the database file exists in persistent storage, then opens a new connection
		// and leaves it in dbconn for the caller.
		GenerateConnectionString("dbworldNovo.db");
		string stringDeConexao = _stringDeConexao;
		
		dbconn = (IDbConnection) new SqliteConnection(stringDeConexao);
		dbconn.Open();
	}

    /// <summary>
    /// Gera o arquivo da  string de conexão no dispositivo no caminho necessário
    /// </summary>
    /// <param name="DatabaseName"></param>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;
        // A missing or zero-byte file is replaced by the copy bundled in the Android package, read
        // through a jar:file URL. The empty loop blocks the calling thread until the read
        // completes, so the file is written before the connection string is set.
        if (!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
        {
            var loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!loadDb.isDone) { }
            System.IO.File.WriteAllBytes(filepath, loadDb.bytes);
        }
        var dbPath = filepath;
        _stringDeConexao = "URI=file:" + dbPath;
    }

	/// <summary>
	/// Cadastra o jogador quando ele termina de apertar para personalizar com o nome da equipe definido
	/// </summary>
	public void finaliza()
	{
		// Registration entry point, run from the finish button or by Esperar. With valid input it
		// saves the chosen race's team, adds the welcome message, refreshes Dados from the saved
		// row and then starts the scene load. The four branches differ only in which Gravar method
		// runs.
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();
		_nomeEquipe = Equipe.text;
		// Both a non-empty team name and a selected race are required. Otherwise only the prompt
		// text is shown and nothing is written.
		if(_nomeEquipe!=string.Empty && qualPerso>=0)
		{
			mensagem.text = string.Empty;
			mensagem.text = "Por Favor Aguarde!";

			if(qualPerso == 0)
			{
				GravarHumano();
				GravarMensagem();
				carregarDados();

				SairDoServer();
				nomeFase = "Tela_Principal";

				StartCoroutine(StartLevel());
			}
			else if(qualPerso == 1)
			{
				GravarNamek();
				GravarMensagem();
				carregarDados();

				SairDoServer();
				nomeFase = "Tela_Principal";

				StartCoroutine(StartLevel());
			}
			else if(qualPerso == 2)
			{
				GravarSaiyan();
				GravarMensagem();
				carregarDados();

				SairDoServer();
				nomeFase = "Tela_Principal";

				StartCoroutine(StartLevel());
			}			
			else	
			{
				// Any value other than 0, 1 or 2 lands here; selecionarAlien sets 3.
				GravarAlien();
				GravarMensagem();
				carregarDados();

				SairDoServer();
				nomeFase = "Tela_Principal";

				StartCoroutine(StartLevel());
			}
		}
		else
		{
			mensagem.text = "Preencha todos os Campos";
		}
		// Runs on both paths, so the connection opened at the top is also closed when the input is
		// rejected.
		SairDoServer();
	}
    /// <summary>
    /// Carrega os dados de um cadastro ja existente 
    /// Usar isto quando tentar fazer o login pra ver se o jogador esta cadastrado
    /// </summary>
    public void carregarDados()
    {
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();

        IDbCommand dbcmd = dbconn.CreateCommand();
		// Reads the fixed account code 4444, the same row the Gravar methods update, and copies
		// its fields into the static Dados values and Login_Menu.validaNome.
		dbcmd.CommandText = "SELECT * FROM Conta WHERE Conta_Cod =" + 4444  + " ";
        
        IDataReader reader = dbcmd.ExecuteReader();

		// If no row matches, Dados keeps its earlier values, and if several match, the last row
		// read wins. The direct int and string casts throw if the reader returns another type or
		// DBNull.
		while(reader.Read())
		{
			Dados._id = (int)reader["Conta_Cod"];
			Dados._pontosConta = (int)reader["Conta_PontosConta"];
			Dados._nomeEquipe = (string)reader["Conta_NomeEquipe"];	
            Login_Menu.validaNome = (string)reader["Conta_NomeEquipe"];
			// The VIP end date may be missing, so a failed cast, for example on a NULL column,
			// falls back to an empty string instead of aborting the read.
			try { Dados._DataTerminoVip = (string)reader["Conta_DataVipTermino"];}
			catch {Dados._DataTerminoVip = string.Empty;}
			Dados._zenis = (int)reader["Conta_Zenis"];
			Dados._ZSilver = (int)reader["Conta_ZSilver"];
			Dados._ZGold = (int)reader["Conta_ZGold"];
		}
        reader.Close();
        reader = null;
		SairDoServer();
    }

	/// <summary>
	/// Abre a escolha de personagens para o jogador a qualquer hora da tela de personalizar personagem
	/// pode ser usado para voltar na hora de escolher personagem
	/// </summary>
	public void voltar()
	{
		Msg.SetActive(true);
	}

	/// <summary>
	/// Seleciona o humano na hora de escolher o personagem inicial
	/// o personagem endencionado sempre fica discelecionado pode escolher outro personagem
	/// a qualquer hora
	/// </summary>
	public void selecionarHumano()
	{	
		// Each selecionar handler loads its preview sprite from Resources, stores the race code in
		// qualPerso and replaces the description. If the path is not found, Resources.Load returns
		// null and the preview is cleared. The last pick wins.
		imagem1 = Resources.Load<Sprite>("Mapa/human_Escolha");
		qualPerso = 0;
		Perso1.sprite = imagem1;
		descricaoPerso.text = "Os Humanos, às vezes referidos apenas como Terráqueos, são os principais habitantes do planeta Terra em Dragon Ball.\n";
	}
	/// <summary>
	/// Seleciona o namek na hora de escolher o personagem inicial
	/// </summary>
	public void selecionarNamek()
	{
		imagem1 = Resources.Load<Sprite>("Mapa/piccolo_Escolha");
		qualPerso = 1;
		Perso1.sprite = imagem1;
		descricaoPerso.text = "Namekuseijins são os nativos do planeta Namek (Namekusei). São dotados de uma inteligência incrível graças a suas antenas e os da raça guerreira.";
	}

	/// <summary>
	/// Seleciona o saiyajin na hora de escolher o personagem inicial
	/// </summary>
	public void selecionarSaiyajin()
	{
		imagem1 = Resources.Load<Sprite>("Mapa/saiyan_Escolha");
		qualPerso = 2;
		Perso1.sprite = imagem1;
		descricaoPerso.text = "OS Saiyajins são uma raça naturalmente agressiva que foram quase todos mortos por Freeza antes do começo da série Dragon Ball.";
	}
	
	/// <summary>
	/// Seleciona o alien na hora de escolher o personagem inicial
	/// </summary>
	public void selecionarAlien()
	{
		imagem1 = Resources.Load<Sprite>("Mapa/alien_Escolha");
		qualPerso = 3;
		Perso1.sprite = imagem1;
		descricaoPerso.text = "O Exército de Freeza, é uma organização liderada por Freeza. O exército emprega e escraviza raças poderosas, como os Saiyajins, para procurar planetas bons para que eles possam vender por um preço alto. ";
	}

	/// <summary>
	/// Grava o time humano que a pessoa escolheu
	/// </summary>
	public void GravarHumano()
	{
		// Writes the human starting team. It first updates the Conta row with Tipo_Cod 0, the team
		// name, Dados._email and Dados._nomeID, then updates one row in each of the six
		// Personagem_equipeluta tables with a fixed character name and Dragon_Cod. Every statement
		// targets account code 4444.
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();
        try
        {
			string _email = Dados._email;
			Debug.Log("DATA: " + contador);
			IDbCommand dbcmd = dbconn.CreateCommand();
			dbcmd.CommandText = "update Conta set Conta_Email = @email , Tipo_Cod = " + 0 + ", Conta_NomeEquipe = @nomeEquipe, Conta_Nome = @nome where Conta_Cod = '"+4444+"'";
			// Null values are bound as empty strings, so these three columns never receive NULL
			// from this update.
			dbcmd.Parameters.Add(new SqliteParameter("@email", _email ?? string.Empty));
			dbcmd.Parameters.Add(new SqliteParameter("@nomeEquipe", _nomeEquipe ?? string.Empty));
			dbcmd.Parameters.Add(new SqliteParameter("@nome", Dados._nomeID ?? string.Empty));
            Login_Menu.validaNome = _nomeEquipe;
			dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
			Debug.Log("Conta Atualizada!");

			//PLAYER 1
			string _nomePerso = "Kid Human";
            // The slot tables are updated, not inserted into, so a row with this Conta_Cod must
            // already exist in each. Otherwise the statement changes nothing and raises no error.
            IDbCommand dbcmd1p = dbconn.CreateCommand();
            dbcmd1p.CommandText = "update Personagem_equipeluta1 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 355 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd1p.ExecuteNonQuery();
            dbcmd1p.Dispose();

			//PLAYER 2
			_nomePerso = "Kid Human";
			IDbCommand dbcmd2p = dbconn.CreateCommand();
			dbcmd2p.CommandText = "update Personagem_equipeluta2 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 358 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd2p.ExecuteNonQuery();
            dbcmd2p.Dispose();

			//PLAYER 3
			_nomePerso = "Kid Goku";
			IDbCommand dbcmd3p = dbconn.CreateCommand();
			dbcmd3p.CommandText = "update Personagem_equipeluta3 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 46 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd3p.ExecuteNonQuery();
            dbcmd3p.Dispose();

			//PLAYER 4
			_nomePerso = "Teen Chichi";
			IDbCommand dbcmd4p = dbconn.CreateCommand();
			dbcmd4p.CommandText = "update Personagem_equipeluta4 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 390 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd4p.ExecuteNonQuery();
            dbcmd4p.Dispose();

			//PLAYER 5
			_nomePerso = "Pterodactyl";
			IDbCommand dbcmd5p = dbconn.CreateCommand();
			dbcmd5p.CommandText = "update Personagem_equipeluta5 set EquipeLuta_nome ='"+_nomePerso+"' ," +
                "Dragon_Cod = 411 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd5p.ExecuteNonQuery();
            dbcmd5p.Dispose();

			//PLAYER 6
			_nomePerso = "Pterodactyl";
			IDbCommand dbcmd6p = dbconn.CreateCommand();
			dbcmd6p.CommandText = "update Personagem_equipeluta6 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 411 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd6p.ExecuteNonQuery();
            dbcmd6p.Dispose();
		}
		catch(Exception err)
		{
			// There is no transaction. Statements that ran before the exception stay written,
			// later slots are skipped, and the error only goes to the log, so finaliza still goes
			// on to the message and the scene load.
			atualizado=false;
			Debug.Log(err);
		}
	}
	
	/// <summary>
	/// Grava o time namek que a pessoa escolheu
	/// </summary>
	public void GravarNamek()
	{
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();
        try
        {
			string _email = Dados._email;
			Debug.Log("DATA: " + contador);
			IDbCommand dbcmd = dbconn.CreateCommand();
			dbcmd.CommandText = "update Conta set Conta_Email = @email , Tipo_Cod = " + 1 + ", Conta_NomeEquipe = @nomeEquipe, Conta_Nome = @nome where Conta_Cod = '"+4444+"'";
			dbcmd.Parameters.Add(new SqliteParameter("@email", _email ?? string.Empty));
			dbcmd.Parameters.Add(new SqliteParameter("@nomeEquipe", _nomeEquipe ?? string.Empty));
			dbcmd.Parameters.Add(new SqliteParameter("@nome", Dados._nomeID ?? string.Empty));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
            // Unlike the human and saiyan versions, validaNome is set only after the Conta update
            // succeeds, so a failed update leaves it unchanged here.
            Login_Menu.validaNome = _nomeEquipe;

			//PLAYER 1
			string _nomePerso = "Kid Namek";
            IDbCommand dbcmd1p = dbconn.CreateCommand();
            dbcmd1p.CommandText = "update Personagem_equipeluta1 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 361 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd1p.ExecuteNonQuery();
            dbcmd1p.Dispose();
			
			//PLAYER 2
			_nomePerso = "Kid Namek";
			IDbCommand dbcmd2p = dbconn.CreateCommand();
			dbcmd2p.CommandText = "update Personagem_equipeluta2 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 364 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd2p.ExecuteNonQuery();
            dbcmd2p.Dispose();
			
			//PLAYER 3
			_nomePerso = "Kid Dende";
			IDbCommand dbcmd3p = dbconn.CreateCommand();
			dbcmd3p.CommandText = "update Personagem_equipeluta3 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 342 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd3p.ExecuteNonQuery();
            dbcmd3p.Dispose();
			
			//PLAYER 4
			_nomePerso = "Bear Thief";
			IDbCommand dbcmd4p = dbconn.CreateCommand();
			dbcmd4p.CommandText = "update Personagem_equipeluta4 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 410 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd4p.ExecuteNonQuery();
            dbcmd4p.Dispose();
			
			//PLAYER 5
			_nomePerso = "Pterodactyl";
			IDbCommand dbcmd5p = dbconn.CreateCommand();
			dbcmd5p.CommandText = "update Personagem_equipeluta5 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 412 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd5p.ExecuteNonQuery();
            dbcmd5p.Dispose();
			
			//PLAYER 6
			_nomePerso = "Pterodactyl";
			IDbCommand dbcmd6p = dbconn.CreateCommand();
			dbcmd6p.CommandText = "update Personagem_equipeluta6 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 412 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd6p.ExecuteNonQuery();
            dbcmd6p.Dispose();
		}
		catch(Exception err)
		{
			atualizado=false;
			Debug.Log(err);
		}
	}
	
	/// <summary>
	/// Grava o time saiyan em banco de dados que a pessoa escolheu
	/// </summary>
	public void GravarSaiyan()
	{
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();
        try
        {
			string _email = Dados._email;
			Debug.Log("DATA: " + contador);
			IDbCommand dbcmd = dbconn.CreateCommand();
			dbcmd.CommandText = "update Conta set Conta_Email = @email , Tipo_Cod = " + 2 + ", Conta_NomeEquipe = @nomeEquipe, Conta_Nome = @nome where Conta_Cod = '"+4444+"'";
			dbcmd.Parameters.Add(new SqliteParameter("@email", _email ?? string.Empty));
			dbcmd.Parameters.Add(new SqliteParameter("@nomeEquipe", _nomeEquipe ?? string.Empty));
			dbcmd.Parameters.Add(new SqliteParameter("@nome", Dados._nomeID ?? string.Empty));
            Login_Menu.validaNome = _nomeEquipe;
			dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
			Debug.Log("Conta Atualizada!");
			
			//PLAYER 1
			string _nomePerso = "Kid Saiyan";
            IDbCommand dbcmd1p = dbconn.CreateCommand();
            dbcmd1p.CommandText = "update Personagem_equipeluta1 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 367 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd1p.ExecuteNonQuery();
            dbcmd1p.Dispose();
			
			//PLAYER 2
			_nomePerso = "Kid Saiyan";
			IDbCommand dbcmd2p = dbconn.CreateCommand();
			dbcmd2p.CommandText = "update Personagem_equipeluta2 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 370 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd2p.ExecuteNonQuery();
            dbcmd2p.Dispose();
			
			//PLAYER 3
			_nomePerso = "Kid Kakarot";
			IDbCommand dbcmd3p = dbconn.CreateCommand();
			dbcmd3p.CommandText = "update Personagem_equipeluta3 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 269 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd3p.ExecuteNonQuery();
            dbcmd3p.Dispose();
			
			//PLAYER 4
			_nomePerso = "Pual";
			IDbCommand dbcmd4p = dbconn.CreateCommand();
			dbcmd4p.CommandText = "update Personagem_equipeluta4 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 417 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd4p.ExecuteNonQuery();
            dbcmd4p.Dispose();
			
			//PLAYER 5
			_nomePerso = "Pterodactyl";
			IDbCommand dbcmd5p = dbconn.CreateCommand();
			dbcmd5p.CommandText = "update Personagem_equipeluta5 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 413 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd5p.ExecuteNonQuery();
            dbcmd5p.Dispose();
			
			//PLAYER 6
			_nomePerso = "Pterodactyl";
			IDbCommand dbcmd6p = dbconn.CreateCommand();
			dbcmd6p.CommandText = "update Personagem_equipeluta6 set EquipeLuta_nome = '"+_nomePerso+"' ," +
                "Dragon_Cod = 413 " +
				" where Conta_Cod = '"+4444+"'";
            dbcmd6p.ExecuteNonQuery();
            dbcmd6p.Dispose();
		}
		catch(Exception err)
		{
			atualizado=false;
			Debug.Log(err);
		}
	}
	
	/// <summary>
	/// Grava o time alien que a pessoa escolheu
	/// </summary>
	public void GravarAlien()
	{
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();
        try
        {
			string _email = Dados._email;
			Debug.Log("DATA: " + contador);
			IDbCommand dbcmd = dbconn.CreateCommand();
			// The alien choice writes only the Conta row, with Tipo_Cod 3; the six slot tables
			// keep their previous contents.
			dbcmd.CommandText = "update Conta set Conta_Email = @email , Tipo_Cod = " + 3 + ", Conta_NomeEquipe = @nomeEquipe, Conta_Nome = @nome where Conta_Cod = '"+4444+"'";
			dbcmd.Parameters.Add(new SqliteParameter("@email", _email ?? string.Empty));
			dbcmd.Parameters.Add(new SqliteParameter("@nomeEquipe", _nomeEquipe ?? string.Empty));
			dbcmd.Parameters.Add(new SqliteParameter("@nome", Dados._nomeID ?? string.Empty));
			dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
            Login_Menu.validaNome = _nomeEquipe;
			Debug.Log("Conta Atualizada!");
		}
		catch(Exception err)
		{
			atualizado=false;
			Debug.Log(err);
		}
	}


	public void GravarMensagem()
	{
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        try
        {
            IDbCommand dbcmd = dbconn.CreateCommand();
            // Positional insert, so the nine values must follow the table's column order. The text
            // embeds the static team name, which finaliza sets before this runs.
            dbcmd.CommandText = "INSERT  INTO MensagemRecebida VALUES (@MsgE_Cod, @MsgE_Titulo, @MsgE_Descricao, @MsgE_Foto, @MsgE_QtdeItem, @Item_Cod, @Conta_Cod, @Itens_Cod, @MsgE_Lida)";
            dbcmd.CommandType = CommandType.Text;
            dbcmd.Parameters.Add(new SqliteParameter("@MsgE_Cod", DBNull.Value));
            dbcmd.Parameters.Add(new SqliteParameter("@MsgE_Titulo", "Bem Vindo!!"));
            dbcmd.Parameters.Add(new SqliteParameter("@MsgE_Descricao", "Olá " + _nomeEquipe + " seja Bem Vindo ao mundo de Dragon Ball World Z, agora você já faz parte deste incrivel mundo. Para maiores informações acesse nossa Página do Facebook ou entre em contato conosco. Bom Jogo Equipe DB World Z"));
            dbcmd.Parameters.Add(new SqliteParameter("@MsgE_Foto", DBNull.Value));
            dbcmd.Parameters.Add(new SqliteParameter("@MsgE_QtdeItem", DBNull.Value));
            dbcmd.Parameters.Add(new SqliteParameter("@Item_Cod", 4444));
            dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", 1000));
            dbcmd.Parameters.Add(new SqliteParameter("@Itens_Cod", DBNull.Value));
            dbcmd.Parameters.Add(new SqliteParameter("@MsgE_Lida", DbType.AnsiString));
            dbcmd.ExecuteNonQuery();
            Debug.Log("Mensagem Gravadas ");
            // Set only after the insert succeeds. A failure is logged and the method returns
            // normally.
            atualizado = true;
        }
        catch (Exception err)
        {
            atualizado = false;
            Debug.Log(err);
        }
	}
	
	/// <summary>
	/// Espera entre paginas
	/// </summary>
	public void Esperar()
	{
		// Runs finaliza two seconds later through Invoke by method name. Renaming finaliza breaks
		// this without a compile error, and the call is dropped if this component is destroyed
		// first.
		Invoke("finaliza",2f);
	}
	/// <summary>
	/// Fecha a conexão com o banco de dados local
	/// </summary>
	private void SairDoServer()
	{
		// Releases the connection last opened by ConectarAoServer. Calling it before any open
		// throws, because dbconn is still null.
		dbconn.Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechada");
		
	}
	
	/// <summary>
	/// Retorna a data pegando a hora do servidor
	/// </summary>
	/// <returns>The network time.</returns>
	public static DateTime GetNetworkTime()
	{
		// Asks an NTP server for the time. It sends a 48-byte request with only its first byte
		// set, over UDP port 123, to the first IPv4 address of the host that Dados.servidorHora
		// returns, then reads the seconds and fraction words at offsets 40 and 44 of the reply and
		// converts them to local time. A DNS failure, a host with no IPv4 address, or no reply
		// within three seconds ends in an exception to the caller.
		string ntpServer = Dados.servidorHora("a.ntp.br");		
		const int dtaLength = 48;		
		byte[] dta = new byte[dtaLength];		
		dta[0] = 0x1B;		
		IPAddress[] addr = Dns.GetHostEntry(ntpServer).AddressList;		
		IPEndPoint ep = new IPEndPoint(Array.Find(addr, a => a.AddressFamily == AddressFamily.InterNetwork), 123);		
		Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);		
		sock.Connect(ep);		
		sock.ReceiveTimeout = 3000;  // 3 seconds		
		sock.Send(dta);		
		sock.Receive(dta);		
		sock.Close();				
		// Each 32-bit word arrives in network order, while BitConverter reads in host order, which
		// is little-endian on typical devices, so both words are byte-swapped before use.
		ulong Intpart = BitConverter.ToUInt32(dta, 40);		
		ulong Fractpart = BitConverter.ToUInt32(dta, 44);		
		Intpart = SwapEndianness(Intpart);		
		Fractpart = SwapEndianness(Fractpart);				
		// Seconds times 1000, plus the fraction scaled from units of 1/2^32 s to milliseconds.
		// Example: Intpart 10 and Fractpart 0x80000000 give 10000 + (2147483648 × 1000) /
		// 4294967296 = 10500 ms. Using ulong keeps Fractpart × 1000 from overflowing.
		var milliseconds = (Intpart * 1000) + ((Fractpart * 1000) / 0x100000000L);		
		// Adds the offset to the NTP epoch in UTC, then converts the result to the device's local
		// time zone.
		var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);		
		return networkDateTime.ToLocalTime();
	}
	private static uint SwapEndianness(ulong x)	{		
		// Reverses the byte order of the low 32 bits and masks away any higher bits. Example:
		// 0x11223344 becomes 0x44332211.
		return (uint) (((x & 0x000000ff) << 24) +                       ((x & 0x0000ff00) << 8) +                       ((x & 0x00ff0000) >> 8) +                       ((x & 0xff000000) >> 24));	
	}
}
