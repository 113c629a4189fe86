// Stand-in for the storage client's shell extension library.
namespace Ascon.Pilot.ShellExtensions
{
    public interface IShellContextMenuCommand
    {
        bool IsVisible { get; }
        bool IsEnabled { get; }
        void Invoke();
    }
}
