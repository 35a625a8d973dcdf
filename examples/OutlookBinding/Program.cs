// Does the add-in's part for one Outlook version: hooks all eight events of the stand-in's objects,
// makes the stand-in raise each one and sets a contact's three e-mail slots.
using System;
using DynOutlookSpace;
using DynOutlookSpace.StaticBind;
using Microsoft.Office.Interop.Outlook;

namespace OutlookBinding
{
    /// <summary>
    /// handleReal passes the event's arguments to the stored handler with DynamicInvoke, which
    /// throws TargetParameterCountException when their count differs from the handler's parameters;
    /// one-argument events therefore get an Action&lt;object&gt;, argument-less ones an Action.
    /// </summary>
    class Wrapper : InterEventInterface
    {
        Delegate handler;

        public void setDelegate(Delegate o)
        {
            handler = o;
        }

        public void handleReal(object[] param)
        {
            handler.DynamicInvoke(param);
        }
    }

    class Manager : InterEventManager
    {
        /// <summary>
        /// The item is ignored; each subscription gets its own Wrapper.
        /// </summary>
        public override InterEventInterface createNewInterEvent(object item)
        {
            return new Wrapper();
        }
    }

    class Program
    {
        static Action<object> print(String name)
        {
            // The argument is printed with its ToString, which gives the class name for these
            // Outlook objects and "False" for the item Close Cancel flag.
            return p => Console.WriteLine(name + " reached its handler with " + p);
        }

        static Action printNoArgument(String name)
        {
            return () => Console.WriteLine(name + " reached its handler");
        }

        static void Main(string[] args)
        {
            // args[0] must be given; without arguments this throws IndexOutOfRangeException.
            StaticOutlook outlook = args[0] == "2000" ? new Outlook2000() : args[0] == "2003" ? new Outlook2003() : args[0] == "2007" ? new Outlook2007() : throw new ArgumentException("Version 2000, 2003 or 2007 expected.");
            Manager manager = new Manager();
            Items items = new Items();
            Explorers explorers = new Explorers();
            Inspectors inspectors = new Inspectors();
            // The collection handlers are hooked before anything is added, so every later action
            // is reported, in the order the actions run.
            outlook.add_Item_ItemAdd(items, print("ItemAdd"), manager);
            outlook.add_Item_ItemChange(items, print("ItemChange"), manager);
            outlook.add_Item_ItemRemove(items, printNoArgument("ItemRemove"), manager);
            outlook.add_Explorers_NewExplorer(explorers, print("NewExplorer"), manager);
            outlook.add_Inspectors_NewInspector(inspectors, print("NewInspector"), manager);

            ContactItem contact = (ContactItem)items.Add();
            outlook.add_ItemEvents_Close(contact, print("Item Close, Cancel ="), manager);
            // The first Save raises ItemAdd, the second after the addresses ItemChange.
            contact.Save();
            outlook.setEmail1Address(contact, "erika@company.example");
            outlook.setEmail2Address(contact, "erika.beispiel@home.example");
            outlook.setEmail3Address(contact, "info@company.example");
            contact.Save();
            // NewExplorer fires inside Add, so the explorer's own Close can only be hooked on the
            // returned object; the inspector below works the same way.
            Explorer explorer = explorers.Add();
            outlook.add_Explorer_ExplorersEvents_CloseEventHandler(explorer, printNoArgument("Explorer Close"), manager);
            explorer.Close();
            Inspector inspector = inspectors.Add(contact);
            outlook.add_Inspector_InspectorsEvents_CloseEventHandler(inspector, printNoArgument("Inspector Close"), manager);
            inspector.Close();
            contact.Close();
            // The contact stays readable after Delete, so its three addresses can still be
            // printed.
            contact.Delete();
            Console.WriteLine("Email1Address = " + contact.Email1Address);
            Console.WriteLine("Email2Address = " + contact.Email2Address);
            Console.WriteLine("Email3Address = " + contact.Email3Address);
        }
    }
}
