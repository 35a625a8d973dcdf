/*
 * Declares abstract operations that attach handler delegates to item add, change and remove
 * events, explorer and inspector creation and close events on untyped objects, each also receiving
 * an InterEventManager, plus setters for three numbered email address slots.
 */
using System;

namespace DynOutlookSpace
{
    public abstract class StaticOutlook
    {
        public abstract void add_Item_ItemAdd(object o, Delegate handler, InterEventManager manager);
        public abstract void add_Item_ItemChange(object o, Delegate handler, InterEventManager manager);
        public abstract void add_Item_ItemRemove(object o, Delegate handler, InterEventManager manager);
        public abstract void add_Explorers_NewExplorer(object o, Delegate handler, InterEventManager manager);
        public abstract void add_Explorer_ExplorersEvents_CloseEventHandler(object o, Delegate handler, InterEventManager manager);
        public abstract void add_Inspectors_NewInspector(object o, Delegate handler, InterEventManager manager);
        public abstract void add_Inspector_InspectorsEvents_CloseEventHandler(object o, Delegate handler, InterEventManager manager);
        public abstract void add_ItemEvents_Close(object o, Delegate handler, InterEventManager manager);
        /// <summary>
        /// The target is passed as a plain object, so callers must supply whatever object type the
        /// implementation expects.
        /// </summary>
        public abstract void setEmail1Address(object o, String s);
        public abstract void setEmail2Address(object o, String s);
        public abstract void setEmail3Address(object o, String s);
    }
}
