/*
 * Reads one account and its sixth fighter from a local SQLite file and shows them on screen. Awake
 * builds the connection string, opens the shared dbconn and runs Perso. Perso runs its queries in
 * order: the account, then the fighter, then the fighter's rank and skill codes, then each skill's
 * power. It copies the fighter's values into static fields of Dados and Dados_Personagem_06. It
 * then spawns the fighter prefab and closes the connection. The fighter query sets Dados._perso6,
 * and both the skill lookup and the prefab path need it, so the order of the queries matters.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;
using System.Data;

/// <summary>
/// Component whose inspector-assigned Text and Image fields are filled once, during Awake; Start
/// does nothing.
/// </summary>
public class Personagem06 : MonoBehaviour
{
	private int _selectChar;
	int QtPerso;
	/// <summary>
	/// Empty until GenerateConnectionString runs; ConectarAoServer reads it to open the connection.
	/// </summary>
	private string _stringDeConexao = string.Empty;
	private string _linhaDeConexao;
	/// <summary>
	/// Opened by ConectarAoServer, used by every query in Perso and released by SairDoServer at the
	/// end of Perso.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;

	//ID AVATAR
	public Text mundoID;
	public Text nomeEquipe;
	public Text ranking;
	public Text tipoConta;
	public Text dataTerminoVip;
	public Text zenis;
	public Text zSilver;
	public Text zGold;

	//PERSO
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

	//SKILL
	int skill1;
	int skill2;
	int skill3;
	int skill4;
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
	/// Static, so other scripts can read the spawn point after Perso has copied it from
	/// ladoPersonagem.
	/// </summary>
	public static Vector3 posicaoInicial;

	public GameObject ladoPersonagem;

	// Use this for initialization
	void Start ()
	{
	
	}

	public int SelectChar
	{
		get{return _selectChar;}//retorna o valor da variavel ao chamar na outra cena
		set{_selectChar = value;}//armazena o valor digitado
	}

	/// <summary>
	/// The connection string must exist before the connection opens, and the connection must be
	/// open before Perso queries; Perso closes it when done.
	/// </summary>
	void Awake()
	{
		//Identificar BD
		GenerateConnectionString ("dbworldNovo.db");
		//Comunicar com BD
		ConectarAoServer ();
		//Opcoes da Scene
		Perso ();
	}

	void ConectarAoServer()
	{
		// Rebuilt here so this method also works alone, as when Perso calls it from its level
		// fallback.
		GenerateConnectionString ("dbworldNovo.db");//criar a referencia do server
		string conexaoComBancoDeDados = _stringDeConexao;//escreve o caminho do BD
		dbconn = (IDbConnection) new SqliteConnection (conexaoComBancoDeDados);//chama o BD e monta uma conexao sqlite setando na variavel dbconn
		dbconn.Open ();//Abrre o BD
	}

	//// Retrieve the path of database.
	public void GenerateConnectionString(string DatabaseName)
	{
		// Your database name
		string filepath = Application.persistentDataPath + "/" + DatabaseName;

		// A zero-length file counts as missing, so an empty copy is replaced by the database
		// packed in the Android APK's assets folder.
		if (!System.IO.File.Exists (filepath) || new System.IO.FileInfo (filepath).Length == 0) {
			// This is the path to your StreamingAssets in android
			var loadDB = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);

			// Wait until database is loaded
			while (!loadDB.isDone) {
			}

			// Then save to persistentDataPath
			System.IO.File.WriteAllBytes (filepath, loadDB.bytes);
		}


		string dbPath = filepath;

		// open DB connection
		_stringDeConexao = "URI=file:" + dbPath;
	}
		
	//Procedimento chamar na Awake
	void Perso()
	{
		//CONTA
		/************************************************/
		/************************************************/
		//Responsável pelos dados da conta
		IDbCommand dbcmd = dbconn.CreateCommand();
		// Dados._id is joined directly into the SQL. If no row matches, the account Texts keep
		// their editor values; if several match, the last one wins.
		string sqlQuery = "SELECT * FROM Conta   WHERE Conta_Cod = " + Dados._id ;

		dbcmd.CommandText = sqlQuery;
		IDataReader reader = dbcmd.ExecuteReader();
		while (reader.Read()) 
		{
			Debug.Log (Dados._id);

			int i = 0;
			long IDCopy = 0;

			// These unboxing casts need the reader to return exactly that type, and any other type
			// throws.
			nomeEquipe.text = (string)reader ["Conta_NomeEquipe"];

			i = (int)reader ["Conta_Cod"];
			mundoID.text = i.ToString ();


			i = (int)reader["Conta_PontosConta"];

			// Stored in a static so other scripts can read it. Only codes 2, 4 and 5 set a label,
			// and any other code leaves tipoConta unchanged.
			Selecao.tipoContaVerifica = (int)reader ["TpConta_Cod"];

			if (Selecao.tipoContaVerifica == 2) {
				tipoConta.text = "Vip Premium";
			}

			if (Selecao.tipoContaVerifica == 4) {
				tipoConta.text = "ADM";
			}

			if (Selecao.tipoContaVerifica == 5) {
				tipoConta.text = "GM";
			}



			// If the value is not a string, for example a database null, the cast throws and the
			// field is shown empty.
			try {
				dataTerminoVip.text = (string)reader ["Conta_DataVipTermino"];		
			} catch {

				dataTerminoVip.text = string.Empty;
			}


			// The column is read as an int and widened into the long.
			IDCopy = (int)reader ["Conta_Zenis"];

			zenis.text = (IDCopy).ToString ();


			i = (int)reader ["Conta_ZSilver"];
			zSilver.text = i.ToString();


			i = (int)reader ["Conta_ZGold"];
			zGold.text = i.ToString();

		}
		reader.Close();		
	    reader = null;
		/************************************************/
		/************************************************/
		//RESPONSÁVEL PELOS dados do Personagem Especifico
		IDbCommand dbcmdData = dbconn.CreateCommand();
		// Each matching row overwrites the static copies, so with several rows the last one is
		// kept in Dados_Personagem_06 and Dados._perso6.
		string sqlQueryData = "SELECT * FROM Personagem_equipeLuta6   WHERE Conta_Cod = " + Dados._id;
		dbcmdData.CommandText = sqlQueryData;


		IDataReader readerData = dbcmdData.ExecuteReader();

		while (readerData.Read()) 
		{	
			Debug.Log (Dados._id);

			int i = 0;
			long IDCopy = 0;

			//Verifica a qual ID corresponde esse personagem 
			//para posteriormente alteralo
			//Copia os dados desse personagem para uma VariavelEstatica
			//Essa variavel será responsável por manipular os dados
			//Posteriormente essa variavel mandará os dados de volta ao BD
			Dados._perso6 = (int)readerData["Dragon_Cod"];
			Dados_Personagem_06._Perso_Cod      = (int)readerData["EquipeLuta_cod"];

			nomePerso1.text = (string)readerData ["EquipeLuta_nome"];
			Dados_Personagem_06._Perso_Nome      = (string)readerData ["EquipeLuta_nome"];


			IDCopy = (long)readerData["EquipeLuta_hp"];
			Dados_Personagem_06._persoHP  = (long)readerData["EquipeLuta_hp"];
			// N0 adds group separators and no decimals according to the current culture; in en-US,
			// 1234567 becomes "1,234,567".
			string myNumberHP = string.Format( "{0:N0}", IDCopy );
			HPPerso1.text = myNumberHP.ToString();



			IDCopy = (long)readerData["EquipeLuta_ki"];
			Dados_Personagem_06._persoKI  = (long)readerData["EquipeLuta_ki"];
			string myNumberKI = string.Format( "{0:N0}", IDCopy );
			KIPerso1.text = myNumberKI.ToString();


			IDCopy = (long)readerData["EquipeLuta_ataque"];
			Dados_Personagem_06._persoAtaque   = (long)readerData["EquipeLuta_ataque"];
			string myNumberAtk = string.Format( "{0:N0}", IDCopy );
			ataquePerso1.text = myNumberAtk.ToString();


			IDCopy = (long)readerData["EquipeLuta_defesa"];
			Dados_Personagem_06._persoDefesa  = (long)readerData["EquipeLuta_defesa"];
			string myNumberDef = string.Format( "{0:N0}", IDCopy );
			defesaPerso1.text = myNumberDef.ToString();


			IDCopy = (long)readerData["EquipeLuta_poder_luta"];
			Dados_Personagem_06._persoPoderLuta  = (long)readerData["EquipeLuta_poder_luta"];
			string myNumberPoder = string.Format( "{0:N0}", IDCopy );
			poderLutaPerso1.text = myNumberPoder.ToString();


			i = (int)readerData["EquipeLuta_resets"];
			resetsPerso1.text = i.ToString();

			string myNumberLvl;
			// If the level cast fails, a new connection is opened into dbconn, the row is given
			// level 2000000000, and that value is shown. The queries after this one then run on
			// the new connection.
			try	{
				i = (int)readerData ["EquipeLuta_level"];
				myNumberLvl = string.Format( "{0:N0}", i );

			} catch {

				//Conectar no banco
				ConectarAoServer ();

				//Criar comando
				IDbCommand dbcmdLevel = dbconn.CreateCommand();
			
				dbcmdLevel.CommandText = "update Personagem_equipeluta6 " +
					"set EquipeLuta_level = 2000000000 " +
					" where EquipeLuta_cod = '" + Dados_Personagem_06._Perso_Cod+ "'";

				dbcmdLevel.ExecuteNonQuery();

				// Matches the value just written, so the screen shows what the database now holds.
				i = 2000000000;
				myNumberLvl = string.Format( "{0:N0}", i );

			}


			levelPerso1.text = myNumberLvl.ToString();


			IDCopy = (long)readerData["EquipeLuta_pontos"];
			Dados_Personagem_06._persoPontos  = (long)readerData["EquipeLuta_pontos"];
			string myNumberPnts = string.Format( "{0:N0}", IDCopy );
			pontosTreinoPerso1.text = myNumberPnts.ToString();


			i = (int)readerData["EquipeLuta_vitoria_qtde"];
			vitoriaPerso1.text = i.ToString();


			i = (int)readerData["EquipeLuta_derrota_qtde"];
			derrotaPerso1.text = i.ToString();


			i = (int)readerData["EquipeLuta_medalha_ouro"];
			medalhaOuroPerso1.text = i.ToString();


			i = (int)readerData["EquipeLuta_medalha_prata"];
			medalhaPrataPerso1.text = i.ToString();


			i = (int)readerData["EquipeLuta_medalha_bronze"];
			medalhaBronzePerso1.text = i.ToString();




			// The bonus that the skill power lines below add in different shares.
			Dados_Personagem_06._SkillPontosAdicionais = (int)readerData["EquipeLuta_PontosAdicionais"];

			Debug.Log (Dados._perso6);

		}
		readerData.Close();
		readerData = null;


		/************************************************/
		/************************************************/
		//SkillS
		IDbCommand dbcmdSkillPersonagem = dbconn.CreateCommand();
		// The join supplies the rank name. Dados._perso6 comes from the last fighter row read
		// above, or keeps its earlier value if none was read.
		string sqlQuerySkillDragon = "SELECT D.Dragon_Cod,D.Dragon_nome,D.Rank_Cod,D.Dragon_Hab1,D.Dragon_Hab2,D.Dragon_Hab3,D.Dragon_Hab4,R.Rank_Nome FROM Dragon_List D \n" +
			"INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod" +
			"\n" + 
			" WHERE Dragon_Cod =" + Dados._perso6;
		dbcmdSkillPersonagem.CommandText = sqlQuerySkillDragon;
		IDataReader readerSkillPersonagem = dbcmdSkillPersonagem.ExecuteReader();

		while (readerSkillPersonagem.Read()) 
		{	
			//Qual o rank do Personagem
			rankPerso1.text = (string)readerSkillPersonagem ["Rank_Nome"];


			//Identificar qual a skill da N1
			skill1 = (int)readerSkillPersonagem ["Dragon_Hab1"];
			//Identificar qual a skill da N2
			skill2 = (int)readerSkillPersonagem ["Dragon_Hab2"];
			//Identificar qual a skill da N3
			skill3= (int)readerSkillPersonagem ["Dragon_Hab3"];

			//Identificar qual a skill da N4
			skill4= (int)readerSkillPersonagem ["Dragon_Hab4"];

		}
		readerSkillPersonagem.Close();
		readerSkillPersonagem = null;		

		//Identificar qual a descricao da Skill1
		IDbCommand dbcmdDescricaoSkill01 = dbconn.CreateCommand();
		string sqlQueryDescricaoSkill01 = "SELECT * from Habilidades WHERE Hab_Cod =" + skill1;
		dbcmdDescricaoSkill01.CommandText = sqlQueryDescricaoSkill01;
		IDataReader readerDescricaoSkill01 = dbcmdDescricaoSkill01.ExecuteReader();
		while (readerDescricaoSkill01.Read ()) {
			int i = 0;
			i = (int)readerDescricaoSkill01 ["Hab_Poder"];
			// Skill 1 shows only its power plus a third of the bonus, using integer division:
			// power 50 with bonus 10 gives "50\n + 3".
			poderSkill1.text = i.ToString() + "\n + "+ (Dados_Personagem_06._SkillPontosAdicionais / 3).ToString();//Descricao
		}
		readerDescricaoSkill01.Close();
		readerDescricaoSkill01 = null;	

		//Identificar qual a descricao da Skill2
		IDbCommand dbcmdDescricaoSkill02 = dbconn.CreateCommand();
		string sqlQueryDescricaoSkill02 = "SELECT * from Habilidades WHERE Hab_Cod =" + skill2;
		dbcmdDescricaoSkill02.CommandText = sqlQueryDescricaoSkill02;
		IDataReader readerDescricaoSkill02 = dbcmdDescricaoSkill02.ExecuteReader();
		while (readerDescricaoSkill02.Read ()) {
			//Nome
			nomeSkill2.text = (string)readerDescricaoSkill02 ["Hab_Nome"];
			//Descricao
			int i = 0;
			i = (int)readerDescricaoSkill02 ["Hab_Poder"];
			// Skill 2 adds half the bonus: bonus 10 adds 5.
			poderSkill2.text = i.ToString() + "\n + "+ (Dados_Personagem_06._SkillPontosAdicionais / 2).ToString();//Descricao


			// A power below 30 shows the description and replaces the power with "-". Otherwise
			// the description is cleared, so only the Ki line follows.
			if (i < 30) {
				//Descricao
				descricaoSkill2.text = (string)readerDescricaoSkill02 ["Hab_Descricao"];
				poderSkill2.text = "-";
			} else {
				descricaoSkill2.text = string.Empty;
			}


			i = (int)readerDescricaoSkill02 ["Hab_ConsumoKi"];
			// Appended in both branches, with a Unity rich-text bold label; consumption 15 ends
			// the text with "<b>Consumo Ki: </b>15".
			descricaoSkill2.text = descricaoSkill2.text + " <b>Consumo Ki: </b>" + i;

		}
		readerDescricaoSkill02.Close();
		readerDescricaoSkill02 = null;	

		//Identificar qual a descricao da Skill4
		//N4
		IDbCommand dbcmdDescricaoSkill04 = dbconn.CreateCommand();
		string sqlQueryDescricaoSkill04 = "SELECT * from Habilidades WHERE Hab_Cod =" + skill4;
		dbcmdDescricaoSkill04.CommandText = sqlQueryDescricaoSkill04;
		IDataReader readerDescricaoSkill04 = dbcmdDescricaoSkill04.ExecuteReader();
		while (readerDescricaoSkill04.Read ()) {
			//Nome
			nomeSkill4.text = (string)readerDescricaoSkill04 ["Hab_Nome"];
			//Descricao
			int i = 0;
			i = (int)readerDescricaoSkill04 ["Hab_Poder"];
			// Skill 4 adds the whole bonus, undivided.
			poderSkill4.text = i.ToString() + "\n + "+ (Dados_Personagem_06._SkillPontosAdicionais).ToString();//Descricao


			if (i < 30) {
				//Descricao
				descricaoSkill4.text = (string)readerDescricaoSkill04 ["Hab_Descricao"];
				poderSkill4.text = "-";
			} else {
				descricaoSkill4.text = string.Empty;

			}

			i = (int)readerDescricaoSkill04 ["Hab_ConsumoKi"];
			descricaoSkill4.text = descricaoSkill4.text + " <b>Consumo Ki: </b>" + i;


		}
		readerDescricaoSkill04.Close();
		readerDescricaoSkill04 = null;	

		/////////////////////////////////
		/////////////////////////////////
		//Responsável por instanciar a imagem do lutador na seleção

		posicaoInicial = ladoPersonagem.transform.position;
		string sPerso = string.Empty;

		// Pads the code to four digits to form the prefab name: 7 becomes "0007", 45 becomes
		// "0045", 123 becomes "0123", and 1234 stays as it is.
		if ((int)Dados._perso6 < 10) {
			sPerso = ("000" + Dados._perso6.ToString ());
		} else if ((int)Dados._perso6 >= 10 && (int)Dados._perso6 < 100) {
			sPerso = ("00" + Dados._perso6.ToString ());
		} else if ((int)Dados._perso6 >= 100 && (int)Dados._perso6 < 1000) {
			sPerso = ("0" + Dados._perso6.ToString ());
		} else {
			sPerso = (Dados._perso6.ToString ());
		}

		// Loaded from a Resources folder under Batalha/Guerreiros, using the padded code as the
		// asset name.
		GameObject persoInstanciarTemp = Instantiate(Resources.Load ("Batalha/Guerreiros/" + sPerso),new Vector3(0, 0, 0),Quaternion.identity) 
			as GameObject;

		// Parented under the scene object named "Personagem". The scale is then reset and the
		// world position set afterwards, so the fighter ends at posicaoInicial.
		persoInstanciarTemp.transform.SetParent(GameObject.Find("Personagem").transform);
		persoInstanciarTemp.transform.localScale = new Vector3( 1, 1, 1 );
		persoInstanciarTemp.transform.position = posicaoInicial;

		/////////////////////////////////
		/////////////////////////////////
		SairDoServer ();
	}

	void SairDoServer()
	{
		// After this, dbconn cannot be used again until ConectarAoServer opens a new connection.
		dbconn.Dispose ();//destroi o BD
		dbconn.Close ();//Fecha o BD
		Debug.Log("ConexãoFechada");
	}

}
