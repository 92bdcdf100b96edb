using UnityEngine;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;
using System;
using System.Data;
using UnityEngine.UI;

/// <summary>
/// Fills the object tagged "bag" with one button for each equipment row owned by the account
/// Dados._id.
/// </summary>
public class mostrarMeusEquips: MonoBehaviour {
    [SerializeField]
    private string _linhaDeConexao;
    private string _stringDeConexao = String.Empty;
    private IDbConnection dbconn; //Diz pra nós qual banco vamos conectar
    private IDbCommand _comando;
    private Sprite imagem1;
    public static int qt;

    // Use this for initialization
    
    void Awake()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        Inst();
    }

    private void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");

        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();
    }

    //Isso vai gerar nosso caminho do banco de dados
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = String.Format("{0}/{1}",
                                        Application.persistentDataPath,
                                        DatabaseName);

        // The bundled database is copied only when the local copy is missing or empty, so the
        // player's changes in persistentDataPath are kept on later launches.
        if (!System.IO.File.Exists(filepath) ||
            new System.IO.FileInfo(filepath).Length == 0)
        {
            // The jar:file path reads from inside the Android APK, which plain File calls cannot
            // open.
            string loadDb = "jar:file://" + Application.dataPath + "!/assets/" + DatabaseName;
            WWW loadDB = new WWW(loadDb);  // this is the path to your StreamingAssets in android

            // Blocks the calling thread until the whole file has been read.
            while (!loadDB.isDone) { }
            // then save to Application.persistentDataPath
            System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
        }

        var dbUri = filepath;
        // For example, ".../dbworldNovo.db" becomes "URI=file:.../dbworldNovo.db".
        _stringDeConexao = "URI=file:" + dbUri;
    }


    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechada");
    }

    public void chamar() {
        Inst();
    }

    /// <summary>
    /// Each call adds a new set of buttons and does not remove the existing children of the bag. It
    /// opens its own connection and closes it at the end.
    /// </summary>
    public void Inst()
    {
        //Conexão com Banco
        ConectarAoServer();
        IDbCommand dbcmd = dbconn.CreateCommand();

        dbcmd.CommandText = "SELECT M.*, E.Equip_Nome FROM Meus_Equipamentos M INNER JOIN Equipamentos E ON M.Equip_Cod = E.Equip_Cod Where Conta_Cod = @Conta_Cod";
        dbcmd.Parameters.Add(new SqliteParameter("@Conta_Cod", Dados._id));

        IDataReader reader = dbcmd.ExecuteReader();

        int j = 0;
        int cod_meu_card = 0;
        int personagem = 0;
        string nome = string.Empty;
        string codigo = string.Empty;
        int a = 0;
        while (reader.Read())
        {
            
            // These unboxing casts expect the columns to come back as int, otherwise they throw
            // InvalidCastException.
            cod_meu_card = (int)reader["EquipMeu_Cod"];
            personagem = (int)reader["Equip_Cod"];
            nome = (string)reader["Equip_Nome"];
            // Pega o prefabs de botão de cards já no formato do personagem
            GameObject botaoClone = Instantiate(Resources.Load("Bag/Equips"), transform.position, transform.rotation) as GameObject;
            // Buttons are named Perso_0, Perso_1 and so on, in row order.
            botaoClone.name = "Perso_" + j;
            // verifica o personagem
            a = personagem;
            // coloca a imagem no formato de botão
            if (a < 10)
            {
                // Codes are padded to three digits: 7 gives Equip_007, 42 gives Equip_042 and 123
                // gives Equip_123.
                imagem1 = Resources.Load<Sprite>("Equipamentos/Equip_00" + a);
            }
            else if (a >= 10 && a < 100)
            {
                imagem1 = Resources.Load<Sprite>("Equipamentos/Equip_0" + a);
            }
            else if (a >= 100) { imagem1 = Resources.Load<Sprite>("Equipamentos/Equip_" + a); }

            botaoClone.GetComponent<Button>().image.sprite = imagem1;

            // pega o script do botão e ativa para pegar os valores respectivos
            botaoClone.GetComponent<selecionarEquip>().Valor(cod_meu_card.ToString(), personagem.ToString(), nome);
			
			//coloca pai do botão como a bag
            botaoClone.transform.SetParent(GameObject.FindGameObjectWithTag("bag").transform);
            //converte em relação a tela
            botaoClone.transform.localScale = new Vector3(1,1,1);
            //soma o j para ser o nome do botão seguindo
            j++;
        }
        reader.Close();
        reader = null;
        SairDoServer();
    }

}
