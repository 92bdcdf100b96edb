/*
 * Loads the six members of the current account's fighting team from a local SQLite database and
 * shows each member's name, standing sprite and rank art in its own UI slot. On Awake, the
 * database is copied out of the packaged assets into persistent storage if that copy is missing or
 * empty. A connection is then opened, and Perso runs every query on that one connection before
 * closing it. For each slot N from 1 to 6, the account's row in Personagem_equipeLutaN fills the
 * static Dados_Personagem_0N stats and Dados._persoN. That code is then looked up in Dragon_List
 * to choose the slot's sprites and name. Last, the account's row count in Personagem_equipe is
 * stored in bag.qt, capped at 400.
 */
using System;
using Mono.Data.SqliteClient;
using System.Data;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds one shared connection and six identical groups of UI fields, one group per team slot; each
/// slot's pair of queries in Perso writes only to its own group and its own static data holders.
/// </summary>
public class Personagens_Troca : MonoBehaviour
{
    string _linhaDeConexao;

    /// <summary>
    /// Built by GenerateConnectionString as "URI=file:" plus the full path of the writable database
    /// copy; it stays empty until that method has run, so the connection can only be opened after
    /// it.
    /// </summary>
    string _stringDeConexao = string.Empty;
    /// <summary>
    /// The single connection used by every query in Perso; ConectarAoServer opens it and
    /// SairDoServer releases it as Perso's last step, so no further query can use it without
    /// reconnecting.
    /// </summary>
    IDbConnection dbconn;
    IDbCommand _comando;

    /// <summary>
    /// Makes sure a usable copy of the database named DatabaseName sits in
    /// Application.persistentDataPath, then points _stringDeConexao at it. The copy is made only
    /// when the file is absent or zero bytes long, so an existing non-empty file, with any changes
    /// written to it, is kept across launches.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        // The writable copy lives directly under persistentDataPath, e.g.
        // <persistentDataPath>/dbworldNovo.db for the name passed from Awake.
        string caminhoParaOArquivo = Application.persistentDataPath + "/" + DatabaseName;
        if (!File.Exists(caminhoParaOArquivo) || new FileInfo(caminhoParaOArquivo).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);

            // Spins until the load completes, so the bytes are available before they are written;
            // the caller, here Awake, does not continue until then.
            while (!loadDB.isDone) { }

