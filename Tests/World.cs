using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The game's statics and the engine are one per process, as on the phone: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh world for each test: a new persistentDataPath with the database made from the schema, as the Player makes it.</summary>
public abstract class World : IDisposable
{
    /// <summary>
    /// A separate folder per test, so no test reads another's database; Dispose deletes it.
    /// </summary>
    protected readonly string data = Path.Combine(Path.GetTempPath(), "dbworld-test-" + Guid.NewGuid().ToString("N"));

    static List<KeyValuePair<FieldInfo, object>> firstStart;

    protected World()
    {
        StartApp();
        Environment.SetEnvironmentVariable("NTP_SERVER", "127.0.0.1");
        Player.Begin(data);
        string db = Path.Combine(data, "dbworldNovo.db");
        // File.Copy throws if the file is already there, so this runs once per fresh data folder.
        File.Copy(Path.Combine(Application.dataPath, "StreamingAssets/dbworldNovo.db"), db);
    }

    // The app closed and opened again on the same world.
    protected void Restart()
    {
        StartApp();
        Player.Begin(data);
    }

    // Each test is a new start of the app: the game's statics are put back to their values at the first start.
    static void StartApp()
    {
        // The first call only records the values; every later call writes them back. Const and
        // readonly fields are left out, and so are open generic types, whose statics cannot be
        // read.
        if (firstStart == null)
            firstStart = typeof(Login_Menu).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsLiteral && !f.IsInitOnly)
                .Select(f => new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null)))).ToList();
        else
            foreach (KeyValuePair<FieldInfo, object> f in firstStart) f.Key.SetValue(null, Copy(f.Value));
    }

    /// <summary>
    /// Arrays are cloned so a test that writes an element leaves the recorded value unchanged.
    /// Other objects are shared, so changes inside them carry over to the next test.
    /// </summary>
    static object Copy(object value)
    {
        return value is Array ? ((Array)value).Clone() : value;
    }

    /// <summary>Runs SQL on the player's database: the rows a test needs as its input.</summary>
    protected void Sql(string sql)
    {
        using (SqliteConnection c = Open()) { SqliteCommand cmd = c.CreateCommand(); cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
    }

    /// <summary>Sets the count of an item on an account, in the row the schema ships for it (Meus_Itens).</summary>
    protected void SetItem(int conta, int item, int qtde)
    {
        // Only an existing row changes: with no row for that account and item, the update does
        // nothing.
        Sql("update Meus_Itens set ItensMeu_Qtde = " + qtde + " where Conta_Cod = " + conta + " and Itens_Cod = " + item);
    }

    protected object Scalar(string sql)
    {
        using (SqliteConnection c = Open()) { SqliteCommand cmd = c.CreateCommand(); cmd.CommandText = sql; return cmd.ExecuteScalar(); }
    }

    SqliteConnection Open()
    {
        // Without pooling, the file is let go when the connection closes, so Dispose can delete
        // the folder.
        SqliteConnection c = new SqliteConnection("Data Source=" + Path.Combine(data, "dbworldNovo.db") + ";Pooling=False");
        c.Open();
        return c;
    }

    protected static string TextOf(string objectName)
    {
        return GameObject.Find(objectName).GetComponent<UnityEngine.UI.Text>().text;
    }

    public void Dispose()
    {
        // A file still held open leaves the folder behind rather than failing the test.
        try { Directory.Delete(data, true); } catch (IOException) { }
    }
}
