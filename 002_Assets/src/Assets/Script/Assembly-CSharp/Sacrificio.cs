/*
 * Builds a list of UI buttons, one for each team member of the current account, from the local
 * SQLite database. On Awake, or when chamar is called, it makes sure the database file exists in
 * persistent storage and opens a connection. Inst then reads up to 600 team rows and creates a
 * "Bag/Sacrificio" prefab for each row. Each button gets the character's sprite and stats and is
 * placed under the object tagged "bag". After the list is built, Inst closes the connection and
 * hides the object tagged "persoReserva".
 */
using UnityEngine;
using System.Data;
using Mono.Data.SqliteClient;
using System.Linq;
using UnityEngine.UI;
using System.IO;

public class Sacrificio : MonoBehaviour
{

    string _linhaDeConexao = null;
    string _stringDeConexao = string.Empty;
    /// <summary>
    /// Open only between ConectarAoServer and SairDoServer; Inst needs it open when it starts.
    /// </summary>
    IDbConnection dbconn;
    IDbCommand _comando;

	Sprite imagem1;

    public static long totalHP;
    public static long totalKI;
    public static long totalAtaque;
    public static long totalDefesa;
    public static long totalPontos;
    public static long pontosSkill;
	

    /// <summary>
    /// ConectarAoServer builds the connection string again. On that second call the file already
    /// exists, so the call only recomputes the path.
    /// </summary>
    void Awake()
    {


        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        Inst();
    }

    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        
        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();
    }

    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        //if the file does not exist, copy it from the asset folder
        if(!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {

            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName );  // this is the path to your StreamingAssets in android
            while(!loadDB.isDone) { }
            // then save to Application.persistentDataPath
            File.WriteAllBytes(filepath, loadDB.bytes);
        }

        string dbPath = filepath;
        _stringDeConexao = "URI=file:" + dbPath;
    }

    void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");

    }


    /// <summary>
    /// Inst closes the connection when it finishes, so building the list again has to reopen it
    /// first, as done here.
    /// </summary>
    public void chamar(){
		ConectarAoServer();
		Inst();
	}

    public static int qt = 0;

    public void Inst()
    {	
		Debug.Log("Chamou men Perso");
        //Últimos Personagens

            IDbCommand dbcmd = dbconn.CreateCommand();
        // Returns the account's team members strongest first, so the first button, Perso_0, holds
        // the highest power.
        dbcmd.CommandText = "SELECT * FROM Personagem_equipe Where Conta_Cod = @conta order by Equipe_poder_luta desc limit 600";
        IDbDataParameter contaParam = dbcmd.CreateParameter();
        contaParam.ParameterName = "@conta";
        contaParam.Value = Dados._id;
        dbcmd.Parameters.Add(contaParam);



        IDataReader aa = dbcmd.ExecuteReader();

        
        
        // This local counter names the buttons. It shadows the static qt field, which this method
        // leaves unchanged.
        int qt = 0;
        int persoCodigo = 0;
        int persoequipeCod = 0;
        string persoequipenome = string.Empty;
        long persoequipeLuta = 0;
        long persoequipeHP = 0;
        long persoequipeKI = 0;
        long persoequipeAt = 0;
        long persoequipeDf = 0;
        long persoequipePontos = 0;
        long persoequipePontosAdicionais = 0;
        
        while (aa.Read())
        {
            persoCodigo = (int)aa["Dragon_Cod"];
            persoequipeCod = (int)aa["Equipe_cod"];
            persoequipenome = (string)aa["Equipe_nome"];
            persoequipeLuta = (long)aa["Equipe_poder_luta"];
            persoequipeHP = (long)aa["Equipe_hp"];
            persoequipeKI = (long)aa["Equipe_ki"];
            persoequipeAt = (long)aa["Equipe_ataque"];
            persoequipeDf = (long)aa["Equipe_defesa"];
            persoequipePontos = (long)aa["Equipe_pontos"];

            // If this cast fails, for example on a NULL value, the extra points fall back to 0
            // instead of aborting the whole list.
            try
            {
                persoequipePontosAdicionais = (int)aa["Equipe_PontosAdicionais"];

             }
            catch
            {
                persoequipePontosAdicionais = 0;
            }

            // Creates one prefab instance per row, named Perso_0, Perso_1, and so on in query
            // order.
            GameObject _btn = Instantiate(Resources.Load("Bag/Sacrificio"), transform.position, transform.rotation) as GameObject;
            _btn.name = "Perso_" + qt;


            //Imagens Personagem
            if (persoCodigo < 10)
            {
                // Sprite names pad the code to four digits; code 7 gives
                // "Batalha/Personagem_0007_Parado_001".
                imagem1 = Resources.Load<Sprite>("Batalha/Personagem_000" + persoCodigo + "_Parado_001");
            }
            else if (persoCodigo > 9 && persoCodigo < 100)
            {
                // Code 42 gives "Batalha/Personagem_0042_Parado_001".
                imagem1 = Resources.Load<Sprite>("Batalha/Personagem_00" + persoCodigo + "_Parado_001");
            }
            else if (persoCodigo > 90 && persoCodigo < 1000)
            {
                // Only codes 100 to 999 reach this branch, because 10 to 99 were taken above; code
                // 150 gives "Personagem_0150_Parado_001".
                imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0" + persoCodigo + "_Parado_001");
            }
            else
            {
                // Codes of 1000 and above are used unpadded; code 1421 gives
                // "Personagem_1421_Parado_001".
                imagem1 = Resources.Load<Sprite>("Batalha/Personagem_" + persoCodigo + "_Parado_001");
                
            }

            // If no sprite has that name, Resources.Load returns null and the button shows no
            // sprite.
            _btn.GetComponent<Button>().image.sprite = imagem1;

            // Every stat is handed to the Value component as a string, in this fixed order.
            _btn.GetComponent<Value>().Valor2(persoequipeCod.ToString(), persoequipenome, persoequipeLuta.ToString(), persoequipeHP.ToString(), persoequipeKI.ToString(), persoequipeAt.ToString(), persoequipeDf.ToString(), persoequipePontos.ToString(), persoequipePontosAdicionais.ToString());
            _btn.transform.SetParent(GameObject.FindGameObjectWithTag("bag").transform);
            // SetParent keeps the world scale, so the local scale is reset to 1 after moving the
            // button under the "bag" object.
            _btn.transform.localScale = new Vector3(1, 1, 1);

            
            
            qt++;
        }

        // The reader is closed before SairDoServer releases the connection it reads from.
        aa.Close();
        aa = null;

        SairDoServer();

        // FindGameObjectWithTag finds only active objects, and this object is inactive after the
        // next line.
        GameObject _persoReserva = GameObject.FindGameObjectWithTag("persoReserva");
        _persoReserva.SetActive(false);

    }

}
