// The engine host: starts the game (scene 0) and runs frames while reading input commands from
// standard input, one a line (see Commands). Debug.Log and LogError go to standard error.
using System;
using System.IO;
using System.Text;
using UnityEngine;

namespace Start
{
    public static class Program
    {
        /// <summary>Frames run once standard input ends, before the program exits.</summary>
        public const int FramesAtEnd = 10;

        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            Console.InputEncoding = new UTF8Encoding(false);
            TextWriter pOut = Console.Out;
            Scenes.Boot();
            string sLine;
            while ((sLine = Console.In.ReadLine()) != null)
            {
                if (!Commands.Run(sLine, pOut))
                {
                    pOut.Flush();
                    return 0;
                }
                pOut.Flush();
            }
            EngineHost.RunFrames(FramesAtEnd);
            pOut.Flush();
            return 0;
        }
    }
}
