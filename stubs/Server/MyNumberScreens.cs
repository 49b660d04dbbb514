// The calls of the MyNumber screens that MyNumber.cs does not answer (part of the stand-in
// server, see Program.cs): the standard text of a collection request's purpose of use, which
// the new-request screen (FBSPROP0120) puts in its purpose box. The text is
// <dataFolder>/purpose.txt (UTF-8, optional; empty when it is not there).
using System.IO;
using System.Text;

namespace VelrinixServer
{
    static partial class Srv
    {
        static partial void RegisterMyNumberScreens()
        {
            On("GET", "mynumber/request/purpose/text", q => Mn(q, _ =>
            {
                string p = Path.Combine(Store.Dir, "purpose.txt");
                var data = File.Exists(p) ? File.ReadAllBytes(p) : new byte[0];
                return new Bin { Data = data, Type = "text/plain; charset=utf-8", FileSize = data.Length };
            }));
        }
    }
}
