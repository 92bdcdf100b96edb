/*
 * Spawns the character prefab chosen by Dados._perso3 and, while
 * Dados_Personagem_03._treinoOffLine is positive, runs a countdown to that character's stored
 * training end time. Awake hides the panel, prepares and opens the local SQLite copy of
 * dbworldNovo.db, and probes NTP time. Start then builds the character, and gerarPersonagem ends
 * by calling chamarCronometro. That method compares the end date from Personagem_equipeluta3 with
 * NTP time and loads the remaining seconds into the static tempo through GerarTime. Update counts
 * tempo down every frame and writes it into qtdeResets as HH:MM:SS.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using System.Data;
using Mono.Data.SqliteClient;
using System.Net.Sockets;
using System;
using System.Net;



public class GeraPersonagemSala_03 : MonoBehaviour {

	string _stringDeConexao = string.Empty;
	private string _linhaDeConexao;
	private IDbConnection dbconn;
	private IDbCommand _comando;
	public GameObject ladoPersonagem;
	/// <summary>
	/// Copied from ladoPersonagem in gerarPersonagem. It is static, so all instances of this class
	/// share it.
	/// </summary>
	public static Vector3 posicaoInicial;
	/// <summary>
	/// Holds whole minutes left as set by chamarCronometro. GerarTime multiplies it by 60 in place,
	/// so afterwards it holds seconds.
	/// </summary>
	public static int tempoCalcula=0;
	public GameObject painelTransform;
	public Text qtdeResets;
	/// <summary>
	/// Seconds left on the countdown, decremented in Update. It is static, so all instances of this
	/// class share it.
	/// </summary>
	public static float tempo;
	/// <summary>
	/// Capped at 60 by chamarCronometro and shrunk each frame in Update. It is reset to 60 when it
	/// reaches zero or below.
	/// </summary>
	private float numeroData=60f;



	void Awake()
	{
		
		painelTransform.SetActive (false);
		GenerateConnectionString ("dbworldNovo.db");
		
		ConectarAoServer ();
		// Any failure here (DNS, no IPv4 address, or no reply within 1000 ms) activates the first
		// child of faltaRecompensa. The returned time is discarded.
		try{
			GetNetworkTime();
		}catch{
			GameObject.Find("faltaRecompensa").transform.GetChild(0).gameObject.SetActive(true);
		}
		
	}
	void Start () 
	{
		
		gerarPersonagem ();
	}

	/// <summary>
	/// Each call creates and opens a new SqliteConnection, which replaces dbconn.
	/// </summary>
	private void ConectarAoServer()
	{
		// caminho do database Sqlite
		GenerateConnectionString ("dbworldNovo.db");
		string connection = _stringDeConexao;
		dbconn = (IDbConnection)new SqliteConnection(connection);
		// abre o banco de dados
		dbconn.Open();
	}
	public void GenerateConnectionString(string DatabaseName)
	{
		// define o caminho do database e confere se o arquivo existe
		string filepath = Application.persistentDataPath + "/" + DatabaseName;
		// The database is copied out of the packaged assets only when the file is absent or zero
		// bytes long. A non-empty copy is kept as is.
		if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
		{
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			// Blocks the frame until the load finishes, so the bytes are complete before they are
			// written.
			while (!loadDB.isDone) { }
			File.WriteAllBytes(filepath, loadDB.bytes);
		}
		
		string dbPath = filepath;
		// define a string de conexão
		_stringDeConexao = "URI=file:" + dbPath; 
		
	}
	void Update () 
	{
		
			if(tempo>=0)
			{
			tempo -= Time.deltaTime;
			// Each frame scales numeroData by (1 - deltaTime × 0.000289). At 60 with a 0.02 s
			// frame, it drops by about 0.00035.
			numeroData-=numeroData * Time.deltaTime * 0.000289f;
			// The int cast happens before the divisions, so they are integer divisions. For tempo
			// = 3725.4 the label reads 01:02:05.
			qtdeResets.text=((int)tempo/60/60).ToString("00")+":"+((int)tempo/60%60).ToString("00")+":"+((int)tempo%60).ToString("00");
				if(numeroData<=0)
				{
					numeroData=60f;
				}
			}
			else
			{
				qtdeResets.text="Terminou!";
			}

		
	}
	public void gerarPersonagem()
	{
		posicaoInicial = ladoPersonagem.transform.position;
		string gera ;
		// Pads the value to four digits to form the prefab name: 7 becomes 0007, 42 becomes 0042,
		// 123 becomes 0123, and 1000 or more is used as is.
		if(Dados._perso3<10)
		{
			gera ="000"+Dados._perso3.ToString();
			
		}
	else if(Dados._perso3>=10 && Dados._perso3<100)
		{
			gera ="00"+Dados._perso3.ToString();
		}
		else if(Dados._perso3>=100 && Dados._perso3<1000)
		{
			gera ="0"+Dados._perso3.ToString();
		}
		else {
			gera =Dados._perso3.ToString();
		}
		GameObject minhaPasta = Instantiate (Resources.Load("Batalha/Guerreiros/"+gera), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		minhaPasta.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
		minhaPasta.transform.localScale = new Vector3(1,1,1);
		minhaPasta.transform.position=posicaoInicial;
		Debug.Log ("Foi até aqui!");
		
		// With offline training active, an effect prefab is placed 25 units above the character.
		// Otherwise the first object tagged Skill is destroyed.
		if(Dados_Personagem_03._treinoOffLine>0)
		{
			GameObject habilidade2 = Instantiate (Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
			habilidade2.transform.SetParent (GameObject.Find ("Personagem_Aqui").transform);
			habilidade2.transform.localScale = new Vector3 (1, 1, 1);
			habilidade2.transform.position=posicaoInicial;
			habilidade2.transform.position+=new Vector3(0f ,25,0);
		}
		else
		{
			Destroy(GameObject.FindWithTag("Skill"));
			
		}
		chamarCronometro();
		
	}
	/// <summary>
	/// Converts minutes to seconds, for example 90 becomes 5400 and tempo becomes 5400. A second
	/// call would multiply by 60 again.
	/// </summary>
	public void GerarTime(){

		tempoCalcula*=60;
		string segundoSrt = tempoCalcula.ToString ();
		float.TryParse(segundoSrt, out tempo);
		
	}

	public void chamarCronometro()
	{
		Debug.Log ("Chamou o Cronometro!");
		if(Dados_Personagem_03._treinoOffLine>0)
		{
			GenerateConnectionString ("dbworldNovo.db");
			
			ConectarAoServer ();
			
			Debug.Log ("Entrou");
			
			DateTime data_Servidor = DateTime.Now;
			DateTime data_Fim = DateTime.Now;
			int _formaEspecial=0;
			
			string data = string.Empty;
			// The panel is shown before the NTP query. If the query fails, it stays visible and
			// tempo is left unchanged.
			painelTransform.SetActive (true);
			try{
				
				// Round-tripping through a string drops the milliseconds, because the default
				// DateTime format keeps whole seconds.
				data = GetNetworkTime().ToString();
				
			}catch(Exception excp)
			{
				Debug.Log(excp);
				return;
			}
			
			
			IDbCommand dbcmd = dbconn.CreateCommand ();
			dbcmd.CommandText = "SELECT * from Personagem_equipeluta3 where Conta_Cod = @conta";
			IDbDataParameter parametroConta = dbcmd.CreateParameter ();
			parametroConta.ParameterName = "@conta";
			parametroConta.Value = Convert.ToString (Dados._id);
			dbcmd.Parameters.Add (parametroConta);
			IDataReader reader = dbcmd.ExecuteReader ();
			
			// If several rows match, the last one wins. If none match, data_Fim stays
			// DateTime.Now. The casts need the columns returned as DateTime and int.
			while (reader.Read()) {
				
				data_Fim = (DateTime)reader ["EquipeLuta_DataTreinoFinal"];
				_formaEspecial =(int) reader ["EquipeLuta_FormaEspecial"];
				
			}
			
			reader.Close ();
			reader = null;
			
			data_Servidor = System.Convert.ToDateTime (data);
			
			
			// The result is positive while the end date is ahead. For example, an end of 18:30:00
			// against a server time of 17:00:00 gives 90 minutes.
			TimeSpan dif = System.Convert.ToDateTime(data_Fim)  - data_Servidor;
			
			
			Debug.Log ("data Servidfor " + data_Servidor);
			Debug.Log ("data futura " + data_Fim);
			
			
			Debug.Log ("Total de Horas " + dif.TotalHours);
			
			
			if (dif.TotalMinutes > 0) {
				
				Debug.Log ("Hora maior que Zero!");
				Debug.Log ("Hora convertida = " + (int)dif.TotalHours);
				
				// Truncates to whole minutes, so 90.7 minutes becomes 90 and the countdown starts
				// at 5400 seconds.
				tempoCalcula= (int)dif.TotalMinutes;
				
				Debug.Log ("Total de Horas: " + tempoCalcula);
				
				Debug.Log("Total de Minutos: " + dif.TotalMinutes);
				numeroData=(int) dif.TotalMinutes;
				if(numeroData>60)
				{
					numeroData =60;
				}
				GerarTime();
				
			} else {
				// With tempo at 0, the next Update still passes tempo >= 0, decrements it and
				// writes 00:00:00. Terminou! appears only on the frame after that.
				qtdeResets.text="FINALIZADO";
				tempo=0;
				
			}
		}
		else
		{
			painelTransform.SetActive (false);
		}
		
	}
	private void SairDoServer()
	{
		// fecha a conexão
		dbconn.Dispose ();
		dbconn.Close ();
		Debug.Log ("ConexãoFechada");
	}
	
	
	
	
	/// <summary>
	/// Sends a 48-byte client request over UDP port 123 and returns the server's transmit time as
	/// local time. It throws on DNS failure, when there is no IPv4 address, or on receive timeout.
	/// </summary>
	public static DateTime GetNetworkTime()
	{
		
		string ntpServer = Dados.servidorHora("pool.ntp.org");
		
		// NTP message size (RFC 2030)
		var ntpData = new byte[48];
		
		//Setting the Leap Indicator, Version Number and Mode values
		ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)
		
		var addresses = Dns.GetHostEntry(ntpServer).AddressList;
		
		//The UDP port number assigned to NTP is 123
		var ipEndPoint = new IPEndPoint(Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork), 123);
		//NTP uses UDP
		
		using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
		{
			socket.Connect(ipEndPoint);
			
			//Stops code hang if NTP is blocked
			socket.ReceiveTimeout = 1000;
			
			socket.Send(ntpData);
			// The reply overwrites the request buffer. Receive throws once the 1000 ms timeout
			// passes.
			socket.Receive(ntpData);
			socket.Close();
		}
		
		//Offset to get to the "Transmit Timestamp" field (time at which the reply 
		//departed the server for the client, in 64-bit timestamp format."
		const byte serverReplyTime = 40;
		
		//Get the seconds part (big-endian)
		ulong intPart = (ulong)ntpData[serverReplyTime] << 24 | (ulong)ntpData[serverReplyTime + 1] << 16 | (ulong)ntpData[serverReplyTime + 2] << 8 | ntpData[serverReplyTime + 3];
		
		//Get the seconds fraction (big-endian)
		ulong fractPart = (ulong)ntpData[serverReplyTime + 4] << 24 | (ulong)ntpData[serverReplyTime + 5] << 16 | (ulong)ntpData[serverReplyTime + 6] << 8 | ntpData[serverReplyTime + 7];
		
		// The 32-bit fraction is scaled by 1000/2^32, so a fraction of 0x80000000 adds 500 ms.
		var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
		//**UTC** time
		var networkDateTime = (new DateTime(1900, 1,1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds); 
		
		return networkDateTime.ToLocalTime();
		
	}
	/// <summary>
	/// Reverses the byte order of the low 32 bits, so 0x11223344 becomes 0x44332211.
	/// </summary>
	static uint SwapEndianness(ulong x)
	{
		return (uint)(((x & 0x000000ff) << 24) +
		              ((x & 0x0000ff00) << 8) +
		              ((x & 0x00ff0000) >> 8) +
		              ((x & 0xff000000) >> 24));
	}
	
}
