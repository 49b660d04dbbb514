/*
 * Edits an existing collection request on one form. Show1 stores the session, terminal and request
 * identifiers and shows the form, and the Load handler then sends one blocking request for the
 * request's employees. loadResult copies the response's employees into m_lstClcTgt, using
 * m_dicClcTgt keyed by EmployeeId to drop duplicates, and fills the title, purpose, period and
 * comment fields from m_CollectionState. dispScreen and dispScreen2 page that list 100 rows at a
 * time into m_lstClcTgtList, which the grid's row-layout handler reads. Rows are removed through
 * the grid's X button or added through FBSPROP0250, and Next validates the period and comment
 * before passing the state and the full list to FBSPROP0131.
 */
using Bratadex.Data;
using System;
namespace VELRINIX
{
	public unsafe partial class FBSPROP0130 : VELRINIXExForm
	{
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		/// <summary>
		/// The child selection form while it is open. btnSubjectSelect_Click recreates it when it
		/// is null or disposed, and closedVELRINIXProp0250Screen disposes it and sets it back to
		/// null.
		/// </summary>
		private VELRINIXExForm m_frm0250;
		/// <summary>
		/// Form shown again by Back; only assigned when Show1 receives a non-null form, so an
		/// earlier value is kept otherwise.
		/// </summary>
		private VELRINIXExForm m_frmBackTo;
		/// <summary>
		/// Zero-based page index; page n covers m_lstClcTgt entries n*100 through n*100+99, and the
		/// pager shows it as n+1.
		/// </summary>
		private int lPageOffset;
		private int lLastPage;
		private string m_strRequestID;
		private Bratadex.CGridSingle gsCollectSubjectList;
		private CMNCollectionState m_CollectionState;
		/// <summary>
		/// Full target list across all pages; every add and remove also updates m_dicClcTgt so the
		/// two hold the same employees.
		/// </summary>
		private System.Collections.Generic.List<CMNCollectionTarget> m_lstClcTgt;
		/// <summary>
		/// Copies of the entries on the current page only; grid row indices index into this list,
		/// not into m_lstClcTgt.
		/// </summary>
		private System.Collections.Generic.List<CMNCollectionTarget> m_lstClcTgtList;
		/// <summary>
		/// Keyed by EmployeeId to reject duplicates. loadResult clears the list but not this
		/// dictionary, so an id still present here is not added to the list again.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<string, object> m_dicClcTgt = new System.Collections.Generic.Dictionary<string, object>();
		private Bratadex.Http.VELRINIX.CInterfaceMyNumberGetRequest m_MyNumberGetRequest;
		private Bratadex.Http.ResponseData.CMyNumberRequestRoot xmlMyNumberRequest;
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
		private System.Windows.Forms.RichTextBox txtItemPurpose;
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
		private System.Windows.Forms.RichTextBox txtItemComment;
		private System.Windows.Forms.TextBox txtItemPurpose2;
		private VELRINIXImageLabelButton btnDropList;
		private VELRINIXPictureBox imgRequired1;
		private VELRINIXPictureBox imgRequired2;
		private System.Windows.Forms.Label lblSupplement1;
		private VELRINIXImageButton btnSubjectSelect;
		private System.Windows.Forms.Panel pnlCollectSubjectList;
		private FBSPROP0050_Page pgPaging;
		private VELRINIXImageButton btnBack;
		private VELRINIXImageButton btnNext;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Returns false without showing anything when the session id or request id is null or
		/// empty. On success it starts a fresh collection state and target list, so data from an
		/// earlier show is not reused.
		/// </summary>
		public bool Show1(string strSessionId, string strTerminalAuthId, string strRequestID, VELRINIXExForm frmBackTo)
		{
			bool result;
			if (string.IsNullOrEmpty(strSessionId))
			{
				result = false;
			}
			else
			{
				if (string.IsNullOrEmpty(strRequestID))
				{
					result = false;
				}
				else
				{
					if (frmBackTo != null)
					{
						this.m_frmBackTo = frmBackTo;
					}
					this.m_strSessionId = strSessionId;
					this.m_strTerminalAuthId = strTerminalAuthId;
					this.m_strRequestID = strRequestID;
					this.m_CollectionState = new CMNCollectionState();
					this.m_lstClcTgt = new System.Collections.Generic.List<CMNCollectionTarget>();
					// These settings are applied before base.Show(), which raises Load on the
					// first show and so runs the request after they are in place.
					this.setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
					this.setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
					this.setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);
					if (frmBackTo != null && !frmBackTo.IsDisposed)
					{
						// Both the Location property and setLocation take the back form's position
						// so this form opens where the previous one stood; a disposed back form is
						// skipped.
						System.Drawing.Point point = this.Location = frmBackTo.Location;
						this.setLocation(point);
					}
					base.Show();
					base.Activate();
					// Clearing ActiveControl leaves no control focused when the form first
					// appears.
					this.ActiveControl = null;
					result = true;
				}
			}
			return result;
		}
		/// <summary>
		/// Fills the request from the stored identifiers in ascending order, with Limit and Offset
		/// both 0, then blocks in WaitForAsyncCompleted until the request finishes. It always
		/// returns 0, whatever the outcome.
		/// </summary>
		private int MyNumberGetRequest_Request()
		{
			this.m_MyNumberGetRequest.RequestId = this.m_strRequestID;
			this.m_MyNumberGetRequest.SessionId = this.m_strSessionId;
			this.m_MyNumberGetRequest.TerminalAuthId = this.m_strTerminalAuthId;
			this.m_MyNumberGetRequest.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
			this.m_MyNumberGetRequest.Limit = 0;
			this.m_MyNumberGetRequest.Offset = 0;
			this.m_MyNumberGetRequest.AsyncRequest();
			this.m_MyNumberGetRequest.WaitForAsyncCompleted();
			return 0;
		}
		/// <summary>
		/// Builds m_lstClcTgt from the response: the count comes from Employees.Total (0 when no
		/// response is stored) and each entry's Name is LastName, a space, then FirstName. For
		/// example, Total 3 with ids A, B, A yields the list A, B, because the second A is found in
		/// m_dicClcTgt.
		/// </summary>
		private int loadResult()
		{
			int result;
			int num = 0;
			Bratadex.Http.ResponseData.CMyNumberRequestRoot cMyNumberRequestRoot = this.xmlMyNumberRequest;
			if (null != cMyNumberRequestRoot)
			{
				// decimal.ToInt32 truncates toward zero and throws OverflowException for a Total
				// outside the int range.
				num = decimal.ToInt32(cMyNumberRequestRoot.Employees.Total);
			}
			this.m_lstClcTgt.Clear();
			int i = 0;
			if (0 < num)
			{
				do
				{
					// Reads Employee[0] through Employee[Total-1], so the array must hold at least
					// Total entries; null entries are skipped.
					Bratadex.Http.ResponseData.CMyNumberRequestEmployee cMyNumberRequestEmployee = this.xmlMyNumberRequest.Employees.Employee[i];
					if (null != cMyNumberRequestEmployee)
					{
						Bratadex.Data.CMNCollectionTarget item = new Bratadex.Data.CMNCollectionTarget
						{
							EmployeeId = cMyNumberRequestEmployee.EmployeeId,
							ControlType = cMyNumberRequestEmployee.ControlType,
							ControlNumber = cMyNumberRequestEmployee.ControlNumber,
							Department = cMyNumberRequestEmployee.Department,
							Name = cMyNumberRequestEmployee.LastName + " " + cMyNumberRequestEmployee.FirstName,
							Email = cMyNumberRequestEmployee.Email,
							Status = cMyNumberRequestEmployee.EmployeeStatus
						};
						if (!this.m_dicClcTgt.ContainsKey(item.EmployeeId))
						{
							this.m_lstClcTgt.Add(item);
							this.m_dicClcTgt.Add(item.EmployeeId, item);
						}
					}
					i++;
				}
				while (i < num);
			}
			// The form fields come from m_CollectionState, not from the employee response; Purpose
			// fills both the single-line box and the larger drop box.
			this.txtItemTitle.Text = this.m_CollectionState.Title;
			this.txtItemPurpose.Text = this.m_CollectionState.Purpose;
			this.txtItemPurpose2.Text = this.m_CollectionState.Purpose;
			// setPeriodBefore may also lock the start-date combos, which later changes what
			// checkValidation checks.
			this.setPeriodBefore(this.m_CollectionState.RequestStart);
			this.setPeriodAfter(this.m_CollectionState.RequestEnd);
			this.txtItemComment.Text = this.m_CollectionState.Comment;
			result = 0;
			return result;
		}
		/// <summary>
		/// Works out the page count as count/100 rounded up (250 entries: 2 full pages plus a
		/// remainder of 50, so 3). If the current page is now past the end, it steps back one page;
		/// for example, deleting the only entry on page index 2 of 201 leaves 200 entries and 2
		/// pages, so lPageOffset goes from 2 to 1.
		/// </summary>
		private int dispScreen()
		{
			int num = this.m_lstClcTgt.Count;
			int num2 = num / 100;
			int num3 = num2;
			if (num - num2 * 100 != 0)
			{
				num3++;
			}
			if (0 < num3)
			{
				int num4 = this.lPageOffset;
				if (num3 <= num4)
				{
					this.lPageOffset = num4 - 1;
				}
			}
			// With an empty list the page count is 0, no adjustment is made, and LastPage is set
			// to 0.
			this.pgPaging.LastPage = num3;
			this.pgPaging.CurrPage = this.lPageOffset + 1;
			return this.dispScreen2(this.lPageOffset);
		}
		/// <summary>
		/// Copies up to 100 entries, starting at lPageNumber*100, into m_lstClcTgtList as new
		/// objects, then resizes and lays out the grid to that count. Next is enabled whenever the
		/// full list is non-empty, not just the current page.
		/// </summary>
		private int dispScreen2(int lPageNumber)
		{
			int num = 0;
			if (null != this.m_lstClcTgt)
			{
				num = this.m_lstClcTgt.Count;
			}
			this.m_lstClcTgtList.Clear();
			int num2 = 0;
			int num3 = lPageNumber * 100;
			// Stops at the end of the list or after 100 rows; with 250 entries, page 2 starts at
			// index 200 and copies 50 rows.
			while (0 != num && num3 < num)
			{
				Bratadex.Data.CMNCollectionTarget cMNCollectionTarget = this.m_lstClcTgt[num3];
				Bratadex.Data.CMNCollectionTarget item = new Bratadex.Data.CMNCollectionTarget
				{
					EmployeeId = cMNCollectionTarget.EmployeeId,
					ControlType = cMNCollectionTarget.ControlType,
					ControlNumber = cMNCollectionTarget.ControlNumber,
					Department = cMNCollectionTarget.Department,
					Name = cMNCollectionTarget.Name,
					Email = cMNCollectionTarget.Email,
					Status = cMNCollectionTarget.Status
				};
				this.m_lstClcTgtList.Add(item);
				num2++;
				num3++;
				if (num2 >= 100)
				{
					break;
				}
			}
			this.gsCollectSubjectList.ComposeRows(this.m_lstClcTgtList.Count);
			this.gsCollectSubjectList.Layout();
			if (0 == num)
			{
				this.btnNext.Enabled = false;
			}
			else
			{
				this.btnNext.Enabled = true;
			}
			// lPageNumber + 1 is at least 1 for any non-negative page, so the processing screen
			// started in Form_Load is hidden and the form repainted on each such call.
			if (1 <= lPageNumber + 1)
			{
				this.hideProcessingScreen();
				this.Refresh();
			}
			return 0;
		}
		/// <summary>
		/// Runs the checks in a fixed order and stops at the first failure, showing a message
		/// filled from list. The order is: the start date parses; while the start combos are
		/// enabled, the start is between today and today plus 6 months; the end date parses; the
		/// end is not before the start; the end is within the term-dependent limit; and the trimmed
		/// comment is at most 200 characters.
		/// </summary>
		private bool checkValidation()
		{
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
			string periodBefore = this.getPeriodBefore();
			System.DateTime dateTime;
			// The combos give a yyyy/MM/dd string; a combination with no real day, such as month
			// 02 with day 30, fails TryParse and is reported here.
			bool flag = System.DateTime.TryParse(periodBefore, out dateTime);
			bool result;
			if (!flag)
			{
				list.Add("開始日");
				Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCP109, list);
				result = false;
			}
			else
			{
				System.DateTime today = System.DateTime.Today;
				// The combos are disabled only by setPeriodBefore when the term state is not
				// BeforeCollecting, so a start date that can no longer be edited skips both range
				// checks.
				if (this.cmbYearBefore.Enabled)
				{
					if (dateTime.CompareTo(today) < 0)
					{
						list.Add("開始日");
						list.Add("本日");
						Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCP110, list);
						result = false;
						return result;
					}
					System.DateTime dateTime2 = today.AddMonths(6);
					if (dateTime.CompareTo(dateTime2) > 0)
					{
						list.Add("開始日");
						list.Add("現在日");
						int value = 6;
						list.Add(value.ToString());
						Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCP111, list);
						result = false;
						return result;
					}
				}
				periodBefore = this.getPeriodAfter();
				System.DateTime dateTime3;
				bool flag2 = System.DateTime.TryParse(periodBefore, out dateTime3);
				if (!flag2)
				{
					list.Add("終了日");
					Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCP109, list);
					result = false;
				}
				else
				{
					if (dateTime3.CompareTo(dateTime) < 0)
					{
						list.Add("終了日");
						list.Add("開始日");
						Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCP110, list);
						result = false;
					}
					else
					{
						// Picks the base date and month count for the end-date limit.
						// BeforeCollecting uses the start date; Collecting uses the start date
						// only when IsRequestBeforeStep60 is true; every other case uses today.
						// The count is 6 when IsRequestBeforeStep60 is true and the base is the
						// start date, and 1 otherwise. text names the base so the message matches
						// it.
						bool flag3 = this.m_CollectionState.IsRequestBeforeStep60();
						System.DateTime dateTime4 = default(System.DateTime);
						string text = "開始日";
						int months = 1;
						switch (this.m_CollectionState.GetTermState())
						{
						case CollectionTermState.BeforeCollecting:
							dateTime4 = dateTime;
							if (flag3)
							{
								months = 6;
							}
							break;
						case CollectionTermState.Collecting:
							if (flag3)
							{
								dateTime4 = dateTime;
								months = 6;
							}
							else
							{
								text = "現在日";
								dateTime4 = System.DateTime.Today;
							}
							break;
						default:
							text = "現在日";
							dateTime4 = System.DateTime.Today;
							break;
						}
						// AddMonths clamps to the last day of the target month, so a day 31 base
						// one month ahead into a 30-day month gives day 30.
						System.DateTime dateTime5 = dateTime4.AddMonths(months);
						if (dateTime3.CompareTo(dateTime5) > 0)
						{
							list.Add("終了日");
							list.Add(text);
							list.Add(months.ToString());
							Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCP111, list);
							result = false;
						}
						else
						{
							// The trimmed text is written back, so the 200-character limit applies
							// to the trimmed comment and btnNext_Click saves that same trimmed
							// value.
							string text2 = this.txtItemComment.Text.Trim();
							this.txtItemComment.Text = text2;
							if (this.txtItemComment.TextLength > 200)
							{
								list.Add("コメント");
								list.Add("200");
								Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCP102, list);
								result = false;
							}
							else
							{
								result = true;
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The combo Text values are strings, and string.Format ignores D4 and D2 for strings, so
		/// the zero padding here comes from the combo items and setters, not from the format.
		/// </summary>
		private string getPeriodBefore()
		{
			return string.Format("{0:D4}/{1:D2}/{2:D2}", this.cmbYearBefore.Text, this.cmbMonthBefore.Text, this.cmbDayBefore.Text);
		}
		private string getPeriodAfter()
		{
			return string.Format("{0:D4}/{1:D2}/{2:D2}", this.cmbYearAfter.Text, this.cmbMonthAfter.Text, this.cmbDayAfter.Text);
		}
		/// <summary>
		/// Leaves the combos at their constructor defaults (today) when strDate does not parse. A
		/// parsed date also locks the start combos unless the term state is BeforeCollecting.
		/// </summary>
		private void setPeriodBefore(string strDate)
		{
			System.DateTime dateTime;
			bool flag = System.DateTime.TryParse(strDate, out dateTime);
			if (flag)
			{
				this.cmbYearBefore.Text = string.Format("{0:D4}", dateTime.Year);
				this.cmbMonthBefore.Text = string.Format("{0:D2}", dateTime.Month);
				this.cmbDayBefore.Text = string.Format("{0:D2}", dateTime.Day);
				if (Bratadex.Data.CollectionTermState.BeforeCollecting != this.m_CollectionState.GetTermState())
				{
					this.cmbYearBefore.Enabled = false;
					this.cmbMonthBefore.Enabled = false;
					this.cmbDayBefore.Enabled = false;
				}
			}
		}
		/// <summary>
		/// Same as setPeriodBefore, but the end-date combos are never locked.
		/// </summary>
		private void setPeriodAfter(string strDate)
		{
			System.DateTime dateTime;
			bool flag = System.DateTime.TryParse(strDate, out dateTime);
			if (flag)
			{
				this.cmbYearAfter.Text = string.Format("{0:D4}", dateTime.Year);
				this.cmbMonthAfter.Text = string.Format("{0:D2}", dateTime.Month);
				this.cmbDayAfter.Text = string.Format("{0:D2}", dateTime.Day);
			}
		}
		/// <summary>
		/// Shows the processing screen before the blocking request; dispScreen2 is the place in
		/// this class that hides it again.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			this.dispProcessingScreen("取得中", true);
			this.MyNumberGetRequest_Request();
		}
		/// <summary>
		/// Runs only after the user confirms. The back form takes this form's position, and Search
		/// runs only when its exact type is FBSPROP0100, because a GetType comparison does not
		/// match subclasses.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			if (Module1.showConfirmMessage(Bratadex.VELRINIXMessageCode.MWPCP119, null))
			{
				this.m_frmBackTo.setLocation(this.Location);
				this.m_frmBackTo.Location = this.Location;
				this.m_frmBackTo.Show();
				this.m_frmBackTo.Activate();
				if (this.m_frmBackTo.GetType() == typeof(FBSPROP0100))
				{
					(this.m_frmBackTo as FBSPROP0100).Search();
				}
				this.closeSelf();
			}
		}
		/// <summary>
		/// Only the period strings and the comment are written back into m_CollectionState. The
		/// full list m_lstClcTgt, not the page copy, is passed on, and this form is passed as the
		/// form to return to.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if (this.checkValidation())
			{
				this.m_CollectionState.RequestStart = this.getPeriodBefore();
				this.m_CollectionState.RequestEnd = this.getPeriodAfter();
				this.m_CollectionState.Comment = this.txtItemComment.Text;
				this.Hide();
				new FBSPROP0131().Show1(this.m_strSessionId, this.m_strTerminalAuthId, this.m_CollectionState, this.m_lstClcTgt, this);
			}
		}
		/// <summary>
		/// This form hides while the child is open. The closed handler disposes and clears
		/// m_frm0250, so the next click normally builds a new instance, and each instance gets its
		/// own FormClosed subscription.
		/// </summary>
		private void btnSubjectSelect_Click(object sender, System.EventArgs e)
		{
			if (null == this.m_frm0250 || this.m_frm0250.IsDisposed)
			{
				this.m_frm0250 = new FBSPROP0250();
			}
			this.Hide();
			FBSPROP0250 frm0250 = this.m_frm0250 as FBSPROP0250;
			frm0250.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedVELRINIXProp0250Screen);
			frm0250.Show1(this.m_strSessionId, this.m_strTerminalAuthId, this);
		}
		/// <summary>
		/// Lays the full-size purpose box over the single-line one and captures the mouse, so the
		/// capture handler below can close it when a click lands outside.
		/// </summary>
		private void btnDropList_Click(object sender, System.EventArgs e)
		{
			this.txtItemPurpose2.BringToFront();
			this.txtItemPurpose2.Visible = true;
			this.txtItemPurpose2.Capture = true;
		}
		/// <summary>
		/// Each time capture changes while the box is shown, capture is taken back if the cursor is
		/// inside the box; otherwise the box is hidden, which closes it like a dropdown.
		/// </summary>
		private void txtItemPurpose2_MouseCaptureChanged(object sender, System.EventArgs e)
		{
			bool visible = this.txtItemPurpose2.Visible;
			if (visible)
			{
				System.Drawing.Point lpPoint = System.Windows.Forms.Cursor.Position;
				System.Drawing.Point pt = this.txtItemPurpose2.PointToClient(lpPoint);
				System.Drawing.Rectangle rectangle = this.txtItemPurpose2.ClientRectangle;
				if (rectangle.Contains(pt))
				{
					this.txtItemPurpose2.Capture = true;
				}
				else
				{
					this.txtItemPurpose2.Visible = false;
				}
			}
		}
		/// <summary>
		/// realRow indexes the current page's copy list, and out-of-range rows are ignored. Status
		/// values 0 to 4 map to fixed label text, and any other value shows "-". The X button is
		/// visible only for status -1 or 0, so only those rows can be removed.
		/// </summary>
		private void OnGridRowLayouted(object sender, Bratadex.CGridRowLayoutedEventArgs e)
		{
			Bratadex.CGridRow rowLayouted = e.RowLayouted;
			int realRow = rowLayouted.RealRow;
			int count = this.m_lstClcTgtList.Count;
			if (0 <= realRow && realRow < count)
			{
				Bratadex.Data.CMNCollectionTarget cMNCollectionTarget = this.m_lstClcTgtList[realRow];
				switch (cMNCollectionTarget.Status)
				{
				case 0:
					rowLayouted.Cell[1].Ctrl.Text = "収集依頼済み";
					break;
				case 1:
					rowLayouted.Cell[1].Ctrl.Text = "未確認";
					break;
				case 2:
					rowLayouted.Cell[1].Ctrl.Text = "差し戻し";
					break;
				case 3:
					rowLayouted.Cell[1].Ctrl.Text = "承認済み";
					break;
				case 4:
					rowLayouted.Cell[1].Ctrl.Text = "拒否";
					break;
				default:
					rowLayouted.Cell[1].Ctrl.Text = "-";
					break;
				}
				System.Drawing.Color foreColor = System.Drawing.Color.Red;
				rowLayouted.Cell[1].Ctrl.ForeColor = foreColor;
				rowLayouted.Cell[2].Ctrl.Text = cMNCollectionTarget.ControlNumber;
				rowLayouted.Cell[3].Ctrl.Text = cMNCollectionTarget.Department;
				rowLayouted.Cell[4].Ctrl.Text = cMNCollectionTarget.Name;
				rowLayouted.Cell[5].Ctrl.Text = cMNCollectionTarget.Email;
				Bratadex.CGridCellCommand3 cGridCellCommand = rowLayouted.Cell[0].Ctrl as Bratadex.CGridCellCommand3;
				if (cMNCollectionTarget.Status != -1 && cMNCollectionTarget.Status != 0)
				{
					cGridCellCommand.XButton.Visible = false;
				}
				else
				{
					cGridCellCommand.XButton.Visible = true;
				}
			}
		}
		private void OnGridRowCommanded(object sender, Bratadex.CGridRowCommandedEventArgs e)
		{
			if (e.Command == Bratadex.GridRowCommand.X)
			{
				// Turns the page row into an index in the full list; row 5 on page offset 2 is
				// entry 205. The entry leaves both the list and the dictionary, and then
				// dispScreen recomputes the pages.
				int num = e.RowCommanded.RealRow + this.lPageOffset * 100;
				string employeeId = this.m_lstClcTgt[num].EmployeeId;
				this.m_lstClcTgt.RemoveAt(num);
				this.m_dicClcTgt.Remove(employeeId);
				this.dispScreen();
			}
		}
		private void pgPaging_OnCurrPageGotFocus(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// The pager is 1-based and lPageOffset is 0-based. This calls dispScreen2 directly,
		/// without dispScreen's page-count adjustment.
		/// </summary>
		private void pgPaging_OnCurrPageChanged(object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
		{
			System.Diagnostics.Debug.WriteLine(string.Format("curr page = {0}", e.NewCurrPage));
			int num = e.NewCurrPage - 1;
			this.lPageOffset = num;
			this.dispScreen2(num);
		}
		/// <summary>
		/// Does nothing once this form is disposed. New targets are merged only when the child
		/// reports getParentClose true and getOpenFormId equal to 79; an entry is added when the
		/// child has it checked and its EmployeeId is not already in the dictionary. The child is
		/// disposed and cleared in every case.
		/// </summary>
		private void closedVELRINIXProp0250Screen(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			bool flag = !this.IsDisposed;
			if (flag)
			{
				System.Drawing.Point pointLocation = this.m_frm0250.getLocation();
				this.m_pointLocation = pointLocation;
				bool flag2 = true == this.m_frm0250.getParentClose();
				bool flag3 = true == flag2 && 79 == (this.m_frm0250 as VELRINIXExForm).getOpenFormId();
				if (flag3)
				{
					FBSPROP0250 fBSPROP = this.m_frm0250 as FBSPROP0250;
					int count = fBSPROP.CollectionTarget.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							Bratadex.Data.CMNCollectionTarget cMNCollectionTarget = fBSPROP.CollectionTarget[i];
							bool flag4 = !this.m_dicClcTgt.ContainsKey(cMNCollectionTarget.EmployeeId) && fBSPROP.CollectionTargetChecked(cMNCollectionTarget.EmployeeId);
							if (flag4)
							{
								this.m_lstClcTgt.Add(cMNCollectionTarget);
								this.m_dicClcTgt.Add(cMNCollectionTarget.EmployeeId, cMNCollectionTarget);
							}
							i++;
						}
						while (i < count);
					}
					this.dispScreen();
				}
				System.ComponentModel.Component frm0250 = this.m_frm0250;
				if (null != frm0250)
				{
					frm0250.Dispose();
					this.m_frm0250 = null;
				}
			}
		}
		/// <summary>
		/// If anything throws before flag is set, the finally block disposes the form and the
		/// exception still propagates. Each date combo pair gets the current and next year, months
		/// 01 to 12 and days 01 to 31, and is preset to today.
		/// </summary>
		public FBSPROP0130()
		{
			bool flag = false;
			try
			{
				this.InitializeComponent();
				System.DateTime now = System.DateTime.Now;
				int year = now.Year;
				// Runs exactly twice, for the current year and the next one.
				while (year <= now.Year + 1)
				{
					this.cmbYearBefore.Items.Add(string.Format("{0:D4}", year));
					this.cmbYearAfter.Items.Add(string.Format("{0:D4}", year));
					year++;
				}
				this.cmbYearBefore.Text = string.Format("{0:D4}", now.Year);
				this.cmbYearAfter.Text = string.Format("{0:D4}", now.Year);
				int i = 1;
				// The unsigned count-down runs the body exactly 12 times, and the day loop below
				// runs it 31 times.
				uint num = 12u;
				do
				{
					this.cmbMonthBefore.Items.Add(string.Format("{0:D2}", i));
					this.cmbMonthAfter.Items.Add(string.Format("{0:D2}", i));
					i++;
					num -= 1u;
				}
				while (num > 0u);
				this.cmbMonthBefore.Text = string.Format("{0:D2}", now.Month);
				this.cmbMonthAfter.Text = string.Format("{0:D2}", now.Month);
				int j = 1;
				uint num2 = 31u;
				do
				{
					this.cmbDayBefore.Items.Add(string.Format("{0:D2}", j));
					this.cmbDayAfter.Items.Add(string.Format("{0:D2}", j));
					j++;
					num2 -= 1u;
				}
				while (num2 > 0u);
				this.cmbDayBefore.Text = string.Format("{0:D2}", now.Day);
				this.cmbDayAfter.Text = string.Format("{0:D2}", now.Day);
				this.m_strSessionId = null;
				this.m_strTerminalAuthId = null;
				this.lPageOffset = 0;
				this.lLastPage = 0;
				this.m_lstClcTgtList = new System.Collections.Generic.List<Bratadex.Data.CMNCollectionTarget>();
				this.xmlMyNumberRequest = null;
				this.m_MyNumberGetRequest = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetRequest();
				this.gsCollectSubjectList = new Bratadex.CGridSingle();
				// Column 0 is the command cell that carries the X button, and columns 1 to 5 are
				// the cells filled by index in OnGridRowLayouted.
				this.gsCollectSubjectList.AddCol(" ", 25, typeof(Bratadex.CGridCellCommand3));
				this.gsCollectSubjectList.AddCol("ステータス", 90, typeof(Bratadex.CGridCellTextBox));
				this.gsCollectSubjectList.AddCol("社員・管理番号", 90, typeof(Bratadex.CGridCellTextBox));
				this.gsCollectSubjectList.AddCol("部署", 70, typeof(Bratadex.CGridCellTextBox));
				this.gsCollectSubjectList.AddCol("氏名", 150, typeof(Bratadex.CGridCellTextBox));
				this.gsCollectSubjectList.AddCol("メールアドレス", 142, typeof(Bratadex.CGridCellTextBox));
				System.Drawing.Color backColor = System.Drawing.Color.FromArgb(242, 242, 242);
				this.gsCollectSubjectList.Grid.Cols[0].BackColor = backColor;
				this.gsCollectSubjectList.Grid.Cols[1].BackColor = backColor;
				this.gsCollectSubjectList.Grid.Cols[2].BackColor = backColor;
				this.gsCollectSubjectList.Grid.Cols[3].BackColor = backColor;
				this.gsCollectSubjectList.Grid.Cols[4].BackColor = backColor;
				this.gsCollectSubjectList.Grid.Cols[5].BackColor = backColor;
				this.gsCollectSubjectList.Grid.ColHeight = 30;
				this.gsCollectSubjectList.Grid.RowHeight = 30;
				this.gsCollectSubjectList.CreateContainer(this.pnlCollectSubjectList);
				this.gsCollectSubjectList.Grid.OnGridRowLayouted += new Bratadex.GridRowLayoutedHandler(this.OnGridRowLayouted);
				this.gsCollectSubjectList.Grid.OnGridRowCommanded += new Bratadex.GridRowCommandedHandler(this.OnGridRowCommanded);
				System.Drawing.Point pos = new System.Drawing.Point(0, 0);
				System.Drawing.Size size = new System.Drawing.Size(562, 205);
				this.gsCollectSubjectList.SetSizeAndPosition(pos, size);
				// The grid starts with zero rows until dispScreen2 supplies a page.
				this.gsCollectSubjectList.ComposeRows(0);
				this.gsCollectSubjectList.Layout();
				this.btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				this.btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
				this.btnNext.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
				this.btnNext.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
				this.btnSubjectSelect.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelTgtUsr.png"));
				this.btnSubjectSelect.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelTgtUsrOv.png"));
				this.btnDropList.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOp.png"));
				this.btnDropList.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOpOv.png"));
				this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
				this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
				this.btnSubjectSelect.Click += new System.EventHandler(this.btnSubjectSelect_Click);
				this.btnDropList.Click += new System.EventHandler(this.btnDropList_Click);
				this.txtItemPurpose2.MouseCaptureChanged += new System.EventHandler(this.txtItemPurpose2_MouseCaptureChanged);
				this.pgPaging.CurrPageGotFocus += new System.EventHandler(this.pgPaging_OnCurrPageGotFocus);
				this.pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(this.pgPaging_OnCurrPageChanged);
				this.m_MyNumberGetRequest.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberGetRequest_OnAsyncRequestResultRetrieved);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
		private void DisposeComponents()
		{
			System.ComponentModel.Container container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}
		/// <summary>
		/// Builds the control tree and layout; the sample texts set here are replaced by loadResult
		/// when data arrives.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0130));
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
			this.lblHeadTitle = new System.Windows.Forms.Label();
			this.txtItemTitle = new System.Windows.Forms.TextBox();
			this.lblHeadPurpose = new System.Windows.Forms.Label();
			this.txtItemPurpose = new System.Windows.Forms.RichTextBox();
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
			this.txtItemComment = new System.Windows.Forms.RichTextBox();
			this.lblSupplement1 = new System.Windows.Forms.Label();
			this.txtItemPurpose2 = new System.Windows.Forms.TextBox();
			this.btnDropList = new VELRINIXImageLabelButton();
			this.pnlCollectSubjectList = new System.Windows.Forms.Panel();
			this.pgPaging = new FBSPROP0050_Page();
			this.btnBack = new VELRINIXImageButton();
			this.btnNext = new VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			this.pictureBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.picAttention).BeginInit();
			this.lstRegisterList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.imgRequired1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.imgRequired2).BeginInit();
			this.pnlItemPeriodBefore.SuspendLayout();
			this.pnlItemPeriodAfter.SuspendLayout();
			this.SuspendLayout();
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("pictureBox1.BackgroundImage");
			this.pictureBox1.Controls.Add(this.lblTitle);
			this.pictureBox1.Controls.Add(this.picAttention);
			this.pictureBox1.Controls.Add(this.lblAttention1);
			this.pictureBox1.Controls.Add(this.lblAttention2);
			this.pictureBox1.Controls.Add(this.lblAttention3);
			this.pictureBox1.Location = new System.Drawing.Point(64, 30);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(816, 500);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(682, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "マイナンバー収集依頼　編集";
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = (System.Drawing.Image)componentResourceManager.GetObject("picAttention.Image");
			this.picAttention.Location = new System.Drawing.Point(21, 48);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(32, 32);
			this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 5;
			this.picAttention.TabStop = false;
			this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point(61, 40);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.ReadOnly = true;
			this.lblAttention1.Size = new System.Drawing.Size(600, 12);
			this.lblAttention1.TabIndex = 6;
			this.lblAttention1.TabStop = false;
			this.lblAttention1.Text = "※収集対象者を追加した場合、追加した収集対象者に対してマイナンバー登録画面のURLとパスワードがメール通知されます。";
			this.lblAttention2.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point(61, 58);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.ReadOnly = true;
			this.lblAttention2.Size = new System.Drawing.Size(600, 12);
			this.lblAttention2.TabIndex = 7;
			this.lblAttention2.TabStop = false;
			this.lblAttention2.Text = "※収集対象者を削除した場合、削除した収集対象者がマイナンバー登録画面を開けなくなります。";
			this.lblAttention3.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention3.ForeColor = System.Drawing.Color.Red;
			this.lblAttention3.Location = new System.Drawing.Point(61, 76);
			this.lblAttention3.Name = "lblAttention3";
			this.lblAttention3.ReadOnly = true;
			this.lblAttention3.Size = new System.Drawing.Size(600, 12);
			this.lblAttention3.TabIndex = 8;
			this.lblAttention3.TabStop = false;
			this.lblAttention3.Text = "※収集期間を変更した場合、収集対象者に対してメール通知されます。";
			this.lstRegisterList.AutoScroll = true;
			this.lstRegisterList.AutoScrollMinSize = new System.Drawing.Size(0, 500);
			this.lstRegisterList.BackColor = System.Drawing.Color.White;
			this.lstRegisterList.Controls.Add(this.btnSubjectSelect);
			this.lstRegisterList.Controls.Add(this.imgRequired1);
			this.lstRegisterList.Controls.Add(this.imgRequired2);
			this.lstRegisterList.Controls.Add(this.lblHeadTitle);
			this.lstRegisterList.Controls.Add(this.txtItemTitle);
			this.lstRegisterList.Controls.Add(this.lblHeadPurpose);
			this.lstRegisterList.Controls.Add(this.txtItemPurpose);
			this.lstRegisterList.Controls.Add(this.lblHeadCollectSubject);
			this.lstRegisterList.Controls.Add(this.lblItemSubject);
			this.lstRegisterList.Controls.Add(this.lblHeadCollectPeriod);
			this.lstRegisterList.Controls.Add(this.pnlItemPeriodBefore);
			this.lstRegisterList.Controls.Add(this.lblSeparator1);
			this.lstRegisterList.Controls.Add(this.pnlItemPeriodAfter);
			this.lstRegisterList.Controls.Add(this.lblHeadComment);
			this.lstRegisterList.Controls.Add(this.txtItemComment);
			this.lstRegisterList.Controls.Add(this.lblSupplement1);
			this.lstRegisterList.Controls.Add(this.txtItemPurpose2);
			this.lstRegisterList.Controls.Add(this.btnDropList);
			this.lstRegisterList.Controls.Add(this.pnlCollectSubjectList);
			this.lstRegisterList.Controls.Add(this.pgPaging);
			this.lstRegisterList.Location = new System.Drawing.Point(80, 136);
			this.lstRegisterList.Name = "lstRegisterList";
			this.lstRegisterList.Size = new System.Drawing.Size(792, 382);
			this.lstRegisterList.TabIndex = 10;
			this.btnSubjectSelect.AutoSize = true;
			this.btnSubjectSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSubjectSelect.BackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSubjectSelect.FlatAppearance.BorderSize = 0;
			this.btnSubjectSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSubjectSelect.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnSubjectSelect.Image");
			this.btnSubjectSelect.ImageHover = null;
			this.btnSubjectSelect.ImageInvalid = null;
			this.btnSubjectSelect.ImageNormal = null;
			this.btnSubjectSelect.Location = new System.Drawing.Point(281, 53);
			this.btnSubjectSelect.Margin = new System.Windows.Forms.Padding(0);
			this.btnSubjectSelect.Name = "btnSubjectSelect";
			this.btnSubjectSelect.Size = new System.Drawing.Size(108, 30);
			this.btnSubjectSelect.TabIndex = 29;
			this.btnSubjectSelect.UseVisualStyleBackColor = false;
			this.imgRequired1.BackColor = System.Drawing.Color.White;
			this.imgRequired1.Image = (System.Drawing.Image)componentResourceManager.GetObject("imgRequired1.Image");
			this.imgRequired1.Location = new System.Drawing.Point(89, 60);
			this.imgRequired1.Name = "imgRequired1";
			this.imgRequired1.Size = new System.Drawing.Size(31, 16);
			this.imgRequired1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired1.TabIndex = 41;
			this.imgRequired1.TabStop = false;
			this.imgRequired2.BackColor = System.Drawing.Color.White;
			this.imgRequired2.Image = (System.Drawing.Image)componentResourceManager.GetObject("imgRequired2.Image");
			this.imgRequired2.Location = new System.Drawing.Point(79, 354);
			this.imgRequired2.Name = "imgRequired2";
			this.imgRequired2.Size = new System.Drawing.Size(31, 16);
			this.imgRequired2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired2.TabIndex = 42;
			this.imgRequired2.TabStop = false;
			this.lblHeadTitle.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblHeadTitle.Location = new System.Drawing.Point(20, 9);
			this.lblHeadTitle.Name = "lblHeadTitle";
			this.lblHeadTitle.Size = new System.Drawing.Size(100, 21);
			this.lblHeadTitle.TabIndex = 11;
			this.lblHeadTitle.Text = "タイトル";
			this.lblHeadTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtItemTitle.BackColor = System.Drawing.Color.White;
			this.txtItemTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtItemTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtItemTitle.Location = new System.Drawing.Point(166, 13);
			this.txtItemTitle.Name = "txtItemTitle";
			this.txtItemTitle.ReadOnly = true;
			this.txtItemTitle.Size = new System.Drawing.Size(608, 12);
			this.txtItemTitle.TabIndex = 12;
			this.txtItemTitle.TabStop = false;
			this.txtItemTitle.Text = "タイトルです";
			this.txtItemTitle.WordWrap = false;
			this.lblHeadPurpose.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblHeadPurpose.Location = new System.Drawing.Point(20, 34);
			this.lblHeadPurpose.Name = "lblHeadPurpose";
			this.lblHeadPurpose.Size = new System.Drawing.Size(100, 21);
			this.lblHeadPurpose.TabIndex = 13;
			this.lblHeadPurpose.Text = "利用の目的";
			this.lblHeadPurpose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtItemPurpose.BackColor = System.Drawing.Color.White;
			this.txtItemPurpose.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtItemPurpose.ForeColor = System.Drawing.Color.Red;
			this.txtItemPurpose.Location = new System.Drawing.Point(166, 38);
			this.txtItemPurpose.Multiline = false;
			this.txtItemPurpose.Name = "txtItemPurpose";
			this.txtItemPurpose.ReadOnly = true;
			this.txtItemPurpose.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.txtItemPurpose.Size = new System.Drawing.Size(480, 12);
			this.txtItemPurpose.TabIndex = 14;
			this.txtItemPurpose.TabStop = false;
			this.txtItemPurpose.Text = "利用の目的です。";
			this.txtItemPurpose.WordWrap = false;
			this.lblHeadCollectSubject.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblHeadCollectSubject.Location = new System.Drawing.Point(20, 58);
			this.lblHeadCollectSubject.Name = "lblHeadCollectSubject";
			this.lblHeadCollectSubject.Size = new System.Drawing.Size(100, 21);
			this.lblHeadCollectSubject.TabIndex = 18;
			this.lblHeadCollectSubject.Text = "収集対象者";
			this.lblHeadCollectSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblItemSubject.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblItemSubject.Location = new System.Drawing.Point(166, 58);
			this.lblItemSubject.Name = "lblItemSubject";
			this.lblItemSubject.Size = new System.Drawing.Size(100, 21);
			this.lblItemSubject.TabIndex = 20;
			this.lblItemSubject.Text = "収集対象者一覧";
			this.lblItemSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblHeadCollectPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblHeadCollectPeriod.Location = new System.Drawing.Point(20, 352);
			this.lblHeadCollectPeriod.Name = "lblHeadCollectPeriod";
			this.lblHeadCollectPeriod.Size = new System.Drawing.Size(100, 21);
			this.lblHeadCollectPeriod.TabIndex = 21;
			this.lblHeadCollectPeriod.Text = "収集期間";
			this.lblHeadCollectPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pnlItemPeriodBefore.Controls.Add(this.cmbYearBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.lblYearBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.cmbMonthBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.lblMonthBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.cmbDayBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.lblDayBefore);
			this.pnlItemPeriodBefore.Location = new System.Drawing.Point(166, 353);
			this.pnlItemPeriodBefore.Name = "pnlItemPeriodBefore";
			this.pnlItemPeriodBefore.Size = new System.Drawing.Size(231, 20);
			this.pnlItemPeriodBefore.TabIndex = 22;
			this.cmbYearBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYearBefore.FormattingEnabled = true;
			this.cmbYearBefore.Location = new System.Drawing.Point(0, 0);
			this.cmbYearBefore.Name = "cmbYearBefore";
			this.cmbYearBefore.Size = new System.Drawing.Size(64, 20);
			this.cmbYearBefore.TabIndex = 51;
			this.lblYearBefore.AutoSize = true;
			this.lblYearBefore.BackColor = System.Drawing.Color.White;
			this.lblYearBefore.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblYearBefore.Location = new System.Drawing.Point(70, 4);
			this.lblYearBefore.Name = "lblYearBefore";
			this.lblYearBefore.Size = new System.Drawing.Size(17, 12);
			this.lblYearBefore.TabIndex = 52;
			this.lblYearBefore.Text = "年";
			this.lblYearBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cmbMonthBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonthBefore.FormattingEnabled = true;
			this.cmbMonthBefore.Location = new System.Drawing.Point(93, 0);
			this.cmbMonthBefore.Name = "cmbMonthBefore";
			this.cmbMonthBefore.Size = new System.Drawing.Size(43, 20);
			this.cmbMonthBefore.TabIndex = 53;
			this.lblMonthBefore.AutoSize = true;
			this.lblMonthBefore.BackColor = System.Drawing.Color.White;
			this.lblMonthBefore.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblMonthBefore.Location = new System.Drawing.Point(142, 4);
			this.lblMonthBefore.Name = "lblMonthBefore";
			this.lblMonthBefore.Size = new System.Drawing.Size(17, 12);
			this.lblMonthBefore.TabIndex = 54;
			this.lblMonthBefore.Text = "月";
			this.lblMonthBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cmbDayBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDayBefore.FormattingEnabled = true;
			this.cmbDayBefore.Location = new System.Drawing.Point(165, 0);
			this.cmbDayBefore.Name = "cmbDayBefore";
			this.cmbDayBefore.Size = new System.Drawing.Size(43, 20);
			this.cmbDayBefore.TabIndex = 55;
			this.lblDayBefore.AutoSize = true;
			this.lblDayBefore.BackColor = System.Drawing.Color.White;
			this.lblDayBefore.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblDayBefore.Location = new System.Drawing.Point(214, 4);
			this.lblDayBefore.Name = "lblDayBefore";
			this.lblDayBefore.Size = new System.Drawing.Size(17, 12);
			this.lblDayBefore.TabIndex = 56;
			this.lblDayBefore.Text = "日";
			this.lblDayBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSeparator1.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblSeparator1.Location = new System.Drawing.Point(403, 353);
			this.lblSeparator1.Name = "lblSeparator1";
			this.lblSeparator1.Size = new System.Drawing.Size(20, 19);
			this.lblSeparator1.TabIndex = 23;
			this.lblSeparator1.Text = "～";
			this.lblSeparator1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.pnlItemPeriodAfter.Controls.Add(this.cmbYearAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.lblYearAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.cmbMonthAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.lblMonthAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.cmbDayAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.lblDayAfter);
			this.pnlItemPeriodAfter.Location = new System.Drawing.Point(426, 353);
			this.pnlItemPeriodAfter.Name = "pnlItemPeriodAfter";
			this.pnlItemPeriodAfter.Size = new System.Drawing.Size(231, 20);
			this.pnlItemPeriodAfter.TabIndex = 24;
			this.cmbYearAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYearAfter.FormattingEnabled = true;
			this.cmbYearAfter.Location = new System.Drawing.Point(0, 0);
			this.cmbYearAfter.Name = "cmbYearAfter";
			this.cmbYearAfter.Size = new System.Drawing.Size(64, 20);
			this.cmbYearAfter.TabIndex = 61;
			this.lblYearAfter.AutoSize = true;
			this.lblYearAfter.BackColor = System.Drawing.Color.White;
			this.lblYearAfter.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblYearAfter.Location = new System.Drawing.Point(70, 4);
			this.lblYearAfter.Name = "lblYearAfter";
			this.lblYearAfter.Size = new System.Drawing.Size(17, 12);
			this.lblYearAfter.TabIndex = 62;
			this.lblYearAfter.Text = "年";
			this.lblYearAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cmbMonthAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonthAfter.FormattingEnabled = true;
			this.cmbMonthAfter.Location = new System.Drawing.Point(93, 0);
			this.cmbMonthAfter.Name = "cmbMonthAfter";
			this.cmbMonthAfter.Size = new System.Drawing.Size(43, 20);
			this.cmbMonthAfter.TabIndex = 63;
			this.lblMonthAfter.AutoSize = true;
			this.lblMonthAfter.BackColor = System.Drawing.Color.White;
			this.lblMonthAfter.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblMonthAfter.Location = new System.Drawing.Point(142, 4);
			this.lblMonthAfter.Name = "lblMonthAfter";
			this.lblMonthAfter.Size = new System.Drawing.Size(17, 12);
			this.lblMonthAfter.TabIndex = 64;
			this.lblMonthAfter.Text = "月";
			this.lblMonthAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cmbDayAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDayAfter.FormattingEnabled = true;
			this.cmbDayAfter.Location = new System.Drawing.Point(165, 0);
			this.cmbDayAfter.Name = "cmbDayAfter";
			this.cmbDayAfter.Size = new System.Drawing.Size(43, 20);
			this.cmbDayAfter.TabIndex = 65;
			this.lblDayAfter.AutoSize = true;
			this.lblDayAfter.BackColor = System.Drawing.Color.White;
			this.lblDayAfter.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblDayAfter.Location = new System.Drawing.Point(214, 4);
			this.lblDayAfter.Name = "lblDayAfter";
			this.lblDayAfter.Size = new System.Drawing.Size(17, 12);
			this.lblDayAfter.TabIndex = 66;
			this.lblDayAfter.Text = "日";
			this.lblDayAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblHeadComment.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblHeadComment.Location = new System.Drawing.Point(20, 376);
			this.lblHeadComment.Name = "lblHeadComment";
			this.lblHeadComment.Size = new System.Drawing.Size(100, 21);
			this.lblHeadComment.TabIndex = 27;
			this.lblHeadComment.Text = "コメント";
			this.lblHeadComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtItemComment.Location = new System.Drawing.Point(166, 376);
			this.txtItemComment.Name = "txtItemComment";
			this.txtItemComment.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.txtItemComment.Size = new System.Drawing.Size(500, 100);
			this.txtItemComment.TabIndex = 28;
			this.txtItemComment.Text = "";
			this.lblSupplement1.BackColor = System.Drawing.Color.White;
			this.lblSupplement1.Font = new System.Drawing.Font("MS UI Gothic", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblSupplement1.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblSupplement1.Location = new System.Drawing.Point(166, 480);
			this.lblSupplement1.Name = "lblSupplement1";
			this.lblSupplement1.Size = new System.Drawing.Size(70, 14);
			this.lblSupplement1.TabIndex = 45;
			this.lblSupplement1.Text = "200文字以内";
			this.lblSupplement1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtItemPurpose2.BackColor = System.Drawing.Color.White;
			this.txtItemPurpose2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtItemPurpose2.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtItemPurpose2.ForeColor = System.Drawing.Color.Red;
			this.txtItemPurpose2.Location = new System.Drawing.Point(166, 34);
			this.txtItemPurpose2.MaxLength = 4;
			this.txtItemPurpose2.Multiline = true;
			this.txtItemPurpose2.Name = "txtItemPurpose2";
			this.txtItemPurpose2.ReadOnly = true;
			this.txtItemPurpose2.Size = new System.Drawing.Size(480, 180);
			this.txtItemPurpose2.TabIndex = 29;
			this.txtItemPurpose2.TabStop = false;
			this.txtItemPurpose2.Visible = false;
			this.btnDropList.BackColor = System.Drawing.Color.Transparent;
			this.btnDropList.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDropList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDropList.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnDropList.Image");
			this.btnDropList.ImageHover = null;
			this.btnDropList.ImageInvalid = null;
			this.btnDropList.ImageNormal = null;
			this.btnDropList.Location = new System.Drawing.Point(649, 34);
			this.btnDropList.Margin = new System.Windows.Forms.Padding(0);
			this.btnDropList.Name = "btnDropList";
			this.btnDropList.Size = new System.Drawing.Size(25, 25);
			this.btnDropList.TabIndex = 30;
			this.pnlCollectSubjectList.Location = new System.Drawing.Point(166, 87);
			this.pnlCollectSubjectList.Name = "pnlCollectSubjectList";
			this.pnlCollectSubjectList.Size = new System.Drawing.Size(580, 205);
			this.pnlCollectSubjectList.TabIndex = 29;
			this.pgPaging.BackColor = System.Drawing.Color.White;
			this.pgPaging.CurrPage = 1;
			this.pgPaging.LastPage = 1;
			this.pgPaging.Location = new System.Drawing.Point(345, 292);
			this.pgPaging.Name = "pgPaging";
			this.pgPaging.Size = new System.Drawing.Size(383, 31);
			this.pgPaging.TabIndex = 31;
			this.pgPaging.TabStop = false;
			this.btnBack.AutoSize = true;
			this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnBack.Image");
			this.btnBack.ImageHover = null;
			this.btnBack.ImageInvalid = null;
			this.btnBack.ImageNormal = null;
			this.btnBack.Location = new System.Drawing.Point(60, 532);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 91;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnNext.AutoSize = true;
			this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnNext.BackColor = System.Drawing.Color.Transparent;
			this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNext.FlatAppearance.BorderSize = 0;
			this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNext.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnNext.Image");
			this.btnNext.ImageHover = null;
			this.btnNext.ImageInvalid = null;
			this.btnNext.ImageNormal = null;
			this.btnNext.Location = new System.Drawing.Point(744, 532);
			this.btnNext.Margin = new System.Windows.Forms.Padding(0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(138, 43);
			this.btnNext.TabIndex = 92;
			this.btnNext.UseVisualStyleBackColor = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("$this.BackgroundImage");
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lstRegisterList);
			this.Controls.Add(this.pictureBox1);
			this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			this.Name = "FBSPROP0130";
			this.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.picAttention).EndInit();
			this.lstRegisterList.ResumeLayout(false);
			this.lstRegisterList.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.imgRequired1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.imgRequired2).EndInit();
			this.pnlItemPeriodBefore.ResumeLayout(false);
			this.pnlItemPeriodBefore.PerformLayout();
			this.pnlItemPeriodAfter.ResumeLayout(false);
			this.pnlItemPeriodAfter.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Always ends in base.Dispose. When disposing is true, the components are disposed first
		/// inside try, so the base still runs if that step throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!disposing)
			{
				base.Dispose(false);
			}
			else
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
		}
	}
}
