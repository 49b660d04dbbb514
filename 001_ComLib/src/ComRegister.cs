/*
 * Hooks into COM registration of the assembly. Both functions pass this DLL's path, the class GUID
 * and the AppID to ComElevationRegister, and registration also passes resource string id 101.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ComLib
{
    public class ComRegister
    {
        const int RES_STRING_ID = 101;

        [ComRegisterFunction]
        public static void CustomRegister(Type t)
        {
            ComElevationRegister.Register(Assembly.GetExecutingAssembly().Location, HostToolGuid.GUID_CLASS_HOST_APPEND, Global.AppId, RES_STRING_ID);
        }

        [ComUnregisterFunction]
        public static void CustomUnregister(Type t)
        {
            ComElevationRegister.UnRegister(Assembly.GetExecutingAssembly().Location, HostToolGuid.GUID_CLASS_HOST_APPEND, Global.AppId);
        }
    }
}
