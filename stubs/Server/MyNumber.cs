// Replaces the storage service's MyNumber part (part of the stand-in server, see Program.cs).
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelrinixServer
{
    public class Employee
    {
    }

    public class MnRequest
    {
    }

    static partial class Srv
    {
        static void RegisterMyNumber()
        {
        }
    }
}
