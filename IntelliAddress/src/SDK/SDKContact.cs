/*
 * Holds one parsed contact and renders it: address text, phones of one type, e-mails, and a vCard
 * 3.0 string. ContactParser fills the internal lists in the order it finds entries. The display
 * name in the vCard comes from static format strings that setDefaultFormatStr sets for the whole
 * process, so a change applies to every contact exported afterwards, including existing ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace IntelliAddress.SDK
{
    public class SDKContact
    {
        public enum PhoneType { Business, Home, Fax, HomeFax, Mobile }

        internal class Address
        {
            public bool Home;
            public String Street = "", Zip = "", City = "", Country = "";
        }

        /// <summary>
        /// The default gives "Erika Beispiel", and just "Beispiel" without a leading space when the
        /// first name is empty; the empty companyFormat means the company name is used as is.
        /// </summary>
        static String format = "$FIRSTNAME${$FIRSTNAME+SURNAME$ }$SURNAME$", companyFormat = "";
        static bool alwaysCompanyFormat = false;

        /// <summary>
        /// Fields start as "" rather than null because getDisplayName and getContactAsVCF read
        /// their Length and call Replace on them.
        /// </summary>
        public String Persontitle = "", Firstname = "", Surname = "", Jobtitle = "", Companyname = "", Homepage = "";
        internal readonly List<Address> addresses = new List<Address>();
        internal readonly List<KeyValuePair<PhoneType, String>> phones = new List<KeyValuePair<PhoneType, String>>();
        internal readonly List<String> emails = new List<String>();

        public int AddressCount
        {
            get { return addresses.Count; }
        }

        public String getAddressAsString(int index)
        {
            Address a = addresses[index];
            // Empty parts are dropped: "Hauptstr. 10", "54321 Beispielstadt", "Germany" joined by
            // newlines; an index outside the list throws ArgumentOutOfRangeException.
            return String.Join("\n", new String[] { a.Street, (a.Zip + " " + a.City).Trim(), a.Country }.Where(s => s.Length > 0));
        }

        public String[] getPhoneOfType(PhoneType type)
        {
            // In insertion order; an empty array when the contact has no phone of that type.
            return phones.Where(p => p.Key == type).Select(p => p.Value).ToArray();
        }

        public String[] getEmails()
        {
            return emails.ToArray();
        }

        /// <summary>
        /// format builds the display name of every contact from then on: $FIELD$ stands for a field,
        /// {$A+B$text} writes text only where A and B are both non-empty. companyFormat is used for a
        /// contact without a person name (empty: the company name), and for all when always is true.
        /// </summary>
        public static void setDefaultFormatStr(String format, String companyFormat, bool always)
        {
            SDKContact.format = format;
            SDKContact.companyFormat = companyFormat;
            alwaysCompanyFormat = always;
        }

        String field(String name)
        {
            switch (name)
            {
                case "SURNAME": return Surname;
                case "FIRSTNAME": return Firstname;
                case "TITLE": return Persontitle;
                case "COMPANY": return Companyname;
            }
            return "";
        }

        String getDisplayName()
        {
            String f = format;
            if (alwaysCompanyFormat || Firstname.Length + Surname.Length == 0)
            {
                // An empty companyFormat returns the company name without any substitution.
                if (companyFormat.Length == 0)
                    return Companyname;
                f = companyFormat;
            }
            // Optional parts go first: with "$SURNAME${$FIRSTNAME+SURNAME$, }$FIRSTNAME$", Erika
            // Beispiel gives "Beispiel, Erika" and a surname alone gives "Beispiel". Unknown names
            // count as empty fields.
            f = Regex.Replace(f, @"\{\$([A-Z+]+)\$([^}]*)\}", m => m.Groups[1].Value.Split('+').All(n => field(n).Length > 0) ? m.Groups[2].Value : "");
            return Regex.Replace(f, @"\$([A-Z]+)\$", m => field(m.Groups[1].Value));
        }

        static String escape(String s)
        {
            // Backslash is doubled first so the escapes added afterwards are not doubled again.
            return s.Replace("\\", "\\\\").Replace(",", "\\,").Replace(";", "\\;").Replace("\n", "\\n");
        }

        static void line(StringBuilder sb, String name, String value)
        {
            // A value of only separators is left out, so a contact without any name part writes no
            // N line from ";;;;".
            if (value.Trim(';').Length > 0)
                sb.Append(name).Append(':').Append(value).Append("\r\n");
        }

        /// <summary>
        /// The contact as vCard 3.0; lines of empty fields are left out.
        /// </summary>
        public String getContactAsVCF()
        {
            StringBuilder sb = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            // N order is surname; given name; additional names; honorific prefix; suffix, so the
            // title goes in the fourth part: "N:Beispiel;Erika;;;".
            line(sb, "N", escape(Surname) + ";" + escape(Firstname) + ";;" + escape(Persontitle) + ";");
            line(sb, "FN", escape(getDisplayName()));
            line(sb, "ORG", escape(Companyname));
            line(sb, "TITLE", escape(Jobtitle));
            foreach (Address a in addresses)
                line(sb, "ADR;TYPE=" + (a.Home ? "HOME" : "WORK"), ";;" + escape(a.Street) + ";" + escape(a.City) + ";;" + escape(a.Zip) + ";" + escape(a.Country));
            // Indexed by the PhoneType value, so this order must match the enum's.
            String[] telTypes = { "WORK,VOICE", "HOME,VOICE", "WORK,FAX", "HOME,FAX", "CELL" };
            foreach (KeyValuePair<PhoneType, String> p in phones)
                line(sb, "TEL;TYPE=" + telTypes[(int)p.Key], escape(p.Value));
            foreach (String e in emails)
                line(sb, "EMAIL;TYPE=INTERNET", escape(e));
            line(sb, "URL", escape(Homepage));
            return sb.Append("END:VCARD\r\n").ToString();
        }
    }
}
