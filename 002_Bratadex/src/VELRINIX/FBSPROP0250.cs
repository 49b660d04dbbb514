/*
 * A Windows form that lets the user pick employees from a list fetched from a web API, shown in a
 * grid 100 rows per page with a check box on each row. Show1 stores the session and the calling
 * form and then shows the form, whose Load handler shows a processing screen and sends the
 * request. dispScreen and dispScreen2 turn the response held in xmlMyNumberEmployeeSubjectList
 * into a full target list and a current-page list. Check marks live in a dictionary keyed by
 * employee id, so they survive page changes. The Back and add-register buttons both return to the
 * calling form; callers read the results through CollectionTarget and ClcTgtChecked.
 */
namespace VELRINIX
{
	public unsafe partial class FBSPROP0250 : VELRINIXExForm
	{
		#region "定数定義"

		#endregion "定数定義"

		#region "変数定義"

		/// <summary>
		/// Copied into every request; Show1 must set it before Show raises Load, because Load sends
		/// the request at once.
		/// </summary>
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		/// <summary>
		/// Form that Back and add-register reshow; Show1 replaces it only when given a non-null
		/// form.
		/// </summary>
		private VELRINIXExForm m_frmBackTo;

		/// <summary>
		/// Zero-based index of the page on screen, so page 1 of the pager is offset 0.
		/// </summary>
		private int lPageOffset;
		private int lLastPage;

		private Bratadex.CGridSingle gsCollectSubjectList;
		/// <summary>
		/// Every employee in the response, whatever page is shown; exposed through
		/// CollectionTarget.
		/// </summary>
		private System.Collections.Generic.List<Bratadex.Data.CMNCollectionTarget> m_lstClcTgt;
		/// <summary>
		/// Only the current page's employees; a grid row's RealRow indexes into this list.
		/// </summary>
		private System.Collections.Generic.List<Bratadex.Data.CMNCollectionTarget> m_lstClcTgtList;
		/// <summary>
		/// Check state per EmployeeId across all pages; dispScreen2 only adds missing keys and
		/// never clears it, so marks made on other pages are kept.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, bool> m_dicClcTgtChecked;

		#endregion "変数定義"

		#region "プロパティ定義"

		public System.Collections.Generic.List<Bratadex.Data.CMNCollectionTarget> CollectionTarget
		{
			get { return m_lstClcTgt; }
		}
		
		/// <summary>
		/// Returns the live dictionary itself, so a caller sees later changes.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, bool> ClcTgtChecked
		{
			get { return m_dicClcTgtChecked; }
		}
		
		#endregion "プロパティ定義"

		#region "パブリックメソッド"

		/// <summary>
		/// Returns false and shows nothing when the session id is null or empty; otherwise loads
		/// connection, client and login data from CParam and places this form over the calling
		/// form.
		/// </summary>
		public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
		{
			if (string.IsNullOrEmpty(strSessionId))
			{
				return false;
			}

			if (null != frmBackTo)
			{
				m_frmBackTo = frmBackTo;
			}

			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			this.setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
			this.setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
			this.setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

			// A disposed calling form's Location is not read, so the form keeps its own position.
			if (null != frmBackTo && !frmBackTo.IsDisposed)
			{
				this.Location = frmBackTo.Location;
				this.setLocation(this.Location);
			}

			// On the first Show, Load runs and sends the request with the session fields set just
			// above.
			this.Show();
			this.Activate();
			this.ActiveControl = null;

			return true;
		}

		/// <summary>
		/// An id with no dictionary entry counts as unchecked, the same as one stored as false.
		/// </summary>
		public bool CollectionTargetChecked(string EmployeeId)
		{
			if (m_dicClcTgtChecked.ContainsKey(EmployeeId) && m_dicClcTgtChecked[EmployeeId])
			{
				return true;
			}

			return false;
		}

		#endregion "パブリックメソッド"

		#region "プライベートメソッド"

		//
		// ＷＥＢ－ＡＰＩより従業員一覧を取得する。非同期通信。
		//
		private Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployeeSubjectList m_MyNumberGetEmployeeSubjectList = null;
		private Bratadex.Http.ResponseData.CMyNumberEmployeeSubjectListRoot xmlMyNumberEmployeeSubjectList = null;

