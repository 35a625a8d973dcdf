/*
 * Runs DorviLio.exe in demo mode and with licence keys, and calls API.parseText directly on
 * signature texts. It checks the parsed fields, phones by type, addresses, and the FN line that
 * the display-name format builds.
 */
using System.Linq;
using IntelliAddress.SDK;
using Xunit;

public class SdkTests
{
    [Fact]
    public void Demo_prints_the_sample_contact_with_its_vcard()
    {
        var (code, output) = Run.exe("DorviLio.exe", "demo");
        Assert.Equal(0, code);
        Assert.Contains(" - Erika - Beispiel\n", output);
        Assert.Contains(" - Musterfirma GmbH - www.company.example\n", output);
        Assert.Contains("Hauptstr. 10\n54321 Beispielstadt\nGermany\n", output);
        // The comma between surname and first name is escaped as "\," in the vCard text.
        Assert.Contains("FN:Beispiel\\, Erika\r\n", output);
    }

    [Fact]
    public void Licence_refuses_wrong_and_unknown_keys()
    {
        // Key "wrong" must be reported and still exit with 0, while an empty key must exit with
        // another code.
        var (code, output) = Run.exe("DorviLio.exe", "wrong");
        Assert.Equal(0, code);
        Assert.Contains("Exception occured: ", output);
        (code, output) = Run.exe("DorviLio.exe", "");
        Assert.NotEqual(0, code);
        Assert.Contains("Licence refused", output);
    }

    [Fact]
    public void Labelled_signature_is_read_by_label()
    {
        // Mixed spacing, leading blanks, a trailing comma and case-mixed labels check that lines
        // are trimmed and labels lowercased; "D-" is dropped from the zip.
        string text = "Viele Grüsse, \nDr. Max Mustermann\n Beispiel Hochschule Musterstadt,\n                   Fakultät für Informatik\n" +
            "Adresse   : Musterstr. 1, D-12345 Musterstadt, Germany\nHomeAdresse   : Beispielweg 2, D-12345 Musterstadt, Germany\n" +
            "Phone  : 0100\nHomePhone  : 0101\nFax    : 0102\nHomeFax    : 0103\nMobile    : 0104\n" +
            "Email  : max.mustermann@university.example\nWWW    : http://www.university.example/mustermann.html\n";
        SDKContact c = new API().parseText(text, false).Single();
        Assert.Equal(new[] { "Dr.", "Max", "Mustermann", "Beispiel Hochschule Musterstadt", "Fakultät für Informatik", "http://www.university.example/mustermann.html" },
            new[] { c.Persontitle, c.Firstname, c.Surname, c.Companyname, c.Jobtitle, c.Homepage });
        string vcf = c.getContactAsVCF();
        Assert.Contains("ADR;TYPE=WORK:;;Musterstr. 1;Musterstadt;;12345;Germany\r\n", vcf);
        Assert.Contains("ADR;TYPE=HOME:;;Beispielweg 2;Musterstadt;;12345;Germany\r\n", vcf);
        Assert.Equal(new[] { "0100", "0101", "0102", "0103", "0104" },
            new[] { SDKContact.PhoneType.Business, SDKContact.PhoneType.Home, SDKContact.PhoneType.Fax, SDKContact.PhoneType.HomeFax, SDKContact.PhoneType.Mobile }.Select(t => c.getPhoneOfType(t).Single()));
        Assert.Equal("max.mustermann@university.example", c.getEmails().Single());
    }

    [Fact]
    public void Format_writes_optional_text_only_where_both_fields_are_set()
    {
        // The format is static, so it stays in effect for later tests in the same process.
        SDKContact.setDefaultFormatStr("$SURNAME${$FIRSTNAME+SURNAME$, }$FIRSTNAME$", "", false);
        // Three blocks: "Erika Beispiel" has both names, "Beispiel" only a surname, and
        // "Musterfirma GmbH" no person name, so the empty company format gives the company name.
        var contacts = new API().parseText("Regards\nErika Beispiel\nRegards\nBeispiel\nRegards\nMusterfirma GmbH\nwww.company.example", false);
        Assert.Equal(new[] { "FN:Beispiel\\, Erika", "FN:Beispiel", "FN:Musterfirma GmbH" },
            contacts.Select(c => c.getContactAsVCF().Split('\r', '\n').Single(l => l.StartsWith("FN:"))));
    }

    [Fact]
    public void Html_is_decoded_and_a_closing_formula_without_contact_gives_none()
    {
        // HTML turns into "Gruß", "Erika Beispiel", the address and "Best regards"; the last
        // closing formula has nothing after it and yields no second contact.
        var contacts = new API().parseText("<p>Gru&szlig;<br>Erika Beispiel<br>erika@company.example</p><p>Best regards</p>", true);
        Assert.Equal("erika@company.example", contacts.Single().getEmails().Single());
    }
}
