/*
 * Wraps a folders element from a listing response: a decimal count attribute plus the folder
 * children, which sit directly inside folders because XmlElement is on the list. ToString prints
 * the header and count, then every folder's labeled lines in list order. The list must be non-null
 * when it runs, and the count is only printed, never compared with the list length.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    public class CSecurityFileFolderListFolders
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

        private List<CSecurityFileFolderListFolder> m_lstFolder;
        [XmlElement("folder")]
        public List<CSecurityFileFolderListFolder> Folder
        {
            get
            {
                return m_lstFolder;
            }
            set
            {
                m_lstFolder = value;
            }
        }

        public override string ToString()
        {
            string strHoge = null;
            strHoge += "folders:\n";
            strHoge += string.Format("count: {0}\n", m_nCount);
            for (int i = 0; i < m_lstFolder.Count; i++)
            {
                CSecurityFileFolderListFolder theFolder = m_lstFolder[i];
                strHoge += theFolder.ToString();
            }
            return strHoge;
        }
    }
}
