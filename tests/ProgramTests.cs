/*
 * Runs the StorageConsole entry point in-process with command-line arguments, then checks its exit
 * code and printed output. The tests cover help text, every accepted command on an existing file,
 * missing and read-only paths, a missing argument and an unknown command.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace StorageConsole.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Sends console output to a StringWriter so that what the program prints can be returned.
        /// It invokes the assembly's entry point by reflection and fails unless the returned exit
        /// code matches.
        /// </summary>
        private static string Run(int exitCode, params string[] args)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            Assert.Equal(exitCode, Assembly.Load("StorageConsole").EntryPoint.Invoke(null, new object[] { args }));
            return output.ToString().Trim();
        }

        [Fact]
        public void HelpListsTheCommands()
        {
            Assert.Contains("getlatestversion", Run(0, "/?"));
        }

        [Fact]
        public void EachCommandRunsOnAnExistingFile()
        {
            // GetTempFileName creates an empty, writable file, so the path exists for every
            // command.
            var path = Path.GetTempFileName();
            foreach (var command in new[] { "commit", "discard", "download", "getlatestversion", "revert", "subscribe", "unsubscribe", "unmount" })
                Assert.Equal(command + " " + path, Run(0, command, path));
        }

        [Fact]
        public void MissingPathIsHiddenAndReadOnlyFileIsDisabled()
        {
            // A new GUID under the temp folder names no existing file, so exit code 2 is expected.
            Run(2, "commit", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            var path = Path.GetTempFileName();
            File.SetAttributes(path, FileAttributes.ReadOnly);
            Run(3, "commit", path);
        }

        [Fact]
        public void BadArgumentsAndUnknownCommandAreRefused()
        {
            // A command with no path is expected to give exit code 1.
            Run(1, "commit");
            Assert.Equal("Command copy is not supported", Run(4, "copy", "x"));
        }
    }
}
