/*
 * Builds a new collection request: a title, a purpose, a start and end date, a comment and a paged
 * list of target people, then hands them to the next screen. Show1 or Show2 stores the session
 * data, places the form over the calling form and shows it. Form_Load then fills the purpose text,
 * indexes the targets and draws the first page. m_lstClcTgt keeps the target order and
 * m_dicClcTgt, keyed by EmployeeId, keeps duplicates out when targets are added from FBSPROP0250.
 * Removing a row updates both collections and redraws the page. "Next" validates the inputs,
 * copies them into m_CollectionState and opens FBSPROP0121; "Back" asks for confirmation and
 * returns to m_frmBackTo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms.Design;
using Bratadex;
using Bratadex.VELRINIX;
using Bratadex.Data;

namespace VELRINIX
{
	/// <summary>
	/// 収集依頼新規作成画面
	/// </summary>
	public unsafe partial class FBSPROP0120 : VELRINIXExForm
	{
		/// <summary>
		/// セッションIDを格納
		/// </summary>
		private string m_strSessionId;
		/// <summary>
		/// 端末認証IDを格納
		/// </summary>
		private string m_strTerminalAuthId;
		// 収集対象者選択画面で使用
		private VELRINIXExForm m_frm0250;
		/// <summary>
		/// Form that Back returns to. Show1 replaces it only when given a non-null form; Show2
		/// always replaces it.
		/// </summary>
		private VELRINIXExForm m_frmBackTo;
		/// <summary>
		/// 一覧表示開始ページ
		/// </summary>
		private int lPageOffset = 0;
		/// <summary>
		/// 前回表示していたページの再表示の為退避
		/// </summary>
		private int lLastPage = 0;
		/// <summary>
		/// 処理中はfalse
		/// </summary>
		private bool bReadDone = false;
		// 収集対象者一覧
		private Bratadex.CGridSingle gsCollectSubjectList;
		/// <summary>
		/// 表示対象の収集依頼情報を根納するクラスのインスタンス
		/// </summary>
		private Bratadex.Data.CMNCollectionState m_CollectionState;
		/// <summary>
		/// 表示対象の収集対象者情報を格納するリストのインスタンス
		/// </summary>
		private List<Bratadex.Data.CMNCollectionTarget> m_lstClcTgt;
		/// <summary>
		/// グリッド上で表示する、収集対象者情報のリスト
		/// </summary>
		private List<Bratadex.Data.CMNCollectionTarget> m_lstClcTgtList;
		/// <summary>
		/// Mynumber収集依頼利用の目的取得HTTP通信用インスタンス
		/// </summary>
		private Bratadex.Http.VELRINIX.CInterfaceThumbUrlDownload m_GetDownload;

		/// <summary>
		/// Mirrors m_lstClcTgt by EmployeeId so a target is added only once. Every add or remove on
		/// the list must be matched here, or later merges will wrongly skip or admit people.
		/// </summary>
		private readonly Dictionary<string, object> m_dicClcTgt = new Dictionary<string, object>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FBSPROP0120()
		{
			// Must run first, because every control used below is created inside
			// InitializeComponent.
			InitializeComponent();

			// 収集期間(年)の選択肢を設定
			DateTime dtNow = DateTime.Now;
			// Offers only the current year and the next one. For example, if the current year is
			// N, both year boxes list N and N+1.
			for ( int iYear = dtNow.Year; iYear <= dtNow.Year + 1; ++iYear )
			{
				cmbYearBefore.Items.Add( string.Format( "{0:D4}", iYear ) );
				cmbYearAfter.Items.Add( string.Format( "{0:D4}", iYear ) );
			}
			// Both ends of the period default to today. The day boxes list 1 to 31 for every
			// month, so an impossible date such as the 31st of a 30-day month is caught later by
			// TryParse in checkValidation.
			cmbYearBefore.Text = string.Format( "{0:D4}", dtNow.Year );
			cmbYearAfter.Text = string.Format( "{0:D4}", dtNow.Year );

			// 収集期間(月)の選択肢を設定
			for ( int iMonth = 1; iMonth <= 12; ++iMonth )
			{
				cmbMonthBefore.Items.Add( string.Format( "{0:D2}", iMonth ) );
				cmbMonthAfter.Items.Add( string.Format( "{0:D2}", iMonth ) );
			}
			cmbMonthBefore.Text = string.Format( "{0:D2}", dtNow.Month );
			cmbMonthAfter.Text = string.Format( "{0:D2}", dtNow.Month );

			// 収集期間(日)の選択肢を設定
			for ( int iDay = 1; iDay <= 31; ++iDay )
			{
				cmbDayBefore.Items.Add( string.Format( "{0:D2}", iDay ) );
				cmbDayAfter.Items.Add( string.Format( "{0:D2}", iDay ) );
			}
			cmbDayBefore.Text = string.Format( "{0:D2}", dtNow.Day );
			cmbDayAfter.Text = string.Format( "{0:D2}", dtNow.Day );

			// Starts with no session, page 0 and an empty page list. m_lstClcTgt stays null until
			// Show1 or Show2 sets it.
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			lPageOffset = 0;
			lLastPage = 0;
			bReadDone = false;
			// Created once and reused. dispScreen2 clears and refills it for each page.
			m_lstClcTgtList = new List<Bratadex.Data.CMNCollectionTarget>();

			// 収集対象者一覧の作成
			gsCollectSubjectList = new Bratadex.CGridSingle();
			// Column 0 holds the remove command handled in OnGridRowCommanded. OnGridRowLayouted
			// fills columns 1 to 4 by index, so this column order must match the Cell indexes used
			// there.
			gsCollectSubjectList.AddCol( " ", 30, typeof( Bratadex.CGridCellCommand3 ) );
			gsCollectSubjectList.AddCol( "社員・管理番号", 100, typeof( Bratadex.CGridCellTextBox ) );
			gsCollectSubjectList.AddCol( "部署", 80, typeof( Bratadex.CGridCellTextBox ) );
			gsCollectSubjectList.AddCol( "氏名", 145, typeof( Bratadex.CGridCellTextBox ) );
			gsCollectSubjectList.AddCol( "メールアドレス", 150, typeof( Bratadex.CGridCellTextBox ) );

			Color colBack = Color.FromArgb( 242, 242, 242 );
			gsCollectSubjectList.Grid.Cols[ 0 ].BackColor = colBack;
			gsCollectSubjectList.Grid.Cols[ 1 ].BackColor = colBack;
			gsCollectSubjectList.Grid.Cols[ 2 ].BackColor = colBack;
			gsCollectSubjectList.Grid.Cols[ 3 ].BackColor = colBack;
			gsCollectSubjectList.Grid.Cols[ 4 ].BackColor = colBack;
			gsCollectSubjectList.Grid.ColHeight = 30;
			gsCollectSubjectList.Grid.RowHeight = 30;

			// The grid lives inside pnlCollectSubjectList and starts with zero rows until
			// dispScreen2 composes the current page.
			gsCollectSubjectList.CreateContainer( pnlCollectSubjectList );
			gsCollectSubjectList.Grid.OnGridRowLayouted += new Bratadex.GridRowLayoutedHandler( OnGridRowLayouted );
			gsCollectSubjectList.Grid.OnGridRowCommanded += new Bratadex.GridRowCommandedHandler( OnGridRowCommanded );
			gsCollectSubjectList.SetSizeAndPosition( new Point( 0, 0 ), new Size( 500, 205 ) );
			gsCollectSubjectList.ComposeRows( 0 );
			gsCollectSubjectList.Layout();

			// ボタン画像の設定
			btnBack.ImageNormal = new Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "imgButtonBack.png" ) );
			btnBack.ImageHover = new Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "imgButtonBackOver.png" ) );
			btnNext.ImageNormal = new Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "imgButtonNext.png" ) );
			btnNext.ImageHover = new Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "imgButtonNextOver.png" ) );
			btnSubjectSelect.ImageNormal = new Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "imgBtnSelTgtUsr.png" ) );
			btnSubjectSelect.ImageHover = new Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "imgBtnSelTgtUsrOv.png" ) );

			// イベントの設定
			btnBack.Click += new EventHandler( btnBack_Click );
			btnNext.Click += new EventHandler( btnNext_Click );
			btnSubjectSelect.Click += new EventHandler( btnSubjectSelect_Click );
			// Both required text boxes share one handler, so a key press in either one
			// re-evaluates whether Next is enabled.
			txtItemTitle.KeyUp += new KeyEventHandler( txtRequiredCommon_KeyUp );
			txtItemPurpose.KeyUp += new KeyEventHandler( txtRequiredCommon_KeyUp );
			pgPaging.CurrPageGotFocus += new EventHandler( pgPaging_OnCurrPageGotFocus );
			pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler( pgPaging_OnCurrPageChanged );

			// 利用の目的取得用の通信
			m_GetDownload = new Bratadex.Http.VELRINIX.CInterfaceThumbUrlDownload();
			// The asynchronous download result is written into txtItemPurpose by
			// Prop0120GetDownLoad_AsyncRequestRetrieved.
			m_GetDownload.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler( Prop0120GetDownLoad_AsyncRequestRetrieved );
		}

		#region 収集依頼情報取得
		/// <summary>
		/// 収集依頼情報取得(初回表示)
		/// </summary>
		public bool Show1( string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
		{
			// With no session the form is not shown, and the caller gets false.
			if (String.IsNullOrEmpty(strSessionId))
			{
				return false;
			}

			// A null argument keeps the form stored from an earlier call.
			if (frmBackTo != null)
			{
				m_frmBackTo = frmBackTo;
			}

			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			// A first display starts with a new, empty target list. Form_Load therefore sees a
			// non-null list and draws an empty grid.
			m_CollectionState = new Bratadex.Data.CMNCollectionState();
			m_lstClcTgt = new List<Bratadex.Data.CMNCollectionTarget>();

			// 接続情報の設定
			setConnectSettings( Bratadex.VELRINIX.CParam.m_p_cConnectSettings );

			// 端末情報の設定
			setClientData( Bratadex.VELRINIX.CParam.m_p_cClientData );

			// ログイン情報の設定
			setLoginData( Bratadex.VELRINIX.CParam.m_p_cLoginData );

			// Places this form exactly over the calling form, so the screen change happens in
			// place.
			if (frmBackTo != null && ! frmBackTo.IsDisposed )
			{
				Point pt = frmBackTo.Location;
				this.Location = pt;
				setLocation( Location );
			}

			// 自画面を表示し、処理を待機
			this.Show();
			this.Activate();
			this.ActiveControl = null;

			return true;
		}

		/// <summary>
		/// 収集依頼情報取得(2回目以降の表示)
		/// </summary>
		public bool Show2(string strSessionId, string strTerminalAuthId, List<Bratadex.Data.CMNCollectionTarget> CollectionTarget, VELRINIXExForm frmBackTo)
		{
			// All three arguments are required. On any missing one the form stays hidden and the
			// call returns false.
			if (frmBackTo == null)
			{
				return false;
			}

			if (String.IsNullOrEmpty(strSessionId))
			{
				return false;
			}

			if (CollectionTarget == null)
			{
				return false;
			}

			m_frmBackTo = frmBackTo;

			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			m_CollectionState = new Bratadex.Data.CMNCollectionState();
			// Keeps the caller's list object itself, so removals and additions made here are
			// visible to whoever holds the same list.
			m_lstClcTgt = CollectionTarget;

			// 接続情報の設定
			setConnectSettings( Bratadex.VELRINIX.CParam.m_p_cConnectSettings );

			// 端末情報の設定
			setClientData( Bratadex.VELRINIX.CParam.m_p_cClientData );

			// ログイン情報の設定
			setLoginData( Bratadex.VELRINIX.CParam.m_p_cLoginData );

			if (! frmBackTo.IsDisposed )
			{
				Point pt = frmBackTo.Location;
				this.Location = pt;
				setLocation( Location );
			}

			// 自画面を表示し、処理を待機
			this.Show();
			this.Activate();
			this.ActiveControl = null;

			return true;
		}

		#endregion

		/// <summary>
		/// 【復元】収集結果取得
		/// </summary>
		private int loadResult()
		{
			// Indexes every target by EmployeeId. If the list holds the same EmployeeId twice, the
			// first entry goes into the dictionary and both stay in the list. Always returns 0.
			int lArrayCount = 0;
			if (m_lstClcTgt != null)
			{
				lArrayCount = m_lstClcTgt.Count;
			}

			for (int i = 0; i < lArrayCount; ++i)
			{
				var clcTgt = m_lstClcTgt[ i ];
				if ( !m_dicClcTgt.ContainsKey(clcTgt.EmployeeId))
				{
					m_dicClcTgt.Add(clcTgt.EmployeeId, clcTgt);
				}
			}

			return 0;
		}

		/// <summary>
		/// ページング操作(1～)
		/// </summary>
		private int dispScreen()
		{
			int lArrayCount;
			int lLastPage = 0;

			// Callers must ensure m_lstClcTgt is non-null here. Form_Load checks this before
			// calling.
			lArrayCount = m_lstClcTgt.Count;

			// The page count is the target count divided by 100, rounded up. For example, 250
			// targets give 2 plus 1 for the remainder of 50, so 3 pages; 200 give exactly 2; 0
			// give 0.
			lLastPage = lArrayCount / 100;                  // 何ページか？
			if (lArrayCount % (100 * 1) != 0) ++lLastPage;  // あまりがあったら1ページプラスで

			// When the current page no longer exists, the offset steps back one page. For example,
			// removing the single target on page 3 leaves 200 targets, so lLastPage is 2 and
			// offset 2 becomes 1. With no targets the offset is left as it is.
			if (lLastPage > 0)
			{ // データがあったら
				if (lLastPage <= lPageOffset) --lPageOffset;
			}

			// 最終ページを取得できたので表示
			pgPaging.LastPage = lLastPage;
			// 現在ページを(0～) ⇒ (1～)に
			pgPaging.CurrPage = lPageOffset + 1;
			// The pager shows pages from 1, while dispScreen2 expects the 0-based offset.
			return dispScreen2(lPageOffset);
		}

		/// <summary>
		/// ページング操作(0～)
		/// </summary>
		private int dispScreen2(int lPageNumber)
		{
			int lArrayCount = 0;
			Bratadex.Data.CMNCollectionTarget collectionTarget;
			Bratadex.Data.CMNCollectionTarget clcTgt;
			int index;
			int lDispRowCount = 0;

			if (m_lstClcTgt != null)
			{
				lArrayCount = m_lstClcTgt.Count;
			}

			// リスト初期化
			m_lstClcTgtList.Clear();

			// 検索結果一覧の表示
			lDispRowCount = 0;
			// The first list index of the page: page 0 starts at 0, and page 2 covers indexes 200
			// to 299.
			index = lPageNumber * (100);
			while ( 0 != lArrayCount && index < lArrayCount )
			{
				// 登録されているデータを入力
				collectionTarget = m_lstClcTgt[ index ];
				// Only the four display fields are copied, so page rows carry no EmployeeId.
				// OnGridRowCommanded maps a row back to m_lstClcTgt through the page offset
				// instead.
				clcTgt = new Bratadex.Data.CMNCollectionTarget();
				clcTgt.ControlNumber = collectionTarget.ControlNumber;
				clcTgt.Department = collectionTarget.Department;
				clcTgt.Name = collectionTarget.Name;
				clcTgt.Email = collectionTarget.Email;

				// 収集対象者情報を一覧リストに追加
				m_lstClcTgtList.Add(clcTgt);

				lDispRowCount = lDispRowCount + 1;
				++index;
				if (lDispRowCount >= 100) break;
			}

			// 変数に取得した、表示対象の収集対象者情報をグリッドにセット
			gsCollectSubjectList.ComposeRows( m_lstClcTgtList.Count );
			gsCollectSubjectList.Layout();

			// Next requires at least one target plus a non-empty title and purpose. The text
			// lengths are taken untrimmed here, while txtRequiredCommon_KeyUp trims spaces first.
			if ( 0 != lArrayCount && txtItemTitle.Text.Length != 0 && txtItemPurpose.Text.Length != 0 )
			{
				btnNext.Enabled = true;
			}
			else
			{
				btnNext.Enabled = false;
			}

			// Holds for any page number 0 or above, so the processing screen is hidden and the
			// form repainted after every redraw.
			if ( lPageNumber + 1 >= ( 1 ) ) // 再表示終了
			{
				hideProcessingScreen();

				// 強制再表示(一部再表示されないことがあり)
				this.Refresh();
			}

			return 0;
		}

		/// <summary>
		/// 入力チェック
		/// </summary>
		private bool checkValidation()
		{
			// Checks fields in screen order and stops at the first failure. An empty title or
			// purpose returns false without a message, because Next is normally disabled in that
			// case.
			List<string> arrTmpParamList = new List < string > ();

			#region タイトル
			// Trims only ASCII spaces and writes the result back. The box, and so the value saved
			// by btnNext_Click, holds the trimmed text; full-width spaces remain.
			txtItemTitle.Text = txtItemTitle.Text.Trim( new char[] { ' ' } );

			if ( txtItemTitle.TextLength == 0 )
			{
				return false;
			}

			// 文字数チェック
			if ( txtItemTitle.TextLength > ( 50 ) )
			{ // Ｅ―０５１⇒ 第２引数の後ろに指定された文字数(50)以下で入力してください。

				// Parameters for MEPCP102: the field name and its limit of 50 characters, counted
				// after trimming.
				arrTmpParamList.Add( "タイトル" );
				arrTmpParamList.Add( ( 50 ).ToString() );

				Module1.ShowMessage( VELRINIXMessageCode.MEPCP102, arrTmpParamList );
				return false;
			}
			#endregion

			#region 利用の目的
			txtItemPurpose.Text = txtItemPurpose.Text.Trim( new char[] { ' ' } );

			if ( txtItemPurpose.TextLength == 0 )
			{
				return false;
			}

			// 文字数チェック
			if ( txtItemPurpose.TextLength > ( 1000 ) )
			{ // Ｅ―０５１⇒ 第２引数の後ろに指定された文字数(1000)以下で入力してください。

				arrTmpParamList.Add( "利用の目的" );
				arrTmpParamList.Add( ( 1000 ).ToString() );

				Module1.ShowMessage( VELRINIXMessageCode.MEPCP102, arrTmpParamList );
				return false;
			}
			#endregion

			#region 収集期間
			#region 開始日
			string strPeriodBefore = getPeriodBefore();

			DateTime targetDateStart = new DateTime();
			DateTime todayStart = DateTime.Today;

			// The date is built from the three combo texts. An impossible combination fails
			// TryParse and yields MEPCP109 for the start date.
			if ( !DateTime.TryParse( strPeriodBefore, out targetDateStart ) )
			{
				arrTmpParamList.Add( "開始日" );

				Module1.ShowMessage( VELRINIXMessageCode.MEPCP109, arrTmpParamList );
				return false;
			}
			else if ( targetDateStart.CompareTo( todayStart ) < 0 )
			{
				arrTmpParamList.Add( "開始日" );
				arrTmpParamList.Add( "本日" );

				Module1.ShowMessage( VELRINIXMessageCode.MEPCP110, arrTmpParamList );
				return false;
			}

			// The start date must lie between today and today plus 6 months, both ends included.
			var sixMonthsLaterStart = todayStart.AddMonths( 6 );

			if (targetDateStart.CompareTo(sixMonthsLaterStart) > 0)
			{
				arrTmpParamList.Add("開始日");
				arrTmpParamList.Add("現在日");
				int intMonth = 6;
				arrTmpParamList.Add(intMonth.ToString());

				Module1.ShowMessage(VELRINIXMessageCode.MEPCP111, arrTmpParamList);
				return false;
			}
			#endregion

			#region 終了日
			string strPeriodAfter = getPeriodAfter();

			DateTime targetDateEnd = new DateTime();

			if (!DateTime.TryParse(strPeriodAfter, out targetDateEnd))
			{
				arrTmpParamList.Add("終了日");

				Module1.ShowMessage(VELRINIXMessageCode.MEPCP109, arrTmpParamList);
				return false;
			}
			else if (targetDateEnd.CompareTo(targetDateStart) < 0)
			{
				arrTmpParamList.Add("終了日");
				arrTmpParamList.Add("開始日");

				Module1.ShowMessage(VELRINIXMessageCode.MEPCP110, arrTmpParamList);
				return false;
			}

			// The end date must lie between the start date and one month after it, inclusive.
			// AddMonths clamps to the month's last day, so a start on the 31st before a 30-day
			// month gives a limit on the 30th.
			var targetDateStartMonthLater = targetDateStart.AddMonths(1);
			if (targetDateEnd.CompareTo(targetDateStartMonthLater) > 0)
			{
				arrTmpParamList.Add("終了日");
				arrTmpParamList.Add("開始日");
				int intMonth = 1;
				arrTmpParamList.Add(intMonth.ToString());

				Module1.ShowMessage(VELRINIXMessageCode.MEPCP111, arrTmpParamList);
				return false;
			}

			#endregion
			#endregion

			#region コメント
			// The comment is optional; only its length is limited, to 200 characters after
			// trimming.
			txtItemComment.Text = txtItemComment.Text.Trim( new char[] { ' ' } );

			// 文字数チェック
			if ( txtItemComment.TextLength > ( 200 ) )
			{ // Ｅ―０５１⇒ 第２引数の後ろに指定された文字数(200)以下で入力してください。

				arrTmpParamList.Add( "コメント" );
				arrTmpParamList.Add( ( 200 ).ToString() );

				Module1.ShowMessage( VELRINIXMessageCode.MEPCP102, arrTmpParamList );
				return false;
			}
			#endregion

			return true;

		}

		/// <summary>
		/// フォーカスが離れたときに、YYYY/mm/dd形式をDate型に変換し、それぞれを連結する処理
		/// </summary>
		/// <returns>YYYY/mm/dd</returns>
		private string getPeriodBefore()
		{
			// D4 and D2 apply only to integers, so formatting a string ignores them and the combo
			// texts are joined as they are. The zero padding comes from the combo items built in
			// the constructor, giving YYYY/MM/DD.
			return string.Format( "{0}/{1}/{2}", string.Format( "{0:D4}", cmbYearBefore.Text ), string.Format( "{0:D2}", cmbMonthBefore.Text ), string.Format( "{0:D2}", cmbDayBefore.Text ) );
		}
		/// <summary>
		/// フォーカスが離れたときに、YYYY/mm/dd形式をDate型に変換し、それぞれを連結する処理
		/// </summary>
		/// <returns>YYYY/mm/dd</returns>
		private string getPeriodAfter()
		{
			return string.Format( "{0}/{1}/{2}", string.Format( "{0:D4}", cmbYearAfter.Text ), string.Format( "{0:D2}", cmbMonthAfter.Text ), string.Format( "{0:D2}", cmbDayAfter.Text ) );
		}

		#region イベント
		#region 共通
		/// <summary>
		/// 画面ロード
		/// </summary>
		private void Form_Load( object sender, EventArgs e )
		{
			// テキストボックスに申請利用の目的を指定
			readRequestPurpose();

			// 対象者一覧がなければ終了する
			if ( m_lstClcTgt == null )
			{
				// No list means neither Show1 nor Show2 ran, so there is nothing to index or draw.
				return;
			}

			// 収集結果取得
			loadResult();

			// 画面に表示
			dispScreen();
		}

		/// <summary>
		/// 「戻る」ボタン押下
		/// </summary>
		private void btnBack_Click( object sender, EventArgs e )
		{
			// Ｑ―０３８⇒ 入力内容を破棄し戻ってよろしいですか？
			if ( Module1.showConfirmMessage( VELRINIXMessageCode.MWPCP119, null ) )
			{
				// 開いていたウィンドウを閉じる(閉じてから、Showしないと、親ウィンドウが背面に表示される)
				m_frmBackTo.setLocation( Location );
				// Brings the previous form back at this form's current position before this one
				// closes.
				this.m_frmBackTo.Location = this.Location;
				this.m_frmBackTo.Show();
				this.m_frmBackTo.Activate();
				// Exact type checks, so a subclass of either form is not refreshed.
				if ( m_frmBackTo.GetType() == typeof( FBSPROP0050 ) )
				{
					( m_frmBackTo as FBSPROP0050 ).Search(false);
					
				}
				if ( m_frmBackTo.GetType() == typeof( FBSPROP0100 ) )
				{
					( m_frmBackTo as FBSPROP0100 ).Search();
				}

				this.closeSelf();
			}
		}

		/// <summary>
		/// 「次へ」ボタン押下
		/// </summary>
		private void btnNext_Click( object sender, EventArgs e )
		{
			// 入力チェックを行う
			if ( !checkValidation() )
			{
				// Each failed check has already shown its own message, or returned silently for an
				// empty required field.
				return;
			}

			/* 入力された値を変更後情報のインスタンスに展開 */
			m_CollectionState.Title = txtItemTitle.Text;
			m_CollectionState.Purpose = txtItemPurpose.Text;
			m_CollectionState.RequestStart = getPeriodBefore();
			m_CollectionState.RequestEnd = getPeriodAfter();
			m_CollectionState.Comment = txtItemComment.Text;

			// This form is hidden, not closed, and passed to FBSPROP0121, so that screen can
			// return here with the inputs kept.
			this.Hide();

			// FBSPROP0121表示
			new FBSPROP0121().Show1(m_strSessionId, m_strTerminalAuthId, m_CollectionState, m_lstClcTgt, this);
		}

		/// <summary>
		/// 「収集対象割り当て」ボタン押下
		/// </summary>
		private void btnSubjectSelect_Click( object sender, EventArgs e )
		{
			// Reuses the selection form while it is alive. After a close,
			// closedVELRINIXProp0250Screen disposes it and clears the field, so each click
			// normally creates a fresh instance.
			if (m_frm0250 == null || m_frm0250.IsDisposed) {
				m_frm0250 = new FBSPROP0250();
			}

			this.Hide();
			// FBSPROP0250表示
			var frm0250 = m_frm0250 as FBSPROP0250;
			// One FormClosed subscription per click. The handler merges the chosen targets and
			// disposes the form.
			frm0250.FormClosed += closedVELRINIXProp0250Screen;
			frm0250.Show1(m_strSessionId, m_strTerminalAuthId, this);
		}
		/// <summary>
		/// 必須項目入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtRequiredCommon_KeyUp( object sender, KeyEventArgs e )
		{
			// ボタン押下可否
			string strTitle = txtItemTitle.Text.Trim( new char[] { ' ' } );
			string strPurpose = txtItemPurpose.Text.Trim( new char[] { ' ' } );

			// Same rule as dispScreen2, but with trimmed text, so a title made only of spaces
			// keeps Next disabled.
			if ( 0 != m_lstClcTgt.Count && 0 != strTitle.Length && 0 != strPurpose.Length )
			{
				btnNext.Enabled = true;
			}
			else
			{
				btnNext.Enabled = false;
			}
		}

		/// <summary>
		/// 一覧表示時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnGridRowLayouted( object sender, Bratadex.CGridRowLayoutedEventArgs e )
		{
			Bratadex.CGridRow row = e.RowLayouted;
			// RealRow is an index into the current page's list. Rows outside that range are left
			// unfilled.
			var lngRow = (Int32)row.RealRow;
			int lArrayCount = m_lstClcTgtList.Count;

			if ( lngRow >= 0 && lngRow < lArrayCount )
			{
				var clcTgt = m_lstClcTgtList[ lngRow ];
				
				// Ｇｒｉｄ表示処理
				row.Cell[ 1 ].Ctrl.Text = clcTgt.ControlNumber;
				row.Cell[ 2 ].Ctrl.Text = clcTgt.Department;
				row.Cell[ 3 ].Ctrl.Text = clcTgt.Name;
				row.Cell[ 4 ].Ctrl.Text = clcTgt.Email;
			}
		}

		/// <summary>
		/// 「×」押下
		/// </summary>
		/// <param name="sender">EventSource</param>
		/// <param name="e">Event引数</param>
		private void OnGridRowCommanded( object sender, Bratadex.CGridRowCommandedEventArgs e )
		{
			if ( e.Command == Bratadex.GridRowCommand.X )
			{
				// Grid rows are numbered within the page, so the page offset times 100 gives the
				// list index. For example, row 5 with offset 1 is index 105.
				int lRow = ( e.RowCommanded.RealRow + lPageOffset * 100 );
				string strSelectkey = m_lstClcTgt[ lRow ].EmployeeId;

				// Removes the target from both the list and the dictionary so it can be added
				// again later. dispScreen then recounts the pages and may step back one.
				m_lstClcTgt.RemoveAt( lRow );
				m_dicClcTgt.Remove( strSelectkey );

				dispScreen();
			}
		}

		/// <summary>
		/// ページ入力
		/// </summary>
		private void pgPaging_OnCurrPageGotFocus( object sender, EventArgs e )
		{
		}
		/// <summary>
		/// ページ変更
		/// </summary>
		private void pgPaging_OnCurrPageChanged( object sender, Bratadex.EventArgs.CPageChangedEventArgs e )
		{
			// 0～で再表示する
			int iPageNumber = Convert.ToInt32( e.NewCurrPage - 1 );

			Debug.WriteLine( "curr page = " + e.NewCurrPage );

			// 退避
			lPageOffset = iPageNumber;

			// 表示
			dispScreen2(iPageNumber);

		}

		/// <summary>
		/// FBSPROP0250画面がCloseしたときに処理をさせるようにイベントを加えるための処理
		/// </summary>
		/// <param name="sender">EventSource</param>
		/// <param name="e">Event引数</param>
		private void closedVELRINIXProp0250Screen(object sender, FormClosedEventArgs e)
		{
			Bratadex.Data.CMNCollectionTarget collectionTarget;
			Int32 i;
			Int32 lngArrayCount = 0;

			// After this form is disposed, nothing is merged, and the closed selection form is not
			// disposed here either.
			if (IsDisposed == false)
			{
				VELRINIXExForm Form;

				var ptSize = m_frm0250.getLocation();
				this.m_pointLocation = ptSize;

				// Targets are merged only when the selection form reports this parent-close state
				// with form id 79; otherwise it is just disposed.
				if (true == m_frm0250.getParentClose() && 79 == m_frm0250.getOpenFormId())
				{
					Form = m_frm0250 as FBSPROP0250;

					// カウント数を取得
					lngArrayCount = ( Form as FBSPROP0250 ).CollectionTarget.Count;

					for (i = 0; i < lngArrayCount; ++i)
					{
						collectionTarget = ( Form as FBSPROP0250 ).CollectionTarget[ i ];
						// Appends a target only if it is checked in the selection form and its
						// EmployeeId is not already present, so repeated selections never
						// duplicate a person.
						if ( ! m_dicClcTgt.ContainsKey(collectionTarget.EmployeeId)
							&& ( Form as FBSPROP0250 ).CollectionTargetChecked(collectionTarget.EmployeeId) )
						{
							// リストに追加
							m_lstClcTgt.Add( collectionTarget );
							m_dicClcTgt.Add(collectionTarget.EmployeeId, collectionTarget);
						}
					}

					// 表示
					dispScreen();
				}

				// Disposing and clearing the field makes the next click on btnSubjectSelect create
				// a new selection form.
				if (null != m_frm0250)
				{
					m_frm0250.Dispose();
					m_frm0250 = null;
				}
			}
		}
		#endregion

		#region　非同期HTTP通信
		/// <summary>
		/// 非同期HTTP通信して利用の目的読込用
		/// </summary>
		/// <param name="sender">EventSource</param>
		/// <param name="e">Event引数</param>
		void Prop0120GetDownLoad_AsyncRequestRetrieved( object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e )
		{
			Bratadex.Http.CRequestResult result = e.RequestResult;   // 結果
			// Transport failures and non-200 responses both show MEPCZ903. The processing screen
			// is hidden only in the branch where the request itself completed.
			int iCode = result.ResponseStatusCode;

			// リクエストが成功しなかった場合
			if ( Bratadex.Http.RequestStatus.Success != result.RequestStatus )
			{
				// Ｅ―９０３⇒ データの通信に失敗しました。通信環境をご確認ください。
				Module1.ShowMessage( VELRINIXMessageCode.MEPCZ903, null );
			}
			else
			{
				if ( 200 != iCode )
				{
					// Http通信結果のヘッダ情報表示
					Module1.getErrorCode( result.ResponseHeader );

					// Ｅ―９０３⇒ データの通信に失敗しました。通信環境をご確認ください。
					Module1.ShowMessage( VELRINIXMessageCode.MEPCZ903, null );
				}
				else
				{
					//　対象のURLにデータあり
					string strDecodeText;

					if ( null != result.ByteData )
					{
						var bytData = result.ByteData.ToArray();
						strDecodeText = System.Text.Encoding.UTF8.GetString( bytData );
						// Response bytes are decoded as UTF-8. LF is turned into CRLF because a
						// multiline TextBox breaks lines only at CRLF.
						strDecodeText = strDecodeText.Replace( "\n" , "\r\n" );
						// 取得した文言をテキストボックスに入力する
						txtItemPurpose.Text = strDecodeText;
					}
					else
					{
						// A completed request with no body clears the purpose text.
						txtItemPurpose.Text = "";
					}
				}
				// 通信終了通知に従い処理中のダイアログを消す
				hideProcessingScreen();
			}
		}
		#endregion
		#endregion

		#region 画面レイアウト
		/// <summary>
		/// Controls created and placed by InitializeComponent.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		private VELRINIXLabel lblTitle;
		private VELRINIXPictureBox picAttention;
		private VELRINIXLabel lblAttention1;
		private VELRINIXLabel lblAttention2;
		private VELRINIXLabel lblAttention3;
		private System.Windows.Forms.Panel lstRegisterList;
		private System.Windows.Forms.Label lblHeadTitle;
		private System.Windows.Forms.Label lblHeadPurpose;
		private System.Windows.Forms.Label lblHeadCollectSubject;
		private System.Windows.Forms.Label lblHeadCollectPeriod;
		private System.Windows.Forms.Label lblHeadComment;
		private System.Windows.Forms.TextBox txtItemTitle;
		private System.Windows.Forms.TextBox txtItemPurpose;
		private System.Windows.Forms.Label lblItemSubject;
		private System.Windows.Forms.Panel pnlItemPeriodBefore;
		private System.Windows.Forms.ComboBox cmbYearBefore;
		private System.Windows.Forms.Label lblYearBefore;
		private System.Windows.Forms.ComboBox cmbMonthBefore;
		private System.Windows.Forms.Label lblMonthBefore;
		private System.Windows.Forms.ComboBox cmbDayBefore;
		private System.Windows.Forms.Label lblDayBefore;
		private System.Windows.Forms.Label lblSeparator1;
		private System.Windows.Forms.Panel pnlItemPeriodAfter;
		private System.Windows.Forms.ComboBox cmbYearAfter;
		private System.Windows.Forms.Label lblYearAfter;
		private System.Windows.Forms.ComboBox cmbMonthAfter;
		private System.Windows.Forms.Label lblMonthAfter;
		private System.Windows.Forms.ComboBox cmbDayAfter;
		private System.Windows.Forms.Label lblDayAfter;
		private System.Windows.Forms.TextBox txtItemComment;
		private VELRINIXPictureBox imgRequired1;
		private VELRINIXPictureBox imgRequired2;
		private VELRINIXPictureBox imgRequired3;
		private VELRINIXPictureBox imgRequired4;
		private System.Windows.Forms.Label lblSupplement1;
		private System.Windows.Forms.Label lblSupplement2;
		private System.Windows.Forms.Label lblSupplement3;
		private VELRINIXImageButton btnSubjectSelect;
		private System.Windows.Forms.Panel pnlCollectSubjectList;
		private FBSPROP0050_Page pgPaging;
		private VELRINIXImageButton btnBack;
		private VELRINIXImageButton btnNext;
		private System.Windows.Forms.WebBrowser wbPurpose;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes only the components container. Controls are released through the base
			// Dispose.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and positions every control of the screen and attaches Form_Load as the Load
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FBSPROP0120 ) );
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIXLabel();
			this.picAttention = new VELRINIXPictureBox();
			this.lblAttention1 = new VELRINIXLabel();
			this.lblAttention2 = new VELRINIXLabel();
			this.lblAttention3 = new VELRINIXLabel();
			this.lstRegisterList = new System.Windows.Forms.Panel();
			this.btnSubjectSelect = new VELRINIXImageButton();
			this.imgRequired1 = new VELRINIXPictureBox();
			this.imgRequired2 = new VELRINIXPictureBox();
			this.imgRequired3 = new VELRINIXPictureBox();
			this.imgRequired4 = new VELRINIXPictureBox();
			this.lblHeadTitle = new System.Windows.Forms.Label();
			this.txtItemTitle = new System.Windows.Forms.TextBox();
			this.lblHeadPurpose = new System.Windows.Forms.Label();
			this.txtItemPurpose = new System.Windows.Forms.TextBox();
			this.lblHeadCollectSubject = new System.Windows.Forms.Label();
			this.lblItemSubject = new System.Windows.Forms.Label();
			this.lblHeadCollectPeriod = new System.Windows.Forms.Label();
			this.pnlItemPeriodBefore = new System.Windows.Forms.Panel();
			this.cmbYearBefore = new System.Windows.Forms.ComboBox();
			this.lblYearBefore = new System.Windows.Forms.Label();
			this.cmbMonthBefore = new System.Windows.Forms.ComboBox();
			this.lblMonthBefore = new System.Windows.Forms.Label();
			this.cmbDayBefore = new System.Windows.Forms.ComboBox();
			this.lblDayBefore = new System.Windows.Forms.Label();
			this.lblSeparator1 = new System.Windows.Forms.Label();
			this.pnlItemPeriodAfter = new System.Windows.Forms.Panel();
			this.cmbYearAfter = new System.Windows.Forms.ComboBox();
			this.lblYearAfter = new System.Windows.Forms.Label();
			this.cmbMonthAfter = new System.Windows.Forms.ComboBox();
			this.lblMonthAfter = new System.Windows.Forms.Label();
			this.cmbDayAfter = new System.Windows.Forms.ComboBox();
			this.lblDayAfter = new System.Windows.Forms.Label();
			this.lblHeadComment = new System.Windows.Forms.Label();
			this.txtItemComment = new System.Windows.Forms.TextBox();
			this.lblSupplement1 = new System.Windows.Forms.Label();
			this.lblSupplement2 = new System.Windows.Forms.Label();
			this.lblSupplement3 = new System.Windows.Forms.Label();
			this.pnlCollectSubjectList = new System.Windows.Forms.Panel();
			this.pgPaging = new FBSPROP0050_Page();
			this.btnBack = new VELRINIXImageButton();
			this.btnNext = new VELRINIXImageButton();
			this.wbPurpose = new System.Windows.Forms.WebBrowser();
			( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).BeginInit();
			this.pictureBox1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.picAttention ) ).BeginInit();
			this.lstRegisterList.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.imgRequired1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.imgRequired2 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.imgRequired3 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.imgRequired4 ) ).BeginInit();
			this.pnlItemPeriodBefore.SuspendLayout();
			this.pnlItemPeriodAfter.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pictureBox1.BackgroundImage" ) ) );
			this.pictureBox1.Controls.Add( this.lblTitle );
			this.pictureBox1.Controls.Add( this.picAttention );
			this.pictureBox1.Controls.Add( this.lblAttention1 );
			this.pictureBox1.Controls.Add( this.lblAttention2 );
			this.pictureBox1.Controls.Add( this.lblAttention3 );
			this.pictureBox1.Location = new System.Drawing.Point( 64, 30 );
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size( 816, 500 );
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblTitle.Location = new System.Drawing.Point( 10, 14 );
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size( 682, 12 );
			this.lblTitle.TabIndex = 1;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "マイナンバー収集依頼\u3000新規作成";
			// 
			// picAttention
			// 
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = ( (System.Drawing.Image)( resources.GetObject( "picAttention.Image" ) ) );
			this.picAttention.Location = new System.Drawing.Point( 21, 48 );
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size( 32, 32 );
			this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 5;
			this.picAttention.TabStop = false;
			// 
			// lblAttention1
			// 
			this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention1.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point( 61, 40 );
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.ReadOnly = true;
			this.lblAttention1.Size = new System.Drawing.Size( 600, 12 );
			this.lblAttention1.TabIndex = 6;
			this.lblAttention1.TabStop = false;
			this.lblAttention1.Text = "※マイナンバー収集依頼新規作成後、収集対象者に対してマイナンバー登録画面のURLとパスワードがメール通知されます。";
			// 
			// lblAttention2
			// 
			this.lblAttention2.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention2.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point( 61, 58 );
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.ReadOnly = true;
			this.lblAttention2.Size = new System.Drawing.Size( 600, 12 );
			this.lblAttention2.TabIndex = 7;
			this.lblAttention2.TabStop = false;
			this.lblAttention2.Text = "※タイトルと利用の目的は新規作成後編集できませんのでご注意ください。";
			// 
			// lblAttention3
			// 
			this.lblAttention3.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention3.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblAttention3.ForeColor = System.Drawing.Color.Red;
			this.lblAttention3.Location = new System.Drawing.Point( 61, 76 );
			this.lblAttention3.Name = "lblAttention3";
			this.lblAttention3.ReadOnly = true;
			this.lblAttention3.Size = new System.Drawing.Size( 600, 12 );
			this.lblAttention3.TabIndex = 8;
			this.lblAttention3.TabStop = false;
			this.lblAttention3.Text = "※収集期間を過ぎた場合、収集対象者がマイナンバー登録画面を開けなくなります。";
			// 
			// lstRegisterList
			// 
			this.lstRegisterList.AutoScroll = true;
			this.lstRegisterList.AutoScrollMinSize = new System.Drawing.Size( 0, 574 );
			this.lstRegisterList.BackColor = System.Drawing.Color.White;
			this.lstRegisterList.Controls.Add( this.btnSubjectSelect );
			this.lstRegisterList.Controls.Add( this.imgRequired1 );
			this.lstRegisterList.Controls.Add( this.imgRequired2 );
			this.lstRegisterList.Controls.Add( this.imgRequired3 );
			this.lstRegisterList.Controls.Add( this.imgRequired4 );
			this.lstRegisterList.Controls.Add( this.lblHeadTitle );
			this.lstRegisterList.Controls.Add( this.txtItemTitle );
			this.lstRegisterList.Controls.Add( this.lblHeadPurpose );
			this.lstRegisterList.Controls.Add( this.txtItemPurpose );
			this.lstRegisterList.Controls.Add( this.lblHeadCollectSubject );
			this.lstRegisterList.Controls.Add( this.lblItemSubject );
			this.lstRegisterList.Controls.Add( this.lblHeadCollectPeriod );
			this.lstRegisterList.Controls.Add( this.pnlItemPeriodBefore );
			this.lstRegisterList.Controls.Add( this.lblSeparator1 );
			this.lstRegisterList.Controls.Add( this.pnlItemPeriodAfter );
			this.lstRegisterList.Controls.Add( this.lblHeadComment );
			this.lstRegisterList.Controls.Add( this.txtItemComment );
			this.lstRegisterList.Controls.Add( this.lblSupplement1 );
			this.lstRegisterList.Controls.Add( this.lblSupplement2 );
			this.lstRegisterList.Controls.Add( this.lblSupplement3 );
			this.lstRegisterList.Controls.Add( this.pnlCollectSubjectList );
			this.lstRegisterList.Controls.Add( this.pgPaging );
			this.lstRegisterList.Location = new System.Drawing.Point( 80, 136 );
			this.lstRegisterList.Name = "lstRegisterList";
			this.lstRegisterList.Size = new System.Drawing.Size( 792, 382 );
			this.lstRegisterList.TabIndex = 10;
			// 
			// btnSubjectSelect
			// 
			this.btnSubjectSelect.AutoSize = true;
			this.btnSubjectSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSubjectSelect.BackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSubjectSelect.FlatAppearance.BorderSize = 0;
			this.btnSubjectSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSubjectSelect.Image = ( (System.Drawing.Image)( resources.GetObject( "btnSubjectSelect.Image" ) ) );
			this.btnSubjectSelect.ImageHover = null;
			this.btnSubjectSelect.ImageInvalid = null;
			this.btnSubjectSelect.ImageNormal = null;
			this.btnSubjectSelect.Location = new System.Drawing.Point( 281, 127 );
			this.btnSubjectSelect.Margin = new System.Windows.Forms.Padding( 0 );
			this.btnSubjectSelect.Name = "btnSubjectSelect";
			this.btnSubjectSelect.Size = new System.Drawing.Size( 108, 30 );
			this.btnSubjectSelect.TabIndex = 29;
			this.btnSubjectSelect.UseVisualStyleBackColor = false;
			// 
			// imgRequired1
			// 
			this.imgRequired1.BackColor = System.Drawing.Color.White;
			this.imgRequired1.Image = ( (System.Drawing.Image)( resources.GetObject( "imgRequired1.Image" ) ) );
			this.imgRequired1.Location = new System.Drawing.Point( 69, 11 );
			this.imgRequired1.Name = "imgRequired1";
			this.imgRequired1.Size = new System.Drawing.Size( 31, 16 );
			this.imgRequired1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired1.TabIndex = 41;
			this.imgRequired1.TabStop = false;
			// 
			// imgRequired2
			// 
			this.imgRequired2.BackColor = System.Drawing.Color.White;
			this.imgRequired2.Image = ( (System.Drawing.Image)( resources.GetObject( "imgRequired2.Image" ) ) );
			this.imgRequired2.Location = new System.Drawing.Point( 90, 35 );
			this.imgRequired2.Name = "imgRequired2";
			this.imgRequired2.Size = new System.Drawing.Size( 31, 16 );
			this.imgRequired2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired2.TabIndex = 42;
			this.imgRequired2.TabStop = false;
			// 
			// imgRequired3
			// 
			this.imgRequired3.BackColor = System.Drawing.Color.White;
			this.imgRequired3.Image = ( (System.Drawing.Image)( resources.GetObject( "imgRequired3.Image" ) ) );
			this.imgRequired3.Location = new System.Drawing.Point( 89, 134 );
			this.imgRequired3.Name = "imgRequired3";
			this.imgRequired3.Size = new System.Drawing.Size( 31, 16 );
			this.imgRequired3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired3.TabIndex = 43;
			this.imgRequired3.TabStop = false;
			// 
			// imgRequired4
			// 
			this.imgRequired4.BackColor = System.Drawing.Color.White;
			this.imgRequired4.Image = ( (System.Drawing.Image)( resources.GetObject( "imgRequired4.Image" ) ) );
			this.imgRequired4.Location = new System.Drawing.Point( 79, 428 );
			this.imgRequired4.Name = "imgRequired4";
			this.imgRequired4.Size = new System.Drawing.Size( 31, 16 );
			this.imgRequired4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired4.TabIndex = 44;
			this.imgRequired4.TabStop = false;
			// 
			// lblHeadTitle
			// 
			this.lblHeadTitle.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblHeadTitle.Location = new System.Drawing.Point( 20, 9 );
			this.lblHeadTitle.Name = "lblHeadTitle";
			this.lblHeadTitle.Size = new System.Drawing.Size( 100, 21 );
			this.lblHeadTitle.TabIndex = 11;
			this.lblHeadTitle.Text = "タイトル";
			this.lblHeadTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtItemTitle
			// 
			this.txtItemTitle.Location = new System.Drawing.Point( 166, 9 );
			this.txtItemTitle.Name = "txtItemTitle";
			this.txtItemTitle.Size = new System.Drawing.Size( 300, 19 );
			this.txtItemTitle.TabIndex = 12;
			// 
			// lblHeadPurpose
			// 
			this.lblHeadPurpose.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblHeadPurpose.Location = new System.Drawing.Point( 20, 34 );
			this.lblHeadPurpose.Name = "lblHeadPurpose";
			this.lblHeadPurpose.Size = new System.Drawing.Size( 100, 21 );
			this.lblHeadPurpose.TabIndex = 13;
			this.lblHeadPurpose.Text = "利用の目的";
			this.lblHeadPurpose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtItemPurpose
			// 
			this.txtItemPurpose.Location = new System.Drawing.Point( 166, 34 );
			this.txtItemPurpose.Multiline = true;
			this.txtItemPurpose.Name = "txtItemPurpose";
			this.txtItemPurpose.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtItemPurpose.Size = new System.Drawing.Size( 500, 70 );
			this.txtItemPurpose.TabIndex = 14;
			// 
			// lblHeadCollectSubject
			// 
			this.lblHeadCollectSubject.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblHeadCollectSubject.Location = new System.Drawing.Point( 20, 132 );
			this.lblHeadCollectSubject.Name = "lblHeadCollectSubject";
			this.lblHeadCollectSubject.Size = new System.Drawing.Size( 100, 21 );
			this.lblHeadCollectSubject.TabIndex = 18;
			this.lblHeadCollectSubject.Text = "収集対象者";
			this.lblHeadCollectSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblItemSubject
			// 
			this.lblItemSubject.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblItemSubject.Location = new System.Drawing.Point( 166, 132 );
			this.lblItemSubject.Name = "lblItemSubject";
			this.lblItemSubject.Size = new System.Drawing.Size( 120, 21 );
			this.lblItemSubject.TabIndex = 20;
			this.lblItemSubject.Text = "収集対象者一覧";
			this.lblItemSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHeadCollectPeriod
			// 
			this.lblHeadCollectPeriod.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblHeadCollectPeriod.Location = new System.Drawing.Point( 20, 426 );
			this.lblHeadCollectPeriod.Name = "lblHeadCollectPeriod";
			this.lblHeadCollectPeriod.Size = new System.Drawing.Size( 100, 21 );
			this.lblHeadCollectPeriod.TabIndex = 21;
			this.lblHeadCollectPeriod.Text = "収集期間";
			this.lblHeadCollectPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlItemPeriodBefore
			// 
			this.pnlItemPeriodBefore.Controls.Add( this.cmbYearBefore );
			this.pnlItemPeriodBefore.Controls.Add( this.lblYearBefore );
			this.pnlItemPeriodBefore.Controls.Add( this.cmbMonthBefore );
			this.pnlItemPeriodBefore.Controls.Add( this.lblMonthBefore );
			this.pnlItemPeriodBefore.Controls.Add( this.cmbDayBefore );
			this.pnlItemPeriodBefore.Controls.Add( this.lblDayBefore );
			this.pnlItemPeriodBefore.Location = new System.Drawing.Point( 166, 427 );
			this.pnlItemPeriodBefore.Name = "pnlItemPeriodBefore";
			this.pnlItemPeriodBefore.Size = new System.Drawing.Size( 231, 20 );
			this.pnlItemPeriodBefore.TabIndex = 22;
			// 
			// cmbYearBefore
			// 
			this.cmbYearBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYearBefore.FormattingEnabled = true;
			this.cmbYearBefore.Location = new System.Drawing.Point( 0, 0 );
			this.cmbYearBefore.Name = "cmbYearBefore";
			this.cmbYearBefore.Size = new System.Drawing.Size( 64, 20 );
			this.cmbYearBefore.TabIndex = 51;
			// 
			// lblYearBefore
			// 
			this.lblYearBefore.AutoSize = true;
			this.lblYearBefore.BackColor = System.Drawing.Color.White;
			this.lblYearBefore.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblYearBefore.Location = new System.Drawing.Point( 70, 4 );
			this.lblYearBefore.Name = "lblYearBefore";
			this.lblYearBefore.Size = new System.Drawing.Size( 17, 12 );
			this.lblYearBefore.TabIndex = 52;
			this.lblYearBefore.Text = "年";
			this.lblYearBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbMonthBefore
			// 
			this.cmbMonthBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonthBefore.FormattingEnabled = true;
			this.cmbMonthBefore.Location = new System.Drawing.Point( 93, 0 );
			this.cmbMonthBefore.Name = "cmbMonthBefore";
			this.cmbMonthBefore.Size = new System.Drawing.Size( 43, 20 );
			this.cmbMonthBefore.TabIndex = 53;
			// 
			// lblMonthBefore
			// 
			this.lblMonthBefore.AutoSize = true;
			this.lblMonthBefore.BackColor = System.Drawing.Color.White;
			this.lblMonthBefore.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblMonthBefore.Location = new System.Drawing.Point( 142, 4 );
			this.lblMonthBefore.Name = "lblMonthBefore";
			this.lblMonthBefore.Size = new System.Drawing.Size( 17, 12 );
			this.lblMonthBefore.TabIndex = 54;
			this.lblMonthBefore.Text = "月";
			this.lblMonthBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbDayBefore
			// 
			this.cmbDayBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDayBefore.FormattingEnabled = true;
			this.cmbDayBefore.Location = new System.Drawing.Point( 165, 0 );
			this.cmbDayBefore.Name = "cmbDayBefore";
			this.cmbDayBefore.Size = new System.Drawing.Size( 43, 20 );
			this.cmbDayBefore.TabIndex = 55;
			// 
			// lblDayBefore
			// 
			this.lblDayBefore.AutoSize = true;
			this.lblDayBefore.BackColor = System.Drawing.Color.White;
			this.lblDayBefore.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblDayBefore.Location = new System.Drawing.Point( 214, 4 );
			this.lblDayBefore.Name = "lblDayBefore";
			this.lblDayBefore.Size = new System.Drawing.Size( 17, 12 );
			this.lblDayBefore.TabIndex = 56;
			this.lblDayBefore.Text = "日";
			this.lblDayBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSeparator1
			// 
			this.lblSeparator1.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblSeparator1.Location = new System.Drawing.Point( 403, 427 );
			this.lblSeparator1.Name = "lblSeparator1";
			this.lblSeparator1.Size = new System.Drawing.Size( 20, 19 );
			this.lblSeparator1.TabIndex = 23;
			this.lblSeparator1.Text = "～";
			this.lblSeparator1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlItemPeriodAfter
			// 
			this.pnlItemPeriodAfter.Controls.Add( this.cmbYearAfter );
			this.pnlItemPeriodAfter.Controls.Add( this.lblYearAfter );
			this.pnlItemPeriodAfter.Controls.Add( this.cmbMonthAfter );
			this.pnlItemPeriodAfter.Controls.Add( this.lblMonthAfter );
			this.pnlItemPeriodAfter.Controls.Add( this.cmbDayAfter );
			this.pnlItemPeriodAfter.Controls.Add( this.lblDayAfter );
			this.pnlItemPeriodAfter.Location = new System.Drawing.Point( 426, 427 );
			this.pnlItemPeriodAfter.Name = "pnlItemPeriodAfter";
			this.pnlItemPeriodAfter.Size = new System.Drawing.Size( 231, 20 );
			this.pnlItemPeriodAfter.TabIndex = 24;
			// 
			// cmbYearAfter
			// 
			this.cmbYearAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYearAfter.FormattingEnabled = true;
			this.cmbYearAfter.Location = new System.Drawing.Point( 0, 0 );
			this.cmbYearAfter.Name = "cmbYearAfter";
			this.cmbYearAfter.Size = new System.Drawing.Size( 64, 20 );
			this.cmbYearAfter.TabIndex = 61;
			// 
			// lblYearAfter
			// 
			this.lblYearAfter.AutoSize = true;
			this.lblYearAfter.BackColor = System.Drawing.Color.White;
			this.lblYearAfter.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblYearAfter.Location = new System.Drawing.Point( 70, 4 );
			this.lblYearAfter.Name = "lblYearAfter";
			this.lblYearAfter.Size = new System.Drawing.Size( 17, 12 );
			this.lblYearAfter.TabIndex = 62;
			this.lblYearAfter.Text = "年";
			this.lblYearAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbMonthAfter
			// 
			this.cmbMonthAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonthAfter.FormattingEnabled = true;
			this.cmbMonthAfter.Location = new System.Drawing.Point( 93, 0 );
			this.cmbMonthAfter.Name = "cmbMonthAfter";
			this.cmbMonthAfter.Size = new System.Drawing.Size( 43, 20 );
			this.cmbMonthAfter.TabIndex = 63;
			// 
			// lblMonthAfter
			// 
			this.lblMonthAfter.AutoSize = true;
			this.lblMonthAfter.BackColor = System.Drawing.Color.White;
			this.lblMonthAfter.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblMonthAfter.Location = new System.Drawing.Point( 142, 4 );
			this.lblMonthAfter.Name = "lblMonthAfter";
			this.lblMonthAfter.Size = new System.Drawing.Size( 17, 12 );
			this.lblMonthAfter.TabIndex = 64;
			this.lblMonthAfter.Text = "月";
			this.lblMonthAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbDayAfter
			// 
			this.cmbDayAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDayAfter.FormattingEnabled = true;
			this.cmbDayAfter.Location = new System.Drawing.Point( 165, 0 );
			this.cmbDayAfter.Name = "cmbDayAfter";
			this.cmbDayAfter.Size = new System.Drawing.Size( 43, 20 );
			this.cmbDayAfter.TabIndex = 65;
			// 
			// lblDayAfter
			// 
			this.lblDayAfter.AutoSize = true;
			this.lblDayAfter.BackColor = System.Drawing.Color.White;
			this.lblDayAfter.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblDayAfter.Location = new System.Drawing.Point( 214, 4 );
			this.lblDayAfter.Name = "lblDayAfter";
			this.lblDayAfter.Size = new System.Drawing.Size( 17, 12 );
			this.lblDayAfter.TabIndex = 66;
			this.lblDayAfter.Text = "日";
			this.lblDayAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeadComment
			// 
			this.lblHeadComment.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblHeadComment.Location = new System.Drawing.Point( 20, 450 );
			this.lblHeadComment.Name = "lblHeadComment";
			this.lblHeadComment.Size = new System.Drawing.Size( 100, 21 );
			this.lblHeadComment.TabIndex = 27;
			this.lblHeadComment.Text = "コメント";
			this.lblHeadComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtItemComment
			// 
			this.txtItemComment.Location = new System.Drawing.Point( 166, 450 );
			this.txtItemComment.Multiline = true;
			this.txtItemComment.Name = "txtItemComment";
			this.txtItemComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtItemComment.Size = new System.Drawing.Size( 500, 100 );
			this.txtItemComment.TabIndex = 28;
			// 
			// lblSupplement1
			// 
			this.lblSupplement1.BackColor = System.Drawing.Color.White;
			this.lblSupplement1.Font = new System.Drawing.Font( "MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblSupplement1.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 221 ) ) ) ), ( (int)( ( (byte)( 40 ) ) ) ), ( (int)( ( (byte)( 127 ) ) ) ) );
			this.lblSupplement1.Location = new System.Drawing.Point( 469, 11 );
			this.lblSupplement1.Name = "lblSupplement1";
			this.lblSupplement1.Size = new System.Drawing.Size( 100, 14 );
			this.lblSupplement1.TabIndex = 45;
			this.lblSupplement1.Text = "50文字以内";
			this.lblSupplement1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSupplement2
			// 
			this.lblSupplement2.BackColor = System.Drawing.Color.White;
			this.lblSupplement2.Font = new System.Drawing.Font( "MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblSupplement2.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 221 ) ) ) ), ( (int)( ( (byte)( 40 ) ) ) ), ( (int)( ( (byte)( 127 ) ) ) ) );
			this.lblSupplement2.Location = new System.Drawing.Point( 166, 106 );
			this.lblSupplement2.Name = "lblSupplement2";
			this.lblSupplement2.Size = new System.Drawing.Size( 100, 14 );
			this.lblSupplement2.TabIndex = 46;
			this.lblSupplement2.Text = "1000文字以内";
			this.lblSupplement2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSupplement3
			// 
			this.lblSupplement3.BackColor = System.Drawing.Color.White;
			this.lblSupplement3.Font = new System.Drawing.Font( "MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblSupplement3.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 221 ) ) ) ), ( (int)( ( (byte)( 40 ) ) ) ), ( (int)( ( (byte)( 127 ) ) ) ) );
			this.lblSupplement3.Location = new System.Drawing.Point( 166, 554 );
			this.lblSupplement3.Name = "lblSupplement3";
			this.lblSupplement3.Size = new System.Drawing.Size( 200, 14 );
			this.lblSupplement3.TabIndex = 47;
			this.lblSupplement3.Text = "200文字以内";
			this.lblSupplement3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCollectSubjectList
			// 
			this.pnlCollectSubjectList.Location = new System.Drawing.Point( 166, 161 );
			this.pnlCollectSubjectList.Name = "pnlCollectSubjectList";
			this.pnlCollectSubjectList.Size = new System.Drawing.Size( 518, 205 );
			this.pnlCollectSubjectList.TabIndex = 29;
			// 
			// pgPaging
			// 
			this.pgPaging.BackColor = System.Drawing.Color.White;
			this.pgPaging.CurrPage = 1;
			this.pgPaging.LastPage = 1;
			this.pgPaging.Location = new System.Drawing.Point( 283, 366 );
			this.pgPaging.Name = "pgPaging";
			this.pgPaging.Size = new System.Drawing.Size( 383, 31 );
			this.pgPaging.TabIndex = 31;
			this.pgPaging.TabStop = false;
			// 
			// btnBack
			// 
			this.btnBack.AutoSize = true;
			this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.Image = ( (System.Drawing.Image)( resources.GetObject( "btnBack.Image" ) ) );
			this.btnBack.ImageHover = null;
			this.btnBack.ImageInvalid = null;
			this.btnBack.ImageNormal = null;
			this.btnBack.Location = new System.Drawing.Point( 60, 532 );
			this.btnBack.Margin = new System.Windows.Forms.Padding( 0 );
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size( 138, 43 );
			this.btnBack.TabIndex = 91;
			this.btnBack.UseVisualStyleBackColor = false;
			// 
			// btnNext
			// 
			this.btnNext.AutoSize = true;
			this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnNext.BackColor = System.Drawing.Color.Transparent;
			this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNext.FlatAppearance.BorderSize = 0;
			this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNext.Image = ( (System.Drawing.Image)( resources.GetObject( "btnNext.Image" ) ) );
			this.btnNext.ImageHover = null;
			this.btnNext.ImageInvalid = null;
			this.btnNext.ImageNormal = null;
			this.btnNext.Location = new System.Drawing.Point( 744, 532 );
			this.btnNext.Margin = new System.Windows.Forms.Padding( 0 );
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size( 138, 43 );
			this.btnNext.TabIndex = 92;
			this.btnNext.UseVisualStyleBackColor = false;
			// 
			// wbPurpose
			// 
			this.wbPurpose.Location = new System.Drawing.Point( 0, 0 );
			this.wbPurpose.Name = "wbPurpose";
			this.wbPurpose.Size = new System.Drawing.Size( 250, 250 );
			this.wbPurpose.TabIndex = 0;
			// 
			// FBSPROP0120
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.ClientSize = new System.Drawing.Size( 944, 602 );
			this.Controls.Add( this.btnNext );
			this.Controls.Add( this.btnBack );
			this.Controls.Add( this.lstRegisterList );
			this.Controls.Add( this.pictureBox1 );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "FBSPROP0120";
			this.ShowIcon = true;
			this.Text = "自動バックアップ\u3000専用ツール";
			this.Load += new System.EventHandler( this.Form_Load );
			( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).EndInit();
			this.pictureBox1.ResumeLayout( false );
			this.pictureBox1.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.picAttention ) ).EndInit();
			this.lstRegisterList.ResumeLayout( false );
			this.lstRegisterList.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.imgRequired1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.imgRequired2 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.imgRequired3 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.imgRequired4 ) ).EndInit();
			this.pnlItemPeriodBefore.ResumeLayout( false );
			this.pnlItemPeriodBefore.PerformLayout();
			this.pnlItemPeriodAfter.ResumeLayout( false );
			this.pnlItemPeriodAfter.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
	}
}
