/*
 * A WinForms user control that shows a stored personal number masked, reveals it by fetching it
 * from the server, and offers a text box for entering a new one. Initialize picks a layout from
 * m_strMyNumber: an entry layout when it is null or empty, otherwise a masked display with
 * change/keep radio buttons. The MyNumber and NewMyNumber setters rerun Initialize. The reveal
 * button calls GetMyNumber, which copies SessionId, TerminalAuthId, Id and IdType into the request
 * object and starts an asynchronous request. MyNumberMyNumber_OnAsyncRequestResultRetrieved then
 * reports errors through VELRINIXMessage or shows the number, and every height change is announced
 * through the Layout event so the host can rearrange.
 */
using System;
using System.Diagnostics;																	// Debug.Write()とか
using System.Windows.Forms;
using Bratadex;
using Bratadex.EventArgs;																		// Eventクラスを使用するため
using Bratadex.Delegate;																			// デリゲートを使用するため
using Bratadex.Message;																			// メッセージを使用するため
using Bratadex.Http;                                                                             // Http関係を使用する為
using Bratadex.Http.VELRINIX;                                                                         // Http関係(個人番号参照)を使用する為
using Bratadex.Http.Thread;                                                                      // RequestResultRetrievedHandlerを使用する為
using Bratadex.Http.ResponseData;                                                                // 応答データを使用する為


namespace VELRINIX
{
	/// <summary>
	/// マイナンバー表示クラス
	/// </summary>
    public class FBSPROP0070_MyNumberBox : System.Windows.Forms.UserControl
	{
		#region 画面要素
		/// <summary>
		/// Toggles whether txtMyNumber's text is masked; its button images are taken from
		/// ilVisibleInput by btnVisibleInput_OnCommand.
		/// </summary>
		private FBSPROP0050_ImageButton						btnVisibleInput;
		private System.Windows.Forms.Label					lblMyNumberComment;
		private System.Windows.Forms.TextBox				txtMyNumber;
		private System.Windows.Forms.RadioButton			rdoChange2;
		private System.Windows.Forms.RadioButton			rdoChange1;
		private FBSPROP0050_ImageButton						btnShowMyNumber;
		private System.Windows.Forms.Label					lblMyNumberValue;
		private System.Windows.Forms.Label					lblMyNumber;
		private System.Windows.Forms.ImageList				ilVisibleInput;
		private System.Windows.Forms.ImageList				ilShowMyNumber;
		private System.ComponentModel.IContainer			components;
		#endregion
		#region クラス変数
		/// <summary>
		/// Number given through MyNumber or last fetched from the server; null or empty makes
		/// Initialize choose the entry layout.
		/// </summary>
		private String										m_strMyNumber;						// 初期値：マイナンバー
		/// <summary>
		/// Show means the entry text is masked and the next click reveals it; Hide means it is
		/// revealed and the next click masks it.
		/// </summary>
		private DispType									m_enumVisibleInput;					// 入力欄表示区分
		/// <summary>
		/// Show means the label shows asterisks and the next click fetches the number; Hide means
		/// the fetched number is shown and the next click masks it again.
		/// </summary>
		private DispType									m_enumShowMyNumber;					// 個人番号参照区分
		/// <summary>
		/// Created once in the constructor and reused for every fetch; its result event is wired
		/// there.
		/// </summary>
		private CInterfaceMyNumberMyNumber					m_MyNumberMyNumber;					// 個人番号参照クラス
		private String										m_strSessionId;						// セッションID
		private String										m_strTerminalAuthId;				// 端末認証ID
        private string                                      m_strId;                            // 対象ID
        private int                                         m_nIdType;                          // 対象ID区分
		#endregion
        #region 初期化処理
        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // 表示区分初期化
            m_enumShowMyNumber	= DispType.Show;
            // Resetting both flags to Show before choosing a layout means the next click on either
            // button starts from its fetch or reveal branch.
            m_enumVisibleInput	= DispType.Show;

