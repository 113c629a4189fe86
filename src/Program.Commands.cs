/*
 * Turns a command name and a path into a shell context-menu command: each of the eight accepted
 * names gives a ShellContextMenuCommand that carries the name and the path, and any other name
 * throws NotSupportedException.
 */
using System;
using Ascon.Pilot.ShellExtensions;

namespace StorageConsole
{
    internal partial class Program
    {
        private static IShellContextMenuCommand GetCommand(string command, string path)
        {
            switch (command)
            {
                case COMMIT:
                case DISCARD:
                case DOWNLOAD:
                case GET_LATEST_VERSION:
                case REVERT:
                case SUBSCIBE:
                case UNSUBSCRIBE:
                case UNMOUNT:
                    return new ShellContextMenuCommand(command, path);
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
