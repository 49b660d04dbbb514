/*
 * Receives the data_id child of a response root through XmlSerializer and renders it as
 * "response:" followed by a data_id line. Starting the text from null works because C# string
 * concatenation treats null as empty.
 */
using System;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	//受け取ったXMLを格納するクラスです。
	[XmlRoot("response")]
    public class CMyNumberEmployeeCsvListRoot
    {
        #region メンバ変数
        private String m_strDataId;			//子要素のデータIdの格納用の変数
	    #endregion

	    #region プロパティ
	    //子要素のデータIdタグにアクセスするためのプロパティ
	    [XmlElement("data_id")]
	    public String DataId
	    {
		    get { return this.m_strDataId; }
		    set { this.m_strDataId = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		    strResult += "response:\n";
		    strResult += String.Format("data_id: {0}\n", m_strDataId);

		    return strResult;
	    }
	    #endregion
    }
}
