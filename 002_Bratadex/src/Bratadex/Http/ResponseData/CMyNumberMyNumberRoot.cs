/*
 * Receives the mynumber child of a response root through XmlSerializer as an unparsed string. It
 * renders it as two lines, "response:" then "mynumber: value", and a missing element gives an
 * empty value after the colon.
 */
using System;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	//受け取ったXMLを格納するクラスです。
	[XmlRoot ("response")]
    public class CMyNumberMyNumberRoot
    {
        #region メンバ変数
        private String m_strMyNumber;   //子要素のマイナンバータグを格納する変数
	    #endregion

	    #region プロパティ
	    //子要素のマイナンバータグにアクセスするためのプロパティ
	    [XmlElement("mynumber")]
	    public String MyNumber
	    {
		    get { return this.m_strMyNumber; }
		    set { this.m_strMyNumber = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		    strResult += "response:\n";
		    strResult += String.Format("mynumber: {0}\n", m_strMyNumber);

		    return strResult;
	    }
	    #endregion
    }
}
