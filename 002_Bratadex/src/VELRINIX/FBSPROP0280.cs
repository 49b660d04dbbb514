/*
 * Shows one file in a modal window. A caller picks the source with a SetSource overload: an
 * in-memory image, a server file ID for the Online or MyNumber location, or a local path. The
 * caller then calls Show1 with the session and terminal IDs, which opens the dialog. On Load the
 * form shows a supplied image directly; otherwise it issues a request through the interface object
 * for the current location, or builds a local preview from the file's extension or bytes. Request
 * results go to the handlers subscribed in the constructor, and the LoadFilePreview overloads turn
 * first-page Base64 preview data or raw bytes into the picture box image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;

namespace VELRINIX
{
    public partial class FBSPROP0280 : VELRINIXExForm
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0280()
        {
            try
            {
                //初期化
                m_strFileId = null;
                m_strFilePath = null;
                m_imgFile = null;
                m_DownloadFile = new CInterfaceDownloadFile();
                m_PreviewDownload = new CInterfacePreviewDownload();
                m_MyNumberDownload = new CInterfaceMyNumberDownload();
                m_MyNumberGetPreviewImage = new CInterfaceMyNumberGetPreviewImage();

                //コンポーネントの初期化
                InitializeComponent();

                // These subscriptions come after InitializeComponent because btnClose is created
                // there; each interface object reports its asynchronous result to its own handler.
                Load += new EventHandler(Form_Load);
                m_DownloadFile.OnAsyncRequestResultRetrieved +=
                    new Bratadex.Http.Thread.RequestResultRetrievedHandler(DownloadFile_OnRequestResultRetrieved);
                m_PreviewDownload.OnAsyncRequestResultRetrieved +=
                    new Bratadex.Http.Thread.RequestResultRetrievedHandler(PreviewDownload_OnRequestResultRetrieved);
                m_MyNumberDownload.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberDownload_OnRequestResultRetrieved);
                m_MyNumberGetPreviewImage.OnAsyncRequestResultRetrieved +=
                    new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberGetPreviewImage_OnRequestResultRetrieved);
                //btnClose
                this.btnClose.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnClose_OnCommand);
                
            }
            catch
            {
                // A failure anywhere in setup disposes the form before rethrowing, so a partly
                // built dialog does not keep its components.
                Dispose(true);
                throw;
            }
            finally
            {
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// FileIdを設定する
        /// </summary>
        public string FileId
        {
            set
            {
                // FileId and the public m_strFileId field share storage. Setting this does not
                // change m_enumSourceLocation, so the location from the last SetSource call still
                // decides how the ID is fetched.
                m_strFileId = value;
            }
            get
            {
                return m_strFileId;
            }
        }

        /// <summary>
        /// FilePathを設定する
        /// </summary>
        public string FilePath
        {
            set
            {
                m_strFilePath = value;
            }
            get
            {
                return m_strFilePath;
            }
        }

        /// <summary>
        /// SessionIdを設定する
        /// </summary>
        /// <exception cref="System.Exception">
        /// 予期しない例外
        /// </exception>
        public string SessionId
        {
            // Show1 overwrites this with its own argument before opening the dialog, so a value
            // set here only matters for direct Download or GetPreviewImage calls.
            set
            {
                //プロパティ:SessionIdを設定
                m_strSessionId = value;
            }
            get
            {
                return m_strSessionId;
            }
        }

        /// <summary>
        /// TerminalAuthIdを設定する
        /// </summary>
        /// <exception cref="System.Exception">
        /// 予期しない例外
        /// </exception>
        public string TerminalAuthId
        {
            set
            {
                //プロパティ:TerminalAuthIdを設定
                m_strTerminalAuthId = value;
            }
            get
            {
                return m_strTerminalAuthId;
            }
        }
        #endregion パブリック メソッド
        /// <summary>
        /// 会員ファイルのイメージをCtrl＋左クリック場合の対応
        /// </summary>
        /// <param name="imgSource">
        /// イメージデータ
        /// </param>
        /// <param name="enumSourceLocation">
        /// ファイル場所
        /// </param>
        /// <returns>
        /// 設定成功か？
        /// </returns>
        /// <remarks>
        /// ・プロパティの設定
        /// </remarks>
        /// <exception cref="System.Exception">
        /// 予期しない例外
        /// </exception>
        public bool SetSource(Image imgSource, SourceLocation enumSourceLocation)
        {
            //画像ファイル設置
            m_imgFile = imgSource;
            // Clearing the ID and path makes the supplied image the only source; Form_Load then
            // shows it for any of the three locations without a request or file read.
            m_strFileId = null;
            m_strFilePath = null;
            m_enumSourceLocation = enumSourceLocation;
            return true;
        }

        /// <summary>
        /// SetSource
        /// </summary>
        /// <param name="strSource">
        /// ソース
        /// </param>
        /// <param name="enumSourceLocation">
        /// ソース場所
        /// </param>
        /// <returns>
        /// 設定成功か？
        /// </returns>
        /// <remarks>
        /// ・プロパティの設定
        /// </remarks>
        /// <exception cref="System.Exception">
        /// 予期しない例外
        /// </exception>
        public bool SetSource(string strSource, SourceLocation enumSourceLocation)
        {
            // Online and MyNumber both store the string as a file ID. The image set by the other
            // overload is not cleared, and Form_Load checks that image first, so it still takes
            // precedence.
            switch (enumSourceLocation)
            {
                case SourceLocation.Online:
                    m_strFileId = strSource;
                    m_strFilePath = null;
                    m_enumSourceLocation = enumSourceLocation;
                    break;
                case SourceLocation.MyNumber:
                    m_strFileId = strSource;
                    m_strFilePath = null;
                    m_enumSourceLocation = enumSourceLocation;
                    break;
            }
            // For Local, a missing file returns false before any field changes, so a nonexistent
            // path leaves the previous file ID and location as they were.
            if (enumSourceLocation == SourceLocation.Local)
            {
                //ローカルファイルが存在しない場合
                if (File.Exists(strSource) == false) return false;

                //プロパティの設定
                m_strFilePath = strSource;
                m_strFileId = null;
                m_enumSourceLocation = SourceLocation.Local;
                return true;
            }

            // Reached for Online, MyNumber and any location value not handled above, so true here
            // does not mean a file was found.
            return true;
        }
        
        /// <summary>
        /// Show1
        /// </summary>
        /// <param name="strSessionId">
        /// セッションID
        /// </param>
        /// <param name="strTerminalAuthId">
        /// 端末ID
        /// </param>
        /// <returns>
        /// 成功か？
        /// </returns>
        public bool Show1(string strSessionId, string strTerminalAuthId)
        {
            // An empty session ID returns false without opening the dialog; Download and
            // GetPreviewImage make the same check.
            if (String.IsNullOrEmpty(strSessionId)) return false;

            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            // ShowDialog runs the form modally, so Form_Load and any request it starts happen
            // inside this call; the true result ignores the dialog result.
            ShowDialog();
            return true;
        }

        /// <summary>
        /// ファイルダウンロード
        /// </summary>
        /// <returns>
        /// ファイルのダウンロードに成功したか？
        /// </returns>
        public bool Download()
        {
            //セッションIDが指定されていない場合
            if (String.IsNullOrEmpty(m_strSessionId)) return false;
            //ファイルIDが指定されていない場合
            if (String.IsNullOrEmpty(m_strFileId)) return false;

            //更新中画像の設定
            dispProcessingScreen("取得中", true);

            // dispProcessingScreen has already been called at this point, so a Local location
            // still reaches the default branch and returns false after it. Each branch copies the
            // session, terminal and file IDs into its interface, clears FilePath, starts the
            // request and calls WaitForAsyncCompleted before leaving.
            switch (m_enumSourceLocation)
            {
                case SourceLocation.Online:
                   
                    //インターフェースに入力値を設定
                    m_DownloadFile.SessionId = m_strSessionId;
                    m_DownloadFile.TerminalAuthId = m_strTerminalAuthId;
                    m_DownloadFile.FileId = m_strFileId;
                    m_DownloadFile.FilePath = null;

                    //ファイルダウンロード
                    m_DownloadFile.AsyncRequest();

                    //終了待ち
                    m_DownloadFile.WaitForAsyncCompleted();
                    break;
                case SourceLocation.MyNumber:
                    //インターフェースに入力値を設定
                    m_MyNumberDownload.SessionId = m_strSessionId;
                    m_MyNumberDownload.TerminalAuthId = m_strTerminalAuthId;
                    m_MyNumberDownload.FileId = m_strFileId;
                    m_MyNumberDownload.FilePath = null;

                    //ファイルダウンロード
                    m_MyNumberDownload.AsyncRequest();

                    //終了待ち
                    m_MyNumberDownload.WaitForAsyncCompleted();
                    break;
                default:
                    return false;
            }
            // True means the request was issued and the wait call returned; the outcome itself
            // goes to the handler subscribed in the constructor.
            return true;
        }

        /// <summary>
        /// ファイルプレビューを取得する
        /// </summary>
        /// <returns>
        /// 成功したかどうか
        /// </returns>
        public bool GetPreviewImage()
        {
            //セッションIDが指定されていない場合
            if (String.IsNullOrEmpty(m_strSessionId)) return false;
            //ファイルIDが指定されていない場合
            if (String.IsNullOrEmpty(m_strFileId)) return false;

            // Follows the same routing as Download but uses the preview interfaces, with no
            // FilePath to clear and no dispProcessingScreen call; Local returns false through the
            // default branch.
            switch (m_enumSourceLocation)
            {
                case SourceLocation.Online:
                    //インターフェースに入力値を設定
                    m_PreviewDownload.SessionId = m_strSessionId;
                    m_PreviewDownload.TerminalAuthId = m_strTerminalAuthId;
                    m_PreviewDownload.FileId = m_strFileId;

                    //プレビュー画像の取得
                    m_PreviewDownload.AsyncRequest();

                    //終了待ち
                    m_PreviewDownload.WaitForAsyncCompleted();
                    break;
                case SourceLocation.MyNumber:
                    //インターフェースに入力値を設定
                    m_MyNumberGetPreviewImage.SessionId = m_strSessionId;
                    m_MyNumberGetPreviewImage.TerminalAuthId = m_strTerminalAuthId;
                    m_MyNumberGetPreviewImage.FileId = m_strFileId;

                    //プレビュー画像の取得
                    m_MyNumberGetPreviewImage.AsyncRequest();

                    //終了待ち
                    m_MyNumberGetPreviewImage.WaitForAsyncCompleted();
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// ファイルプレビュー読み込み
        /// </summary>
        /// <param name="xmlResponse">
        /// xml応答
        /// </param>
        /// <returns>
        /// 読み込みできたか？
        /// </returns>
        public bool LoadFilePreview(CPreviewDownloadRoot xmlResponse)
        {
            if (xmlResponse == null) return false;

            //1ページ目の画像のみ表示
            List<CPreviewDownloadPage> lstPages = xmlResponse.Pages.Page;
            // Only the first page is decoded, so a three-page preview shows page one alone; an
            // empty page list returns false and leaves the current picture unchanged.
            if (lstPages.Count <= 0) return false;
            // The page data is Base64 text; malformed text makes Convert.FromBase64String throw,
            // and nothing here catches it.
            byte[] abImageDataBuf = System.Convert.FromBase64String(lstPages[0].Preview.Data);
            // ImageConverter turns the raw bytes into an Image of whatever format they encode, and
            // Zoom then scales it to fit the picture box keeping its proportions.
            Image imgDisp = (Image)new System.Drawing.ImageConverter().ConvertFrom(abImageDataBuf);
            picFile.Image = imgDisp;
            picFile.SizeMode = PictureBoxSizeMode.Zoom;
            return true;
        }

        /// <summary>
        /// LoadFilePreview
        /// </summary>
        /// <param name="xmlResponse">
        /// xml応答
        /// </param>
        /// <returns>
        /// 成功したか？
        /// </returns>
        public bool LoadFilePreview(CMyNumberPreviewImageRoot xmlResponse)
        {
            if (xmlResponse == null) return false;

            //1ページ目の画像のみ表示
            List<CMyNumberPreviewImagePage> lstPages = xmlResponse.Pages.Page;
            // Uses the same steps as the preview-root overload, applied to the MyNumber response
            // types.
            if (lstPages.Count <= 0) return false;
            byte[] abImageDataBuf = System.Convert.FromBase64String(lstPages[0].Preview.Data);
            Image imgDisp = (Image)new System.Drawing.ImageConverter().ConvertFrom(abImageDataBuf);
            picFile.Image = imgDisp;
            picFile.SizeMode = PictureBoxSizeMode.Zoom;
            return true;
        }
        /// <summary>
        /// LoadFilePreview
        /// </summary>
        /// <param name="lstByte">
        /// 画像データ
        /// </param>
        /// <returns>
        /// 成功したか？
        /// </returns>
        public bool LoadFilePreview(List<byte> lstByte)
        {
            // A null or empty byte list returns false before conversion, so the picture box keeps
            // its old image.
            if (lstByte == null) return false;
            if (lstByte.Count == 0) return false;

            Image imgDisp;
            byte[] abImageDataBuf = lstByte.ToArray();
            imgDisp = (Image)new System.Drawing.ImageConverter().ConvertFrom(abImageDataBuf);
            picFile.Image = imgDisp;
            picFile.SizeMode = PictureBoxSizeMode.Zoom;
            return true;
        }

        /// <summary>
        /// LoadLocalFilePreview
        /// </summary>
        /// <returns>
        /// 成功したか？
        /// </returns>
        public bool LoadLocalFilePreview()
        {
            if (String.IsNullOrEmpty(m_strFilePath)) return false;

            // Path.GetExtension keeps the leading dot and each comparison below ignores case, so
            // report.DOCX matches .docx; a path with no extension yields an empty string and skips
            // every icon branch.
            String strExt = Path.GetExtension(m_strFilePath);

            //拡張子が.docの場合
            if(String.Compare(strExt, ".doc", true) == 0)
            {
                // Office, PDF and text files get a fixed icon instead of their content: index 0 is
                // keyed icnWord.png, 1 icnExcel.png, 2 icnPowerpoint.png, 3 icnPdf.png and 4
                // icnFile.png. CenterImage shows the icon at its own size instead of zooming it.
                picFile.Image = ilFileIcon.Images[0];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
                return true;
            }

            //拡張子が.docxの場合
            if (String.Compare(strExt, ".docx", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[0];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
                return true;
            }

            //拡張子が.xlsの場合
            if (String.Compare(strExt, ".xls", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[1];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
                return true;
            }

            //拡張子が.xlsxの場合
            if (String.Compare(strExt, ".xlsx", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[1];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
                return true;
            }

            //拡張子が.pptの場合
            if (String.Compare(strExt, ".ppt", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[2];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
                return true;
            }

            //拡張子が.pptxの場合
            if (String.Compare(strExt, ".pptx", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[2];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
                return true;
            }

            //拡張子が.pdfの場合
            if (String.Compare(strExt, ".pdf", true) == 0)
            {
                //アイコンを表示して終了
                picFile.Image = ilFileIcon.Images[3];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
                return true;
            }

            //拡張子が.txtの場合
            if (String.Compare(strExt, ".txt", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[4];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
                return true;
            }

            //注.txt以外

            //ファイルが存在しない場合
            if(File.Exists(m_strFilePath) == false) return false;

            //ファイルストリームの作成
            var fileStream = new FileStream(m_strFilePath, FileMode.Open, FileAccess.Read);

            //ファイルストリーム位置を先頭に設定
            fileStream.Position = 0;

            //読み込みバッファを作成
            var astBuf = new byte[1024];

            //最終的なイメージデータを保持する
            var lstByte = new List<byte>();

            //データの読み込み、lstByte に追加
            int iReadBytes;
            // Only extensions without an icon reach the existence check above, so a .pdf path
            // still shows its icon when the file is gone, while a missing file of another type
            // returns false.
            byte[] abWork = null;

            do
            {
                // Reading stops at the first read shorter than the 1024-byte buffer. For a
                // 2500-byte file the reads return 1024, 1024 and 452, giving 2500 bytes; for
                // exactly 2048 bytes a third read returns 0 and adds an empty copy before the loop
                // ends.
                iReadBytes = fileStream.Read(astBuf, 0, astBuf.Length);
                // A fresh array sized to the read count keeps the stale tail of astBuf out of the
                // list on a short final read.
                abWork = new byte[iReadBytes];
                Array.Copy(astBuf, abWork, iReadBytes);
                lstByte.AddRange(abWork);
            } while (iReadBytes >= 1024);

            fileStream.Close();

            Image imgDisp;
            byte[] abImageDataBuf = lstByte.ToArray();

            // Any extension not matched above is treated as image data here; bytes that do not
            // form an image make the conversion throw.
            imgDisp = (Image)new System.Drawing.ImageConverter().ConvertFrom(abImageDataBuf);

            picFile.Image = imgDisp;
            picFile.SizeMode = PictureBoxSizeMode.Zoom;
            return true;
        }
        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">
        /// イベント発生オブジェクト
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        /// <exception cref="System.Exception">
        /// 予期しない例外
        /// </exception>
        private void Form_Load(Object sender, EventArgs e)
        {
            // Online and MyNumber share one branch. A supplied image is shown as is; otherwise a
            // file ID triggers Download, and with neither the form opens with an empty picture
            // box.
            switch (m_enumSourceLocation)
            {
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    //ファイルイメージが有った場合
                    if (m_imgFile != null)
                    {
                        //ファイル情報の表示
                        picFile.Image = m_imgFile;
                        picFile.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                        //ファイルイメージが無かった場合
                    else
                    {
                        //ファイルID未指定の場合
                        if (String.IsNullOrEmpty(m_strFileId)) break;

                        //ファイルダウンロード
                        if (!Download())
                        {
                            // Download returns false for a missing session or file ID; the user
                            // gets message MEPCZ903 and the form stays open.
                            Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                        }
                    }
                    break;
                // Local prefers a supplied image, then the stored path; the false result of
                // LoadLocalFilePreview is ignored, leaving the picture box as it was.
                case SourceLocation.Local:
                    if (m_imgFile != null)
                    {
                        picFile.Image = m_imgFile;
                        picFile.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    else if (!String.IsNullOrEmpty(m_strFilePath))
                        LoadLocalFilePreview();
                    break;
            }

        }
        /// <summary>
        /// 閉じるボタンを押下するとき
        /// </summary>
        /// <param name="sender">
        /// イベント発生オブジェクト
        /// </param>
        /// <param name="e">
        /// 閉じるボタン押下引数
        /// </param>
        private void btnClose_OnCommand(Object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            //フォームを閉じる
            this.Close();
            // Closing a modal form ends the ShowDialog call inside Show1.
            return;
        }
        #region フィールド

        /// <summary>
        /// ファイルID
        /// </summary>
        public string m_strFileId;

        /// <summary>
        /// ローカルファイルパス
        /// </summary>
        public string m_strFilePath;

        //セッションID
        public string m_strSessionId;

        //端末ID
        public string m_strTerminalAuthId;

        //ソースイメージ
        public Image m_imgFile;

        //ソースロケーション
        public SourceLocation m_enumSourceLocation;

        //ダウンロードインターフェース
        public Bratadex.Http.VELRINIX.CInterfaceDownloadFile m_DownloadFile;

        //プレビューダウンロードインターフェース
        public Bratadex.Http.VELRINIX.CInterfacePreviewDownload m_PreviewDownload;
        /// <summary>
        /// Each source location has its own download and preview interface; Download and
        /// GetPreviewImage pick one by m_enumSourceLocation.
        /// </summary>
        public Bratadex.Http.VELRINIX.CInterfaceMyNumberDownload m_MyNumberDownload;
        public Bratadex.Http.VELRINIX.CInterfaceMyNumberGetPreviewImage m_MyNumberGetPreviewImage;

        #endregion フィールド
    }
}