		/// <summary>
		/// Fills in the stored session and terminal ids, ascending order and zero Limit and Offset,
		/// then starts the request and blocks in WaitForAsyncCompleted until it finishes; always
		/// returns 0.
		/// </summary>
		private int MyNumberGetEmployeeSubjectList_Request()
		{
			m_MyNumberGetEmployeeSubjectList.SessionId = m_strSessionId;
			m_MyNumberGetEmployeeSubjectList.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberGetEmployeeSubjectList.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
			m_MyNumberGetEmployeeSubjectList.Limit = 0;
			m_MyNumberGetEmployeeSubjectList.Offset = 0;

			m_MyNumberGetEmployeeSubjectList.AsyncRequest();
			m_MyNumberGetEmployeeSubjectList.WaitForAsyncCompleted();

			return 0;
		}

		/// <summary>
		/// Page count is the total divided by 100, rounded up: 250 gives 2 plus 1 for the remainder
		/// of 50, so 3 pages; 200 gives exactly 2; 0 gives 0.
		/// </summary>
		private int dispScreen()
		{
			int lTotal = System.Decimal.ToInt32(xmlMyNumberEmployeeSubjectList.Employees.Total);
			int lPageWork0 = lTotal / 100;
			int lLastPageWork2 = lPageWork0;

			if ((lTotal - (lPageWork0 * 100)) != 0)
			{
				lLastPageWork2++;
			}

			// The pager is reset to page 1, but the rows drawn are those of lPageOffset.
			pgPaging.LastPage = lLastPageWork2;
			pgPaging.CurrPage = 1;
			return dispScreen2(lPageOffset);
		}

		/// <summary>
		/// Rebuilds both target lists from the response and fills the grid with up to 100 entries
		/// starting at lPageNumber * 100.
		/// </summary>
		private int dispScreen2(int lPageNumber)
		{
			Bratadex.Data.CMNCollectionTarget clcTgt;
			Bratadex.Http.ResponseData.CMyNumberEmployeeSubject emp;
			Bratadex.Data.CMNCollectionTarget clcTgtWk;
			Bratadex.Http.ResponseData.CMyNumberEmployeeSubject empWk;

			int lTotal = 0;
			int idx;
			int idx2;
			int lPageOffsetWork;
			bool blCheckWork = false;

			// With no response, lTotal stays 0, both lists end empty and the grid gets zero rows.
			Bratadex.Http.ResponseData.CMyNumberEmployeeSubjectListRoot mylist = xmlMyNumberEmployeeSubjectList;
			if (null != mylist)
			{
				lTotal = decimal.ToInt32(mylist.Employees.Total);
			}

			//
			// 全対象者リストを作り直し。
			//
			m_lstClcTgtList.Clear();
			m_lstClcTgt.Clear();

			idx = 0;
			// Walks indexes 0 to lTotal - 1; null entries are skipped, so m_lstClcTgt can be
			// shorter than lTotal.
			if (0 < lTotal)
			{
				do
				{
					empWk = xmlMyNumberEmployeeSubjectList.Employees.Employee[idx];
					if (null != empWk)
					{
						clcTgtWk = new Bratadex.Data.CMNCollectionTarget();
						clcTgtWk.EmployeeId = empWk.EmployeeId;
						clcTgtWk.ControlType = empWk.ControlType;
						clcTgtWk.ControlNumber = empWk.ControlNumber;
						clcTgtWk.Department = empWk.Department;
						clcTgtWk.Name = empWk.LastName + " " + empWk.FirstName;
						clcTgtWk.Email = empWk.Email;
						// Every target built here starts with Status -1.
						clcTgtWk.Status = -1;

						m_lstClcTgt.Add(clcTgtWk);
					}

					idx++;
				} while (idx < lTotal);
			}

			idx2 = 0;
			// Page index 2 with a total of 250 starts at 200 and stops at 250, giving 50 rows; a
			// full page stops after 100 positions, null entries counted.
			lPageOffsetWork = lPageNumber * 100;
			while (0 != lTotal && lPageOffsetWork < lTotal)
			{
				empWk = xmlMyNumberEmployeeSubjectList.Employees.Employee[lPageOffsetWork];
				if (null != empWk)
				{
					clcTgt = new Bratadex.Data.CMNCollectionTarget();
					clcTgt.EmployeeId = empWk.EmployeeId;
					clcTgt.ControlType = empWk.ControlType;
					clcTgt.ControlNumber = empWk.ControlNumber;
					clcTgt.Department = empWk.Department;
					clcTgt.Name = empWk.LastName + " " + empWk.FirstName;
					clcTgt.Email = empWk.Email;
					clcTgt.Status = -1;

					m_lstClcTgtList.Add(clcTgt);

					// New ids start unchecked; an existing entry, including one for a duplicate
					// id, keeps its value.
					if (!m_dicClcTgtChecked.ContainsKey(clcTgt.EmployeeId))
					{
						m_dicClcTgtChecked.Add(clcTgt.EmployeeId, false);
					}
				}

				idx2++;
				lPageOffsetWork++;
				if (idx2 >= 100)
				{
					break;
				}
			}

			// One grid row per entry on this page; OnGridRowLayouted fills each row by its index.
			gsCollectSubjectList.ComposeRows(m_lstClcTgtList.Count);
			gsCollectSubjectList.Layout();

			// Any check on any page enables add-register, not only checks on the page shown.
			if (0 != lTotal && m_dicClcTgtChecked.ContainsValue(true))
			{
				btnAddRegister.Enabled = true;
			}
			else
			{
				btnAddRegister.Enabled = false;
			}

			// Holds for every page number from 0 up, so the processing screen shown by Form_Load
			// is hidden here.
			if (1 <= lPageNumber + 1)
			{
				hideProcessingScreen();
				this.Refresh();
			}

			return 0;
		}


