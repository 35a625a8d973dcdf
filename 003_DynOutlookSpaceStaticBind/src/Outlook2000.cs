namespace DynOutlookSpace.StaticBind
{
	public class Outlook2000 : DynOutlookSpace.StaticBind.StaticOutlook
	{
		public override void setEmail1Address(object o, string s)
		{
			// Throws InvalidCastException unless o is an Outlook9.ContactItem; the other two
			// setters share this rule.
			Outlook9.ContactItem outlookContact = (Outlook9.ContactItem)o;
			outlookContact.Email1Address = s;
		}
		public override void setEmail2Address(object o, string s)
		{
			Outlook9.ContactItem outlookContact = (Outlook9.ContactItem)o;
			outlookContact.Email2Address = s;
		}
		public override void setEmail3Address(object o, string s)
		{
			Outlook9.ContactItem outlookContact = (Outlook9.ContactItem)o;
			outlookContact.Email3Address = s;
		}
	}
}
