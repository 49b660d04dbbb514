/*
 * Checks that ComRegister's custom registration of HostAppendClass writes its class, AppID and DLL
 * keys into the classes root, and that unregistering removes all three. The class key itself is
 * created beforehand.
 */
using System;
using System.IO;
using ComLib;
using ComLib.Components;
using Microsoft.Win32;
using Xunit;

namespace Tests.ComLib
{
    public class ComRegisterTests
    {
        /// <summary>
        /// Registry paths under the classes root: the class key is named by the class GUID, and the
        /// AppID key by Global.AppId.
        /// </summary>
        const string ClassKey = @"CLSID\{" + HostToolGuid.GUID_CLASS_HOST_APPEND + "}";
        const string AppIdKey = @"AppID\{" + Global.AppId + "}";
        const string DllKey = @"AppID\ComLib.dll";

        // Mono fixes its file-backed registry folder from MONO_REGISTRY_PATH at the first use in
        // the process, so the variable points at a temp folder only for that first touch.
        static ComRegisterTests()
        {
            string old = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "comlib-reg-" + Guid.NewGuid().ToString("N")));
            // The first registry touch; OpenSubKey gives null when CLSID is absent from the empty
            // folder, hence the ?. before Close.
            Registry.ClassesRoot.OpenSubKey("CLSID")?.Close();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", old);
        }

        static RegistryKey Open(string name) => Registry.ClassesRoot.OpenSubKey(name);

        [Fact]
        public void RegisterThenUnregister()
        {
            Registry.ClassesRoot.CreateSubKey(ClassKey).Close(); // regasm's part
            ComRegister.CustomRegister(typeof(HostAppendClass));
            using (RegistryKey k = Open(ClassKey))
            {
                Assert.Equal("{" + Global.AppId + "}", k.GetValue("AppID"));
                // An indirect string: "@" plus the assembly path and ",-101", meaning resource 101
                // of that file.
                Assert.Equal("@" + typeof(ComRegister).Assembly.Location + ",-101", k.GetValue("LocalizedString"));
            }
            using (RegistryKey k = Open(ClassKey + @"\Elevation")) Assert.Equal(1, k.GetValue("Enabled"));
            using (RegistryKey k = Open(AppIdKey))
            {
                Assert.Equal("ComLib", k.GetValue(null));
                // An empty DllSurrogate value has COM load the DLL into the default surrogate
                // process.
                Assert.Equal("", k.GetValue("DllSurrogate"));
            }
            using (RegistryKey k = Open(DllKey)) Assert.Equal("{" + Global.AppId + "}", k.GetValue("AppID"));

            ComRegister.CustomUnregister(typeof(HostAppendClass));
            // OpenSubKey returns null for a key that no longer exists.
            Assert.Null(Open(ClassKey));
            Assert.Null(Open(AppIdKey));
            Assert.Null(Open(DllKey));
        }
    }
}
