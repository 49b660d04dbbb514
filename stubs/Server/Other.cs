// Replaces the storage service's sync folders, auto-delete and address book (part of the stand-in server, see Program.cs).
namespace VelrinixServer
{
    public class Adr
    {
    }

    public class AdrGroup
    {
    }

    public class CsvJob
    {
    }

    static partial class Srv
    {
        static void RegisterOther()
        {
        }
    }
}
