using System;
using System.IO;
using IntelliAddress.Utilities;

namespace Common.Utilities
{
    public class ProgramResource
    {
        public enum Mode { PlainDistribution }

        public static ProgramResource inst;

        /// <summary>
        /// Sets inst and opens the log file, named after the mode, in the per-user folder IntelliAddress;
        /// plainLog asks for a log that is not encrypted.
        /// </summary>
        public static void createAtProgramStart(Mode mode, bool plainLog)
        {
            inst = new ProgramResource();
            String folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IntelliAddress");
            Directory.CreateDirectory(folder);
            Logfile.inst = new Logfile(Path.Combine(folder, mode + ".log"), plainLog);
        }

        /// <summary>
        /// Writes each entry of an encrypted log to standard output as plain text.
        /// </summary>
        public void decryptLogfile(String path)
        {
            foreach (String line in File.ReadAllLines(path))
                Console.Out.WriteLine(Logfile.decrypt(line));
        }
    }
}
