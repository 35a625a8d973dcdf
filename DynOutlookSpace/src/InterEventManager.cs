/*
 * A factory builds, per object, an adapter that holds a delegate and takes argument arrays.
 */
using System;

namespace DynOutlookSpace
{
    public abstract class InterEventManager
    {
        public abstract InterEventInterface createNewInterEvent(object item);
    }

    public interface InterEventInterface
    {
        void handleReal(object[] param);
        void setDelegate(Delegate o);
    }
}
