/*
 * Handles the buttons of character selection lists: each instance stores one character's values,
 * given as strings by Valor or Valor2, and shows them in its child Text elements. The click
 * handlers act on that stored data. debugar and ganhaPersonagem read a team row and its linked
 * records from a local SQLite file and fill the confirmation and skill panels. The
 * escolherPersonagem methods toggle a selection by the button's image alpha and add or subtract
 * the stored stats in the shared Sacrificio totals. The static counters and code array are shared
 * by every instance and read by other scripts, so selections made on different buttons add up in
 * one place.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.SqliteClient;
using System;
using System.Data;

public class Value : MonoBehaviour
{
    /// <summary>
    /// Number of codes held in codPersoSacrficar; the codes occupy slots 0 to contadorPerso-1, so
    /// this is also the next free index.
    /// </summary>
    public static int contadorPerso = 0;
    /// <summary>
    /// Selections for slot A and slot B, each kept at most 1 by the `&lt; 1` checks in
    /// escolherPersonagemA and escolherPersonagemB.
    /// </summary>
    public static int contadorPersoA = 0;
    public static int contadorPersoB = 0;
    /// <summary>
    /// Codes chosen in escolherPersonagem, packed at the front of the array; unused slots hold 0
    /// after a removal.
    /// </summary>
    public static int[] codPersoSacrficar = new int[50];
    /// <summary>
    /// Built by GenerateConnectionString and read by ConectarAoServer to open dbconn.
    /// </summary>
    private string _stringDeConexao = string.Empty;
    private string _linhaDeConexao;
    private IDbConnection dbconn;
    private IDbCommand _comando;
 
    /// <summary>
    /// Runs for each Value instance as it is created. Because the counters are static, any instance
    /// that awakes sets the shared counts back to zero for all buttons.
    /// </summary>
    void Awake () {//Chamado uma única vez na criação de todas as instancias na cena!
        contadorPerso = 0;//Para conseguir acessar as variáveis estaticas em outros Scripts
        contadorPersoA = 0;
        contadorPersoB = 0;
    }
   

    /// <summary>
    /// Opens dbconn on the SQLite file. GenerateConnectionString must have made sure the file
    /// exists before SqliteConnection opens it.
    /// </summary>
    private void ConectarAoServer(){   
        GenerateConnectionString("dbworldNovo.db");//Estabelece uma conexao de banco de dados na máquina do usuário!
        string BD = _stringDeConexao;//Pega o código da conexao
        dbconn = new SqliteConnection(BD);//Definindo o tipo da conexao como SQLITE!
        dbconn.Open();//Abre a conexao
    }

     
    /// <summary>
    /// Makes sure a non-empty copy of the database exists under Application.persistentDataPath,
    /// then sets _stringDeConexao to point at it. An existing file is never overwritten, so data
    /// written to the copy stays across calls.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName){
        string path = Application.persistentDataPath + "/" + DatabaseName;//Salva na var o caminho do arq do banco

        // A zero-length file counts as missing, so an empty file left from an earlier failed write
        // is replaced by the packaged copy.
        if (!System.IO.File.Exists(path) || new System.IO.FileInfo(path).Length == 0) //Verifica se o arquivo do banco existe e não está vazio!
        {

                WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);//Carrega o banco que vem dentro do pacote do app!
                // Blocks the calling thread until the load finishes, so loadDB.bytes is complete
                // before it is written out.
                while (!loadDB.isDone){
                }//Ele fica enquanto o download não acaba

                System.IO.File.WriteAllBytes(path, loadDB.bytes);
            
        }
        string myPath = path;//Jogando o caminho na variavel myPath
        // "URI=file:" followed by the path is the connection string form that Mono's
        // SqliteConnection expects.
        _stringDeConexao = "URI=file:" + myPath;
    }

    /// <summary>
    /// Short form of Valor2. It fills the first three child Text elements and stores the same
    /// strings. The hp, ki, atk, def and point fields keep their earlier values, which are null if
    /// Valor2 was never called. A null string makes the later TryParse calls give 0.
    /// </summary>
    public void Valor(string v, string c, string pd){
        transform.GetChild(0).GetComponent<Text> ().text = v;
        transform.GetChild(1).GetComponent<Text> ().text = c;
        transform.GetChild(2).GetComponent<Text> ().text = pd;
        meuvalor = v;
        nome = c;
        poderLuta = pd;
    }

    /// <summary>
    /// Child order is fixed: children 0 to 8 must be Text elements in the order of the parameters.
    /// The strings are kept as text, and the click handlers parse them when a selection changes.
    /// </summary>
    public void Valor2(string v, string c, string pd, string hp, string ki, string atk, string def, string pontos, string ptskill)
    {
        transform.GetChild(0).GetComponent<Text>().text = v;
        transform.GetChild(1).GetComponent<Text>().text = c;
        transform.GetChild(2).GetComponent<Text>().text = pd;
        transform.GetChild(3).GetComponent<Text>().text = hp;
        transform.GetChild(4).GetComponent<Text>().text = ki;
        transform.GetChild(5).GetComponent<Text>().text = atk;
        transform.GetChild(6).GetComponent<Text>().text = def;
        transform.GetChild(7).GetComponent<Text>().text = pontos;
        transform.GetChild(8).GetComponent<Text>().text = ptskill;
        meuvalor = v;
        nome = c;
        poderLuta = pd;
        hpPerso = hp;
        kiPerso = ki;
        atkPerso = atk;
        defPerso = def;
        pontosPerso = pontos;
        skillPts = ptskill;
    }

    /// <summary>
    /// String copies of the values shown on this button. meuvalor holds the code that the handlers
    /// parse. nome holds the second value, which escolherPersonagemA and escolherPersonagemB parse
    /// as the code of a list entry.
    /// </summary>
    private string meuvalor, nome, poderLuta, hpPerso, kiPerso, atkPerso, defPerso, pontosPerso, skillPts;

    /// <summary>
    /// Looks up team row codPerso, then its list entry and three skills, and writes the results
    /// into pnlConfirma and Menu_Habilidades. It then replaces every Player-tagged object with the
    /// prefab for that entry. The queries run in sequence on one open connection, and each reader
    /// is closed before the next command runs.
    /// </summary>
    public void ganhaPersonagem(int codPerso)//Recebe como parametro o código do personagem
    {
        string nm = string.Empty;
        long hp = 0, ki = 0, atk = 0, def = 0, pdLuta = 0;//Inicia as variáveis
        int habilidad_1 = 0, habilidad_2 = 0, habilidad_4 = 0;
        int pontosAdicionais = 0;
        string rank = string.Empty;
        int codDragon = 0;

        // ConectarAoServer calls GenerateConnectionString again. By then the file exists, so the
        // second call only rebuilds the same string.
        GenerateConnectionString("dbworldNovo.db");//COnexao com o banco
        ConectarAoServer();//Lógica de conexao com o banco

        Debug.Log("COD ALRIGHT "+ codPerso);//Imprime o codigo recebido do personagem

        IDbCommand cmnd = dbconn.CreateCommand();
        // The code is built into the SQL text. If no row matches, the loop body never runs,
        // codDragon stays 0 and every stat shows 0.
        cmnd.CommandText = "SELECT * FROM Personagem_equipe WHERE Equipe_cod = " + codPerso;//Configura o comando para o retorno
        IDataReader reader = cmnd.ExecuteReader();//Executa o Comando

        // If several rows match, each one overwrites the locals, so the last row read decides the
        // values.
        while (reader.Read())
        {
            // Unboxing casts must match the exact boxed type returned by the reader. A column that
            // comes back as another numeric type throws here.
            codDragon = (int)reader["Dragon_Cod"];//Recupera o código do DR
            atk = (long)reader["Equipe_ataque"];//Recupera o atk
            def = (long)reader["Equipe_defesa"];//Recupera o def
            hp = (long)reader["Equipe_hp"];//Recupera o hp
            ki = (long)reader["Equipe_ki"];//Recupera o ki
            pdLuta = (long)reader["Equipe_poder_luta"];//Recupera o poder de luta
            // A missing Equipe_PontosAdicionais column or a value that will not unbox to int makes
            // the cast throw. The catch then sets 0 so the read loop keeps going.
            try
            {
                pontosAdicionais = (int)reader["Equipe_PontosAdicionais"];
            }
            catch
            {
                pontosAdicionais = 0;
            }
        }
        reader.Close();//Fecha a conexao
        reader = null;//Deixa zero a conexao
        cmnd.Dispose();

        IDbCommand cmnd2 = dbconn.CreateCommand();
        IDataReader reader2;

        // The inner join keeps only entries whose Rank_Cod exists in PersonagemRank. An entry
        // without a rank gives no row, so the name, rank and skill codes stay at their defaults.
        cmnd2.CommandText = "SELECT D.*,R.Rank_Cod, R.Rank_Nome FROM Dragon_List D \n" +
                            "INNER JOIN PersonagemRank R ON D.Rank_Cod = R.Rank_Cod\n" +
                            " WHERE Dragon_Cod = " + codDragon;//Configura o comando para o retorno
        reader2 = cmnd2.ExecuteReader();//Executa o Comando

        while (reader2.Read())
        {
            nm = (string)reader2["Dragon_nome"];//Recupera o nome DR

            rank = (string)reader2["Rank_Nome"];//Recupera

            //ECONTRANDO AS HABILIDADES DO PERSONAGEM NO BANCO DE DADOS
            habilidad_1 = (int)reader2["Dragon_Hab1"];
            habilidad_2 = (int)reader2["Dragon_Hab2"];
            habilidad_4 = (int)reader2["Dragon_Hab4"];

        }
        reader2.Close();//Fecha a conexao
        reader2 = null;//Deixa zero a conexao
        cmnd2.Dispose();//DEsliga a variavel do ID do dragon

        // Child indices 7 to 11 of pnlConfirma are the stat boxes; each box's first child holds
        // the Text. The order is combat power 7, hp 8, ki 9, atk 10, def 11.
        GameObject.Find("pnlConfirma").transform.GetChild(10).transform.GetChild(0).GetComponent<Text>().text = atk.ToString();
        GameObject.Find("pnlConfirma").transform.GetChild(11).transform.GetChild(0).GetComponent<Text>().text = def.ToString();
        GameObject.Find("pnlConfirma").transform.GetChild(8).transform.GetChild(0).GetComponent<Text>().text = hp.ToString();
        GameObject.Find("pnlConfirma").transform.GetChild(9).transform.GetChild(0).GetComponent<Text>().text = ki.ToString();
        GameObject.Find("pnlConfirma").transform.GetChild(7).transform.GetChild(0).GetComponent<Text>().text = pdLuta.ToString();

        //ECONTRANDO OS DADOS DE HABILIDADE
        IDbCommand cmnd4 = dbconn.CreateCommand();
        // Only the power of the first skill is shown, in child 15 of Menu_Habilidades.
        cmnd4.CommandText = "SELECT * from Habilidades WHERE Hab_Cod =" + habilidad_1;
        IDataReader reader4 = cmnd4.ExecuteReader();
        while (reader4.Read())
        {
            int poderFH1 = (int)reader4["Hab_Poder"];
            GameObject.Find("Menu_Habilidades").transform.GetChild(15).GetComponent<Text>().text = poderFH1.ToString();

        }
        reader4.Close();
        reader4 = null;

        IDbCommand cmnd5 = dbconn.CreateCommand();
        cmnd5.CommandText = "SELECT * FROM Habilidades " +
                            "  WHERE Hab_Cod = " + habilidad_2;
        IDataReader reader5 = cmnd5.ExecuteReader();
        while (reader5.Read())
        {
            // habilidad_2 is reused to hold the skill's power once its code is no longer needed. A
            // power below 30 shows the description and "-". For example, power 12 shows its
            // Hab_Descricao, while power 45 clears the description and shows "45".
            habilidad_2 = (int)reader5["Hab_Poder"];
            if (habilidad_2 < 30) {
                GameObject.Find("Menu_Habilidades").transform.GetChild(6).GetComponent<Text>().text = (string)reader5["Hab_Descricao"];
                GameObject.Find("Menu_Habilidades").transform.GetChild(16).GetComponent<Text>().text = "-";//Limpa
            }else
            {
                GameObject.Find("Menu_Habilidades").transform.GetChild(6).GetComponent<Text>().text = string.Empty;
                GameObject.Find("Menu_Habilidades").transform.GetChild(16).GetComponent<Text>().text = habilidad_2.ToString();
            }
            GameObject.Find("Menu_Habilidades").transform.GetChild(5).GetComponent<Text>().text = (string)reader5["Hab_Nome"];
        }
        reader5.Close();
        reader5 = null;

        IDbCommand cmnd6 = dbconn.CreateCommand();
        cmnd6.CommandText = "SELECT * FROM Habilidades " +
                            "  WHERE Hab_Cod = " + habilidad_4;
        IDataReader reader6 = cmnd6.ExecuteReader();
        while (reader6.Read())
        {
            // Same rule as the second skill, using children 11, 18 and 9 of Menu_Habilidades.
            habilidad_4 = (int)reader6["Hab_Poder"];
            if (habilidad_4 < 30){
                GameObject.Find("Menu_Habilidades").transform.GetChild(11).GetComponent<Text>().text = (string)reader6["Hab_Descricao"];
                GameObject.Find("Menu_Habilidades").transform.GetChild(18).GetComponent<Text>().text = "-";//Limpa
            }
            else{
                GameObject.Find("Menu_Habilidades").transform.GetChild(11).GetComponent<Text>().text = string.Empty;
                GameObject.Find("Menu_Habilidades").transform.GetChild(18).GetComponent<Text>().text = habilidad_4.ToString();
            }
            GameObject.Find("Menu_Habilidades").transform.GetChild(9).GetComponent<Text>().text = (string)reader6["Hab_Nome"];
        }
        reader6.Close();
        reader6 = null;
        // All database work ends here. The rest only changes the scene, so the connection is not
        // needed.
        dbconn.Close();



        // The spawn point is read from pnlConfirma child 5 and kept in the static posicaoInicial,
        // so other scripts can read the same position.
        posicaoInicial = GameObject.Find("pnlConfirma").transform.GetChild(5).transform.position;
        string codFormat=string.Empty;
        // Pads the code to four digits to match the prefab names under Resources. For example, 7
        // becomes "0007", 42 becomes "0042", 512 becomes "0512", and 1234 or more stays as it is.
        if (codDragon < 10)
        {
            codFormat = "000" + codDragon.ToString();
        }
        else if (codDragon >= 10 && codDragon < 100)
        {
            codFormat = "00"+codDragon.ToString();
        }
        else if (codDragon >= 100 && codDragon < 1000)
        {
            codFormat = "0" + codDragon.ToString();
        }
        else
        {
            codFormat =  codDragon.ToString();
        }
        Debug.Log("CODIGO PERSO: " + codDragon);

        // Removes every object tagged Player so only the newly loaded character is shown. The old
        // ones are destroyed at the end of the frame, after the new one is created.
        GameObject[] destroyAllPerso = GameObject.FindGameObjectsWithTag("Player");

        for (int i = 0; i < destroyAllPerso.Length; i++)
        {
            Destroy(destroyAllPerso[i]);
            Debug.Log("Destruir Personagens");
        }

        Debug.Log("AQUI " + codFormat);
        // Resources.Load returns null when no prefab has that padded name. Instantiate then fails,
        // so each team entry needs a matching prefab.
        GameObject guerreiro = Instantiate(Resources.Load("Batalha/Guerreiros/" + codFormat), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
        guerreiro.transform.SetParent(GameObject.Find("Personagem").transform);
        // Set after SetParent, so the scale of 1.5 is relative to the "Personagem" parent.
        guerreiro.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        guerreiro.transform.position = posicaoInicial;

    }

    private Vector3 ladoPersonagemA;
    private Vector3 ladoPersonagemB;
    public static Vector3 posicaoInicial;
    public GameObject ladoPersonagem;

    /// <summary>
    /// Click handler for the swap screen. It records this button's code and name in realizaTroca,
    /// shows the character in the confirmation panel, and writes the question text for the team
    /// slot being replaced.
    /// </summary>
    public void debugar() {
        Debug.Log("COD " + meuvalor);
        Debug.Log(nome);
        Debug.Log(poderLuta);
        // If meuvalor cannot be parsed, TryParse writes 0 into realizaTroca.codReserva, and
        // ganhaPersonagem then looks up team code 0.
        int.TryParse(meuvalor, out realizaTroca.codReserva);//Devido o button ter um evento OnClick que setar uma variavel [int]

        realizaTroca.nomeButton = this.gameObject.name;
        // nome is read again from the displayed text, so the message uses whatever child 1 shows
        // now.
        nome = transform.GetChild(1).GetComponent<Text>().text;


        Debug.Log("Nome do Botão " + realizaTroca.nomeButton);
        GameObject.Find("Testando").transform.GetChild(0).gameObject.SetActive(true);//Liga gameObject
        // Must run after the "Testando" child is switched on. GameObject.Find only returns active
        // objects, so the panels found inside ganhaPersonagem have to be active at that point.
        ganhaPersonagem(realizaTroca.codReserva);


        // posicaoPerso picks which of the six team slots is being replaced. Any value outside 1 to
        // 6 leaves the message text unchanged.
        if (realizaTroca.posicaoPerso == 1) {

            GameObject.FindGameObjectWithTag("pnlConfirmaTroca").transform.GetChild(2).GetComponent<Text>().text = "Deseja realmente Trocar " + Dados_Personagem_01._Perso_Nome.ToUpper() + " por " + nome;
        }

        if (realizaTroca.posicaoPerso == 2)
        {

            GameObject.FindGameObjectWithTag("pnlConfirmaTroca").transform.GetChild(2).GetComponent<Text>().text = "Deseja realmente Trocar " + Dados_Personagem_02._Perso_Nome.ToUpper() + " por " + nome;
        }

        if (realizaTroca.posicaoPerso == 3)
        {

            GameObject.FindGameObjectWithTag("pnlConfirmaTroca").transform.GetChild(2).GetComponent<Text>().text = "Deseja realmente Trocar " + Dados_Personagem_03._Perso_Nome.ToUpper() + " por " + nome;
        }

        if (realizaTroca.posicaoPerso == 4)
        {

            GameObject.FindGameObjectWithTag("pnlConfirmaTroca").transform.GetChild(2).GetComponent<Text>().text = "Deseja realmente Trocar " + Dados_Personagem_04._Perso_Nome.ToUpper() + " por " + nome;
        }

        if (realizaTroca.posicaoPerso == 5)
        {

            GameObject.FindGameObjectWithTag("pnlConfirmaTroca").transform.GetChild(2).GetComponent<Text>().text = "Deseja realmente Trocar " + Dados_Personagem_05._Perso_Nome.ToUpper() + " por " + nome;
        }

        if (realizaTroca.posicaoPerso == 6)
        {

            GameObject.FindGameObjectWithTag("pnlConfirmaTroca").transform.GetChild(2).GetComponent<Text>().text = "Deseja realmente Trocar " + Dados_Personagem_06._Perso_Nome.ToUpper() + " por " + nome;
        }
    }

    /// <summary>
    /// Toggles this character in or out of the list of up to 50 to be sacrificed. The image alpha
    /// is the selection flag: above 0.5 means not selected, and 0.3 marks a selected character. The
    /// stats are added to or subtracted from the Sacrificio totals, and the totals are shown again
    /// in pnlTotal.
    /// </summary>
    public void escolherPersonagem() {
        Debug.Log(meuvalor);
        Debug.Log(nome);
        Debug.Log(poderLuta);

        int.TryParse(meuvalor, out realizaTroca.codReserva);//Devido o button ter um evento OnClick que setar uma variavel [int]

        realizaTroca.nomeButton = this.gameObject.name;

        nome = transform.GetChild(1).GetComponent<Text>().text;


        Debug.Log("Nome do Botão " + realizaTroca.nomeButton);
        // The object is found by this object's own name, and its Image color both marks the
        // selection and is changed by it.
        GameObject go = GameObject.Find(realizaTroca.nomeButton);

        Color cor = go.GetComponent<Image>().color;

        // Adding needs a free slot, since contadorPerso must be below 50 to stay inside
        // codPersoSacrficar. Removing, shown by a dimmed alpha, is allowed even when the list is
        // full.
        if (contadorPerso < 50 || go.GetComponent<Image>().color.a <= 0.5f)
        {
            if (go.GetComponent<Image>().color.a > 0.5f)
            {
                Debug.Log("Adicionado para Sacrificar!");
                cor.a = 0.3f;
                go.GetComponent<Image>().color = cor;
                //UPAR UM PERSONAGEM CONTROLE DE ALOCAÇÃO
                long hp = 0, ki = 0, ataque = 0, defesa = 0,pontos=0;
                int sp = 0;
                // Store before incrementing. With contadorPerso at 3, the code goes into slot 3
                // and the count becomes 4.
                codPersoSacrficar[contadorPerso] = realizaTroca.codReserva;
                // Each stat string from Valor2 is parsed separately. A value that fails to parse
                // adds 0, so the total is unchanged for that stat.
                long.TryParse(atkPerso, out ataque);
                Sacrificio.totalAtaque += ataque;

                long.TryParse(defPerso, out defesa);
                Sacrificio.totalDefesa += defesa;
                long.TryParse(hpPerso, out hp);
                Sacrificio.totalHP += hp;
                long.TryParse(kiPerso, out ki);
                Sacrificio.totalKI += ki;
                long.TryParse(pontosPerso, out pontos);
                Sacrificio.totalPontos += pontos;
                int.TryParse(skillPts, out sp);
                Sacrificio.pontosSkill += sp;

                Debug.Log("Este entrou: " + codPersoSacrficar[contadorPerso]);

                contadorPerso++;
            }
            else
            {
                Debug.Log("Removido!");
                cor.a = 1f;
                go.GetComponent<Image>().color = cor;
                ///REMOVER DA ALOCAÇÃO 
                long hp = 0, ki = 0, ataque = 0, defesa = 0, pontos=0;
                int sp = 0;
                // Subtracts the same parsed values that were added on selection, so adding and
                // then removing gives back the earlier totals.
                long.TryParse(atkPerso, out ataque);
                Sacrificio.totalAtaque -= ataque;

                long.TryParse(defPerso, out defesa);
                Sacrificio.totalDefesa -= defesa;
                long.TryParse(hpPerso, out hp);
                Sacrificio.totalHP -= hp;
                long.TryParse(kiPerso, out ki);
                Sacrificio.totalKI -= ki;
                long.TryParse(pontosPerso, out pontos);
                Sacrificio.totalPontos -= pontos;
                int.TryParse(skillPts, out sp);
                Sacrificio.pontosSkill -= sp;

                // Removes the code by moving the last stored code into its slot. For example, with
                // [7,3,9] and count 3, removing 3 gives count 2 and the array [7,9,0]. The order
                // of the codes is not kept.
                for (int i = 0; i < contadorPerso; i++)
                {
                    if (codPersoSacrficar[i] == realizaTroca.codReserva)
                    {
                        contadorPerso--;
                        codPersoSacrficar[i] = codPersoSacrficar[contadorPerso];
                        codPersoSacrficar[contadorPerso] = 0;
                        break;
                    }
                }
            }
        }
        else {
            Debug.Log("Já tem 50 Personagens!");
        }

        for (int i = 0; i < contadorPerso; i++)
        {
            Debug.Log("Registros: " + codPersoSacrficar[i]);
        }
        
        Debug.Log("TOTAL HP: " + Sacrificio.totalHP);
        // Children 0 to 3 of pnlTotal show hp, ki, atk and def. totalPontos and pontosSkill are
        // only logged or left unshown here.
        GameObject.Find("pnlTotal").transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalHP.ToString();
        Debug.Log("TOTAL KI: " + Sacrificio.totalKI);
        GameObject.Find("pnlTotal").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalKI.ToString();
        Debug.Log("TOTAL ATK: " + Sacrificio.totalAtaque);
        GameObject.Find("pnlTotal").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalAtaque.ToString();
        Debug.Log("TOTAL DEF: " + Sacrificio.totalDefesa);
        GameObject.Find("pnlTotal").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalDefesa.ToString();
        Debug.Log("TOTAL Pontos: " + Sacrificio.totalPontos);
        Debug.Log("FIM!");
    }

    /// <summary>
    /// Picks the single character for slot A of the fusion. It records the code in
    /// realizarFusao.codPersoA, adds or subtracts its stats in Sacrificio, and spawns or removes
    /// its model under "PosicaoA". The button's alpha gives the selection state, as in
    /// escolherPersonagem.
    /// </summary>
    public void escolherPersonagemA()
    {
        Debug.Log(meuvalor);
        Debug.Log(nome);
        Debug.Log(poderLuta);
        int codDr=0;
        int.TryParse(meuvalor, out realizarFusao.codPersoA);//Devido o button ter um evento OnClick que setar uma variavel [int]
        // The list entry code comes from nome, the second value given to Valor or Valor2. If it is
        // not numeric, codDr becomes 0 and the prefab "0000" is loaded.
        int.TryParse(nome, out codDr);
        Debug.Log("Codigo PersonagemA: " + realizarFusao.codPersoA);
        Debug.Log("Codigo Dragon List PersonagemA: " + codDr);

        realizaTroca.nomeButton = this.gameObject.name;

        Debug.Log("Nome do Botão " + realizaTroca.nomeButton);
        GameObject go = GameObject.Find(realizaTroca.nomeButton);

        Color cor = go.GetComponent<Image>().color;

        if (go.GetComponent<Image>().color.a > 0.5f)
        {
            // Only one character may fill slot A. When one is already chosen, a second click on
            // another unselected button changes nothing apart from the log.
            if (contadorPersoA < 1) {
                Debug.Log("Adicionado para Sacrificar: " + contadorPersoA.ToString());
                cor.a = 0.3f;
                go.GetComponent<Image>().color = cor;
                //UPAR UM PERSONAGEM CONTROLE DE ALOCAÇÃO
                long hp = 0, ki = 0, ataque = 0, defesa = 0, pontos = 0;

                long.TryParse(atkPerso, out ataque);
                Sacrificio.totalAtaque += ataque;

                long.TryParse(defPerso, out defesa);
                Sacrificio.totalDefesa += defesa;
                long.TryParse(hpPerso, out hp);
                Sacrificio.totalHP += hp;
                long.TryParse(kiPerso, out ki);
                Sacrificio.totalKI += ki;
                long.TryParse(pontosPerso, out pontos);
                Sacrificio.totalPontos += pontos;

                contadorPersoA++;

                // Cria o Personagem a ser sacrificado e fusionado
                ladoPersonagemA = GameObject.Find("PosicaoA").GetComponent<Transform>().transform.position;
                string codFormat = realizarFusao.codPersoA.ToString();

                // Same four-digit padding as in ganhaPersonagem. For example, codDr 85 loads
                // "Batalha/Guerreiros/0085".
                if (codDr < 10){
                    codFormat = "000" + codDr.ToString();
                }
                else if (codDr >= 10 && codDr < 100){
                    codFormat = "00" + codDr.ToString();
                }else if (codDr >= 100 && codDr < 1000){
                    codFormat = "0" + codDr.ToString();
                }else
                {
                    codFormat = codDr.ToString();
                }
                GameObject guerreiro = Instantiate(Resources.Load("Batalha/Guerreiros/" + codFormat), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
                guerreiro.transform.SetParent(GameObject.Find("PosicaoA").transform);
                // The scale is 1 here, while ganhaPersonagem uses 1.5. The model is placed exactly
                // at the PosicaoA object's position.
                guerreiro.transform.localScale = new Vector3(1f, 1f, 1f);
                guerreiro.transform.position = ladoPersonagemA;
                //FIM
            }
            else {
                Debug.Log("Já tem Selecionaou o Personagens!");
            }

        }
        else
        {
            Debug.Log("Removido!");
            cor.a = 1f;
            go.GetComponent<Image>().color = cor;
            ///REMOVER DA ALOCAÇÃO 
            long hp = 0, ki = 0, ataque = 0, defesa = 0, pontos = 0;
            // Clicking a dimmed button frees slot A, so another character can be chosen.
            contadorPersoA--;
            long.TryParse(atkPerso, out ataque);
            Sacrificio.totalAtaque -= ataque;

            long.TryParse(defPerso, out defesa);
            Sacrificio.totalDefesa -= defesa;
            long.TryParse(hpPerso, out hp);
            Sacrificio.totalHP -= hp;
            long.TryParse(kiPerso, out ki);
            Sacrificio.totalKI -= ki;
            long.TryParse(pontosPerso, out pontos);
            Sacrificio.totalPontos -= pontos;

            //REMOVE OBJETOS DE FUSÃO DA CENA
            GameObject[] destroyAllPersoA = GameObject.FindGameObjectsWithTag("PosicaoA");

            for (int i = 0; i < destroyAllPersoA.Length; i++)
            {
                Destroy(destroyAllPersoA[i]);
                Debug.Log("Destruir Personagens");
            }
            //FIM 
        }
    
        Debug.Log("TOTAL HP: " + Sacrificio.totalHP);
        // The totals are refreshed on every click, including clicks that changed nothing because
        // slot A was already taken.
        GameObject.Find("pnlTotal").transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalHP.ToString();
        Debug.Log("TOTAL KI: " + Sacrificio.totalKI);
        GameObject.Find("pnlTotal").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalKI.ToString();
        Debug.Log("TOTAL ATK: " + Sacrificio.totalAtaque);
        GameObject.Find("pnlTotal").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalAtaque.ToString();
        Debug.Log("TOTAL DEF: " + Sacrificio.totalDefesa);
        GameObject.Find("pnlTotal").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalDefesa.ToString();
        Debug.Log("TOTAL Pontos: " + Sacrificio.totalPontos);
        Debug.Log("FIM!");
    }

    /// <summary>
    /// Same flow as escolherPersonagemA, but for slot B. It uses realizarFusao.codPersoB,
    /// contadorPersoB, the "PosicaoB" anchor and the "PosicaoB" tag.
    /// </summary>
    public void escolherPersonagemB()
    {
        Debug.Log(meuvalor);
        Debug.Log(nome);
        Debug.Log(poderLuta);
        int codDr = 0;
        int.TryParse(meuvalor, out realizarFusao.codPersoB);//Devido o button ter um evento OnClick que setar uma variavel [int]
        // codDr is parsed from nome before nome is read again from child 1, so the value stored by
        // Valor or Valor2 decides which prefab loads.
        int.TryParse(nome, out codDr);
        Debug.Log("Codigo PersonagemA: " + realizarFusao.codPersoA);
        Debug.Log("Codigo Dragon List PersonagemA: " + codDr);
        nome = transform.GetChild(1).GetComponent<Text>().text;
        realizaTroca.nomeButton = this.gameObject.name;
        Debug.Log("Nome do Botão " + realizaTroca.nomeButton);
        GameObject go = GameObject.Find(realizaTroca.nomeButton);

        Color cor = go.GetComponent<Image>().color;

        if (go.GetComponent<Image>().color.a > 0.5f)
        {
            // Slot B also holds one character. While contadorPersoB is 1, other unselected buttons
            // only log.
            if (contadorPersoB < 1)
            {
                Debug.Log("Adicionado para Sacrificar: " + contadorPersoB.ToString());
                cor.a = 0.3f;
                go.GetComponent<Image>().color = cor;
                //UPAR UM PERSONAGEM CONTROLE DE ALOCAÇÃO
                long hp = 0, ki = 0, ataque = 0, defesa = 0,pontos=0;
                long.TryParse(atkPerso, out ataque);
                Sacrificio.totalAtaque += ataque;

                long.TryParse(defPerso, out defesa);
                Sacrificio.totalDefesa += defesa;
                long.TryParse(hpPerso, out hp);
                Sacrificio.totalHP += hp;
                long.TryParse(kiPerso, out ki);
                Sacrificio.totalKI += ki;
    
                // The counter is raised before the points are added. Nothing between them reads
                // the counter, so the order has no effect.
                contadorPersoB++;
                long.TryParse(pontosPerso, out pontos);
                Sacrificio.totalPontos += pontos;
                // Cria o Personagem a ser sacrificado e fusionado
                ladoPersonagemB = GameObject.Find("PosicaoB").GetComponent<Transform>().transform.position;
                string codFormat = realizarFusao.codPersoB.ToString();

                if (codDr < 10){
                    codFormat = "000" + codDr.ToString();
                }else if (codDr >= 10 && codDr < 100){
                    codFormat = "00" + codDr.ToString();
                }else if (codDr >= 100 && codDr < 1000){
                    codFormat = "0" + codDr.ToString();
                }else
                {
                    codFormat = codDr.ToString();
                }
                //CRIA IMAGEM DO PERSONAGEM NA CENA
                GameObject guerreiro = Instantiate(Resources.Load("Batalha/Guerreiros/" + codFormat), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
                // The model becomes a child of the PosicaoB object and is moved to its world
                // position.
                guerreiro.transform.SetParent(GameObject.Find("PosicaoB").transform);
                guerreiro.transform.localScale = new Vector3(1f, 1f, 1f);
                guerreiro.transform.position = ladoPersonagemB;
                //FIM
            }
            else
            {
                Debug.Log("Já tem Selecionaou o Personagens!");
            }
        }
        else
        {
            Debug.Log("Removido!");
            cor.a = 1f;
            go.GetComponent<Image>().color = cor;
            ///REMOVER DA ALOCAÇÃO 
            long hp = 0, ki = 0, ataque = 0, defesa = 0,pontos=0;
            // Frees slot B so the next unselected button can fill it.
            contadorPersoB--;
            long.TryParse(atkPerso, out ataque);
            Sacrificio.totalAtaque -= ataque;

            long.TryParse(defPerso, out defesa);
            Sacrificio.totalDefesa -= defesa;
            long.TryParse(hpPerso, out hp);
            Sacrificio.totalHP -= hp;
            long.TryParse(kiPerso, out ki);
            Sacrificio.totalKI -= ki;
            long.TryParse(pontosPerso, out pontos);
            Sacrificio.totalPontos -= pontos;
            //REMOVE OBJETOS DE FUSÃO DA CENA
            GameObject[] destroyAllPersoB = GameObject.FindGameObjectsWithTag("PosicaoB");

            for (int i = 0; i < destroyAllPersoB.Length; i++)
            {
                Destroy(destroyAllPersoB[i]);
                Debug.Log("Destruir Personagens");
            }
            //FIM
        }

        Debug.Log("TOTAL HP: " + Sacrificio.totalHP);
        // Shows the same four totals in pnlTotal as the other handlers. They all write to the same
        // Sacrificio values, so the panel shows the combined result of slot A, slot B and the
        // sacrifice list.
        GameObject.Find("pnlTotal").transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalHP.ToString();
        Debug.Log("TOTAL KI: " + Sacrificio.totalKI);
        GameObject.Find("pnlTotal").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalKI.ToString();
        Debug.Log("TOTAL ATK: " + Sacrificio.totalAtaque);
        GameObject.Find("pnlTotal").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalAtaque.ToString();
        Debug.Log("TOTAL DEF: " + Sacrificio.totalDefesa);
        GameObject.Find("pnlTotal").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalDefesa.ToString();
        Debug.Log("TOTAL Pontos: " + Sacrificio.totalPontos);
        Debug.Log("FIM!");
    }

}
