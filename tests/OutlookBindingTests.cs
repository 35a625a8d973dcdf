/*
 * Runs OutlookBinding.exe for each version and compares its whole output, which checks the order
 * of events, their arguments and the stored addresses. Each binding's setters must also refuse an
 * object that is not a contact.
 */
using System;
using DynOutlookSpace;
using DynOutlookSpace.StaticBind;
using Microsoft.Office.Interop.Outlook;
using Xunit;

public class OutlookBindingTests
{
    /// <summary>
    /// Built once for MemberData so each binding type runs as its own case.
    /// </summary>
    public static TheoryData<StaticOutlook> Bindings = new TheoryData<StaticOutlook> { new Outlook2000(), new Outlook2003(), new Outlook2007() };

    [Theory, InlineData("2000"), InlineData("2003"), InlineData("2007")]
    public void Every_hooked_event_reaches_its_handler_with_its_arguments(string version)
    {
        var (code, output) = Run.exe("OutlookBinding.exe", version);
        Assert.Equal(0, code);
        Assert.Equal("ItemAdd reached its handler with Microsoft.Office.Interop.Outlook.ContactItem\nItemChange reached its handler with Microsoft.Office.Interop.Outlook.ContactItem\n" +
            "NewExplorer reached its handler with Microsoft.Office.Interop.Outlook.Explorer\nExplorer Close reached its handler\n" +
            "NewInspector reached its handler with Microsoft.Office.Interop.Outlook.Inspector\nInspector Close reached its handler\n" +
            "Item Close, Cancel = reached its handler with False\nItemRemove reached its handler\n" +
            "Email1Address = erika@company.example\nEmail2Address = erika.beispiel@home.example\nEmail3Address = info@company.example\n", output);
    }

    [Theory, MemberData(nameof(Bindings))]
    public void Setters_refuse_anything_but_a_contact(StaticOutlook outlook)
    {
        // Items is not a ContactItem, so the cast in the setter throws before any address is
        // written.
        Assert.Throws<InvalidCastException>(() => outlook.setEmail2Address(new Items(), "a@company.example"));
    }
}
