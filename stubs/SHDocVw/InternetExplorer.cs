// Stand-in for the SHDocVw interop assembly (Internet Explorer's automation interface, from
// ieframe.dll). Internet Explorer cannot be had under Mono/Linux; this declares only the member
// the client reads, so the code that handles an IE window compiles. No IE is started by it.
namespace SHDocVw
{
    public interface InternetExplorer
    {
        string LocationURL { get; }
    }
}
