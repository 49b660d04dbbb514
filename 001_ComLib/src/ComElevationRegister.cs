/*
 * Writes and removes the registry entries that let the COM class run in a DLL surrogate with
 * elevation enabled. Register edits the class's existing CLSID key, then creates an AppID key
 * linked to it and a key named by the DLL's file name. UnRegister deletes the CLSID tree and both
 * AppID subkeys. Braces adds the braces, so GUID strings must be passed without them.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace ComLib
{
    class ComElevationRegister
    {
        const string CLS_ID = "CLSID";
        const string APP_ID = "AppID";
        const string ELEVATION_KEY = "Elevation";
        const string ENABLED_VAL = "Enabled";
        const string DLLSURROGATE_KEY = "DllSurrogate";
        const string LOCALIZED_VAL = "LocalizedString";

        public static void Register(string filename, string classStr, string appId, int localizedStringId)
        {
            // OpenSubKey does not create keys, so the CLSID\{class} key must already exist before
            // Register runs.
            using (RegistryKey ck = Registry.ClassesRoot.OpenSubKey(ClassKey(classStr), true))
            {
                ck.SetValue(APP_ID, Braces(appId), RegistryValueKind.String);
                // With filename C:\lib\ComLib.dll and id 101, this stores
                // "@C:\lib\ComLib.dll,-101", which refers to string resource 101 in that file.
                ck.SetValue(LOCALIZED_VAL,
                    string.Format("@{0},-{1}", filename, localizedStringId.ToString()),
                    RegistryValueKind.String);

                // Elevation サブキーを追加
                using (RegistryKey rk = ck.CreateSubKey(ELEVATION_KEY))
                {
                    // Enabled エントリを追加
                    rk.SetValue(ENABLED_VAL, 1, RegistryValueKind.DWord);
                    rk.Close();
                }

                ck.Close();
            }

            // アプリケーション ID キーを作成、
            // DLLSurrogate 値エントリを追加
            using (RegistryKey rk = Registry.ClassesRoot.CreateSubKey(APP_ID))
            {
                // システム既定の DLL サロゲート
                using (RegistryKey sk = rk.CreateSubKey(Braces(appId)))
                {
                    sk.SetValue(null, Path.GetFileNameWithoutExtension(filename));
                    sk.SetValue(DLLSURROGATE_KEY, "", RegistryValueKind.String);
                    sk.Close();
                }

                // プロセスごとのサロゲート
                using (RegistryKey sk = rk.CreateSubKey(Path.GetFileName(filename)))
                {
                    // The key name comes from Path.GetFileName, so UnRegister must get a path with
                    // the same file name to delete it.
                    sk.SetValue(APP_ID, Braces(appId), RegistryValueKind.String);
                    sk.Close();
                }

                rk.Close();
            }
        }

        public static void UnRegister(string location, string classStr, string appId)
        {
            // CLSID キーからそのサブキーを削除
            using (RegistryKey rk = Registry.ClassesRoot.OpenSubKey(CLS_ID, true))
            {
                string subKey = Braces(classStr);
                // Passing false turns a missing key into a no-op instead of an exception, so
                // unregistering twice does not fail.
                rk.DeleteSubKeyTree(subKey, false);
                rk.Close();
            }

            // AppID キーからそのサブキーを削除
            using (RegistryKey rk = Registry.ClassesRoot.OpenSubKey(APP_ID, true))
            {
                rk.DeleteSubKey(Braces(appId), false);
                rk.DeleteSubKey(Path.GetFileName(location), false);
                rk.Close();
            }
        }

        static string Braces(string str)
        {
            return string.Format("{{{0}}}", str);
        }

        static string ClassKey(string classStr)
        {
            return string.Format("CLSID\\{0}", Braces(classStr));
        }
    }
}
