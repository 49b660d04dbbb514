/*
 * Holds the group_id value that XmlSerializer reads from a response root and formats it as two
 * text lines. A missing element leaves GroupId null, which prints as an empty value after
 * "group_id: ".
 */
using System;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	//受け取ったXMLを格納するクラスです。
	[XmlRoot("response")]
    public class CAddressBookGroupRoot
    {
        #region メンバ変数
        private String m_strGroupId;		//子要素のグループIdタグを格納する変数
	    #endregion

	    #region プロパティ
	    //子要素のグループIdタグにアクセスするためのプロパティ
	    [XmlElement("group_id")]
	    public String GroupId
	    {
		    get { return this.m_strGroupId; }
		    set { this.m_strGroupId = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		    strResult += "response:\n";
		    strResult += String.Format("group_id: {0}\n", m_strGroupId);

		    return strResult;
	    }
	    #endregion
    }
}
