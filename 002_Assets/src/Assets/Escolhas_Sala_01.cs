/*
 * Runs a training-room menu in which a dropdown picks one of four training tiers, and the start
 * button is enabled only when no training is running and the character holds enough of that tier's
 * item. Starting a tier stores network-time start and end stamps in a local SQLite database,
 * deducts the items and triggers the timer on the GeraPersonagemSala_01 controller. Finishing,
 * either through chamarTermino once the static GeraPersonagemSala_01.tempo reaches zero or through
 * chamarTerminoNaoAcabou by paying 350 ZGold, rolls random gains for the running tier, shows them
 * on the Resultado panel and adds them to the character row. The static numero carries the chosen
 * tier into selecaoEscolhas, and Dados_Personagem_01._treinoOffLine carries the running tier (1–4)
 * into the finish handlers. One connection opens in Awake, each completed handler swaps it for a
 * fresh one through SairDoServer, and OnDestroy closes the last one.
 */
using System;
using System.Data;
using UnityEngine; 
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using Mono.Data.SqliteClient; 


public class Escolhas_Sala_01 : MonoBehaviour
{
	
	/// <summary>
	/// Holds "URI=file:" plus the database path once GenerateConnectionString has run;
	/// ConectarAoServer reads it to open dbconn.
	/// </summary>
	private string _stringDeConexao = string.Empty;
	private string _linhaDeConexao; 
	
	/// <summary>
	/// The single connection every query in this class uses. SairDoServer replaces it and OnDestroy
	/// closes it.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando; 

	public Dropdown escolhas;
	public Text tipoTreino;
	public Text formaTreino;
	/// <summary>
	/// Enabled only from escolha when the chosen tier can start, and disabled again by every start
	/// and finish path.
	/// </summary>
	public Button Treino;

	public Image tipo;
	public Sprite imagem1;
	
	/// <summary>
	/// The tier chosen in the dropdown: 0 for none, 1 to 4 for the tiers. It is static and is read
	/// by selecaoEscolhas.
	/// </summary>
	public static int numero;

	/// <summary>
	/// Set to true after a database update succeeds and to false when one throws.
	/// </summary>
	public static bool atualizado;


	public GameObject painelErro;
	public Text textoErro;

	/// <summary>
	/// The multiplier of the last rolled tier (1, 2, 4 or 5). atualizarStatusTransformado adds it
	/// to EquipeLuta_resets.
	/// </summary>
	public static int somarLevel = 0;

	/// <summary>
	/// Static, so it keeps the previous name when the Dragon_List lookup in
	/// atualizarStatusTransformado finds no row.
	/// </summary>
	public static string nomePerso;

	public GameObject ladoPersonagem;
	/// <summary>
	/// Captured in Start. The effect spawned in selecaoEscolhas is placed 25 units above this
	/// point.
	/// </summary>
	public static Vector3 posicaoInicial;

	public GameObject GameController;

	public GameObject falaEncerrar;

	/// <summary>
	/// A random bonus rolled by each tier method and added to EquipeLuta_PontosAdicionais by
	/// atualizarStatus.
	/// </summary>
	public static int valorAumentaSkill;

	public AudioSource Conclusao;
	/// <summary>
	/// The length of the last scheduled training in seconds, for example 3600 for the one-hour
	/// tier.
	/// </summary>
	private int segundos;
		
