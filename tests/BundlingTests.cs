/*
 * Runs IntelliBundling.exe under Mono: contact text on standard input gives vCards, and no text
 * gives "Text missing.". A missing file's path makes it log an encrypted exception, and the log's
 * path as argument prints it back decrypted.
 */
using System;
using System.IO;
using Xunit;

public class BundlingTests
{
    [Fact]
    public void Standard_input_gives_each_contact_as_vcard_and_empty_input_asks_for_text()
    {
        var (code, output) = Run.exe("IntelliBundling.exe", "", "Best regards,\nErika Beispiel\nMusterfirma GmbH\n");
        Assert.Equal(0, code);
        Assert.Contains("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Beispiel;Erika;;;\r\n", output);
        Assert.Contains("ORG:Musterfirma GmbH\r\n", output);
        Assert.Equal("Text missing.\n", Run.exe("IntelliBundling.exe", "").output);
    }

    [Fact]
    public void Exception_is_logged_encrypted_and_decrypt_gives_it_back()
    {
        string missing = "/tmp/missing-" + Guid.NewGuid();
        string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IntelliAddress", "PlainDistribution.log");
        Run.exe("IntelliBundling.exe", missing);
        Assert.DoesNotContain(missing, File.ReadAllText(log));
        // Each entry is one log line, so the decrypted output line at the log's last index holds
        // the newest entry.
        Assert.Contains("FileNotFoundException", Run.exe("IntelliBundling.exe", log).output.Split('\n')[File.ReadAllLines(log).Length - 1]);
    }
}
