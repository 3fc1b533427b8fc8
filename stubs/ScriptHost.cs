// Stand-in for the game's script host: it creates every script of the mod, ticks them, hands them
// key presses and the player's typed commands, and stops a script that throws. Not the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GTA.Math;
using NativeUI;

namespace GTA
{
    public sealed class ScriptHost
    {
        public static TextWriter Output = Console.Out;
        readonly List<Script> scripts = new List<Script>();

        /// <summary>Creates every non-abstract Script subclass of the assemblies, as the game does.</summary>
        public ScriptHost(params Assembly[] assemblies)
        {
            World.Reset();
            MenuPool.Pressed = null;
            foreach (Type type in assemblies.SelectMany(assembly => assembly.GetTypes()))
            {
                if (!type.IsSubclassOf(typeof(Script)) || type.IsAbstract) continue;
                try
                {
                    scripts.Add((Script)Activator.CreateInstance(type));
                }
                catch (TargetInvocationException e)
                {
                    Print(type.Name + " failed to start: " + e.InnerException);
                }
            }
        }

        internal static void Print(string line)
        {
            Output.WriteLine(line);
        }

        /// <summary>Runs one typed command; false once the player quits.</summary>
        public bool Run(string command)
        {
            string[] words = command.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            Player player = Game.Player;
            try
            {
                switch (words.Length == 0 ? "" : words[0])
                {
                    case "": break;
                    case "key": Press((Keys)Enum.Parse(typeof(Keys), words[1], true)); break;
                    case "tick": for (int i = words.Length > 1 ? int.Parse(words[1]) : 1; i > 0; i--) Tick(); break;
                    case "goto": player.Character.Position = new Vector3(Number(words[1]), Number(words[2]), Number(words[3])); break;
                    case "money": player.Money = int.Parse(words[1]); break;
                    case "wanted": player.WantedLevel = int.Parse(words[1]); break;
                    case "kill": Kill(int.Parse(words[1])); break;
                    case "look": Look(); break;
                    case "quit": return false;
                    default: Print("unknown command: " + command); break;
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is OverflowException)
            {
                Print("can't read: " + command);
            }
            return true;
        }

        /// <summary>Disposes every script, as the game does when it stops them.</summary>
        public void Stop()
        {
            foreach (Script script in scripts.ToList()) Handle(script, () => script.Dispose());
            scripts.Clear();
        }

        static float Number(string word)
        {
            return float.Parse(word, CultureInfo.InvariantCulture);
        }

        void Press(Keys key)
        {
            // Each key is followed by a whole tick, so the open menu can take it through
            // MenuPool.Pressed. The game's host raises key events without adding a tick.
            foreach (Script script in scripts.ToList()) Handle(script, () => script.RaiseKeyDown(key));
            MenuPool.Pressed = key;
            Tick();
            MenuPool.Pressed = null;
        }

        void Tick()
        {
            World.Frame.Clear();
            // Every script is ticked once per call, whatever its Interval. The game's host honours
            // Interval as a wait between ticks.
            foreach (Script script in scripts.ToList()) Handle(script, () => script.RaiseTick());
            // A dead player is revived at once where he stands, without the game's wasted screen
            // or a move to a respawn point.
            if (!Game.Player.Character.IsAlive)
            {
                Game.Player.Character.IsAlive = true;
                Print("the player respawns");
            }
        }

        /// <summary>Runs a script's handler; a script that throws is reported and stopped.</summary>
        void Handle(Script script, Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception e)
            {
                Print(script.GetType().Name + " stopped: " + e);
                scripts.Remove(script);
            }
        }

        void Kill(int id)
        {
            Entity entity = World.Entities.FirstOrDefault(e => e.Id == id);
            if (entity == null)
            {
                Print("there is no entity " + id);
                return;
            }
            entity.IsAlive = false;
            Print(entity + (entity is Vehicle ? " is destroyed" : " dies"));
        }

        void Look()
        {
            Player player = Game.Player;
            Print("the player stands at " + player.Character.Position + " with $" + player.Money + ", wanted level " + player.WantedLevel);
            foreach (string drawn in World.Frame) Print(drawn);
        }
    }
}
