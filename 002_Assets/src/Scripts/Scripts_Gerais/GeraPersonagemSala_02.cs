/*
 * Spawns the slot-two warrior chosen by Dados._perso2 and, when Dados_Personagem_02._treinoOffLine
 * is positive, adds a skill effect and an offline-training countdown. Awake copies or reuses the
 * local SQLite database, opens it and checks that the network clock answers. gerarPersonagem,
 * called from Start, spawns the warrior and calls chamarCronometro. That method reads the training
 * end date for account Dados._id from Personagem_equipeluta2, subtracts the NTP time, and leaves
 * the remaining seconds in the static tempo for Update to count down into qtdeResets.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using System.Data;
using System.IO;
using UnityEngine.UI;
using System;
using System.Net.Sockets;
using System.Net;

public class GeraPersonagemSala_02 : MonoBehaviour {

	private string _stringDeConexao = string.Empty;
	private string _linhaDeConexao;
        private IDbConnection dbconn;

        private IDbCommand _comando;

	public GameObject ladoPersonagem;

	public static Vector3 posicaoInicial;

	public GameObject painelTransform;

	public Text qtdeResets;

	/// <summary>
	/// Remaining whole minutes, converted to seconds in place by GerarTime; static, as is tempo, so
	/// instances of this class share them.
	/// </summary>
	public static int tempoCalcula = 0;
	
	public static float tempo;
	
	float numeroData = 60;
	

	
	void Awake(){
		painelTransform.SetActive (false);
            GenerateConnectionString("dbworldNovo.db");
            ConectarAoServer();
			// Any exception from the NTP probe activates the first child of the object named
			// faltaRecompensa.
			try{
                GetNetworkTime();
			}catch{
				GameObject.Find ("faltaRecompensa").transform.GetChild (0).gameObject.SetActive (true); 
			}
	}
	void Start(){
		gerarPersonagem();
	}

        private void ConectarAoServer()
        {
            GenerateConnectionString("dbworldNovo.db");
            string connectionString = _stringDeConexao;
            dbconn = new SqliteConnection(connectionString);
            dbconn.Open();

        }
        public void GenerateConnectionString(string DatabaseName)
        {

            var filepath = Application.persistentDataPath + "/" + DatabaseName;
            // A copy is made from the packaged application assets only when the persistent file is
            // missing or zero bytes; the empty while loop holds the calling thread until the read
            // completes.
            if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
            {
                var loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
                while (!loadDb.isDone) { }

                // Save the database
                File.WriteAllBytes(filepath, loadDb.bytes);
            }
            string filepath2 = filepath;

            _stringDeConexao = "URI=file:" + filepath2;
        }
	void Update(){
		// The countdown shows truncated whole seconds as HH:MM:SS, so 7384.9 shows 02:03:04; below
		// 0 it shows Terminou! and no longer decrements.
		if (tempo >= 0) {
			tempo -= Time.deltaTime;
			numeroData -= numeroData*(Time.deltaTime)*0.000289f;
			qtdeResets.text = ((int)tempo / 60 / 60).ToString("00")+ ":" + ((int)tempo / 60 % 60).ToString("00") + ":" + ((int)tempo % 60).ToString("00");
			if(numeroData <= 0){
				numeroData = 60;
			}
		} else {
			qtdeResets.text = "Terminou!";
		}
	}
	
	public void gerarPersonagem(){
		posicaoInicial = ladoPersonagem.transform.position;
		
		string _nomexC = string.Empty;
		
		if (Dados._perso2 < 10) {
			_nomexC = "000" + Dados._perso2;
		} else if ((Dados._perso2 >= 10) && (Dados._perso2 < 100)) {
			_nomexC = "00" + Dados._perso2;                  
		} else if ((Dados._perso2 >= 100) && (Dados._perso2 < 1000)) {
			_nomexC = "0" + Dados._perso2;
		} else {
			_nomexC = Dados._perso2.ToString();
		}
		
		
		GameObject _Guerreiro = Instantiate (Resources.Load ("Batalha/Guerreiros/" + _nomexC), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
		_Guerreiro.transform.SetParent (GameObject.Find ("Personagem_Aqui").transform);
		_Guerreiro.transform.localScale = new Vector3 (1, 1, 1);
		_Guerreiro.transform.position = posicaoInicial;
		
		Debug.Log ("Foi até aqui!");
		// Offline training adds a skill effect under Personagem_Aqui, 25 units above the warrior;
		// without it, the first object tagged Skill is destroyed.
		if (Dados_Personagem_02._treinoOffLine > 0) {
			GameObject _BumCart = Instantiate (Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
			_BumCart.transform.SetParent (GameObject.Find ("Personagem_Aqui").transform);
			_BumCart.transform.localScale = new Vector3(1,1,1);
			_BumCart.transform.position = posicaoInicial;
			_BumCart.transform.position += new Vector3 (0, 25, 0);
		} else {
			Destroy (GameObject.FindWithTag ("Skill"));
		}
        chamarCronometro();
	}

	/// <summary>
	/// Turns tempoCalcula from minutes into seconds in place and copies it into tempo: 90 becomes
	/// 5400. Calling it again before tempoCalcula is reassigned multiplies by 60 once more.
	/// </summary>
	public void GerarTime() {
		tempoCalcula = tempoCalcula * 60;
		string Mytime = tempoCalcula.ToString();
		float.TryParse(Mytime, out tempo);
	}
	
	
	
	public void chamarCronometro(){
		Debug.Log ("Chamou o Cronometro!");
		if (Dados_Personagem_02._treinoOffLine > 0) {
			
			GenerateConnectionString("dbworldNovo.db");
            ConectarAoServer();
            Debug.Log ("Entrou");
			DateTime _dataActual = DateTime.Now;
			DateTime _dataFutura = DateTime.Now;
			int _FormaEspecial = 0;
			string _dataServer = string.Empty;
			painelTransform.SetActive (true);
			// If the network time can't be read, the error is logged and the method exits with the
			// panel shown and tempo untouched.
			try{
				_dataServer = GetNetworkTime ().ToString ();	
			}catch(Exception err){
				
				Debug.Log (err);
				return;
			}
			
			IDbCommand dbcom = dbconn.CreateCommand ();
			string sqlquery = "SELECT * from Personagem_equipeluta2 where Conta_Cod = @contaCod";
			
			dbcom.CommandText = sqlquery;

			IDbDataParameter _parametroConta = dbcom.CreateParameter ();
			_parametroConta.ParameterName = "@contaCod";
			_parametroConta.Value = "" + Dados._id;
			dbcom.Parameters.Add (_parametroConta);
			
			IDataReader _retorno = dbcom.ExecuteReader ();
			
			// Each row overwrites the previous values, so the last one wins; with no row
			// _dataFutura stays the local DateTime.Now from above. The casts throw if the columns
			// don't come back as DateTime and Int32.
			while (_retorno.Read()) {
				_dataFutura = (DateTime)_retorno ["EquipeLuta_DataTreinoFinal"];
				_FormaEspecial = (int)_retorno ["EquipeLuta_FormaEspecial"];
			}
			_retorno.Close ();
			_retorno = null;
			
			// The network time was turned into a culture-formatted string above, so this parse
			// drops sub-second precision.
			_dataActual = Convert.ToDateTime (_dataServer);
			TimeSpan _diferenca = Convert.ToDateTime (_dataFutura) - _dataActual;
			
			Debug.Log("data Servidfor " + _dataActual);
			Debug.Log ("data futura " + _dataFutura);
			Debug.Log("Total de Horas " + _diferenca.TotalHours);
			
			// An end of 20:15:00 against 18:44:30 is 90.5 minutes, truncated to 90, so the
			// countdown starts at 01:30:00. At zero or less the text reads FINALIZADO until the
			// next Update frames replace it with 00:00:00 and then Terminou!.
			if (_diferenca.TotalMinutes > 0) {
				Debug.Log("Hora maior que Zero!");
				Debug.Log ("Hora convertida = " + (int)_diferenca.TotalHours);
				tempoCalcula = (int)_diferenca.TotalMinutes;
				Debug.Log("Total de Horas: " + tempoCalcula);
				Debug.Log("Total de Minutos: " + _diferenca.TotalMinutes);
				numeroData = (int)_diferenca.TotalMinutes;
				if(numeroData>60){
					numeroData = 60;
				}
				GerarTime();
			}else{
				qtdeResets.text = "FINALIZADO";
				tempo = 0;
			}
		} else {
			painelTransform.SetActive (false);
		}
		
		
	}
	
	private void SairDoServer() {
		
		((IDisposable)dbconn).Dispose ();
		dbconn.Close ();
		Debug.Log ("ConexãoFechada");
		
	}
	
	/// <summary>
	/// Sends a 48-byte NTP client request over UDP to port 123 on the host's first IPv4 address and
	/// returns the reply's transmit time converted to local time. It throws when no IPv4 address is
	/// found or no reply comes within 1000 ms.
	/// </summary>
	public static DateTime GetNetworkTime()
	{
		string ntpServer = Dados.servidorHora("pool.ntp.org");
		
		var ntpData = new byte[48];
		
		//Setting the Leap Indicator, Version Number and Mode values
		ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3, Mode = 3 (Client Mode)
		
		var addresses = Dns.GetHostEntry(ntpServer).AddressList;
		
		//The UDP port number assigned to NTP is 123
		var ipEndPoint = new IPEndPoint(Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork), 123);
		//NTP uses UDP
		
		var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
		
		socket.Connect(ipEndPoint);
		
		//Stops code hang if NTP is blocked
		socket.ReceiveTimeout = 1000;
		
		socket.Send(ntpData);
		socket.Receive(ntpData);
		socket.Close();
		
		//Offset to get to the "Transmit Timestamp" field (time at which the reply 
		//departed the server for the client, in 64-bit timestamp format."
		const byte serverReplyTime = 40;
		
		//Get the seconds part, read as big-endian
		ulong intPart = (ulong)ntpData[serverReplyTime] << 24 | (ulong)ntpData[serverReplyTime + 1] << 16 | (ulong)ntpData[serverReplyTime + 2] << 8 | ntpData[serverReplyTime + 3];
		
		//Get the seconds fraction, read as big-endian
		ulong fractPart = (ulong)ntpData[serverReplyTime + 4] << 24 | (ulong)ntpData[serverReplyTime + 5] << 16 | (ulong)ntpData[serverReplyTime + 6] << 8 | ntpData[serverReplyTime + 7];
		
		// The fraction is in units of 1/2^32 second, so 0x40000000 adds 250 ms to the whole
		// seconds times 1000.
		var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
		
		//**UTC** time
		var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);
		
		return networkDateTime.ToLocalTime();
	}
	
	/// <summary>
	/// Reverses the byte order of the low 32 bits: 0xAABBCCDD becomes 0xDDCCBBAA.
	/// </summary>
	private static uint SwapEndianness(ulong x)
	{
		return (uint) (((x & 0x000000ff) << 24) +
		               ((x & 0x0000ff00) << 8) +
		               ((x & 0x00ff0000) >> 8) +
		               ((x & 0xff000000) >> 24));
	}
}
