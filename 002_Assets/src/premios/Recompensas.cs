/*
 * Grants daily, weekly and monthly rewards from a local SQLite database, and decides whether each
 * can be claimed by comparing against time fetched from an NTP server. pegarPremio reads the
 * dropdown and schedules verificaHistoria. That method reopens the connection and calls a verifica
 * method, which loads the network time into contador and the stored next-claim date into
 * dataProximo, then compares the two. If the wait has passed, it draws a random item from the
 * matching inspector arrays, shows it, writes the new dates and item quantities, and closes the
 * connection; otherwise it shows the time remaining. The connection, contador, dataProximo and
 * valorPontosTreino are fields shared between these calls, so the order of calls matters.
 */
using UnityEngine;

using Mono.Data.SqliteClient;
using System.Data;
using System;
using UnityEngine.UI;
using System.IO;

public class Recompensas : MonoBehaviour
{
    private string _linhaDeConexao;
    /// <summary>
    /// Opened by ConectarAoServer and released by SairDoServer. Every query method assumes it is
    /// open, so after SairDoServer another ConectarAoServer is needed before the next query.
    /// </summary>
    private IDbConnection dbconn;
    private string _stringDeConexao = string.Empty;
    private IDbCommand _comando;
    /// <summary>
    /// Read from the Recompensa row and only logged; the claim decision uses dataProximo.
    /// </summary>
    private DateTime dataAtual;
    /// <summary>
    /// Next allowed claim time, loaded by the verifica methods and rewritten by the aumenta
    /// methods. If no row matches, it keeps its previous value, which is DateTime.MinValue on first
    /// use.
    /// </summary>
    private DateTime dataProximo;
    /// <summary>
    /// Network time as text from DateTime.ToString, parsed back with Convert.ToDateTime, both in
    /// the current culture. The round trip drops fractions of a second.
    /// </summary>
    private string contador = string.Empty;
    /// <summary>
    /// Whole hours left for the daily reward, but the TimeSpan.Days component for the weekly and
    /// monthly rewards.
    /// </summary>
    private int contarHoras;
    /// <summary>
    /// Index drawn into the reward arrays of the chosen type.
    /// </summary>
    private int numeroSorteio;
    private int codigoPersonagemSelecionado;
    private string nomeEpisodio;
    /// <summary>
    /// Quantity of the drawn item. It is shared with aumentaQtdeItem and atualizaSemLuta, which add
    /// this value to the database.
    /// </summary>
    private int valorPontosTreino;
    public int codInimigo;
    public Button botaoTreino;
    public GameObject painelEsperar;
    public Text nomeItem;
    public Text lbResposta;
    public Sprite imagem1;
    public Image imagemEpisodio;
    public Dropdown escolhas;
    /// <summary>
    /// The three arrays of each type are parallel: the same index gives an item's name, code and
    /// exclusive upper bound for its random quantity. Type 001 is indexed up to 28, type 002 up to
    /// 18 and type 003 up to 8, so they need at least 29, 19 and 9 entries.
    /// </summary>
    public string[] nomeItemRecompensaTipo_001;
    public int[] codigoItemRecompensaTipo_001;
    public int[] qtdeRecompensaTipo_001;

    public string[] nomeItemRecompensaTipo_002;
    public int[] codigoItemRecompensaTipo_002;
    public int[] qtdeRecompensaTipo_002;

    public string[] nomeItemRecompensaTipo_003;
    public int[] codigoItemRecompensaTipo_003;
    public int[] qtdeRecompensaTipo_003;

    public string[] nomeItemRecompensaTipo_004;
    public int[] codigoItemRecompensaTipo_004;
    public int[] qtdeRecompensaTipo_004;

    public GameObject painelFalta;
    public Text qtdePrecisa;
    public GameObject abaixar;
    public GameObject audioEpisodio;

    static System.Action<bool> tm;

