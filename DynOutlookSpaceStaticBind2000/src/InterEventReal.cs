/*
 * Each handle overload wraps its event argument (an Explorer, an Inspector, a bool, any object or
 * nothing) in an object array and passes it to the wrapped InterEventInterface.
 */
using System;

namespace DynOutlookSpace.StaticBind
{
	// necessary to hide the real InterEvent, so that we can hook into the
	// event handling
	internal class InterEventReal
	{
		/// <summary>
		/// Set only by the constructor, and every call goes through it.
		/// </summary>
		InterEventInterface interEvent = null;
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
		public void handle(Outlook9.Explorer o)
		{
			// A one-element array carries the single event argument to handleReal.
			object[] a = new object[1];
			a[0] = o;
			handleReal(a);
		}

		public void handle(Outlook9.Inspector o)
		{
			object[] a = new object[1];
			a[0] = o;
			handleReal(a);
		}
		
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
			// Events with no arguments still pass an empty array, not null.
			object[] a = new object[0];
			handleReal(a);
		}

	}
}
