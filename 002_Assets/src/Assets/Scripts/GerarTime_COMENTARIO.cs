/*
 * Spawns the character prefab chosen by Dados._perso6 and, when Dados_Personagem_06._treinoOffLine
 * is positive, shows a panel that counts down to the end of an offline training session. The end
 * time of that session is read from a local SQLite database. Awake hides the panel, copies the
 * database file into persistent storage if needed, opens a connection and probes the network time.
 * Start then spawns the character, and spawning calls chamarCronometro. chamarCronometro subtracts
 * the NTP time from the stored end time, keeps the remaining minutes in static tempoCalcula, and
 * GerarTime turns them into seconds in static tempo. Update counts tempo down each frame and
 * prints it as hh:mm:ss.
 */
using UnityEngine;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Data;
using UnityEngine.UI;
using Mono.Data.SqliteClient;

public class GeraPersonagemSala_06 : MonoBehaviour {

    private string _linhaDeConexao;

    /// <summary>
    /// Opened by ConectarAoServer and replaced by a new connection on each call; chamarCronometro
    /// runs its query on it.
    /// </summary>
    private IDbConnection dbconn;

    private IDbCommand _comando;

	[SerializeField]	public GameObject ladoPersonagem;
	/// <summary>
	/// Static, so every instance shares it; it is overwritten from ladoPersonagem each time
	/// gerarPersonagem runs.
	/// </summary>
	[SerializeField]	public static Vector3 posicaoInicial;
	[SerializeField]	public GameObject painelTransform;
    [SerializeField]    public Text qtdeResets;

    /// <summary>
    /// Remaining seconds of the countdown; Update only counts it down while it is zero or above.
    /// </summary>
    public static float tempo;

    string _stringDeConexao = String.Empty;

    /// <summary>
    /// Set by chamarCronometro to the remaining minutes, capped at 60; Update shrinks it a little
    /// each frame and resets it to 60 once it reaches zero.
    /// </summary>
    private float numeroData = 60;

    // Use this for initialization
    void Awake () 
    {
        // Stays hidden until chamarCronometro finds an active offline training.
        painelTransform.SetActive(false);
        GenerateConnectionString("dbworldNovo.db");

        ConectarAoServer();
        
                        
            try
            {
                // The returned time is discarded here; a DNS or socket failure makes the first
                // child of "faltaRecompensa" visible.
                GetNetworkTime();
            }
            catch
            {
                GameObject.Find("faltaRecompensa").transform.GetChild(0).gameObject.SetActive(true);

            }

    }

    // Use this for initialization
    void Start () 
    {
        // Start runs after Awake, so the database file and connection already exist when
        // chamarCronometro queries them.
        gerarPersonagem();
    }
    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");

