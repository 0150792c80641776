// The start: `dotnet run --project host` starts the game as a phone would, then reads commands, one a line.
using System;
using System.Globalization;
using UnityEngine;

namespace Host
{
    public static class Program
    {
        const string Help =
            "frames N | wait S | click Type.Method [int] [OBJECT] | key NAME | swipe left|right|up|down | send OBJECT METHOD [TEXT] | show | quit";

        /// <summary>
        /// Starts the game, then runs stdin lines until end of input, skipping blank lines and
        /// lines starting with #; a false from Run stops the loop, and the exit code is always 0.
        /// </summary>
        public static int Main(string[] args)
        {
            GameHost.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (!Run(line)) break;
            }
            return 0;
        }

        /// <summary>Runs one command; false when the program should end.</summary>
        public static bool Run(string line)
        {
            // At most four words: the fourth keeps the rest of the line, spaces included, so "send
            // Obj Do hello world" gives the text "hello world".
            string[] w = line.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
            switch (w[0])
            {
                case "frames": GameHost.Frames(int.Parse(w[1])); break;
                // Invariant culture makes "0.5" parse the same way on any locale.
                case "wait": GameHost.Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
                case "click":
                    int n = 0;
                    // An integer third word is the argument, and the object is the last word if
                    // any word follows it. "click A.B 3 Obj" gives 3 and Obj, "click A.B Obj"
                    // gives null and Obj, and "click A.B 3" gives 3 and null.
                    bool withArg = w.Length > 2 && int.TryParse(w[2], out n);
                    GameHost.Click(w[1], withArg ? n : (int?)null, w.Length > (withArg ? 3 : 2) ? w[w.Length - 1] : null);
                    break;
                case "key": GameHost.Key(w[1]); break;
                case "swipe": GameHost.Swipe(w[1]); break;
                case "send":
                    string[] s = line.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                    GameHost.Send(s[1], s[2], s.Length > 3 ? s[3] : "");
                    break;
                case "show": Console.Write(GameHost.Show()); break;
                case "quit": return false;
                default: Console.WriteLine("commands: " + Help); break;
            }
            // Ends the loop once the game has quit, whatever the command was.
            return !Application.HasQuit;
        }
    }
}
