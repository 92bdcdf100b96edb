using System;
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The game's statics and the engine are one per process, as on the phone: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh world for each test: a new persistentDataPath with the database made from the schema, as the Player makes it.</summary>
public abstract class World : IDisposable
{
    protected readonly string data = Path.Combine(Path.GetTempPath(), "dbworld-test-" + Guid.NewGuid().ToString("N"));

    protected World()
    {
        Environment.SetEnvironmentVariable("NTP_SERVER", "127.0.0.1");
        Player.Begin(data);
        string db = Path.Combine(data, "dbworldNovo.db");
        File.Copy(Path.Combine(Application.dataPath, "StreamingAssets/dbworldNovo.db"), db);
    }

    /// <summary>Runs SQL on the player's database: the rows a test needs as its input.</summary>
    protected void Sql(string sql)
    {
        using (SqliteConnection c = Open()) { SqliteCommand cmd = c.CreateCommand(); cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
    }

    protected object Scalar(string sql)
    {
        using (SqliteConnection c = Open()) { SqliteCommand cmd = c.CreateCommand(); cmd.CommandText = sql; return cmd.ExecuteScalar(); }
    }

    SqliteConnection Open()
    {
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
        try { Directory.Delete(data, true); } catch (IOException) { }
    }
}