            // 個人番号無し
            if( String.IsNullOrEmpty( m_strMyNumber ) ){

                // タイトル表示
                lblMyNumber.Text					= "未設定";

                // 内容表示
                lblMyNumberValue.Text				= "";

                // 参照ボタン非表示
                btnShowMyNumber.Visible				= false;

                // 選択ラジオボタン非表示
                rdoChange1.Visible					= false;
                // With no stored number there is nothing to keep, so the change/keep choice is
                // hidden and the entry row sits directly under the title label.
                rdoChange2.Visible					= false;

                // 入力欄表示
                txtMyNumber.Visible					= true;

                // 文字数注意書き表示
                lblMyNumberComment.Visible			= true;

                // 表示・非表示ボタン表示
                btnVisibleInput.Visible				= true;

                // 入力欄表示位置調整
                txtMyNumber.Top						= lblMyNumber.Bottom + 8;

                // 文字数注意書き表示位置調整
                lblMyNumberComment.Top				= txtMyNumber.Top + ( txtMyNumber.Height - lblMyNumberComment.Height ) / 2;

                // 表示・非表示ボタン表示位置調整
                btnVisibleInput.Top					= txtMyNumber.Top + ( txtMyNumber.Height - btnVisibleInput.Height ) / 2;
                
                // 全体の縦幅はボタンの下端で決定する
                this.Height							= btnVisibleInput.Bottom + 8 ;

                // 再レイアウト
                raise_Layout( this, new EventArgs() );

            }

            // 個人番号有り
            else{

                // タイトル表示
                lblMyNumber.Text					= "設定中の個人番号";

                // 内容表示
                lblMyNumberValue.Text				= "************";

                // 参照ボタン表示
                btnShowMyNumber.Visible				= true;
                
                // 参照ボタンイメージ指定
                btnShowMyNumber.Image				= ilShowMyNumber.Images[ 0 ];
                // Images 0 and 1 of ilShowMyNumber are the pair used while the value is masked; 2
                // and 3 are set by the result handler once it is shown.
                btnShowMyNumber.ImageHover			= ilShowMyNumber.Images[ 1 ];
                btnShowMyNumber.ImageNormal			= ilShowMyNumber.Images[ 0 ];

                // 選択ラジオボタン表示
                rdoChange1.Visible					= true;
                // Checking rdoChange2 clears rdoChange1, and if rdoChange1 was checked its
                // CheckedChanged handler runs and collapses the entry row before the lines below
                // hide it again.
                rdoChange2.Visible					= true;

                // デフォルトは[変更しない]を選択状態とする
                rdoChange2.Checked					= true;

                // 入力欄・非表示
                txtMyNumber.Visible					= false;

                // 文字数注意書き非表示
                lblMyNumberComment.Visible			= false;

                // 表示・非表示ボタン非表示
                btnVisibleInput.Visible				= false;

                // 全体の縦幅はボタンの下端で決定する
                this.Height							= rdoChange1.Bottom + 8 ;
                
                // 再レイアウト
                raise_Layout( this, new EventArgs() );

            }
        }
        #endregion
        #region データ変更確認処理
        /// <summary>
        /// データ変更確認処理
        /// </summary>
        /// <returns>true:データ変更あり/false:データ変更無し</returns>
        public Boolean IsDirty(){

            // 個人番号をこれから変更しようとしている
            if( !rdoChange1.Checked& String.IsNullOrEmpty( m_strMyNumber ) && !String.IsNullOrEmpty( txtMyNumber.Text.Trim( ' ' ) ) ){
                // The & binds tighter than &&, so this reads (!rdoChange1.Checked & no stored
                // number) && non-blank text: true when there was no number to change and something
                // was typed. Trim(' ') strips only spaces, so "  " counts as blank but a tab does
                // not.
                return( true );
            }

            // Otherwise a change is pending only when "change" is selected, even if the box is
            // still empty; with a stored number and "keep" selected this is false whatever was
            // typed.
            return( rdoChange1.Checked );

        }
        #endregion
        #region 個人番号取得処理
        /// <summary>
        /// 個人番号取得処理
        /// </summary>
        public Boolean GetMyNumber(){

            // セッションID無しの場合は失敗を通知する
            if( String.IsNullOrEmpty( m_strSessionId ) ){
                // Returning true only means the request was started; the number arrives later
                // through MyNumberMyNumber_OnAsyncRequestResultRetrieved, so MyNumber is unchanged
                // when this returns.
                return false;
            }

            // 対象ID無しの場合は失敗を通知する
            if( String.IsNullOrEmpty( m_strId ) ){
                return false;
            }

            // 対象ID区分無しの場合は失敗を通知する
            if( m_nIdType == 0 ){
                // IdType 0 is the value the constructor sets, so it counts as not assigned;
                // TerminalAuthId is copied below without any check.
                return false;
            }

            // 照会用データ設定
            m_MyNumberMyNumber.SessionId          = m_strSessionId;
            m_MyNumberMyNumber.TerminalAuthId     = m_strTerminalAuthId;
            m_MyNumberMyNumber.Id                 = m_strId;
            m_MyNumberMyNumber.IdType             = m_nIdType;                  

            // 照会
            m_MyNumberMyNumber.AsyncRequest();
            
            return true;

        }
        #endregion
        #region Eventオブジェクト
        /// <summary>
		/// 値変更イベント
		/// </summary>
		public event EventHandler							ValueChanged;

