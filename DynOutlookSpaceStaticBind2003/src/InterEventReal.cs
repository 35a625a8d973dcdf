/*
 * Packs arguments of several types (an Explorer, an Inspector, a boolean, any object, or none)
 * into an object array and hands it to the wrapped InterEventInterface. Every handle overload
 * funnels through handleReal, and setDelegate goes to that same wrapped object.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace DynOutlookSpace.StaticBind
{
    internal class InterEventReal
    {
        InterEventInterface interEvent;

        public InterEventReal(InterEventInterface _interEvent)
        {
            this.interEvent = _interEvent;
        }

        void handleReal(object[] param)
        {
            interEvent.handleReal(param);
        }


        public void setDelegate(Delegate o)
        {
            interEvent.setDelegate(o);
        }

        public void handle(Outlook.Explorer o)
        {
            object[] a = new object[1];
            a[0] = o;
            this.handleReal(a);
        }

        public void handle(Outlook.Inspector o)
        {
            object[] a = new object[1];
            a[0] = o;
            this.handleReal(a);
        }


        public void handle(ref Boolean o)
        {
            object[] a = new object[1];
            // The boolean is boxed into the array, so changes made to that element do not reach
            // the caller's ref variable.
            a[0] = o;
            this.handleReal(a);
        }

        public void handle(Object o)
        {
            object[] a = new object[1];
            a[0] = o;
            this.handleReal(a);
        }


        public void handle()
        {
            // A zero-length array tells the receiver that no argument was supplied.
            this.handleReal(new object[0]);
        }
    }
}
