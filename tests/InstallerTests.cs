/*
 * Checks the install step twice, through InstallerPostExample.exe and by calling
 * InstallerClass.Install directly. It reads the ngen calls from ngen.log in the test folder and
 * the install log IntelliInstall.txt in the per-user IntelliAddress folder.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InstallerPost;
using Xunit;

public class InstallerTests
{
    /// <summary>
    /// Ensures exactly one trailing slash, so file names can be appended directly.
    /// </summary>
    static readonly string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
    static readonly string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IntelliAddress", "IntelliInstall.txt");

    [Fact]
    public void Install_runs_ngen_in_order_and_logs_it()
    {
        // Removes the previous run's calls so only this run's are compared and the second test can
        // check that none were made.
        File.Delete(dir + "ngen.log");
        Assert.Equal(0, Run.exe("InstallerPostExample.exe", "").code);
        string folder = dir.Replace('/', '\\');
        string[] dlls = { "IntelliAddressWrapper.dll", "IntelliAddressB.dll", "IntelliAddressC.dll", "IntelliAddressD.dll" };
        // Four uninstalls, then four installs in the same order; only index 4, the wrapper's
        // install, carries " /queue:3".
        var expected = dlls.Select(d => "uninstall " + folder + d).Concat(dlls.Select(d => "install " + folder + d)).ToArray();
        expected[4] += " /queue:3";
        Assert.Equal(expected, File.ReadAllLines(dir + "ngen.log"));
        string text = File.ReadAllText(log);
        Assert.Contains("context: assemblypath = " + folder + "InstallerPost.dll", text);
        Assert.Contains(dir + "ngen.exe install \"" + folder + "IntelliAddressWrapper.dll\" /queue:3", text);
    }

    [Fact]
    public void Missing_assemblypath_skips_ngen_logs_the_exception_and_closes_the_window()
    {
        File.Delete(dir + "ngen.log");
        // A Context without assemblypath must log a NullReferenceException, run no ngen and leave
        // no form open.
        new InstallerClass { Context = new InstallContext() }.Install(new Hashtable());
        Assert.False(File.Exists(dir + "ngen.log"));
        Assert.Contains("exception: System.NullReferenceException", File.ReadAllText(log));
        Assert.Empty(Application.OpenForms);
    }
}
