using System.Windows.Forms;

namespace DynOutlookSpace.StaticBind
{
    /// <summary>
    /// Each setter casts its argument to ContactItem, so anything else throws InvalidCastException;
    /// a null argument gets past the cast but fails on the assignment.
    /// </summary>
    public class Outlook2007 : StaticOutlook
    {
        public override void setEmail1Address(object o, string s)
        {
            Microsoft.Office.Interop.Outlook.ContactItem oc = (Microsoft.Office.Interop.Outlook.ContactItem)o;
            oc.Email1Address = s;
        }

        public override void setEmail2Address(object o, string s)
        {
            Microsoft.Office.Interop.Outlook.ContactItem oc = (Microsoft.Office.Interop.Outlook.ContactItem)o;
            oc.Email2Address = s;
        }

        public override void setEmail3Address(object o, string s)
        {
            Microsoft.Office.Interop.Outlook.ContactItem oc = (Microsoft.Office.Interop.Outlook.ContactItem)o;
            oc.Email3Address = s;
        }
    }
}