		/// <summary>
		/// 再レイアウトイベント
		/// </summary>
		public new event EventHandler						Layout;

        /// <summary>
        /// FBSメッセージ通知イベント
        /// </summary>
        public event VELRINIXMessageHandler						VELRINIXMessage;

		/// <summary>
		/// 値変更イベント通知
		/// </summary>
		protected void raise_ValueChanged( object sender, EventArgs e ){
			// Copying the delegate to a local before the null test keeps a handler removed on
			// another thread between the test and the call from causing a null dereference.
			EventHandler handler = ValueChanged;
			if( handler != null ){
				handler( sender, e );
			}
		}

		/// <summary>
		/// 再レイアウトイベント通知
		/// </summary>
		protected void raise_Layout( object sender, EventArgs e ){
			// Raised after each height change made by Initialize or the radio handler; the event
			// is declared with new, so only callers holding this type see it instead of
			// UserControl.Layout.
			EventHandler handler = Layout;
			if( handler != null ){
				handler( sender, e );
			}
		}

		/// <summary>
		/// FBSメッセージ通知
		/// </summary>
		protected void raise_VELRINIXMessage( object sender, CFBSMessageEventArgs e ){
			// Carries the error messages built by the response handler.
			VELRINIXMessageHandler handler = VELRINIXMessage;
			if( handler != null ){
				handler( sender, e );
			}
		}
		#endregion
        #region イベント処理
        #region btnShowMyNumber_OnCommand()	**** 参照ボタンクリックイベント ****
		/// <summary>
		/// 参照ボタンクリックイベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">参照ボタンクリック伝達データ</param>
		public void btnShowMyNumber_OnCommand(object sender, CButtonCommandEventArgs e){

			// 個人番号参照区分
			switch( m_enumShowMyNumber ){

				// 個人番号非表示中
				case DispType.Show:

					// 個人番号参照クラスが非通信状態にある場合
					if( !m_MyNumberMyNumber.IsAsyncBusy() ){

						// 個人番号を取得する
						GetMyNumber();

					}

                    // While a request is in flight the click is ignored, so repeated clicks cannot
                    // start overlapping requests; the image and state switch happen only in the
                    // response handler, and if GetMyNumber's checks fail the click has no visible
                    // effect.
                    break;

				// 個人番号表示中
				case DispType.Hide:

					// 個人番号参照区分「参照」
					btnShowMyNumber.Image						= ilShowMyNumber.Images[ 1 ];
					btnShowMyNumber.ImageHover					= ilShowMyNumber.Images[ 1 ];
					// The fetched number stays in m_strMyNumber; only the label is masked, and the
					// next click fetches again rather than reusing it.
					btnShowMyNumber.ImageNormal					= ilShowMyNumber.Images[ 0 ];

					// マスク
					lblMyNumberValue.Text	= "************";

					// 個人番号参照区分「参照」
					m_enumShowMyNumber							= DispType.Show;

					break;

				// Any other value leaves the display unchanged.
				default:

					// 無条件に抜ける
					break;

			}
		}
		#endregion
		#region btnVisibleInput_OnCommand()	**** 表示・非表示ボタンクリックイベント ****
		/// <summary>
		/// 表示・非表示ボタンクリックイベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">表示・非表示ボタンクリック伝達データ</param>
		public void btnVisibleInput_OnCommand(object sender, CButtonCommandEventArgs e){

			// 入力値表示区分
			switch( m_enumVisibleInput ){

				// 入力値マスク中
				case DispType.Show:

					// 入力値表示区分「非表示」
					btnVisibleInput.Image				= ilVisibleInput.Images[ 3 ];
					// Images 2 and 3 are the pair shown while the entry text is revealed, 0 and 1
					// while it is masked; '\0' as PasswordChar makes the TextBox show its text as
					// typed.
					btnVisibleInput.ImageHover			= ilVisibleInput.Images[ 3 ];
					btnVisibleInput.ImageNormal			= ilVisibleInput.Images[ 2 ];


					// 入力値を表示する
					txtMyNumber.PasswordChar	= '\0';

					// 入力値表示区分「非表示」
					m_enumVisibleInput					= DispType.Hide;

					break;

				// 入力値表示中
				case DispType.Hide:

					// 入力値表示区分「表示」
					btnVisibleInput.Image						= ilVisibleInput.Images[ 1 ];
					btnVisibleInput.ImageHover					= ilVisibleInput.Images[ 1 ];
					btnVisibleInput.ImageNormal					= ilVisibleInput.Images[ 0 ];

					// 入力値をマスクする
					txtMyNumber.PasswordChar					= '*';

					// 入力値表示区分「表示」
					m_enumVisibleInput							= DispType.Show;

					// '*' restores the masking the constructor set up.
					break;

				default:

					// 無条件に抜ける
					break;

			}
		}

