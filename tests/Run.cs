using System;
using System.Diagnostics;
using System.IO;

static class Run
{
    // A built program run under Mono as its user runs it: exit code and output.
    public static (int code, string output) exe(string name, string args, string input = "")
    {
        using (Process p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name) + "\" " + args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true }))
        {
            p.StandardInput.Write(input);
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            return (p.ExitCode, output);
        }
    }
}
