/*
 * Shows a dialog that fetches the server's tag list on a background worker, builds one check box
 * per tag in a scrolling panel, and pre-checks the boxes whose names match a tag list supplied by
 * the caller. The caller passes the current tags through setSelectTagList before the form loads.
 * Load then starts the worker, DoWork fills the unmanaged list m_p_cTagList, and
 * RunWorkerCompleted either calls dispTagList or turns a failure into an error code. A failure
 * crosses from the worker to the UI thread as an exception whose message is the numeric code.
 * After closing, isAdded reports which button ended the dialog, getSelectedTags returns the
 * checked names, and disposal destructs and deletes both unmanaged lists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace VELRINIX
{
    /// <summary>
    /// タグ選択用のフォームです。
    /// </summary>
    public unsafe partial class VELRINIXTagSelectForm : VELRINIXExForm
    {
        /// <summary>タグ一覧表示用のバックグラウンド処理</summary>
        private BackgroundWorker bwTag;
        /// <summary>タグ一覧格納用ポインタ</summary>
        private TagList* m_p_cTagList;
        /// <summary>現在選択されているタグのポインタ</summary>
        private TagList* selectedTagList;
        /// <summary>タグ選択チェックボックス</summary>
        private CheckBox[] a_chkSelectList;
        private Panel pnlTagList;
        private VELRINIXImageButton btnCancel;
        /// <summary>タグ追加の選択結果</summary>
        private bool m_bAdded;
        private VELRINIXImageButton btnAddTag;
        private Container components;
        private PictureBox pictureBox1;
        private Label label1;

        /// <summary>
        /// フォームを生成します
        /// </summary>
        public VELRINIXTagSelectForm()
        {
            // success becomes true only after every step below finishes; if any step throws, the
            // finally block disposes the base form so the half-built window is released before the
            // exception propagates.
            Boolean success = false;
            try
            {
                InitializeComponent();

                // free_resources tests these pointers for null, so a form that never receives or
                // loads a list is disposed without touching unmanaged memory.
                m_p_cTagList=null;
                selectedTagList=null;
                m_bAdded=false;
        
                // ボタン背景画像設定
                btnCancel.ImageNormal  = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancel.png") );
                btnCancel.ImageHover   = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancelOver.png") );
                btnCancel.ImageInvalid = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancelInvalid.png") );

                btnAddTag.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonAddTag.png") );
                btnAddTag.ImageHover  = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonAddTagOver.png") );

                success = true;
            } finally {
                if( false == success ) {
                    // 早期リターン用のクリーンコード
                    base.Dispose( true );
                }
            }
        }
        
        /// <summary>
        /// 現在選択されているタグを設定します
        /// </summary>
        /// <param name="tagList">タグのリストのポインタ</param>
        public void setSelectTagList(TagList* tagList)
        {
            // The form takes ownership of this pointer: free_resources destructs and deletes it on
            // dispose, so it must stay valid until then and the caller must not free it again.
            selectedTagList=tagList;
        }
    
        /// <summary>
        /// タグの追加が行われているかを返します
        /// </summary>
        /// <returns>true = 追加された、false = 追加されていない</returns>
        public Boolean isAdded()
        {
            // True only when the add button closed the form; the cancel button and every error
            // path leave it false.
            return m_bAdded;
        }
    
        /// <summary>
        /// 使用されているリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( Boolean disposing )
        {
            // Unmanaged lists and check boxes are released only on an explicit Dispose, not from a
            // finalizer pass.
            if( disposing )
            {
                free_resources();
            }
            base.Dispose( disposing);
        }
    
        /// <summary>
        /// リソースを解放します。
        /// </summary>
        private void free_resources( )
        {
            Int32 nCount;
            CheckBox Tmp;
        
            // Each list is destructed before its memory is deleted, and the pointer is then nulled
            // so a second dispose does nothing.
            if ( null != m_p_cTagList )
            {
                Module1.destructTagList( m_p_cTagList );
                Module1.delete( m_p_cTagList );
                m_p_cTagList=null;
            }
            if ( null != selectedTagList )
            {
                Module1.destructTagList( selectedTagList );
                Module1.delete( selectedTagList );
                selectedTagList=null;
            }
            // After this block the array is null, so getSelectedTags must be called before the
            // form is disposed or it returns an empty string.
            if ( null != a_chkSelectList )
            {
                for (nCount = 0; nCount < a_chkSelectList.Length; nCount++)
                {
                    if ( null != (Tmp=a_chkSelectList[nCount]) )
                    {
                        Tmp.Dispose();
                    }
                }
                if ( null != a_chkSelectList )
                {
                    a_chkSelectList=null;
                }
            }
            if ( null != components )
            {
                components.Dispose();
            }
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容は
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VELRINIXTagSelectForm));
            this.bwTag = new BackgroundWorker();
            this.pnlTagList = new Panel();
            this.btnCancel = new VELRINIXImageButton();
            this.btnAddTag = new VELRINIXImageButton();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // bwTag
            //
            this.bwTag.WorkerReportsProgress = true;
            this.bwTag.WorkerSupportsCancellation = true;
            this.bwTag.DoWork += new DoWorkEventHandler(this.bwTag_DoWork);
            this.bwTag.ProgressChanged += new ProgressChangedEventHandler(this.bwTag_ProgressChanged);
            this.bwTag.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwTag_RunWorkerCompleted);
            //
            // pnlTagList
            //
            this.pnlTagList.AutoScroll=true;
            this.pnlTagList.BorderStyle=BorderStyle.FixedSingle;
            this.pnlTagList.Location=new Point(139, 75);
            this.pnlTagList.Name="pnlTagList";
            this.pnlTagList.Size=new Size(400, 240);
            this.pnlTagList.TabIndex=21;
            //
            // btnCancel
            //
            this.btnCancel.AutoSize=true;
            this.btnCancel.AutoSizeMode=AutoSizeMode.GrowAndShrink;
            this.btnCancel.BackColor=Color.Transparent;
            this.btnCancel.Cursor=Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize=0;
            this.btnCancel.FlatAppearance.MouseDownBackColor=Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor=Color.Transparent;
            this.btnCancel.FlatStyle=FlatStyle.Flat;
            this.btnCancel.Image=((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageHover=null;
            this.btnCancel.ImageInvalid=null;
            this.btnCancel.ImageNormal=null;
            this.btnCancel.Location=new Point(128, 341);
            this.btnCancel.Margin=new Padding(0);
            this.btnCancel.Name="btnCancel";
            this.btnCancel.Size=new Size(208, 43);
            this.btnCancel.TabIndex=57;
            this.btnCancel.UseVisualStyleBackColor=false;
            this.btnCancel.Click+=new EventHandler(this.btnCancel_Click);
            //
            // btnAddTag
            //
            this.btnAddTag.AutoSize=true;
            this.btnAddTag.AutoSizeMode=AutoSizeMode.GrowAndShrink;
            this.btnAddTag.BackColor=Color.Transparent;
            this.btnAddTag.Cursor=Cursors.Hand;
            this.btnAddTag.FlatAppearance.BorderSize=0;
            this.btnAddTag.FlatAppearance.MouseDownBackColor=Color.Transparent;
            this.btnAddTag.FlatAppearance.MouseOverBackColor=Color.Transparent;
            this.btnAddTag.FlatStyle=FlatStyle.Flat;
            this.btnAddTag.Image=((Image)(resources.GetObject("btnAddTag.Image")));
            this.btnAddTag.ImageHover=null;
            this.btnAddTag.ImageInvalid=null;
            this.btnAddTag.ImageNormal=null;
            this.btnAddTag.Location=new Point(342, 341);
            this.btnAddTag.Margin=new Padding(0);
            this.btnAddTag.Name="btnAddTag";
            this.btnAddTag.Size=new Size(208, 43);
            this.btnAddTag.TabIndex=56;
            this.btnAddTag.UseVisualStyleBackColor=false;
            this.btnAddTag.Click+=new EventHandler(this.btnAddTag_Click);
            //
            // pictureBox1
            //
            this.pictureBox1.Image=((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location=new Point(0, 0);
            this.pictureBox1.Name="pictureBox1";
            this.pictureBox1.Size=new Size(680, 39);
            this.pictureBox1.SizeMode=PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex=58;
            this.pictureBox1.TabStop=false;
            //
            // label1
            //
            this.label1.AutoSize=true;
            this.label1.BackColor=Color.FromArgb(((Int32)(((Byte)(99)))), ((Int32)(((Byte)(164)))), ((Int32)(((Byte)(209)))));
            this.label1.Font=new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((Byte)(128)));
            this.label1.ForeColor=Color.White;
            this.label1.Location=new Point(20, 12);
            this.label1.Name="label1";
            this.label1.Size=new Size(60, 14);
            this.label1.TabIndex=60;
            this.label1.Text="タグ選択";
            //
            // VELRINIXTagSelectForm
            //
            this.ClientSize=new Size(678, 420);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlTagList);
            this.Controls.Add(this.btnAddTag);
            this.Icon=((Icon)(resources.GetObject("$this.Icon")));
            this.Name="VELRINIXTagSelectForm";
            this.ShowIcon=true;
            this.Text="自動バックアップ　専用ツール";
            this.FormClosed+=new FormClosedEventHandler(this.VELRINIXTagSelectForm_FormClosed);
            this.Load+=new EventHandler(this.VELRINIXTagSelectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// ロードイベントを処理します。
        /// </summary>
        private void VELRINIXTagSelectForm_Load(Object sender, EventArgs e )
        {
            // The array starts with 20 slots, and dispTagList indexes it by tag position, growing
            // it first when the list holds more than that.
            a_chkSelectList= new CheckBox[20];

            // タグ一覧取得
            asyncLoadTagList();
        }
    
    
        /// <summary>
        /// VELRINIXTagSelectForm FormClosed イベントを処理します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VELRINIXTagSelectForm_FormClosed(Object sender, FormClosedEventArgs e )
        {
            // Copies the field into a local so the null test and the IsBusy test look at the same
            // worker.
            BackgroundWorker bwAct = bwTag;
            if ( null != bwAct )
            {
                if ( bwAct.IsBusy )
                {
                    // DoWork checks CancellationPending only after the synchronous request
                    // returns, so a close during the request takes effect once the request
                    // finishes.
                    bwTag.CancelAsync();
                }
            }
        }
    
        /// <summary>
        /// タグ追加ボタンイベントを処理します
        /// </summary>
        private void btnAddTag_Click( Object sender, EventArgs e )
        {
            m_bAdded=true;
            closeSelf(false);
        }
    
        /// <summary>
        /// キャンセルボタンイベントを処理します
        /// </summary>
        private void btnCancel_Click( Object sender, EventArgs e )
        {
            m_bAdded=false;
            closeSelf(false);
        }
    
        #region バックグラウンド処理
    
        /// <summary>
        /// タグ一覧をサーバーから取得します (エラー時はエラーコードを例外のメッセージにします)
        /// </summary>
        private void bwTag_DoWork( Object sender, DoWorkEventArgs e )
        {
            // Runs on the worker thread; it must not touch controls, and it reports failure only
            // by throwing.
            Bratadex.Http.VELRINIX.CInterfaceGetTag cGetTag = new Bratadex.Http.VELRINIX.CInterfaceGetTag();
            cGetTag.SessionId = new String( Module1.getjsessionid( m_p_cConnectSettings ) );
            Bratadex.Http.CRequestResult rr = cGetTag.SyncRequest();
            if ( bwTag.CancellationPending )
            {
                e.Cancel = true;
                return;
            }
            // Example: a 500 response for which getErrorCode returns 0 throws "500", while a
            // nonzero server code such as 1132 is thrown in its place.
            if ( Bratadex.Http.RequestStatus.Success != rr.RequestStatus || 200 != rr.ResponseStatusCode )
            {
                Int32 error = Module1.getErrorCode( rr.ResponseHeader );
                throw new Exception( Convert.ToString( 0 != error ? error : rr.ResponseStatusCode ) );
            }
            // The list is allocated only after a successful response; if the XML holds no tags it
            // stays empty, and dispTagList then adds no boxes.
            m_p_cTagList = (TagList*)Module1.@new( (UInt32)sizeof( TagList ) );
            Bratadex.Http.ResponseData.CTagRoot xmlData = rr.XmlData as Bratadex.Http.ResponseData.CTagRoot;
            if ( null != xmlData && null != xmlData.Tags && null != xmlData.Tags.Tag )
            {
                foreach ( Bratadex.Http.ResponseData.CTag xmlTag in xmlData.Tags.Tag )
                {
                    TagList.add( m_p_cTagList, xmlTag.TagId );
                }
            }
        }

        /// <summary>
        /// チェックされているタグを「,」区切りで返します
        /// </summary>
        public String getSelectedTags()
        {
            // Boxes are read in array order and null slots are skipped. Example: with "a", "b" and
            // "c" where "a" and "c" are checked, the result is "a,c"; with none checked it is "".
            System.Collections.Generic.List<String> lstTags = new System.Collections.Generic.List<String>();
            if ( null != a_chkSelectList )
            {
                foreach ( CheckBox chk in a_chkSelectList )
                {
                    if ( null != chk && chk.Checked )
                    {
                        lstTags.Add( chk.Text );
                    }
                }
            }
            return String.Join( ",", lstTags.ToArray() );
        }

        /// <summary>
        /// 処理状況が変更されたとき発生するイベントを処理します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwTag_ProgressChanged( Object sender, ProgressChangedEventArgs e )
        {
        }
    
        /// <summary>
        /// 処理が終了した際に発生するイベントを処理します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwTag_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            Int32 error;
            
            // The worker can finish after the form has been disposed, so nothing runs in that
            // case.
            if ( !this.IsDisposed )
            {
                // 処理結果のチェック
                if ( null != e.Error )
                {
                    // The message always holds a number thrown by DoWork; the conversion turns it
                    // back into the code.
                    error = Convert.ToInt32( e.Error.Message );
                }
                else if ( e.Cancelled )
                {   // 中止
                    closeSelf(false);
                    return;
                }
                else
                {
                    // dispTagList returns 0 on success, so the form stays open showing the check
                    // boxes.
                    if ( 0 == ( error = dispTagList() ) )
                    {
                        return;
                    }
                }
    
                // エラーがある場合
                if ( 9006 != error || 1 != *(Byte*)m_p_bForceLogout )
                {   // 強制ログアウトの場合は、エラーを出さずに閉じる

                    // Error 9006 is shown unless the force-logout byte is 1. Either way, 9006 then
                    // falls through to closeSelf(true, 5); for example, with the flag at 1 the
                    // dialog closes silently.
                    VELRINIXCommon.displayError(error);
                    if ( 9006 != error )
                    {
                        // 共通エラー
                        switch ( error )
                        {
                            // Only these two codes close the form after the message; any other
                            // non-9006 code leaves it open after the error is shown.
                            case 1132:
                            case 1133:
                                closeSelf(true, 5);
                                break;
                            default:
                                break;
                        }
                        return;
                    }
                }
                closeSelf(true, 5);
            }
        }
    
        /// <summary>
        /// タグ一覧を取得を行います
        /// </summary>
        private void asyncLoadTagList()
        {
            // RunWorkerAsync throws if the worker is already running, so a second call while busy
            // is ignored.
            if ( !bwTag.IsBusy )
            {
                // バックグラウンド処理スレッドでの通信開始
                bwTag.RunWorkerAsync();
            }
        }
    
        #endregion


        /// <summary>
        /// タグ一覧を表示します
        /// </summary>
        /// <returns>
        /// 0 = エラー無し
        /// </returns>
        private Int32 dispTagList()
        {
            Int32 count;
            Char* pStr;
            Char* pTargetStr;
            Int32 i;
            Boolean found;
    
            count = 0;
            // Boxes are stacked from y = 8, each placed 8 pixels below the previous one. Example:
            // with a box height of 18, they sit at 8, 34, 60.
            Int32 nPosY = 8;
            // Grows the array to exactly the tag count when there are more than its current slots;
            // with fewer tags, the remaining slots stay null.
            if ( Module1.getTagCount(m_p_cTagList) > a_chkSelectList.Length )
            {
                Array.Resize( ref a_chkSelectList, Module1.getTagCount(m_p_cTagList) );
            }
            for ( ;count<Module1.getTagCount(m_p_cTagList);count++) {
                a_chkSelectList[count]=new CheckBox();
                a_chkSelectList[count].AutoSize=true;
                a_chkSelectList[count].Font=new Font("MS UI Gothic", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((Byte)(128)));
                a_chkSelectList[count].Location=new Point(8, nPosY);
                a_chkSelectList[count].Name="chkSelect"+count;
                a_chkSelectList[count].TabIndex=0;
                a_chkSelectList[count].UseMnemonic=false;
                // Copies the unmanaged tag name into a managed string; getSelectedTags returns
                // this text.
                a_chkSelectList[count].Text=new String(Module1.getTagName(Module1.getTag(m_p_cTagList,count)));
                a_chkSelectList[count].UseVisualStyleBackColor = true;
                this.pnlTagList.Controls.Add(a_chkSelectList[count]);

                // 選択中のタグ一覧に含まれているかを確認
                found = false;
                // The outer loop stops at the first match, so duplicate names in the selected list
                // have no further effect.
                for ( i=0; !found && i<Module1.getTagCount(selectedTagList); i++ )
                {
                    pTargetStr = Module1.getTagName(Module1.getTag(selectedTagList,i));
                    pStr = Module1.getTagName(Module1.getTag(m_p_cTagList,count));
                    // 文字列が一致するかを比較
                    while ( *pStr == *pTargetStr ) {
                        if ( 0 == *pStr ) {
                            found = true;
                            break;
                        }
                        pStr++;
                        pTargetStr++;
                    }
                }
                if ( found ) {
                    a_chkSelectList[count].Checked=true;
                }
    
                nPosY += a_chkSelectList[count].Height+8;
            }

            // The completion handler treats 0 as success.
            return 0;
        }
    }
}
