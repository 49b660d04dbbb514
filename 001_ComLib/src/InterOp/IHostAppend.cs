/*
 * Client-side ComImport copy of IHostAppend with the same GUID, so managed callers can invoke
 * Append on an object they obtained through COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using ComLib;

namespace ComLib.InterOp
{
    [Guid(ComLib.HostToolGuid.GUID_IF_HOST_APPEND), ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IHostAppend
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Append(out ComLib.HostToolResults pfs, [In] bool eastCheck);
    }
}
