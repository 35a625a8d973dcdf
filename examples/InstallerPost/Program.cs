// Does Windows Installer's part for the custom action: creates InstallerClass, gives it a Context whose
// assemblypath is the installed assembly's path as Windows Installer passes it, and calls Install.
using System.Collections;
using System.Configuration.Install;
using InstallerPost;

namespace InstallerPostExample
{
    class Program
    {
        static void Main(string[] args)
        {
            InstallerClass installer = new InstallerClass();
            installer.Context = new InstallContext();
            installer.Context.Parameters["assemblypath"] = typeof(InstallerClass).Assembly.Location.Replace('/', '\\');
            installer.Install(new Hashtable());
        }
    }
}