		#endregion "プライベートメソッド"

		#region "イベントハンドラ"

		/// <summary>
		/// The processing screen stays up until dispScreen2 hides it.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			dispProcessingScreen("取得中", true);
			MyNumberGetEmployeeSubjectList_Request();
		}
		
		/// <summary>
		/// Marks only the current page's employees as checked, then ticks every grid row's check
		/// box in column 4; entries for other pages are left unchanged.
		/// </summary>
		private void btnCheckIn_Click(object sender, System.EventArgs e)
		{
			int idx;
			int cnt;
			int rows;

			cnt = m_lstClcTgtList.Count;
			idx = 0;
			if (0 < cnt)
			{
				do
				{
					if (m_dicClcTgtChecked.ContainsKey(m_lstClcTgtList[idx].EmployeeId))
					{
						m_dicClcTgtChecked[m_lstClcTgtList[idx].EmployeeId] = true;
					}

					idx = idx + 1;
				} while (idx < cnt);
			}
			
			rows = gsCollectSubjectList.Grid.Rows.Count;
			idx = 0;
			if (0 < rows)
			{
				do
				{
					(gsCollectSubjectList.Grid.Rows[idx].Cell[4].Ctrl as Bratadex.CGridCellCheckBox).CheckBox.Checked = true;
					idx = idx + 1;
				} while (idx < rows);
			}
		}

		/// <summary>
		/// Mirror of btnCheckIn_Click: unchecks the current page's employees and clears every row's
		/// check box.
		/// </summary>
		private void btnCheckOut_Click(object sender, System.EventArgs e)
		{
			int idx;
			int cnt;
			int rows;

			cnt = m_lstClcTgtList.Count;
			idx = 0;
			if (0 < cnt)
			{
				do
				{
					if (m_dicClcTgtChecked.ContainsKey(m_lstClcTgtList[idx].EmployeeId))
					{
						m_dicClcTgtChecked[m_lstClcTgtList[idx].EmployeeId] = false;
					}

					idx = idx + 1;
				} while (idx < cnt);
			}

			rows = gsCollectSubjectList.Grid.Rows.Count;
			idx = 0;
			if (0 < rows)
			{
				do
				{
					(gsCollectSubjectList.Grid.Rows[idx].Cell[4].Ctrl as Bratadex.CGridCellCheckBox).CheckBox.Checked = false;
					idx = idx + 1;
				} while (idx < rows);
			}
		}

		/// <summary>
		/// Moves the calling form to this form's position, shows it, then closes this form with
		/// false as the first argument; add-register differs only by passing true.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// 戻る
			m_frmBackTo.setLocation(this.Location);
			m_frmBackTo.Location = this.Location;
			m_frmBackTo.Show();
			m_frmBackTo.Activate();

