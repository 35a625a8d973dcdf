/*
 * Acts as the console entry point: with an argument it hands that argument to the program
 * resource's logfile decryption; otherwise it reads all of standard input, runs it through
 * CommandLineInterface.process and prints the result.
 */
using System;
using Common.Utilities;
using IntelliAddress.Core.ExtractContacts;
using IntelliAddress.Utilities;

namespace IntelliBundling
{
    class Program
    {
        static void Main(String[] args)
        {
            ProgramResource.createAtProgramStart(ProgramResource.Mode.PlainDistribution, false);

            try
            {
                if (args.Length > 0)
                    ProgramResource.inst.decryptLogfile(args[0]);
                else
                {
                    String text = Console.In.ReadToEnd();
                    // Empty input, such as a closed stdin, prints a notice and returns without
                    // calling the processor.
                    if (text == null || text.Length == 0)
                    {
                        Console.Out.WriteLine("Text missing.");
                        return;
                    }

                    Console.Out.WriteLine(CommandLineInterface.process(text));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, so the process still ends normally.
                Logfile.inst.exception(ex);
            }
        }
    }
}
