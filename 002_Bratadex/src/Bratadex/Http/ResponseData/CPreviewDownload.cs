/*
 * Maps an XML response carrying page previews onto objects for XmlSerializer. A response root
 * holds a next_page number and a pages element. The pages element carries a count attribute and
 * repeated page elements, each with a page number and a preview whose text content is the data and
 * whose base64 attribute is a flag. Each ToString walks down the same tree, from root to pages to
 * each page to its preview, and joins labeled lines, so every object below the root must be set
 * before the root's ToString is called.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// response
    /// </summary>
    [XmlRoot("response")]
    public class CPreviewDownloadRoot
    {
        private CPreviewDownloadPages m_Pages;
        /// <summary>
        /// pages
        /// </summary>
        [XmlElement("pages")]
        public CPreviewDownloadPages Pages
        {
            get
            {
                return m_Pages;
            }
            set
            {
                m_Pages = value;
            }
        }

        /// <summary>
        /// A missing next_page element leaves 0, while non-integer text makes XmlSerializer throw
        /// during deserialization.
        /// </summary>
        private int m_nNextPage;
        [XmlElement("next_page")]
        public int NextPage
        {
            get { return m_nNextPage; }
            set { m_nNextPage = value; }
        }

        public override string ToString()
        {
            // Starts as null, which string concatenation treats as empty, so the first += yields
            // just "response:\n". The next line relies on m_Pages being non-null.
            string strHoge = null;
            strHoge += "response:\n";
            strHoge += string.Format("pages:\n{0}", this.m_Pages.ToString());
            strHoge += string.Format("next_page: {0}\n", this.m_nNextPage);
            return strHoge;
        }
    }

    /// <summary>
    /// pages
    /// </summary>
    public class CPreviewDownloadPages
    {
        /// <summary>
        /// Kept as decimal, so the count attribute text is parsed as a number; it is only printed
        /// and never compared with the number of page elements.
        /// </summary>
        private decimal m_nCount;
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return this.m_nCount;
            }
            set
            {
                this.m_nCount = value;
            }
        }

        /// <summary>
        /// Because XmlElement is on a list, the page elements sit directly inside pages with no
        /// wrapper element of their own.
        /// </summary>
        private List<CPreviewDownloadPage> m_lstPage;
        /// <summary>
        /// page
        /// </summary>
        [XmlElement("page")]
        public List<CPreviewDownloadPage> Page
        {
            get
            {
                return this.m_lstPage;
            }
            set
            {
                this.m_lstPage = value;
            }
        }

        public override string ToString()
        {
            string strHoge = null;
            strHoge += string.Format("count: {0}\n", m_nCount);
            // Each page's text follows the count line in list order, and the list must be non-null
            // when this runs.
            for (int i = 0; i < m_lstPage.Count; i++)
            {
                CPreviewDownloadPage thePage = m_lstPage[i];
                strHoge += thePage.ToString();
            }
            return strHoge;
        }
    }

    /// <summary>
    /// page
    /// </summary>
    public class CPreviewDownloadPage
    {
        private int m_nPageNo;
        [XmlElement("page_no")]
        public int PageNo
        {
            get
            {
                return this.m_nPageNo;
            }
            set
            {
                this.m_nPageNo = value;
            }
        }

        private CPreviewDownloadPagePreview m_Preview;
        /// <summary>
        /// preview
        /// </summary>
        [XmlElement("preview")]
        public CPreviewDownloadPagePreview Preview
        {
            get
            {
                return this.m_Preview;
            }
            set
            {
                this.m_Preview = value;
            }
        }

        public override string ToString()
        {
            string strHoge = null;
            strHoge += "page:\n";
            strHoge += string.Format("page_no: {0}\n", m_nPageNo);
            // Requires a preview element. For example, page_no 3 with base64="true" prints
            // "page:\npage_no: 3\npreview:\nbase64: True\ndata: ..." with the data text after the
            // colon.
            strHoge += m_Preview.ToString();
            return strHoge;
        }

    }

    /// <summary>
    /// preview
    /// </summary>
    public class CPreviewDownloadPagePreview
    {
        /// <summary>
        /// XmlSerializer reads the attribute as xs:boolean, accepting true, false, 1 or 0; when the
        /// attribute is absent the flag stays false.
        /// </summary>
        private bool m_bBase64;
        [XmlAttribute("base64")]
        public bool Base64
        {
            get
            {
                return this.m_bBase64;
            }
            set
            {
                this.m_bBase64 = value;
            }
        }

        /// <summary>
        /// XmlText binds the preview element's text content, which is stored exactly as received;
        /// no base64 decoding happens in this class.
        /// </summary>
        private string m_strData;
        [XmlText()]
        public string Data
        {
            get
            {
                return this.m_strData;
            }
            set
            {
                this.m_strData = value;
            }
        }

        public override string ToString()
        {
            string strHoge = null;
            strHoge += "preview:\n";
            strHoge += string.Format("base64: {0}\n", m_bBase64);
            strHoge += string.Format("data: {0}\n", m_strData);
            return strHoge;
        }
    }

}
