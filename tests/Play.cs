using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GTA;
using MethBuisness;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started by the stand-in host in a fresh temporary game folder, played through typed
/// commands, with what it printed kept in Output.
/// </summary>
sealed class Play : IDisposable
{
    public static readonly string Business = "goto 1313.79 4367.51 41.16";
    public static readonly string SideBusinesses = "goto 854.195 -2095.18 29";
    readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly string oldFolder = Environment.CurrentDirectory;
    readonly StringWriter log = new StringWriter();
    int cleared;
    ScriptHost host;

    /// <summary>Starts the game with these [Setup] lines in Main.ini, and a Product.ini if given.</summary>
    public Play(string setup = "WaitTime = 3200", string product = null)
    {
        Directory.CreateDirectory(Path.Combine(folder, "scripts", "MethBusiness"));
        Environment.CurrentDirectory = folder;
        File.WriteAllText("scripts/MethBusiness/Main.ini", "[Configurations]\nKey1 = G\n[Setup]\n" + setup);
        if (product != null) File.WriteAllText("scripts/MethBusiness/Product.ini", product);
        Start();
    }

    /// <summary>What was printed since the last Clear.</summary>
    public string Output
    {
        get { return log.ToString().Substring(cleared); }
    }

    public string MainIni
    {
        get { return File.ReadAllText("scripts/MethBusiness/Main.ini"); }
    }

    public string ProductIni
    {
        get { return File.ReadAllText("scripts/MethBusiness/Product.ini"); }
    }

    public void Clear()
    {
        cleared = log.ToString().Length;
    }

    /// <summary>Quits the game and starts it again in the same folder.</summary>
    public void Restart()
    {
        Stop();
        Start();
    }

    public void Stop()
    {
        host.Stop();
    }

    /// <summary>The id of the last ped or vehicle of that model created.</summary>
    public int Created(string kind, string model)
    {
        var found = Regex.Matches(Output, kind + @" (\d+) \(" + model + @"\) created").Cast<Match>().Last();
        return int.Parse(found.Groups[1].Value);
    }

    /// <summary>The command that goes to the last blip that shows this sprite.</summary>
    public string GotoBlip(string sprite)
    {
        var found = Regex.Matches(Output, @"blip (\d+) created at \((.*)\)\nblip \1 shows " + sprite).Cast<Match>().Last();
        return "goto " + found.Groups[2].Value.Replace(",", "");
    }

    public void Do(params string[] commands)
    {
        foreach (string command in commands) Assert.True(host.Run(command));
    }

    /// <summary>Opens the menu with Key1, then picks each item whose text starts with a label.</summary>
    public void Menu(params string[] path)
    {
        Do("key G");
        Select(path);
    }

    /// <summary>Picks, in the menu last printed, each item whose text starts with a label.</summary>
    public void Select(params string[] path)
    {
        foreach (string label in path)
        {
            string menus = log.ToString();
            string[] menu = menus.Substring(menus.LastIndexOf("\n[") + 1).Split('\n')
                .Skip(1).TakeWhile(line => line.StartsWith("   ") || line.StartsWith(" > ")).ToArray();
            int at = Array.FindIndex(menu, line => line.StartsWith(" > "));
            int to = Array.FindIndex(menu, line => line.Substring(3).StartsWith(label));
            Assert.True(to >= 0, label + " is not in the menu");
            for (; at < to; at++) Do("key Down");
            for (; at > to; at--) Do("key Up");
            Do("key Return");
        }
    }

    public void Dispose()
    {
        Stop();
        ScriptHost.Output = Console.Out;
        Environment.CurrentDirectory = oldFolder;
        Directory.Delete(folder, true);
    }

    void Start()
    {
        Clear();
        ScriptHost.Output = log;
        host = new ScriptHost(typeof(BikeBusinessScript).Assembly);
    }
}
