using System;
using System.IO;
using System.Linq;
using Xunit;

// Every run of the phone makes a new App, the process-wide Application.Current.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calceng.Tests
{
    static class Phone
    {
        /// <summary>Starts the console phone, types the commands into it and returns what it printed, a line each.</summary>
        public static string[] Run(params string[] commands)
        {
            var screen = new StringWriter();
            Console.SetIn(new StringReader(string.Join("\n", commands)));
            Console.SetOut(screen);
            global::Phone.Program.Main();
            return screen.ToString().Split('\n');
        }

        /// <summary>The lines of the last page shown, its address first.</summary>
        public static string[] LastScreen(string[] output)
        {
            return output.Skip(Array.FindLastIndex(output, line => line.StartsWith("/"))).ToArray();
        }
    }
}
