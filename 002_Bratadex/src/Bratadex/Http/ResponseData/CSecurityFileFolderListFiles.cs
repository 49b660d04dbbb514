/*
 * Wraps a files element from a listing response: a count attribute parsed as decimal, and each
 * file child element collected into a list. Because XmlElement is on the list, the items sit
 * directly inside files with no wrapper. ToString prints a header and the count, then each file's
 * own text in list order, and it needs the list to be non-null.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    public class CSecurityFileFolderListFiles
    {
        private decimal m_nCount;
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return m_nCount;
            }
            set
            {
                m_nCount = value;
            }
        }

        private List<CSecurityFileFolderListFile> m_lstFile;
        [XmlElement("file")]
        public List<CSecurityFileFolderListFile> File
        {
            get
            {
                return m_lstFile;
            }
            set
            {
                m_lstFile = value;
            }
        }

        public override string ToString()
        {
            string strHoge = null;
            strHoge += "files:\n";
            strHoge += string.Format("count: {0}\n", m_nCount);
            for (int i = 0; i < m_lstFile.Count; i++)
            {
                CSecurityFileFolderListFile theFile = m_lstFile[i];
                strHoge += theFile.ToString();
            }
            return strHoge;
        }
    }
}
