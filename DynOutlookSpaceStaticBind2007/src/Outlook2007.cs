/*
 * Implements StaticOutlook's operations against the Outlook 2007 interop types, taking every
 * target as a plain object. Three setters write contact email addresses. The add_ methods cast the
 * source to the matching Outlook collection or event interface and subscribe to one of its events.
 * Every subscription goes through wrap, which asks the InterEventManager for a new event record
 * tied to the source object, attaches the caller's handler, and returns an InterEventReal whose
 * handle method is the delegate Outlook actually invokes.
 */
using System;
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

        /// <summary>
        /// Each call creates a fresh InterEventReal, so subscribing the same handler twice
        /// registers two separate wrappers. This class keeps no reference to either of them.
        /// </summary>
        InterEventReal wrap(object o, Delegate handler, InterEventManager manager)
        {
            InterEventReal r = new InterEventReal(manager.createNewInterEvent(o));
            r.setDelegate(handler);
            return r;
        }

        /// <summary>
        /// The receiver cast is evaluated before the delegate argument, so a source that is not an
        /// Items collection throws InvalidCastException before wrap asks the manager for an event
        /// record.
        /// </summary>
        public override void add_Item_ItemAdd(object o, Delegate handler, InterEventManager manager)
        {
            ((Microsoft.Office.Interop.Outlook.Items)o).ItemAdd += new Microsoft.Office.Interop.Outlook.ItemsEvents_ItemAddEventHandler(wrap(o, handler, manager).handle);
        }

        public override void add_Item_ItemChange(object o, Delegate handler, InterEventManager manager)
        {
            ((Microsoft.Office.Interop.Outlook.Items)o).ItemChange += new Microsoft.Office.Interop.Outlook.ItemsEvents_ItemChangeEventHandler(wrap(o, handler, manager).handle);
        }

        public override void add_Item_ItemRemove(object o, Delegate handler, InterEventManager manager)
        {
            ((Microsoft.Office.Interop.Outlook.Items)o).ItemRemove += new Microsoft.Office.Interop.Outlook.ItemsEvents_ItemRemoveEventHandler(wrap(o, handler, manager).handle);
        }

        public override void add_Explorers_NewExplorer(object o, Delegate handler, InterEventManager manager)
        {
            ((Microsoft.Office.Interop.Outlook.Explorers)o).NewExplorer += new Microsoft.Office.Interop.Outlook.ExplorersEvents_NewExplorerEventHandler(wrap(o, handler, manager).handle);
        }

        /// <summary>
        /// Close is reached through ExplorerEvents_10_Event because Explorer also exposes a Close
        /// method, which makes the name ambiguous on the plain interface.
        /// </summary>
        public override void add_Explorer_ExplorersEvents_CloseEventHandler(object o, Delegate handler, InterEventManager manager)
        {
            ((Microsoft.Office.Interop.Outlook.ExplorerEvents_10_Event)o).Close += new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_CloseEventHandler(wrap(o, handler, manager).handle);
        }

        public override void add_Inspectors_NewInspector(object o, Delegate handler, InterEventManager manager)
        {
            ((Microsoft.Office.Interop.Outlook.Inspectors)o).NewInspector += new Microsoft.Office.Interop.Outlook.InspectorsEvents_NewInspectorEventHandler(wrap(o, handler, manager).handle);
        }

        public override void add_Inspector_InspectorsEvents_CloseEventHandler(object o, Delegate handler, InterEventManager manager)
        {
            ((Microsoft.Office.Interop.Outlook.InspectorEvents_10_Event)o).Close += new Microsoft.Office.Interop.Outlook.InspectorEvents_10_CloseEventHandler(wrap(o, handler, manager).handle);
        }

        /// <summary>
        /// The item-level Close follows the same pattern, so o must be an Outlook item implementing
        /// ItemEvents_10_Event.
        /// </summary>
        public override void add_ItemEvents_Close(object o, Delegate handler, InterEventManager manager)
        {
            ((Microsoft.Office.Interop.Outlook.ItemEvents_10_Event)o).Close += new Microsoft.Office.Interop.Outlook.ItemEvents_10_CloseEventHandler(wrap(o, handler, manager).handle);
        }
    }
}
