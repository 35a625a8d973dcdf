/*
 * Binds to the Outlook object model at compile time: it writes a contact's three e-mail addresses
 * and hooks caller handlers to item, explorer, inspector and contact events. Each add_ method
 * casts o to the Outlook collection or event interface. It then lets wrap build an event object
 * for this subscription from the manager and attaches that object's handle method as the typed
 * Outlook delegate. The caller's handler is never attached directly; it reaches Outlook only
 * through that object. A wrong type for o throws InvalidCastException and nothing is subscribed.
 */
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
            Outlook.ContactItem outlookContact = (Outlook.ContactItem)o;
            outlookContact.Email1Address = s;
        }

        public override void setEmail2Address(Object o, string s)
        {
            Outlook.ContactItem outlookContact = (Outlook.ContactItem)o;
            outlookContact.Email2Address = s;
        }

        public override void setEmail3Address(Object o, string s)
        {
            Outlook.ContactItem outlookContact = (Outlook.ContactItem)o;
            outlookContact.Email3Address = s;
        }

        /// <summary>
        /// Asks the manager for a new event object on every call, so hooking the same event twice
        /// gives two objects, each holding its own handler. No reference to it is kept here; the
        /// Outlook delegate built from its handle method refers to it.
        /// </summary>
        InterEventReal wrap(Object o, Delegate handler, InterEventManager manager)
        {
            InterEventReal r = new InterEventReal(manager.createNewInterEvent(o));
            r.setDelegate(handler);
            return r;
        }

        public override void add_Item_ItemAdd(Object o, Delegate handler, InterEventManager manager)
        {
            ((Outlook.Items)o).ItemAdd += new Outlook.ItemsEvents_ItemAddEventHandler(wrap(o, handler, manager).handle);
        }

        public override void add_Item_ItemChange(Object o, Delegate handler, InterEventManager manager)
        {
            ((Outlook.Items)o).ItemChange += new Outlook.ItemsEvents_ItemChangeEventHandler(wrap(o, handler, manager).handle);
        }

        public override void add_Item_ItemRemove(Object o, Delegate handler, InterEventManager manager)
        {
            ((Outlook.Items)o).ItemRemove += new Outlook.ItemsEvents_ItemRemoveEventHandler(wrap(o, handler, manager).handle);
        }

        public override void add_Explorers_NewExplorer(Object o, Delegate handler, InterEventManager manager)
        {
            ((Outlook.Explorers)o).NewExplorer += new Outlook.ExplorersEvents_NewExplorerEventHandler(wrap(o, handler, manager).handle);
        }

        /// <summary>
        /// Close is hooked through the ExplorerEvents_10_Event interface because on Explorer the
        /// name Close also belongs to a method; inspector and item Close below work the same way.
        /// </summary>
        public override void add_Explorer_ExplorersEvents_CloseEventHandler(Object o, Delegate handler, InterEventManager manager)
        {
            ((Outlook.ExplorerEvents_10_Event)o).Close += new Outlook.ExplorerEvents_10_CloseEventHandler(wrap(o, handler, manager).handle);
        }

        public override void add_Inspectors_NewInspector(Object o, Delegate handler, InterEventManager manager)
        {
            ((Outlook.Inspectors)o).NewInspector += new Outlook.InspectorsEvents_NewInspectorEventHandler(wrap(o, handler, manager).handle);
        }

        public override void add_Inspector_InspectorsEvents_CloseEventHandler(Object o, Delegate handler, InterEventManager manager)
        {
            ((Outlook.InspectorEvents_10_Event)o).Close += new Outlook.InspectorEvents_10_CloseEventHandler(wrap(o, handler, manager).handle);
        }

        /// <summary>
        /// This Close delegate passes Cancel by reference, so the handle method group needs an
        /// overload with a ref bool parameter for this conversion to compile.
        /// </summary>
        public override void add_ItemEvents_Close(Object o, Delegate handler, InterEventManager manager)
        {
            ((Outlook.ItemEvents_10_Event)o).Close += new Outlook.ItemEvents_10_CloseEventHandler(wrap(o, handler, manager).handle);
        }
    }
}
