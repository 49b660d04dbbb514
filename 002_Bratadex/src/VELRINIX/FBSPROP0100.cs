/*
 * Shows a paged list of collection requests fetched from the server, with a title search box,
 * detail, edit and cancel commands on each row, and buttons that open other screens. Form_Load,
 * the search button, the Enter key, Search and page changes all set lPageOffset and call
 * MyNumberGetRequestList_Request, which fills the one shared request object and starts it. The
 * handler registered for that request's result event works with dispScreen, which sizes the pager,
 * and dispScreen2, which copies up to 100 records into m_lstCollectionState. Grid row layout and
 * command events then read that list by row index. A search word counts as in flight until a page
 * is shown; after that, page changes repeat it.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Bratadex;
using Bratadex.Data;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIX;
using Bratadex.Http.ResponseData;
using VELRINIX;
#endregion

namespace VELRINIX
{
	public unsafe partial class FBSPROP0100 : VELRINIXExForm
	{
		/// <summary>
		/// Sent with every request and passed on to each screen opened from here.
		/// </summary>
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private VELRINIXExForm m_frmBackTo;
		/// <summary>
		/// Zero-based page index; the request offset is this times 100, and the pager shows it plus
		/// one.
		/// </summary>
		private int lPageOffset;
		private int lLastPage;
		/// <summary>
		/// Title sent by the latest request; dispScreen2 copies it to m_strSearchedWord when the
		/// result is shown.
		/// </summary>
		private string m_strSearchingWord;
		private string m_strSearchedWord;
		private CGridSingle gsCollectSubjectList;
		/// <summary>
		/// Records of the page on screen, indexed by the grid's RealRow in the row layout and
		/// command handlers.
		/// </summary>
		private List<CMNCollectionState> m_lstCollectionState;
		/// <summary>
		/// One request object is reused for every search and page change; each call overwrites all
		/// its fields.
		/// </summary>
		private CInterfaceMyNumberGetRequestList m_MyNumberGetRequestList;
		private CMyNumberRequestListRoot xmlMyNumberRequestList;

		/// <param name="strSessionId"></param>
		/// <param name="frmBackTo"></param>
		public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
		{
			// With no session id the form is not shown and false is returned.
			if( string.IsNullOrEmpty( strSessionId ) )
				return( false );

			if( null != frmBackTo )
				m_frmBackTo = frmBackTo;

			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			// Shared connection, client and login settings are copied from CParam before the form
			// is shown.
			setConnectSettings( CParam.m_p_cConnectSettings );
			setClientData( CParam.m_p_cClientData );
			setLoginData( CParam.m_p_cLoginData );

			// The form opens where the calling form stood, so moving between screens keeps the
			// window in place.
			if( null != frmBackTo && !frmBackTo.IsDisposed )
				setLocation( this.Location = frmBackTo.Location );
			Show();
			Activate();
			ActiveControl = null;
			return( true );
		}

		/// <summary>
		/// Repeats the last displayed search at the current page, behind the processing screen that
		/// dispScreen2 hides.
		/// </summary>
		public bool Search()
		{
			dispProcessingScreen("取得中", true);
			MyNumberGetRequestList_Request(m_strSearchedWord);
			return(true);
		}

		/// <param name="strTitle"></param>
		private int
			MyNumberGetRequestList_Request(
				string strTitle
				)
		{
			m_MyNumberGetRequestList.SessionId = m_strSessionId;
			m_MyNumberGetRequestList.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberGetRequestList.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Desc;
			m_MyNumberGetRequestList.Limit = 100;
			// For example, page index 2 asks for offset 200, which is records 201 to 300 in
			// descending order.
			m_MyNumberGetRequestList.Offset = lPageOffset * 100;
			m_MyNumberGetRequestList.Title = strTitle;
			m_strSearchingWord = strTitle;
			// The request is started and then waited on; the return value is always 0 and no
			// caller reads it.
			m_MyNumberGetRequestList.AsyncRequest();
			m_MyNumberGetRequestList.WaitForAsyncCompleted();
			return 0;
		}

		private int dispScreen()
		{
			int Total;
			int lastPage;

			// Rounds up to whole pages of 100: a total of 250 gives 2 with remainder 50, so 3
			// pages; 200 gives 2; 0 gives 0.
			Total = decimal.ToInt32(xmlMyNumberRequestList.Requests.Total);
			lastPage = Total / 100;
			if ((Total - (lastPage * 100)) != 0)
				lastPage++;
			pgPaging.LastPage = lastPage;
			pgPaging.CurrPage = lPageOffset + 1;
			return dispScreen2(lPageOffset);
		}

		/// <param name="lPageNumber"></param>
		private int dispScreen2(int lPageNumber)
		{
			CMNCollectionState cCollectSubject;
			CMyNumberRequest cRequest;
			int lRecCnt,lTotal=0;

			if(null!=xmlMyNumberRequestList)
				lTotal = decimal.ToInt32(xmlMyNumberRequestList.Requests.Total);
			// No message appears on the first load, because m_strSearchedWord is still null until
			// this method has run once.
			if((null!=m_strSearchedWord)&&(0==lTotal))
				Module1.ShowMessage( VELRINIXMessageCode.MEPCP116, null);

			m_strSearchedWord = m_strSearchingWord;
			// The list is cleared so that grid row indexes refer only to the page being shown.
			m_lstCollectionState.Clear();

			// The response holds only the requested page, so lRecCnt indexes it from 0. With a
			// total of 250 on page index 2, 200 + lRecCnt < 250 stops after 50 rows. Null entries
			// are skipped, so the list can hold fewer rows than the loop ran.
			for(lRecCnt=0; 0!=lTotal && lPageNumber * 100 + lRecCnt < lTotal; lRecCnt++)
			{
				cRequest = xmlMyNumberRequestList.Requests.Request[lRecCnt];
				if(null!=cRequest)
				{
					cCollectSubject = new CMNCollectionState();
					cCollectSubject.RequestID = cRequest.RequestId;
					cCollectSubject.RequestStep = cRequest.RequestStep;
					cCollectSubject.Title = cRequest.Title;
					// Line breaks in the purpose become spaces before it is put in the grid cell.
					cCollectSubject.Purpose = cRequest.Purpose.Replace("\n", " ");
					cCollectSubject.RequestEnd = cRequest.RequestEnd;
					cCollectSubject.CreateDate = cRequest.CreateDate;
					cCollectSubject.RegistrationCount = cRequest.RegistrationCount;
					cCollectSubject.RequestCount = cRequest.RequestCount;
					cCollectSubject.Cancel = cRequest.Cancel;
					cCollectSubject.CancelPropriety = cRequest.CancelPropriety;
					m_lstCollectionState.Add(cCollectSubject);
				}
				if(lRecCnt + 1 >= 100)
					break;
			}
			// Row count follows the list, and Layout raises a row layout event for each row, which
			// fills its cells.
			gsCollectSubjectList.ComposeRows(m_lstCollectionState.Count);
			gsCollectSubjectList.Layout();

			// True for any page index of zero or more, so the processing screen is hidden once the
			// rows are laid out.
			if(1 <= lPageNumber + 1)
			{
				hideProcessingScreen();
				this.Refresh();
			}

			return 0;
		}

		/// <param name="strText"></param>
		private string getPurposeText(string strText)
		{
			// Text longer than 40 characters becomes its first 39 plus an ellipsis, 40 in all;
			// exactly 40 stays as is.
			if(strText.Length > 40)
				return strText.Substring(0,39) + "…";
			return strText;
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form_Load(object sender, EventArgs e)
		{
			dispProcessingScreen("取得中", true);
			// The first load asks for page index 0, set in the constructor, with an empty title.
			MyNumberGetRequestList_Request("");
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBack_Click(object sender, EventArgs e)
		{
			// Opens FBSPROP0090 with the same ids and closes this form, not just hiding it.
			FBSPROP0090 frmM0140;
			frmM0140 = new FBSPROP0090();
			frmM0140.Show1(m_strSessionId, m_strTerminalAuthId, this);
			Close();
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSearchTitle_Click(object sender, EventArgs e)
		{

			txtSearchTitle.Text= txtSearchTitle.Text.Trim(' ');
			if( !Regex.IsMatch(txtSearchTitle.Text, "^[ ]+$") )
			{
				dispProcessingScreen("取得中", true);
				// A new search always starts at the first page. Silver text is the placeholder,
				// which is sent as an empty title.
				lPageOffset = 0;
				MyNumberGetRequestList_Request(Color.Silver == txtSearchTitle.ForeColor ? "" : txtSearchTitle.Text);
			}
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMyNumManageMenu_Click(object sender, EventArgs e)
		{
			// The form is hidden, not closed, and is passed to the next screen as its back-to
			// form.
			this.Hide( );

			FBSPROP0030 frmM0030;
			frmM0030 = new FBSPROP0030( );
			frmM0030.Show1(m_strSessionId, m_strTerminalAuthId, this );
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCollectMake_Click(object sender, System.EventArgs e)
		{
			this.Hide( );

			FBSPROP0120 frmM0120;
			frmM0120= new FBSPROP0120();
			frmM0120.Show1(m_strSessionId, m_strTerminalAuthId, this );
		}

		private void btnDetail_Click(object sender, EventArgs e)
		{
			string strRequestID;
			// The handler receives the CGridRowCommandedEventArgs that OnGridRowCommanded passes
			// on as EventArgs; RealRow is the same index OnGridRowLayouted uses.
			int lIndex = ((CGridRowCommandedEventArgs)e).RowCommanded.RealRow;
			// 対象行の情報を取得
			strRequestID = m_lstCollectionState[lIndex].RequestID;
			this.Hide( );
			FBSPROP0110 frmM0110;
			frmM0110 = new FBSPROP0110();
			frmM0110.Show1( m_strSessionId, m_strTerminalAuthId, strRequestID, this);
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			string strRequestID;
			int lIndex = ((CGridRowCommandedEventArgs)e).RowCommanded.RealRow;
			strRequestID = m_lstCollectionState[lIndex].RequestID;
			this.Hide( );
			FBSPROP0130 frmM0130;
			frmM0130 = new FBSPROP0130();
			frmM0130.Show1( m_strSessionId, m_strTerminalAuthId, strRequestID, this);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			string strRequestID;
			int lIndex = ((CGridRowCommandedEventArgs)e).RowCommanded.RealRow;
			strRequestID = m_lstCollectionState[lIndex].RequestID;
			this.Hide();
			FBSPROP0140 frmM0140;
			frmM0140 = new FBSPROP0140();
			frmM0140.Show1( m_strSessionId, m_strTerminalAuthId, strRequestID, this);
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtSearchTitle_KeyDown(object sender, KeyEventArgs e)
		{
			if(Keys.Return == e.KeyCode)
			{
				txtSearchTitle.Text= txtSearchTitle.Text.Trim(' ');
				// While the box has focus, the Enter handler has already cleared the placeholder,
				// so the text is sent as typed.
				if( !Regex.IsMatch(txtSearchTitle.Text, "^[ ]+$") )
				{
					dispProcessingScreen("取得中", true);
					lPageOffset = 0;
					MyNumberGetRequestList_Request(txtSearchTitle.Text);
				}
			}
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtSearchTitle_Enter(object sender, EventArgs e)
		{
			// While the grey placeholder is shown, it is cleared and the colour is reset.
			if(Color.Silver == txtSearchTitle.ForeColor)
			{
				txtSearchTitle.ForeColor = SystemColors.WindowText;
				txtSearchTitle.Text = "";
			}
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtSearchTitle_Leave(object sender, EventArgs e)
		{
			// An empty box gets a grey placeholder, which a search treats as an empty title.
			if( 1 > txtSearchTitle.Text.Length )
			{
				txtSearchTitle.ForeColor = Color.Silver;
				txtSearchTitle.Text = "ファイル名を入力してください。";
			}
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
		{
			int lIndex;
			int lLastIndex = m_lstCollectionState.Count;
			CMNCollectionState cSelection;
			CGridRow row = e.RowLayouted;

			lIndex = row.RealRow;
			// Grid rows with no matching record are left unchanged.
			if (0 <= lIndex && lIndex < lLastIndex)
			{
				cSelection = m_lstCollectionState[lIndex];
				CGridCellLabelTitled labelTitled = row.Cell[0].Ctrl as CGridCellLabelTitled;

				labelTitled.Title.Text = cSelection.Title;
				string CancelStr;
				if (cSelection.Cancel != 0)
				{
					// A cancelled request shows a red marker on the second line of the title cell.
					CancelStr = "\n取り消し済み";
				}
				else
				{
					CancelStr = "";
				}
				labelTitled.Content.Text = CancelStr;
				labelTitled.Content.ForeColor = Color.Red;
				
				row.Cell[1].Ctrl.Text = getPurposeText(cSelection.Purpose);
				row.Cell[1].Ctrl.ForeColor = Color.Red;
				row.Cell[2].Ctrl.Text = cSelection.RequestEnd;
				// Only the first 10 characters of CreateDate are shown, so it must be at least
				// that long.
				row.Cell[3].Ctrl.Text = cSelection.CreateDate.Substring(0, 10);
				// For example, 3 registered of 5 requested shows as "3件" and "／5件" on two lines.
				row.Cell[4].Ctrl.Text = cSelection.RegistrationCount + "件\n／" + cSelection.RequestCount + "件";

				CGridCellCommand5 command5 = row.Cell[5].Ctrl as CGridCellCommand5;
				// Edit is hidden for cancelled requests. Cancel shows only when the request is not
				// cancelled and CancelPropriety is nonzero.
				if (cSelection.Cancel != 0)
				{
					command5.EditButton.Visible = false;
				}
				else
				{
					command5.EditButton.Visible = true;
				}
				if (cSelection.Cancel == 0 && cSelection.CancelPropriety != 0)
				{
					command5.CancelButton.Visible = true;
				}
				else
				{
					command5.CancelButton.Visible = false;
				}

			}
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
		{
			Bratadex.GridRowCommand eCommand = e.Command;

			// Commands other than Detail, Edit and Cancel are ignored.
			switch (eCommand)
			{
				case Bratadex.GridRowCommand.Detail:
					btnDetail_Click(sender, e);
					break;
				case Bratadex.GridRowCommand.Edit:
					btnEdit_Click(sender, e);
					break;
				case Bratadex.GridRowCommand.Cancel:
					btnCancel_Click(sender, e);
					break;
			}

		}


#region pageing押下
		private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
		{

		}

		private void pgPaging_OnCurrPageChanged(object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
		{
			Debug.WriteLine(string.Format("curr page = {0}", e.NewCurrPage));
			dispProcessingScreen("取得中", true);
			// The pager is 1-based and the offset is 0-based. The request repeats the last
			// displayed search word, not the current box text.
			lPageOffset = e.NewCurrPage - 1;
			MyNumberGetRequestList_Request(m_strSearchedWord);
		}
#endregion

		public FBSPROP0100()
		{
			// If any step throws, fDone stays false and the finally block disposes the half-built
			// form.
			bool fDone = false;
			try
			{
				InitializeComponent();
				m_strSessionId = null;
				m_strTerminalAuthId = null;
				lPageOffset = 0;
				lLastPage = 0;
				m_strSearchingWord = null;
				m_strSearchedWord = null;
				m_lstCollectionState = new List<CMNCollectionState>();//リスト
				txtSearchTitle.Text = "";
				xmlMyNumberRequestList = null;
				m_MyNumberGetRequestList = new CInterfaceMyNumberGetRequestList();
				//
				// GridSingleコンテナ生成
				//
				gsCollectSubjectList = new CGridSingle();
				//
				// 出力項目定義
				//
				gsCollectSubjectList.AddCol("タイトル", 160, typeof(CGridCellLabelTitled));
				// Cells are addressed by index 0 to 5 in OnGridRowLayouted, so column order must
				// match these calls.
				gsCollectSubjectList.AddCol("利用の目的", 410, typeof(CGridCellLabel));
				gsCollectSubjectList.AddCol("期限", 90, typeof(CGridCellLabel));
				gsCollectSubjectList.AddCol("作成日", 90, typeof(CGridCellLabel));
				gsCollectSubjectList.AddCol("登録済み件数\n／収集依頼件数", 100, typeof(CGridCellLabel));
				gsCollectSubjectList.AddCol("　", 55, typeof(CGridCellCommand5));

				//
				// 表示項目定義
				//
				gsCollectSubjectList.Grid.Cols[0].BackColor
					= gsCollectSubjectList.Grid.Cols[1].BackColor
					= gsCollectSubjectList.Grid.Cols[2].BackColor
					= gsCollectSubjectList.Grid.Cols[3].BackColor
					= gsCollectSubjectList.Grid.Cols[4].BackColor
					= gsCollectSubjectList.Grid.Cols[5].BackColor = Color.FromArgb(242, 242, 242);

				gsCollectSubjectList.Grid.ColHeight = 30;
				gsCollectSubjectList.Grid.RowHeight = 65;

				gsCollectSubjectList.CreateContainer(this);
				// Row layout and row command events from the grid go to the handlers that fill
				// rows and dispatch commands.
				gsCollectSubjectList.Grid.OnGridRowLayouted += new GridRowLayoutedHandler(OnGridRowLayouted);
				gsCollectSubjectList.Grid.OnGridRowCommanded += new GridRowCommandedHandler(OnGridRowCommanded);
				Point pos = new Point(22, 123);
				Size siz = new Size(900,415);
				gsCollectSubjectList.SetSizeAndPosition(pos, siz);
				// The grid starts empty until the first result is shown.
				gsCollectSubjectList.ComposeRows(0);
				gsCollectSubjectList.Layout();	// 画面表示に反映させる

				// Normal and hover images come from manifest resources of the running assembly.
				btnBack.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				btnBack.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
				btnMyNumManageMenu.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoMgtMnu.png"));
				btnMyNumManageMenu.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoMgtMnuOv.png"));
				btnCollectMake.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqCrtNw.png"));
				btnCollectMake.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqCrtNwOv.png"));
				btnSearchTitle.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchSm.png"));
				btnSearchTitle.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchSmOv.png"));
								
				// イベントを登録します
				this.btnBack.Click += new EventHandler(btnBack_Click);
				this.btnSearchTitle.Click += new EventHandler(btnSearchTitle_Click);
				this.btnMyNumManageMenu.Click += new EventHandler(btnMyNumManageMenu_Click);
				this.btnCollectMake.Click += new EventHandler(btnCollectMake_Click);
				this.pgPaging.CurrPageGotFocus += new EventHandler(pgPaging_OnCurrPageGotFocus);
				this.pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(pgPaging_OnCurrPageChanged);
				// 
				// MNI：マイナンバー依頼検索
				// 
				m_MyNumberGetRequestList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberGetRequestList_OnAsyncRequestResultRetrieved);

				// Reached only after every step above has completed.
				fDone = true;
			}
			finally
			{
				if (!fDone)
					Dispose(true);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The base class is disposed in finally, even if ReleaseComponents throws.
			if (disposing)
			{
				try
				{
					ReleaseComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#region Windows フォーム デザイナで生成されたコード 
		private PictureBox pictureBox1;
		private VELRINIXLabel lblTitle;
		private System.Windows.Forms.Label lblHeadSearchTitle;
		private System.Windows.Forms.TextBox txtSearchTitle;
		private VELRINIXImageLabelButton btnSearchTitle;
		private VELRINIXImageButton btnMyNumManageMenu;
		private VELRINIXImageButton btnCollectMake;
		private FBSPROP0050_Page pgPaging;
		private VELRINIXImageButton btnBack;
		private System.ComponentModel.Container components;

		private void ReleaseComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0100));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIXLabel();
			this.lblHeadSearchTitle = new System.Windows.Forms.Label();
			this.txtSearchTitle = new System.Windows.Forms.TextBox();
			this.btnSearchTitle = new VELRINIXImageLabelButton();
			this.btnMyNumManageMenu = new VELRINIXImageButton();
			this.btnCollectMake = new VELRINIXImageButton();
			this.pgPaging = new VELRINIX.FBSPROP0050_Page();
			this.btnBack = new VELRINIX.VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;//transparent
			this.pictureBox1.Location = new System.Drawing.Point(1, 1);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(942, 600);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;//transparent
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 10);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(800, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "マイナンバー収集状況管理";
			// 
			// lblHeadSearchTitle
			// 
			this.lblHeadSearchTitle.Location = new System.Drawing.Point(606, 94);
			this.lblHeadSearchTitle.Name = "lblHeadSearchTitle";
			this.lblHeadSearchTitle.Size = new System.Drawing.Size(50, 22);
			this.lblHeadSearchTitle.TabIndex = 11;
			this.lblHeadSearchTitle.Text = "タイトル";
			this.lblHeadSearchTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSearchTitle
			// 
			this.txtSearchTitle.ForeColor = System.Drawing.Color.Silver;
			this.txtSearchTitle.Location = new System.Drawing.Point(662, 94);
			this.txtSearchTitle.Name = "txtSearchTitle";
			this.txtSearchTitle.Size = new System.Drawing.Size(206, 19);
			this.txtSearchTitle.TabIndex = 12;
			this.txtSearchTitle.WordWrap = false;
			this.txtSearchTitle.Enter += new System.EventHandler(this.txtSearchTitle_Enter);
			this.txtSearchTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchTitle_KeyDown);
			this.txtSearchTitle.Leave += new System.EventHandler(this.txtSearchTitle_Leave);
			// 
			// btnSearchTitle
			// 
			this.btnSearchTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSearchTitle.BackColor = System.Drawing.Color.Transparent;//transparent
			this.btnSearchTitle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSearchTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSearchTitle.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchTitle.Image")));
			this.btnSearchTitle.ImageHover = null;
			this.btnSearchTitle.ImageInvalid = null;
			this.btnSearchTitle.ImageNormal = null;
			this.btnSearchTitle.Location = new System.Drawing.Point(871, 91);
			this.btnSearchTitle.Margin = new System.Windows.Forms.Padding(0);
			this.btnSearchTitle.Name = "btnSearchTitle";
			this.btnSearchTitle.Size = new System.Drawing.Size(53, 25);
			this.btnSearchTitle.TabIndex = 13;
			this.btnSearchTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnMyNumManageMenu
			// 
			this.btnMyNumManageMenu.AutoSize = true;
			this.btnMyNumManageMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnMyNumManageMenu.BackColor = System.Drawing.Color.Transparent;//transparent
			this.btnMyNumManageMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnMyNumManageMenu.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMyNumManageMenu.FlatAppearance.BorderSize = 0;
			this.btnMyNumManageMenu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;//transparent
			this.btnMyNumManageMenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;//transparent
			this.btnMyNumManageMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMyNumManageMenu.Image = ((System.Drawing.Image)(resources.GetObject("btnMyNumManageMenu.Image")));
			this.btnMyNumManageMenu.ImageHover = null;
			this.btnMyNumManageMenu.ImageInvalid = null;
			this.btnMyNumManageMenu.ImageNormal = null;
			this.btnMyNumManageMenu.Location = new System.Drawing.Point(744, 31);
			this.btnMyNumManageMenu.Margin = new System.Windows.Forms.Padding(0);
			this.btnMyNumManageMenu.Name = "btnMyNumManageMenu";
			this.btnMyNumManageMenu.Size = new System.Drawing.Size(178, 30);
			this.btnMyNumManageMenu.TabIndex = 21;
			this.btnMyNumManageMenu.UseVisualStyleBackColor = false;
			// 
			// btnCollectMake
			// 
			this.btnCollectMake.AutoSize = true;
			this.btnCollectMake.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCollectMake.BackColor = System.Drawing.Color.Transparent;//transparent
			this.btnCollectMake.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCollectMake.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCollectMake.FlatAppearance.BorderSize = 0;
			this.btnCollectMake.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;//transparent
			this.btnCollectMake.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;//transparent
			this.btnCollectMake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCollectMake.Image = ((System.Drawing.Image)(resources.GetObject("btnCollectMake.Image")));
			this.btnCollectMake.ImageHover = null;
			this.btnCollectMake.ImageInvalid = null;
			this.btnCollectMake.ImageNormal = null;
			this.btnCollectMake.Location = new System.Drawing.Point(18, 54);
			this.btnCollectMake.Margin = new System.Windows.Forms.Padding(0);
			this.btnCollectMake.Name = "btnCollectMake";
			this.btnCollectMake.Size = new System.Drawing.Size(158, 43);
			this.btnCollectMake.TabIndex = 22;
			this.btnCollectMake.UseVisualStyleBackColor = false;
			// 
			// pgPaging
			// 
			this.pgPaging.BackColor = System.Drawing.Color.White;
			this.pgPaging.CurrPage = 1;
			this.pgPaging.LastPage = 1;
			this.pgPaging.Location = new System.Drawing.Point(539, 544);
			this.pgPaging.Name = "pgPaging";
			this.pgPaging.Size = new System.Drawing.Size(383, 31);
			this.pgPaging.TabIndex = 31;
			this.pgPaging.TabStop = false;
			// 
			// btnBack
			// 
			this.btnBack.AutoSize = true;
			this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBack.BackColor = System.Drawing.Color.Transparent;//transparent
			this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;//transparent
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;//transparent
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = null;
			this.btnBack.ImageInvalid = null;
			this.btnBack.ImageNormal = null;
			this.btnBack.Location = new System.Drawing.Point(18, 544);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 91;
			this.btnBack.UseVisualStyleBackColor = false;
			// 
			// FBSPROP0100
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;//white
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.pgPaging);
			this.Controls.Add(this.btnCollectMake);
			this.Controls.Add(this.btnMyNumManageMenu);
			this.Controls.Add(this.btnSearchTitle);
			this.Controls.Add(this.txtSearchTitle);
			this.Controls.Add(this.lblHeadSearchTitle);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FBSPROP0100";
			this.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

	}

}
