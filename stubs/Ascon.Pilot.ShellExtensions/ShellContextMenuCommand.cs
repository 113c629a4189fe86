// Stand-in for the storage client's shell extension library.
using System;
using System.IO;

namespace Ascon.Pilot.ShellExtensions
{
    public class ShellContextMenuCommand : IShellContextMenuCommand
    {
        private readonly string _name;
        private readonly string _path;

        public ShellContextMenuCommand(string name, string path)
        {
            _name = name;
            _path = path;
        }

        public bool IsVisible => File.Exists(_path) || Directory.Exists(_path);

        public bool IsEnabled => (File.GetAttributes(_path) & FileAttributes.ReadOnly) == 0;

        public void Invoke()
        {
            Console.WriteLine("{0} {1}", _name, _path);
        }
    }
}