    private void Awake()
    {
        // Awake copies the database if needed and opens the connection. ConectarAoServer
        // regenerates the connection string itself.
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        painelEsperar.SetActive(false);
        audioEpisodio.SetActive(false);

        try
        {
            // The returned time is discarded; only whether the call throws matters here.
            GetNetworkTime();
        }
        catch
        {
            // Any failure of the time request, such as no network or a receive timeout, shows
            // child 1 of the faltaRecompensa object.
            GameObject.Find("faltaRecompensa").transform.GetChild(1).gameObject.SetActive(true);
        }


    }

    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();
    }

    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        // The database is copied out of the app package only when the writable copy is missing or
        // empty, so later runs keep their saved progress.
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            // This is Unity's Android path into the APK's assets folder, read through WWW because
            // files inside the package cannot be opened directly.
            WWW sr = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);

            // Spins until the read finishes, blocking the calling thread, so the bytes are
            // complete before they are written.
            while (!sr.isDone)
            {
            }

            File.WriteAllBytes(filepath, sr.bytes);
        }

        string filepath2 = filepath;
        // Mono's SqliteClient connection string format, pointing at the writable copy.
        _stringDeConexao = "URI=file:" + filepath2;
    }

    /// <summary>
    /// Requires an open dbconn. It sets contador and the two date fields for the daily row, which
    /// Rec_Qtde1 = 15 selects for the current account; verificaHistoria and aumentaRecompensaDiaria
    /// read them afterwards.
    /// </summary>
    public void verificaRecompensaDiaria()
    {
        Debug.Log("Verifica Recompensa Diaria!");
        try
        {

            try
            {
                // If the request fails, contador keeps whatever text it held before.
                contador = GetNetworkTime().ToString();
            }
            catch (Exception e1)
            {
                Debug.Log(e1);
            }

            Debug.Log("AQUI: " + contador);
            Debug.Log("AQUI: " + Convert.ToDateTime(contador));
            IDbCommand cmnd = dbconn.CreateCommand();
            cmnd.CommandText = "SELECT * FROM Recompensa" +
                                "   WHERE Rec_Qtde1 =15 And Conta_Cod = " + Dados._id;
            IDataReader reader = cmnd.ExecuteReader();

            while (reader.Read())
            {
                try
                {
                    // The cast only succeeds when the provider returns a DateTime object; any
                    // other stored form throws and falls through to the catch.
                    dataAtual = (DateTime)reader["Rec_DataAtual"];

                    Debug.Log("Data Atual Banco: " + dataAtual.ToString());


                }
                catch (Exception eData)
                {
                    // On a failed read, the date falls back to the current network time.
                    dataAtual = Convert.ToDateTime(contador);
                    Debug.Log("Data Atual Banco: " + eData);
                    Debug.Log("Data Atual Banco: " + dataAtual.ToString());
                }

                try
                {
                    dataProximo = (DateTime)reader["Rec_DataProximo"];
                    Debug.Log("Data Proximo Banco: " + dataProximo.ToString());
                }
                catch (Exception eData)
                {
                    // With dataProximo equal to now, the difference in verificaHistoria is zero,
                    // so the reward counts as available.
                    dataProximo = Convert.ToDateTime(contador);
                    Debug.Log("Data Atual Banco: " + eData);
         
                    Debug.Log("Data Proximo Banco: " + dataProximo.ToString());
                }

            }

            // The outer catch logs any failure, including a contador that cannot be parsed, and
            // the date fields keep their earlier values.
            reader.Close();
            reader = null;
        }
        catch (Exception e)
        {
            Debug.Log("Erro: " + e);
        }
    }

    /// <summary>
    /// Sets Conta_Adicional1 to the text LIVRE for the current account; it is called after each
    /// daily claim.
    /// </summary>
    public void diminuiBoss()
    {
        string Valor = "LIVRE";
        IDbCommand cmnd = dbconn.CreateCommand();
        cmnd.CommandText = "update Conta set Conta_Adicional1 = '"+ Valor + "' where Conta_Cod = '"+Dados._id+"'";
        cmnd.ExecuteNonQuery();
    }

    public void aumentaRecompensaDiaria()
    {
        // The next daily claim is exactly 24 hours after the claim time; for example, a claim at
        // 10:15 on one day allows the next at 10:15 the following day.
        dataProximo = Convert.ToDateTime(contador).AddHours(24);
        Debug.Log("Data Proximo Banco: " + dataProximo);
        IDbCommand cmnd = dbconn.CreateCommand();
        // Dates are written as DateTime.ToString text in the current culture, which the reader
        // must be able to cast back to DateTime.
        cmnd.CommandText = "update Recompensa set Rec_DataAtual = '" + Convert.ToDateTime(contador)
                           + "', Rec_DataProximo = '" + dataProximo
                           + "' where Rec_Qtde1 = 15 AND Conta_Cod = '" + Dados._id + "'";
        cmnd.ExecuteNonQuery();
        diminuiBoss();
       
        // Static flag on Compartilhar marking that the daily reward was taken this session.
        Compartilhar.recompensaDiaria = true;

        // Counts daily claims across sessions in PlayerPrefs; a missing key reads as 0, so the
        // first claim stores 1.
        PlayerPrefs.SetInt("qtdeRecoDiaria", PlayerPrefs.GetInt("qtdeRecoDiaria") + 1);
        int valor = PlayerPrefs.GetInt("qtdeRecoDiaria");

        // From the 30th counted claim on, full progress is reported on every claim while the user
        // is authenticated. The callback ignores the result.
        if (valor >= 30)
        {

            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("CgkIlKr_2Z4FEAIQDA", 100, (bool sucesso) =>
                {
                    return;
                });
            }
        }

        Debug.Log("Adicionou!!");

        int Segundos = 86400;
    }

    /// <summary>
    /// Runs after a claim with the connection still open. Every change is an UPDATE, so an item
    /// with no Meus_Itens row for the account gains nothing.
    /// </summary>
    public void aumentaQtdeItem()
    {
        // Range with integer bounds excludes the upper bound, so tipo is 0 to 4.
        int tipo = UnityEngine.Random.Range(0, 5);

        Compra_Personagens.TipoLoja = tipo;

        IDbCommand cmnd_write = dbconn.CreateCommand();
        // Adds the drawn quantity to the drawn item, using values that verificaHistoria set.
        cmnd_write.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +  " + valorPontosTreino + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + codigoPersonagemSelecionado + "'";
        cmnd_write.ExecuteNonQuery();

        int codigoItem = 04;
        int qtdeItem = 03;

        IDbCommand cmnd_writee = dbconn.CreateCommand();
        // Fixed extras on every claim, whatever the type: item 4 gains 3, item 49 gains 5, items
        // 99 and 74 gain 1 each, and item 69 gains 2.
        cmnd_writee.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +  " + qtdeItem + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + codigoItem + "'";
        cmnd_writee.ExecuteNonQuery();
        //5
        codigoItem = 49;
        qtdeItem = 05;

        IDbCommand INSERT_SQL = dbconn.CreateCommand();
        INSERT_SQL.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +  " + qtdeItem + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + codigoItem + "'";
        INSERT_SQL.ExecuteNonQuery();
        //1
        codigoItem = 99;
        qtdeItem = 01;
        IDbCommand _write = dbconn.CreateCommand();
        _write.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +  " + qtdeItem + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + codigoItem + "'";
        _write.ExecuteNonQuery();

        //1
        codigoItem = 74;
        qtdeItem = 01;
        IDbCommand ___write = dbconn.CreateCommand();
        ___write.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +  " + qtdeItem + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + codigoItem + "'";
        ___write.ExecuteNonQuery();

        //2
        codigoItem = 69;
        qtdeItem = 02;
        IDbCommand ___write_ = dbconn.CreateCommand();
        ___write_.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +  " + qtdeItem + " where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + codigoItem + "'";
        ___write_.ExecuteNonQuery();

        int cod = 30;
        IDbCommand boosting = dbconn.CreateCommand();
        // This update adds 30 to item 4 on the row whose Conta_Cod is 4400, not the row for
        // Dados._id.
        boosting.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde +" + cod + " where Conta_Cod = '" + 4400 + "' AND Itens_Cod = '" + 04 + "'";
        boosting.ExecuteNonQuery();
        boosting.Dispose();
    }

    /// <summary>
    /// Same steps as the daily check, but for the row with Rec_Qtde1 = 14.
    /// </summary>
    public void verificaRecompensaSemanal()
    {
        Debug.Log("Verifica Recompensa Semanal!");
        try
        {


            try
            {
                contador = GetNetworkTime().ToString();
            }
            catch (Exception e1)
            {
                Debug.Log(e1);
            }
            Debug.Log("AQUI: " + contador);
            Debug.Log("AQUI: " + Convert.ToDateTime(contador));

            IDbCommand cmnd = dbconn.CreateCommand();
            cmnd.CommandText = "SELECT * FROM Recompensa" +
                                "   WHERE Rec_Qtde1 =14 And Conta_Cod = " + Dados._id;
            IDataReader reader = cmnd.ExecuteReader();

            while (reader.Read())
            {
                try
                {
                     dataAtual = (DateTime)reader["Rec_DataAtual"];

                    Debug.Log("Data Atual Banco: " + dataAtual.ToString());


                }
                catch (Exception eData)
                {
                     dataAtual = Convert.ToDateTime(contador);
                    Debug.Log("Data Atual Banco: " + eData);
                }

                try
                {
                    dataProximo = (DateTime)reader["Rec_DataProximo"];
                    Debug.Log("Data Proximo Banco: " + dataProximo.ToString());
                }
                catch (Exception eData)
                {
                     dataProximo = Convert.ToDateTime(contador);
                    Debug.Log("Data Atual Banco: " + eData);
                }

            }

            reader.Close();
            reader = null;
        }
        catch (Exception e)
        {
            Debug.Log("Erro: " + e);
        }
    }
    public void aumentaRecompensaSemanal()
    {
        // Example: a claim at 09:00 on a Monday sets the next claim to 09:00 the following Monday.
        dataProximo = Convert.ToDateTime(contador).AddDays(7);
        // Resets the trocaemail PlayerPrefs key to 0 on every weekly claim.
        PlayerPrefs.SetInt("trocaemail", 0);
        Debug.Log("Data Proximo Banco: " + dataProximo);
        IDbCommand cmnd = dbconn.CreateCommand();
        cmnd.CommandText = "update Recompensa set Rec_DataAtual = '" + Convert.ToDateTime(contador)
                           + "', Rec_DataProximo = '" + dataProximo
                           + "' where Rec_Qtde1 = 14 AND Conta_Cod = '" + Dados._id + "'";
        cmnd.ExecuteNonQuery();
    }
    /// <summary>
    /// Same steps as the daily check, but for the row with Rec_Qtde1 = 16.
    /// </summary>
    public void verificaRecompensaMensal()
    {
        Debug.Log("Verifica Recompensa Mensal!");
        try
        {


            try
            {
                contador = GetNetworkTime().ToString();
            }
            catch (Exception e1)
            {
                Debug.Log(e1);
            }
            Debug.Log("AQUI: " + contador);
            Debug.Log("AQUI: " + Convert.ToDateTime(contador));


            IDbCommand cmnd = dbconn.CreateCommand();
            cmnd.CommandText = "SELECT * FROM Recompensa" +
                                "   WHERE Rec_Qtde1 =16 And Conta_Cod = " + Dados._id;
            IDataReader reader = cmnd.ExecuteReader();

            while (reader.Read())
            {
                try
                {
                    dataAtual = (DateTime)reader["Rec_DataAtual"];

                    Debug.Log("Data Atual Banco: " + dataAtual.ToString());


                }
                catch (Exception eData)
                {
                    dataAtual = Convert.ToDateTime(contador);
                    Debug.Log("Data Atual Banco: " + eData);
                }

                try
                {
                    dataProximo = (DateTime)reader["Rec_DataProximo"];
                    Debug.Log("Data Proximo Banco: " + dataProximo.ToString());
                }
                catch (Exception eData)
                {
                    dataProximo = Convert.ToDateTime(contador);
                    Debug.Log("Data Atual Banco: " + eData);

                
                }

            }

            reader.Close();
            reader = null;
        }
        catch (Exception e)
        {
            Debug.Log("Erro: " + e);
        }
    }
    public void aumentaRecompensaMensal()
    {
        // AddMonths clamps to the month's last day, so a claim on 31 January allows the next one
        // on 28 or 29 February.
        dataProximo = Convert.ToDateTime(contador).AddMonths(1);
        Debug.Log("Data Proximo Banco: " + dataProximo);
        IDbCommand cmnd = dbconn.CreateCommand();
        cmnd.CommandText = "update Recompensa set Rec_DataAtual = '" + Convert.ToDateTime(contador)
                           + "', Rec_DataProximo = '" + dataProximo
                           + "' where Rec_Qtde1 = 16 AND Conta_Cod = '" + Dados._id + "'";
        cmnd.ExecuteNonQuery();
    }

    /// <summary>
    /// Options 1 to 3 disable the sixth child button of pnlDnas and run verificaHistoria one second
    /// later; any other option does nothing.
    /// </summary>
    public void pegarPremio()
    {

        if (escolhas.value.Equals(1))
        {
            GameObject.Find("pnlDnas").transform.GetChild(5).GetComponent<Button>().interactable = false;
            // Invoke looks the method up by name, so renaming verificaHistoria breaks this call
            // without any compile error.
            Invoke("verificaHistoria", 1);
        }

        if (escolhas.value.Equals(2))
        {
            GameObject.Find("pnlDnas").transform.GetChild(5).GetComponent<Button>().interactable = false;
            Invoke("verificaHistoria", 1);
        }

        if (escolhas.value.Equals(3))
        {
            GameObject.Find("pnlDnas").transform.GetChild(5).GetComponent<Button>().interactable = false;
            Invoke("verificaHistoria", 1);
        }
    }

    /// <summary>
    /// Expects pegarPremio to have disabled the button. The claim branches re-enable botaoTreino
    /// through cancelarAudio, but the refusal branches do not.
    /// </summary>
    public void verificaHistoria()
    {
        if (escolhas.value.Equals(0))
        {

        }

        if (escolhas.value.Equals(1)) //  Diaria
        {
            ConectarAoServer();
            verificaRecompensaDiaria();

            // A negative difference means the claim time has passed; TimeSpan components such as
            // Minutes are then negative too.
            TimeSpan difference = dataProximo - Convert.ToDateTime(contador);
            Debug.Log("data Atual " + dataAtual);
            Debug.Log("data futura " + dataProximo);
            Debug.Log("Total de Horas Faltando " + difference.Hours);
            // The cast truncates toward zero, so 0.5 hours left becomes 0, and the minutes
            // component decides the case.
            contarHoras = (int)difference.TotalHours;
            int minutos = difference.Minutes;
            Debug.Log("Contar Horas 1: " + contarHoras + " Minutos: " + minutos);
            // Example: 2 h 10 min left gives 2 and 10, which refuses; 0 h 30 min gives 0 and 30,
            // which refuses; 45 seconds left gives 0 and 0, which grants the claim because seconds
            // are ignored.
            if (contarHoras <= 00 && minutos <= 00)
            {

                // Index 0 to 28, because the upper bound is exclusive.
                numeroSorteio = UnityEngine.Random.Range(0, 29);

                // The quantity runs from 1 to one less than the stored bound; a bound of 4 gives 1
                // to 3.
                valorPontosTreino = UnityEngine.Random.Range(1, qtdeRecompensaTipo_001[numeroSorteio]);

                codigoPersonagemSelecionado = codigoItemRecompensaTipo_001[numeroSorteio];

                // These item codes get at least 5 units, so a draw of 3 becomes 5.
                if (codigoPersonagemSelecionado >= 0 && codigoPersonagemSelecionado <= 9 ||
                   codigoPersonagemSelecionado == 34 || codigoPersonagemSelecionado == 47 ||
                   codigoPersonagemSelecionado == 48 || codigoPersonagemSelecionado == 74)
                {
                    if (valorPontosTreino < 5)
                    {
                        valorPontosTreino = 5;
                    }
                }

                nomeEpisodio = nomeItemRecompensaTipo_001[numeroSorteio];
                nomeItem.text = nomeEpisodio + " - Qtde: " + valorPontosTreino;
                lbResposta.text = "Parabéns você ganhou 3 Tickets RedRibbon, 5 Tickets torneio , 1 Ticket Especial, 1 Comida Whis e: ";
                Debug.Log("Cod:" + codigoPersonagemSelecionado + " Item escolhido: " +
                          nomeEpisodio + " Item Qtde: " +
                           valorPontosTreino);

                // The code is zero-padded to three digits for the sprite name: 7 becomes
                // ListaMeus_Itens_007, 42 becomes _042 and 120 stays _120.
                if (codigoPersonagemSelecionado < 10)
                {
                    imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + codigoPersonagemSelecionado);
                    imagemEpisodio.sprite = imagem1;
                }
                else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100)
                {
                    imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + codigoPersonagemSelecionado);
                    imagemEpisodio.sprite = imagem1;
                }
                else
                {
                    imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + codigoPersonagemSelecionado);
                    imagemEpisodio.sprite = imagem1;

                }
                // Needs contador from the verifica call above and the still-open connection, so it
                // must run before SairDoServer.
                aumentaRecompensaDiaria();
                aumentaQtdeItem();
                SairDoServer();
                audioEpisodio.SetActive(true);
                // After one second cancelarAudio stops the sound and re-enables botaoTreino.
                Invoke("cancelarAudio", 1);
            }
            else
            {
                imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                imagemEpisodio.sprite = imagem1;
                nomeItem.text = string.Empty;
                lbResposta.text = "Você já ganhou sua Recompensa Hoje!";
                Debug.Log("Contar Horas 2: " + contarHoras);
                GameObject.Find("faltaRecompensa").transform.GetChild(0).gameObject.SetActive(true);

                // Shows hours first; the next check replaces them with minutes when less than an
                // hour is left.
                qtdePrecisa.text = contarHoras.ToString() + " hora(s)";

                if (contarHoras <= 0 && minutos > 00)
                {
                    qtdePrecisa.text = minutos.ToString() + " minuto(s)";
                }
                SairDoServer();
            }
        }

        if (escolhas.value.Equals(2)) //  Semanal
        {
            ConectarAoServer();
            verificaRecompensaSemanal();

            TimeSpan difference = dataProximo - Convert.ToDateTime(contador);
            Debug.Log("data Atual " + dataAtual);
            Debug.Log("data futura " + dataProximo);
            Debug.Log("Total de Horas Faltando " + difference.Days);
            // For weekly and monthly rewards this is whole days, so hours and minutes are checked
            // separately below.
            contarHoras = difference.Days;
            int minutos = difference.Minutes;
            int hora = difference.Hours;
            Debug.Log("Contar Dias 1: " + contarHoras + " Minutos: " + minutos);
            // Claimable only when days, hours and minutes are all zero or negative; for example, 0
            // d 0 h 0 min 40 s grants the claim.
            if (contarHoras <= 00 && hora <= 00 && minutos <= 00)
            {

                // Index 0 to 18.
                numeroSorteio = UnityEngine.Random.Range(0, 19);
                valorPontosTreino = UnityEngine.Random.Range(1, qtdeRecompensaTipo_002[numeroSorteio]);

                codigoPersonagemSelecionado = codigoItemRecompensaTipo_002[numeroSorteio];

                // The minimum here is 10 units, and 49 replaces 34 in the list of codes.
                if (codigoPersonagemSelecionado >= 0 && codigoPersonagemSelecionado <= 9 ||
                    codigoPersonagemSelecionado == 49 || codigoPersonagemSelecionado == 47 ||
                    codigoPersonagemSelecionado == 48 || codigoPersonagemSelecionado == 74)
                {
                    if (valorPontosTreino < 10)
                    {
                        valorPontosTreino = 10;
                    }
                }

                nomeEpisodio = nomeItemRecompensaTipo_002[numeroSorteio];
                nomeItem.text = nomeEpisodio + " - Qtde: " + valorPontosTreino;
                lbResposta.text = "Parabéns você ganhou 3 Tickets RedRibbon, 5 Tickets torneio , 1 Ticket Especial, 1 Comida Whis e: ";
                Debug.Log("Cod:" + codigoPersonagemSelecionado + " Item escolhido: " +
                          nomeEpisodio + " Item Qtde: " +
                           valorPontosTreino);
                if (codigoPersonagemSelecionado < 10)
                {
                    imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + codigoPersonagemSelecionado);
                    imagemEpisodio.sprite = imagem1;
                }
                else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100)
                {
                    imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + codigoPersonagemSelecionado);
                    imagemEpisodio.sprite = imagem1;
                }
                else
                {
                    imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + codigoPersonagemSelecionado);
                    imagemEpisodio.sprite = imagem1;

                }
                aumentaRecompensaSemanal();
                aumentaQtdeItem();
                SairDoServer();
                audioEpisodio.SetActive(true);
                Invoke("cancelarAudio", 1);
            }
            else
            {
                imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                imagemEpisodio.sprite = imagem1;
                nomeItem.text = string.Empty;
                lbResposta.text = "Você já ganhou sua Recompensa Semanal!";
                Debug.Log("Contar Horas 2: " + contarHoras);
                GameObject.Find("faltaRecompensa").transform.GetChild(0).gameObject.SetActive(true);
                // Shows the largest nonzero unit: 2 d 5 h shows 2 dia(s), 0 d 3 h shows 3 hora(s),
                // and 0 d 0 h 15 min shows 15 minuto(s).
                qtdePrecisa.text = contarHoras.ToString() + " dia(s)";
                minutos = difference.Minutes;
                hora = difference.Hours;
                Debug.Log("Budu Horas: " + hora);
                Debug.Log("Budu minutos: " + minutos);
                if (contarHoras <= 0 && hora > 00)
                {
                    qtdePrecisa.text = hora.ToString() + " hora(s)";
                }
                if (contarHoras <= 0 && hora <= 00 && minutos > 00)
                {
                    qtdePrecisa.text = minutos.ToString() + " minuto(s)";
                }
                SairDoServer();
            }
        }

        if (escolhas.value.Equals(3)) //  Mensal
        {
            ConectarAoServer();
            verificaRecompensaMensal();

            TimeSpan difference = dataProximo - Convert.ToDateTime(contador);
            Debug.Log("data Atual " + dataAtual);
            Debug.Log("data futura " + dataProximo);
            Debug.Log("Total de Horas Faltando " + difference.Days);
            contarHoras = difference.Days;
            int minutos = difference.Minutes;
            int hora = difference.Hours;
            Debug.Log("Contar Dias 1: " + contarHoras + " Minutos: " + minutos);
            if (contarHoras <= 00 && hora <= 00 && minutos <= 00)
            {

                // Index 0 to 8.
                numeroSorteio = UnityEngine.Random.Range(0, 9);
                valorPontosTreino = UnityEngine.Random.Range(1, qtdeRecompensaTipo_003[numeroSorteio]);

                codigoPersonagemSelecionado = codigoItemRecompensaTipo_003[numeroSorteio];

                if (codigoPersonagemSelecionado >= 0 && codigoPersonagemSelecionado <= 9 ||
                    codigoPersonagemSelecionado == 49 || codigoPersonagemSelecionado == 47 ||
                    codigoPersonagemSelecionado == 48 || codigoPersonagemSelecionado == 74)
                {
                    // The monthly minimum is 15 units for the listed codes.
                    if (valorPontosTreino < 15)
                    {
                        valorPontosTreino = 15;
                    }
                }

                nomeEpisodio = nomeItemRecompensaTipo_003[numeroSorteio];
                nomeItem.text = nomeEpisodio + " - Qtde: " + valorPontosTreino;
                lbResposta.text = "Parabéns você ganhou 3 Tickets RedRibbon, 5 Tickets torneio , 1 Ticket Especial, 1 Comida Whis e: ";
                Debug.Log("Cod:" + codigoPersonagemSelecionado + " Item escolhido: " +
                          nomeEpisodio + " Item Qtde: " +
                           valorPontosTreino);
                if (codigoPersonagemSelecionado < 10)
                {
                    imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + codigoPersonagemSelecionado);
                    imagemEpisodio.sprite = imagem1;
                }
                else if (codigoPersonagemSelecionado > 9 && codigoPersonagemSelecionado < 100)
                {
                    imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + codigoPersonagemSelecionado);
                    imagemEpisodio.sprite = imagem1;
                }
                else
                {
                    imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + codigoPersonagemSelecionado);
                    imagemEpisodio.sprite = imagem1;

                }
                aumentaRecompensaMensal();
                aumentaQtdeItem();
                SairDoServer();
                audioEpisodio.SetActive(true);
                Invoke("cancelarAudio", 1);
            }
            else
            {
                imagem1 = Resources.Load<Sprite>("FaceGrande/Grande_Personagem_0000");
                imagemEpisodio.sprite = imagem1;
                nomeItem.text = string.Empty;
                lbResposta.text = "Você já ganhou sua Recompensa Mensal!";
                Debug.Log("Contar Horas 2: " + contarHoras);
                GameObject.Find("faltaRecompensa").transform.GetChild(0).gameObject.SetActive(true);
                qtdePrecisa.text = contarHoras.ToString() + " dia(s)";
                if (contarHoras <= 0 && hora > 00)
                {
                    qtdePrecisa.text = hora.ToString() + " hora(s)";
                }
                if (contarHoras <= 0 && hora <= 00 && minutos > 00)
                {
                    qtdePrecisa.text = minutos.ToString() + " minuto(s)";
                }
                SairDoServer();
            }
        }

        // Dropdown values 4 and 5 do nothing.
        if (escolhas.value.Equals(4))
        {

        }

        if (escolhas.value.Equals(5))
        {

        }
    }
    /// <summary>
    /// Invoked by name one second after a claim.
    /// </summary>
    public void cancelarAudio()
    {
        botaoTreino.enabled = true;
        audioEpisodio.SetActive(false);
    }


    /// <summary>
    /// Adds 1 to Conta_Adicional2 and Conta_Stamina for the account, then closes the connection, so
    /// it needs one open before the call.
    /// </summary>
    public void aumentaPontosHistora()
    {
        int valorDas = 1;
        IDbCommand cmnd = dbconn.CreateCommand();
        cmnd.CommandText = "update Conta set Conta_Adicional2 = Conta_Adicional2 + " + valorDas +
                                ", Conta_Stamina = Conta_Stamina + " + valorDas + " where Conta_Cod = '" + Dados._id + "'";
        Debug.Log("Atualizar meus pontos hiistoria: +" + valorDas);
        cmnd.ExecuteNonQuery();
        SairDoServer();
    }
    /// <summary>
    /// Adds valorPontosTreino to EquipeLuta_pontos in each of the six Personagem_equipeluta tables
    /// for the account. It uses the value from the last draw, or 0 before any draw.
    /// </summary>
    public void atualizaSemLuta()
    {

        try
        {

            IDbCommand cmnd_write = dbconn.CreateCommand();
            // Each update commits on its own, so if a later table fails, the earlier tables keep
            // their added points.
            cmnd_write.CommandText = "update Personagem_equipeluta1 set EquipeLuta_pontos = EquipeLuta_pontos + " +
                valorPontosTreino + " where Conta_Cod = '" + Dados._id + "'";
            cmnd_write.ExecuteNonQuery();
            cmnd_write.Dispose();
            Debug.Log("cod " + Dados_Personagem_01._Perso_Cod);
            Debug.Log("1- Aumentou: " + valorPontosTreino);
            IDbCommand cmnd_write2 = dbconn.CreateCommand();
            cmnd_write2.CommandText = "update Personagem_equipeluta2 set EquipeLuta_pontos = EquipeLuta_pontos + " +
                valorPontosTreino + " where Conta_Cod = '" + Dados._id + "'";
            cmnd_write2.ExecuteNonQuery();
            cmnd_write2.Dispose();
            Debug.Log("2- Aumentou: " + valorPontosTreino);
            IDbCommand cmnd_write3 = dbconn.CreateCommand();
            cmnd_write3.CommandText = "update Personagem_equipeluta3 set EquipeLuta_pontos = EquipeLuta_pontos + " +
                valorPontosTreino + " where Conta_Cod = '" + Dados._id + "'";
            cmnd_write3.ExecuteNonQuery();
            cmnd_write3.Dispose();
            Debug.Log("3- Aumentou: " + valorPontosTreino);
            IDbCommand cmnd_write4 = dbconn.CreateCommand();
            cmnd_write4.CommandText = "update Personagem_equipeluta4 set EquipeLuta_pontos = EquipeLuta_pontos + " +
                valorPontosTreino + " where Conta_Cod = '" + Dados._id + "'";
            cmnd_write4.ExecuteNonQuery();
            cmnd_write4.Dispose();
            Debug.Log("4- Aumentou: " + valorPontosTreino);
            IDbCommand cmnd_write5 = dbconn.CreateCommand();
            cmnd_write5.CommandText = "update Personagem_equipeluta5 set EquipeLuta_pontos = EquipeLuta_pontos + " +
                valorPontosTreino + " where Conta_Cod = '" + Dados._id + "'";
            cmnd_write5.ExecuteNonQuery();
            cmnd_write5.Dispose();
            Debug.Log("5- Aumentou: " + valorPontosTreino);
            IDbCommand cmnd_write6 = dbconn.CreateCommand();
            cmnd_write6.CommandText = "update Personagem_equipeluta6 set EquipeLuta_pontos = EquipeLuta_pontos + " +
                valorPontosTreino + " where Conta_Cod = '" + Dados._id + "'";
            cmnd_write6.ExecuteNonQuery();
            cmnd_write6.Dispose();
            Debug.Log("6- Aumentou: " + valorPontosTreino);
        }
        catch (Exception e1)
        {
            Debug.Log("Erro: " + e1);
            // The exception text is written into the seventh child of the object tagged
            // Painel_Conclusao_Treino.
            GameObject.FindGameObjectWithTag("Painel_Conclusao_Treino").transform.GetChild(6).GetComponent<Text>().text = e1.ToString();
        }

    }
    private void SairDoServer()
    {
        // Afterwards the field still refers to the released connection; ConectarAoServer replaces
        // it with a new one.
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }

    /// <summary>
    /// Sends one SNTP request over UDP and returns the server's transmit time as local time. It
    /// throws on failures such as DNS errors, no IPv4 address or no reply; callers catch this.
    /// </summary>
    public static DateTime GetNetworkTime()
    {
        byte[] ntpData = new byte[48];
        ntpData[0] = 0x1B; //LeapIndicator = 0 (no warning), VersionNum = 3 (IPv4 only), Mode = 3 (Client Mode)

        // Resolves the host name that Dados.servidorHora returns for the given pool name.
        System.Net.IPAddress[] addresses = System.Net.Dns.GetHostEntry(Dados.servidorHora("pool.ntp.org")).AddressList;

        System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
        // Only the first IPv4 address is used, because the socket is created for InterNetwork.
        // Port 123 is the standard NTP port.
        socket.Connect(new System.Net.IPEndPoint(Array.Find(addresses, a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork), 123));
        // Set before Receive, so a lost reply throws a SocketException after about one second
        // instead of blocking.
        socket.ReceiveTimeout = 1000;
        socket.Send(ntpData);
        // The 48-byte reply overwrites the request buffer.
        socket.Receive(ntpData);
        socket.Close();

        // Under the NTP standard, bytes 40 to 47 are the transmit timestamp: big-endian seconds
        // since 1900, then a 32-bit binary fraction of a second. Assembling them by shifts reads
        // them in that order.
        ulong intPart = (ulong)ntpData[40] << 24 | (ulong)ntpData[41] << 16 | (ulong)ntpData[42] << 8 | (ulong)ntpData[43];
        ulong fractPart = (ulong)ntpData[44] << 24 | (ulong)ntpData[45] << 16 | (ulong)ntpData[46] << 8 | (ulong)ntpData[47];

        // The fraction is scaled by 2^32 into milliseconds; for example, a fraction of 0x40000000
        // gives 250 ms. Using ulong keeps intPart * 1000 from overflowing.
        var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
        // The NTP epoch is 1 January 1900 UTC, so the milliseconds are added to that instant.
        var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

        // Local time is what gets stored in Recompensa and compared, so all dates follow the
        // device's time zone.
        return networkDateTime.ToLocalTime();
    }
    /// <summary>
    /// Reverses the byte order of the low 32 bits; for example, 0x11223344 becomes 0x44332211.
    /// </summary>
    private static uint SwapEndianness(ulong x)
    {
        return (uint)(((x & 0x000000ff) << 24) +
                       ((x & 0x0000ff00) << 8) +
                       ((x & 0x00ff0000) >> 8) +
                       ((x & 0xff000000) >> 24));
    }
}
