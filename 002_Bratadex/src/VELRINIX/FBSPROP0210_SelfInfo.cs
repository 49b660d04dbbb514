/*
 * Provides an input panel for a person's own details: a category chosen by two radio buttons, a
 * number, a department, the name and its katakana reading, an email address entered twice, an
 * address and a birthday. The constructor routes every input's change event to one handler, which
 * re-lays-out the rows for the chosen category and raises EditChanged. A paste key in the
 * confirmation email box is forwarded separately as EmailConfirmationPasteKeyPressed. Callers read
 * values through the read-only properties or GetEdit and check them with ValidRequired,
 * ValidLength and ValidFormat, each stopping at the first failing field. ValidLength trims the
 * boxes in place, so checks and reads made after it see the trimmed text.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Bratadex;
using Bratadex.Data;
using Bratadex.Ctrl;

namespace VELRINIX
{
	/// <summary>
	/// FBSPROP0210 の概要の説明です。
	/// </summary>
	/// <remarks>
	/// システム名： VELRINIX
	/// ファイル名： FBSPROP0210
	/// 処理説明　： 本人情報入力コントロール
	/// 作　成　日： 2009/10/21
	/// </remarks>
	public partial class FBSPROP0210_SelfInfo : System.Windows.Forms.UserControl
	{
		//---+----1----+----2----+----3----+----4----+----5----+----6----+----7----+----8----+----9----+----0
		#region *** イベント定義 ***

		/// <summary>本人情報 編集状態変更</summary>
		public event EventHandler EditChanged;

		/// <summary>メールアドレス確認項目ペーストキー押下</summary>
		public event EventHandler EmailConfirmationPasteKeyPressed;

		#endregion
		#region *** コンストラクタ ***
		// ================================================================
		//
		//  コンストラクタ
		//
		// ================================================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FBSPROP0210_SelfInfo()
		{
			// These styles are set before InitializeComponent, so they already apply while the
			// child controls are created. They allow a transparent BackColor, make the control
			// paint itself and repaint the whole area on every resize.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);

			InitializeComponent();

			// Only the first radio button is hooked. Both buttons share this container, so
			// checking the second one unchecks the first, which raises CheckedChanged here; a
			// category switch in either direction therefore reaches Controls_OnChanged.
			rdoControlType1.CheckedChanged += new EventHandler(Controls_OnChanged);
			txtControlNumber.TextChanged += new EventHandler(Controls_OnChanged);
			txtDepartment.TextChanged += new EventHandler(Controls_OnChanged);
			txtLastName.TextChanged += new EventHandler(Controls_OnChanged);
			txtFirstName.TextChanged += new EventHandler(Controls_OnChanged);
			txtLastNameKana.TextChanged += new EventHandler(Controls_OnChanged);
			txtFirstNameKana.TextChanged += new EventHandler(Controls_OnChanged);
			txtEmail.TextChanged += new EventHandler(Controls_OnChanged);
			txtEmail2.TextChanged += new EventHandler(Controls_OnChanged);
			// A paste in the confirmation box is not treated as an edit. It only produces the
			// separate EmailConfirmationPasteKeyPressed notification.
			txtEmail2.OnPasteKeyPressed += new EventHandler(txtEmail2_OnPasteKeyPressed);
			txtAddress.TextChanged += new EventHandler(Controls_OnChanged);
			// Changes in the birthday picker are counted as edits too, so every input on the panel
			// ends up in Controls_OnChanged.
			dcbBirthday.SelectionChanged += new EventHandler(Controls_OnChanged);
		}
		#endregion
		#region *** Controls_OnChanged ***
		// ================================================================
		//
		//  コントロール状態変更
		//
		// ================================================================
		/// <summary>
		/// コントロール状態変更
		/// </summary>
		/// <param name="sender">通知者</param>
		/// <param name="e">付帯情報</param>
		private void Controls_OnChanged(object sender, EventArgs e)
		{
			// The category is taken from the radio buttons again on each change, not stored. For
			// example, checking 個人事業主 gives a_nControlType2, and LayoutDisp then hides the
			// department row.
			int nControlType = (rdoControlType1.Checked == true ? (int)CEmployee.EN_ControlType.a_nControlType1 : (int)CEmployee.EN_ControlType.a_nControlType2);
			LayoutDisp(nControlType);

			// Raising the event is skipped when nobody is subscribed, so a change with no listener
			// does nothing beyond the layout update.
			if (EditChanged != null)
				EditChanged(this, new EventArgs());

		}
		#endregion
		#region *** txtEmail2_OnPasteKeyPressed ***
		// ================================================================
		//
		//  「メールアドレス確認」項目にペーストキー押下
		//
		// ================================================================
		/// <summary>
		/// 「メールアドレス確認」項目にペーストキー押下
		/// </summary>
		/// <param name="sender">通知者</param>
		/// <param name="e">付帯情報</param>
		private void txtEmail2_OnPasteKeyPressed(object sender, EventArgs e)
		{
			// Forwards the paste notification with this panel as the sender, so subscribers never
			// see the inner text box.
			if (EmailConfirmationPasteKeyPressed != null)
				EmailConfirmationPasteKeyPressed(this, new EventArgs());

		}
		#endregion

		#region *** GetEdit ***
		// ================================================================
		//
		//   画面から値を取得する
		//
		// ================================================================
		/// <summary>
		/// 画面から値を取得する
		/// </summary>
		/// <param name="Employee">本人情報</param>
		/// <returns></returns>
		public bool GetEdit(CEmployee Employee)
		{
			// A null target returns false and writes nothing. Otherwise every field is copied and
			// the result is always true.
			if (Employee == null) return (false);

			// Only the primary email is copied. The confirmation box is used only in validation,
			// and the birthday comes from the same GetDateString that the Birthday property uses.
			int nControlType = (rdoControlType1.Checked == true ? (int)CEmployee.EN_ControlType.a_nControlType1 : (int)CEmployee.EN_ControlType.a_nControlType2);
			Employee.ControlType = nControlType;
			Employee.ControlNumber = txtControlNumber.Text;
			Employee.Department = txtDepartment.Text;
			Employee.LastName = txtLastName.Text;
			Employee.FirstName = txtFirstName.Text;
			Employee.LastNameKana = txtLastNameKana.Text;
			Employee.FirstNameKana = txtFirstNameKana.Text;
			Employee.Email = txtEmail.Text;
			Employee.Address = txtAddress.Text;
			Employee.Birthday = dcbBirthday.GetDateString();

			return (true);
		}
		#endregion
		#region *** ValidRequired ***
		// ================================================================
		//
		//   必須項目入力確認
		//
		// ================================================================
		/// <summary>
		/// 本人情報の値を検証する
		/// </summary>
		/// <returns>true:正しい false:誤り</returns>
		public bool ValidRequired()
		{
			// 社員・管理番号
			if (String.IsNullOrEmpty(txtControlNumber.Text) == true) return (false);
			
			// 氏名（姓）
			if (String.IsNullOrEmpty(txtLastName.Text) == true) return (false);

			// 氏名（名）
			if (String.IsNullOrEmpty(txtFirstName.Text) == true) return (false);

			// 氏名カナ（姓）
			if (String.IsNullOrEmpty(txtLastNameKana.Text) == true) return (false);

			// 氏名カナ（名）
			if (String.IsNullOrEmpty(txtFirstNameKana.Text) == true) return (false);

			// メールアドレス
			if (String.IsNullOrEmpty(txtEmail.Text) == true) return (false);

			// メールアドレス（確認）
			if (String.IsNullOrEmpty(txtEmail2.Text) == true) return (false);

			// Reached only when all seven boxes above are non-empty. Department, address and
			// birthday are optional, and a false result does not say which field was empty.
			return (true);
		}
		#endregion
		#region *** LayoutDisp ***
		// ================================================================
		//
		//   区分により、レイアウトを切り替える
		//
		// ================================================================
		/// <summary>
		///  区分により、レイアウトを切り替える
		/// </summary>
		/// <param name="nControlType"></param>
		public void LayoutDisp(int nControlType)
		{
			// Any value other than a_nControlType1 takes the else branch. The Top values here
			// equal the designer's positions, so switching back restores the original layout.
			if (nControlType == (int)CEmployee.EN_ControlType.a_nControlType1)
			{
				lblDepartment.Visible = true;
				txtDepartment.Visible = true;
				lblDepartmentComment.Visible = true;
				lblFullName.Top = 138;
				picFullName.Top = 136;
				txtLastName.Top = 135;
				txtFirstName.Top = 135;
				lblFullNameComment.Top = 139;
				lblFullNameKana.Top = 169;
				picFullNameKana.Top = 167;
				txtLastNameKana.Top = 166;
				txtFirstNameKana.Top = 166;
				lblFullNameKanaComment.Top = 170;
				lblMyNumber.Top = 196;
				lblMyNumberComment.Top = 196;
				lblEmail.Top = 223;
				picEmail.Top = 221;
				txtEmail.Top = 220;
				txtEmail2.Top = 251;
				lblEmailComment.Top = 255;
				lblAddress.Top = 285;
				txtAddress.Top = 282;
				lblAddressComment.Top = 286;
				lblAddressComment2.Top = 313;
				lblBirthday.Top = 341;
				dcbBirthday.Top = 337;
			}
			else
			{
				// For the second category every row below the department is moved up by exactly 31
				// px, closing the gap the hidden row leaves. For example, lblFullName goes from
				// 138 to 107 and dcbBirthday from 337 to 306.
				lblDepartment.Visible = false;
				txtDepartment.Visible = false;
				lblDepartmentComment.Visible = false;

				lblFullName.Top = 107;
				picFullName.Top = 105;
				txtLastName.Top = 104;
				txtFirstName.Top = 104;
				lblFullNameComment.Top = 108;
				lblFullNameKana.Top = 138;
				picFullNameKana.Top = 136;
				txtLastNameKana.Top = 135;
				txtFirstNameKana.Top = 135;
				lblFullNameKanaComment.Top = 139;
				lblMyNumber.Top = 165;
				lblMyNumberComment.Top = 165;
				lblEmail.Top = 192;
				picEmail.Top = 190;
				txtEmail.Top = 189;
				txtEmail2.Top = 220;
				lblEmailComment.Top = 224;
				lblAddress.Top = 254;
				txtAddress.Top = 251;
				lblAddressComment.Top = 255;
				lblAddressComment2.Top = 282;
				lblBirthday.Top = 310;
				dcbBirthday.Top = 306;
			}
		}
		#endregion
		#region *** ValidLength ***
		// ================================================================
		//
		//   文字数チェック
		//
		// ================================================================
		/// <summary>
		/// 文字数チェックを行う
		/// </summary>
		/// <param name="lstMessageParam">メッセージパラメータ</param>
		/// <returns>処理結果</returns>
		public VELRINIXMessageCode ValidLength(ref List<String> lstMessageParam)
		{
			#region ・前後の半角スペースをトリム
			// Only the ASCII space is trimmed, so tabs and full-width spaces stay. Assigning a
			// changed value raises TextChanged, which means EditChanged can fire during
			// validation. For example, " A001 " becomes "A001".
			txtControlNumber.Text = txtControlNumber.Text.Trim(new char[] { ' ' });
			txtDepartment.Text = txtDepartment.Text.Trim(new char[] { ' ' });
			txtLastName.Text = txtLastName.Text.Trim(new char[] { ' ' });
			txtFirstName.Text = txtFirstName.Text.Trim(new char[] { ' ' });
			txtLastNameKana.Text = txtLastNameKana.Text.Trim(new char[] { ' ' });
			txtFirstNameKana.Text = txtFirstNameKana.Text.Trim(new char[] { ' ' });
			txtAddress.Text = txtAddress.Text.Trim(new char[] { ' ' });
			txtEmail.Text = txtEmail.Text.Trim(new char[] { ' ' });
			txtEmail2.Text = txtEmail2.Text.Trim(new char[] { ' ' });
			#endregion

			#region ・入力文字数チェック
			// Limits are checked in screen order, and the first field over its limit appends the
			// field name and the limit and returns MEPCP102. Length counts UTF-16 characters, so
			// 51 characters of any width gives the parameters ["社員・管理番号", "50"].
			if (this.txtControlNumber.Text.Length > 50)
			{
				lstMessageParam.Add("社員・管理番号");
				lstMessageParam.Add(System.Convert.ToString(50));
				return VELRINIXMessageCode.MEPCP102;
			}
			if (this.txtDepartment.Text.Length > 50)
			{
				lstMessageParam.Add("部署");
				lstMessageParam.Add(System.Convert.ToString(50));
				return VELRINIXMessageCode.MEPCP102;
			}
			if (this.txtLastName.Text.Length > 50)
			{
				lstMessageParam.Add("氏名（姓）");
				lstMessageParam.Add(System.Convert.ToString(50));
				return VELRINIXMessageCode.MEPCP102;
			}
			if (this.txtFirstName.Text.Length > 50)
			{
				lstMessageParam.Add("氏名（名）");
				lstMessageParam.Add(System.Convert.ToString(50));
				return VELRINIXMessageCode.MEPCP102;
			}
			if (this.txtLastNameKana.Text.Length > 50)
			{
				lstMessageParam.Add("氏名カナ（姓）");
				lstMessageParam.Add(System.Convert.ToString(50));
				return VELRINIXMessageCode.MEPCP102;
			}
			if (this.txtFirstNameKana.Text.Length > 50)
			{
				lstMessageParam.Add("氏名カナ（名）");
				lstMessageParam.Add(System.Convert.ToString(50));
				return VELRINIXMessageCode.MEPCP102;
			}
			if (this.txtAddress.Text.Length > 200)
			{
				lstMessageParam.Add("住所");
				lstMessageParam.Add(System.Convert.ToString(200));
				return VELRINIXMessageCode.MEPCP102;
			}
			// Both email boxes allow 256 characters, and the confirmation box reports under the
			// same label, so the message cannot tell which of the two was too long.
			if (this.txtEmail.Text.Length > 256)
			{
				lstMessageParam.Add("メールアドレス");
				lstMessageParam.Add(System.Convert.ToString(256));
				return VELRINIXMessageCode.MEPCP102;
			}
			if (this.txtEmail2.Text.Length > 256)
			{
				lstMessageParam.Add("メールアドレス");
				lstMessageParam.Add(System.Convert.ToString(256));
				return VELRINIXMessageCode.MEPCP102;
			}
			#endregion
			// When every field is within its limit, the parameter list is left untouched.
			return VELRINIXMessageCode.VELRINIX_NO_ERROR;
		}
		#endregion
		#region *** ValidFormat ***
		// ================================================================
		//
		//   入力文字チェック
		//
		// ================================================================
		/// <summary>
		/// 入力文字のチェックを行う
		/// </summary>
		/// <param name="lstMessageParam">メッセージパラメータ</param>
		/// <returns>処理結果</returns>
		public VELRINIXMessageCode ValidFormat(ref List<String> lstMessageParam)
		{
			String sControlNumber = this.txtControlNumber.Text;
			// IsMatch searches the whole string, so a single comma or double quote anywhere fails.
			// An empty string passes; emptiness is handled by ValidRequired.
			Regex rc = new Regex("[,\"]+");
			if (rc.IsMatch(sControlNumber))
			{
				lstMessageParam.Add("社員・管理番号");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return VELRINIXMessageCode.MEPCP101;
			}

			String sDepartment = this.txtDepartment.Text;
			rc = new Regex("[,\"]+");
			if (rc.IsMatch(sDepartment))
			{
				lstMessageParam.Add("部署");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return VELRINIXMessageCode.MEPCP101;
			}

			String sEmployeName1 = this.txtLastName.Text;
			rc = new Regex("[,\"]+");
			if (rc.IsMatch(sEmployeName1))
			{
				lstMessageParam.Add("氏名（姓）");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return VELRINIXMessageCode.MEPCP101;
			}

			String sEmployeName2 = this.txtFirstName.Text;
			rc = new Regex("[,\"]+");
			if (rc.IsMatch(sEmployeName2))
			{
				lstMessageParam.Add("氏名（名）");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return VELRINIXMessageCode.MEPCP101;
			}
			
			String sEmployeNameKana1 = this.txtLastNameKana.Text;
			// The whole string must consist of characters from the Katakana block (including ー and
			// ・), the small katakana extensions and the voiced sound marks. An empty string fails
			// because of the +. An inner space or half-width katakana also fails, for example "ヤマダ
			// タロウ".
			rc = new Regex("^[\\p{IsKatakana}\\u31F0-\\u31FF\\u3099-\\u309C]+$");
			if (rc.IsMatch(sEmployeNameKana1) == false)
			{
				lstMessageParam.Add("氏名カナ（姓）");
				// Unlike the comma checks, this code gets only the field name as a parameter.
				return VELRINIXMessageCode.MEPCP105;
			}

			String sEmployeNameKana2 = this.txtFirstNameKana.Text;
			rc = new Regex("^[\\p{IsKatakana}\\u31F0-\\u31FF\\u3099-\\u309C]+$");
			if (rc.IsMatch(sEmployeNameKana2) == false)
			{
				lstMessageParam.Add("氏名カナ（名）");
				return VELRINIXMessageCode.MEPCP105;
			}

			String sEmail = this.txtEmail.Text;
			rc = new Regex("[,\"]+");
			if (rc.IsMatch(sEmail))
			{
				lstMessageParam.Add("メールアドレス");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return VELRINIXMessageCode.MEPCP101;
			}

			// Runs only after the comma and quote check has passed. Whether the address is
			// well-formed is decided entirely by Module1.IsValidMailAddress.
			if (Module1.IsValidMailAddress(this.txtEmail.Text, true) == false)
			{
				lstMessageParam.Add("メールアドレス");
				return VELRINIXMessageCode.MEPCP106;
			}
			if (String.Compare(this.txtEmail.Text, this.txtEmail2.Text) != 0) 
			{
				lstMessageParam.Add("メールアドレス");
				return VELRINIXMessageCode.MEPCP107;
			}
			String sAddress = this.txtAddress.Text;
			rc = new Regex("[,\"]+");
			if (rc.IsMatch(sAddress))
			{
				lstMessageParam.Add("住所");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return VELRINIXMessageCode.MEPCP101;
			}
			// A partly chosen date, such as a year with no month, is rejected before any parsing.
			// A birthday left fully empty skips all date checks, because the field is optional.
			if (this.dcbBirthday.SelectionIncomplete() == true)
			{
				lstMessageParam.Add("生年月日");
				return VELRINIXMessageCode.MEPCP109;
			}
			String sBirthday = this.dcbBirthday.GetDateString();
			if (String.IsNullOrEmpty(sBirthday) == false)
			{
				DateTime dtBirthday;
				// TryParse uses the current culture to read the string that GetDateString
				// produced.
				if (DateTime.TryParse(sBirthday, out dtBirthday) == false)
				{
					lstMessageParam.Add("生年月日");
					return VELRINIXMessageCode.MEPCP109;
				}
				
				DateTime dtNow = DateTime.Now;
				// Only dates later than now are rejected. A birthday of today parses to midnight,
				// which is not later than now, so it passes.
				if (dtNow.CompareTo(dtBirthday) < 0)
				{
					lstMessageParam.Add("生年月日");
					return VELRINIXMessageCode.MEPCP109;
				}
			}

			return VELRINIXMessageCode.VELRINIX_NO_ERROR;
		}
		#endregion

		#region *** ControlType ***
		// ================================================================
		//
		//   区分1(1:従業員 2:個人事業主)
		//
		// ================================================================
		/// <summary>区分1(1:従業員 2:個人事業主)</summary>	
		public int ControlType
		{
			// This returns the literals 1 and 2, while GetEdit and Controls_OnChanged use the
			// EN_ControlType members, so the two agree only if those members hold these values.
			get { return (this.rdoControlType1.Checked == true ? 1 : 2); }
		}
		#endregion
		#region *** ControlNumber ***
		// ================================================================
		//
		//   管理者番号
		//
		// ================================================================
		/// <summary>社員・管理番号(50桁まで)</summary>
		public String ControlNumber
		{
			// ToString on a string returns that same string. Like the other text properties, this
			// reflects trimming only after ValidLength has run.
			get { return this.txtControlNumber.Text.ToString(); }
		}
		#endregion
		#region *** Department ***
		// ================================================================
		//
		//   部署名
		//
		// ================================================================
		/// <summary>部署名(半角50桁まで)</summary>
		public String Department
		{
			get { return this.txtDepartment.Text.ToString(); }
		}
		#endregion
		#region *** LastName ***
		// ================================================================
		//
		//   氏名(姓)
		//
		// ================================================================
		/// <summary>姓(50桁まで)</summary>
		public String LastName
		{
			get { return this.txtLastName.Text.ToString(); }
		}
		#endregion
		#region *** FirstName ***
		// ================================================================
		//
		//   氏名(名)
		//
		// ================================================================
		/// <summary>名(50桁まで)</summary>
		public String FirstName
		{
			get { return this.txtFirstName.Text.ToString(); }
		}
		#endregion
		#region *** LastNameKana ***
		// ================================================================
		//
		//   氏名カナ(姓)
		//
		// ================================================================
		/// <summary>氏名カナ(姓)(50桁まで)</summary>
		public String LastNameKana
		{
			get { return this.txtLastNameKana.Text.ToString(); }
		}
		#endregion
		#region *** FirstNameKana ***
		// ================================================================
		//
		//   氏名カナ(名)
		//
		// ================================================================
		/// <summary>氏名カナ(名)(50桁まで)</summary>
		public String FirstNameKana
		{
			get { return this.txtFirstNameKana.Text.ToString(); }
		}
		#endregion
		#region *** Email ***
		// ================================================================
		//
		//   メールアドレス
		//
		// ================================================================
		/// <summary>メールアドレス(256桁まで)</summary>
		public String Email
		{
			get { return this.txtEmail.Text.ToString(); }
		}
		#endregion
		#region *** EmailConfirmation ***
		// ================================================================
		//
		//   メールアドレス(確認)
		//
		// ================================================================
		/// <summary>メールアドレス(256桁まで)</summary>
		public String EmailConfirmation
		{
			// Exposes the confirmation box separately, because GetEdit does not copy it into the
			// CEmployee.
			get { return this.txtEmail2.Text.ToString(); }
		}
		#endregion
		#region *** Address ***
		// ================================================================
		//
		//   住所
		//
		// ================================================================
		/// <summary>住所(200桁まで)</summary>
		public String Address
		{
			get { return this.txtAddress.Text.ToString(); }
		}
		#endregion
		#region *** Birthday ***
		// ================================================================
		//
		//   生年月日
		//
		// ================================================================
		/// <summary>生年月日(yyyy/MM/dd形式)</summary>
		public String Birthday
		{
			// Reads through the same GetDateString call as GetEdit, so it returns whatever the
			// picker's current selection produces, including the value for an incomplete
			// selection.
			get { return this.dcbBirthday.GetDateString(); }
		}
		#endregion
	}
}
