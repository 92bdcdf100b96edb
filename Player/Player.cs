// The Unity player's part: a command line of steps, run in order in one process (see the README).
//   --data DIR            persistentDataPath
//   Type                  opens a screen: a new GameObject named Type with that component
//   Type.field=value      what the user types or picks, or the Inspector holds (a static field the same way;
//                         Type.tag=X tags the screen's object)
//   Type.Method(arg)      a button click; Object/Type.Method calls it on the object of that name
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Public and non-public, instance and static, so a step can set private fields as the
    /// Inspector would.
    /// </summary>
    const BindingFlags Fields = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    /// <summary>
    /// Assignments made while no screen of that type is open, kept per type and replayed through
    /// ApplyInspector, which Begin hands to EngineHost.Inspector.
    /// </summary>
    static readonly Dictionary<Type, List<KeyValuePair<FieldInfo, string>>> inspector = new Dictionary<Type, List<KeyValuePair<FieldInfo, string>>>();
    public static int MaxFrames = 900;

    public static int Main(string[] args)
    {
        // Without --data DIR as the first two arguments, the world lives in dbworld-player under
        // the temp path, shared by every such run. Returns 0 even when steps fail; failures go to
        // EngineHost.Errors and stderr.
        string data = Path.Combine(Path.GetTempPath(), "dbworld-player");
        int first = 0;
        if (args.Length > 1 && args[0] == "--data") { data = args[1]; first = 2; }
        Begin(data);
        foreach (string step in args.Skip(first)) Step(step);
        return 0;
    }

    /// <summary>A world whose persistentDataPath is DIR; StreamingAssets' database made from its schema where needed.</summary>
    public static void Begin(string persistentDataPath)
    {
        // Resets the engine to the new paths and drops queued Inspector values, so each Begin
        // starts fresh.
        Directory.CreateDirectory(persistentDataPath);
        string dataPath = DataPath();
        EngineHost.Reset(Path.GetFullPath(persistentDataPath), dataPath);
        inspector.Clear();
        EngineHost.Inspector = ApplyInspector;
        MakeDatabase(Path.Combine(dataPath, "StreamingAssets"));
    }

    static string DataPath()
    {
        // Walks up from the binaries' folder to the first ancestor holding 002_Assets/src/Assets,
        // and throws if none does.
        for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (Directory.Exists(Path.Combine(d.FullName, "002_Assets/src/Assets")))
                return Path.Combine(d.FullName, "002_Assets/src/Assets");
        throw new DirectoryNotFoundException("002_Assets/src/Assets");
    }

    // Unity's build packs StreamingAssets; this is that step.
    static void MakeDatabase(string streamingAssets)
    {
        string sql = Path.Combine(streamingAssets, "dbworldNovo.sql"), db = Path.Combine(streamingAssets, "dbworldNovo.db");
        // Rebuilt only when the .db is missing or older than the .sql. The script runs into a temp
        // file named by process id, then replaces the .db, so the .db path holds only a finished
        // build; Pooling=False releases the file on close so it can be moved.
        if (File.Exists(db) && File.GetLastWriteTimeUtc(db) >= File.GetLastWriteTimeUtc(sql)) return;
        string temp = db + "." + Environment.ProcessId;
        using (SqliteConnection c = new SqliteConnection("Data Source=" + temp + ";Pooling=False"))
        {
            c.Open();
            SqliteCommand cmd = c.CreateCommand();
            cmd.CommandText = File.ReadAllText(sql);
            cmd.ExecuteNonQuery();
        }
        File.Move(temp, db, true);
    }

    public static void Step(string step)
    {
        // Snapshots every Text before the step, then prints each whose content changed plus new
        // non-empty ones: a label going from "" to "100" prints, one left at "100" does not.
        Dictionary<Text, string> before = EngineHost.All<Text>().ToDictionary(t => t, t => t.text);
        try { Do(step); }
        catch (Exception e)
        {
            // Reflection wraps a called method's exception in TargetInvocationException, so the
            // inner one is kept. A failing step does not stop later steps, and frames still run.
            Exception inner = e is TargetInvocationException ? e.InnerException : e;
            EngineHost.Errors.Add(inner);
            Console.Error.WriteLine(step + ": " + inner);
        }
        EngineHost.Run(MaxFrames);
        foreach (Text t in EngineHost.All<Text>())
        {
            string old;
            if (before.TryGetValue(t, out old) ? old != t.text : t.text != "")
                Console.WriteLine(EngineHost.PathOf(t.transform) + ": " + t.text);
        }
    }

    static void Do(string step)
    {
        // Any '=' anywhere, even inside call parentheses, makes the step an assignment.
        int eq = step.IndexOf('=');
        if (eq > 0)
        {
            string target = step.Substring(0, eq);
            // Splits at the last dot, so Dados._id=5 gives type Dados and field _id; with no dot,
            // Substring throws.
            int dot = target.LastIndexOf('.');
            Type type = GameType(target.Substring(0, dot));
            FieldInfo field = target.EndsWith(".tag") ? null : FindField(type, target.Substring(dot + 1));
            string value = step.Substring(eq + 1);
            // Static fields are set at once; instance fields go to the open screen, else are
            // queued for the next component of that type. A .tag with no screen open is queued
            // with a null field.
            Component c = field != null && field.IsStatic ? null : Screen(type, null);
            if ((field != null && field.IsStatic) || c != null) SetField(field, c, value);
            else
            {
                if (!inspector.ContainsKey(type)) inspector[type] = new List<KeyValuePair<FieldInfo, string>>();
                inspector[type].Add(new KeyValuePair<FieldInfo, string>(field, value));
            }
            return;
        }
        int paren = step.IndexOf('(');
        string call = paren < 0 ? step : step.Substring(0, paren);
        int lastDot = call.LastIndexOf('.');
        // No dot means the step names a type to open as a screen.
        if (lastDot < 0)
        {
            EngineHost.Open(GameType(call));
            return;
        }
        string owner = call.Substring(0, lastDot), methodName = call.Substring(lastDot + 1);
        string objectName = null;
        // Everything before the last '/' is the object name: Panel/Vitoria.salvarVitoria looks for
        // Vitoria on the object named Panel.
        if (owner.Contains("/"))
        {
            objectName = owner.Substring(0, owner.LastIndexOf('/'));
            owner = owner.Substring(owner.LastIndexOf('/') + 1);
        }
        Type t = GameType(owner);
        // Split on commas with empty pieces dropped, so M() has no arguments and M(1,,2) has two;
        // an argument can't contain a comma.
        string[] args = paren < 0 ? new string[0] : step.Substring(paren + 1, step.LastIndexOf(')') - paren - 1).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        // Takes the first public method with that name and argument count, so same-count overloads
        // aren't told apart; First throws when none matches.
        MethodInfo m = t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
            .First(x => x.Name == methodName && x.GetParameters().Length == args.Length);
        object[] values = m.GetParameters().Select((p, i) => Parse(p.ParameterType, args[i].Trim())).ToArray();
        Component target2 = m.IsStatic ? null : Screen(t, objectName);
        if (!m.IsStatic && target2 == null) throw new InvalidOperationException("no " + t.Name + (objectName == null ? " open" : " on " + objectName));
        EngineHost.Invoke(m, target2, values);
    }

    static Type GameType(string name)
    {
        // Looks in the game's assembly, then in UnityEngine's; Assembly.GetType needs the full
        // name, namespace included.
        Type t = typeof(Login_Menu).Assembly.GetType(name) ?? typeof(UnityEngine.Object).Assembly.GetType(name);
        if (t == null) throw new ArgumentException("no type " + name);
        return t;
    }

    static FieldInfo FindField(Type type, string name)
    {
        // DeclaredOnly on each base type finds private fields declared in a base class, which one
        // GetField on the derived type would miss.
        for (Type t = type; t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Fields | BindingFlags.DeclaredOnly);
            if (f != null) return f;
        }
        throw new ArgumentException("no field " + type.Name + "." + name);
    }

    // The screen's component: on the object named after the type (or the given object), else any live one.
    static Component Screen(Type type, string objectName)
    {
        List<Component> live = EngineHost.All<Component>().Where(type.IsInstanceOfType).ToList();
        // Prefers an active component on the object named after the type or objectName; only
        // without objectName does any live instance, active or not, serve as fallback.
        return live.FirstOrDefault(c => c.gameObject.name == (objectName ?? type.Name) && c.gameObject.activeInHierarchy)
            ?? (objectName == null ? live.FirstOrDefault() : null);
    }

    static void ApplyInspector(Component c)
    {
        List<KeyValuePair<FieldInfo, string>> values;
        // Matched on the exact type, so values queued for a base type aren't applied to
        // subclasses.
        if (inspector.TryGetValue(c.GetType(), out values))
            foreach (KeyValuePair<FieldInfo, string> v in values) SetField(v.Key, c, v.Value);
    }

    // Type.tag=X: the tag of the screen's object, as the scene gives it.
    static void SetField(FieldInfo f, Component c, string value)
    {
        // A null field stands for Type.tag.
        if (f == null) { c.gameObject.tag = value; return; }
        object current = f.GetValue(c);
        // UI fields get their text or dropdown index set instead of the field being replaced, so
        // the scene's object stays wired.
        if (current is InputField) ((InputField)current).text = value;
        else if (current is Text) ((Text)current).text = value;
        else if (current is Dropdown) ((Dropdown)current).value = int.Parse(value);
        else f.SetValue(c, Parse(f.FieldType, value));
    }

    static object Parse(Type type, string value)
    {
        if (type.IsArray)
        {
            // Comma-separated, so PremiumPequeno_002=3,7,12 gives int[]{3,7,12}; an empty value
            // gives an empty array.
            string[] items = value.Length == 0 ? new string[0] : value.Split(',');
            Array a = Array.CreateInstance(type.GetElementType(), items.Length);
            for (int i = 0; i < items.Length; i++) a.SetValue(Parse(type.GetElementType(), items[i].Trim()), i);
            return a;
        }
        // Invariant culture, so 1.5 parses alike on every machine; strings pass through unchanged.
        return type == typeof(string) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }
}
