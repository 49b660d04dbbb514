// Stand-in for the SHDocVw interop assembly (Internet Explorer's automation object, from
// ieframe.dll). Internet Explorer is a host program that cannot be had under Mono/Linux, so this
// declares only the members the client calls. Navigate records the address; no browser window is
// opened, so no page is ever loaded and DocumentComplete is never raised.
namespace SHDocVw
{
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object pDisp, ref object URL);

    public class InternetExplorer
    {
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
        public string LocationURL { get; private set; }
        public bool Visible { get; set; }

        public void Navigate(string URL)
        {
            LocationURL = URL;
        }
    }
}
