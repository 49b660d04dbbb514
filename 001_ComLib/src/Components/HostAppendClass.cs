/*
 * Makes sure the hosts file has the entry for one of two backup hosts, chosen by eastCheck. Append
 * reads every line through HostsFileIO and returns HostOk early when a matching entry already
 * exists. Otherwise it adds an "IP name" line and rewrites the whole file. Any exception that
 * reaches Append is reported as HostCancel.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ComLib.Components
{
    [Guid(HostToolGuid.GUID_CLASS_HOST_APPEND), ClassInterface(ClassInterfaceType.None)]
    public class HostAppendClass : IHostAppend
    {
        public const string HOST_NAME = "www.backup-a.example";
        public const string HOST_NAME_WEST = "www.backup-b.example";
        public const string HOST_IP = "203.0.113.10";
        public const string HOST_IP_WEST = "203.0.113.20";

        [ComVisible(true)]
        public void Append(out HostToolResults result, [In] bool eastCheck)
        {
            List<HostLine> lines = new List<HostLine>();

            try
            {
                result = HostsFileIO.ReadLines(lines);

                if (HostToolResults.HostOk != result) return;

                // Matching uses only the text before any '#', so a commented-out entry does not
                // count. The name and address only need to appear somewhere on the same line, and
                // a line for the other host is skipped.
                foreach (var line in lines)
                {
                    if (line.Contains(HOST_NAME) && line.Contains(HOST_IP))
                    {
                        if (eastCheck)
                        {
                            result = HostToolResults.HostOk;
                            return;
                        }
                    }
                    if (line.Contains(HOST_NAME_WEST) && line.Contains(HOST_IP_WEST))
                    {
                        if (!eastCheck)
                        {
                            result = HostToolResults.HostOk;
                            return;
                        }
                    }
                }

                HostLine hostLine = new HostLine();
                if (eastCheck)
                {
                    hostLine.orgLine = hostLine.commentRemoved = string.Format("{0} {1}", HOST_IP, HOST_NAME);
                }
                else
                {
                    hostLine.orgLine = hostLine.commentRemoved = string.Format("{0} {1}", HOST_IP_WEST, HOST_NAME_WEST);
                }
                lines.Add(hostLine);
                // Existing lines are written back from their original text, so their comments
                // survive, and the new line goes last.
                result = HostsFileIO.WriteLines(lines);

                return;
            }
            catch (Exception) { }

            result = HostToolResults.HostCancel;
        }
    }
}
