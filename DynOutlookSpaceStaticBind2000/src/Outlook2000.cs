/*
 * Binds the generic Outlook contact and event calls to the Outlook9 interop types. The e-mail
 * setters cast the passed object to a contact item and assign one of its three address slots. Each
 * add_ method casts the source object to the matching Outlook9 collection or event interface. It
 * then hooks a freshly built InterEventReal's handle method onto that event, so the caller's
 * delegate runs when Outlook raises it.
 */
using System;

namespace DynOutlookSpace.StaticBind
{
	public class Outlook2000 : DynOutlookSpace.StaticOutlook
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

		/// <summary>
		/// Asks the manager for a new inter-event tied to o, wraps it and stores the caller's
		/// handler in it. Every subscription gets its own wrapper, so subscribing twice to the same
		/// event yields two wrappers that both fire.
		/// </summary>
		InterEventReal wrap(object o, Delegate handler, InterEventManager manager)
		{
			InterEventReal r = new InterEventReal(manager.createNewInterEvent(o));
			r.setDelegate(handler);
			return r;
		}

		/// <summary>
		/// The cast throws InvalidCastException unless o is an Outlook9.Items collection; the other
		/// two Items subscriptions share this rule.
		/// </summary>
		public override void add_Item_ItemAdd(object o, Delegate handler, InterEventManager manager)
		{
			((Outlook9.Items)o).ItemAdd += new Outlook9.ItemsEvents_ItemAddEventHandler(wrap(o, handler, manager).handle);
		}

		public override void add_Item_ItemChange(object o, Delegate handler, InterEventManager manager)
		{
			((Outlook9.Items)o).ItemChange += new Outlook9.ItemsEvents_ItemChangeEventHandler(wrap(o, handler, manager).handle);
		}

		public override void add_Item_ItemRemove(object o, Delegate handler, InterEventManager manager)
		{
			((Outlook9.Items)o).ItemRemove += new Outlook9.ItemsEvents_ItemRemoveEventHandler(wrap(o, handler, manager).handle);
		}

		public override void add_Explorers_NewExplorer(object o, Delegate handler, InterEventManager manager)
		{
			((Outlook9.Explorers)o).NewExplorer += new Outlook9.ExplorersEvents_NewExplorerEventHandler(wrap(o, handler, manager).handle);
		}

		/// <summary>
		/// Close is reached through the ExplorerEvents_10_Event interface, so o must implement it,
		/// not merely be taken from the Explorers collection.
		/// </summary>
		public override void add_Explorer_ExplorersEvents_CloseEventHandler(object o, Delegate handler, InterEventManager manager)
		{
			((Outlook9.ExplorerEvents_10_Event)o).Close += new Outlook9.ExplorerEvents_10_CloseEventHandler(wrap(o, handler, manager).handle);
		}

		public override void add_Inspectors_NewInspector(object o, Delegate handler, InterEventManager manager)
		{
			((Outlook9.Inspectors)o).NewInspector += new Outlook9.InspectorsEvents_NewInspectorEventHandler(wrap(o, handler, manager).handle);
		}

		public override void add_Inspector_InspectorsEvents_CloseEventHandler(object o, Delegate handler, InterEventManager manager)
		{
			((Outlook9.InspectorEvents_10_Event)o).Close += new Outlook9.InspectorEvents_10_CloseEventHandler(wrap(o, handler, manager).handle);
		}

		/// <summary>
		/// Same pattern for an item's Close, through ItemEvents_10_Event; a non-item object fails
		/// at the cast before any wrapper is attached.
		/// </summary>
		public override void add_ItemEvents_Close(object o, Delegate handler, InterEventManager manager)
		{
			((Outlook9.ItemEvents_10_Event)o).Close += new Outlook9.ItemEvents_10_CloseEventHandler(wrap(o, handler, manager).handle);
		}
	}
}