			closeSelf(false, 79, false);
		}

		private void btnAddRegister_Click(object sender, System.EventArgs e)
		{
			// 追加登録
			m_frmBackTo.setLocation(this.Location);
			m_frmBackTo.Location = this.Location;
			m_frmBackTo.Show();
			m_frmBackTo.Activate();

			closeSelf(true, 79, false);
		}

		//
		// グリッドセルの格納処理。
		//
		private void OnGridRowLayouted(object sender, Bratadex.CGridRowLayoutedEventArgs e)
		{
			// Rows whose RealRow is outside the page list are left as they are, such as the 100
			// rows composed before any data arrives.
			Bratadex.CGridRow row = e.RowLayouted;

			int idx = row.RealRow;
			int cnt = m_lstClcTgtList.Count;
			if (0 <= idx && idx < cnt)
			{
				Bratadex.Data.CMNCollectionTarget clcTgt = m_lstClcTgtList[idx];

				row.Cell[0].Ctrl.Text = clcTgt.ControlNumber;
				row.Cell[1].Ctrl.Text = clcTgt.Department;
				row.Cell[2].Ctrl.Text = clcTgt.Name;
				row.Cell[3].Ctrl.Text = clcTgt.Email;

				(row.Cell[4].Ctrl as Bratadex.CGridCellCheckBox).CheckBox.Checked = m_dicClcTgtChecked[clcTgt.EmployeeId];
			}
		}

		/// <summary>
		/// Stores true for a CheckOn command and false for any other, then enables add-register
		/// only while some employee on any page is checked.
		/// </summary>
		private void OnGridRowCommanded(object sender, Bratadex.CGridRowCommandedEventArgs e)
		{
			int idx = e.RowCommanded.RealRow;
			if (idx < m_lstClcTgtList.Count)
			{
				string empId = m_lstClcTgtList[idx].EmployeeId;

				bool blChecked = (e.Command == Bratadex.GridRowCommand.CheckOn ? true : false);

				if (m_dicClcTgtChecked.ContainsKey(empId))
				{
					m_dicClcTgtChecked[empId] = blChecked;
				}

				if (!m_dicClcTgtChecked.ContainsValue(true))
				{
					btnAddRegister.Enabled = false;
				}
				else
				{
					btnAddRegister.Enabled = true;
				}
			}
		}

		private void pgPaging_OnCurrPageGotFocus(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// NewCurrPage is 1-based: page 3 gives offset 2, drawing entries 200 to 299.
		/// </summary>
		private void pgPaging_OnCurrPageChanged(object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
		{
			System.Diagnostics.Debug.WriteLine(string.Format("curr page = {0}", e.NewCurrPage));

			int iPageOffset = e.NewCurrPage - 1;

			lPageOffset = iPageOffset;

			dispScreen2(iPageOffset);
		}

		#endregion "イベントハンドラ"

		#region "コンストラクタ・デストラクタ"

		/// <summary>
		/// blOwnDisposed becomes true only after every step succeeds; if any step throws, the
		/// finally block disposes the form and the exception still propagates.
		/// </summary>
		public FBSPROP0250()
		{
			bool blOwnDisposed = false;

			try
			{
				//
				// フォーム初期化。
				//

				InitializeComponent();

				//
				// データ初期化
				//

				m_strSessionId = null;
				m_strTerminalAuthId = null;

				lPageOffset = 0;
				lLastPage = 0;

				m_dicClcTgtChecked = new System.Collections.Generic.Dictionary<string, bool>();
				m_lstClcTgtList = new System.Collections.Generic.List<Bratadex.Data.CMNCollectionTarget>();
				m_lstClcTgt = new System.Collections.Generic.List<Bratadex.Data.CMNCollectionTarget>();
				xmlMyNumberEmployeeSubjectList = null;

				//
				// 各WEB-API呼出クラスのインスタンス化
				//

				m_MyNumberGetEmployeeSubjectList = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployeeSubjectList();

				//
				// グリッドの初期化。
				//

				gsCollectSubjectList = new Bratadex.CGridSingle();

				// Column order fixes the cell indexes 0 to 4 used by OnGridRowLayouted and the
				// check handlers, with 4 as the check box.
				gsCollectSubjectList.AddCol("社員・管理番号", 100, typeof(Bratadex.CGridCellTextBox));
				gsCollectSubjectList.AddCol("部署", 80, typeof(Bratadex.CGridCellTextBox));
				gsCollectSubjectList.AddCol("氏名", 160, typeof(Bratadex.CGridCellTextBox));
				gsCollectSubjectList.AddCol("メールアドレス", 160, typeof(Bratadex.CGridCellTextBox));
				gsCollectSubjectList.AddCol("選択", 42, typeof(Bratadex.CGridCellCheckBox));

				//ブロックのバックグラウンド色。
				System.Drawing.Color gray1 = System.Drawing.Color.FromArgb(242, 242, 242);

				gsCollectSubjectList.Grid.Cols[0].BackColor = gray1;
				gsCollectSubjectList.Grid.Cols[1].BackColor = gray1;
				gsCollectSubjectList.Grid.Cols[2].BackColor = gray1;
				gsCollectSubjectList.Grid.Cols[3].BackColor = gray1;
				gsCollectSubjectList.Grid.Cols[4].BackColor = gray1;

				gsCollectSubjectList.Grid.Cols[4].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

				gsCollectSubjectList.Grid.ColHeight = 30;
				gsCollectSubjectList.Grid.RowHeight = 30;

				// The grid is hosted inside pictureBox1, so its position is relative to that
				// picture box.
				gsCollectSubjectList.CreateContainer(pictureBox1);

				gsCollectSubjectList.Grid.OnGridRowLayouted += new Bratadex.GridRowLayoutedHandler(OnGridRowLayouted);
				gsCollectSubjectList.Grid.OnGridRowCommanded += new Bratadex.GridRowCommandedHandler(OnGridRowCommanded);

				gsCollectSubjectList.SetSizeAndPosition(new System.Drawing.Point(145, 100),
				                                        new System.Drawing.Size(538, 321));
				// 100 rows matches the page size used by dispScreen2.
				gsCollectSubjectList.ComposeRows(100);
				gsCollectSubjectList.Layout();

				//
				// 画像ロード
				//

				btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
				btnAddRegister.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClcTgtUsrAddRgt.png"));
				btnAddRegister.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClcTgtUsrAddRgtOv.png"));
				btnCheckIn.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnChkOnAll.png"));
				btnCheckIn.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnChkOnAllOv.png"));
				btnCheckOut.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnChkOffAll.png"));
				btnCheckOut.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnChkOffAllOv.png"));

				//
				// イベントハンドラ定義。
				//

				btnBack.Click += new System.EventHandler(btnBack_Click);
				btnAddRegister.Click += new System.EventHandler(btnAddRegister_Click);
				btnCheckIn.Click += new System.EventHandler(btnCheckIn_Click);
				btnCheckOut.Click += new System.EventHandler(btnCheckOut_Click);
				//グリッドページャー現在ページGotFocusイベント
				pgPaging.CurrPageGotFocus +=new	System.EventHandler(pgPaging_OnCurrPageGotFocus);
				pgPaging.CurrPageChanged +=new	Bratadex.Delegate.CurrPageChangedHandler(pgPaging_OnCurrPageChanged);

				//
				// リクエスト完了通知イベントで非同期処理
				//

				m_MyNumberGetEmployeeSubjectList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberGetEmployeeSubjectList_OnAsyncRequestResultRetrieved);

				// Set last, so the finally block skips disposal only when the whole constructor
				// ran.
				blOwnDisposed = true;
			}
			finally
			{
				if (!blOwnDisposed)
				{
					//自身のフォームを解放。
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Disposes the component container only when one exists.
		/// </summary>
		private void DisposeComponents()
		{
			if (null != components)
			{
				components.Dispose();
			}
		}
		
		#endregion "コンストラクタ・デストラクタ"
		
		#region "Windows フォーム デザイナで生成されたコード"

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0250));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIX.VELRINIXLabel();
			this.lblMessage1 = new VELRINIX.VELRINIXLabel();
			this.pgPaging = new VELRINIX.FBSPROP0050_Page();
			this.btnAddRegister = new VELRINIX.VELRINIXImageButton();
			this.btnBack = new VELRINIX.VELRINIXImageButton();
			this.btnCheckIn = new VELRINIX.VELRINIXImageButton();
			this.btnCheckOut = new VELRINIX.VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pictureBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Controls.Add(this.lblTitle);
			this.pictureBox1.Controls.Add(this.lblMessage1);
			this.pictureBox1.Location = new System.Drawing.Point(64, 30);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(816, 500);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(682, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "マイナンバー収集対象者選択";
			// 
			// lblMessage1
			// 
			this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage1.Location = new System.Drawing.Point(21, 37);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.ReadOnly = true;
			this.lblMessage1.Size = new System.Drawing.Size(670, 12);
			this.lblMessage1.TabIndex = 2;
			this.lblMessage1.TabStop = false;
			this.lblMessage1.Text = "収集対象者を選択してください。";
			// 
			// pgPaging
			// 
			this.pgPaging.BackColor = System.Drawing.Color.White;
			this.pgPaging.CurrPage = 1;
			this.pgPaging.LastPage = 1;
			this.pgPaging.Location = new System.Drawing.Point(364, 453);
			this.pgPaging.Name = "pgPaging";
			this.pgPaging.Size = new System.Drawing.Size(383, 31);
			this.pgPaging.TabIndex = 31;
			this.pgPaging.TabStop = false;
			// 
			// btnCheckIn
			// 
			this.btnCheckIn.AutoSize = true;
			this.btnCheckIn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCheckIn.BackColor = System.Drawing.Color.White;
			this.btnCheckIn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCheckIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCheckIn.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckIn.Image")));
			this.btnCheckIn.ImageHover = null;
			this.btnCheckIn.ImageInvalid = null;
			this.btnCheckIn.ImageNormal = null;
			this.btnCheckIn.Location = new System.Drawing.Point(460, 88);
			this.btnCheckIn.Margin = new System.Windows.Forms.Padding(0);
			this.btnCheckIn.Name = "btnCheckIn";
			this.btnCheckIn.Size = new System.Drawing.Size(140, 32);
			this.btnCheckIn.TabIndex = 81;
			this.btnCheckIn.UseVisualStyleBackColor = false;
			// 
			// btnCheckOut
			// 
			this.btnCheckOut.AutoSize = true;
			this.btnCheckOut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCheckOut.BackColor = System.Drawing.Color.White;
			this.btnCheckOut.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCheckOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCheckOut.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckOut.Image")));
			this.btnCheckOut.ImageHover = null;
			this.btnCheckOut.ImageInvalid = null;
			this.btnCheckOut.ImageNormal = null;
			this.btnCheckOut.Location = new System.Drawing.Point(607, 88);
			this.btnCheckOut.Margin = new System.Windows.Forms.Padding(0);
			this.btnCheckOut.Name = "btnCheckOut";
			this.btnCheckOut.Size = new System.Drawing.Size(140, 32);
			this.btnCheckOut.TabIndex = 82;
			this.btnCheckOut.UseVisualStyleBackColor = false;
			// 
			// btnAddRegister
			// 
			this.btnAddRegister.AutoSize = true;
			this.btnAddRegister.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddRegister.BackColor = System.Drawing.Color.Transparent;
			this.btnAddRegister.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddRegister.FlatAppearance.BorderSize = 0;
			this.btnAddRegister.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnAddRegister.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnAddRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddRegister.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRegister.Image")));
			this.btnAddRegister.ImageHover = null;
			this.btnAddRegister.ImageInvalid = null;
			this.btnAddRegister.ImageNormal = null;
			this.btnAddRegister.Location = new System.Drawing.Point(744, 532);
			this.btnAddRegister.Margin = new System.Windows.Forms.Padding(0);
			this.btnAddRegister.Name = "btnAddRegister";
			this.btnAddRegister.Size = new System.Drawing.Size(138, 43);
			this.btnAddRegister.TabIndex = 92;
			this.btnAddRegister.UseVisualStyleBackColor = false;
			// 
			// btnBack
			// 
			this.btnBack.AutoSize = true;
			this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = null;
			this.btnBack.ImageInvalid = null;
			this.btnBack.ImageNormal = null;
			this.btnBack.Location = new System.Drawing.Point(60, 532);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 91;
			this.btnBack.UseVisualStyleBackColor = false;
			// 
			// FBSPROP0250
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnAddRegister);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnCheckOut);
			this.Controls.Add(this.btnCheckIn);
			this.Controls.Add(this.pgPaging);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FBSPROP0250";
			this.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
	
		}

		private System.Windows.Forms.PictureBox pictureBox1;
		private VELRINIXLabel lblTitle;
		private VELRINIXLabel lblMessage1;
		private FBSPROP0050_Page pgPaging;
		private VELRINIXImageButton btnCheckIn;
		private VELRINIXImageButton btnCheckOut;
		private VELRINIXImageButton btnBack;
		private VELRINIXImageButton btnAddRegister;
		private System.ComponentModel.Container components;
		
		/// <summary>
		/// When disposing, base.Dispose runs in the finally block, so the base form is released
		/// even if component disposal throws.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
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
#endregion "Windows フォーム デザイナで生成されたコード"
	}
}
