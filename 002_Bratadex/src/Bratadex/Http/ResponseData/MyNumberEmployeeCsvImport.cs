/*
 * Describes the response to an employee CSV import, in which the root holds an errors element with
 * a count attribute and a list of error entries. Each entry gives a line number, kinds and a
 * status. XmlSerializer fills the tree, converting count to decimal and the line, control kind and
 * status to int, so deserialization fails on text those types cannot parse. ToString walks the
 * root, then errors, then each error, and produces plain "key: value" lines rather than XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	//受け取ったXMLを格納するクラスです。
	[XmlRoot("response")]
    public class CMyNumberEmployeeCsvImportRoot
    {
    	#region メンバ変数
        /// <summary>
        /// Null when the response has no errors element, and the root's ToString dereferences it
        /// without a check.
        /// </summary>
        private CMyNumberEmployeeCsvImportErrors m_Errors;	//子要素のエラータグを格納する変数
	    #endregion

	    #region プロパティ
	    //子要素のエラータグにアクセスするためのプロパティ
	    [XmlElement("errors")]
	    public CMyNumberEmployeeCsvImportErrors Errors
	    {
		    get { return this.m_Errors; }
		    set { this.m_Errors = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		    strResult += "response:\n";
		    strResult += m_Errors.ToString();
		
		    return strResult;
	    }
	    #endregion
    }

    //受け取ったXMLを格納するクラスです。
	public class CMyNumberEmployeeCsvImportErrors
    {
        #region メンバ変数
        /// <summary>
        /// Parsed as decimal from the count attribute. A missing attribute leaves 0, and the value
        /// is not checked against the list length.
        /// </summary>
        private decimal m_nCount;					                //属性の格納用の変数
        /// <summary>
        /// Holds one entry per error element directly under errors, in document order.
        /// </summary>
        private List<CMyNumberEmployeeCsvImportError> m_lstError;	//子要素のエラータグを格納する変数
	    #endregion

	    #region プロパティ
	    //属性にアクセスするためのプロパティ
	    [XmlAttribute ("count")]
	    public decimal Count
	    {
		    get { return this.m_nCount; }
		    set { this.m_nCount = value; }
	    }

	    //子要素のエラータグにアクセスするためのプロパティ
	    [XmlElement("error")]
	    public List<CMyNumberEmployeeCsvImportError> Error
	    {
		    get { return this.m_lstError; }
		    set { this.m_lstError = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		
		    strResult += "errors:\n";
		    // String.Format formats the decimal using the current culture.
		    strResult += String.Format("count: {0}\n", m_nCount);

		    // Requires m_lstError to hold a list, because it is read without a null check.
		    for(int i = 0; i < m_lstError.Count; i++)
		    {
			    CMyNumberEmployeeCsvImportError tempError = this.m_lstError[i];
			    strResult += tempError.ToString();
		    }
		
		    return strResult;
	    }
	    #endregion
    }

    //受け取ったXMLを格納するクラスです。
	public class CMyNumberEmployeeCsvImportError
    {
        #region メンバ変数
        /// <summary>
        /// The int fields default to 0 when their element is absent, so a 0 cannot be told apart
        /// from a missing value.
        /// </summary>
        private int m_nErrorLine;						//error_lineの情報を格納する変数
        private int m_nControlKind;						//control_kindの情報を格納する変数
        private String m_strErrorKind;					//error_kindの情報を格納する変数
        private int m_nErrorStatus;						//error_statusの情報を格納する変数
        private String m_strFamilyNum;					//family_numの情報を格納する変数
	    #endregion

	    #region プロパティ
	    //「error_line」のデータにアクセスするためのプロパティ
	    [XmlElement("error_line")]
	    public int ErrorLine
	    {
		    get { return this.m_nErrorLine; }
		    set { this.m_nErrorLine = value; }
	    }

	    //「control_kind」のデータにアクセスするためのプロパティ
	    [XmlElement("control_kind")]
	    public int ControlKind
	    {
		    get { return this.m_nControlKind; }
		    set { this.m_nControlKind = value; }
	    }

	    //「error_kind」のデータにアクセスするためのプロパティ
	    [XmlElement("error_kind")]
	    public String ErrorKind
	    {
		    get { return this.m_strErrorKind; }
		    set { this.m_strErrorKind = value; }
	    }

	    //「error_status」のデータにアクセスするためのプロパティ
	    [XmlElement("error_status")]
	    public int ErrorStatus
	    {
		    get { return this.m_nErrorStatus; }
		    set { this.m_nErrorStatus = value; }
	    }

	    //「family_num」のデータにアクセスするためのプロパティ
	    [XmlElement("family_num")]
	    public String FamilyNum
	    {
		    get { return this.m_strFamilyNum; }
		    set { this.m_strFamilyNum = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		
		    strResult += "error:\n";
		    // For error_line 12, control_kind 1, error_kind "E" and error_status 2, the text is
		    // five lines: error:, error_line: 12, control_kind: 1, error_kind: E and error_status:
		    // 2. family_num is stored but is not written here.
		    strResult += String.Format("error_line: {0}\n", m_nErrorLine);
		    strResult += String.Format("control_kind: {0}\n", m_nControlKind);
		    strResult += String.Format("error_kind: {0}\n", m_strErrorKind);
		    strResult += String.Format("error_status: {0}\n", m_nErrorStatus);
		
		    return strResult;
	    }
	    #endregion
    }
}
