// The stand-in game program: it starts the mods in scripts/ of the game folder it runs in, as the
// game's script host does, then plays the commands typed on standard input, one a line.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GTA;

static class Program
{
    static void Main()
    {
        var host = new ScriptHost(Directory.GetFiles("scripts", "*.dll").Select(Assembly.LoadFrom).ToArray());
        string line;
        while ((line = Console.ReadLine()) != null && host.Run(line))
        {
        }
        host.Stop();
    }
}