		#endregion
		#region rdoChange1_OnCheckedChanged()	**** ラジオボタンチェック判定変更イベント ****
		/// <summary>
		/// ラジオボタンチェック判定変更イベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">ラジオボタンチェック判定変更伝達データ</param>
		public void rdoChange1_OnCheckedChanged(object sender, EventArgs e){
                                                                             
			// [変更する]ラジオボタンを選択した場合
            if ( rdoChange1.Checked ){

                // 入力値表示区分「表示」
                m_enumVisibleInput = DispType.Show;

				// 入力欄表示
				txtMyNumber.Visible					= true;

				// 文字数注意書き表示
				lblMyNumberComment.Visible			= true;

				// 表示・非表示ボタン表示
				btnVisibleInput.Visible				= true;

                // 入力欄表示位置調整
				txtMyNumber.Top						= rdoChange1.Bottom + 8;

				// 文字数注意書き表示位置調整
				lblMyNumberComment.Top				= txtMyNumber.Top + ( txtMyNumber.Height - lblMyNumberComment.Height ) / 2;

				// 表示・非表示ボタン表示位置調整
				btnVisibleInput.Top					= txtMyNumber.Top + ( txtMyNumber.Height - btnVisibleInput.Height ) / 2;
                
                // 全体の縦幅はボタンの下端で決定する
                this.Height							= btnVisibleInput.Bottom + 8 ;
                
                // 再レイアウト
                raise_Layout( this, new EventArgs() );


            }

            // [変更しない]ラジオボタンを選択した場合
            else {

				// 入力値表示区分「表示」
				m_enumVisibleInput					= DispType.Show;

				// 入力欄・非表示
				txtMyNumber.Visible					= false;

                // 文字数注意書き非表示
				lblMyNumberComment.Visible			= false;

                // 表示・非表示ボタン非表示
                btnVisibleInput.Visible				= false;

                // 全体の縦幅はボタンの下端で決定する
                this.Height							= rdoChange1.Bottom + 8 ;

                // 再レイアウト
                raise_Layout( this, new EventArgs() );

            }

            // Both branches leave m_enumVisibleInput at Show. In the change branch the entry row
            // goes 8 px under the radios and the note and button are centred on the box by integer
            // division: with the designer's box height 19 and note height 11 the note sits 4 px
            // lower, while the 30 px button gives (19 - 30) / 2 = -5, so it starts 5 px above the
            // box; the control then ends 8 px below the button.
            return;

        }
		#endregion
        #region txtMyNumber_OnTextChanged()	**** 個人番号入力テキストボックス値変更イベント ****
        /// <summary>
        /// 個人番号入力テキストボックス値変更イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">値変更伝達データ</param>
        public void txtMyNumber_OnTextChanged( object sender, EventArgs e ){

            // 値変更イベントを通知
            raise_ValueChanged( this, new EventArgs() );

        }
        #endregion
        #region MyNumberMyNumber_OnAsyncRequestResultRetrieved()	**** 個人番号参照要求結果回収イベント ****
        /// <summary>
        /// 個人番号参照要求結果回収イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">個人番号参照要求結果回収イベント伝達データ</param>
        public void MyNumberMyNumber_OnAsyncRequestResultRetrieved( object sender, CRequestResultRetrievedEventArgs e ){

            // 受信結果
            CRequestResult  cRequestResult                      = e.RequestResult as CRequestResult;

            // 要求が成功しなかった場合
            if( cRequestResult.RequestStatus != RequestStatus.Success ){

                // 証明書エラーの場合
                if( cRequestResult.ResponseStatusCode == 401 && String.Compare( cRequestResult.ResponseStatusDescription, "Trust Failure", false ) == 0 ){

                    // 証明書エラー
                    CFBSMessageEventArgs ePickup0540                            = new CFBSMessageEventArgs( "FBSPROP0070_MyNumberBox.cpp", 219, VELRINIXMessageCode.MEPCZ126, null );
                    // The checks run in order: failed request, then non-200 status, then parsed
                    // XML; only the XML branch changes the display. A 401 whose description equals
                    // "Trust Failure" (case-sensitive compare) is reported as MEPCZ126, any other
                    // failed request as MEPCZ903; the file name and number in each are forwarded
                    // as given.
                    raise_VELRINIXMessage( this, ePickup0540 );

                }

                // その他のエラー
                else{

                    // 送信失敗
                    CFBSMessageEventArgs ePickup0540                             = new CFBSMessageEventArgs( "FBSPROP0070_MyNumberBox.cpp", 228, VELRINIXMessageCode.MEPCZ903, null );
                    raise_VELRINIXMessage( this, ePickup0540 );

                }

            }

            // エラーをサーバから受信した場合
            else if( cRequestResult.ResponseStatusCode != 200 ){

                // エラーコード&メッセージを解析後通知
                int                         nErrorCode                      = RequestDataUtility.GetErrorCode( cRequestResult.ResponseHeader );         // 取得したレスポンスのエラーコード
                // The error code is read from the response headers, and a message box appears only
                // when IsResponseResult accepts the status and code pair; otherwise nothing is
                // reported.
                if( RequestDataUtility.IsResponseResult( cRequestResult.ResponseStatusCode, nErrorCode ) ){
                    // 認証ページエラーメッセージを表示
                    RequestDataUtility.ResponseResultErrorMessageBox( "FBSPROP0070_MyNumberBox.cpp", "VELRINIX::FBSPROP0070_MyNumberBox::MyNumberMyNumber_OnAsyncRequestResultRetrieved", 240, cRequestResult.ResponseStatusCode, nErrorCode );
                }

            }

            // 個人番号参照が完了した場合
            else if( cRequestResult.XmlData != null ){

                // 個人番号参照結果
                CMyNumberMyNumberRoot       cMyNumberMyNumberRoot           = cRequestResult.XmlData as CMyNumberMyNumberRoot;

                // 個人番号参照
                m_strMyNumber						= cMyNumberMyNumberRoot.MyNumber;

				// 個人番号参照区分「非表示」ボタン
				btnShowMyNumber.Image						= ilShowMyNumber.Images[ 3 ];
				// The number is stored through the field rather than the MyNumber property, so
				// Initialize does not run and the current layout and radio choice are kept.
				btnShowMyNumber.ImageHover					= ilShowMyNumber.Images[ 3 ];
				btnShowMyNumber.ImageNormal					= ilShowMyNumber.Images[ 2 ];

				// 個人番号参照を表示する
				lblMyNumberValue.Text				= m_strMyNumber;

				// 個人番号参照区分「非表示」
				m_enumShowMyNumber					= DispType.Hide;

                // Hide makes the next reveal click mask the label instead of fetching. A 200
                // response without parsed XML falls to the last branch, which only writes the raw
                // text to the debug output and leaves the display as it was.
                return;

            }

            // 上記以外は、サーバからの応答内容を出力する
            else{

                // ロードしたXMLを表示する
                Debug.WriteLine( cRequestResult.XmlString );

            }

        }
        #endregion
		#endregion
		#region プロパティ
		/// <summary>
		/// 個人番号参照プロパティ
		/// </summary>
		public String												MyNumber{
			get{
				return m_strMyNumber;
			}
			set{
				m_strMyNumber		= value;

				// Each assignment reruns Initialize, which resets both display flags, the radio
				// choice and the control height; a fetched number does not go through this setter.
				Initialize();

			}
		}

