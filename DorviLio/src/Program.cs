/*
 * Runs a console walkthrough of the address-parsing SDK. The first argument picks a mode, and an
 * API object is built to match. A sample signature block is then parsed into contacts, and each
 * contact's names, addresses, mobile numbers, emails and vCard text are printed. The exit code
 * reports the outcome: 0 for a completed run or for the expected constructor exception in "wrong"
 * mode, and 1 when the keyed mode does not find exactly one contact or when the "wrong"
 * constructor succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IntelliAddress.SDK;

namespace DorviLio
{
    class Program
    {
        static int Main(string[] args)
        {
            bool demo = false;
            bool wrong = false;

            // With no arguments only the usage text is printed and both flags stay false, so the
            // run goes on in the default keyed mode.
            if (args.Length > 0)
            {
                string mode = args[0];
                // CompareTo returns 0 only for an equal string, so any other argument, such as
                // "Demo", leaves both flags false and also selects the default keyed mode.
                demo = (mode.CompareTo("demo") == 0);
                wrong = (mode.CompareTo("wrong") == 0);
                Console.WriteLine("Mode=" + mode);
            }
            else
            {
                Console.WriteLine("Usage:");
                Console.WriteLine("welmetra.exe (default with valid api-key)");
                Console.WriteLine("welmetra.exe demo (use the demo-mode)");
                Console.WriteLine("welmetra.exe wrong (use a wrong api-key");
                Console.WriteLine();
            }


            String input =
            "Viele Grüsse, \n" +
            "Dr. Max Mustermann\n"+
            " Beispiel Hochschule Musterstadt,\n                   Fakultät für Informatik\n                   Entwirklung\n"+
            "Adresse   : Musterstr. 1, D-12345 Musterstadt, Germany\n" +
            "HomeAdresse   : Beispielweg 2, D-12345 Musterstadt, Germany\n" +
            "Phone  : +49 30 555-0100\n" +
            "HomePhone  : +49 30 555-0101\n" +
            "Fax    : +49 30 555-0102\n" +
            "HomeFax    : +49 30 555-0103\n" +
            "Mobile    : +49 170 5550104\n" +
            "Email  : max.mustermann@university.example\n" +
            "WWW    : http://www.university.example/persons/mustermann.html\n";

            String input2 = "Bei Fragen melden Sie sich gerne bei mir.Viele Grüsse, \nErika Beispiel \nMusterfirma GmbH \nHauptstr. 10 \n54321 Beispielstadt \nGermany \nPhone: +49 40 5550200-1 \nwww.company.example";
            // The second sample replaces the first, so only the company signature block is parsed
            // below.
            input = input2;

            API sdk = null;

            
            if (demo==false && wrong==false)
            {
                sdk = new API("YOUR_USER", "YOUR_API_KEY"); //Use own API-Key here
            }
            else
            {
                if (demo == true)
                {
                    sdk = new API(); //use demo mode
                }
                if (wrong == true)
                {
                    // This mode checks that bad credentials are rejected. An exception from the
                    // constructor counts as success and exits with 0, while a constructor that
                    // accepts them exits with 1 before any parsing.
                    try
                    {
                        sdk = new API("", "12451000");
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Exception occured: "+e.Message);
                        return 0;
                    }
                    return 1;
                }
            }
            // Every path that reaches here has assigned sdk, because the "wrong" branch always
            // returns.
            Console.WriteLine("Version of API is: " + sdk.version());
             
            Console.WriteLine("Input=" + input + "\n");
             
            List<SDKContact> res = sdk.parseText(input, false);
            Console.WriteLine("Anzahl Einträge:" + res.Count);
            
            // Only the keyed mode insists on exactly one contact; demo mode prints whatever was
            // found, including nothing.
            if(demo==false && wrong==false && res.Count!=1)
                return 1;

            //optional pass-in own default format-string
            SDKContact.setDefaultFormatStr("$SURNAME${$FIRSTNAME+SURNAME$, }$FIRSTNAME$", "", false);
             

                foreach (SDKContact c in res)
                {
                    Console.WriteLine("\n" + c.Persontitle + " - " + c.Firstname + " - " + c.Surname);
                    Console.WriteLine("\n" + c.Jobtitle + " - " + c.Companyname + " - " + c.Homepage);


                    //get all addresses of the person
                    int count = c.AddressCount;
                    // Addresses are fetched one at a time by index, from 0 up to AddressCount
                    // minus 1.
                    for (int i=0; i<count; i++)
                    {
                        Console.WriteLine("\nAdresse:\n" + c.getAddressAsString(i));
                    }

                    //get the phone numbers of type Mobile
                    String[] numbers = c.getPhoneOfType(SDKContact.PhoneType.Mobile);
                    foreach (String s in numbers)
                    {
                        Console.WriteLine(s);
                    }


                    //get the list of emails
                    String[] emails = c.getEmails();
                    foreach (String s in emails)
                    {
                        Console.WriteLine("EMAIL=" + s);
                    }

                    Console.WriteLine("\nContact as VCF"+c.getContactAsVCF());
                    
                }

                Console.WriteLine("Ausführung beendet.");
                // Reached once every parsed contact has been printed, so a completed demo or keyed
                // run exits with 0.
                return 0;
        }
    }
}