            // Creates the file, or replaces the empty one, with the packaged bytes; later calls
            // then find a non-empty file and skip the copy.
            File.WriteAllBytes(caminhoParaOArquivo, loadDB.bytes);
        }
        string dataSourceUrl = caminhoParaOArquivo;
        // Mono's SQLite client takes the database path in this URI=file: form, e.g.
        // URI=file:<persistentDataPath>/dbworldNovo.db.
        _stringDeConexao = "URI=file:" + dataSourceUrl;
    }
    // Use this for initialization
    void Awake()
    {
        // Order matters: the connection string must exist before ConectarAoServer opens the
        // connection, and Perso needs that open connection for all its queries. Perso closes the
        // connection itself when it finishes, so nothing after Awake in this class can query
        // without opening it again.
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        Perso();
    }


    /// <summary>
    /// Opens dbconn on the copied database. It rebuilds the connection string first, so it does not
    /// rely on an earlier call; when the file is already present and non-empty, that rebuild copies
    /// nothing and only sets the string again.
    /// </summary>
    void ConectarAoServer()
    {
        GenerateConnectionString("dbworldNovo.db");
        string conexao = _stringDeConexao;
        // The cast lets the rest of the class use only the generic System.Data interfaces.
        dbconn = (IDbConnection)new SqliteConnection(conexao);
        dbconn.Open();
    }
    /// <summary>
    /// Releases the connection after Perso's last query; it is called only as Perso's final step,
    /// so any later query needs ConectarAoServer to run again.
    /// </summary>
    void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();

        Debug.Log("ConexãoFechado");
    }

    /// <summary>
    /// Slot 1 UI and state: imagem1 is a scratch holder reused for every sprite loaded for this
    /// slot, fundo01 shows the rank icon, rank01 the rank letter, botaPerso1's image the
    /// character's standing sprite, nomePerso1 the character name, and rank1 keeps the Rank_Cod
    /// read from Dragon_List. After Perso, imagem1 holds the last sprite loaded, the character
    /// sprite.
    /// </summary>
    public Sprite imagem1;
    public Button botaPerso1;
    public Text nomePerso1;
    public Image fundo01;
    public Image rank01;
    int rank1;

    /// <summary>
    /// Slot 2 fields, laid out exactly like slot 1 and filled by the second query pair in Perso.
    /// </summary>
    public Sprite imagem2;
    public Button botaPerso2;
    public Text nomePerso2;
    public Image fundo02;
    public Image rank02;
    int rank2;

    /// <summary>
    /// Slot 3 fields, same layout as slot 1, filled by the third query pair.
    /// </summary>
    public Sprite imagem3;
    public Button botaPerso3;
    public Text nomePerso3;
    public Image fundo03;
    public Image rank03;
    int rank3;

    /// <summary>
    /// Slot 4 fields, same layout as slot 1, filled by the fourth query pair.
    /// </summary>
    public Sprite imagem4;
    public Button botaPerso4;
    public Text nomePerso4;
    public Image fundo04;
    public Image rank04;
    int rank4;

    /// <summary>
    /// Slot 5 fields, same layout as slot 1, filled by the fifth query pair.
    /// </summary>
    public Sprite imagem5;
    public Button botaPerso5;
    public Text nomePerso5;
    public Image fundo05;
    public Image rank05;
    int rank5;

    /// <summary>
    /// Slot 6 fields, same layout as slot 1, filled by the sixth query pair.
    /// </summary>
    public Sprite imagem6;
    public Button botaPerso6;
    public Text nomePerso6;
    public Image fundo06;
    public Image rank06;
    int rank6;

    /////GERENCIAR/
    void Perso()
    {
        {
            // Perso runs six pairs of queries on dbconn, one pair per slot, then one count query,
            // and closes the connection at the end. Within each pair, the first query reads the
            // team row into static data, and the second uses the character code it found.
            IDbCommand comando = dbconn.CreateCommand();
            // The account id is written into the SQL text as a bare literal, e.g. Dados._id of 7
            // gives WHERE Conta_Cod = 7.
            comando.CommandText = "SELECT * FROM Personagem_equipeLuta1 " +
                                  "  WHERE Conta_Cod = " + Dados._id;
            IDataReader reader = comando.ExecuteReader();
            // Every row overwrites the same static fields, so with several matching rows the last
            // one read wins. With no rows, Dados._perso1 and Dados_Personagem_01 keep the values
            // they held before, and the Dragon_List lookup below uses that older code.
            while (reader.Read())
            {
                Debug.Log(Dados._id);
                // Dados._perso1 is the character code that links this team row to Dragon_List; the
                // next block depends on it being set here.
                Dados._perso1 = (int)reader["Dragon_Cod"];
                // These are unboxing casts, so each column must come back as exactly the int, long
                // or string written here. A different stored type, or a NULL, which arrives as
                // DBNull, throws InvalidCastException. That exception is not caught in this block,
                // so Perso stops and SairDoServer is not reached.
                Dados_Personagem_01._Perso_Cod = (int)reader["EquipeLuta_cod"];
                Dados_Personagem_01._Perso_Nome = (string)reader["EquipeLuta_nome"];
                Dados_Personagem_01._persoAtaque = (long)reader["EquipeLuta_ataque"];
                Dados_Personagem_01._persoDefesa = (long)reader["EquipeLuta_defesa"];
                Dados_Personagem_01._persoKI = (long)reader["EquipeLuta_ki"];
                Dados_Personagem_01._persoHP = (long)reader["EquipeLuta_hp"];
                Dados_Personagem_01._persoPoderLuta = (long)reader["EquipeLuta_poder_luta"];
                Dados_Personagem_01._resets = (int)reader["EquipeLuta_resets"];
                Dados_Personagem_01._level = (int)reader["EquipeLuta_level"];
                Dados_Personagem_01._persoPontos = (long)reader["EquipeLuta_pontos"];
                Dados_Personagem_01._vitoria_qtde = (int)reader["EquipeLuta_vitoria_qtde"];
                Dados_Personagem_01._derrota_qtde = (int)reader["EquipeLuta_derrota_qtde"];
                Dados_Personagem_01._medalha_ouro = (int)reader["EquipeLuta_medalha_ouro"];
                Dados_Personagem_01._medalha_prata = (int)reader["EquipeLuta_medalha_prata"];
                Dados_Personagem_01._medalha_bronze = (int)reader["EquipeLuta_medalha_bronze"];
                // The EquipeLuta_FormaEspecial column is stored in the _treinoOffLine field; the
                // names differ, so search by the column name when changing either side.
                Dados_Personagem_01._treinoOffLine = (int)reader["EquipeLuta_FormaEspecial"];
                Dados_Personagem_01._SkillPontosAdicionais = (int)reader["EquipeLuta_PontosAdicionais"];
                Debug.Log(Dados._perso1);
            }

            // Closing the reader before the next command runs means only one reader is open on
            // dbconn at a time; the next block issues its own query on the same connection.
            reader.Close();

            reader = null;
        }

        {
            IDbCommand comando = dbconn.CreateCommand();
            // Looks up the character by the code read above, e.g. Dados._perso1 = 42 gives WHERE
            // Dragon_Cod = 42; the row's Rank_Cod picks the rank art and its Dragon_nome gives the
            // name shown.
            comando.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso1;
            IDataReader reader = comando.ExecuteReader();
            // If no Dragon_List row matches, the loop body never runs and the slot's name, button
            // sprite and rank images stay as they were.
            while (reader.Read())
            {


                rank1 = (int)reader["Rank_Cod"];

                // Rank codes are padded to three digits in the resource name: 7 becomes
                // Rank/Icone_Rank_007 and 12 becomes Rank/Icone_Rank_012, while a code of 100 or
                // more still gets one extra zero, e.g. 100 becomes Icone_Rank_0100.
                if (rank1 <= 9)
                {
                    // Resources.Load searches the project's Resources folders and returns null
                    // when no sprite has that name; the Image then receives a null sprite.
                    imagem1 = Resources.Load<Sprite>("Rank/Icone_Rank_00" + rank1);
                    fundo01.sprite = imagem1;
                    // imagem1 is reused for the letter sprite, so after this step it no longer
                    // refers to the icon already placed on fundo01.
                    imagem1 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank1);
                    rank01.sprite = imagem1;
                }
                else
                {
                    imagem1 = Resources.Load<Sprite>("Rank/Icone_Rank_0" + rank1);
                    fundo01.sprite = imagem1;
                    imagem1 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank1);
                    rank01.sprite = imagem1;
                }



                // Character codes are padded to four digits: 5 gives
                // Batalha/Personagem_0005_Parado_001, 42 gives Personagem_0042_Parado_001, 315
                // gives Personagem_0315_Parado_001, and codes of 1000 or more are used unpadded,
                // e.g. Personagem_1200_Parado_001.
                if (Dados._perso1 < 10)
                {
                    // The name is set on every branch, so the text always shows the matched row's
                    // Dragon_nome whatever the code's digit count.
                    nomePerso1.text = (string)reader["Dragon_nome"];
                    imagem1 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso1 + "_Parado_001");
                    botaPerso1.image.sprite = imagem1;
                }
                else
                {
                    nomePerso1.text = (string)reader["Dragon_nome"];
                    if (Dados._perso1 > 9 && Dados._perso1 < 100)
                    {
                        imagem1 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso1 + "_Parado_001");
                        botaPerso1.image.sprite = imagem1;
                    }
                    else
                    {
                        nomePerso1.text = (string)reader["Dragon_nome"];
                        // Only codes of 100 or more reach this test, because smaller ones were
                        // taken by the branches above, so in effect it selects 100 through 999.
                        if (Dados._perso1 > 90 && Dados._perso1 < 1000)
                        {
                            imagem1 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso1 + "_Parado_001");
                            botaPerso1.image.sprite = imagem1;
                        }
                        else
                        {
                            imagem1 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso1 + "_Parado_001");
                            botaPerso1.image.sprite = imagem1;
                        }
                    }
                }

            }


            // The reader is closed before slot 2's queries start on the same connection.
            reader.Close();

            reader = null;
        }





        ///PERSO 2
        {
            // Slot 2 repeats slot 1's steps against Personagem_equipeLuta2, filling Dados._perso2
            // and Dados_Personagem_02; the same rules about casts, empty results and repeated rows
            // apply.
            IDbCommand comando = dbconn.CreateCommand();
            comando.CommandText = "SELECT * FROM Personagem_equipeLuta2 " +
                                  "  WHERE Conta_Cod = " + Dados._id;
            IDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {
                // Sets the code that the slot 2 Dragon_List lookup below reads.
                Dados._perso2 = (int)reader["Dragon_Cod"];
                Dados_Personagem_02._Perso_Cod = (int)reader["EquipeLuta_cod"];
                Dados_Personagem_02._Perso_Nome = (string)reader["EquipeLuta_nome"];
                Dados_Personagem_02._persoAtaque = (long)reader["EquipeLuta_ataque"];
                Dados_Personagem_02._persoDefesa = (long)reader["EquipeLuta_defesa"];
                Dados_Personagem_02._persoKI = (long)reader["EquipeLuta_ki"];
                Dados_Personagem_02._persoHP = (long)reader["EquipeLuta_hp"];
                Dados_Personagem_02._persoPoderLuta = (long)reader["EquipeLuta_poder_luta"];
                Dados_Personagem_02._resets = (int)reader["EquipeLuta_resets"];
                Dados_Personagem_02._level = (int)reader["EquipeLuta_level"];
                Dados_Personagem_02._persoPontos = (long)reader["EquipeLuta_pontos"];
                Dados_Personagem_02._vitoria_qtde = (int)reader["EquipeLuta_vitoria_qtde"];
                Dados_Personagem_02._derrota_qtde = (int)reader["EquipeLuta_derrota_qtde"];
                Dados_Personagem_02._medalha_ouro = (int)reader["EquipeLuta_medalha_ouro"];
                Dados_Personagem_02._medalha_prata = (int)reader["EquipeLuta_medalha_prata"];
                Dados_Personagem_02._medalha_bronze = (int)reader["EquipeLuta_medalha_bronze"];
                Dados_Personagem_02._treinoOffLine = (int)reader["EquipeLuta_FormaEspecial"];
                Dados_Personagem_02._SkillPontosAdicionais = (int)reader["EquipeLuta_PontosAdicionais"];
            }

            reader.Close();

            reader = null;
        }

        {
            IDbCommand comando = dbconn.CreateCommand();
            // The same Dragon_List lookup as slot 1, using Dados._perso2 and the slot 2 UI fields.
            comando.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso2;
            IDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {


                rank2 = (int)reader["Rank_Cod"];

                // Same three-digit padding as slot 1, e.g. rank2 of 3 loads Icone_Rank_003 and
                // Letra_Rank_003.
                if (rank2 <= 9)
                {
                    imagem2 = Resources.Load<Sprite>("Rank/Icone_Rank_00" + rank2);
                    fundo02.sprite = imagem2;
                    imagem2 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank2);
                    rank02.sprite = imagem2;
                }
                else
                {
                    imagem2 = Resources.Load<Sprite>("Rank/Icone_Rank_0" + rank2);
                    fundo02.sprite = imagem2;
                    imagem2 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank2);
                    rank02.sprite = imagem2;
                }

                // Same four-digit padding as slot 1, e.g. Dados._perso2 = 9 gives
                // Personagem_0009_Parado_001.
                if (Dados._perso2 < 10)
                {
                    nomePerso2.text = (string)reader["Dragon_nome"];
                    imagem2 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso2 + "_Parado_001");
                    botaPerso2.image.sprite = imagem2;
                }
                else
                {
                    nomePerso2.text = (string)reader["Dragon_nome"];
                    if (Dados._perso2 > 9 && Dados._perso2 < 100)
                    {
                        imagem2 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso2 + "_Parado_001");
                        botaPerso2.image.sprite = imagem2;
                    }
                    else
                    {
                        nomePerso2.text = (string)reader["Dragon_nome"];
                        // As in slot 1, only codes of 100 or more arrive here, e.g. 250 gives
                        // Personagem_0250_Parado_001.
                        if (Dados._perso2 > 90 && Dados._perso2 < 1000)
                        {
                            imagem2 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso2 + "_Parado_001");
                            botaPerso2.image.sprite = imagem2;
                        }
                        else
                        {
                            imagem2 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso2 + "_Parado_001");
                            botaPerso2.image.sprite = imagem2;
                        }
                    }
                }



            }


            reader.Close();

            reader = null;
        }

        ////Perso 3+++++++

        {
            // Slot 3: the same team-row read against Personagem_equipeLuta3, filling Dados._perso3
            // and Dados_Personagem_03.
            IDbCommand comando = dbconn.CreateCommand();
            comando.CommandText = "SELECT * FROM Personagem_equipeLuta3 " +
                                  "  WHERE Conta_Cod = " + Dados._id;
            IDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {
                // Must be set before the slot 3 Dragon_List lookup below, which reads it.
                Dados._perso3 = (int)reader["Dragon_Cod"];
                Dados_Personagem_03._Perso_Cod = (int)reader["EquipeLuta_cod"];
                Dados_Personagem_03._Perso_Nome = (string)reader["EquipeLuta_nome"];
                Dados_Personagem_03._persoAtaque = (long)reader["EquipeLuta_ataque"];
                Dados_Personagem_03._persoDefesa = (long)reader["EquipeLuta_defesa"];
                Dados_Personagem_03._persoKI = (long)reader["EquipeLuta_ki"];
                Dados_Personagem_03._persoHP = (long)reader["EquipeLuta_hp"];
                Dados_Personagem_03._persoPoderLuta = (long)reader["EquipeLuta_poder_luta"];
                Dados_Personagem_03._resets = (int)reader["EquipeLuta_resets"];
                Dados_Personagem_03._level = (int)reader["EquipeLuta_level"];
                Dados_Personagem_03._persoPontos = (long)reader["EquipeLuta_pontos"];
                Dados_Personagem_03._vitoria_qtde = (int)reader["EquipeLuta_vitoria_qtde"];
                Dados_Personagem_03._derrota_qtde = (int)reader["EquipeLuta_derrota_qtde"];
                Dados_Personagem_03._medalha_ouro = (int)reader["EquipeLuta_medalha_ouro"];
                Dados_Personagem_03._medalha_prata = (int)reader["EquipeLuta_medalha_prata"];
                Dados_Personagem_03._medalha_bronze = (int)reader["EquipeLuta_medalha_bronze"];
                Dados_Personagem_03._treinoOffLine = (int)reader["EquipeLuta_FormaEspecial"];
                Dados_Personagem_03._SkillPontosAdicionais = (int)reader["EquipeLuta_PontosAdicionais"];
            }

            reader.Close();

            reader = null;
        }

        {
            IDbCommand comando = dbconn.CreateCommand();
            // Slot 3's Dragon_List lookup, driving fundo03, rank03, nomePerso3 and botaPerso3.
            comando.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso3;
            IDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {


                rank3 = (int)reader["Rank_Cod"];

                // e.g. rank3 of 15 loads Icone_Rank_015 and Letra_Rank_015.
                if (rank3 <= 9)
                {
                    imagem3 = Resources.Load<Sprite>("Rank/Icone_Rank_00" + rank3);
                    fundo03.sprite = imagem3;
                    imagem3 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank3);
                    rank03.sprite = imagem3;
                }
                else
                {
                    imagem3 = Resources.Load<Sprite>("Rank/Icone_Rank_0" + rank3);
                    fundo03.sprite = imagem3;
                    imagem3 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank3);
                    rank03.sprite = imagem3;
                }

                // e.g. Dados._perso3 = 77 falls to the next branch and gives
                // Personagem_0077_Parado_001.
                if (Dados._perso3 < 10)
                {
                    nomePerso3.text = (string)reader["Dragon_nome"];
                    imagem3 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso3 + "_Parado_001");
                    botaPerso3.image.sprite = imagem3;
                }
                else
                {
                    nomePerso3.text = (string)reader["Dragon_nome"];
                    if (Dados._perso3 > 9 && Dados._perso3 < 100)
                    {
                        imagem3 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso3 + "_Parado_001");
                        botaPerso3.image.sprite = imagem3;
                    }
                    else
                    {
                        nomePerso3.text = (string)reader["Dragon_nome"];
                        if (Dados._perso3 > 90 && Dados._perso3 < 1000)
                        {
                            imagem3 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso3 + "_Parado_001");
                            botaPerso3.image.sprite = imagem3;
                        }
                        else
                        {
                            imagem3 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso3 + "_Parado_001");
                            botaPerso3.image.sprite = imagem3;
                        }
                    }
                }


            }


            reader.Close();

            reader = null;
        }

        ///////perso 4++++

        {
            // Slot 4: the same team-row read against Personagem_equipeLuta4, filling Dados._perso4
            // and Dados_Personagem_04.
            IDbCommand comando = dbconn.CreateCommand();
            comando.CommandText = "SELECT * FROM Personagem_equipeLuta4 " +
                                  "  WHERE Conta_Cod = " + Dados._id;
            IDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {
                Dados._perso4 = (int)reader["Dragon_Cod"];
                Dados_Personagem_04._Perso_Cod = (int)reader["EquipeLuta_cod"];
                Dados_Personagem_04._Perso_Nome = (string)reader["EquipeLuta_nome"];
                Dados_Personagem_04._persoAtaque = (long)reader["EquipeLuta_ataque"];
                Dados_Personagem_04._persoDefesa = (long)reader["EquipeLuta_defesa"];
                Dados_Personagem_04._persoKI = (long)reader["EquipeLuta_ki"];
                Dados_Personagem_04._persoHP = (long)reader["EquipeLuta_hp"];
                Dados_Personagem_04._persoPoderLuta = (long)reader["EquipeLuta_poder_luta"];
                Dados_Personagem_04._resets = (int)reader["EquipeLuta_resets"];
                Dados_Personagem_04._level = (int)reader["EquipeLuta_level"];
                Dados_Personagem_04._persoPontos = (long)reader["EquipeLuta_pontos"];
                Dados_Personagem_04._vitoria_qtde = (int)reader["EquipeLuta_vitoria_qtde"];
                Dados_Personagem_04._derrota_qtde = (int)reader["EquipeLuta_derrota_qtde"];
                Dados_Personagem_04._medalha_ouro = (int)reader["EquipeLuta_medalha_ouro"];
                Dados_Personagem_04._medalha_prata = (int)reader["EquipeLuta_medalha_prata"];
                Dados_Personagem_04._medalha_bronze = (int)reader["EquipeLuta_medalha_bronze"];
                Dados_Personagem_04._treinoOffLine = (int)reader["EquipeLuta_FormaEspecial"];
                Dados_Personagem_04._SkillPontosAdicionais = (int)reader["EquipeLuta_PontosAdicionais"];
            }

            reader.Close();

            reader = null;
        }

        {
            IDbCommand comando = dbconn.CreateCommand();
            // Slot 4's Dragon_List lookup, driving fundo04, rank04, nomePerso4 and botaPerso4.
            comando.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso4;
            IDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {


                rank4 = (int)reader["Rank_Cod"];

                if (rank4 <= 9)
                {
                    imagem4 = Resources.Load<Sprite>("Rank/Icone_Rank_00" + rank4);
                    fundo04.sprite = imagem4;
                    imagem4 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank4);
                    rank04.sprite = imagem4;
                }
                else
                {
                    imagem4 = Resources.Load<Sprite>("Rank/Icone_Rank_0" + rank4);
                    fundo04.sprite = imagem4;
                    imagem4 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank4);
                    rank04.sprite = imagem4;
                }
                // Same padding rules as slot 1; the rank block just above has already set both
                // rank images before the name and sprite are chosen.
                if (Dados._perso4 < 10)
                {
                    nomePerso4.text = (string)reader["Dragon_nome"];
                    imagem4 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso4 + "_Parado_001");
                    botaPerso4.image.sprite = imagem4;
                }
                else
                {
                    nomePerso4.text = (string)reader["Dragon_nome"];
                    if (Dados._perso4 > 9 && Dados._perso4 < 100)
                    {
                        imagem4 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso4 + "_Parado_001");
                        botaPerso4.image.sprite = imagem4;
                    }
                    else
                    {
                        nomePerso4.text = (string)reader["Dragon_nome"];
                        if (Dados._perso4 > 90 && Dados._perso4 < 1000)
                        {
                            imagem4 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso4 + "_Parado_001");
                            botaPerso4.image.sprite = imagem4;
                        }
                        else
                        {
                            imagem4 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso4 + "_Parado_001");
                            botaPerso4.image.sprite = imagem4;
                        }
                    }
                }


            }

            reader.Close();

            reader = null;
        }
        ///// perso 5

        {
            // Slot 5: the same team-row read against Personagem_equipeLuta5, filling Dados._perso5
            // and Dados_Personagem_05.
            IDbCommand comando = dbconn.CreateCommand();
            comando.CommandText = "SELECT * FROM Personagem_equipeLuta5 " +
                                  "  WHERE Conta_Cod = " + Dados._id;
            IDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {
                Dados._perso5 = (int)reader["Dragon_Cod"];
                Dados_Personagem_05._Perso_Cod = (int)reader["EquipeLuta_cod"];
                Dados_Personagem_05._Perso_Nome = (string)reader["EquipeLuta_nome"];
                Dados_Personagem_05._persoAtaque = (long)reader["EquipeLuta_ataque"];
                Dados_Personagem_05._persoDefesa = (long)reader["EquipeLuta_defesa"];
                Dados_Personagem_05._persoKI = (long)reader["EquipeLuta_ki"];
                Dados_Personagem_05._persoHP = (long)reader["EquipeLuta_hp"];
                Dados_Personagem_05._persoPoderLuta = (long)reader["EquipeLuta_poder_luta"];
                Dados_Personagem_05._resets = (int)reader["EquipeLuta_resets"];
                Dados_Personagem_05._level = (int)reader["EquipeLuta_level"];
                Dados_Personagem_05._persoPontos = (long)reader["EquipeLuta_pontos"];
                Dados_Personagem_05._vitoria_qtde = (int)reader["EquipeLuta_vitoria_qtde"];
                Dados_Personagem_05._derrota_qtde = (int)reader["EquipeLuta_derrota_qtde"];
                Dados_Personagem_05._medalha_ouro = (int)reader["EquipeLuta_medalha_ouro"];
                Dados_Personagem_05._medalha_prata = (int)reader["EquipeLuta_medalha_prata"];
                Dados_Personagem_05._medalha_bronze = (int)reader["EquipeLuta_medalha_bronze"];
                Dados_Personagem_05._treinoOffLine = (int)reader["EquipeLuta_FormaEspecial"];
                Dados_Personagem_05._SkillPontosAdicionais = (int)reader["EquipeLuta_PontosAdicionais"];
            }

            reader.Close();

            reader = null;
        }

        {
            IDbCommand comando = dbconn.CreateCommand();
            // Slot 5's Dragon_List lookup, driving fundo05, rank05, nomePerso5 and botaPerso5.
            comando.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso5;
            IDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {


                rank5 = (int)reader["Rank_Cod"];

                if (rank5 <= 9)
                {
                    imagem5 = Resources.Load<Sprite>("Rank/Icone_Rank_00" + rank5);
                    fundo05.sprite = imagem5;
                    imagem5 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank5);
                    rank05.sprite = imagem5;
                }
                else
                {
                    imagem5 = Resources.Load<Sprite>("Rank/Icone_Rank_0" + rank5);
                    fundo05.sprite = imagem5;
                    imagem5 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank5);
                    rank05.sprite = imagem5;
                }
                if (Dados._perso5 < 10)
                {
                    nomePerso5.text = (string)reader["Dragon_nome"];
                    imagem5 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso5 + "_Parado_001");
                    botaPerso5.image.sprite = imagem5;
                }
                else
                {
                    nomePerso5.text = (string)reader["Dragon_nome"];
                    if (Dados._perso5 > 9 && Dados._perso5 < 100)
                    {
                        imagem5 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso5 + "_Parado_001");
                        botaPerso5.image.sprite = imagem5;
                    }
                    else
                    {
                        nomePerso5.text = (string)reader["Dragon_nome"];
                        // e.g. Dados._perso5 = 100 reaches this branch and gives
                        // Personagem_0100_Parado_001.
                        if (Dados._perso5 > 90 && Dados._perso5 < 1000)
                        {
                            imagem5 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso5 + "_Parado_001");
                            botaPerso5.image.sprite = imagem5;
                        }
                        else
                        {
                            imagem5 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso5 + "_Parado_001");
                            botaPerso5.image.sprite = imagem5;
                        }
                    }
                }


            }


            reader.Close();

            reader = null;
        }

        //perso 6

        {
            // Slot 6, the last team slot: the same read against Personagem_equipeLuta6, filling
            // Dados._perso6 and Dados_Personagem_06.
            IDbCommand comando = dbconn.CreateCommand();
            comando.CommandText = "SELECT * FROM Personagem_equipeLuta6 " +
                                  "  WHERE Conta_Cod = " + Dados._id;
            IDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {
                Dados._perso6 = (int)reader["Dragon_Cod"];
                Dados_Personagem_06._Perso_Cod = (int)reader["EquipeLuta_cod"];
                Dados_Personagem_06._Perso_Nome = (string)reader["EquipeLuta_nome"];
                Dados_Personagem_06._persoAtaque = (long)reader["EquipeLuta_ataque"];
                Dados_Personagem_06._persoDefesa = (long)reader["EquipeLuta_defesa"];
                Dados_Personagem_06._persoKI = (long)reader["EquipeLuta_ki"];
                Dados_Personagem_06._persoHP = (long)reader["EquipeLuta_hp"];
                Dados_Personagem_06._persoPoderLuta = (long)reader["EquipeLuta_poder_luta"];
                Dados_Personagem_06._resets = (int)reader["EquipeLuta_resets"];
                Dados_Personagem_06._level = (int)reader["EquipeLuta_level"];
                Dados_Personagem_06._persoPontos = (long)reader["EquipeLuta_pontos"];
                Dados_Personagem_06._vitoria_qtde = (int)reader["EquipeLuta_vitoria_qtde"];
                Dados_Personagem_06._derrota_qtde = (int)reader["EquipeLuta_derrota_qtde"];
                Dados_Personagem_06._medalha_ouro = (int)reader["EquipeLuta_medalha_ouro"];
                Dados_Personagem_06._medalha_prata = (int)reader["EquipeLuta_medalha_prata"];
                Dados_Personagem_06._medalha_bronze = (int)reader["EquipeLuta_medalha_bronze"];
                Dados_Personagem_06._treinoOffLine = (int)reader["EquipeLuta_FormaEspecial"];
                Dados_Personagem_06._SkillPontosAdicionais = (int)reader["EquipeLuta_PontosAdicionais"];
            }

            reader.Close();

            reader = null;
        }

        {
            IDbCommand comando = dbconn.CreateCommand();
            // Slot 6's Dragon_List lookup, driving fundo06, rank06, nomePerso6 and botaPerso6.
            comando.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = " + Dados._perso6;
            IDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {


                rank6 = (int)reader["Rank_Cod"];

                if (rank6 <= 9)
                {
                    imagem6 = Resources.Load<Sprite>("Rank/Icone_Rank_00" + rank6);
                    fundo06.sprite = imagem6;
                    imagem6 = Resources.Load<Sprite>("Rank/Letra_Rank_00" + rank6);
                    rank06.sprite = imagem6;
                }
                else
                {
                    imagem6 = Resources.Load<Sprite>("Rank/Icone_Rank_0" + rank6);
                    fundo06.sprite = imagem6;
                    imagem6 = Resources.Load<Sprite>("Rank/Letra_Rank_0" + rank6);
                    rank06.sprite = imagem6;
                }
                if (Dados._perso6 < 10)
                {
                    nomePerso6.text = (string)reader["Dragon_nome"];
                    imagem6 = Resources.Load<Sprite>("Batalha/Personagem_000" + Dados._perso6 + "_Parado_001");
                    botaPerso6.image.sprite = imagem6;
                }
                else
                {
                    nomePerso6.text = (string)reader["Dragon_nome"];

                    if (Dados._perso6 > 9 && Dados._perso6 < 100)
                    {
                        imagem6 = Resources.Load<Sprite>("Batalha/Personagem_00" + Dados._perso6 + "_Parado_001");
                        botaPerso6.image.sprite = imagem6;
                    }
                    else
                    {
                        nomePerso6.text = (string)reader["Dragon_nome"];
                        if (Dados._perso6 > 90 && Dados._perso6 < 1000)
                        {
                            imagem6 = Resources.Load<Sprite>("Batalha/Personagem_0" + Dados._perso6 + "_Parado_001");
                            botaPerso6.image.sprite = imagem6;
                        }
                        else
                        {
                            // Codes of 1000 or more are used as they are, e.g. 1024 gives
                            // Personagem_1024_Parado_001.
                            imagem6 = Resources.Load<Sprite>("Batalha/Personagem_" + Dados._perso6 + "_Parado_001");
                            botaPerso6.image.sprite = imagem6;
                        }
                    }
                }


            }


            reader.Close();

            reader = null;
        }


        {
            IDbCommand comando = dbconn.CreateCommand();
            // Counts every Personagem_equipe row for the account; here the id is wrapped in
            // quotes, e.g. Conta_Cod = '7', unlike the bare literals in the slot queries.
            comando.CommandText = "SELECT count (*)FROM Personagem_equipe WHERE Conta_Cod = '" + Dados._id + "'";
            try
            {
                // ExecuteScalar returns the single count value, which is turned into text and
                // parsed, so bag.qt receives a plain int.
                bag.qt = (int.Parse(comando.ExecuteScalar().ToString()));
                // Caps the stored count at 400, e.g. 523 rows gives bag.qt = 400 while 120 stays
                // 120.
                if (bag.qt > 400)
                {
                    bag.qt = 400;
                }
                Debug.Log("Quantidade: " + bag.qt);
            }
            catch (Exception e)
            {
                // A failed query or parse is only logged; bag.qt keeps its previous value, and
                // Perso still goes on to close the connection.
                Debug.Log(e);
                Debug.Log("Ocorreu algum Erro!");
            }
            // Runs whether or not the count succeeded, since the catch above does not rethrow.
            comando.Dispose();
        }

        // Ends all use of dbconn in this object; ConectarAoServer would have to run again before
        // any further query here.
        SairDoServer();

    }

}
