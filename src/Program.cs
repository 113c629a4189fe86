/*
 * Runs one shell context-menu command against a path from the command line. It reads a command
 * name and a path, gets the command from GetCommand, checks that it is visible and enabled, then
 * detaches from the console and invokes it. Exit codes: 0 for success or help, 1 for a wrong
 * argument count, 2 for not visible, 3 for not enabled, 4 for a NotSupportedException.
 */
using System;
using System.Runtime.InteropServices;
using Ascon.Pilot.ShellExtensions;

namespace StorageConsole
{
    internal partial class Program
    {
        [DllImport("kernel32.dll", EntryPoint = "FreeConsole")]
        private static extern bool FreeConsole();

        /// <summary>
        /// Command names listed by the /? help output.
        /// </summary>
        const string COMMIT = "commit";
        const string DISCARD = "discard";
        const string DOWNLOAD = "download";
        const string GET_LATEST_VERSION = "getlatestversion";
        const string REVERT = "revert";
        const string SUBSCIBE = "subscribe";
        const string UNSUBSCRIBE = "unsubscribe";
        const string UNMOUNT = "unmount";

        private static int Main(string[] args)
        {
            // Help is shown only when "/?" is the single argument; it exits with 0.
            if (args.Length == 1 && args[0] == "/?")
            {
                Console.WriteLine("StorageConsole.exe command path");
                Console.WriteLine("Available commands:");
                Console.WriteLine(COMMIT);
                Console.WriteLine(DISCARD);
                Console.WriteLine(DOWNLOAD);
                Console.WriteLine(GET_LATEST_VERSION);
                Console.WriteLine(REVERT);
                Console.WriteLine(SUBSCIBE);
                Console.WriteLine(UNSUBSCRIBE);
                Console.WriteLine(UNMOUNT);
                return 0;
            }
            if (args.Length != 2)
            {
                Console.WriteLine("Invalid arguments");
                return 1;
            }
            var command = args[0];
            var path = args[1];
            try
            {
                IShellContextMenuCommand cm = GetCommand(command, path);
                if (!cm.IsVisible)
                {
                    Console.WriteLine("Command is not visible");
                    return 2;
                }
                if (!cm.IsEnabled)
                {
                    Console.WriteLine("Command is not enabled");
                    return 3;
                }
                // Detaching happens only after every check passes, so the earlier error messages
                // still reach the console.
                FreeConsole();
                cm.Invoke();
            }
            catch (NotSupportedException)
            {
                // Exceptions other than NotSupportedException are not caught here and propagate
                // out of Main.
                Console.WriteLine("Command {0} is not supported", command);
                return 4;
            }
            return 0;
        }
    }
}
