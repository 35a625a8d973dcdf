/*
 * Extracts contacts from signature-like text. parse optionally turns HTML into plain lines, then
 * cuts the text into blocks that each start after a line holding a closing formula; lines before
 * the first such line are dropped. addContact reads a block's first line as the person name,
 * unless it has a legal form. It sorts the other lines by label, e-mail or web pattern, or street
 * followed by zip and city, and keeps the rest as free text for company and job title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using IntelliAddress.SDK;

namespace IntelliAddress.Core.ExtractContacts
{
    /// <summary>
    /// Reads a text line by line: each closing formula starts a contact, whose name is on the next line.
    /// </summary>
    public static class ContactParser
    {
        /// <summary>
        /// Not anchored and case-insensitive, so any line merely containing such a word starts a
        /// new block, e.g. "Viele Grüsse" or "Best regards".
        /// </summary>
        static readonly Regex closing = new Regex(@"Gr(ü|ue)(ss|ß)e|Gru(ß|ss)|Regards", RegexOptions.IgnoreCase);
        /// <summary>
        /// Label is word characters and hyphens, spaces around the colon are allowed: "Phone  :
        /// 0100" gives "Phone" and "0100".
        /// </summary>
        static readonly Regex labelled = new Regex(@"^([\w-]+)\s*:\s*(.+)$");
        static readonly Regex email = new Regex(@"[\w.+-]+@[\w-]+(\.[\w-]+)+");
        /// <summary>
        /// "D-12345 Musterstadt" gives zip 12345 and city Musterstadt; the "D-" prefix is not kept.
        /// </summary>
        static readonly Regex zipCity = new Regex(@"^(?:D-)?(\d{4,5})\s+(.+)$");
        /// <summary>
        /// Any line of letter-only words separated by single spaces counts as a country.
        /// </summary>
        static readonly Regex country = new Regex(@"^[^\W\d_]+( [^\W\d_]+)*$");
        static readonly Regex legalForm = new Regex(@"\b(GmbH|AG|KG|e\.V\.|Inc|Ltd|LLC|Corp)\b");
        static readonly Regex title = new Regex(@"^(Dr|Prof)\.$");

        // The labels of each phone kind, in the order of SDKContact.PhoneType.
        static readonly String[][] phoneLabels = { new[] { "phone", "tel", "telefon" }, new[] { "homephone" }, new[] { "fax" }, new[] { "homefax" }, new[] { "mobile", "mobil", "handy" } };

        /// <summary>
        /// For HTML, line-break tags become newlines before all other tags are removed, so the
        /// markup that separated lines is not lost; entities are decoded last, so an encoded
        /// "&amp;lt;" is not stripped as a tag.
        /// </summary>
        public static List<SDKContact> parse(String text, bool html)
        {
            if (html)
                text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(text, @"<br\s*/?>|</(p|div|tr|li)>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", ""));
            List<SDKContact> result = new List<SDKContact>();
            List<String> block = null;
            foreach (String raw in text.Split('\n'))
            {
                // "Viele Grüsse, " becomes "Viele Grüsse": the first Trim exposes the trailing
                // comma, the second removes spaces left before it.
                String l = raw.Trim().TrimEnd(',').Trim();
                // The closing line belongs to no block; it flushes the current block. Empty lines
                // and lines before the first closing line (block still null) are skipped.
                if (closing.IsMatch(l))
                {
                    addContact(result, block);
                    block = new List<String>();
                }
                else if (block != null && l.Length > 0)
                    block.Add(l);
            }
            // Flushes the last block; text without any closing formula leaves block null and gives
            // an empty list.
            addContact(result, block);
            return result;
        }

        static void addContact(List<SDKContact> result, List<String> block)
        {
            // A closing formula with nothing after it, such as a trailing "Best regards", yields
            // no contact.
            if (block == null || block.Count == 0)
                return;
            SDKContact c = new SDKContact();
            // A name line with a legal form is the company, and the contact has no person name.
            int first = legalForm.IsMatch(block[0]) ? 0 : 1;
            // Leading "Dr."/"Prof." tokens go to Persontitle. "Dr. Max Mustermann" gives title
            // "Dr.", surname Mustermann, first name Max; a single word "Beispiel" gives only a
            // surname.
            List<String> name = block[0].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            c.Persontitle = String.Join(" ", name.TakeWhile(t => title.IsMatch(t)));
            name = name.SkipWhile(t => title.IsMatch(t)).ToList();
            if (first == 1 && name.Count > 0)
            {
                c.Surname = name.Last();
                c.Firstname = String.Join(" ", name.Take(name.Count - 1));
            }
            List<String> free = new List<String>();
            // When the first line is a company it is classified with the rest and lands in free,
            // where its legal form makes it the company name.
            for (int i = first; i < block.Count; i++)
            {
                String l = block[i];
                Match m = labelled.Match(l);
                // Without a label, label is "" and value is empty; "" is in no phone label list,
                // so phoneKind is -1.
                String label = m.Success ? m.Groups[1].Value.ToLower() : "";
                String value = m.Groups[2].Value.Trim();
                int phoneKind = Array.FindIndex(phoneLabels, k => k.Contains(label));
                Match mail = email.Match(l);
                if (label == "adresse" || label == "address" || label == "homeadresse")
                {
                    // "Musterstr. 1, D-12345 Musterstadt, Germany" splits into street, zip with
                    // city, and country; missing parts become "".
                    String[] parts = value.Split(',').Select(p => p.Trim()).ToArray();
                    addAddress(c, label == "homeadresse", parts[0], parts.Length > 1 ? parts[1] : "", parts.Length > 2 ? parts[2] : "");
                }
                else if (phoneKind >= 0)
                    c.phones.Add(new KeyValuePair<SDKContact.PhoneType, String>((SDKContact.PhoneType)phoneKind, value));
                else if (label == "email" || label == "e-mail")
                    c.emails.Add(value);
                else if (label == "www" || label == "web" || label == "homepage")
                    c.Homepage = value;
                else if (mail.Success)
                    c.emails.Add(mail.Value);
                else if (l.StartsWith("www.") || l.StartsWith("http"))
                    c.Homepage = l;
                else if (i + 1 < block.Count && zipCity.IsMatch(block[i + 1]))
                {
                    // Street, zip-city and an optional country line are consumed together, and i
                    // skips them so they are not classified again.
                    bool hasCountry = i + 2 < block.Count && country.IsMatch(block[i + 2]);
                    addAddress(c, false, l, block[i + 1], hasCountry ? block[i + 2] : "");
                    i += hasCountry ? 2 : 1;
                }
                else
                    free.Add(l);
            }
            // Company is the first free line with a legal form, else the first free line; job
            // title is the first free line that differs from it, e.g. "Beispiel Hochschule
            // Musterstadt" then "Fakultät für Informatik".
            c.Companyname = free.FirstOrDefault(f => legalForm.IsMatch(f)) ?? free.FirstOrDefault() ?? "";
            c.Jobtitle = free.FirstOrDefault(f => f != c.Companyname) ?? "";
            // Title and job title alone do not keep a contact.
            if (c.Firstname.Length + c.Surname.Length + c.Companyname.Length + c.Homepage.Length + c.AddressCount + c.phones.Count + c.emails.Count > 0)
                result.Add(c);
        }

        static void addAddress(SDKContact c, bool home, String street, String zipAndCity, String country)
        {
            Match m = zipCity.Match(zipAndCity);
            // A zipAndCity that does not match leaves Zip empty and stores the whole string as
            // City.
            c.addresses.Add(new SDKContact.Address { Home = home, Street = street, Zip = m.Groups[1].Value, City = m.Success ? m.Groups[2].Value : zipAndCity, Country = country });
        }
    }

    public static class CommandLineInterface
    {
        /// <summary>
        /// The contacts found in the text, each as its vCard.
        /// </summary>
        public static String process(String text)
        {
            // Each vCard ends with CRLF, so they concatenate directly; no contacts gives "".
            return String.Concat(ContactParser.parse(text, false).Select(c => c.getContactAsVCF()));
        }
    }
}
