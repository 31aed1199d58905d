/*
 * Declares an IUnknown-based COM interface whose single method delivers an event ID to a client
 * identified by a 64-bit ID, with integer, list, double and string arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace Edit
{
    [Guid("7E89D216-AEB0-4D4C-A3FD-969719DD86B2")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IViewAdaptorPriv_KC
    {
        void Notify(Int64 clientID, int eventID, int param0, SydaNex.IListUnkn_KC64 iUnknPar1, double dParam2, string szParam3); 
    }
}
