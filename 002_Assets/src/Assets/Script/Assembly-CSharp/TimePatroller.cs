/*
 * Decides when the scene starts whether a battle challenge appears, using a static counter. At 100
 * or more, it reads the team's combat power from the local SQLite database. It then picks an enemy
 * number from a band of prefab numbers matched to that power and pads it to four digits. The
 * matching "Batalha/Inimigos" prefab is placed at the side marker under "Personagem_2". A taunt
 * line is stored and the counter is reset. Below 100, both challenge objects are hidden. The
 * database is copied out of the Android package on first use, and each query opens and closes its
 * own connection.
 */
using UnityEngine;
using System;
using System.Data;
using Mono.Data.SqliteClient;
using System.Linq;
using UnityEngine.UI;
using System.IO;

public class TimePatroller : MonoBehaviour {

    string _linhaDeConexao = null;
    /// <summary>
    /// Set by GenerateConnectionString; ConectarAoServer reads it right after rebuilding it.
    /// </summary>
    string _stringDeConexao = string.Empty;
    /// <summary>
    /// Open only between ConectarAoServer and SairDoServer; Perso opens it itself before querying.
    /// </summary>
    IDbConnection dbconn;
    IDbCommand _comando;

    /// <summary>
    /// Static, so it keeps the last spawn position across instances; it is copied from
    /// ladoPersonagem in whichever band matches.
    /// </summary>
    public static Vector3 posicaoInicial;
    /// <summary>
    /// Must be assigned; every band that spawns an enemy reads its position.
    /// </summary>
    public GameObject ladoPersonagem;

    /// <summary>
    /// Filled by Inimigo with the enemy's line once an enemy has been spawned.
    /// </summary>
    public static string descrConversa;

    /// <summary>
    /// Start shows a challenge only when this is at least 100, and Inimigo sets it back to 0 after
    /// each spawn.
    /// </summary>
    public static int somandoPatroller=0;
    // Use this for initialization
    void Start () {

        // With a count of 99 the challenge is hidden; with 100 or 250 one is spawned.
        if (somandoPatroller >= 100)
        {
            // GameObject.Find returns only active objects, so "verifica" itself must be active for
            // its first child to be shown.
            GameObject.Find("verifica").transform.GetChild(0).gameObject.SetActive(true);

            // Perso must run before the bands below, because it overwrites
            // Dados_Personagem_01._persoPoderLuta with the value read from the database.
            Perso();
            // Bands are tested top to bottom, so a boundary goes to the first band that includes
            // it. A power of exactly 1500 matches here, not in the next band, which also lists
            // 1500.
            if (Dados_Personagem_01._persoPoderLuta <= 1500)
            {
                // The lowest band always uses enemy 1421 rather than a random pick.
                verificaBattleDesafios.numeroSort = 1421;
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                // 1421 has four digits, so it falls through to the final else and stays "1421".
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                // Loads the prefab named by the padded number and spawns it at the origin before
                // moving it. The as cast gives null if the loaded asset is not a GameObject.
                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                // SetParent keeps the world transform, so the scale is reset to 1 and the position
                // set to posicaoInicial afterwards.
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                // Inimigo resets the counter to 0, so the next Start hides the challenge until the
                // counter reaches 100 again.
                Inimigo();
                // SetParent appends the enemy as the last child, so child 0 is the new enemy only
                // when "Personagem_2" had no children before.
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);

            }

            else if (Dados_Personagem_01._persoPoderLuta >= 1500 && Dados_Personagem_01._persoPoderLuta <=12000)
            {
                // Random.Range with int arguments excludes the maximum, so this band picks 272,
                // 273, 274 or 275.
                verificaBattleDesafios.numeroSort = UnityEngine.Random.Range(272, 276);
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    // Three-digit picks get one leading zero; 273 becomes "0273" and loads
                    // "Batalha/Inimigos/0273".
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                Inimigo();
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);
            }

