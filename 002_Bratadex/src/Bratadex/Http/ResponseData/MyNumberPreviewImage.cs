/*
 * Describes the response for paged preview images: a pages element with a count attribute and
 * repeated page entries, plus a next_page number. Each page pairs an int page number with a
 * preview whose base64 attribute is read as bool and whose text body is kept as a string. ToString
 * runs through the root, the pages, each page and then its preview, producing "key: value" lines.
 * The page list sits between a "pages:" line and the next_page line.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	//受け取ったXMLを格納するクラスです。
	[XmlRoot("response")]
    public class CMyNumberPreviewImageRoot
    {
        #region メンバ変数
        private CMyNumberPreviewImagePages m_Pages;	//子要素のページタグを格納する変数
        /// <summary>
        /// Read from next_page as an int; an absent element leaves 0.
        /// </summary>
        private int m_nNextPage;					//子要素の次頁タグを格納する変数
	    #endregion

	    #region プロパティ
	    //子要素のページタグにアクセスするためのプロパティ
	    [XmlElement("pages")]
	    public CMyNumberPreviewImagePages Pages
	    {
		    get { return this.m_Pages; }
		    set { this.m_Pages = value; }
	    }

	    //子要素の次頁タグにアクセスするためのプロパティ
	    [XmlElement("next_page")]
	    public int NextPage
	    {
		    get { return this.m_nNextPage; }
		    set { this.m_nNextPage = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
        {
            String strResult = null;
            strResult += "response:\n";
            // Throws NullReferenceException when no pages element was received, because m_Pages is
            // dereferenced without a check.
            strResult += String.Format("pages:\n{0}", m_Pages.ToString());
            strResult += String.Format("next_page: {0}\n", m_nNextPage);

            return strResult;
        }
        #endregion
    }

    //受け取ったXMLを格納するクラスです。
	public class CMyNumberPreviewImagePages
    {
        #region メンバ変数
        /// <summary>
        /// Parsed as decimal from the count attribute; it is printed but not compared with the
        /// number of page entries.
        /// </summary>
        private decimal m_nCount;					            //属性の格納用の変数
        private List<CMyNumberPreviewImagePage> m_lstPage;	    //子要素のページタグを格納する変数
	    #endregion

	    #region プロパティ
	    //属性にアクセスするためのプロパティ
	    [XmlAttribute ("count")]
	    public decimal Count
	    {
		    get { return this.m_nCount; }
		    set { this.m_nCount = value; }
	    }

	    //子要素のページタグにアクセスするためのプロパティ
	    [XmlElement("page")]
	    public List<CMyNumberPreviewImagePage> Page
	    {
		    get { return this.m_lstPage; }
		    set { this.m_lstPage = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		
		    strResult += String.Format("count: {0}\n", m_nCount);

		    // Requires m_lstPage to hold a list; each page appends its own lines in document
		    // order.
		    for(int i = 0; i < m_lstPage.Count; i++)
		    {
			    CMyNumberPreviewImagePage tempPage = 
					    this.m_lstPage[i];
			    strResult += tempPage.ToString();
		    }
		
		    return strResult;
	    }
	    #endregion
    }

    //受け取ったXMLを格納するクラスです。
	public class CMyNumberPreviewImagePage
    {
        #region メンバ変数
        /// <summary>
        /// Stays 0 when page_no is absent.
        /// </summary>
        private int m_nPageNo;						//子要素のページNoタグを格納する変数
        private CMyNumberPreviewImagePagePreview m_Preview;    //子要素のプレビュータグを格納する変数
	    #endregion

	    #region プロパティ
	    //子要素のページNoタグにアクセスするためのプロパティ
	    [XmlElement("page_no")]
	    public int PageNo
	    {
		    get { return this.m_nPageNo; }
		    set { this.m_nPageNo = value; }
	    }

	    //子要素のプレビュータグにアクセスするためのプロパティ
	    [XmlElement("preview")]
	    public CMyNumberPreviewImagePagePreview Preview
	    {
		    get { return this.m_Preview; }
		    set { this.m_Preview = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		
		    strResult += String.Format("page:\n");
		    strResult += String.Format("page_no: {0}\n", m_nPageNo);
		    // m_Preview is dereferenced without a check, so every page needs a preview element.
		    strResult += m_Preview.ToString();
		
		    return strResult;
	    }
	    #endregion
    }

    //受け取ったXMLを格納するクラスです。
	public class CMyNumberPreviewImagePagePreview
    {
        #region メンバ変数
        /// <summary>
        /// XmlSerializer reads this attribute as xs:boolean, so "true" or "1" give true and "false"
        /// or "0" give false. Other text makes deserialization fail, and a missing attribute leaves
        /// false.
        /// </summary>
        private bool m_bBase64;			//属性の格納用の変数
        private String m_strData;		//Text形式の格納用の変数
	    #endregion

	    #region プロパティ
	    //属性にアクセスするためのプロパティ
	    [XmlAttribute ("base64")]
	    public bool Base64
	    {
		    get { return this.m_bBase64; }
		    set { this.m_bBase64 = value; }
	    }

	    //Text形式にアクセスするためのプロパティ
	    [XmlText]
	    public String Data
	    {
		    get { return this.m_strData; }
		    set { this.m_strData = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		    strResult += "preview:\n";
		    // A bool formats as True or False, so an attribute value of 1 prints "base64: True".
		    strResult += String.Format("base64: {0}\n", m_bBase64);
		    // The body is printed unchanged on the data line, without any decoding.
		    strResult += String.Format("data: {0}\n", m_strData);
		    return strResult;
	    }
    }
    #endregion
}
