/*
 * Reads and rewrites the Windows hosts file as a list of HostLine entries, using Shift_JIS both
 * ways. The path is set once in the static constructor as drivers\etc\hosts under the System
 * folder. HostLine keeps each line's original text for writing and a copy cut at the first '#' for
 * matching.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace ComLib
{
    class HostsFileIO
    {
        const string DRIVERS = "drivers";
        const string ETC = "etc";
        const string HOSTS = "hosts";
 
        static readonly Encoding ENC;

        static string hostsFilename;

        static HostsFileIO()
        {
            ENC = Encoding.GetEncoding("Shift_JIS");

            hostsFilename = null;

            string hostsDir = Environment.GetFolderPath(Environment.SpecialFolder.System);

            hostsFilename = Path.Combine(hostsDir, DRIVERS, ETC, HOSTS);
        }

        public static HostToolResults ReadLines(List<HostLine> lines)
        {
            try
            {
                using (var sr = new StreamReader(hostsFilename, ENC))
                {
                    try
                    {
                        string line;
                        // ReadLine strips line endings and WriteLines adds its own, so a rewrite
                        // normalises the newlines.
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Lines are appended to the caller's list without clearing it, so an
                            // empty file returns HostOk with nothing added.
                            lines.Add(new HostLine(line));
                        }
                    }
                    catch (Exception)
                    {
                        // Returning inside the using still disposes the reader. A failure to open
                        // the file goes to the outer handler and gives HostErrReadOpen instead.
                        return HostToolResults.HostErrReadFile;
                    }
                }
            }
            catch (Exception)
            {
                return HostToolResults.HostErrReadOpen;
            }

            return HostToolResults.HostOk;
        }

        public static HostToolResults WriteLines(List<HostLine> lines)
        {
            try
            {
                // Passing false truncates the file, so the list must hold every line to keep, not
                // only the new ones.
                using (var sw = new StreamWriter(hostsFilename, false, ENC))
                {
                    try
                    {
                        foreach (var line in lines)
                        {
                            sw.WriteLine(line.orgLine);
                        }
                    }
                    catch (Exception)
                    {
                        // A failure while writing gives a write file error; an open failure is
                        // caught by the outer handler and reported as a write open error.
                        return HostToolResults.HostErrWriteFile;
                    }
                }
            }
            catch (Exception)
            {
                return HostToolResults.HostErrWriteOpen;
            }

            return HostToolResults.HostOk;
        }
    }

    class HostLine
    {
        const string COMMENT_REMOVE = @"^([^#]*)";
        private static readonly System.Text.RegularExpressions.Regex CommentRemoveReg = new System.Text.RegularExpressions.Regex(COMMENT_REMOVE);
        public string orgLine = "";
        public string commentRemoved = "";

        public HostLine()
        {
            orgLine = commentRemoved = "";
        }

        public HostLine(string line)
        {
            orgLine = line;
            commentRemoved = RemoveComment(line);
        }

        public bool Contains(string str)
        {
            // An empty search string gives false, not the match at position 0 that IndexOf would
            // report.
            return (0 < str.Length && (-1 != commentRemoved.IndexOf(str)));
        }

        public string RemoveComment(string str)
        {
            System.Text.RegularExpressions.Match m = CommentRemoveReg.Match(str);
            if (m.Success)
            {
                return m.Groups[1].Value;
            }
            else
            {
                return str;
            }
        }
    }
}
