/*
 * Turns typed event callbacks into one call: each handle overload packs its arguments (an Outlook
 * Explorer or Inspector, a bool, any object, or nothing) into an object array and passes it to the
 * wrapped InterEventInterface's handleReal. setDelegate hands a delegate to the same wrapped
 * object.
 */
using System;
using System.Windows.Forms;

namespace DynOutlookSpace.StaticBind
{
    class InterEventReal
    {
        InterEventInterface interEvent;

        public InterEventReal(InterEventInterface _interEvent)
        {
            interEvent = _interEvent;
        }

        private void handleReal(object[] param)
        {
            interEvent.handleReal(param);
        }

        public void setDelegate(Delegate o)
        {
            interEvent.setDelegate(o);
        }

        public void handle(Microsoft.Office.Interop.Outlook.Explorer o)
        {
            object[] a = new object[1];
            a[0] = o;
            handleReal(a);
        }

        public void handle(Microsoft.Office.Interop.Outlook.Inspector o)
        {
            object[] a = new object[1];
            a[0] = o;
            handleReal(a);
        }

        /// <summary>
        /// Only the bool's current value is boxed into the array, and o is never written back.
        /// </summary>
        public void handle(ref bool o)
        {
            object[] a = new object[1];
            a[0] = o;
            handleReal(a);
        }

        public void handle(object o)
        {
            object[] a = new object[1];
            a[0] = o;
            handleReal(a);
        }

        public void handle()
        {
            // Passes an empty array, not null, for callbacks that have no arguments.
            object[] a = new object[0];
            handleReal(a);
        }
    }
}