	/// <summary>
	/// Prepares the database file and opens the connection before any UI handler can query it, then
	/// hides the error panel and both result panels. GameObject.Find returns null when no object
	/// named Resultado or NaoFinaliza exists, so those lines throw if either object is missing from
	/// the scene.
	/// </summary>
	private void Awake()
			{
			
			GenerateConnectionString("dbworldNovo.db");
			ConectarAoServer();

			
			// Overwrites any AudioSource assigned in the inspector with the one on this same
			// GameObject.
			Conclusao = GetComponent<AudioSource>(); 

			painelErro.SetActive(false); 
	
			
			GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);

		}

		/// <summary>
		/// Regenerates the path on each call, so a missing or empty database file is recopied
		/// before connecting. The new SqliteConnection then overwrites dbconn, which is why
		/// SairDoServer disposes the previous one before calling this.
		/// </summary>
		private void ConectarAoServer()
		{
			//Iniciar Conexão
			GenerateConnectionString("dbworldNovo.db");
			var stringDeConexao = _stringDeConexao;
			dbconn = new SqliteConnection(stringDeConexao);
			dbconn.Open();
		}


		/// <summary>
		/// Builds the connection string for a file under persistentDataPath. When that file is
		/// absent or zero bytes, it first fetches the copy packed into the Android APK's assets
		/// through a jar:file URL and writes it there. The empty while loop blocks the calling
		/// frame until the WWW read completes.
		/// </summary>
		public void GenerateConnectionString(string DatabaseName)
		{

			string filepath = Application.persistentDataPath + "/" + DatabaseName;
 
			if (!(System.IO.File.Exists(filepath)) || (new System.IO.FileInfo(filepath).Length == 0))
			{
				// Se não existir o arquivo ou tiver 0 de tamanho, ele copia do StreamingAssets para o persistentDatapath
				// O Unity na hora de buildar o jogo, ele guarda no StreamingAssets, se tiver um arquivo dentro dela, vai transportar para o aparelho
				WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  		
 
				// Wait for the download / copy to complete
				while (!loadDB.isDone) { }
 
				// Save Database to persistent data path
				System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
			}
 
			string finalPath  = filepath;
			_stringDeConexao = "URI=file:" + finalPath;
		}

	/// <summary>
	/// Runs after Awake, so posicaoInicial is set before any button handler can spawn the effect.
	/// </summary>
	void Start()
		{

		// Diz que a posição dele é a posição inicial 
		posicaoInicial = ladoPersonagem.transform.position;

	}

	/// <summary>
	/// Closes whichever connection dbconn holds at that moment, including one reopened by
	/// SairDoServer.
	/// </summary>
	private void OnDestroy()
	{
		if (dbconn != null)
		{
			dbconn.Close();
			dbconn.Dispose();
		}
	}


	/// <summary>
	/// Dropdown handler. Index 0 clears the texts, resets the sprite, sets numero to 0 and disables
	/// the button. Indices 1 to 4 show the tier's duration text and sprite and set numero. They
	/// enable Treino only when _treinoOffLine is 0 or less and the matching item count reaches 10,
	/// 20, 30 or 50. Other indices change nothing. For example, value 2 with _treinoOffLine 0 and
	/// item02 at 15 disables the button and shows the 20-item message.
	/// </summary>
	public void escolha()
    {

		painelErro.SetActive(false);
		textoErro.text = string.Empty;


		// This if stands apart from the else chain that starts at index 1, so index 0 is handled
		// on its own.
		if(escolhas.value.Equals(0)){

		print("Nenhum"); 
		tipoTreino.text = string.Empty;
		formaTreino.text = string.Empty;

		imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
		tipo.sprite = imagem1;

		numero = 0;

		GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(false);
		Treino.enabled = false;
		painelErro.SetActive(false);
		textoErro.text = string.Empty;

		}
		if(escolhas.value.Equals(1)){

		print("Fácil");
		tipoTreino.text = "Treino de 1 Hora Selecionado";
		formaTreino.text = "Custo de Treino:";

		imagem1 = Resources.Load<Sprite>("Mapa/Descr_008");
		tipo.sprite =  imagem1;

		numero = 1;
		print(numero);
		
		// A shortage opens the error panel with the item requirement, but the nested check below
		// closes it again when a training is already running.
		if(Dados_Personagem_01._treinoOffLine <= 0 && Qtde_Itens_Sala.item01 >= 10){
		Treino.enabled = true;
		}else{
		Treino.enabled = false;
		painelErro.SetActive(true);
		textoErro.text = "Preciso ter 10 Pedaços de Carne";

		// A running training takes precedence over the shortage message, so only the disabled
		// button remains visible.
		if(Dados_Personagem_01._treinoOffLine > 0){
		Treino.enabled = false;
		painelErro.SetActive(false);
		textoErro.text = string.Empty;}

		}
		

		}else { if(escolhas.value.Equals(2)){
		
		print("Normal");	
		tipoTreino.text = "Treino de 3 Horas Selecionado";
		formaTreino.text = "Custo de Treino:";

		imagem1 = Resources.Load<Sprite>("Mapa/Descr_009");
		tipo.sprite = imagem1;

		numero = 2;

		if(Dados_Personagem_01._treinoOffLine <= 0 && Qtde_Itens_Sala.item02 >= 20){
		Treino.enabled = true;
		}else{
		Treino.enabled = false;
		painelErro.SetActive(true);
		textoErro.text = "Preciso ter 20 Porcos Assados";

		if(Dados_Personagem_01._treinoOffLine > 0){
		Treino.enabled = false;
		painelErro.SetActive(false);
		textoErro.text = string.Empty;}

		}
		}else { if(escolhas.value.Equals(3)){

		print("Dificil");	
		tipoTreino.text = "Treino de 7 Horas Selecionado";
		formaTreino.text = "Custo de Treino:";

		imagem1 = Resources.Load<Sprite>("Mapa/Descr_010");
		tipo.sprite = imagem1;

		numero = 3;

		if(Dados_Personagem_01._treinoOffLine <= 0 && Qtde_Itens_Sala.item03 >= 30){
		Treino.enabled = true;
		}else{
		Treino.enabled = false;
		painelErro.SetActive(true);
		textoErro.text = "Preciso ter 30 Dinossauros Assados";

		if(Dados_Personagem_01._treinoOffLine > 0){
		Treino.enabled = false;
		painelErro.SetActive(false);
		textoErro.text = string.Empty;}

		}
		
		}else { if(escolhas.value.Equals(4)){	

		print("Insano");
		tipoTreino.text = "Treino de 1 Dia Selecionado";
		formaTreino.text = "Custo de Treino:";

		imagem1 = Resources.Load<Sprite>("Mapa/Descr_011");
		tipo.sprite = imagem1;

		numero = 4;

		if(Dados_Personagem_01._treinoOffLine <= 0 && Qtde_Itens_Sala.item04 >= 50){
		Treino.enabled = true;
		}else{
		Treino.enabled = false;
		painelErro.SetActive(true);
		textoErro.text = "Preciso ter 50 Potes de Comida";

		if(Dados_Personagem_01._treinoOffLine > 0){
		Treino.enabled = false;
		painelErro.SetActive(false);
		textoErro.text = string.Empty;}

		}

		}
		}}}

	}

	/// <summary>
	/// Destroys one GameObject found by the tag Skill.
	/// </summary>
	public void cancelaki(){
		Destroy(GameObject.FindWithTag("Skill"));
	}

	/// <summary>
	/// Start-button handler. GetNetworkTime is called first and its result is discarded, so a
	/// failed time query throws straight into the catch before anything is spawned, deducted or
	/// written. For tiers 1 to 4 it spawns the aura prefab under Personagem_Aqui, writes the
	/// schedule, deducts the items, plays the sound, stores the tier, starts the timer, swaps the
	/// connection and locks the dropdown.
	/// </summary>
	public void selecaoEscolhas()
	{
		 

			try 
				{
					GetNetworkTime(); 
					
					//Para Aparecer a efeito 
					if(numero >= 1)
					{

					painelErro.SetActive(false);
					textoErro.text = string.Empty;
						
					print(numero);
						//Joga para a posição inicial dele 
						GameObject peao = GameObject.Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
						peao.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
						peao.transform.localScale = new Vector3(1,1,1);
						// Setting the world position after SetParent places the effect at the
						// captured character position regardless of the parent's transform.
						peao.transform.position =  posicaoInicial;
						peao.transform.position +=  new Vector3(0f,25f,0); 
					}

	//Primeira Opção
		if (numero == 1)
				{
					
				print("Treino 2x");
				// treino01Hora parses the network time outside its own try, so a time failure
				// propagates to the catch below and skips the item deduction that follows.
				treino01Hora();
			
				// This runs even when the schedule update inside treino01Hora failed, because that
				// method catches its own database errors.
				diminuiItem01();

				Treino.enabled = false;
				Conclusao = GetComponent<AudioSource>();
				Conclusao.Play();

				// The tier is stored before chamarCronometro runs again. The call made inside
				// treino01Hora happens while _treinoOffLine still holds its earlier value.
				Dados_Personagem_01._treinoOffLine = 1;
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_01>().chamarCronometro();

				// The dropdown stays disabled after this, so no other tier can be chosen while
				// this one runs.
				SairDoServer();
				escolhas.enabled = false;


				}

	//Segunda Opção
		if (numero == 2)
				{
		
				print("Treino 10x");
				treino03Horas();
			
				diminuiItem02();

								Treino.enabled = false;
				Conclusao = GetComponent<AudioSource>(); 
				Conclusao.Play();
				Dados_Personagem_01._treinoOffLine = 2;
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_01>().chamarCronometro();

				SairDoServer();
				escolhas.enabled = false;
		
				}

	//Terceira Opção
		if (numero == 3)
				{
			
				print("Treino 100x");
				treino07Horas();
			
				diminuiItem03();

				Treino.enabled = false; 
				Conclusao = GetComponent<AudioSource>();
				Conclusao.Play();
				Dados_Personagem_01._treinoOffLine = 3;
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_01>().chamarCronometro();

				SairDoServer();
				escolhas.enabled = false;
			
				}

	//Quarta Opção
		if (numero == 4)
				{
			
				print("Treino 1000x");
				treino24Horas();
			
				diminuiItem04();

				Treino.enabled = false;
				Conclusao = GetComponent<AudioSource>(); 
				Conclusao.Play();
				Dados_Personagem_01._treinoOffLine = 4;
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_01>().chamarCronometro();

				SairDoServer();
				escolhas.enabled = false;
			
				
				}


		} catch (Exception ex)
			{
				Debug.Log("Erro: " + ex.ToString());
			}

	}

	/// <summary>
	/// Finish handler. For the running tier, when GeraPersonagemSala_01.tempo is 0 or less it hides
	/// the dialogs, rolls the gains and writes them. Otherwise it only shows the NaoFinaliza panel.
	/// The tier method must run before atualizarStatus because atualizarStatus writes the *Plus
	/// values the tier method has just set. _treinoOffLine itself is not reset here;
	/// atualizarStatus sets EquipeLuta_FormaEspecial to 0 in the database.
	/// </summary>
	public void chamarTermino()
	{
		Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_01._treinoOffLine);

		//Fácil
		if (Dados_Personagem_01._treinoOffLine == 1)
			{

				if(GeraPersonagemSala_01.tempo <= 0)
				{ 
			
				falaEncerrar.SetActive(false);
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);

				print("Treino 1 Hora");
				treinoFacil();
				atualizarStatus();

				Treino.enabled = false;

				SairDoServer();
				}else{
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
				}

		
		}
		//Normal
		if (Dados_Personagem_01._treinoOffLine == 2)
			{

				if(GeraPersonagemSala_01.tempo <= 0)
				{ 

				falaEncerrar.SetActive(false);
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);

				print("Treino 3 Horas");
				treinoNormal();
				atualizarStatus();

				Treino.enabled = false;

				SairDoServer();

				
				}else{
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
				}
		
		}
		//Dificil
			if (Dados_Personagem_01._treinoOffLine == 3)
			{

				if(GeraPersonagemSala_01.tempo <= 0)
				{ 

				falaEncerrar.SetActive(false);
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);

				print("Treino 7 Horas");
				treinoDificil();
				atualizarStatus();

				Treino.enabled = false;

				SairDoServer();

				
				}else{
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
				}
		
		}
		//insano
		if (Dados_Personagem_01._treinoOffLine == 4)
			{

				if(GeraPersonagemSala_01.tempo <= 0)
				{ 
			
				falaEncerrar.SetActive(false);
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);

				print("Treino 24 Horas");
				treinoInsano();
				atualizarStatus();

				Treino.enabled = false;

				SairDoServer();
				}else{
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
				}
		
		}


	}
		/// <summary>
		/// Early finish that skips the tempo check. The gate reads the cached Dados._ZGold, not the
		/// database. When the gate passes but _treinoOffLine is not 1 to 4, no branch runs and
		/// nothing is charged.
		/// </summary>
		public void chamarTerminoNaoAcabou(){

		Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_01._treinoOffLine);
			
			// For example, a cached balance of 400 passes. diminuiZGold lowers the stored value by
			// 350, and atualizarDinheiro then reloads 50 into Dados._ZGold.
			if(Dados._ZGold >= 350){

				Debug.Log("Entrou: ");
			//Fácil
				if (Dados_Personagem_01._treinoOffLine == 1)
				{
				
					
					falaEncerrar.SetActive(false);
					GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);

					// The charge is written before the gains. If a later step throws, the 350
					// ZGold is already gone from the database.
					diminuiZGold();
					atualizarDinheiro();

					print("Treino 1 Hora");
					treinoFacil();
					atualizarStatus();
					

					Treino.enabled = false;

					SairDoServer();

			
				}
				//Normal
				if (Dados_Personagem_01._treinoOffLine == 2)
				{
					
					falaEncerrar.SetActive(false);
					GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);

					diminuiZGold();
					atualizarDinheiro();

					print("Treino 3 Horas");
					treinoNormal();
					atualizarStatus();
					

					Treino.enabled = false;

					SairDoServer();
			
				}
				//Dificil
					if (Dados_Personagem_01._treinoOffLine == 3)
				{
					
					falaEncerrar.SetActive(false);
					GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);

					diminuiZGold();
					atualizarDinheiro();

					print("Treino 7 Horas");
					treinoDificil();
					atualizarStatus();
					

					Treino.enabled = false;

					SairDoServer();
			
				}
				//insano
				if (Dados_Personagem_01._treinoOffLine == 4)
				{
						
						falaEncerrar.SetActive(false);
						GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);

						diminuiZGold();
						atualizarDinheiro();

						print("Treino 24 Horas");
						treinoInsano();
						atualizarStatus();
						

						Treino.enabled = false;

						SairDoServer();
				
				}
		}else{
				// With less than 350 ZGold, it only closes the NaoFinaliza panel.
				Debug.Log("Não Entrou: ");

				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
			
				
			}


	}

		/// <summary>
		/// Schedules the one-hour tier. The network time goes through a string and back with
		/// Convert.ToDateTime, and both conversions use the current culture. When GetNetworkTime
		/// throws, the string stays empty, Convert.ToDateTime throws a FormatException outside any
		/// try, and the caller's handler receives it.
		/// </summary>
		public void treino01Hora(){

				string dataServer = string.Empty;
				try {
					 dataServer = GetNetworkTime().ToString();
				} catch (Exception ex)
				{
					Debug.Log(ex);
				}


				DateTime dataInicial = Convert.ToDateTime(dataServer);
				// dataFutura minus dataInicial is exactly one hour, so segundos becomes 3600 and
				// the minutes log shows 60.
				DateTime dataFutura = dataInicial.AddHours(1);
				TimeSpan tempo = Convert.ToDateTime(dataFutura) - dataInicial;
					
				Debug.Log("data futura " + dataInicial);
				Debug.Log("data futura " + dataFutura);
				Debug.Log("Total de Minutos " + (int)tempo.TotalMinutes);
				segundos = (int)tempo.TotalSeconds; 

	
			try
			{ 	//Atualiza no servidor os atributos
				IDbCommand cmnd = dbconn.CreateCommand();
				// Writes the start and end stamps and stores the tier number 1 in
				// EquipeLuta_FormaEspecial. AdicionarParametro passes the dates as
				// culture-formatted text.
				cmnd.CommandText = "update Personagem_equipeluta1 set " +
					"EquipeLuta_DataTreinoInicio = @inicio, " + 
					"EquipeLuta_DataTreinoFinal = @final, " +
					"EquipeLuta_FormaEspecial = " + 1 +
					" where EquipeLuta_cod = @cod";
				AdicionarParametro(cmnd, "@inicio", dataInicial);
				AdicionarParametro(cmnd, "@final", dataFutura);
				AdicionarParametro(cmnd, "@cod", Dados_Personagem_01._Perso_Cod);
				cmnd.ExecuteNonQuery();
				
				atualizado = true;
				
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_01>().chamarCronometro();
				

			} catch (Exception ex)
			{


				// On a database error, the message goes into child 6 of the object tagged
				// Painel_Conclusao_Treino. FindGameObjectWithTag returns null when no such object
				// exists, and the catch then throws.
				atualizado = false;
				Debug.Log("Resultado ERRO: " + ex.ToString());
				GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";

			} 

		
	}

	/// <summary>
	/// Same as treino01Hora, but for three hours: segundos becomes 10800 and
	/// EquipeLuta_FormaEspecial becomes 2.
	/// </summary>
	public void treino03Horas(){

				
				string dataServer = string.Empty;
				try {
					 dataServer = GetNetworkTime().ToString();
				} catch (Exception ex)
				{
					Debug.Log(ex);
				}

				DateTime dataInicial = Convert.ToDateTime(dataServer);
				DateTime dataFutura = dataInicial.AddHours(3);
				TimeSpan tempo = Convert.ToDateTime(dataFutura) - dataInicial;
					
				Debug.Log("data futura " + dataInicial);
				Debug.Log("data futura " + dataFutura);
				Debug.Log("Total de Minutos " + (int)tempo.TotalMinutes);
				segundos = (int)tempo.TotalSeconds; 

	
			try
			{ 	//Atualiza no servidor os atributos
				IDbCommand cmnd = dbconn.CreateCommand();
				cmnd.CommandText = "update Personagem_equipeluta1 set " +
					"EquipeLuta_DataTreinoInicio = @inicio, " + 
					"EquipeLuta_DataTreinoFinal = @final, " +
					"EquipeLuta_FormaEspecial = " + 2 +
					" where EquipeLuta_cod = @cod";
				AdicionarParametro(cmnd, "@inicio", dataInicial);
				AdicionarParametro(cmnd, "@final", dataFutura);
				AdicionarParametro(cmnd, "@cod", Dados_Personagem_01._Perso_Cod);
				cmnd.ExecuteNonQuery();
				
				atualizado = true;
				
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_01>().chamarCronometro();

			} catch (Exception ex)
			{


				atualizado = false;
				Debug.Log("Resultado ERRO: " + ex.ToString());
				GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
				

			} 
		
	}

	/// <summary>
	/// Same as treino01Hora, but for seven hours: segundos becomes 25200 and
	/// EquipeLuta_FormaEspecial becomes 3.
	/// </summary>
	public void treino07Horas(){

				
				
				string dataServer = string.Empty;
				try {
					 dataServer = GetNetworkTime().ToString();
				} catch (Exception ex)
				{
					Debug.Log(ex);
				}

				DateTime dataInicial = Convert.ToDateTime(dataServer);
				DateTime dataFutura = dataInicial.AddHours(7);
				TimeSpan tempo = Convert.ToDateTime(dataFutura) - dataInicial;
					
				Debug.Log("data futura " + dataInicial);
				Debug.Log("data futura " + dataFutura);
				Debug.Log("Total de Minutos " + (int)tempo.TotalMinutes);
				segundos = (int)tempo.TotalSeconds; 

	
			try
			{ 	//Atualiza no servidor os atributos
				IDbCommand cmnd = dbconn.CreateCommand();
				cmnd.CommandText = "update Personagem_equipeluta1 set " +
					"EquipeLuta_DataTreinoInicio = @inicio, " + 
					"EquipeLuta_DataTreinoFinal = @final, " +
					"EquipeLuta_FormaEspecial = " + 3 +
					" where EquipeLuta_cod = @cod";
				AdicionarParametro(cmnd, "@inicio", dataInicial);
				AdicionarParametro(cmnd, "@final", dataFutura);
				AdicionarParametro(cmnd, "@cod", Dados_Personagem_01._Perso_Cod);
				cmnd.ExecuteNonQuery();
				
				atualizado = true;
				
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_01>().chamarCronometro();

			} catch (Exception ex)
			{

				atualizado = false;
				Debug.Log("Resultado ERRO: " + ex.ToString());
				GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
				

			} 
		
	}

	/// <summary>
	/// Same as treino01Hora, but for twenty-four hours: segundos becomes 86400 and
	/// EquipeLuta_FormaEspecial becomes 4.
	/// </summary>
	public void treino24Horas(){

				string dataServer = string.Empty;
				try {
					 dataServer = GetNetworkTime().ToString();
				} catch (Exception ex)
				{
					Debug.Log(ex);
				}

				DateTime dataInicial = Convert.ToDateTime(dataServer);
				DateTime dataFutura = dataInicial.AddHours(24);
				TimeSpan tempo = Convert.ToDateTime(dataFutura) - dataInicial;
					
				Debug.Log("data futura " + dataInicial);
				Debug.Log("data futura " + dataFutura);
				Debug.Log("Total de Minutos " + (int)tempo.TotalMinutes);
				segundos = (int)tempo.TotalSeconds; 

	
			try
			{ 	//Atualiza no servidor os atributos
				IDbCommand cmnd = dbconn.CreateCommand();
				cmnd.CommandText = "update Personagem_equipeluta1 set " +
					"EquipeLuta_DataTreinoInicio = @inicio, " + 
					"EquipeLuta_DataTreinoFinal = @final, " +
					"EquipeLuta_FormaEspecial = " + 4 +
					" where EquipeLuta_cod = @cod";
				AdicionarParametro(cmnd, "@inicio", dataInicial);
				AdicionarParametro(cmnd, "@final", dataFutura);
				AdicionarParametro(cmnd, "@cod", Dados_Personagem_01._Perso_Cod);
				
				cmnd.ExecuteNonQuery();
				
				atualizado = true;

				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_01>().chamarCronometro();
				

			} catch (Exception ex)
			{

				atualizado = false;
				Debug.Log("Resultado ERRO: " + ex.ToString());
				GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
				

			} 

		
	}

		/// <summary>
		/// Rolls the easy-tier gains, stores them in the Dados_Personagem_01 *Plus fields and shows
		/// them in children 1 to 4 of the result panel. UnityEngine.Random.Range with int arguments
		/// excludes the maximum, so HP gain is 2500 × (3 to 7), from 7500 to 17500, points range
		/// from 1000 to 2999, and valorAumentaSkill is 1 or 2.
		/// </summary>
		public void treinoFacil()
	{
		

		GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

		somarLevel = 1;
		Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
		

		Dados_Personagem_01._persoPontosPlus = UnityEngine.Random.Range(1000,3000);	
		//Valor para achar o HP
		int HP = UnityEngine.Random.Range(3,8);
		// The multiplier of 1 leaves the value unchanged. It is kept so all four tiers use the
		// same formula shape.
		Dados_Personagem_01._persoHPPlus = (1000 + 1500)*HP;
		Dados_Personagem_01._persoHPPlus *= somarLevel;
		decimal persoHp = Dados_Personagem_01._persoHP + Dados_Personagem_01._persoHPPlus;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoHPPlus)  + " +";
		print("HP AUMENTOU: " + Dados_Personagem_01._persoHPPlus);
		//Valor para achar o KI
		int KI = UnityEngine.Random.Range(3,8);
		Dados_Personagem_01._persoKIPlus = (1000 + 550)*KI; 
		Dados_Personagem_01._persoKIPlus *= somarLevel;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoKIPlus)  + " +";
		print("KI AUMENTOU: " + Dados_Personagem_01._persoKIPlus);
		//Valor para achar o ATAQUE
		int ATAQUE = UnityEngine.Random.Range(2,5);
		// Attack gain is 1550 × (2 to 4), giving 3100 to 6200. Defense gain below is 1300 × (2 to
		// 4).
		Dados_Personagem_01._persoAtaquePlus = (1000 + 550)*ATAQUE;
		Dados_Personagem_01._persoAtaquePlus *= somarLevel;
		decimal persoAtaque = Dados_Personagem_01._persoAtaque + Dados_Personagem_01._persoAtaquePlus;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoAtaquePlus)  + " +";
		print("ATAQUE AUMENTOU: " + Dados_Personagem_01._persoAtaquePlus);
		//Valor para achar o DEFESA
		int DEFESA = UnityEngine.Random.Range(2,5);
		Dados_Personagem_01._persoDefesaPlus = (1000 + 300)*DEFESA;
		Dados_Personagem_01._persoDefesaPlus *= somarLevel;
		decimal persoDefesa = Dados_Personagem_01._persoDefesa + Dados_Personagem_01._persoDefesaPlus;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoDefesaPlus)  + " +";
		print("DEFESA AUMENTOU: " + Dados_Personagem_01._persoDefesaPlus);



		decimal persoPoderLuta = 0;
            // Fighting power uses the totals after the gain, not the gain alone. For example, HP
            // 10000 + 12500 gives 22500 / 5 = 4500, attack 2000 + 3100 gives 5100, and defense
            // 1500 + 2600 gives 4100, for a total of 13700. Truncate drops the fraction left by
            // the decimal division.
            persoPoderLuta = ((persoHp / 5)+ persoDefesa + persoAtaque);
			persoPoderLuta = Math.Truncate(persoPoderLuta);
			Dados_Personagem_01._persoPoderLutaPlus = persoPoderLuta;

		valorAumentaSkill = UnityEngine.Random.Range(1, 3);
		
	}

		/// <summary>
		/// Normal tier with multiplier 2. HP gain is 5500 × (5 to 9) × 2, from 55000 to 99000. KI
		/// is 3550 × (5 to 9) × 2, attack 2500 × (2 to 4) × 2, defense 2550 × (2 to 4) × 2, points
		/// 4000 to 9999 and valorAumentaSkill 2 to 4. Fighting power uses the same total-based
		/// formula.
		/// </summary>
		public void treinoNormal()
	{

		GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

		somarLevel = 2;
		Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);

		Dados_Personagem_01._persoPontosPlus = UnityEngine.Random.Range(4000,10000);	
		
		//Valor para achar o HP
		int HP = UnityEngine.Random.Range(5,10);
		Dados_Personagem_01._persoHPPlus = (1000 + 4500)*HP;
		Dados_Personagem_01._persoHPPlus *= somarLevel;
		decimal persoHp = Dados_Personagem_01._persoHP + Dados_Personagem_01._persoHPPlus;


		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoHPPlus)  + " +";
		print("HP AUMENTOU: " + Dados_Personagem_01._persoHPPlus);
		//Valor para achar o KI
		int KI = UnityEngine.Random.Range(5,10);
		Dados_Personagem_01._persoKIPlus = (1000 + 2550)*KI; 
		Dados_Personagem_01._persoKIPlus *= somarLevel;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoKIPlus)  + " +";
		print("KI AUMENTOU: " + Dados_Personagem_01._persoKIPlus);
		//Valor para achar o ATAQUE
		int ATAQUE = UnityEngine.Random.Range(2,5);
		Dados_Personagem_01._persoAtaquePlus = (500 + 2000)*ATAQUE;
		Dados_Personagem_01._persoAtaquePlus *= somarLevel;
		decimal persoAtaque = Dados_Personagem_01._persoAtaque + Dados_Personagem_01._persoAtaquePlus;


		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoAtaquePlus)  + " +";
		print("ATAQUE AUMENTOU: " + Dados_Personagem_01._persoAtaquePlus);
		//Valor para achar o DEFESA
		int DEFESA = UnityEngine.Random.Range(2,5);
		Dados_Personagem_01._persoDefesaPlus = (500 + 2050)*DEFESA;
		Dados_Personagem_01._persoDefesaPlus *= somarLevel;
		decimal persoDefesa = Dados_Personagem_01._persoDefesa + Dados_Personagem_01._persoDefesaPlus;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoDefesaPlus)  + " +";
		print("DEFESA AUMENTOU: " + Dados_Personagem_01._persoDefesaPlus);


		decimal persoPoderLuta = 0;
            persoPoderLuta = ((persoHp / 5)+ persoDefesa + persoAtaque);
			persoPoderLuta = Math.Truncate(persoPoderLuta);
			Dados_Personagem_01._persoPoderLutaPlus = persoPoderLuta;

		valorAumentaSkill = UnityEngine.Random.Range(2, 5);
		
	}

		/// <summary>
		/// Hard tier with multiplier 4. HP gain is 15500 × (5 to 9) × 4, from 310000 to 558000. KI
		/// is 10050 × (5 to 9) × 4, attack 8500 × (3 or 4) × 4, defense 8050 × (3 or 4) × 4, points
		/// 8000 to 19999 and valorAumentaSkill 4 to 6.
		/// </summary>
		public void treinoDificil()
	{
		

		GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

		somarLevel = 4;
		Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);

		Dados_Personagem_01._persoPontosPlus = UnityEngine.Random.Range(8000,20000);	
		

		//Valor para achar o HP
		int HP = UnityEngine.Random.Range(5,10);
		Dados_Personagem_01._persoHPPlus = (500 + 15000)*HP;
		Dados_Personagem_01._persoHPPlus *= somarLevel;
		decimal persoHp = Dados_Personagem_01._persoHP + Dados_Personagem_01._persoHPPlus;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoHPPlus)  + " +";
		print("HP AUMENTOU: " + Dados_Personagem_01._persoHPPlus);
		//Valor para achar o KI
		int KI = UnityEngine.Random.Range(5,10);
		Dados_Personagem_01._persoKIPlus = (50 + 10000)*KI; 
		Dados_Personagem_01._persoKIPlus *= somarLevel;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoKIPlus)  + " +";
		print("KI AUMENTOU: " + Dados_Personagem_01._persoKIPlus);
		//Valor para achar o ATAQUE
		int ATAQUE = UnityEngine.Random.Range(3,5);
		Dados_Personagem_01._persoAtaquePlus = (500 + 8000)*ATAQUE;
		Dados_Personagem_01._persoAtaquePlus *= somarLevel;
		decimal persoAtaque = Dados_Personagem_01._persoAtaque + Dados_Personagem_01._persoAtaquePlus;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoAtaquePlus)  + " +";
		print("ATAQUE AUMENTOU: " + Dados_Personagem_01._persoAtaquePlus);
		//Valor para achar o DEFESA
		int DEFESA = UnityEngine.Random.Range(3,5);
		Dados_Personagem_01._persoDefesaPlus = (50 + 8000)*DEFESA;
		Dados_Personagem_01._persoDefesaPlus *= somarLevel;
		decimal persoDefesa = Dados_Personagem_01._persoDefesa + Dados_Personagem_01._persoDefesaPlus;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoDefesaPlus)  + " +";
		print("DEFESA AUMENTOU: " + Dados_Personagem_01._persoDefesaPlus);


		decimal persoPoderLuta = 0;
            persoPoderLuta = ((persoHp / 5)+ persoDefesa + persoAtaque);
			persoPoderLuta = Math.Truncate(persoPoderLuta);
			Dados_Personagem_01._persoPoderLutaPlus = persoPoderLuta;

			valorAumentaSkill = UnityEngine.Random.Range(4, 7);
		
	}

		/// <summary>
		/// Insane tier with multiplier 5. HP gain is 50000 × (10 to 19) × 5, from 2,500,000 to
		/// 4,750,000. KI is 35000 × (10 to 19) × 5, attack 25000 × (7 to 9) × 5, defense 24000 × (7
		/// to 9) × 5, points 100000 to 499999 and valorAumentaSkill 15 to 24.
		/// </summary>
		public void treinoInsano()
	{
		

		GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);

		somarLevel = 5;
		Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);

		Dados_Personagem_01._persoPontosPlus = UnityEngine.Random.Range(100000,500000);
			
		//Valor para achar o HP
		int HP = UnityEngine.Random.Range(10,20);
		Dados_Personagem_01._persoHPPlus = (50000)*HP;
		Dados_Personagem_01._persoHPPlus *= somarLevel;
		decimal persoHp = Dados_Personagem_01._persoHP + Dados_Personagem_01._persoHPPlus;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoHPPlus)  + " +";
		print("HP AUMENTOU: " + Dados_Personagem_01._persoHPPlus);
		//Valor para achar o KI
		int KI = UnityEngine.Random.Range(10,20);
		Dados_Personagem_01._persoKIPlus = (35000)*KI; 
		Dados_Personagem_01._persoKIPlus *= somarLevel;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoKIPlus)  + " +";
		print("KI AUMENTOU: " + Dados_Personagem_01._persoKIPlus);
		//Valor para achar o ATAQUE
		int ATAQUE = UnityEngine.Random.Range(7,10);
		Dados_Personagem_01._persoAtaquePlus = (25000)*ATAQUE;
		Dados_Personagem_01._persoAtaquePlus *= somarLevel;
		decimal persoAtaque = Dados_Personagem_01._persoAtaque + Dados_Personagem_01._persoAtaquePlus;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoAtaquePlus)  + " +";
		print("ATAQUE AUMENTOU: " + Dados_Personagem_01._persoAtaquePlus);
		//Valor para achar o DEFESA
		int DEFESA = UnityEngine.Random.Range(7,10);
		Dados_Personagem_01._persoDefesaPlus = (24000)*DEFESA;
		Dados_Personagem_01._persoDefesaPlus *= somarLevel;
		decimal persoDefesa = Dados_Personagem_01._persoDefesa + Dados_Personagem_01._persoDefesaPlus;

		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = String.Format("{0:N0}",Dados_Personagem_01._persoDefesaPlus)  + " +";
		print("DEFESA AUMENTOU: " + Dados_Personagem_01._persoDefesaPlus);


		decimal persoPoderLuta = 0;
            persoPoderLuta = ((persoHp / 5)+ persoDefesa + persoAtaque);
			persoPoderLuta = Math.Truncate(persoPoderLuta);
			Dados_Personagem_01._persoPoderLutaPlus = persoPoderLuta;

			valorAumentaSkill = UnityEngine.Random.Range(15, 25);
		
	}

		/// <summary>
		/// Reloads the three cached balances in Dados from the CONTA row for Dados._id. When no row
		/// matches, the loop does not run and the cached values stay as they were. The (int) casts
		/// require each column value to come back as an Int32.
		/// </summary>
		public void atualizarDinheiro()
		{

		IDbCommand cmnd = dbconn.CreateCommand();
		cmnd.CommandText = "SELECT * FROM CONTA WHERE Conta_Cod = @id";
		AdicionarParametro(cmnd, "@id", Dados._id);
		IDataReader reader = cmnd.ExecuteReader();

		while (reader.Read())
		{ 

			Dados._zenis = (int)reader["Conta_Zenis"];
			Dados._ZSilver = (int)reader["Conta_ZSilver"];
			Dados._ZGold = (int)reader["Conta_ZGold"];

		}

		reader.Close();
		reader = null;

	}

	/// <summary>
	/// Subtracts the tier-1 cost of 10 from item code 0 for the current account. Tiers 2 to 4 use
	/// codes 1 to 3 with costs 20, 30 and 50. The statement itself does not stop the count from
	/// going below zero, and this method does not change the cached Qtde_Itens_Sala counts.
	/// </summary>
	public void diminuiItem01(){

		int Qtde = 10;
		int ItemId = 0;

		IDbCommand cmnd = dbconn.CreateCommand();
			cmnd.CommandText = "update Meus_Itens set " +
				"ItensMeu_Qtde = " + "ItensMeu_Qtde - " + Qtde +
				" where Conta_Cod = @id" + " AND "  + "Itens_Cod = '" + ItemId + "'"; 
			AdicionarParametro(cmnd, "@id", Dados._id);
			cmnd.ExecuteNonQuery();  

	}
	public void diminuiItem02(){

		int Qtde = 20;
		int ItemId = 1;

		IDbCommand cmnd = dbconn.CreateCommand();
			cmnd.CommandText = "update Meus_Itens set " +
				"ItensMeu_Qtde = " + "ItensMeu_Qtde - " + Qtde +
				" where Conta_Cod = @id" + " AND "  + "Itens_Cod = '" + ItemId + "'"; 
			AdicionarParametro(cmnd, "@id", Dados._id);
			cmnd.ExecuteNonQuery();  

	}
	public void diminuiItem03(){

		int Qtde = 30;
		int ItemId = 2;

		IDbCommand cmnd = dbconn.CreateCommand();
			cmnd.CommandText = "update Meus_Itens set " +
				"ItensMeu_Qtde = " + "ItensMeu_Qtde - " + Qtde +
				" where Conta_Cod = @id" + " AND "  + "Itens_Cod = '" + ItemId + "'"; 
			AdicionarParametro(cmnd, "@id", Dados._id);
			cmnd.ExecuteNonQuery();  

	}
	public void diminuiItem04(){

		int Qtde = 50;
		int ItemId = 3;

		IDbCommand cmnd = dbconn.CreateCommand();
			cmnd.CommandText = "update Meus_Itens set " +
				"ItensMeu_Qtde = " + "ItensMeu_Qtde - " + Qtde +
				" where Conta_Cod = @id" + " AND "  + "Itens_Cod = '" + ItemId + "'"; 
			AdicionarParametro(cmnd, "@id", Dados._id);
			cmnd.ExecuteNonQuery();  

	}
	/// <summary>
	/// Lowers the stored ZGold by 350 without touching Dados._ZGold, so callers follow it with
	/// atualizarDinheiro.
	/// </summary>
	public void diminuiZGold(){

		int ZGold = 350;

		IDbCommand cmnd = dbconn.CreateCommand();
			cmnd.CommandText = "update Conta set " +
				"Conta_ZGold = " + "Conta_ZGold - " + ZGold +
				" where Conta_Cod = @id" ; 
			AdicionarParametro(cmnd, "@id", Dados._id);
			Debug.Log("Atualizar meu ZGold: -" + ZGold);
			
			cmnd.ExecuteNonQuery();  
	}

	/// <summary>
	/// Applies the finished training to the character row. It adds the four stat gains, the skill
	/// bonus and the points, adds four times the points to the level, and sets fighting power to
	/// the new absolute value. It also resets EquipeLuta_FormaEspecial to 0 and moves both training
	/// stamps to network time minus 24 days.
	/// </summary>
	public void atualizarStatus()
	{
		try
			{ 	
				string dataServer = string.Empty;
				try {
					 dataServer = GetNetworkTime().ToString();
				} catch (Exception ex)
				{
					Debug.Log(ex);
				}

				// An empty dataServer after a failed time query makes this throw. The outer catch
				// then runs, so nothing is written and the exception text appears on the
				// conclusion panel.
				DateTime dataNova = Convert.ToDateTime(dataServer).AddDays(-24); 
				
				Debug.Log(dataServer.ToString());

			//Atualiza no servidor os atributos
				IDbCommand cmnd = dbconn.CreateCommand();
				// For example, a points gain of 1500 adds 1500 to EquipeLuta_pontos and 6000 to
				// EquipeLuta_level.
				cmnd.CommandText = "update Personagem_equipeluta1 set " +
					   "EquipeLuta_ataque = " + "EquipeLuta_ataque + " + Dados_Personagem_01._persoAtaquePlus + ", " +
					   "EquipeLuta_defesa = " + "EquipeLuta_defesa + " + Dados_Personagem_01._persoDefesaPlus + ", " +  
					   
					   "EquipeLuta_ki = " + "EquipeLuta_ki + " + Dados_Personagem_01._persoKIPlus + ", " +  
					   "EquipeLuta_hp = " + "EquipeLuta_hp + " + Dados_Personagem_01._persoHPPlus + ", " + 
					   "EquipeLuta_FormaEspecial = 0 , " + 
					   "EquipeLuta_PontosAdicionais = " + "EquipeLuta_PontosAdicionais + " + valorAumentaSkill + ", " + 
					   "EquipeLuta_poder_luta = " + Dados_Personagem_01._persoPoderLutaPlus + ", " +
					   
					   "EquipeLuta_pontos = " + "EquipeLuta_pontos + " + Dados_Personagem_01._persoPontosPlus + ", " +
					   "EquipeLuta_level = " + "EquipeLuta_level + " + Dados_Personagem_01._persoPontosPlus * 4 + ", " + 

					   "EquipeLuta_DataTreinoInicio = @inicio, " + 
					   "EquipeLuta_DataTreinoFinal = @final " + 
					" where EquipeLuta_cod = @cod";
				AdicionarParametro(cmnd, "@inicio", dataNova);
				AdicionarParametro(cmnd, "@final", dataNova);
				AdicionarParametro(cmnd, "@cod", Dados_Personagem_01._Perso_Cod);
				cmnd.ExecuteNonQuery();
				
				atualizado = true;	

				// Counts completed trainings on this device. From the tenth onward, each
				// completion reports the achievement at 100 percent when the local user is signed
				// in.
				PlayerPrefs.SetInt("qtdeOffline", PlayerPrefs.GetInt("qtdeOffline") + 1);
                int qtOff = PlayerPrefs.GetInt("qtdeOffline");

				if (qtOff >= 10 && Social.localUser.authenticated)
					{ 
						Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool sucesso) => {

          				});
					}

			} catch (Exception ex)
			{

				atualizado = false;

				Debug.Log(ex.ToString());
				GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = ex.ToString();
				

			} 
	
	}

	/// <summary>
	/// Applies the gains to a transformation. It copies _trasformacaoNormal into Dados._perso1,
	/// reads that entry's Dragon_nome, and then writes the stat gains, the new name, level 1,
	/// resets increased by somarLevel, the new Dragon_Cod and the absolute fighting power.
	/// </summary>
	public void atualizarStatusTransformado()
	{

		Dados._perso1 = Dados_Personagem_01._trasformacaoNormal;  

		IDbCommand cmnd = dbconn.CreateCommand();
		// The lookup runs outside the try, so a failing query propagates to the caller before the
		// update is attempted.
		cmnd.CommandText = "SELECT * from Dragon_List WHERE Dragon_Cod =" + Dados_Personagem_01._trasformacaoNormal;
		IDataReader reader = cmnd.ExecuteReader();

		while (reader.Read())
		{ 
			nomePerso = (string)reader["Dragon_nome"];

		}

		reader.Close();
		reader = null;

		Debug.Log("Nome do personagem: " + nomePerso);

		
			try
			{ 	
				var level = 1;
						//Atualiza no servidor os atributos
				IDbCommand cmnd2 = dbconn.CreateCommand();
				
				cmnd2.CommandText = "update Personagem_equipeluta1 set " +
					"EquipeLuta_ataque = " + "EquipeLuta_ataque + " + Dados_Personagem_01._persoAtaquePlus + ", " +
					"EquipeLuta_nome = @nome, " +
					"EquipeLuta_defesa = " + "EquipeLuta_defesa + " + Dados_Personagem_01._persoDefesaPlus + ", " +
					"EquipeLuta_ki = " + "EquipeLuta_ki + " + Dados_Personagem_01._persoKIPlus + ", " +
					"EquipeLuta_hp = " + "EquipeLuta_hp + " + Dados_Personagem_01._persoHPPlus + ", " + 
					"EquipeLuta_level = " + level + ", " +
					"EquipeLuta_resets = " + "EquipeLuta_resets + " + somarLevel + ", " +
					"Dragon_Cod = " + Dados_Personagem_01._trasformacaoNormal + ", " +
					"EquipeLuta_poder_luta = " + Dados_Personagem_01._persoPoderLutaPlus +
					" where EquipeLuta_cod = @cod";
				AdicionarParametro(cmnd2, "@nome", nomePerso);
				AdicionarParametro(cmnd2, "@cod", Dados_Personagem_01._Perso_Cod);
				
				cmnd2.ExecuteNonQuery();
				
				atualizado = true;				
				
			} catch (Exception ex)
			{
				
				atualizado = false;
				
				GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = ex.ToString();
				
			} 
			
			
	

	}