		/// <summary>
		/// 登録する個人番号プロパティ
		/// </summary>
		public String												NewMyNumber{
			get{
				// Returns the raw text, untrimmed; IsDirty trims spaces only for its own test.
				return txtMyNumber.Text;
			}
			set{
				txtMyNumber.Text	= value;

				// Setting Text raises TextChanged and so ValueChanged before Initialize rearranges
				// the layout.
				Initialize();

			}
		}

        /// <summary>
        /// セッションIDプロパティ
        /// </summary>
        public String                                               SessionId{
			get{
                return m_strSessionId;
			}
			set{
                // Read by GetMyNumber at the time of each fetch, so a change affects only later
                // requests.
                m_strSessionId      = value;
			}
		}

        /// <summary>
        /// 端末認証IDプロパティ
        /// </summary>
        public String                                               TerminalAuthId{
			get{
                return m_strTerminalAuthId;
			}
			set{
                m_strTerminalAuthId = value;
			}
		}

        /// <summary>
        /// 対象IDプロパティ
        /// </summary>
        public String                                               Id{
			get{
                return m_strId;
			}
			set{
                // Must be non-empty for GetMyNumber to send a request.
                m_strId = value;
			}
		}

		/// <summary>
		/// 対象ID区分プロパティ
		/// </summary>
		public int													IdType{
			get{
                return m_nIdType;
			}
			set{
				// Zero makes GetMyNumber refuse to send.
				m_nIdType = value;
			}
		}
		#endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
		/// </summary>
		public FBSPROP0070_MyNumberBox(){

			// コンストラクタ終了の可否
			bool					bCtorSuccess						= false;

			// If anything in the try throws, the flag stays false and the finally disposes the
			// partly built control; the exception still propagates to the caller.
			try{

				// 背景色の透過を許可する
				SetStyle( ControlStyles.SupportsTransparentBackColor, true );

				// 描画を自前で行う
				SetStyle( ControlStyles.UserPaint, true );

				// サイズ変更時に再描画する
				SetStyle( ControlStyles.ResizeRedraw, true );

                // 表示区分初期化
                m_enumShowMyNumber							                = DispType.Show;
                // InitializeComponent must run before the lines below, because they use the
                // controls it creates.
                m_enumVisibleInput							                = DispType.Show;

        		// 画面要素を初期化する
		        InitializeComponent();

                // 値表示区分に関係なく、入力欄では「*」で表示する
                txtMyNumber.PasswordChar                                    = '*';
                
                // 個人番号参照クラス生成
				m_MyNumberMyNumber						= new CInterfaceMyNumberMyNumber();
                
                // 照会用データ初期化
                m_strSessionId                          = null;
                m_strTerminalAuthId                     = null;
                m_strId                                 = null;
                // The request fields start empty, so GetMyNumber fails until SessionId, Id and a
                // non-zero IdType are set.
                m_nIdType                               = 0;

				// 参照ボタンクリックイベントハンドラに処理を追加
				btnShowMyNumber.Command									+= new ButtonCommandHandler( btnShowMyNumber_OnCommand );

				// 表示・非表示ボタンクリックイベントハンドラに処理を追加
				btnVisibleInput.Command									+= new ButtonCommandHandler( btnVisibleInput_OnCommand );

				// ラジオボタンチェック判定変更イベントハンドラに処理を追加
				rdoChange1.CheckedChanged								+= new EventHandler( rdoChange1_OnCheckedChanged );

                // 個人番号入力テキストボックス値変更イベントハンドラに処理を追加
                txtMyNumber.TextChanged                                 += new EventHandler( txtMyNumber_OnTextChanged );

				// 個人番号参照要求結果回収イベントハンドラに処理を追加
				m_MyNumberMyNumber.OnAsyncRequestResultRetrieved		+= new RequestResultRetrievedHandler( MyNumberMyNumber_OnAsyncRequestResultRetrieved );


				// コンストラクタ終了
				bCtorSuccess											= true;

			}
			finally{
				if( !bCtorSuccess ){
					base.Dispose( true );
				}
			}
        }
        #endregion
        #region デストラクタ
        /// <summary>
        /// 画面要素解放
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                // The container owns the two ImageLists, which were created with it in
                // InitializeComponent.
                components.Dispose();
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        /// <param name="disposing">マネージリソースを解放するかどうか</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the container; a finalizer call skips it and goes
            // straight to the base class.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    // Placed in finally so the base control is released even if disposing the
                    // container throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
        #region InitializeComponent()
        /// <summary>
        /// 画面要素初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_MyNumberBox));
            this.lblMyNumberComment = new System.Windows.Forms.Label();
            this.txtMyNumber = new System.Windows.Forms.TextBox();
            this.rdoChange2 = new System.Windows.Forms.RadioButton();
            this.rdoChange1 = new System.Windows.Forms.RadioButton();
            this.lblMyNumberValue = new System.Windows.Forms.Label();
            this.lblMyNumber = new System.Windows.Forms.Label();
            this.ilVisibleInput = new System.Windows.Forms.ImageList(this.components);
            this.ilShowMyNumber = new System.Windows.Forms.ImageList(this.components);
            this.btnVisibleInput = new FBSPROP0050_ImageButton();
            this.btnShowMyNumber = new FBSPROP0050_ImageButton();
            this.SuspendLayout();
            // 
            // lblMyNumberComment
            // 
            this.lblMyNumberComment.AutoSize = true;
            this.lblMyNumberComment.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMyNumberComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblMyNumberComment.Location = new System.Drawing.Point(156, 62);
            this.lblMyNumberComment.Name = "lblMyNumberComment";
            this.lblMyNumberComment.Size = new System.Drawing.Size(39, 11);
            this.lblMyNumberComment.TabIndex = 6;
            this.lblMyNumberComment.Text = "12文字";
            this.lblMyNumberComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMyNumber
            // 
            this.txtMyNumber.Location = new System.Drawing.Point(4, 58);
            this.txtMyNumber.Name = "txtMyNumber";
            this.txtMyNumber.Size = new System.Drawing.Size(140, 19);
            this.txtMyNumber.TabIndex = 5;
            // 
            // rdoChange2
            // 
            this.rdoChange2.AutoSize = true;
            this.rdoChange2.Checked = true;
            this.rdoChange2.Location = new System.Drawing.Point(104, 30);
            this.rdoChange2.Name = "rdoChange2";
            this.rdoChange2.Size = new System.Drawing.Size(76, 16);
            this.rdoChange2.TabIndex = 4;
            this.rdoChange2.TabStop = true;
            this.rdoChange2.Text = "変更しない";
            this.rdoChange2.UseVisualStyleBackColor = true;
            // 
            // rdoChange1
            // 
            this.rdoChange1.AutoSize = true;
            this.rdoChange1.Location = new System.Drawing.Point(13, 30);
            this.rdoChange1.Name = "rdoChange1";
            this.rdoChange1.Size = new System.Drawing.Size(66, 16);
            this.rdoChange1.TabIndex = 3;
            this.rdoChange1.Text = "変更する";
            this.rdoChange1.UseVisualStyleBackColor = true;
            // 
            // lblMyNumberValue
            // 
            this.lblMyNumberValue.AutoSize = true;
            this.lblMyNumberValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMyNumberValue.ForeColor = System.Drawing.Color.Black;
            this.lblMyNumberValue.Location = new System.Drawing.Point(132, 6);
            this.lblMyNumberValue.Name = "lblMyNumberValue";
            this.lblMyNumberValue.Size = new System.Drawing.Size(77, 12);
            this.lblMyNumberValue.TabIndex = 1;
            this.lblMyNumberValue.Text = "************";
            this.lblMyNumberValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumber
            // 
            this.lblMyNumber.AutoSize = true;
            this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumber.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMyNumber.ForeColor = System.Drawing.Color.Black;
            this.lblMyNumber.Location = new System.Drawing.Point(4, 6);
            this.lblMyNumber.Name = "lblMyNumber";
            this.lblMyNumber.Size = new System.Drawing.Size(99, 12);
            this.lblMyNumber.TabIndex = 0;
            this.lblMyNumber.Text = "設定中の個人番号";
            this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ilVisibleInput
            // 
            this.ilVisibleInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilVisibleInput.ImageStream")));
            this.ilVisibleInput.TransparentColor = System.Drawing.Color.Transparent;
            this.ilVisibleInput.Images.SetKeyName(0, "imgBtnInpWhDisp.png");
            this.ilVisibleInput.Images.SetKeyName(1, "imgBtnInpWhDispOv.png");
            this.ilVisibleInput.Images.SetKeyName(2, "imgBtnInpWhHide.png");
            this.ilVisibleInput.Images.SetKeyName(3, "imgBtnInpWhHideOv.png");
            // 
            // ilShowMyNumber
            // 
            this.ilShowMyNumber.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilShowMyNumber.ImageStream")));
            this.ilShowMyNumber.TransparentColor = System.Drawing.Color.Transparent;
            this.ilShowMyNumber.Images.SetKeyName(0, "imgBtnMyNoDisp.png");
            this.ilShowMyNumber.Images.SetKeyName(1, "imgBtnMyNoDispOv.png");
            this.ilShowMyNumber.Images.SetKeyName(2, "imgBtnMyNoHd.png");
            this.ilShowMyNumber.Images.SetKeyName(3, "imgBtnMyNoHdOv.png");
            // 
            // btnVisibleInput
            // 
            this.btnVisibleInput.BackColor = System.Drawing.Color.Transparent;
            this.btnVisibleInput.Image = ((System.Drawing.Image)(resources.GetObject("btnVisibleInput.Image")));
            this.btnVisibleInput.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnVisibleInput.ImageHover")));
            this.btnVisibleInput.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnVisibleInput.ImageNormal")));
            this.btnVisibleInput.Location = new System.Drawing.Point(227, 52);
            this.btnVisibleInput.Margin = new System.Windows.Forms.Padding(0);
            this.btnVisibleInput.Name = "btnVisibleInput";
            this.btnVisibleInput.Size = new System.Drawing.Size(138, 30);
            this.btnVisibleInput.TabIndex = 7;
            // 
            // btnShowMyNumber
            // 
            this.btnShowMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnShowMyNumber.Image = ((System.Drawing.Image)(resources.GetObject("btnShowMyNumber.Image")));
            this.btnShowMyNumber.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnShowMyNumber.ImageHover")));
            this.btnShowMyNumber.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnShowMyNumber.ImageNormal")));
            this.btnShowMyNumber.Location = new System.Drawing.Point(232, -3);
            this.btnShowMyNumber.Margin = new System.Windows.Forms.Padding(0);
            this.btnShowMyNumber.Name = "btnShowMyNumber";
            this.btnShowMyNumber.Size = new System.Drawing.Size(72, 30);
            this.btnShowMyNumber.TabIndex = 2;
            // 
            // FBSPROP0070_MyNumberBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnVisibleInput);
            this.Controls.Add(this.lblMyNumberComment);
            this.Controls.Add(this.txtMyNumber);
            this.Controls.Add(this.rdoChange2);
            this.Controls.Add(this.rdoChange1);
            this.Controls.Add(this.btnShowMyNumber);
            this.Controls.Add(this.lblMyNumberValue);
            this.Controls.Add(this.lblMyNumber);
            this.Name = "FBSPROP0070_MyNumberBox";
            this.Size = new System.Drawing.Size(367, 84);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
