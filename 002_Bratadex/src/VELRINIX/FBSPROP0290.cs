/*
 * Previews the pages of a file as a large image with a thumbnail strip underneath, fetching page
 * images from a server ten at a time. Show1 stores the session, terminal and file identifiers and
 * opens the form as a modal dialog. OnLoad then starts the first asynchronous request at offset 0,
 * using the online or the MyNumber interface according to the source location. The LoadFilePreview
 * overloads take a response, decode its Base64 page images into the strip and, for the batch at
 * offset 0, show the preview and enable navigation. Back, forward, thumbnail clicks and typed page
 * numbers all update the shared one-based m_nCurrPage, select the zero-based thumbnail m_nCurrPage
 * - 1 and then redraw through DisplayPreviewImage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bratadex;


namespace VELRINIX
{
    /// <summary>
    ///ファイルプレビュー画面
    ///</summary>
    public partial class FBSPROP0290 : VELRINIXExForm
    {
        PictureBox picPreview;

        global::Bratadex.Ctrl.CLabelImageButton btnPreviewBack;

        global::Bratadex.Ctrl.CLabelImageButton btnPreviewForward;

        Label lblLastPage;

        Label lblPageSeparator;

        TextBox txtCurrentPage;

        PictureBox picCalculating;

        Label lblCalculating;

        FBSPROP0290_ThumbnailView ThumbnailView;

        /// <summary>
        /// Chooses which download interface OnLoad uses. The constructor sets Default, for which
        /// OnLoad requests nothing.
        /// </summary>
        SourceLocation m_enumSourceLocation;

        /// <summary>
        /// One-based page number shared by every navigation handler; the matching thumbnail index
        /// is this value minus one.
        /// </summary>
        int m_nCurrPage;

        /// <summary>
        /// Form whose screen location this form takes over on load, provided it still exists and is
        /// not disposed.
        /// </summary>
        Form m_frmBackTo;

        string m_strSessionId;

        string m_strTerminalAuthId;

        string m_strFileId;

        string m_strFilePath;

        global::Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployee m_MyNumberGetEmployee;

        global::Bratadex.Http.VELRINIX.CInterfacePreviewDownload m_PreviewDownload;

        global::Bratadex.Http.VELRINIX.CInterfaceMyNumberGetPreviewImage m_MyNumberGetPreviewImage;

        global::System.ComponentModel.Container components;

        // this.Close() でクローズしたタイミングでのみ発火。
        // OK ボタン、キャンセルボタンなどのクリックで非表示にしている場合は発火しない。
        public void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // Both interfaces are checked independently, because a request may be in flight on
            // either one depending on the source location.
            if (m_PreviewDownload.IsAsyncBusy()) {
                // スレッドが動いている時は，いったん，スレッド終了を待合せてからクローズする
                m_PreviewDownload.AsyncCancel();
            }
            if (m_MyNumberGetPreviewImage.IsAsyncBusy()) {
                // スレッドが動いている時は，いったん，スレッド終了を待合せてからクローズする
                m_MyNumberGetPreviewImage.AsyncCancel();
            }
        }

        public void OnLoad(object sender, EventArgs e)
        {
            // Navigation stays disabled until the first batch arrives, when LoadFilePreview
            // enables both buttons.
            this.btnPreviewBack.Enabled = false;
            this.btnPreviewForward.Enabled = false;
            this.m_nCurrPage = 1;
            this.txtCurrentPage.Enabled = false;
            // A last page of 0 shows the calculating indicator and leaves the page box disabled.
            this.DisplayPageCount(0);

            if ( m_strFilePath != null && m_strFilePath != "" ) {
                // Only the part after the last '/' is appended to the title, so "docs/a.pdf" adds
                // "a.pdf". With no '/', LastIndexOf gives -1 and the whole path is appended.
                int start_pos = m_strFilePath.LastIndexOf("/");
                this.Text = this.Text + m_strFilePath.Substring(start_pos + 1);
            }

            // The image list is initialised before any request, so each downloaded batch is
            // appended to a fresh list.
            this.ThumbnailView.InitImageList();
            // A Default location starts no download, so the strip stays empty and the page count
            // stays 0.
            switch (this.m_enumSourceLocation){
              case SourceLocation.Online:
                // プレビュー
                if ( ! PreviewDownload(0) ) {
                    // 表示に失敗した場合はエラーを通知して終了
                    global::Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
                    // Returning here also skips Activate and the relocation to the caller's
                    // position.
                    return;
                }
                break;
              case SourceLocation.MyNumber:
                // プレビュー
                if ( ! MyNumberPreviewDownload(0) ) {
                    // 表示に失敗した場合はエラーを通知して終了
                    global::Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
                    return;
                }
                break;
              default:
                break;
            }
            this.Activate();
            Form frmBackTo = this.m_frmBackTo;
            if ( frmBackTo != null && ! frmBackTo.IsDisposed ) {
                Point formLocation = this.m_frmBackTo.Location;
                this.Location = formLocation;
            }
        }

        public void OnResize(object sender, EventArgs e)
        {
            // The strip is kept 12 pixels narrower than the client area and pinned to its bottom
            // edge.
            this.ThumbnailView.Width = base.ClientSize.Width - 12;
            this.ThumbnailView.Top = base.ClientSize.Height - this.ThumbnailView.Height;
        }

        /// <summary>
        ///戻るボタン押下時
        ///</summary>
        public void btnPreviewBack_Click(object sender, EventArgs e)
        {
            int nAllPage = CountPage();

            // Going back from page 1 wraps to the last loaded page; with 5 pages, page 1 becomes
            // 5. With no pages loaded, the page stays 1.
            if ( 1 >= m_nCurrPage ) {
                // 先頭ページの場合はページ終端に移る
                m_nCurrPage = nAllPage;

                // ページが無い場合は、1ページ目と見なして処理。
                if ( 1 > nAllPage ) {
                    m_nCurrPage = 1;
                }
            }
            else {
                // 前ページを表示
                m_nCurrPage--;
            }
            // While a download is busy the loaded count is still partial, so the calculating
            // indicator is shown instead of a last page.
            if (this.m_PreviewDownload.IsAsyncBusy()) {
                this.DisplayPageCount(0);
            } else {
                this.DisplayPageCount(nAllPage);
            }

            // プレビューの表示
            int SelectedIndex = m_nCurrPage - 1;
            // A nonzero result from SelectImage means the selection succeeded. The strip then
            // scrolls so the selected thumbnail comes first, and is repainted only if its memory
            // image was rebuilt.
            if ( this.ThumbnailView.SelectImage( SelectedIndex ) != 0 ) {
                ThumbnailView.SlideImageToFirst(SelectedIndex);
                if ( ThumbnailView.RebuildMemImage() != 0 ) {
                    ThumbnailView.GetCanvas().Refresh();
                }
            }

            // ページ入力フィールドの文字列を選択状態にする
            this.txtCurrentPage.SelectAll();

            // Must run after SelectImage, because DisplayPreviewImage shows the image manager's
            // selected image, not m_nCurrPage directly.
            DisplayPreviewImage();
        }

        /// <summary>
        ///進むボタン押下時
        ///</summary>
        public void btnPreviewForward_Click(object sender, EventArgs e)
        {
            int nAllPage = CountPage();
            int SelectedIndex = 0;

            // Going forward from the last loaded page wraps to 1; with 5 pages, page 5 becomes 1.
            // With 0 pages the condition holds too, so the page stays 1.
            if ( nAllPage <= m_nCurrPage ) {
                // ページ終端の場合は、最初のページに戻る
                m_nCurrPage = 1;
            }
            else {
                // 次ページを表示
                m_nCurrPage++;
            }
            if (this.m_PreviewDownload.IsAsyncBusy()) {
                this.DisplayPageCount(0);
            } else {
                this.DisplayPageCount(nAllPage);
            }

            // プレビューの表示
            SelectedIndex = m_nCurrPage - 1;
            if ( this.ThumbnailView.SelectImage( SelectedIndex ) != 0 ) {
                // Going forward scrolls the selected thumbnail to the end of the visible strip,
                // where going back scrolls it to the start.
                ThumbnailView.SlideImageToLast(SelectedIndex);
                if ( ThumbnailView.RebuildMemImage() != 0 ) {
                    ThumbnailView.GetCanvas().Refresh();
                }
            }

            // ページ入力フィールドの文字列を選択状態にする
            this.txtCurrentPage.SelectAll();

            DisplayPreviewImage();
        }

        /// <summary>
        ///表示したいページ番号の文字列入力時
        ///</summary>
        public void txtCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Return or Tab triggers validation. On valid input CheckCurrPageInput itself moves to
            // the typed page; errors are shown and focus returns to the box.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
                //入力チェック
                int iRet = CheckCurrPageInput();
                if (0 != iRet) {
                    //既存処理に合わせ入力チェックエラーを通知
                    VELRINIXCommon.displayError(iRet);
                    global::Module1.writeErrorLog("FBSPROP0290.cpp", "VELRINIX::FBSPROP0290::txtCurrentPage_KeyDown", 645, iRet);
                    this.txtCurrentPage.Focus();
                }
            }
        }

        /// <summary>
        ///文字列入力欄にフォーカスが移った時
        ///</summary>
        public void txtCurrentPage_GotFocus(object sender, System.EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Selecting all on a click means a newly typed number replaces the old one instead of
        /// being inserted into it.
        /// </summary>
        public void txtCurrentPage_MouseDown(object sender, MouseEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            txtBox.SelectAll();
        }

        /// <summary>
        ///ページ選択イベントが発行された時
        ///</summary>
        public void ThumbnailView_OnThumbnailSelected(object sender, global::Bratadex.EventArgs.CThumbnailSelectedEventArgs e)
        {
            int nAllPage = CountPage();
            // The event gives a zero-based index, converted here to a page number, so index 2
            // becomes page 3. Any value outside 1 to the loaded count is reset to 1.
            int SelectedImage = e.GetSelectedImage() + 1;

            // あり得ないページ番号の場合は、校正
            if ( 1 > SelectedImage || SelectedImage > nAllPage ) {
                SelectedImage = 1;
            }
            m_nCurrPage = SelectedImage;

            // プレビューの表示
            DisplayPreviewImage();

            if (this.m_PreviewDownload.IsAsyncBusy()) {
                this.DisplayPageCount(0);
            } else {
                this.DisplayPageCount(nAllPage);
            }
        }

        /// <summary>
        ///文字列入力欄からフォーカスが抜け落ちた時
        ///</summary>
        public void txtCurrentPage_LostFocus(object sender, System.EventArgs e)
        {
            //入力チェック
            TextBox txtBox = (TextBox)sender;

            // Because && binds tighter than ||, validation runs when the box has lost focus and
            // the strip's right button has focus, or whenever the left button has focus.
            bool bLinkAction = true;
            // サムネイルのリンクアクションが発生する際にも、残り項目数が消えないように考慮
            if ( (!txtCurrentPage.Focused && ThumbnailView.btnR.Focused == bLinkAction) ||  ThumbnailView.btnL.Focused == bLinkAction ) {
                int iRet = CheckCurrPageInput();
                if (0 != iRet) {
                    //既存処理に合わせ入力チェックエラーを通知
                    VELRINIXCommon.displayError(iRet);
                    global::Module1.writeErrorLog("FBSPROP0290.cpp", "VELRINIX::FBSPROP0290::txtCurrentPage_LostFocus", 679, iRet);
                    this.txtCurrentPage.Focus();
                }
            }
        }

        /// <summary>
        ///初期値設定
        ///</summary>
        public bool Show1(string strSessionId, string strTerminalAuthId, string strFileId, string strFilePath, SourceLocation enumSourceLocation, Form frmBackTo)
        {
            // Only the session ID and file ID are required; the form is not shown and false is
            // returned when either is null or empty.
            if (strSessionId == null || strSessionId == "") {
                return false;
            }
            if ( strFileId == null || strFileId == "") {
                return false;
            }
            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;
            this.m_strFileId = strFileId;
            this.m_strFilePath = strFilePath;
            this.m_enumSourceLocation = enumSourceLocation;
            this.m_frmBackTo = frmBackTo;
            // This 0 does not last, since OnLoad resets the page to 1 before anything is
            // displayed.
            this.m_nCurrPage = 0;
            // ShowDialog blocks until the form closes, so true is returned only after the preview
            // has been dismissed.
            base.ShowDialog();
            return true;
        }

        /// <summary>
        ///印刷プレビュー画像の読み込み。(処理パターン３－３)
        ///</summary>
        public bool PreviewDownload(int nOffset)
        {
            //セッションIDが無い時は表示しない
            if (this.m_strSessionId == null || this.m_strSessionId == "") {
                return false;
            }
            //ファイルIDが無い時は表示しない
            if (this.m_strFileId == null || this.m_strFileId == "") {
                return false;
            }

            //１０枚単位で通信で画像を読み込む
            this.m_PreviewDownload.FileId = this.m_strFileId;
            // A Limit of 10 with Offset nOffset asks for at most ten pages starting at that
            // zero-based page, so offset 0 covers pages 1 to 10.
            this.m_PreviewDownload.Limit = 10;
            this.m_PreviewDownload.Offset = nOffset;
            this.m_PreviewDownload.SessionId = this.m_strSessionId;
            this.m_PreviewDownload.TerminalAuthId = this.m_strTerminalAuthId;
            // The request is asynchronous, so a true result only means the request was started,
            // not that any images arrived.
            this.m_PreviewDownload.AsyncRequest();

            return true;
        }

        /// <summary>
        ///印刷プレビュー画像の読み込み。(処理パターン３－３)
        ///</summary>
        public bool MyNumberPreviewDownload(int nOffset)
        {
            //セッションIDが無い時は表示しない
            if (this.m_strSessionId == null || this.m_strSessionId == "")
            {
                return false;
            }
            //ファイルIDが無い時は表示しない
            if (this.m_strFileId == null || this.m_strFileId == "")
            {
                return false;
            }

            //１０枚単位で通信で画像を読み込む
            this.m_MyNumberGetPreviewImage.FileId = this.m_strFileId;
            // Same batching as PreviewDownload, but it goes through the MyNumber preview
            // interface.
            this.m_MyNumberGetPreviewImage.Limit = 10;
            this.m_MyNumberGetPreviewImage.Offset = nOffset;
            this.m_MyNumberGetPreviewImage.SessionId = this.m_strSessionId;
            this.m_MyNumberGetPreviewImage.TerminalAuthId = this.m_strTerminalAuthId;
            this.m_MyNumberGetPreviewImage.AsyncRequest();

            return true;
        }

        /// <summary>
        ///印刷プレビュー画像の読み込み
        ///</summary>
        public bool LoadFilePreview(global::Bratadex.Http.ResponseData.CMyNumberPreviewImageRoot xmlResponse)
        {
            // A null response returns false without changing the strip.
            if (xmlResponse == null) {
                return false;
            }

            //各ドキュメントプレビュー画像出力
            int j;
            var previewPageArray = xmlResponse.Pages.Page;
            int num_of_page = previewPageArray.Count;
            // ページ数分繰り返す
            for ( j=0; j < num_of_page; j++ ) {
                //プレビュー画像
                Image previewImage;
                Byte[] convertBmpImage;
                TypeConverter typeConverter;
                // Each page's Base64 text is decoded to bytes, and ImageConverter builds an Image
                // from them.
                convertBmpImage = System.Convert.FromBase64String(previewPageArray[j].Preview.Data);
                typeConverter = new System.Drawing.ImageConverter();
                previewImage = (Image)typeConverter.ConvertFrom(convertBmpImage);
                // A nonzero return from AddImageListItem means the image was appended to the
                // strip's list.
                if ( 0 != ThumbnailView.AddImageListItem(previewImage) ) {
                    // プレビュー画像が画像一覧に追加できた場合

                    // 現在プレビュー対象と同じものの場合は，特別に処理
                    if ( m_PreviewDownload.Offset + j == (m_nCurrPage - 1) ) {
                        ThumbnailView.SelectImage(j);
                    }
                }
                else {
                    // 画像一覧に追加できない場合はエラー
                    global::Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
                    // Processing stops at the first failure; images already appended from this
                    // batch stay in the list.
                    return false;
                }
            }

            // 最初のページの場合のみプレビュー表示
            if ( 0 == m_PreviewDownload.Offset ) {
                //プレビュー表示
                DisplayPreviewImage();

                //戻る、進むボタンを押せるように
                btnPreviewBack.Enabled = true;
                btnPreviewForward.Enabled = true;
            }

            // 画像ラベル初期化＆取得データの画像イメージ描画
            if ( ThumbnailView.RebuildMemImage() != 0 ) {
                ThumbnailView.GetCanvas().Refresh();
            }

            return true;
        }

        /// <summary>
        ///印刷プレビュー画像の読み込み
        ///</summary>
        public bool LoadFilePreview(global::Bratadex.Http.ResponseData.CPreviewDownloadRoot xmlResponse)
        {
            // A null response returns false without changing the strip.
            if (xmlResponse == null) {
                return false;
            }

            //各ドキュメントプレビュー画像出力
            int j;
            var previewPageArray = xmlResponse.Pages.Page;
            int num_of_page = previewPageArray.Count;
            // ページ数分繰り返す
            for ( j=0; j < num_of_page; j++ ) {
                //プレビュー画像
                Image previewImage;
                Byte[] convertBmpImage;
                TypeConverter typeConverter;
                // Each page's Base64 data becomes bytes, and ImageConverter turns the bytes into
                // an Image.
                convertBmpImage = System.Convert.FromBase64String(previewPageArray[j].Preview.Data);
                typeConverter = new System.Drawing.ImageConverter();
                previewImage = (Image)typeConverter.ConvertFrom(convertBmpImage);
                if ( 0 != ThumbnailView.AddImageListItem(previewImage) ) {
                    // プレビュー画像が画像一覧に追加できた場合

                    // 現在プレビュー対象と同じものの場合は，特別に処理
                    if ( m_PreviewDownload.Offset + j == (m_nCurrPage - 1) ) {
                        // Offset plus j is the page's absolute zero-based index. With offset 10
                        // and current page 12, j = 1 matches and that thumbnail is selected.
                        ThumbnailView.SelectImage(j);
                    }
                }
                else {
                    // 画像一覧に追加できない場合はエラー
                    global::Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
                    // Stops at the first image that cannot be added; earlier images from the batch
                    // remain.
                    return false;
                }
            }

            // 最初のページの場合のみプレビュー表示
            if ( 0 == m_PreviewDownload.Offset ) {
                //プレビュー表示
                DisplayPreviewImage();

                //戻る、進むボタンを押せるように
                btnPreviewBack.Enabled = true;
                btnPreviewForward.Enabled = true;
            }

            // 画像ラベル初期化＆取得データの画像イメージ描画
            if ( ThumbnailView.RebuildMemImage() != 0 ) {
                // The strip is rebuilt once after the whole batch and repainted only when the
                // rebuild returns nonzero.
                ThumbnailView.GetCanvas().Refresh();
            }

            return true;
        }

        /// <summary>
        /// 総ページ数を取得
        /// </summary>
        /// <returns></returns>
        public int CountPage()
        {
            //thunbnailviewから取ってくる
            if (ThumbnailView == null)
                return 0;

            // Any missing link in the chain counts as zero pages, so callers treat the form as
            // empty instead of failing.
            if (ThumbnailView.GetImageManager() == null)
                return 0;

            if (ThumbnailView.GetImageManager().GetImageList() == null)
                return 0;

            // This is the number of pages loaded so far, which can be lower than the file's total
            // while batches are still downloading.
            return ThumbnailView.GetImageManager().GetImageList().Count;
        }

        /// <summary>
        ///ページコントロールの表示を行います
        ///</summary>
        public void DisplayPageCount(int iLastPage)
        {
            //トグルコントロール更新
            this.txtCurrentPage.Text = System.Convert.ToString(this.m_nCurrPage);
            // The separator is moved to sit right after the page box, so the later positions
            // follow from it.
            lblPageSeparator.Left = txtCurrentPage.Left + txtCurrentPage.Width;

            if (iLastPage < 1) {
                //通信中なら計算中を表示
                int lblCalculatingInterval = lblCalculating.Left - picCalculating.Left - picCalculating.Width;
                picCalculating.Left = lblPageSeparator.Left + lblPageSeparator.Width;
                lblCalculating.Left = picCalculating.Width + lblCalculatingInterval + picCalculating.Left;

                // Only one of last page and calculating indicator is visible at a time.
                lblLastPage.Visible = false;
                picCalculating.Visible = true;
                lblCalculating.Visible = true;
            } else {
                //最終ページを表示
                lblLastPage.Left = lblPageSeparator.Left + lblPageSeparator.Width;
                //最終ページを表示
                this.lblLastPage.Text = Convert.ToString(iLastPage);
                picCalculating.Visible = false;
                lblCalculating.Visible = false;
                this.lblLastPage.Visible = true;
                // The page box is enabled only once a positive count is shown, and nothing here
                // disables it again.
                this.txtCurrentPage.Enabled = true;
            }
        }

        /// <summary>
        /// プレビュー表示
        /// </summary>
        public void DisplayPreviewImage()
        {
            int nAllPage = CountPage();
            int SelectedImage;

            // Nothing is drawn when the page is outside 1 to the loaded count, for example page 1
            // while no images are loaded yet.
            if ( 1 > m_nCurrPage || nAllPage < m_nCurrPage ) {
                // ファイル数より多い場合は表示不可
                return;
            }
            // The image is taken from the manager's selection, so callers must select the
            // thumbnail before calling this method.
            SelectedImage = this.ThumbnailView.GetImageManager().GetSelectedImage();
            // -1 means no thumbnail is selected, so the current preview image is left as it is.
            if ( -1 == SelectedImage ) {
                return;
            }
            CBratadexImage previewImage = ThumbnailView.GetImageManager().GetImage(SelectedImage);
            picPreview.Image = previewImage.GetImage();
        }

        /// <summary>
        /// ページ数入力桁のフォーマットチェック。戻り値：0:成功、他：失敗
        /// </summary>
        public int CheckCurrPageInput()
        {
            int nRetVal = 0;

            //入力チェック
            int nAllPage = CountPage();

            nRetVal = 0;
            // The pattern also matches an empty string. Empty text therefore falls to the next
            // branch, which returns 0 and changes nothing.
            if (Regex.IsMatch(this.txtCurrentPage.Text, "^[0-9]*$") == false) {
                //ルール外の文字が入力された場合はエラーとなる

                nRetVal = 1142;
            }
            else if (this.txtCurrentPage.Text.Length == 0) {
                //なにもしない
            }
            else if (((Convert.ToInt32(this.txtCurrentPage.Text) >= 1) && (nAllPage >= Convert.ToInt32(this.txtCurrentPage.Text)))) {
                //範囲内であれば問題なし

                //現在のページ更新
                m_nCurrPage = Convert.ToInt32(this.txtCurrentPage.Text);
                // Below this point the input is valid. With 5 pages loaded, "3" moves to page 3,
                // while "0" or "7" reaches the final branch and returns 1142.
                if (this.m_PreviewDownload.IsAsyncBusy()) {
                    this.DisplayPageCount(0);
                } else {
                    this.DisplayPageCount(nAllPage);
                }

                // プレビューの表示
                int SelectedIndex = m_nCurrPage - 1;
                if ( this.ThumbnailView.SelectImage( SelectedIndex ) != 0 ) {
                    // The strip scrolls the selected thumbnail toward its end, just as the forward
                    // button does.
                    ThumbnailView.SlideImageToLast(SelectedIndex);
                    if ( ThumbnailView.RebuildMemImage() != 0 ) {
                        ThumbnailView.GetCanvas().Refresh();
                    }
                }

                DisplayPreviewImage();

                // ページ入力フィールドの文字列を選択状態にする
                this.txtCurrentPage.SelectAll();
            }
            else {
                //下回る、あるいは上回るような指定であればエラーとなる

                nRetVal = 1142;
            }

            // 0 means success or empty input; 1142 is returned both for non-digit text and for an
            // out-of-range page number.
            return nRetVal;
        }

        /// <summary>
        ///ファイルプレビュー参照時のセッションID
        ///</summary>
        public String SessionId {
            get { return this.m_strSessionId; }
            set { this.m_strSessionId = value; }
        }

        /// <summary>
        ///ターミナル認証ID
        ///</summary>
        public String TerminalAuthId {
            get { return this.m_strTerminalAuthId; }
            set { this.m_strTerminalAuthId = value; }
        }

        /// <summary>
        ///ファイルプレビュー参照時のファイルID
        ///</summary>
        public String FileId {
            get { return this.m_strFileId; }
            set { this.m_strFileId = value; }
        }

        /// <summary>
        ///ファイルパス
        ///</summary>
        public string FilePath {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }

        /// <summary>
        ///FBSPROP0290 のインスタンスを初期化します
        ///</summary>
        public FBSPROP0290()
        {
            // The flag stays false if any step throws, and the finally block then disposes the
            // half-built form before the exception propagates.
            bool succeeded = false;
            try {
                this.m_enumSourceLocation = SourceLocation.Default;
                // Both download interfaces are created first, because the handler subscriptions
                // below need them.
                this.m_PreviewDownload = new global::Bratadex.Http.VELRINIX.CInterfacePreviewDownload();
                this.m_MyNumberGetPreviewImage = new global::Bratadex.Http.VELRINIX.CInterfaceMyNumberGetPreviewImage();
                this.InitializeComponent();

                // イベントハンドラの挿入
                btnPreviewBack.Click += this.btnPreviewBack_Click;
                btnPreviewForward.Click += this.btnPreviewForward_Click;
                m_PreviewDownload.OnAsyncRequestResultRetrieved += this.PreviewDownload_OnAsyncRequestResultRetrieved;
                m_MyNumberGetPreviewImage.OnAsyncRequestResultRetrieved += this.MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved;
                Load += this.OnLoad;
                FormClosed += this.OnFormClosed;
                base.Resize += this.OnResize;
                // The control subscriptions must follow InitializeComponent, which creates these
                // controls.
                ThumbnailView.ThumbnailSelected += this.ThumbnailView_OnThumbnailSelected;
                txtCurrentPage.KeyDown += this.txtCurrentPage_KeyDown;
                txtCurrentPage.GotFocus += this.txtCurrentPage_GotFocus;
                txtCurrentPage.MouseDown += this.txtCurrentPage_MouseDown;
                txtCurrentPage.LostFocus += this.txtCurrentPage_LostFocus;

                succeeded = true;
            }
            finally {
                // Guard against crashes in the ctor
                if (!succeeded) {
                    base.Dispose( true );
                }
            }
        }

        /// <summary>
        /// リソースが使用されているかどうかを確認してから、マネージ リソースとアンマネージ リソースを解放します。
        /// </summary>
        /// <param name="disposing">アンマネージ リソースが解放される場合は true。それ以外の場合は false。</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(	[MarshalAs(UnmanagedType.U1)] bool disposing	)
        {
            // Components are disposed first, and base disposal runs in finally, so it still
            // happens if component disposal throws.
            if (disposing) {
                try {
                    if (this.components != null) {
                        this.components.Dispose();

                    }
                }
                finally {
                    base.Dispose(true);

                }
            }
            else {
                base.Dispose(false);

            }

        }

        /// <summary>
        /// Builds the controls and layout. The page box's MaxLength of 4 limits input to four
        /// digits, which keeps the Convert.ToInt32 calls in CheckCurrPageInput within range. The
        /// initial texts of the page labels are overwritten by DisplayPageCount in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0290));
            picPreview = new System.Windows.Forms.PictureBox();
            lblLastPage = new System.Windows.Forms.Label();
            lblPageSeparator = new System.Windows.Forms.Label();
            txtCurrentPage = new System.Windows.Forms.TextBox();
            picCalculating = new System.Windows.Forms.PictureBox();
            lblCalculating = new System.Windows.Forms.Label();
            ThumbnailView = new FBSPROP0290_ThumbnailView();
            btnPreviewForward = new Bratadex.Ctrl.CLabelImageButton();
            btnPreviewBack = new Bratadex.Ctrl.CLabelImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCalculating)).BeginInit();
            this.SuspendLayout();

            //
            // プレビュー
            //
            picPreview.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            picPreview.Location = new System.Drawing.Point(125, 8);
            picPreview.Name = "picPreview";
            picPreview.Size = new System.Drawing.Size(584, 342);
            picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picPreview.TabIndex = 0;
            picPreview.TabStop = false;

            // 最終ページ番号ラベル
            lblLastPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblLastPage.AutoSize = true;
            lblLastPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblLastPage.ForeColor = System.Drawing.Color.White;
            lblLastPage.Location = new System.Drawing.Point(761, 334);
            lblLastPage.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            lblLastPage.Name = "lblLastPage";
            lblLastPage.Size = new System.Drawing.Size(29, 12);
            lblLastPage.TabIndex = 5;
            lblLastPage.Text = "9999";

            // ページ区切りラベル
            lblPageSeparator.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblPageSeparator.AutoSize = true;
            lblPageSeparator.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblPageSeparator.ForeColor = System.Drawing.Color.White;
            lblPageSeparator.Location = new System.Drawing.Point(744, 334);
            lblPageSeparator.Margin = new System.Windows.Forms.Padding(0);
            lblPageSeparator.Name = "lblPageSeparator";
            lblPageSeparator.Size = new System.Drawing.Size(17, 12);
            lblPageSeparator.TabIndex = 4;
            lblPageSeparator.Text = "／";

            // 現在ページ番号
            txtCurrentPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtCurrentPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtCurrentPage.ForeColor = System.Drawing.Color.Black;
            txtCurrentPage.Location = new System.Drawing.Point(715, 331);
            txtCurrentPage.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            txtCurrentPage.MaxLength = 4;
            txtCurrentPage.Name = "txtCurrentPage";
            txtCurrentPage.Size = new System.Drawing.Size(29, 19);
            txtCurrentPage.TabIndex = 3;
            txtCurrentPage.TabStop = false;
            txtCurrentPage.Text = "9999";
            txtCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 計算中
            picCalculating.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            picCalculating.BackColor = System.Drawing.Color.Transparent;
            picCalculating.Image = ((System.Drawing.Image)(resources.GetObject("picCalculating.Image")));
            picCalculating.Location = new System.Drawing.Point(761, 330);
            picCalculating.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            picCalculating.Name = "picCalculating";
            picCalculating.Size = new System.Drawing.Size(18, 18);
            picCalculating.TabIndex = 69;
            picCalculating.TabStop = false;
            lblCalculating.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblCalculating.AutoSize = true;
            lblCalculating.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            lblCalculating.ForeColor = System.Drawing.Color.White;
            lblCalculating.Location = new System.Drawing.Point(785, 333);
            lblCalculating.Name = "lblCalculating";
            lblCalculating.Size = new System.Drawing.Size(41, 12);
            lblCalculating.TabIndex = 6;
            lblCalculating.Text = "計算中";

            // プレビュー用のコントローラ
            ThumbnailView.BackColor = System.Drawing.Color.Black;
            ThumbnailView.Location = new System.Drawing.Point(12, 366);
            ThumbnailView.Name = "ThumbnailView";
            ThumbnailView.Size = new System.Drawing.Size(810, 95);
            ThumbnailView.TabIndex = 2;


            // 次のページボタン
            btnPreviewForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            btnPreviewForward.BackColor = System.Drawing.Color.Transparent;
            btnPreviewForward.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPreviewForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPreviewForward.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviewForward.Image")));
            btnPreviewForward.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnPreviewForward.ImageHover")));
            btnPreviewForward.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnPreviewForward.ImageNormal")));
            btnPreviewForward.Location = new System.Drawing.Point(744, 151);
            btnPreviewForward.Margin = new System.Windows.Forms.Padding(0);
            btnPreviewForward.Name = "btnPreviewForward";
            btnPreviewForward.Size = new System.Drawing.Size(60, 60);
            btnPreviewForward.TabIndex = 1;

            // 前のページボタン
            btnPreviewBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            btnPreviewBack.BackColor = System.Drawing.Color.Transparent;
            btnPreviewBack.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPreviewBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPreviewBack.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviewBack.Image")));
            btnPreviewBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnPreviewBack.ImageHover")));
            btnPreviewBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnPreviewBack.ImageNormal")));
            btnPreviewBack.Location = new System.Drawing.Point(33, 151);
            btnPreviewBack.Margin = new System.Windows.Forms.Padding(0);
            btnPreviewBack.Name = "btnPreviewBack";
            btnPreviewBack.Size = new System.Drawing.Size(60, 60);
            btnPreviewBack.TabIndex = 0;

            //
            // ファイル プレビュー
            //
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(834, 463);
            this.Controls.Add(this.ThumbnailView);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.btnPreviewForward);
            this.Controls.Add(this.btnPreviewBack);
            this.Controls.Add(this.picCalculating);
            this.Controls.Add(this.lblCalculating);
            this.Controls.Add(this.txtCurrentPage);
            this.Controls.Add(this.lblPageSeparator);
            this.Controls.Add(this.lblLastPage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(850, 490);
            this.Name = "FBSPROP0290";
            this.Text = "自動バックアップ　専用ツール";

            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCalculating)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
