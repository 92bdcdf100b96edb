/*
 * Runs a training room in a Unity game. A dropdown picks one of four training tiers and the screen
 * checks item stock. Starting a tier stamps start and end times, taken from a network time server,
 * into a local SQLite database. It also removes the item cost and starts a countdown on the
 * GameController. Finishing, either after the countdown reaches zero or early for 350 ZGold, rolls
 * random stat gains, shows them in the "Resultado" panel and adds them to the character row. State
 * moves between calls through static fields here and in Dados and Dados_Personagem_02, and through
 * one connection that is reopened after each completed action.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.IO; 

/// <summary>
/// Component that owns the SQLite connection for this room. Its public methods are meant to be
/// wired to UI events: the dropdown change, the start button, and the finish and pay-to-finish
/// buttons.
/// </summary>
public class Escolhas_Sala_02 : MonoBehaviour 
{
	//Conexão
	private string _linhaDeConexao;
	/// <summary>
	/// The single open connection used by every query here. ConectarAoServer opens it, SairDoServer
	/// replaces it with a fresh one, and OnDestroy closes it.
	/// </summary>
	private IDbConnection dbconn;
	private IDbCommand _comando;
	/// <summary>
	/// Set by GenerateConnectionString and read by ConectarAoServer, so it must be generated before
	/// any connection is opened.
	/// </summary>
	private string _stringDeConexao = string.Empty;
	
	/// <summary>
	/// Item 0 means no training; items 1 to 4 are the tiers, read through escolhas.value in
	/// escolha.
	/// </summary>
	public Dropdown escolhas;
	public Text tipoTreino;
	public Text formaTreino;
	/// <summary>
	/// Start button. It is enabled only when the selected tier's item cost is covered and no
	/// training is running.
	/// </summary>
	public Button Treino;
	public Image tipo;
	public Sprite imagem1;
	/// <summary>
	/// Tier chosen in escolha (0 to 4). It is static, so it keeps the last choice until escolha
	/// runs again, and selecaoEscolhas reads it.
	/// </summary>
	public static int numero;
	/// <summary>
	/// Gain multiplier set by the result methods: 1, 2, 4 or 5 for tiers 1 to 4.
	/// atualizarStatusTransformado also adds it to the resets column.
	/// </summary>
	public static int somarLevel;
	/// <summary>
	/// True when the last database write in a start, finish or transform method succeeded, false
	/// when it threw.
	/// </summary>
	public static bool atualizado;

	public GameObject painelErro;
	public Text textoErro;

	/// <summary>
	/// Name read from Dragon_List in atualizarStatusTransformado. If no row matches, it keeps its
	/// previous value.
	/// </summary>
	public static string nomePerso;
	
	public GameObject ladoPersonagem;
	/// <summary>
	/// World position of the character side, captured once in Start. It is the base point for the
	/// training effect spawned in selecaoEscolhas.
	/// </summary>
	public static Vector3 posicaoInicial;
	public GameObject GameController;

	public GameObject falaEncerrar;

	/// <summary>
	/// Random bonus rolled by the result methods and added to EquipeLuta_PontosAdicionais by
	/// atualizarStatus.
	/// </summary>
	public static int valorAumentaSkill;

	public AudioSource Conclusao;

	/// <summary>
	/// Prepares the database file and connection, then hides the error panel and the two popups
	/// before the first frame.
	/// </summary>
	void Awake()
	{
		// ConectarAoServer generates the same string again, so this call only guarantees the file
		// copy happens here first.
		GenerateConnectionString("dbworldNovo.db");
		ConectarAoServer();

		// Cached AudioSource. The start branches fetch it again before playing the completion
		// sound.
		Conclusao = GetComponent<AudioSource>(); 

		painelErro.SetActive(false);
		
		// The popups are the first children of "Resultado" and "NaoFinaliza". GameObject.Find only
		// returns active objects, so these parents must stay active while only their children are
		// toggled.
		GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(false);
		GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens a new connection on the database file resolved under persistentDataPath. Any failure
	/// to open throws to the caller.
	/// </summary>
	private void ConectarAoServer()
	{
		GenerateConnectionString("dbworldNovo.db");					
		string conexaoX = _stringDeConexao;	              
		dbconn = (IDbConnection) new SqliteConnection(conexaoX);
		dbconn.Open(); 
	}
	//Gerar Conexão Server
	public void GenerateConnectionString(string DatabaseName) 
	{
		//retorna o caminho dos arquivos do jogo. Ajuda a encontrar o banco de dados no celular.
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		
		//copia o arquivo para essa pasta na primeira vez que for rodar
		if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
		{
			//WWW - classe que fica responsável para buscar o arquivo na pasta assets
			WWW load = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			//Buscando o arquivo. 
			while (!load.isDone)
			{
			}
			//Escrevendo o arquivo na nova pasta 
			File.WriteAllBytes(filepath, load.bytes);
		}
		
		// At this point the file at filepath exists. It was copied from the package's assets
		// folder when it was missing or had zero length, so a valid local copy is never
		// overwritten.
		string data = filepath; //força a utilizar o caminho que pegamos no filepath
		
		// Mono's SqliteClient takes the location in the form "URI=file:<path>".
		_stringDeConexao = "URI=file:" + data;
	}
	/// <summary>
	/// Start runs after Awake, so the connection is already open when the position is captured.
	/// </summary>
	void Start()
	{
		// Stored statically so that selecaoEscolhas can place the effect relative to the original
		// spot even after the character moves.
		posicaoInicial = ladoPersonagem.transform.position;
	}
	//Escolhas do Treino
	public void escolha()
	{
		// Handles a dropdown change. Error text is cleared first, so each selection shows only the
		// message for the current choice.
		painelErro.SetActive(false);
		textoErro.text = string.Empty;

		// Index 0 resets the labels, the portrait and the tier, hides the result popup and
		// disables the start button.
		if(escolhas.value.Equals(0))
		{
			print("Nenhum");
			tipoTreino.text = string.Empty;
			formaTreino.text = string.Empty;
			imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
			tipo.sprite = imagem1;
			// With numero at 0, selecaoEscolhas skips every tier branch and only queries the
			// network time.
			numero = 0;

			GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(false);

			Treino.enabled = false;

			painelErro.SetActive(false);
			textoErro.text = string.Empty;
		}
	   
		// This is a fresh if, not an else-if, so index 0 also falls through the chain below to the
		// empty else.
		if(escolhas.value.Equals(1))
		{
			print("Fácil");
			tipoTreino.text = "Treino de 1 Hora Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite>("Mapa/Descr_008");
			tipo.sprite = imagem1;
			numero = 1;
			print (numero);
			// Affordable means no training is running (_treinoOffLine <= 0) and item01 >= 10. For
			// example, 9 items with no training running disables the button and shows the
			// missing-items message.
			if(Dados_Personagem_02._treinoOffLine <= 0 && Qtde_Itens_Sala.item01 >= 10 )
			{
				Treino.enabled = true;
			}
			else
			{
				Treino.enabled = false;

				painelErro.SetActive(true);
				textoErro.text = "Preciso ter 10 Pedaços de Carne";

				// While a training is running, the missing-items message is suppressed, so the
				// button stays disabled with no text.
				if(Dados_Personagem_02._treinoOffLine > 0)
				{
					Treino.enabled = false;
					painelErro.SetActive(false);
					textoErro.text = string.Empty;
				}
			}
		}
		else if(escolhas.value.Equals(2))	
		{
			print("Normal");
			tipoTreino.text = "Treino de 3 Horas Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite>("Mapa/Descr_009");
			tipo.sprite = imagem1;
			numero = 2;

			// Same rule for tier 2 with item02 and a cost of 20, which matches the 20 deducted by
			// diminuiItem02.
			if(Dados_Personagem_02._treinoOffLine <= 0 && Qtde_Itens_Sala.item02 >= 20 )
			{
				Treino.enabled = true;
			}
			else
			{
				Treino.enabled = false;

				painelErro.SetActive(true);
				textoErro.text = "Preciso ter 20 Porcos Assados";

				if(Dados_Personagem_02._treinoOffLine > 0)
				{
					Treino.enabled = false;
					painelErro.SetActive(false);
					textoErro.text = string.Empty;
				}
			}
		}
		else if(escolhas.value.Equals(3))	
		{
			print("Dificil");
			tipoTreino.text = "Treino de 7 Horas Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite>("Mapa/Descr_010");
			tipo.sprite = imagem1;
			numero = 3;

			// Tier 3 needs 30 of item03, which matches diminuiItem03.
			if(Dados_Personagem_02._treinoOffLine <= 0 && Qtde_Itens_Sala.item03 >= 30 )
			{
				Treino.enabled = true;
			}
			else
			{
				Treino.enabled = false;

				painelErro.SetActive(true);
				textoErro.text = "Preciso ter 30 Dinossauros Assados";

				if(Dados_Personagem_02._treinoOffLine > 0)
				{
					Treino.enabled = false;
					painelErro.SetActive(false);
					textoErro.text = string.Empty;
				}
			}
		}
		else if(escolhas.value.Equals(4))	
		{
			print("Insano");
			tipoTreino.text = "Treino de 1 Dia Selecionado";
			formaTreino.text = "Custo de Treino:";
			imagem1 = Resources.Load<Sprite>("Mapa/Descr_011");
			tipo.sprite = imagem1;
			numero = 4;

			// Tier 4 needs 50 of item04, which matches diminuiItem04.
			if(Dados_Personagem_02._treinoOffLine <= 0 && Qtde_Itens_Sala.item04 >= 50 )
			{
				Treino.enabled = true;
			}
			else
			{
				Treino.enabled = false;

				painelErro.SetActive(true);
				textoErro.text = "Preciso ter 50 Potes de Comida";

				if(Dados_Personagem_02._treinoOffLine > 0)
				{
					Treino.enabled = false;
					painelErro.SetActive(false);
					textoErro.text = string.Empty;
				}
			}
		}
		
		else
			{
			}
	}
	//Cancela a Ki
	public void cancelaki()
	{
		// FindWithTag returns one object, so each call removes at most one "Skill" object, the
		// first one found.
		Destroy(GameObject.FindWithTag("Skill"));	
	}

	//Escolha do Treino
	public void selecaoEscolhas()
	{
		// The whole start sequence sits in one try block. Any exception, including a failed time
		// request, is logged and the remaining steps are skipped.
		try
		{
			// The result is discarded. If the time server cannot be reached, this throws before
			// the effect spawns or anything is written or deducted.
			GetNetworkTime ();

			// The effect spawns for any chosen tier before the tier-specific steps run.
			if(numero >= 1)
			{
				painelErro.SetActive(false);
				textoErro.text = string.Empty;

				print(numero);

				GameObject efeitoTreino = Instantiate(
					Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"),
					new Vector3(0f,0f,0f),Quaternion.identity)as GameObject;
				
				// Parented under "Personagem_Aqui" first. The world position is set afterwards, so
				// the parent's transform does not shift it.
				efeitoTreino.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
				efeitoTreino.transform.localScale = new Vector3(1f,1f, 1f);
				efeitoTreino.transform.position = posicaoInicial;
				// For example, with posicaoInicial at (0, 10, 0), the effect ends at (0, 35, 0).
				efeitoTreino.transform.position += new Vector3(0f,25f, 0f);
			}
			// Each tier runs the same order: write start and end times, deduct items, disable the
			// button, play the sound, mark the running tier, restart the countdown, recycle the
			// connection and lock the dropdown.
			if(numero == 1)
			{
				print("Treino 2x");
				treino01Hora();
				diminuiItem01();

				Treino.enabled = false;

				Conclusao = GetComponent<AudioSource>(); 
				Conclusao.Play();

				// _treinoOffLine now holds the running tier. escolha reads it to block new starts,
				// and chamarTermino uses it to pick the result method.
				Dados_Personagem_02._treinoOffLine = 1;
				// treino01Hora already calls chamarCronometro when it succeeds. This second call
				// runs after _treinoOffLine has been set.
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_02>().chamarCronometro();
				
				// Closes and reopens the connection, so dbconn is usable for the next action.
				SairDoServer ();
				
				// The dropdown stays locked for the rest of this component's life, because nothing
				// here re-enables it.
				escolhas.enabled = false;
			}
			if(numero == 2)
			{
				print("Treino 10x");
				treino03Horas();
				diminuiItem02();

				Treino.enabled = false;

				Conclusao = GetComponent<AudioSource>(); 
				Conclusao.Play();

				Dados_Personagem_02._treinoOffLine = 2;
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_02>().chamarCronometro();
				
				SairDoServer ();
				
				escolhas.enabled = false;
			}
			if(numero == 3)
			{
				print("Treino 100x");
				treino07Horas();
				diminuiItem03();

				Treino.enabled = false;

				Conclusao = GetComponent<AudioSource>(); 
				Conclusao.Play();

				Dados_Personagem_02._treinoOffLine = 3;
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_02>().chamarCronometro();
				
				SairDoServer ();
				
				escolhas.enabled = false;
			}
			if(numero == 4)
			{
				print("Treino 1000x");
				treino24Horas();
				diminuiItem04();

				Treino.enabled = false;

				Conclusao = GetComponent<AudioSource>(); 
				Conclusao.Play();

				Dados_Personagem_02._treinoOffLine = 4;
				GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_02>().chamarCronometro();
				
				SairDoServer ();
				
				escolhas.enabled = false;
			}
		}
		catch(Exception Erro)
		{
			Debug.Log("Erro: " +Erro);
		}
	}
	//Termino Treino
	public void chamarTermino()
	{
		// Finishes the running tier only when the countdown GeraPersonagemSala_02.tempo is at or
		// below zero. Otherwise it opens the "NaoFinaliza" popup, which offers the paid early
		// finish.
		Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_02._treinoOffLine);

		if(Dados_Personagem_02._treinoOffLine == 1)
		{
			if(GeraPersonagemSala_02.tempo <= 0)
			{
				falaEncerrar.SetActive(false);
				
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
				
				print("Treino 1 Hora");
				// Gains must be rolled before atualizarStatus, because that method writes whatever
				// Dados_Personagem_02 holds at the time of the call.
				treinoFacil();
				atualizarStatus ();
				
				Treino.enabled = false;
				
				SairDoServer ();
			}
			else
			{
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
			}
		}
		// Only one branch can match, because _treinoOffLine holds a single tier number and nothing
		// here changes it.
		if(Dados_Personagem_02._treinoOffLine == 2)
		{
			if(GeraPersonagemSala_02.tempo <= 0)
			{
				falaEncerrar.SetActive(false);
				
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
				
				print("Treino 3 Horas");
				treinoNormal();
				atualizarStatus ();
				
				Treino.enabled = false;
				
				SairDoServer ();
			}
			else
			{
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
			}
		}
		if(Dados_Personagem_02._treinoOffLine == 3)
		{
			if(GeraPersonagemSala_02.tempo <= 0)
			{
				falaEncerrar.SetActive(false);
				
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
				
				print("Treino 7 Horas");
				treinoDificil();
				atualizarStatus ();
				
				Treino.enabled = false;
				
				SairDoServer ();
			}
			else
			{
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
			}
		}
		if(Dados_Personagem_02._treinoOffLine == 4)
		{
			if(GeraPersonagemSala_02.tempo <= 0)
			{
				falaEncerrar.SetActive(false);
				
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
				
				print("Treino 24 Horas");
				treinoInsano();
				atualizarStatus ();
				
				Treino.enabled = false;
				
				SairDoServer ();
			}
			else
			{
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Pays to finish before the countdown ends. The balance check uses the cached Dados._ZGold,
	/// not a fresh database read.
	/// </summary>
	public void chamarTerminoNaoAcabou()
	{
		Debug.Log("Meu Treino Escolhido: " + Dados_Personagem_02._treinoOffLine);
	
		// For example, a cached balance of 349 skips every branch and only closes the popup, while
		// 350 proceeds.
		if(Dados._ZGold >= 350)
		{
			Debug.Log("Entrou: ");
			if(Dados_Personagem_02._treinoOffLine == 1)
			{
				falaEncerrar.SetActive(false);
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
				// The 350 is subtracted in the database, then atualizarDinheiro reloads the cached
				// balances so Dados matches the row.
				diminuiZGold();
				atualizarDinheiro();
				
				print("Treino 1 Hora");
				treinoFacil();
				atualizarStatus ();
				
				Treino.enabled = false;
				
				SairDoServer ();
			}
			if(Dados_Personagem_02._treinoOffLine == 2)
			{
				falaEncerrar.SetActive(false);
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
				diminuiZGold();
				atualizarDinheiro();
				
				print("Treino 3 Horas");
				treinoNormal();
				atualizarStatus ();
				
				Treino.enabled = false;
				
				SairDoServer ();
			}
			if(Dados_Personagem_02._treinoOffLine == 3)
			{
				falaEncerrar.SetActive(false);
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
				diminuiZGold();
				atualizarDinheiro();
				
				print("Treino 7 Horas");
				treinoDificil();
				atualizarStatus ();
				
				Treino.enabled = false;
				
				SairDoServer ();
			}
			if(Dados_Personagem_02._treinoOffLine == 4)
			{
				falaEncerrar.SetActive(false);
				GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
				diminuiZGold();
				atualizarDinheiro();
				
				print("Treino 24 Horas");
				treinoInsano();
				atualizarStatus ();
				
				Treino.enabled = false;
				
				SairDoServer ();
			}
		}
		else
		{
			// With too little ZGold, nothing is charged or written and the popup is closed.
			Debug.Log("Não Entrou: ");
			GameObject.Find("NaoFinaliza").transform.GetChild(0).gameObject.SetActive(false);
		}
	}
    //Treino de 1 Hora
	public void treino01Hora()
	{
        // Stamps a 1-hour training. Network time is the start and start plus one hour is the end.
        // Both are written to the character row with FormaEspecial set to 1.
        string data = string.Empty;

   		try
		{
			// The time goes through a string using the current culture and is parsed back with the
			// same culture below. Default formatting keeps seconds and drops fractions of a
			// second.
			data = GetNetworkTime ().ToString();
		}
		catch(Exception Erro)
		{
			Debug.Log(Erro);
		}

        DateTime date1 = Convert.ToDateTime(data); //Tempo da hora
        DateTime date2 = date1.AddHours (1); //Adiciona horas
        // For this tier the span is always 60 minutes. It is used only for logging.
        TimeSpan diferenca = Convert.ToDateTime(date2) - date1;
        Debug.Log("data futura " + date1);        
        Debug.Log("data futura " + date2);
        Debug.Log("Total de Minutos " + (int)diferenca.TotalMinutes);

        try
        {
			IDbCommand cmnd = dbconn.CreateCommand();
			// FormaEspecial records the running tier (1 here). atualizarStatus sets it back to 0
			// when the training is finished.
			cmnd.CommandText = "update Personagem_equipeluta2 set EquipeLuta_DataTreinoInicio = @inicio, EquipeLuta_DataTreinoFinal = @final, EquipeLuta_FormaEspecial = " + 1 + " where EquipeLuta_cod = @cod";
			AdicionarParametro(cmnd, "@inicio", date1);
			AdicionarParametro(cmnd, "@final", date2);
			// The row is chosen by the character code held in Dados_Personagem_02._Perso_Cod.
			AdicionarParametro(cmnd, "@cod", Dados_Personagem_02._Perso_Cod);

			cmnd.ExecuteNonQuery();

			atualizado = true;

			// The countdown is restarted only after the new end time is stored.
			GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_02>().chamarCronometro();
        }
        catch (Exception erro)
        {
            // On failure, the message goes to the child at index 6 of the object tagged
            // "Painel_Conclusao_Treino".
            atualizado = false;
            Debug.Log("Resultado ERRO: " + erro);
			GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
	}
	//Treino de 3 Horas
	public void treino03Horas()
	{
        // Same as treino01Hora, but for 3 hours, with FormaEspecial set to 2.
        string data = string.Empty;
        
   		try
		{
			data = GetNetworkTime ().ToString();
		}
		catch(Exception Erro)
		{
			Debug.Log(Erro);
		}

        DateTime date1 = Convert.ToDateTime(data);
        DateTime date2 = date1.AddHours (3);
        // The logged span here is 180 minutes.
        TimeSpan diferenca = Convert.ToDateTime(date2) - date1;
        Debug.Log("data futura " + date1);        
        Debug.Log("data futura " + date2);
        Debug.Log("Total de Minutos " + (int)diferenca.TotalMinutes);
        
        try
        {
			IDbCommand cmnd = dbconn.CreateCommand();
			cmnd.CommandText = "update Personagem_equipeluta2 set EquipeLuta_DataTreinoInicio = @inicio, EquipeLuta_DataTreinoFinal = @final, EquipeLuta_FormaEspecial = " + 2 + " where EquipeLuta_cod = @cod";
			AdicionarParametro(cmnd, "@inicio", date1);
			AdicionarParametro(cmnd, "@final", date2);
			AdicionarParametro(cmnd, "@cod", Dados_Personagem_02._Perso_Cod);

			cmnd.ExecuteNonQuery();

			atualizado = true;
			
			GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_02>().chamarCronometro();
        }
        catch (Exception erro)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + erro);
			GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
	}
	//Treino de 7 Horas
	public void treino07Horas()
	{
        // Same as treino01Hora, but for 7 hours, with FormaEspecial set to 3.
        string data = string.Empty;
        
   		try
		{
			data = GetNetworkTime ().ToString();
		}
		catch(Exception Erro)
		{
			Debug.Log(Erro);
		}

        DateTime date1 = Convert.ToDateTime(data);
        DateTime date2 = date1.AddHours (7);
        // The logged span here is 420 minutes.
        TimeSpan diferenca = Convert.ToDateTime(date2) - date1;
        Debug.Log("data futura " + date1);        
        Debug.Log("data futura " + date2);
        Debug.Log("Total de Minutos " + (int)diferenca.TotalMinutes);
        
        try
        {
			IDbCommand cmnd = dbconn.CreateCommand();
			cmnd.CommandText = "update Personagem_equipeluta2 set EquipeLuta_DataTreinoInicio = @inicio, EquipeLuta_DataTreinoFinal = @final, EquipeLuta_FormaEspecial = " + 3 + " where EquipeLuta_cod = @cod";
			AdicionarParametro(cmnd, "@inicio", date1);
			AdicionarParametro(cmnd, "@final", date2);
			AdicionarParametro(cmnd, "@cod", Dados_Personagem_02._Perso_Cod);

			cmnd.ExecuteNonQuery();

			atualizado = true;
			
			GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_02>().chamarCronometro();
        }
        catch (Exception erro)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + erro);
			GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
	}
	//Treino de 24 Horas
	public void treino24Horas()
	{
        // Same as treino01Hora, but for 24 hours, with FormaEspecial set to 4.
        string data = string.Empty;
        
   		try
		{
			data = GetNetworkTime ().ToString();
		}
		catch(Exception Erro)
		{
			Debug.Log(Erro);
		}

        DateTime date1 = Convert.ToDateTime(data);
        DateTime date2 = date1.AddHours (24);
        // The logged span here is 1440 minutes.
        TimeSpan diferenca = Convert.ToDateTime(date2) - date1;
        Debug.Log("data futura " + date1);        
        Debug.Log("data futura " + date2);
        Debug.Log("Total de Minutos " + (int)diferenca.TotalMinutes);
        
        try
        {
			IDbCommand cmnd = dbconn.CreateCommand();
			cmnd.CommandText = "update Personagem_equipeluta2 set EquipeLuta_DataTreinoInicio = @inicio, EquipeLuta_DataTreinoFinal = @final, EquipeLuta_FormaEspecial = " + 4 + " where EquipeLuta_cod = @cod";
			AdicionarParametro(cmnd, "@inicio", date1);
			AdicionarParametro(cmnd, "@final", date2);
			AdicionarParametro(cmnd, "@cod", Dados_Personagem_02._Perso_Cod);

			cmnd.ExecuteNonQuery();

			atualizado = true;
			
			GameObject.FindGameObjectWithTag("GameController").GetComponent<GeraPersonagemSala_02>().chamarCronometro();
        }
        catch (Exception erro)
        {
            atualizado = false;
            Debug.Log("Resultado ERRO: " + erro);
			GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = "Erro ao Atulizar!";
        }
	}
	//Treinamento que aconteceu
	public void treinoFacil()
	{
		// Rolls tier 1 gains into Dados_Personagem_02 and shows them. It writes nothing to the
		// database; atualizarStatus does that afterwards.
		GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);
		somarLevel = 1;

		Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
		
		// Unity's integer Random.Range excludes its upper bound, so this yields 1000 to 2999.
		Dados_Personagem_02._persoPontosPlus = UnityEngine.Random.Range(1000, 3000);
		
		int numHP;
		numHP = UnityEngine.Random.Range(3, 8);
		// numHP is 3 to 7, so the HP gain ranges from 7,500 to 17,500. For example, numHP 4 gives
		// 10,000.
		Dados_Personagem_02._persoHPPlus = 2500 * numHP;
		Dados_Personagem_02._persoHPPlus = Dados_Personagem_02._persoHPPlus * somarLevel;
		
		// Only the totals of HP, attack and defense are kept, because fighting power below uses
		// those three and not KI.
		decimal HpTotal = Dados_Personagem_02._persoHP + Dados_Personagem_02._persoHPPlus;
		// Children 1 to 4 of the result popup hold the HP, KI, attack and defense labels. "{0:N0}"
		// prints the value with group separators and no decimals.
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoHPPlus) + " +";

		print("HP AUMENTOU: " + Dados_Personagem_02._persoHPPlus);

		int numKI;
		numKI = UnityEngine.Random.Range(3, 8);
		Dados_Personagem_02._persoKIPlus = 1550 * numKI;
		Dados_Personagem_02._persoKIPlus = Dados_Personagem_02._persoKIPlus * somarLevel;
		
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoKIPlus) + " +";

		print("KI AUMENTOU: " + Dados_Personagem_02._persoKIPlus);

		int numATK;
		// numATK is 2 to 4, so the attack gain ranges from 3,100 to 6,200.
		numATK = UnityEngine.Random.Range(2, 5);
		Dados_Personagem_02._persoAtaquePlus = 1550 * numATK;
		Dados_Personagem_02._persoAtaquePlus = Dados_Personagem_02._persoAtaquePlus * somarLevel;
		
		decimal AtaqueTotal = Dados_Personagem_02._persoAtaque + Dados_Personagem_02._persoAtaquePlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoAtaquePlus) + " +";
		
		print("ATAQUE AUMENTOU: " + Dados_Personagem_02._persoAtaquePlus);

		int numDEF;
		numDEF = UnityEngine.Random.Range(2, 5);
		Dados_Personagem_02._persoDefesaPlus = 1300 * numDEF;
		Dados_Personagem_02._persoDefesaPlus = Dados_Personagem_02._persoDefesaPlus * somarLevel;
		
		decimal DefesaTotal = Dados_Personagem_02._persoDefesa + Dados_Personagem_02._persoDefesaPlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoDefesaPlus) + " +";
		
		print("DEFESA AUMENTOU: " + Dados_Personagem_02._persoDefesaPlus);
		
		decimal PoderLuta = 0;
		// Fighting power is HP/5 plus defense plus attack, each including the new gain, then
		// truncated. For example, HP 60,000, defense 20,000 and attack 25,000 give 12,000 + 20,000
		// + 25,000 = 57,000.
		PoderLuta = (HpTotal/5) + DefesaTotal + AtaqueTotal;
		PoderLuta = Math.Truncate(PoderLuta);
		// This is an absolute value. atualizarStatus assigns it to the column instead of adding
		// it.
		Dados_Personagem_02._persoPoderLutaPlus = PoderLuta;
		
		// The bonus is 1 or 2.
		valorAumentaSkill = UnityEngine.Random.Range(1, 3);
	}
	//Treinamento que aconteceu
	public void treinoNormal()
	{
		// Tier 2 version of treinoFacil, with larger bases and a multiplier of 2.
		GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);
		somarLevel = 2;

		Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
		
		Dados_Personagem_02._persoPontosPlus = UnityEngine.Random.Range(4000, 10000);
		
		int numHP;
		numHP = UnityEngine.Random.Range(5, 10);
		// numHP is 5 to 9, so the HP gain is 5500 × numHP × 2, from 55,000 to 99,000.
		Dados_Personagem_02._persoHPPlus = 5500 * numHP;
		Dados_Personagem_02._persoHPPlus = Dados_Personagem_02._persoHPPlus * somarLevel;
		
		decimal HpTotal = Dados_Personagem_02._persoHP + Dados_Personagem_02._persoHPPlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoHPPlus) + " +";

		print("HP AUMENTOU: " + Dados_Personagem_02._persoHPPlus);

		int numKI;
		numKI = UnityEngine.Random.Range(5, 10);
		Dados_Personagem_02._persoKIPlus = 3550 * numKI;
		Dados_Personagem_02._persoKIPlus = Dados_Personagem_02._persoKIPlus * somarLevel;
		
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoKIPlus) + " +";

		print("KI AUMENTOU: " + Dados_Personagem_02._persoKIPlus);

		int numATK;
		numATK = UnityEngine.Random.Range(2, 5);
		Dados_Personagem_02._persoAtaquePlus = 2500 * numATK;
		Dados_Personagem_02._persoAtaquePlus = Dados_Personagem_02._persoAtaquePlus * somarLevel;
		
		decimal AtaqueTotal = Dados_Personagem_02._persoAtaque + Dados_Personagem_02._persoAtaquePlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoAtaquePlus) + " +";
		
		print("ATAQUE AUMENTOU: " + Dados_Personagem_02._persoAtaquePlus);

		int numDEF;
		numDEF = UnityEngine.Random.Range(2, 5);
		Dados_Personagem_02._persoDefesaPlus = 2550 * numDEF;
		Dados_Personagem_02._persoDefesaPlus = Dados_Personagem_02._persoDefesaPlus * somarLevel;
		
		decimal DefesaTotal = Dados_Personagem_02._persoDefesa + Dados_Personagem_02._persoDefesaPlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoDefesaPlus) + " +";
		
		print("DEFESA AUMENTOU: " + Dados_Personagem_02._persoDefesaPlus);
		
		decimal PoderLuta = 0;
		PoderLuta = (HpTotal/5) + DefesaTotal + AtaqueTotal;
		PoderLuta = Math.Truncate(PoderLuta);
		Dados_Personagem_02._persoPoderLutaPlus = PoderLuta;
		
		// The bonus is 2 to 4.
		valorAumentaSkill = UnityEngine.Random.Range(2, 5);
	}
	//Treinamento que aconteceu
	public void treinoDificil()
	{
		// Tier 3 version of treinoFacil, with a multiplier of 4.
		GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);
		somarLevel = 4;

		Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
		
		Dados_Personagem_02._persoPontosPlus = UnityEngine.Random.Range(8000, 20000);
		
		int numHP;
		numHP = UnityEngine.Random.Range(5, 10);
		// The HP gain is 15500 × (5 to 9) × 4, from 310,000 to 558,000.
		Dados_Personagem_02._persoHPPlus = 15500 * numHP;
		Dados_Personagem_02._persoHPPlus = Dados_Personagem_02._persoHPPlus * somarLevel;
		
		decimal HpTotal = Dados_Personagem_02._persoHP + Dados_Personagem_02._persoHPPlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoHPPlus) + " +";

		print("HP AUMENTOU: " + Dados_Personagem_02._persoHPPlus);

		int numKI;
		numKI = UnityEngine.Random.Range(5, 10);
		Dados_Personagem_02._persoKIPlus = 10050 * numKI;
		Dados_Personagem_02._persoKIPlus = Dados_Personagem_02._persoKIPlus * somarLevel;
		
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoKIPlus) + " +";

		print("KI AUMENTOU: " + Dados_Personagem_02._persoKIPlus);

		int numATK;
		// Range(3, 5) yields only 3 or 4.
		numATK = UnityEngine.Random.Range(3, 5);
		Dados_Personagem_02._persoAtaquePlus = 8500 * numATK;
		Dados_Personagem_02._persoAtaquePlus = Dados_Personagem_02._persoAtaquePlus * somarLevel;
		
		decimal AtaqueTotal = Dados_Personagem_02._persoAtaque + Dados_Personagem_02._persoAtaquePlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoAtaquePlus) + " +";
		
		print("ATAQUE AUMENTOU: " + Dados_Personagem_02._persoAtaquePlus);

		int numDEF;
		numDEF = UnityEngine.Random.Range(3, 5);
		Dados_Personagem_02._persoDefesaPlus = 8050 * numDEF;
		Dados_Personagem_02._persoDefesaPlus = Dados_Personagem_02._persoDefesaPlus * somarLevel;
		
		decimal DefesaTotal = Dados_Personagem_02._persoDefesa + Dados_Personagem_02._persoDefesaPlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoDefesaPlus) + " +";
		
		print("DEFESA AUMENTOU: " + Dados_Personagem_02._persoDefesaPlus);
		
		decimal PoderLuta = 0;
		PoderLuta = (HpTotal/5) + DefesaTotal + AtaqueTotal;
		PoderLuta = Math.Truncate(PoderLuta);
		Dados_Personagem_02._persoPoderLutaPlus = PoderLuta;
		
		// The bonus is 4 to 6.
		valorAumentaSkill = UnityEngine.Random.Range(4, 7);
	}
	//Treinamento que aconteceu
	public void treinoInsano()
	{
		// Tier 4 version of treinoFacil, with a multiplier of 5.
		GameObject.Find("Resultado").transform.GetChild(0).gameObject.SetActive(true);
		somarLevel = 5;

		Debug.Log("Quantas vezes vai multiplicar: " + somarLevel);
		
		Dados_Personagem_02._persoPontosPlus = UnityEngine.Random.Range(100000, 500000);
		
		int numHP;
		numHP = UnityEngine.Random.Range(10, 20);
		// The HP gain is 50000 × (10 to 19) × 5, from 2,500,000 to 4,750,000.
		Dados_Personagem_02._persoHPPlus = 50000 * numHP;
		Dados_Personagem_02._persoHPPlus = Dados_Personagem_02._persoHPPlus * somarLevel;
		
		decimal HpTotal = Dados_Personagem_02._persoHP + Dados_Personagem_02._persoHPPlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoHPPlus) + " +";

		print("HP AUMENTOU: " + Dados_Personagem_02._persoHPPlus);

		int numKI;
		numKI = UnityEngine.Random.Range(10, 20);
		Dados_Personagem_02._persoKIPlus = 35000 * numKI;
		Dados_Personagem_02._persoKIPlus = Dados_Personagem_02._persoKIPlus * somarLevel;
		
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoKIPlus) + " +";

		print("KI AUMENTOU: " + Dados_Personagem_02._persoKIPlus);

		int numATK;
		numATK = UnityEngine.Random.Range(7, 10);
		Dados_Personagem_02._persoAtaquePlus = 25000 * numATK;
		Dados_Personagem_02._persoAtaquePlus = Dados_Personagem_02._persoAtaquePlus * somarLevel;
		
		decimal AtaqueTotal = Dados_Personagem_02._persoAtaque + Dados_Personagem_02._persoAtaquePlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoAtaquePlus) + " +";
		
		print("ATAQUE AUMENTOU: " + Dados_Personagem_02._persoAtaquePlus);

		int numDEF;
		numDEF = UnityEngine.Random.Range(7, 10);
		Dados_Personagem_02._persoDefesaPlus = 24000 * numDEF;
		Dados_Personagem_02._persoDefesaPlus = Dados_Personagem_02._persoDefesaPlus * somarLevel;
		
		decimal DefesaTotal = Dados_Personagem_02._persoDefesa + Dados_Personagem_02._persoDefesaPlus;
		GameObject.Find("Resultado").transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = 
			string.Format("{0:N0}",Dados_Personagem_02._persoDefesaPlus) + " +";
		
		print("DEFESA AUMENTOU: " + Dados_Personagem_02._persoDefesaPlus);
		
		decimal PoderLuta = 0;
		PoderLuta = (HpTotal/5) + DefesaTotal + AtaqueTotal;
		PoderLuta = Math.Truncate(PoderLuta);
		Dados_Personagem_02._persoPoderLutaPlus = PoderLuta;

		// The bonus is 15 to 24.
		valorAumentaSkill = UnityEngine.Random.Range(15, 25);
	}
	//==========AUMENTA ZENIS COM BASE NO NOVO VALOR DE ZENIS NO BANCO =========
	public void atualizarDinheiro()
	{
		// Reloads the three balances for account Dados._id from CONTA into Dados. The casts expect
		// each column to come back as an int. If no row matches, the cached values are left
		// unchanged.
		IDbCommand cmnd_read = dbconn.CreateCommand();
		IDataReader reader;
		string query = "SELECT * FROM CONTA WHERE Conta_Cod = @conta";
		cmnd_read.CommandText = query;
		AdicionarParametro(cmnd_read, "@conta", Dados._id);
		reader = cmnd_read.ExecuteReader();
		while (reader.Read())
		{
			Dados._zenis = (int) reader["Conta_Zenis"];
			Dados._ZSilver = (int) reader["Conta_ZSilver"];
			Dados._ZGold = (int) reader["Conta_ZGold"];
		}
		reader.Close();
		reader = null;
	}
	//Diminui a Quantidade de itens do Jogador
	public void diminuiItem01()
	{
		// Removes the tier 1 cost of 10 from item code '0' for the current account. The database
		// value is not checked here; escolha checked the cached Qtde_Itens_Sala count instead.
		int AtualizaQtdeUpdateItem = 10;
		int added = 0;
		//Diminuir a quantidade de itens do jogador
		IDbCommand cmnd = dbconn.CreateCommand();					
		cmnd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + AtualizaQtdeUpdateItem +" where Conta_Cod = @conta AND Itens_Cod = '" + added + "'";
		AdicionarParametro(cmnd, "@conta", Dados._id);
		Debug.Log ("AQUI DELETOU: " + AtualizaQtdeUpdateItem + " " + added + " " + Dados._id);
		cmnd.ExecuteNonQuery();
	}

	//Diminui a Quantidade de itens do Jogador
	public void diminuiItem02()
	{
		// Tier 2 cost: 20 of item code '1'.
		int AtualizaQtdeUpdateItem = 20;
		int added = 1;
		//Diminuir a quantidade de itens do jogador
		IDbCommand cmnd = dbconn.CreateCommand();					
		cmnd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + AtualizaQtdeUpdateItem +" where Conta_Cod = @conta AND Itens_Cod = '" + added + "'";
		AdicionarParametro(cmnd, "@conta", Dados._id);
		cmnd.ExecuteNonQuery();
	}

	//Diminui a Quantidade de itens do Jogador
	public void diminuiItem03()
	{
		// Tier 3 cost: 30 of item code '2'.
		int AtualizaQtdeUpdateItem = 30;
		int added = 2;
		//Diminuir a quantidade de itens do jogador
		IDbCommand cmnd = dbconn.CreateCommand();					
		cmnd.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - " + AtualizaQtdeUpdateItem +" where Conta_Cod = @conta AND Itens_Cod = '" + added + "'";
		AdicionarParametro(cmnd, "@conta", Dados._id);
		cmnd.ExecuteNonQuery();
	}

	//Diminui a Quantidade de itens do Jogador
	public void diminuiItem04()
	{
		// Tier 4 cost: 50 of item code '3'.
		int AtualizaQtdeUpdateItem = 50;
		int added = 3;
		//Diminuir a quantidade de itens do jogador
		IDbCommand cmnd = dbconn.CreateCommand();					
		cmnd.CommandText = "update Meus_Itens set ItensMeu_Qtde =  ItensMeu_Qtde - " + AtualizaQtdeUpdateItem +" where Conta_Cod = @conta AND Itens_Cod = '" + added + "'";
		AdicionarParametro(cmnd, "@conta", Dados._id);
		cmnd.ExecuteNonQuery();
	}

	//  ==========  DIMINUI O PERSONAGEM PRINCIPAL DOS ZENIS  ==========
	public void diminuiZGold()
	{
		// Subtracts 350 ZGold in the database only. The cached Dados._ZGold changes when
		// atualizarDinheiro runs next.
		int atualiza_ZGold = 350;
		//Diminuir a quantidade de Zeni do jogador
		IDbCommand cmnd = dbconn.CreateCommand();					
		cmnd.CommandText = "update Conta set Conta_ZGold = Conta_ZGold - " + atualiza_ZGold +" where Conta_Cod = @conta";
		AdicionarParametro(cmnd, "@conta", Dados._id);
		Debug.Log("Atualizar meu ZGold: -" + atualiza_ZGold);
		cmnd.ExecuteNonQuery();

	}

	//Atualiza Status do Personagem
	public void atualizarStatus()
	{
		// Writes the rolled gains into the character row and clears the training state. It then
		// counts the completion for the achievement check. Any failure sets atualizado to false
		// and shows the exception text on the result panel.
		try
		{
			string data = string.Empty;
			
			try
			{
				data = GetNetworkTime ().ToString();
			}
			catch(Exception Erro)
			{
				Debug.Log(Erro);
			}

			DateTime date1 = Convert.ToDateTime(data);
			// Both the start and end columns are set to this moment, 24 days before the network
			// time, so the stored end time is already in the past.
			DateTime date2 = date1.AddDays (-24);
			
			Debug.Log(data.ToString());
			
			IDbCommand cmnd = dbconn.CreateCommand();
			// Attack, defense, KI, HP, bonus points and pontos are added to the current values.
			// Fighting power is assigned outright, FormaEspecial returns to 0, and level grows by
			// four times the points. For example, 2,000 points add 8,000 levels.
			cmnd.CommandText = "update Personagem_equipeluta2 set EquipeLuta_ataque = EquipeLuta_ataque + " + Dados_Personagem_02._persoAtaquePlus + ", EquipeLuta_defesa = EquipeLuta_defesa + " + Dados_Personagem_02._persoDefesaPlus +
				", EquipeLuta_ki = EquipeLuta_ki + " + Dados_Personagem_02._persoKIPlus + ", EquipeLuta_hp = EquipeLuta_hp + " + 
				Dados_Personagem_02._persoHPPlus + ", EquipeLuta_FormaEspecial = 0 " + ", EquipeLuta_PontosAdicionais = EquipeLuta_PontosAdicionais + " + valorAumentaSkill + ", EquipeLuta_poder_luta = " + Dados_Personagem_02._persoPoderLutaPlus + 
				", EquipeLuta_pontos = EquipeLuta_pontos + " + Dados_Personagem_02._persoPontosPlus + ", EquipeLuta_level = EquipeLuta_level + " + (Dados_Personagem_02._persoPontosPlus * 4)	
				+ ", EquipeLuta_DataTreinoInicio = @inicio, EquipeLuta_DataTreinoFinal = @final" + " where EquipeLuta_cod = @cod";
			AdicionarParametro(cmnd, "@inicio", date2);
			AdicionarParametro(cmnd, "@final", date2);
			AdicionarParametro(cmnd, "@cod", Dados_Personagem_02._Perso_Cod);

			cmnd.ExecuteNonQuery();
			
			atualizado = true;

			// PlayerPrefs.GetInt returns 0 for a missing key, so the first completion stores 1.
			PlayerPrefs.SetInt("qtdeOffline", PlayerPrefs.GetInt("qtdeOffline") + 1);
			int qtdeAchiev = PlayerPrefs.GetInt("qtdeOffline");

			// ==============================  ACHIEVEMENTS  ==============================   //
			if(qtdeAchiev >= 10 && Social.localUser.authenticated)
			{
				// Reported only after ten or more completions and only when the local user is
				// signed in. The callback ignores the success flag.
				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool sucesso) => 
			    {
			        //Aqui sucesso vai ser falso se n conseguiu enviar as informações para o google play
			    });
			}
		}
		catch(Exception Erro)
		{
			atualizado = false;
			Debug.Log(Erro.ToString());
			GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = Erro.ToString();
		}
	}

	//Atualiza Status do Personagem caso esteja transformado
	public void atualizarStatusTransformado()
	{
		// Applies the rolled gains to a transformation. It switches the character to the
		// Dragon_List entry _trasformacaoNormal, copies that entry's name, sets level to 1 and
		// adds somarLevel to resets.
		Dados._perso2 = Dados_Personagem_02._trasformacaoNormal;

		IDbCommand cmnd_read = dbconn.CreateCommand();
		IDataReader reader;
		// If several rows match, the last one read wins. If none match, nomePerso keeps its
		// earlier value.
		string query = "SELECT * from Dragon_List WHERE Dragon_Cod =" + Dados_Personagem_02._trasformacaoNormal;
		cmnd_read.CommandText = query;
		reader = cmnd_read.ExecuteReader();
		while (reader.Read())
		{
			nomePerso = (string) reader["Dragon_nome"];
		}
		reader.Close();
		reader = null;

		Debug.Log("Nome do personagem: " + nomePerso);

		try
		{
			int level = 1;

			IDbCommand cmnd = dbconn.CreateCommand();
			// Here level is assigned 1 rather than increased, and Dragon_Cod is replaced with the
			// transformation code.
			cmnd.CommandText = "update Personagem_equipeluta2 set EquipeLuta_ataque = EquipeLuta_ataque + " + Dados_Personagem_02._persoAtaquePlus + ", EquipeLuta_nome = @nome, EquipeLuta_defesa = EquipeLuta_defesa + " + Dados_Personagem_02._persoDefesaPlus +
				", EquipeLuta_ki = EquipeLuta_ki + " + Dados_Personagem_02._persoKIPlus + ", EquipeLuta_hp = EquipeLuta_hp + " + 
				Dados_Personagem_02._persoHPPlus + ", EquipeLuta_level = " + level + ", EquipeLuta_resets = EquipeLuta_resets + " + somarLevel + ", Dragon_Cod = " + Dados_Personagem_02._trasformacaoNormal + ", EquipeLuta_poder_luta = " + Dados_Personagem_02._persoPoderLutaPlus
				+ " where EquipeLuta_cod = @cod";
			AdicionarParametro(cmnd, "@nome", nomePerso);
			AdicionarParametro(cmnd, "@cod", Dados_Personagem_02._Perso_Cod);

			cmnd.ExecuteNonQuery();

			atualizado = true;
		}
		catch(Exception Erro)
		{
			atualizado = false;
			GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = Erro.ToString();
		}
	}

	//Adiciona um parâmetro de texto ao comando
	private static void AdicionarParametro(IDbCommand cmnd, string nome, object valor)
	{
		// Every value is bound as a string. A DateTime therefore reaches the database formatted by
		// the current culture, and numbers are bound as their text form.
		IDbDataParameter parametro = cmnd.CreateParameter();
		parametro.ParameterName = nome;
		parametro.Value = Convert.ToString(valor);
		cmnd.Parameters.Add(parametro);
	}
	
	//Sair do Server
	private void SairDoServer()
	{
		// Drops the current connection and opens a new one on the same file. The database file
		// check in GenerateConnectionString runs again as part of this.
		dbconn.Dispose(); 
		dbconn.Close();
		Debug.Log("ConexãoFechada");
		ConectarAoServer();
	}

	/// <summary>
	/// Runs when the component is destroyed. The null check covers the case where Awake never
	/// opened a connection.
	/// </summary>
	void OnDestroy()
	{
		if (dbconn != null)
		{
			dbconn.Close();
			dbconn.Dispose();
		}
	}

	//Hora do Server NTP
	//Essa função faz a requisição ao primeiro servidor NTP retornado para pool.ntp.org e retorna a data e hora local.
	public static DateTime GetNetworkTime()
	{
		// Builds a 48-byte request with only the first header byte set. The reply is received into
		// the same buffer.
		byte[] ntpData = new byte[48]; //Array que vai receber o envio e o recebimento do pacote NTP.
		ntpData[0] = 0x1B; //Daqui pra baixo configura a requisição NTP.

		//Para verificar sugestões de lista de servidores/hosts NTP, consultar o Link: http://support.ntp.org/bin/view/Servers/StratumTwoTimeServers
		IPAddress[] addresses = Dns.GetHostEntry(Dados.servidorHora("pool.ntp.org")).AddressList; //A lista de endereços do host; apenas o primeiro é consultado.
		
		Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp); 
		socket.Connect(new IPEndPoint(Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork), 123)); //Faz a conexão com a porta 123(Padrão NTP).
		// The timeout is set before Receive, so a silent server makes Receive throw after 1000 ms.
		// Callers see this as an exception.
		socket.ReceiveTimeout = 1000; //Tempo máximo de espera para receber o pacote. Como é uma requisição a server a prioridade é a resposta mais rápida, sendo assim foi configurado para 1000 ms no máximo(1 segundo).
		socket.Send(ntpData); //Envia a requisição.
		socket.Receive(ntpData); //Recebe a requisição do NTP e salva no array de byte ntpData.
		socket.Close();

		//Isolando os dados do NTP.
		ulong intPart = (ulong)ntpData[40] << 24 | (ulong)ntpData[41] << 16 | (ulong)ntpData[42] << 8 | (ulong)ntpData[43];
		ulong fractPart = (ulong)ntpData[44] << 24 | (ulong)ntpData[45] << 16 | (ulong)ntpData[46] << 8 | (ulong)ntpData[47];

		//Faz a conversão dos dados do NTP.
		var milliseconds = (intPart * 1000ul) + ((fractPart * 1000ul) / 0x100000000ul);
		// Seconds are counted from 1 January 1900 UTC, and the result is converted to the device's
		// local time zone before it is returned.
		var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

		//Retorna a data e hora local.
		return networkDateTime.ToLocalTime();
	}
	
	static uint SwapEndianness(ulong x) 
	{
		return (uint) (((x & 0x000000ff) << 24) +
		               ((x & 0x0000ff00) << 8) +
		               ((x & 0x00ff0000) >> 8) +
		               ((x & 0xff000000) >> 24));
	}
}
