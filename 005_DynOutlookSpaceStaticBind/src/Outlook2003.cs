using System;
using DynOutlookSpace;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace DynOutlookSpace.StaticBind
{
    public class Outlook2003 : StaticOutlook
    {
        /// <summary>
        /// The cast throws InvalidCastException when o is not a ContactItem; the other two setters
        /// follow the same rule.
        /// </summary>
        public override void setEmail1Address(Object o, string s)
        {
            Outlook.ContactItem Fc1 = ((Outlook.ContactItem)(o));
            Fc1.Email1Address = s;
        }

        public override void setEmail2Address(Object o, string s)
        {
            Outlook.ContactItem Fc1 = ((Outlook.ContactItem)(o));
            Fc1.Email2Address = s;
        }

        public override void setEmail3Address(Object o, string s)
        {
            Outlook.ContactItem Fc1 = ((Outlook.ContactItem)(o));
            Fc1.Email3Address = s;
        }
    }
}