            else if (Dados_Personagem_01._persoPoderLuta > 12000 && Dados_Personagem_01._persoPoderLuta <= 170000)
            {
                // Power from 12001 to 170000 picks 276 to 279; for example, 277 loads
                // "Batalha/Inimigos/0277".
                verificaBattleDesafios.numeroSort = UnityEngine.Random.Range(276, 280);
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    // Padding follows the same rule as above; 279 becomes "0279".
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                Inimigo();
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);
            }

            else if (Dados_Personagem_01._persoPoderLuta > 170000 && Dados_Personagem_01._persoPoderLuta <= 5000000)
            {
                // Power from 170001 to 5000000 picks 280 to 283.
                verificaBattleDesafios.numeroSort = UnityEngine.Random.Range(280, 284);
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                Inimigo();
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);
            }

            else if (Dados_Personagem_01._persoPoderLuta > 5000000 && Dados_Personagem_01._persoPoderLuta <= 50000000)
            {
                // Power from 5000001 to 50000000 picks 284 to 287.
                verificaBattleDesafios.numeroSort = UnityEngine.Random.Range(284, 288);
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                Inimigo();
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);
            }


            else if (Dados_Personagem_01._persoPoderLuta > 50000000 && Dados_Personagem_01._persoPoderLuta <= 350000000)
            {
                // Power from 50000001 to 350000000 picks 288 to 291.
                verificaBattleDesafios.numeroSort = UnityEngine.Random.Range(288, 292);
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                Inimigo();
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);
            }

            else if (Dados_Personagem_01._persoPoderLuta > 350000000 && Dados_Personagem_01._persoPoderLuta <= 1500000000)
            {
                // Power from 350000001 to 1500000000 picks 292 to 295.
                verificaBattleDesafios.numeroSort = UnityEngine.Random.Range(292, 296);
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                Inimigo();
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);
            }

            else if (Dados_Personagem_01._persoPoderLuta > 1500000000 && Dados_Personagem_01._persoPoderLuta <= 6500000000)
            {
                // Power from 1500000001 to 6500000000 has only three choices, 296, 297 or 298,
                // because the bound 299 is excluded.
                verificaBattleDesafios.numeroSort = UnityEngine.Random.Range(296, 299);
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                Inimigo();
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);
            }

            else if (Dados_Personagem_01._persoPoderLuta > 6500000000 && Dados_Personagem_01._persoPoderLuta <= 50000000000)
            {
                // Power from 6500000001 to 50000000000 picks 309 to 312, skipping the numbers
                // between this band and the previous one.
                verificaBattleDesafios.numeroSort = UnityEngine.Random.Range(309, 313);
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                Inimigo();
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);
            }

            else if (Dados_Personagem_01._persoPoderLuta > 50000000000 && Dados_Personagem_01._persoPoderLuta <= 200000000000)
            {
                // Power from 50000000001 to 200000000000 picks 313 to 316.
                verificaBattleDesafios.numeroSort = UnityEngine.Random.Range(313, 317);
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                Inimigo();
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);
            }

            else if (Dados_Personagem_01._persoPoderLuta > 200000000000)
            {
                // Power above 200000000000, with no upper limit, picks 317 to 320.
                verificaBattleDesafios.numeroSort = UnityEngine.Random.Range(317, 321);
                posicaoInicial = ladoPersonagem.transform.position;

                string num = string.Empty;
                if (verificaBattleDesafios.numeroSort < 10)
                {
                    num = "000" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort > 10 && verificaBattleDesafios.numeroSort < 100)
                {
                    num = "00" + verificaBattleDesafios.numeroSort.ToString();
                }
                else if (verificaBattleDesafios.numeroSort >= 100 && verificaBattleDesafios.numeroSort < 1000)
                {
                    num = "0" + verificaBattleDesafios.numeroSort.ToString();
                }
                else
                {
                    num = verificaBattleDesafios.numeroSort.ToString();
                }

                GameObject _btn = Instantiate(Resources.Load("Batalha/Inimigos/" + num), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _btn.transform.SetParent(GameObject.Find("Personagem_2").transform);
                _btn.transform.localScale = new Vector3(1, 1, 1);
                _btn.transform.position = posicaoInicial;
                Inimigo();
                GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(true);
            }

            else
            {

            }

        }
        else
        {
            // Below the threshold, the first child of both "verifica" and "Personagem_2" is
            // hidden.
            GameObject.Find("verifica").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Personagem_2").transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Reads the team's combat power for the account in Dados._id from Personagem_equipeLuta1 into
    /// Dados_Personagem_01._persoPoderLuta, then closes the connection.
    /// </summary>
    void Perso()
    {

        // Start assigns numeroSort only after Perso returns, so this logs the number left over
        // from an earlier selection.
        Debug.Log ("NUMERO INIMIGO "+verificaBattleDesafios.numeroSort);
        ConectarAoServer();

        

        IDbCommand dbcmd = dbconn.CreateCommand();
        // The account id is bound through a parameter rather than pasted into the SQL text.
        dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = @conta";
        IDbDataParameter contaParam = dbcmd.CreateParameter();
        contaParam.ParameterName = "@conta";
        contaParam.Value = Dados._id;
        dbcmd.Parameters.Add(contaParam);


        IDataReader reader = dbcmd.ExecuteReader();


        // Each row overwrites the power, so the last row read wins. With no rows, the previous
        // value stays and decides the band.
        while (reader.Read())
        {
            //Recuperando Poder de Luta
            Dados_Personagem_01._persoPoderLuta = (long)reader["EquipeLuta_poder_luta"];
            Debug.Log("Poder de Luta: " + Dados_Personagem_01._persoPoderLuta);

        }
        reader.Close();
        reader = null;

        // Dados.contaBattle is set to 0 every time the power is read.
        Dados.contaBattle = 0;
        SairDoServer();

    }


    /// <summary>
    /// Runs right after each spawn and clears the counter that gates the challenge.
    /// </summary>
    void Inimigo()
    {
        descrConversa = "Eu irei eliminar todos vocês!";
        Debug.Log ("Descricao: "+ descrConversa);

        // Resetting the counter here means one spawn uses up a full count of 100.
        somandoPatroller = 0;
        Debug.Log("Minha sBatalhas: "+ somandoPatroller);
    }


    


    /// <summary>
    /// Rebuilds the connection string, copying the database first if needed, and opens a new SQLite
    /// connection into dbconn.
    /// </summary>
    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        
        string conn = _stringDeConexao;
        dbconn = (IDbConnection)new SqliteConnection(conn);
        dbconn.Open();
    }

    /// <summary>
    /// Makes sure a non-empty copy of the named database exists in persistent storage, then sets
    /// _stringDeConexao to "URI=file:" followed by that path.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        //if the file does not exist, copy it from the asset folder
        if(!System.IO.File.Exists(filepath) || new System.IO.FileInfo(filepath).Length == 0)
        {

            // Files inside the Android package are read through WWW from a jar URL. The empty loop
            // blocks the calling thread until the read completes.
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName );  // this is the path to your StreamingAssets in android
            while(!loadDB.isDone) { }
            // then save to Application.persistentDataPath
            System.IO.File.WriteAllBytes(filepath, loadDB.bytes);
        }

        string dbPath = filepath;
        // For example, "<persistentDataPath>/dbworldNovo.db" becomes
        // "URI=file:<persistentDataPath>/dbworldNovo.db".
        _stringDeConexao = "URI=file:" + dbPath;
    }

    /// <summary>
    /// Releases the connection opened by ConectarAoServer; Perso calls this after closing its
    /// reader.
    /// </summary>
    void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");

    }
}