/// <summary>
/// Every value is bound as text through Convert.ToString. DateTimes are therefore stored in the
/// current culture's format, and codes are compared as text.
/// </summary>
private static void AdicionarParametro(IDbCommand comando, string nome, object valor)
{
	IDbDataParameter parametro = comando.CreateParameter();
	parametro.ParameterName = nome;
	parametro.Value = Convert.ToString(valor);
	comando.Parameters.Add(parametro);
}

/// <summary>
/// Disposes the current connection and opens a new one, so later handlers keep working with a live
/// dbconn.
/// </summary>
private void SairDoServer()
{
	
	dbconn.Dispose();
	dbconn.Close();

	print("ConexãoFechada"); 

	// Reabre para as próximas operações da cena; a liberação final ocorre em OnDestroy
	ConectarAoServer();

}

    /// <summary>
    /// Sends a 48-byte NTP client request over UDP and reads the server's transmit timestamp. The
    /// result is converted to the device's local time zone. Callers rely on it throwing on failure:
    /// a DNS error, a missing IPv4 address or a receive timeout ends the call with an exception
    /// instead of a fallback time.
    /// </summary>
    public static DateTime GetNetworkTime()
    {
        // Dados.servidorHora supplies the host name, and "pool.ntp.org" is passed to it as its
        // argument.
        string ntpServer = Dados.servidorHora("pool.ntp.org");

        // NTP message size (RFC 2030)
        var ntpData = new byte[48];

        //Setting the Leap Indicator, Version Number and Mode values
        ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

        // When the host has no IPv4 address, Array.Find returns null and the IPEndPoint
        // constructor throws.
        var addresses = System.Net.Dns.GetHostEntry(ntpServer).AddressList;

        //The UDP port number assigned to NTP is 123
        var ipEndPoint = new System.Net.IPEndPoint(Array.Find(addresses, a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork), 123); 

        //NTP uses UDP

        using (var socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, 
            System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp))
        {
            socket.Connect(ipEndPoint);

            //Stops code hang if NTP is blocked
            socket.ReceiveTimeout = 1000;

            // With ReceiveTimeout set to 1000 ms, Receive throws a SocketException when no reply
            // arrives in time. The reply overwrites the request buffer in place.
            socket.Send(ntpData);
            socket.Receive(ntpData);
            socket.Close();
        }
    

 
          //Offset to get to the "Transmit Timestamp" field (time at which the reply 
        //departed the server for the client, in 64-bit timestamp format."
        const byte serverReplyTime = 40;

        //Get the seconds part
        ulong intPart = BitConverter.ToUInt32(ntpData, serverReplyTime);

        //Get the seconds fraction
        ulong fractPart = BitConverter.ToUInt32(ntpData, serverReplyTime + 4);

        //Convert From big-endian to little-endian
        intPart = SwapEndianness(intPart);
        fractPart = SwapEndianness(fractPart);

        // The fraction is a 32-bit share of one second. For example, fractPart 0x80000000 gives
        // (0x80000000 × 1000) / 2^32 = 500 ms.
        var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
		
		//Transformo o total de milisegundos e menos a data e Convert para data verdadeira
		//** A data 1 de Janeiro de 1900 é a data base da NTP, por isso convertemos para milisegundos antes de converter para data.  
		var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);
		
		//Transformamos essa data para o timezone do pc e entrega a hora.
		return networkDateTime.ToLocalTime(); 
    }

    /// <summary>
    /// Reverses the byte order of the low 32 bits, so 0x11223344 becomes 0x44332211. This turns the
    /// network-order fields into the order BitConverter uses on little-endian devices.
    /// </summary>
    static uint SwapEndianness(ulong x)
    {
        return (uint)(((x & 0x000000ff) << 24) +
                       ((x & 0x0000ff00) << 8) +
                       ((x & 0x00ff0000) >> 8) +
                       ((x & 0xff000000) >> 24));
    }

	
}
