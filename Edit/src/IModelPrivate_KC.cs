/*
 * Declares an IUnknown-based COM interface through which a client registers under a 64-bit ID
 * together with a set of requested-event flags.
 */
using System;
using System.Runtime.InteropServices;

namespace Edit
{
    [Guid("3645FDD9-34CF-4B22-8B0B-27DE71A50003")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModelPrivate_KC
    {
        void RegisterClient(Int64 clientID, int flagsRequestedEvents);
    }
}
