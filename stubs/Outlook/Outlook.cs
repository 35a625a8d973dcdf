// Stand-in for the part of Outlook's object model that the bindings use; Outlook itself is a host
// program and is not rebuilt. Each event is raised where Outlook would raise it.
namespace Microsoft.Office.Interop.Outlook
{
    public delegate void ItemsEvents_ItemAddEventHandler(object Item);
    public delegate void ItemsEvents_ItemChangeEventHandler(object Item);
    public delegate void ItemsEvents_ItemRemoveEventHandler();
    public delegate void ExplorersEvents_NewExplorerEventHandler(Explorer Explorer);
    public delegate void ExplorerEvents_10_CloseEventHandler();
    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);
    public delegate void InspectorEvents_10_CloseEventHandler();
    public delegate void ItemEvents_10_CloseEventHandler(ref bool Cancel);

    public interface ExplorerEvents_10_Event { event ExplorerEvents_10_CloseEventHandler Close; }
    public interface InspectorEvents_10_Event { event InspectorEvents_10_CloseEventHandler Close; }
    public interface ItemEvents_10_Event { event ItemEvents_10_CloseEventHandler Close; }

    // A contact's first Save raises ItemAdd in its Items, each later Save ItemChange, Delete ItemRemove.
    public class ContactItem : ItemEvents_10_Event
    {
        public string Email1Address, Email2Address, Email3Address;
        internal Items parent;
        bool saved;
        ItemEvents_10_CloseEventHandler onClose;
        event ItemEvents_10_CloseEventHandler ItemEvents_10_Event.Close { add { onClose += value; } remove { onClose -= value; } }

        public void Save()
        {
            parent?.saved(this, !saved);
            saved = true;
        }

        public void Delete()
        {
            parent?.removed();
        }

        public void Close()
        {
            bool cancel = false;
            // A handler setting Cancel to true changes nothing in this stub, unlike Outlook, where
            // it stops the item from closing.
            onClose?.Invoke(ref cancel);
        }
    }

    public class Items
    {
        public event ItemsEvents_ItemAddEventHandler ItemAdd;
        public event ItemsEvents_ItemChangeEventHandler ItemChange;
        public event ItemsEvents_ItemRemoveEventHandler ItemRemove;

        public object Add()
        {
            return new ContactItem { parent = this };
        }

        internal void saved(ContactItem item, bool added)
        {
            if (added) ItemAdd?.Invoke(item); else ItemChange?.Invoke(item);
        }

        internal void removed()
        {
            ItemRemove?.Invoke();
        }
    }

    public class Explorer : ExplorerEvents_10_Event
    {
        ExplorerEvents_10_CloseEventHandler onClose;
        event ExplorerEvents_10_CloseEventHandler ExplorerEvents_10_Event.Close { add { onClose += value; } remove { onClose -= value; } }

        public void Close()
        {
            onClose?.Invoke();
        }
    }

    public class Explorers
    {
        public event ExplorersEvents_NewExplorerEventHandler NewExplorer;

        public Explorer Add()
        {
            Explorer e = new Explorer();
            NewExplorer?.Invoke(e);
            return e;
        }
    }

    public class Inspector : InspectorEvents_10_Event
    {
        InspectorEvents_10_CloseEventHandler onClose;
        event InspectorEvents_10_CloseEventHandler InspectorEvents_10_Event.Close { add { onClose += value; } remove { onClose -= value; } }

        public void Close()
        {
            onClose?.Invoke();
        }
    }

    public class Inspectors
    {
        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        /// <summary>
        /// Item is ignored in this stub; in Outlook, Inspectors.Add opens an inspector that shows
        /// the given item.
        /// </summary>
        public Inspector Add(object Item)
        {
            Inspector i = new Inspector();
            NewInspector?.Invoke(i);
            return i;
        }
    }
}
