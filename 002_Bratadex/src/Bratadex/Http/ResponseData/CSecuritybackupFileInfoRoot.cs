/*
 * Maps a response root whose single file child XmlSerializer deserializes into
 * CSecuritybackupFileInfoFile. It wraps that object's own text between a <response> line and a
 * </response> line.
 */
using System;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	//受け取ったXMLを格納するクラスです。
	[XmlRoot("response")]
    public class CSecuritybackupFileInfoRoot
    {
        #region メンバ変数
        private CSecuritybackupFileInfoFile m_File;		//子要素のファイルタグを格納する変数
	    #endregion

	    #region プロパティ
	    //子要素のファイルタグにアクセスするためのプロパティ
	    [XmlElement("file")]
	    public CSecuritybackupFileInfoFile File
	    {
		    get { return this.m_File; }
		    set { this.m_File = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		    strResult += "<response>\n";
		    // File must be set, because a response with no file element leaves m_File null and
		    // this call throws NullReferenceException.
		    strResult += m_File.ToString();
		    strResult += "</response>\n";
		
		    return strResult;
	    }
	    #endregion
    }
}
