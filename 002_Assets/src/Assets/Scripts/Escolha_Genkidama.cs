/*
 * Spends energy (item 34) from the current account in the local SQLite database to grant a reward
 * chosen by tipoPedido, then shows success or failure voice objects and a result panel.
 * FazerPedido is the entry point: it reopens the connection and compares Genkidama.qtdeEnergia,
 * the static amount cached by Genkidama's last load, with valorEnergia. Only then does it call
 * carregarItens, which writes the changes, calls Finaliza and closes the connection. This class
 * does not refresh Genkidama.qtdeEnergia after spending, so the count stays as Genkidama last read
 * it until Genkidama reloads.
 */
using System;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine;
using System.IO;
using UnityEngine.UI;
public class Escolha_Genkidama : MonoBehaviour {

	private string _linhaDeConexao;

    private IDbConnection dbconn;
    private IDbCommand _comando;

    private string _stringDeConexao = string.Empty;

    public int tipoPedido;

    public GameObject vozGanhou, vozFalha;

    public GameObject AbrirPainel;

    public Text ganho;
    public int valorEnergia;
    /// <summary>
    /// Awake hides the failure voice and opens a connection, so dbconn exists before any button
    /// call.
    /// </summary>
    void Awake(){
        vozFalha.SetActive(false);
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
    }

    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        string conn = _stringDeConexao;
        dbconn = new SqliteConnection(conn);
        dbconn.Open();
    }

    /// <summary>
    /// Copies the database into persistentDataPath from the packed asset when it is missing or
    /// empty, blocking in the empty loop until the read ends. The result is stored as a "URI=file:"
    /// connection string.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;
        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/" + "assets/" + DatabaseName);
            while (!loadDB.isDone)
            {
            }
            File.WriteAllBytes(filepath, loadDB.bytes);
        }
        string dbPath = filepath;
        _stringDeConexao = "URI=file:" + dbPath;
    }

    /// <summary>
    /// Both voices are hidden first so only the outcome of this request stays visible. The result
    /// panel is closed while the request runs, and Finaliza reopens it on success.
    /// </summary>
    public void FazerPedido(){
        vozFalha.SetActive(false);
        vozGanhou.SetActive(false);
        ConectarAoServer();
        AbrirPainel.SetActive(false);
        // Example: with 5000 cached energy and valorEnergia 1000, the request goes on. With 800,
        // only vozFalha is shown and nothing is written.
        if(Genkidama.qtdeEnergia >= valorEnergia){
             carregarItens();
        }else{
            vozFalha.SetActive(true);
            vozGanhou.SetActive(false);
        }
    }
    
    /// <summary>
    /// Precondition: dbconn must be open, as FazerPedido ensures. The energy cost is subtracted
    /// whatever tipoPedido holds, before any reward is written.
    /// </summary>
    public void carregarItens(){
			IDbCommand comando = dbconn.CreateCommand();
            int Itens_Cod = 34;
			comando.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - "+ valorEnergia +" where Conta_Cod = @Conta_Cod AND Itens_Cod = '" + Itens_Cod + "'";
            comando.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
            comando.ExecuteNonQuery();
            comando.Dispose();

            // Rewards by tipoPedido: 1 adds 5000 to Conta_Zenis; 2, 3 and 4 add 20, 120 and 250 to
            // Conta_ZSilver; 5 and 6 add 35 and 75 to Conta_ZGold; 7 inserts a new row into
            // Personagem_equipe. Any other value grants nothing, yet it still reaches Finaliza,
            // which shows the success voice.
            int valor=0;

            if(tipoPedido == 1){
                IDbCommand comando1 = dbconn.CreateCommand();
                valor = 5000;
            comando1.CommandText = "update Conta set Conta_Zenis = Conta_Zenis + "+ valor +" where Conta_Cod = @Conta_Cod";
            comando1.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
             comando1.ExecuteNonQuery();
             ganho.text="Você Ganhou 5000 Zenis";
            }
            if(tipoPedido == 2){
                IDbCommand comando1 = dbconn.CreateCommand();
                valor = 20;
                comando1.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver + "+ valor +" where Conta_Cod = @Conta_Cod";
                comando1.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
                comando1.ExecuteNonQuery();
                ganho.text="Você Ganhou 20 ZSilvers";
            }
             if(tipoPedido == 3){
                IDbCommand comando1 = dbconn.CreateCommand();
                valor = 120; 
             comando1.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver + "+ valor +" where Conta_Cod = @Conta_Cod";
             comando1.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
              comando1.ExecuteNonQuery();
              ganho.text="Você Ganhou 120 ZSilvers";
            }
             if(tipoPedido == 4){
                IDbCommand comando1 = dbconn.CreateCommand();
               valor = 250; 
            comando1.CommandText = "update Conta set Conta_ZSilver = Conta_ZSilver + "+ valor +" where Conta_Cod = @Conta_Cod";
            comando1.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
             comando1.ExecuteNonQuery();
             ganho.text="Você Ganhou 250 ZSilvers";
            }
             if(tipoPedido == 5){
                IDbCommand comando1 = dbconn.CreateCommand();
               valor = 35; 
            comando1.CommandText = "update Conta set Conta_ZGold = Conta_ZGold + "+ valor +" where Conta_Cod = @Conta_Cod";
            comando1.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
             comando1.ExecuteNonQuery();
             ganho.text="Você Ganhou 35 ZGolds";
            }
             if(tipoPedido == 6){
                IDbCommand comando1 = dbconn.CreateCommand();
              valor = 75;  
            comando1.CommandText = "update Conta set Conta_ZGold = Conta_ZGold + "+ valor +" where Conta_Cod = @Conta_Cod";
            comando1.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
             comando1.ExecuteNonQuery();
             ganho.text="Você Ganhou 75 ZGolds";
            }
            if(tipoPedido == 7){
                int i = 0;//apenas serve para preencher algumas lacunas em branco que precisa preencher na consulta
                 IDbCommand comando1 = dbconn.CreateCommand();
                    // The VALUES list names no columns, so it must follow the table's column order
                    // exactly. A schema change there needs a matching change here.
                    comando1.CommandText = "INSERT INTO Personagem_equipe VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa, @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos, @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata, @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial )";
                    comando1.CommandType = CommandType.Text;
                    comando1.Parameters.Add(new SqliteParameter("@Equipe_cod", DBNull.Value));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_nome", "Goku Genkidama Universe 7"));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_ataque", 1000000000));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_defesa", 1000000000));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_ki", 1000000000));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_hp", 2000000000));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_poder_luta", 2000000000));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_resets", i));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_level", 1));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_pontos", 100000));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_vitoria_qtde", i));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_derrota_qtde", i));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_ouro", i));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_prata", i));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_medalha_bronze", i));
                    comando1.Parameters.Add(new SqliteParameter("@Raca_Cod", DBNull.Value));
                    comando1.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));
                    comando1.Parameters.Add(new SqliteParameter("@Dragon_Cod", 1491));
                    comando1.Parameters.Add(new SqliteParameter("@EquipeLuta_FormaEspecial", DBNull.Value)); 
                    comando1.ExecuteNonQuery();
                ganho.text="Você Ganhou Goku Genkidama Saiyan God";
            }

            // Finaliza runs before the connection is closed and only on this path, so the success
            // voice and panel appear only after every write above has run.
            Finaliza();
            
        SairDoServer();
    }

    /// <summary>
    /// Shows the success voice, hides the failure voice and reopens the panel that FazerPedido
    /// closed.
    /// </summary>
    public void Finaliza(){
        vozGanhou.SetActive(true);
        vozFalha.SetActive(false);
        AbrirPainel.SetActive(true);
    }

    /// <summary>
    /// Releases dbconn, so the next request depends on FazerPedido calling ConectarAoServer again.
    /// </summary>
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");

    }
}
