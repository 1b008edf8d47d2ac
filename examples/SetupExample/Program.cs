/*
 * Plays the installer's part for the setup custom action (Mono's installutil can't host it):
 * Install and Commit with two real files in "Args", then Uninstall and Rollback with the same
 * saved state, each after seeding a shortcut, CreatedShortcuts.xml and WatchStorage.xml where the
 * program keeps them. Prints the ngen stand-in's log lines and what was deleted. Run it with
 * MONO_IOMAP=all and with XDG_CONFIG_HOME/HOME pointing at a scratch folder: uninstall deletes them.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Data;
using System.IO;
using Cyrivik.Dropbox.Setup.Support;

static class Program
{
    static readonly string Data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Cyrivik\IsolatedData\";
    static readonly string Shortcut = string.Format("{0}\\{1}.lnk", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Example space at Cyrivik");

    static int Main()
    {
        if (File.Exists(Data + "CreatedShortcuts.xml") || File.Exists(Data + "WatchStorage.xml"))
        {
            Console.WriteLine("Refusing: " + Path.GetFullPath(Data) + " already holds the program's files; set XDG_CONFIG_HOME to a scratch folder.");
            return 1;
        }
        string ngenLog = Environment.GetEnvironmentVariable("NGEN_STANDIN_LOG");
        if (string.IsNullOrEmpty(ngenLog)) ngenLog = Path.GetFullPath("ngen-standin.log");
        int seen = File.Exists(ngenLog) ? File.ReadAllLines(ngenLog).Length : 0;

        var inst = new NGenCustomAction();
        inst.Context = new InstallContext(Path.Combine(Path.GetTempPath(), "SetupExample.InstallLog"), new string[0]);
        inst.Context.Parameters["Args"] = typeof(NGenCustomAction).Assembly.Location + ";" + typeof(Program).Assembly.Location;
        var state = new Hashtable();

        inst.Install(state);
        inst.Commit(state);
        Seed();
        inst.Uninstall(state);
        Report("uninstall");
        Seed();
        inst.Rollback(state);
        Report("rollback");

        Console.WriteLine("ngen stand-in log (" + ngenLog + "):");
        string[] lines = File.Exists(ngenLog) ? File.ReadAllLines(ngenLog) : new string[0];
        for (int i = seen; i < lines.Length; i++) Console.WriteLine("  " + lines[i]);
        return 0;
    }

    static void Seed()
    {
        Directory.CreateDirectory(Data);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Shortcut)));
        File.WriteAllText(Shortcut, "[Desktop Entry]\n");
        using (var shortcuts = new DataSet())
        {
            shortcuts.Tables.Add("CShortcut").Columns.Add("ShortcutLocation", typeof(string));
            shortcuts.Tables[0].Rows.Add(Shortcut);
            shortcuts.WriteXml(Data + "CreatedShortcuts.xml");
        }
        File.WriteAllText(Data + "WatchStorage.xml", "<NewDataSet />");
        Console.WriteLine("seeded " + Path.GetFullPath(Shortcut) + ", CreatedShortcuts.xml, WatchStorage.xml in " + Path.GetFullPath(Data));
    }

    static void Report(string phase)
    {
        foreach (string f in new[] { Shortcut, Data + "CreatedShortcuts.xml", Data + "WatchStorage.xml" })
            Console.WriteLine("after " + phase + ": " + Path.GetFileName(Path.GetFullPath(f)) + (File.Exists(f) ? " still exists" : " deleted"));
    }
}
