// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which cannot be had
// on this machine. Only the members that the setup wizards call: WshShell / WshShellClass with
// CreateShortcut, and IWshShortcut with Description, WorkingDirectory, TargetPath and Save.
// Save writes the shortcut as a plain text file at the given path: target, working folder and
// description, one per line.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public interface IWshShortcut
    {
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string TargetPath { get; set; }
        void Save();
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string fullName;

        public WshShortcut(string PathLink)
        {
            fullName = PathLink;
        }

        public string Description { get; set; }
        public string WorkingDirectory { get; set; }
        public string TargetPath { get; set; }

        public void Save()
        {
            File.WriteAllText(fullName, TargetPath + "\n" + WorkingDirectory + "\n" + Description + "\n");
        }
    }
}
