/*
 * Dual COM interface that exposes Append, and its GUID matches the InterOp declaration that
 * clients use.
 */
using System;
using System.Runtime.InteropServices;

using ComLib;

namespace ComLib.Components
{
    [Guid(HostToolGuid.GUID_IF_HOST_APPEND), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IHostAppend
    {
        [ComVisible(true)]
        void Append(out HostToolResults pfs, [In] bool eastCheck);
    }
}