        dbconn = (IDbConnection)new SqliteConnection(_stringDeConexao);
        dbconn.Open();
    }

    public void GenerateConnectionString(string DatabaseName) 
    {

        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        // Check if file exists already, otherwises really on on bundled databases in Android.
        if (!File.Exists(filepath) || new FileInfo (filepath).Length == 0) {
            WWW loadDB = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!loadDB.isDone) {}  // wait till done (I hate this!)

            File.WriteAllBytes(filepath, loadDB.bytes);  // Save copy to real place.
        }
        
        // The Mono SQLite client expects the path after a "URI=file:" prefix.
        string fileString = "URI=file:" + filepath;

        _stringDeConexao = fileString;

        
    }
    // Update is called once per frame
    void Update()
    {
        if (tempo >= 0)
        {

            tempo = tempo - Time.deltaTime;
            
            numeroData = numeroData - ((numeroData * Time.deltaTime) * 0.000289F);

            // Example: tempo 3725.4 truncates to 3725, giving 3725/3600 = 1, 3725/60%60 = 2 and
            // 3725%60 = 5, so the text is "01:02:05".
            qtdeResets.text = (((int)tempo / 60 / 60).ToString("00") + ":" + ((int)tempo / 60 % 60).ToString("00") + ":" + ((int)tempo % 60).ToString("00"));
            if (numeroData <= 0)
            {
                numeroData = 60;
            }
        }
        else
        {
            qtdeResets.text = "Terminou!";
        }
    }

    public void gerarPersonagem()
    {
       
        posicaoInicial = ladoPersonagem.transform.position;
        
        string _IDPersoTemp = String.Empty;

        // Left-pads the id to four digits, so 7 becomes "0007", 42 becomes "0042" and 123 becomes
        // "0123"; 1234 stays as is.
        if (Dados._perso6 < 10)
        {
            _IDPersoTemp = "000" + Dados._perso6.ToString();
        }
        else if (Dados._perso6 >= 10 && Dados._perso6 < 100)
        {
            _IDPersoTemp = "00" + Dados._perso6.ToString();
        }
        else if (Dados._perso6 >= 100 && Dados._perso6 < 1000)
        {
            _IDPersoTemp = "0" + Dados._perso6.ToString();
        }
        else{ 
            _IDPersoTemp = Dados._perso6.ToString();
        }

        GameObject GuerreiroTmp = Instantiate(Resources.Load("Batalha/Guerreiros/" + _IDPersoTemp), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;

        // ajusta guerreiro a frente do personagem
        GuerreiroTmp.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);

        // SetParent keeps world placement by default, which alters the local scale, so the scale
        // is reset after parenting.
        GuerreiroTmp.transform.localScale = new Vector3(1, 1, 1);

        GuerreiroTmp.transform.position = posicaoInicial;
        
        Debug.Log("Foi até aqui!");

        // The Ki effect is placed 25 units above the character; without training, the first object
        // tagged "Skill" is destroyed.
        if (Dados_Personagem_06._treinoOffLine > 0)
        {
            GameObject AumentoKi;
            AumentoKi = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            AumentoKi.transform.SetParent(GameObject.Find("Personagem_Aqui").transform);
            AumentoKi.transform.localScale = new Vector3(1, 1, 1);

            AumentoKi.transform.position = posicaoInicial;
            AumentoKi.transform.position += new Vector3(0, 25, 0);
        }
        else
        {
            Destroy(GameObject.FindWithTag("Skill"));
        }
        
        chamarCronometro();
    
    }
    public void GerarTime()
    {        
        // Changes tempoCalcula in place, so it must be refreshed by chamarCronometro before each
        // call. Example: 90 minutes becomes 5400, which is parsed back into a tempo of 5400
        // seconds.
        tempoCalcula = tempoCalcula * 60;

        string temp = tempoCalcula.ToString();

        float.TryParse(temp, out tempo);

    }

    public static int tempoCalcula = 0;

    public void chamarCronometro()
    {
        Debug.Log("Chamou o Cronometro!");

        if (Dados_Personagem_06._treinoOffLine > 0)
        {
            GenerateConnectionString("dbworldNovo.db");
            ConectarAoServer();
            Debug.Log("Entrou");
            DateTime _datetimenow = System.DateTime.Now;
            DateTime _dataPreenchimento = System.DateTime.Now;
            int _totalCamposPreenchidos = 0;
            string pegaHoraDoServer = String.Empty;


            painelTransform.SetActive(true);
            // If the network time can't be fetched, the method returns with the panel shown and
            // tempo left as it was.
            try
            {
                pegaHoraDoServer = GetNetworkTime().ToString();
            }
            catch(Exception er)
            {
                Debug.Log(er);
                return;
            }


            IDbCommand VeerificaCampoPreenchidos = dbconn.CreateCommand();
            VeerificaCampoPreenchidos.CommandText = "SELECT * from Personagem_equipeluta6 where Conta_Cod = @contaCod";
            IDbDataParameter parametroContaCod = VeerificaCampoPreenchidos.CreateParameter();
            parametroContaCod.ParameterName = "@contaCod";
            parametroContaCod.Value = Convert.ToString(Dados._id) ?? String.Empty;
            VeerificaCampoPreenchidos.Parameters.Add(parametroContaCod);
            IDataReader leituraDadosTreinoPerso = VeerificaCampoPreenchidos.ExecuteReader();
            
            // Only the last row read is kept; with no rows, _dataPreenchimento stays at the local
            // now.
            while (leituraDadosTreinoPerso.Read())
            {
                 _dataPreenchimento = (DateTime)leituraDadosTreinoPerso["EquipeLuta_DataTreinoFinal"];
                _totalCamposPreenchidos = (int)leituraDadosTreinoPerso["EquipeLuta_FormaEspecial"];
            }
            leituraDadosTreinoPerso.Close();
            leituraDadosTreinoPerso = null;

            // The server time makes a round trip through a string, and both conversions use the
            // current culture.
            _datetimenow = Convert.ToDateTime(pegaHoraDoServer);
            // A positive span means training is still running; an end time of 14:30 against a now
            // of 12:00 gives 150 minutes.
            TimeSpan ts = System.Convert.ToDateTime(_dataPreenchimento) - _datetimenow;

            Debug.Log("data Servidfor " + _datetimenow);
            Debug.Log("data futura " + _dataPreenchimento);
            Debug.Log("Total de Horas " + ts.TotalHours);

            if (ts.TotalMinutes > 0)
            {
                Debug.Log("Hora maior que Zero!");
                Debug.Log("Hora convertida = " + (int)ts.TotalHours);
                // Fractional minutes are dropped, so 150.7 becomes 150 and GerarTime yields 9000
                // seconds.
                tempoCalcula = (int)ts.TotalMinutes;

                Debug.Log("Total de Horas: " + tempoCalcula);
                Debug.Log("Total de Minutos: " + ts.TotalMinutes);
               
                
                numeroData = (int)ts.TotalMinutes;
                if (numeroData > 60)
                {
                    numeroData = 60;
                }

                GerarTime();    
            }
            else
            {
                qtdeResets.text = ("FINALIZADO");
                // With tempo at 0, the next Update still counts down once, showing "00:00:00", and
                // then shows "Terminou!".
                tempo = 0;
            }
        }
        else
        {
            painelTransform.SetActive(false);
        }
    }


    void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }


    /// <summary>
    /// Sends an NTP client request over UDP port 123 to the first IPv4 address of the host returned
    /// by Dados.servidorHora.
    /// </summary>
    public static DateTime GetNetworkTime()
    {

		byte[] ntpData = new byte[48];
        ntpData[0] = 0x1B; // LeapIndicator = 0 (no warning), VersionNum = 3 (IPv4 only), Mode = 3 (Client Mode)

		IPAddress[] addresses = Dns.GetHostEntry(Dados.servidorHora("pool.ntp.org")).AddressList;
		var ipEndPoint = new IPEndPoint(Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork), 123);

		Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

		socket.Connect(ipEndPoint);
		         
         //Stops code for 1 second waiting for server to respond otherwise generates an error
		socket.ReceiveTimeout = 1000;

		socket.Send(ntpData);
		// When no reply arrives within the 1000 ms timeout, Receive throws, and the callers catch
		// that exception.
		socket.Receive(ntpData);
		socket.Close();

        // Bytes 40 to 43 hold the transmit timestamp's big-endian seconds since 1900-01-01 UTC,
        // and bytes 44 to 47 hold its fraction in units of 1/2^32.
        ulong intPart = (ulong)ntpData[40] << 24 | (ulong)ntpData[41] << 16 | (ulong)ntpData[42] << 8 | (ulong)ntpData[43];

		ulong fractPart = (ulong)ntpData[44] << 24 | (ulong)ntpData[45] << 16 | (ulong)ntpData[46] << 8 | (ulong)ntpData[47];

		// A fraction of 0x80000000 adds 2^31 * 1000 / 2^32 = 500 ms.
		ulong milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);

		var networkDateTime = (new DateTime(1900, 1, 1, 0,0,0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

		// Converted to device local time so it can be compared with the DateTime values read from
		// the database.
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
