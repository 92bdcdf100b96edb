/*
 * Shows the picture pages of seven story sequences, one page per call, and when a sequence ends or
 * is closed it writes the next dialogue name to a local SQLite database. Awake makes sure a
 * writable copy of dbworldNovo.db exists under the persistent data folder, copying the bundled one
 * when it is missing or empty. Each chamarHistoria method opens a new connection into dbconn and
 * then advances its sequence by one step. All sequences share the single page counter
 * numeroConversa. Each step either swaps the sprite on the object tagged 'historia' and increments
 * the counter, or, past the last page, hides the panel, saves progress, sets Selecao.dialogo and
 * resets the counter to 0.
 */
using Mono.Data.SqliteClient;
using System.Data;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class dialogos_Historia : MonoBehaviour {

    private string _linhaDeConexao;
    /// <summary>
    /// Replaced by every ConectarAoServer call and read by each atualizarHistoria method; it stays
    /// null until a chamar or fechar method has run, so an atualizar call before that throws.
    /// </summary>
    private IDbConnection dbconn;

    private IDbCommand _comando;

    /// <summary>
    /// Page index shared by all seven sequences: 0 means the next call shows part 001, and a
    /// historias method resets it to 0 only on its closing step.
    /// </summary>
    private int numeroConversa;

    /// <summary>
    /// Holds the sprite most recently loaded from Resources; every page step overwrites it before
    /// assigning it to the Image.
    /// </summary>
    private Sprite imagem1;

    public dialogos_Historia()
    {


    }


    /// <summary>
    /// Runs once when the component is loaded, so the database copy exists and the counter starts
    /// at 0 before any sequence method runs.
    /// </summary>
    void Awake()
    {
        // Only builds _stringDeConexao and copies the file if needed; no connection is opened
        // until a chamar or fechar method calls ConectarAoServer.
        GenerateConnectionString("dbworldNovo.db");

        numeroConversa = 0;

        Debug.Log("Carregando Dados");

    }
    // Faz uma conexão com o servidor
    private void ConectarAoServer()
    {
        // The connection string is regenerated on every call, so a database copy that was deleted
        // or emptied since Awake is restored before opening.
        GenerateConnectionString("dbworldNovo.db");
        string LinhaDeConexao = _stringDeConexao;

        // A new SqliteConnection is created on each call and stored in dbconn, taking the place of
        // the one any earlier call left there.
        dbconn = (IDbConnection)new SqliteConnection(LinhaDeConexao);
        dbconn.Open();
    }

    /// <summary>
    /// Empty until GenerateConnectionString runs; ConectarAoServer reads it right after
    /// regenerating it, so it is not empty when used there.
    /// </summary>
    private string _stringDeConexao = string.Empty;
    /// <summary>
    /// Ensures a usable copy of the named database in Application.persistentDataPath and stores its
    /// connection string. It copies only when the target is missing or has zero length, so progress
    /// already written to an existing copy is kept across calls.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filePath = Application.persistentDataPath + "/" + DatabaseName;

        // A zero-length file counts as missing. For example, a copy left empty by an interrupted
        // write is replaced, while a file of any nonzero size is used as is.
        if (!System.IO.File.Exists(filePath) || new FileInfo(filePath).Length == 0)
        {
            WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // Spins on the calling thread until the download finishes, so the bytes are complete
            // before WriteAllBytes; the frame does not advance while it waits.
            while (!loadDB.isDone) { }
            // Creates the target file or overwrites it with the downloaded bytes.
            File.WriteAllBytes(filePath, loadDB.bytes);
        }
        string finalPath = filePath;
        // The 'URI=file:' prefix is the connection string form taken by Mono.Data.SqliteClient's
        // SqliteConnection.
        _stringDeConexao = "URI=file:" + finalPath;
    }

    /// <summary>
    /// Entry point for the first sequence: it prepares the file, opens a connection, then advances
    /// one page. GenerateConnectionString runs here and again inside ConectarAoServer, and the
    /// second call finds the file already present.
    /// </summary>
    public void chamarHistoria001()
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();
        // Runs after the connection is open, so that if this call is the closing step, its save
        // has a connection to use.
        historias001();
    }

    // faz a atualização 
    public void historias001()
    {
        // Counter values 0 to 3 show Parte001 to Parte004 and increment it. For example, the third
        // call finds 2, shows Parte003 and leaves 3.
        if (numeroConversa == 0)
        {
            // Requires an active object tagged 'historia' that carries an Image;
            // FindGameObjectWithTag returns null when there is none, and the GetComponent call
            // would then throw.
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            // The path is relative to a Resources folder; if no sprite exists there, Load returns
            // null and the Image is left with no sprite.
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_001_Parte001");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 1)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_001_Parte002");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 2)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_001_Parte003");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 3)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_001_Parte004");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 4)
        {
            // The fifth call hides the first child of Hist_001, saves the next dialogue name and
            // resets the counter; GameObject.Find returns only active objects, so Hist_001 itself
            // must still be active.
            GameObject.Find("Hist_001").transform.GetChild(0).gameObject.SetActive(false);
            // Needs dbconn already open, which chamarHistoria001 provides; calling historias001
            // directly at this step without any earlier ConectarAoServer call throws.
            atualizarHistoria001();
            Selecao.dialogo = "Dialogo002";
            // Back to 0 so the next sequence started begins at its first page.
            numeroConversa = 0;
        }
        else
        {
            // Reached when the counter is above 4, which the shared counter allows. For example, a
            // longer sequence left at 6 makes the next historias001 call close at once without
            // showing a page.
            GameObject.Find("Hist_001").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria001();
            Selecao.dialogo = "Dialogo002";
            numeroConversa = 0;
        }
    }

    /// <summary>
    /// Ends the sequence without showing the remaining pages but still saves progress;
    /// numeroConversa is left as it is, and Selecao.dialogo is not changed here.
    /// </summary>
    public void fecharHistoria001()
    {
        ConectarAoServer();
        // Saving runs before hiding, so an exception from the database leaves the panel visible.
        atualizarHistoria001();
        GameObject.Find("Hist_001").transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// Stores 'Dialogo002' in the Conta_Sexo column of the Conta row whose Conta_Cod equals
    /// Dados._id. Every atualizarHistoria method does the same with the name that follows its own
    /// sequence.
    /// </summary>
    public void atualizarHistoria001()
    {
        IDbCommand dbcmd = dbconn.CreateCommand();
        dbcmd.CommandText = ("update Conta set Conta_Sexo = 'Dialogo002' where Conta_Cod = :id");
        IDbDataParameter paramId = dbcmd.CreateParameter();
        paramId.ParameterName = ":id";
        // The id is bound as text, the string form of Dados._id, through the named parameter.
        paramId.Value = string.Format("{0}", Dados._id);
        dbcmd.Parameters.Add(paramId);
        Debug.Log("Atualizar Historias :");
        // The affected row count is discarded; when no row matches, nothing is updated and no
        // error is raised.
        dbcmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Unlike chamarHistoria001, it does not call GenerateConnectionString itself, but
    /// ConectarAoServer does, so the file check still happens.
    /// </summary>
    public void chamarHistoria002()
    {
        ConectarAoServer();
        historias002();
    }

    // faz a atualização 
    public void historias002()
    {
        // Five pages, Parte001 to Parte005, for counter values 0 to 4; the sixth call, at 5,
        // closes the sequence.
        if (numeroConversa == 0)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_002_Parte001");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 1)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_002_Parte002");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 2)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_002_Parte003");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 3)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_002_Parte004");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 4)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_002_Parte005");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 5)
        {
            // At counter 5, Hist_002 is hidden, 'Dialogo003' is saved and Selecao.dialogo gets the
            // same name.
            GameObject.Find("Hist_002").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria002();
            Selecao.dialogo = "Dialogo003";
            numeroConversa = 0;
        }
        else
        {
            // A counter above 5, left by a longer sequence, closes this one at once.
            GameObject.Find("Hist_002").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria002();
            Selecao.dialogo = "Dialogo003";
            numeroConversa = 0;
        }
    }

    /// <summary>
    /// Does the same as the closing step except that it leaves the counter and Selecao.dialogo
    /// unchanged.
    /// </summary>
    public void fecharHistoria002()
    {
        ConectarAoServer();
        atualizarHistoria002();
        GameObject.Find("Hist_002").transform.GetChild(0).gameObject.SetActive(false);
    }

    public void atualizarHistoria002()
    {
        IDbCommand dbcmd = dbconn.CreateCommand();
        // Same update as for the first sequence; only the stored name differs.
        dbcmd.CommandText = ("update Conta set Conta_Sexo = 'Dialogo003' where Conta_Cod = :id");
        IDbDataParameter paramId = dbcmd.CreateParameter();
        paramId.ParameterName = ":id";
        paramId.Value = string.Format("{0}", Dados._id);
        dbcmd.Parameters.Add(paramId);
        Debug.Log("Atualizar Historias :");
        dbcmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Opens a connection before the step, as the other chamar methods do.
    /// </summary>
    public void chamarHistoria003()
    {
        ConectarAoServer();
        historias003();
    }

    // faz a atualização 
    public void historias003()
    {
        // Seven pages, Parte001 to Parte007, for counter values 0 to 6; the eighth call, at 7,
        // closes Hist_003.
        if (numeroConversa == 0)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_003_Parte001");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 1)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_003_Parte002");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 2)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_003_Parte003");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 3)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_003_Parte004");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 4)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_003_Parte005");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 5)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_003_Parte006");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 6)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_003_Parte007");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 7)
        {
            // Saves 'Dialogo004' both in Conta_Sexo and in Selecao.dialogo, so the stored value
            // and the one in memory match.
            GameObject.Find("Hist_003").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria003();
            Selecao.dialogo = "Dialogo004";
            numeroConversa = 0;
        }
        else
        {
            // Any counter above 7 ends up here. In this class, only a counter of 7 left by one of
            // the other seven-page sequences can also reach this check, and that value takes the
            // branch above.
            GameObject.Find("Hist_003").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria003();
            Selecao.dialogo = "Dialogo004";
            numeroConversa = 0;
        }
    }

    /// <summary>
    /// Ends this sequence early in the order connect, save, hide.
    /// </summary>
    public void fecharHistoria003()
    {
        ConectarAoServer();
        atualizarHistoria003();
        GameObject.Find("Hist_003").transform.GetChild(0).gameObject.SetActive(false);
    }

    public void atualizarHistoria003()
    {
        IDbCommand dbcmd = dbconn.CreateCommand();
        // Writes 'Dialogo004', the name that follows this sequence.
        dbcmd.CommandText = ("update Conta set Conta_Sexo = 'Dialogo004' where Conta_Cod = :id");
        IDbDataParameter paramId = dbcmd.CreateParameter();
        paramId.ParameterName = ":id";
        paramId.Value = string.Format("{0}", Dados._id);
        dbcmd.Parameters.Add(paramId);
        Debug.Log("Atualizar Historias :");
        dbcmd.ExecuteNonQuery();
    }

    public void chamarHistoria004()
    {
        ConectarAoServer();
        historias004();
    }

    // faz a atualização 
    public void historias004()
    {
        // Six pages for counter values 0 to 5; the seventh call, at 6, closes Hist_004.
        if (numeroConversa == 0)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_004_Parte001");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 1)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_004_Parte002");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 2)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_004_Parte003");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 3)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_004_Parte004");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 4)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_004_Parte005");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 5)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_004_Parte006");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 6)
        {
            // At counter 6, Hist_004 is hidden and 'Dialogo005' is saved and set in
            // Selecao.dialogo.
            GameObject.Find("Hist_004").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria004();
            Selecao.dialogo = "Dialogo005";
            numeroConversa = 0;
        }
        else
        {
            // For example, a counter of 7 left by a seven-page sequence lands here and closes this
            // sequence without a page.
            GameObject.Find("Hist_004").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria004();
            Selecao.dialogo = "Dialogo005";
            numeroConversa = 0;
        }
    }

    /// <summary>
    /// Early close for the fourth sequence; the counter is not reset.
    /// </summary>
    public void fecharHistoria004()
    {
        ConectarAoServer();
        atualizarHistoria004();
        GameObject.Find("Hist_004").transform.GetChild(0).gameObject.SetActive(false);
    }

    public void atualizarHistoria004()
    {
        IDbCommand dbcmd = dbconn.CreateCommand();
        // Writes 'Dialogo005' for the current account.
        dbcmd.CommandText = ("update Conta set Conta_Sexo = 'Dialogo005' where Conta_Cod = :id");
        IDbDataParameter paramId = dbcmd.CreateParameter();
        paramId.ParameterName = ":id";
        paramId.Value = string.Format("{0}", Dados._id);
        dbcmd.Parameters.Add(paramId);
        Debug.Log("Atualizar Historias :");
        dbcmd.ExecuteNonQuery();
    }

    public void chamarHistoria005()
    {
        ConectarAoServer();
        historias005();
    }

    // faz a atualização 
    public void historias005()
    {
        // Seven pages for counter values 0 to 6; the eighth call, at 7, closes Hist_005.
        if (numeroConversa == 0)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_005_Parte001");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 1)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_005_Parte002");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 2)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_005_Parte003");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 3)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_005_Parte004");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 4)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_005_Parte005");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 5)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_005_Parte006");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 6)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_005_Parte007");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 7)
        {
            // Saves 'Dialogo006' and sets Selecao.dialogo to it.
            GameObject.Find("Hist_005").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria005();
            Selecao.dialogo = "Dialogo006";
            numeroConversa = 0;
        }
        else
        {
            GameObject.Find("Hist_005").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria005();
            Selecao.dialogo = "Dialogo006";
            numeroConversa = 0;
        }
    }

    /// <summary>
    /// Early close for the fifth sequence; Selecao.dialogo keeps its previous value.
    /// </summary>
    public void fecharHistoria005()
    {
        ConectarAoServer();
        atualizarHistoria005();
        GameObject.Find("Hist_005").transform.GetChild(0).gameObject.SetActive(false);
    }

    public void atualizarHistoria005()
    {
        IDbCommand dbcmd = dbconn.CreateCommand();
        // Writes 'Dialogo006' for the current account.
        dbcmd.CommandText = ("update Conta set Conta_Sexo = 'Dialogo006' where Conta_Cod = :id");
        IDbDataParameter paramId = dbcmd.CreateParameter();
        paramId.ParameterName = ":id";
        paramId.Value = string.Format("{0}", Dados._id);
        dbcmd.Parameters.Add(paramId);
        Debug.Log("Atualizar Historias :");
        dbcmd.ExecuteNonQuery();
    }

    public void chamarHistoria006()
    {
        ConectarAoServer();
        historias006();
    }

    // faz a atualização 
    public void historias006()
    {
        // Seven pages, Parte001 to Parte007, with the same stepping as the third and fifth
        // sequences.
        if (numeroConversa == 0)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_006_Parte001");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 1)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_006_Parte002");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 2)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_006_Parte003");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 3)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_006_Parte004");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 4)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_006_Parte005");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 5)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_006_Parte006");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 6)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_006_Parte007");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 7)
        {
            // At counter 7, Hist_006 is hidden and 'Dialogo007' is saved and set in
            // Selecao.dialogo.
            GameObject.Find("Hist_006").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria006();
            Selecao.dialogo = "Dialogo007";
            numeroConversa = 0;
        }
        else
        {
            GameObject.Find("Hist_006").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria006();
            Selecao.dialogo = "Dialogo007";
            numeroConversa = 0;
        }
    }

    /// <summary>
    /// Early close for the sixth sequence, connecting first because atualizarHistoria006 needs
    /// dbconn.
    /// </summary>
    public void fecharHistoria006()
    {
        ConectarAoServer();
        atualizarHistoria006();
        GameObject.Find("Hist_006").transform.GetChild(0).gameObject.SetActive(false);
    }

    public void atualizarHistoria006()
    {
        IDbCommand dbcmd = dbconn.CreateCommand();
        // Writes 'Dialogo007' for the current account.
        dbcmd.CommandText = ("update Conta set Conta_Sexo = 'Dialogo007' where Conta_Cod = :id");
        IDbDataParameter paramId = dbcmd.CreateParameter();
        paramId.ParameterName = ":id";
        paramId.Value = string.Format("{0}", Dados._id);
        dbcmd.Parameters.Add(paramId);
        Debug.Log("Atualizar Historias :");
        dbcmd.ExecuteNonQuery();
    }

    public void chamarHistoria007()
    {
        ConectarAoServer();
        historias007();
    }

    // faz a atualização 
    public void historias007()
    {
        // Seven pages; the eighth call, at 7, closes Hist_007.
        if (numeroConversa == 0)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_007_Parte001");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 1)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_007_Parte002");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 2)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_007_Parte003");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 3)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_007_Parte004");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 4)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_007_Parte005");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 5)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_007_Parte006");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 6)
        {
            GameObject go = GameObject.FindGameObjectWithTag("historia");
            imagem1 = Resources.Load<Sprite>("Historia/Dialogos/Historia_007_Parte007");
            go.GetComponent<Image>().sprite = imagem1;
            numeroConversa++;
        }
        else if (numeroConversa == 7)
        {
            // Sets Selecao.dialogo to 'Dialogo008', a name none of the page methods in this class
            // display.
            GameObject.Find("Hist_007").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria007();
            Selecao.dialogo = "Dialogo008";
            numeroConversa = 0;
        }
        else
        {
            GameObject.Find("Hist_007").transform.GetChild(0).gameObject.SetActive(false);
            atualizarHistoria007();
            Selecao.dialogo = "Dialogo008";
            numeroConversa = 0;
        }
    }

    /// <summary>
    /// Early close for the last sequence; the order is connect, save, hide.
    /// </summary>
    public void fecharHistoria007()
    {
        ConectarAoServer();
        atualizarHistoria007();
        GameObject.Find("Hist_007").transform.GetChild(0).gameObject.SetActive(false);
    }

    public void atualizarHistoria007()
    {
        IDbCommand dbcmd = dbconn.CreateCommand();
        // Writes 'Dialogo008' for the current account.
        dbcmd.CommandText = ("update Conta set Conta_Sexo = 'Dialogo008' where Conta_Cod = :id");
        IDbDataParameter paramId = dbcmd.CreateParameter();
        paramId.ParameterName = ":id";
        paramId.Value = string.Format("{0}", Dados._id);
        dbcmd.Parameters.Add(paramId);
        Debug.Log("Atualizar Historias :");
        dbcmd.ExecuteNonQuery();
    }

    // Fecha a conexão
    private void SairDoServer()
    {
        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");
    }

    




}
