// Short example of ComLib's two jobs: appends the east and west entries to drivers/etc/hosts under
// the folder given, then registers and unregisters the class in the registry MONO_REGISTRY_PATH
// points at, printing each result. It never calls either address.
using System;
using System.IO;
using Microsoft.Win32;
using ComLib;
using ComLib.Components;

namespace ComLibExample
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono ComLibExample.exe <folder>");
                return 2;
            }
            // The library reads drivers/etc/hosts under the working directory; it never creates it.
            Directory.CreateDirectory(Path.Combine(args[0], "drivers", "etc"));
            Directory.SetCurrentDirectory(args[0]);
            string hosts = Path.Combine("drivers", "etc", "hosts");
            if (!File.Exists(hosts)) File.WriteAllText(hosts, "");

            IHostAppend host = new HostAppendClass();
            foreach (bool east in new[] { true, false })
            {
                host.Append(out HostToolResults result, east);
                Console.WriteLine("Append {0}: {1}", east ? "east" : "west", result);
            }
            Console.Write(File.ReadAllText(Path.GetFullPath(hosts)));

            // regasm's part: it writes the class key before it calls the register function.
            string clsid = @"CLSID\{" + HostToolGuid.GUID_CLASS_HOST_APPEND + "}";
            Registry.ClassesRoot.CreateSubKey(clsid).Close();
            ComRegister.CustomRegister(typeof(HostAppendClass));
            Show("After CustomRegister", clsid);
            ComRegister.CustomUnregister(typeof(HostAppendClass));
            Show("After CustomUnregister", clsid);
            return 0;
        }

        static void Show(string title, string clsid)
        {
            Console.WriteLine(title + ":");
            foreach (string name in new[] { clsid, clsid + @"\Elevation", @"AppID\{" + Global.AppId + "}", @"AppID\ComLib.dll" })
            {
                using (RegistryKey k = Registry.ClassesRoot.OpenSubKey(name))
                {
                    Console.Write("  HKCR\\{0}:", name);
                    if (k == null) Console.Write(" absent");
                    else foreach (string v in k.GetValueNames())
                        Console.Write(" {0}=\"{1}\"", v == "" ? "(default)" : v, k.GetValue(v));
                    Console.WriteLine();
                }
            }
        }
    }
}
