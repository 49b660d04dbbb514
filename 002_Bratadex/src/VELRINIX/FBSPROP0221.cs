/*
 * Runs the confirmation screen for registering employee data from a CSV file. Show1 stores the
 * session, terminal authentication id, file path and line count, writes the count into both
 * panels, and shows the form at the previous form's position. ShowErrorList switches between the
 * plain confirmation panel and the taller panel with the error list, and moves both buttons below
 * whichever panel is visible. The register button checks that the file can be opened, copies the
 * stored values onto the import request object and starts the request behind a processing screen;
 * the outcome comes through the handler wired in the constructor. ComposeImportErrorMessage turns
 * one import error into message text, and the back button hides this form and restores the
 * previous one at the same place.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Http.ResponseData;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.Thread;
using Bratadex.EventArgs;
using Bratadex.Delegate;
namespace VELRINIX
{
	public partial class FBSPROP0221: VELRINIXExForm
	{
		/// <summary>
		/// Error-mode panel, 500 high at y 30 in the designer layout; it holds the error list and a
		/// second copy of the count label.
		/// </summary>
		private System.Windows.Forms.Panel pnlWhiteBack2;
		private System.Windows.Forms.TextBox txtErrorList;
		private System.Windows.Forms.Label lblErrorListTitle;
		private System.Windows.Forms.Label lblCountValue2;
		private System.Windows.Forms.Label lblCount2;
		private System.Windows.Forms.Label lblAttention2;
		private System.Windows.Forms.PictureBox picAttention2;
		private System.Windows.Forms.Label lblSubTitle2;
		private System.Windows.Forms.Label lblTitle2;
		/// <summary>
		/// Confirmation-mode panel, 180 high at y 200; ShowErrorList keeps exactly one of the two
		/// panels visible.
		/// </summary>
		private System.Windows.Forms.Panel pnlWhiteBack1;
		private System.Windows.Forms.Label lblCountValue1;
		private System.Windows.Forms.Label lblCount1;
		private System.Windows.Forms.Label lblAttention1;
		private System.Windows.Forms.PictureBox picAttention1;
		private System.Windows.Forms.Label lblSubTitle1;
		private System.Windows.Forms.Label lblTitle1;

		/// <summary>
		/// Set by Show1; the register handler opens it to test access and then passes it to the
		/// import request.
		/// </summary>
		private string m_strCsvFilePath = null;
		/// <summary>
		/// Line count given to Show1; only its text form is used, written into both count labels.
		/// </summary>
		private int m_nCsvLines = 0;
		/// <summary>
		/// Form to return to on Back. Show1 only overwrites it when given a non-null form, so a
		/// null argument keeps any earlier value, including one set through BackTo.
		/// </summary>
		private VELRINIXExForm m_frmBackTo = null;
		/// <summary>
		/// Show1 refuses to open the screen when this would be null or empty; it is copied onto the
		/// import request at each register press.
		/// </summary>
		private string m_strSessionId = null;
		private string m_strTerminalAuthId = null;

		/// <summary>
		/// Created in the constructor and reused for every register press; its completion event is
		/// subscribed only there.
		/// </summary>
		private CInterfaceMyNumberEmployeeCsvImport m_MyNumberEmployeeCsvImport = null;

		private FBSPROP0050_ImageButton btnExecute;
		private FBSPROP0050_ImageButton btnBack;

		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//Winフォーム
		/// <summary>
		/// 従業員CSV登録確認画面を表示します。
		/// </summary>
		/// <param name="strSessionId">ログインセッションID</param>
		/// <param name="strTerminalAuthId">端末認証ID</param>
		/// <param name="frmBackTo">戻り先アプリケーションフォーム(NULL で閉じるのみ)</param>
		/// <returns>true/ false</returns>
		public bool Show1(
			string strSessionId,
			string strTerminalAuthId,
			string strCsvFilePath,
			int nCsvLines,
			VELRINIXExForm frmBackTo
			)
		{
			// A missing session id stops here before any field or label changes, so the caller
			// gets false and the form is not shown.
			if( string.IsNullOrEmpty( strSessionId ) )
			{
				return false;
			}

			// プロパティへ格納
			if ( frmBackTo != null )
			{
				this.m_frmBackTo = frmBackTo;
			}

			this.m_strSessionId = strSessionId;
			this.m_strTerminalAuthId = strTerminalAuthId;
			this.m_strCsvFilePath = strCsvFilePath;
			this.m_nCsvLines = nCsvLines;

			// The int is turned into plain decimal text once and shared by both panels, e.g. 120
			// shows as "120".
			string lines = Convert.ToString( nCsvLines );
			// ラベルの登録件数を更新
			this.lblCountValue1.Text = lines;
			this.lblCountValue2.Text = lines;
			// Each call starts in confirmation mode with the register button enabled, even if an
			// earlier run left the error list showing.
			ShowErrorList( false );

			// The position comes from the argument, not from m_frmBackTo, so when no form is
			// passed the form keeps its current location.
			if( frmBackTo != null
			&&  frmBackTo.IsDisposed == false )
			{
				this.Location = frmBackTo.Location;
				this.setLocation( this.Location );
			}

			this.Show();
			this.Activate();
			// Clearing ActiveControl leaves no button focused when the screen appears.
			this.ActiveControl = null;

			return true;
		}

		/// <summary>
		/// エラー一覧を表示する
		/// </summary>
		public void ShowErrorList( bool bShow )
		{
			// True selects the error layout and also disables registration, so the import cannot
			// be started again until Show1 or ShowErrorList(false) restores the confirmation
			// layout.
			if( bShow )
			{
				// 背景白ボックスを制御
				this.pnlWhiteBack1.Visible = false;
				this.pnlWhiteBack2.Visible = true;

				// 登録ボタンを無効にする
				this.btnExecute.Enabled = false;

				// 戻るボタンの位置を制御
				this.btnBack.Top = this.pnlWhiteBack2.Bottom + 2;
				// Both buttons sit 2 pixels under the visible panel: the error panel ends at 30 +
				// 500 = 530, so they land at y 532, and the register button copies the back
				// button's top to stay on the same row.
				this.btnExecute.Top = this.btnBack.Top;
			}
			else
			{
				// 背景白ボックスを制御
				this.pnlWhiteBack1.Visible = true;
				this.pnlWhiteBack2.Visible = false;

				// 登録ボタンを有効にする
				this.btnExecute.Enabled = true;

				// 戻るボタンの位置を制御
				this.btnBack.Top = this.pnlWhiteBack1.Bottom + 2;
				// The confirmation panel ends at 200 + 180 = 380, so here both buttons land at y
				// 382.
				this.btnExecute.Top = this.btnBack.Top;
			}
		}

		/// <summary>
		/// 異常を解析して、ダイアログ描画用のメッセージを作成して返す
		/// </summary>
		public string ComposeImportErrorMessage( CMyNumberEmployeeCsvImportError xmlError )
		{
			// Builds the parameter list for one import error and formats it into a dialog message
			// through Module1.getMessageString. Field kinds or states with no case here, or with an empty case,
			// leave the code as VELRINIX_NO_ERROR with no parameters. Example: ErrorKind 1 with
			// ErrorStatus 3 on line 7 gives MEPCP203 with the parameters "社員・管理番号", "50" and "7".
			List<string> lstParamString = new List<string>();
			VELRINIXMessageCode nVELRINIXMessageCode = VELRINIXMessageCode.VELRINIX_NO_ERROR;
			string strErrorLine;
			string strFamilyNum;
			int nControlKind;
			int nErrorState;

			// The error line is only ever passed as text, and is the last parameter of every
			// message built below.
			strErrorLine = Convert.ToString( xmlError.ErrorLine );
			nControlKind = Convert.ToInt32( xmlError.ControlKind );
			nErrorState = Convert.ToInt32( xmlError.ErrorStatus );
			// When the error has no family number, "n" is written into the bracket, e.g.
			// 家族情報[n]の氏名(姓).
			strFamilyNum = "n";
			if ( string.IsNullOrEmpty( xmlError.FamilyNum ) == false )
			{
				strFamilyNum = xmlError.FamilyNum;
			}

			// An empty ErrorKind is handled apart from the switch, which parses ErrorKind as an
			// integer; here only control kind 1 with state 14 yields a message, MEPCP214 with the
			// line alone.
			if( string.IsNullOrEmpty( xmlError.ErrorKind ) )
			{
				// 失敗したデータが RegisterInfo かつ ErrorState がエラーステータスの取得失敗 の場合
				// 登録情報が取得結果に含まれていない
				if ( nControlKind == 1 && nErrorState == 14 )
				{
					nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP214;
					lstParamString.Add( strErrorLine );
				}
			}
			else
			{
				// Non-numeric ErrorKind text makes Convert.ToInt32 throw; numeric kinds outside 0
				// to 12 match no case and keep VELRINIX_NO_ERROR.
				switch( Convert.ToInt32( xmlError.ErrorKind ) )
				{
				// The category field has no family variant; states 2 and 9 share one message that
				// names the quote and comma characters.
				case 0:
					// 区分項目のエラー
					switch( nErrorState )
					{
					case 0: // ∾
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP201;
						lstParamString.Add( "区分" );
						lstParamString.Add( strErrorLine );
						break;
					case 1: // 数値以外が入っている
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP209;
						lstParamString.Add( strErrorLine );
						break;
					case 2: // ∾"と,
					case 9: // エスケープが含まれる
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP202;
						lstParamString.Add( "区分" );
						lstParamString.Add( "\"(ダブルクォーテーション)と,(カンマ)" );
						lstParamString.Add( strErrorLine );
						break;
					case 3: // 規定文字以上
						break;
					case 4: // login_id以外
						break;
					case 5: // 0-3以外
						break;
					case 6:	// 規定内に存在しない区分が入っている
						break;
					}
					break;
				case 1:
					// 社員管理番号項目のエラー
					switch ( nErrorState )
					{
					case 0: // ∾
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP201;
						lstParamString.Add( "社員・管理番号" );
						lstParamString.Add( strErrorLine );
						break;
					case 1: // 未指定
						break;
					case 2: // ∾"と,
					case 9: // エスケープが含まれる
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP202;
						lstParamString.Add( "社員・管理番号" );
						lstParamString.Add( "\"(ダブルクォーテーション)と,(カンマ)" );
						lstParamString.Add( strErrorLine );
						break;
					case 3: // 規定文字以下(50)
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP203;
						lstParamString.Add( "社員・管理番号" );
						lstParamString.Add( "50" );
						lstParamString.Add( strErrorLine );
						break;
					case 4: // login_id以外
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP210;
						lstParamString.Add( strErrorLine );
						break;
					case 5: // 0-3以外
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP211;
						lstParamString.Add( strErrorLine );
						break;
					case 6: // 規定内に存在しない区分が入っている
						break;
					}
					break;
				case 2:
					// 氏名(姓)項目のエラー
					switch ( nErrorState )
					{
					// For name fields, control kind 0 gives the plain field label and any other
					// control kind prefixes the family entry, e.g. FamilyNum "2" gives
					// 家族情報[2]の氏名(姓).
					case 0: // ∾
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP201;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名(姓)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名(姓)", strFamilyNum ) );
						}
						lstParamString.Add( strErrorLine );
						break;
					case 1: // 未指定
						break;
					case 2: // ∾"と,
					case 9: // エスケープが含まれる
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP202;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名(姓)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名(姓)", strFamilyNum ) );
						}
						lstParamString.Add( "\"(ダブルクォーテーション)と,(カンマ)" );
						lstParamString.Add( strErrorLine );
						break;
					case 3: // 規定文字以下(50)
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP203;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名(姓)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名(姓)", strFamilyNum ) );
						}
						lstParamString.Add( "50" );
						lstParamString.Add( strErrorLine );
						break;
					case 4: // login_id以外
						break;
					case 5: // 0-3以外
						break;
					case 6: // 規定内に存在しない区分が入っている
						break;
					}
					break;
				case 3:
					// 氏名(名)項目のエラー
					switch ( nErrorState )
					{
					case 0: // ∾
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP201;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名(名)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名(名)", strFamilyNum ) );
						}
						lstParamString.Add( strErrorLine );
						break;
					case 1: // 未指定
						break;
					case 2: // ∾"と,
					case 9: // エスケープが含まれる
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP202;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名(名)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名(名)", strFamilyNum ) );
						}
						lstParamString.Add( "\"(ダブルクォーテーション)と,(カンマ)" );
						lstParamString.Add( strErrorLine );
						break;
					case 3: // 規定文字以下(50)
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP203;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名(名)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名(名)", strFamilyNum ) );
						}
						lstParamString.Add( "50" );
						lstParamString.Add( strErrorLine );
						break;
					case 4: // login_id以外
						break;
					case 5: // 0-3以外
						break;
					case 6: // 規定内に存在しない区分が入っている
						break;
					}
					break;
				// Unlike the name fields, the kana fields give no message for state 2, and states
				// 6 and 9 both map to MEPCP206 with only the field and line.
				case 4:
					// 氏名カナ(姓)項目のエラー
					switch ( nErrorState )
					{
					case 0: // ∾
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP201;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名カナ(姓)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名カナ(姓)", strFamilyNum ) );
						}

						lstParamString.Add( strErrorLine );
						break;
					case 1: // 未指定
						break;
					case 2: // ∾"と,
						break;
					case 3: // 規定文字以下(50)
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP203;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名カナ(姓)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名カナ(姓)", strFamilyNum ) );
						}
						lstParamString.Add( "50" );
						lstParamString.Add( strErrorLine );
						break;
					case 4: // login_id以外
						break;
					case 5: // 0-3以外
						break;
					case 6: // 規定内に存在しない区分が入っている
					case 9:	// 全角文字以外がはいっている
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP206;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名カナ(姓)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名カナ(姓)", strFamilyNum ) );
						}
						lstParamString.Add( strErrorLine );
						break;
					}
					break;
				case 5:
					// 氏名カナ(名)項目のエラー
					switch ( nErrorState )
					{
					case 0: // ∾
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP201;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名カナ(名)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名カナ(名)", strFamilyNum ) );
						}
						lstParamString.Add( strErrorLine );
						break;
					case 1: // 未指定
						break;
					case 2: // ∾"と,
						break;
					case 3: // 規定文字以下(50)
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP203;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名カナ(名)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名カナ(名)", strFamilyNum ) );
						}
						lstParamString.Add( "50" );
						lstParamString.Add( strErrorLine );
						break;
					case 4: // login_id以外
						break;
					case 5: // 0-3以外
						break;
					case 6: // 規定内に存在しない区分が入っている
					case 9:	// 全角文字以外が入っている
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP206;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "氏名カナ(名)" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の氏名カナ(名)", strFamilyNum ) );
						}
						lstParamString.Add( strErrorLine );
						break;
					}
					break;
				// State 3 uses MEPCP204 with a fixed length of "12", state 7 uses MEPCP205 and
				// state 8 uses MEPCP213; states 0 and 1 have no case and give no message.
				case 6:
					// 個人番号項目のエラー
					switch ( nErrorState )
					{
					case 2: // ∾"と,
					case 9: // エスケープ文字を含む
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP202;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "個人番号" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の個人番号", strFamilyNum ) );
						}
						lstParamString.Add( "\"(ダブルクォーテーション)と,(カンマ)" );
						lstParamString.Add( strErrorLine );
						break;
					case 3: // 規定文字以下
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP204;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "個人番号" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の個人番号", strFamilyNum ) );
						}
						lstParamString.Add( "12" );
						lstParamString.Add( strErrorLine );
						break;
					case 4: // login_id以外
						break;
					case 7:	// 0-9以外
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP205;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "個人番号" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の個人番号", strFamilyNum ) );
						}
						lstParamString.Add( strErrorLine );
						break;
					case 8: // 規定内に存在しないものが入っている
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP213;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "個人番号" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の個人番号", strFamilyNum ) );
						}
						lstParamString.Add( strErrorLine );
						break;
					}
					break;
				// Email has no family variant; states 10 and 14 both give MEPCP207, and the length
				// limit passed for state 3 is "256".
				case 7:
					// Emailアドレス項目のエラー
					switch ( nErrorState )
					{
					case 0: // ∾
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP201;
						lstParamString.Add( "メールアドレス" );
						lstParamString.Add( strErrorLine );
						break;
					case 1: // 未指定
						break;
					case 2: // ∾"と,
					case 9: // エスケープ文字を含む
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP202;
						lstParamString.Add( "メールアドレス" );
						lstParamString.Add( "\"(ダブルクォーテーション)と,(カンマ)" );
						lstParamString.Add( strErrorLine );
						break;
					case 3: // 規定文字以下(256)
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP203;
						lstParamString.Add( "メールアドレス" );
						lstParamString.Add( "256" );
						lstParamString.Add( strErrorLine );
						break;
					case 4: // login_id以外
						break;
					case 5: // 0-3以外
						break;
					case 6: // 規定内に存在しない区分が入っている
						break;
					case 7: // @以降にドメインが存在する形式(1文字以上を前提とする@ドメイン)ではない
						break;
					case 8: // ドメインのほうが戻ったときの形式(1文字以上ドメイン)ではない
						break;
					case 10: //重複
					case 14: //重複
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP207;
						lstParamString.Add( "メールアドレス" );
						lstParamString.Add( strErrorLine );
						break;
					case 11: // 単項目チェックのみ入力メッセージ
						break;
					case 12:// チェック時に発行されるcode、error送出する。
						break;
					case 13:// 単項目チェックのみ入力メッセージ
						break;
					}
					break;
				// Address passes a limit of "200" for state 3; states 0 and 1 give no message.
				case 8:
					// 住所項目のエラー
					switch( nErrorState )
					{
					case 0: // ∾
						break;
					case 1: // 未指定
						break;
					case 2: // ∾"と,
					case 9: // エスケープ文字を含む
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP202;
						lstParamString.Add( "住所" );
						lstParamString.Add( "\"(ダブルクォーテーション)と,(カンマ)" );
						lstParamString.Add( strErrorLine );
						break;
					case 3: // 規定文字以下(200)
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP203;
						lstParamString.Add( "住所" );
						lstParamString.Add( "200" );
						lstParamString.Add( strErrorLine );
						break;
					case 4: // login_id以外
						break;
					case 5: // 0-3以外
						break;
					case 6: // 規定内に存在しない区分が入っている
						break;
					}
					break;
				// State 11 uses MEPCP208 with only the field and line, no length parameter.
				case 9:
					// 生年月日項目のエラー
					switch( nErrorState )
					{
					case 0: // ∾
						break;
					case 1: // 未指定
						break;
					case 2: // ∾"と,
					case 9: // エスケープ文字を含む
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP202;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "生年月日" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の生年月日", strFamilyNum ) );
						}
						lstParamString.Add( "\"(ダブルクォーテーション)と,(カンマ)" );
						lstParamString.Add( strErrorLine );
						break;
					case 11: // 規定けたではない
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP208;
						if( nControlKind == 0 )
						{
							lstParamString.Add( "生年月日" );
						}
						else
						{
							lstParamString.Add( string.Format( "家族情報[{0}]の生年月日", strFamilyNum ) );
						}
						lstParamString.Add( strErrorLine );
						break;
					}
					break;
				// States 14 and 15 give MEPCP212 with the line only; unlike the other department
				// cases no field name is passed.
				case 10:
					// 部署項目のエラー
					switch( nErrorState )
					{
					case 0: // ∾
						break;
					case 1: // 未指定
						break;
					case 2: // ∾"と,
					case 9: // エスケープ文字を含む
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP202;
						lstParamString.Add( "部署" );
						lstParamString.Add( "\"(ダブルクォーテーション)と,(カンマ)" );
						lstParamString.Add( strErrorLine );
						break;
					case 3: // 規定文字以下(50)
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP203;
						lstParamString.Add( "部署" );
						lstParamString.Add( "50" );
						lstParamString.Add( strErrorLine );
						break;
					case 4: // login_id以外
						break;
					case 5: // 0-3以外
						break;
					case 6:
						break;
					case 7:
						break;
					case 8: // 規定外指定値
						break;
					case 10:
						break;
					case 11:
						break;
					case 12:
						break;
					case 13:
						break;
					case 14:
					case 15:
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP212;
						lstParamString.Add( strErrorLine );
						break;
					}
					break;
				// Only state 13 yields a message, reusing MEPCP213 with the CSV file format text
				// in the field position.
				case 11:
					// 未指定
					if( nErrorState == 13 )
					{
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP213;
						lstParamString.Add( "CSVファイルの形式" );
						lstParamString.Add( strErrorLine );
					}
					break;
				// State 15 gives the same MEPCP214 code as the empty-kind case, again with only
				// the line.
				case 12:
					// 件数エラー
					if( nErrorState == 15 )
					{
						nVELRINIXMessageCode = VELRINIXMessageCode.MEPCP214;
						lstParamString.Add( strErrorLine );
					}
					break;
				}
			}
			// Parameters are passed in the order they were added: field label, then any limit or
			// character text, then the line number.
			return Module1.getMessageString( nVELRINIXMessageCode, lstParamString );
		}
		#region イベントハンドラ UI

		//フォームイベント
		private void Form_Load(object sender, System.EventArgs e)
		{
		}
		#endregion



		#region イベントハンドラ ボタン
		//登録ボタン押下時
		private void btnExecute_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			// Opening and closing the file only tests access before the request;
			// FileShare.ReadWrite does not refuse the open just because other processes may read
			// or write the file.
			try
			{
				System.IO.FileStream csvFile = new FileStream( m_strCsvFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite );
				csvFile.Close();
			}
			catch (FileNotFoundException)
			{
				// ファイルがないときのエラー
				Module1.ShowMessage( VELRINIXMessageCode.MEPCZ217, null );
				// A missing file shows MEPCZ217 and leaves the screen unchanged, with no request
				// sent.
				return;
			}
			catch (IOException)
			{
				// その他エラーのとき
				Module1.ShowMessage( VELRINIXMessageCode.MEPCZ203, null );
				// Any other IOException shows MEPCZ203 instead; FileNotFoundException must be
				// caught first because it derives from IOException.
				return;
			}

			// Values are copied onto the reused request at each press, so a session or terminal id
			// changed through the properties after Show1 is the one sent.
			m_MyNumberEmployeeCsvImport.SessionId = m_strSessionId;
			m_MyNumberEmployeeCsvImport.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberEmployeeCsvImport.FilePath = m_strCsvFilePath;

			// The request is started before the processing screen is shown; its outcome is
			// delivered through the OnAsyncRequestResultRetrieved subscription made in the
			// constructor.
			m_MyNumberEmployeeCsvImport.AsyncRequest();
			dispProcessingScreen("処理中", true );
        }

		//戻るボタン押下時
		private void btnBack_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			// Hiding rather than closing keeps this form and its request object alive for a later
			// Show1.
			this.Hide();

			VELRINIXExForm frmBackTo = this.m_frmBackTo;
			// The is-check is false for null, so with no return form this screen is only hidden.
			if( frmBackTo is VELRINIXExForm
			&&  frmBackTo.IsDisposed == false )
			{
				// The previous form takes over this form's position, the reverse of what Show1
				// does on entry.
				frmBackTo.setLocation( this.Location );
				frmBackTo.Location = this.Location;
				frmBackTo.Show();
				frmBackTo.Activate();
			}
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// Setting this after Show1 changes the session sent on the next register press; unlike
		/// Show1 it accepts null or empty.
		/// </summary>
		public string SessionId
		{
			get
			{
				return this.m_strSessionId;
			}
			set
			{
				this.m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return this.m_strTerminalAuthId;
			}
			set
			{
				this.m_strTerminalAuthId = value;
			}
		}

		/// <summary>
		/// The setter can store null, which Show1 never does, and then Back only hides this form.
		/// </summary>
		public VELRINIXExForm BackTo
		{
			get
			{
				return this.m_frmBackTo;
			}
			set
			{
				this.m_frmBackTo = value;
			}
		}

		#endregion

		#region 処理
		/// <summary>
		/// 初期化処理
		/// </summary>
		public FBSPROP0221()
		{
			// bInitialized stays false if anything below throws, so the finally block disposes the
			// partly built form before the exception leaves the constructor.
			bool bInitialized = false;
			try
			{
				this.m_MyNumberEmployeeCsvImport = new CInterfaceMyNumberEmployeeCsvImport();

				//
				// Windows フォーム デザイナ サポートに必要です。
				//
				InitializeComponent();
				this.Load += new System.EventHandler(this.Form_Load);
				this.btnExecute.Command += new ButtonCommandHandler(this.btnExecute_OnCommand);
				this.btnBack.Command	+= new ButtonCommandHandler(this.btnBack_OnCommand);
				// Each handler is subscribed once here, so calling Show1 many times adds no
				// duplicate handlers.
				this.m_MyNumberEmployeeCsvImport.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler( this.MyNumberEmployeeCsvImport_OnAsyncRequestResultRetrieved );

				bInitialized = true;
			}
			finally
			{
				if ( !bInitialized )
				{
					base.Dispose( true );
				}
			}
		}
		#endregion

		#region Windows フォーム デザイナによって生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0221));
			this.pnlWhiteBack1 = new System.Windows.Forms.Panel();
			this.lblTitle1 = new System.Windows.Forms.Label();
			this.lblSubTitle1 = new System.Windows.Forms.Label();
			this.picAttention1 = new System.Windows.Forms.PictureBox();
			this.lblAttention1 = new System.Windows.Forms.Label();
			this.lblCount1 = new System.Windows.Forms.Label();
			this.lblCountValue1 = new System.Windows.Forms.Label();
			this.pnlWhiteBack2 = new System.Windows.Forms.Panel();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.lblSubTitle2 = new System.Windows.Forms.Label();
			this.picAttention2 = new System.Windows.Forms.PictureBox();
			this.lblAttention2 = new System.Windows.Forms.Label();
			this.lblErrorListTitle = new System.Windows.Forms.Label();
			this.txtErrorList = new System.Windows.Forms.TextBox();
			this.lblCount2 = new System.Windows.Forms.Label();
			this.lblCountValue2 = new System.Windows.Forms.Label();
			this.btnBack = new FBSPROP0050_ImageButton();
			this.btnExecute = new FBSPROP0050_ImageButton();
			this.pnlWhiteBack1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention1)).BeginInit();
			this.pnlWhiteBack2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention2)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWhiteBack1
			// 
			this.pnlWhiteBack1.BackColor = System.Drawing.Color.Transparent;
			this.pnlWhiteBack1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlWhiteBack1.BackgroundImage")));
			this.pnlWhiteBack1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnlWhiteBack1.Controls.Add(this.lblTitle1);
			this.pnlWhiteBack1.Controls.Add(this.lblSubTitle1);
			this.pnlWhiteBack1.Controls.Add(this.picAttention1);
			this.pnlWhiteBack1.Controls.Add(this.lblAttention1);
			this.pnlWhiteBack1.Controls.Add(this.lblCount1);
			this.pnlWhiteBack1.Controls.Add(this.lblCountValue1);
			this.pnlWhiteBack1.Location = new System.Drawing.Point(64, 200);
			this.pnlWhiteBack1.Name = "pnlWhiteBack1";
			this.pnlWhiteBack1.Size = new System.Drawing.Size(816, 180);
			this.pnlWhiteBack1.TabIndex = 0;
			// 
			// lblTitle1
			// 
			this.lblTitle1.AutoSize = true;
			this.lblTitle1.BackColor = System.Drawing.Color.White;
			this.lblTitle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle1.Location = new System.Drawing.Point(10, 14);
			this.lblTitle1.Name = "lblTitle1";
			this.lblTitle1.Size = new System.Drawing.Size(238, 12);
			this.lblTitle1.TabIndex = 0;
			this.lblTitle1.Text = "従業員・個人事業主情報　新規登録　確認";
			this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSubTitle1
			// 
			this.lblSubTitle1.AutoSize = true;
			this.lblSubTitle1.BackColor = System.Drawing.Color.White;
			this.lblSubTitle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSubTitle1.Location = new System.Drawing.Point(21, 37);
			this.lblSubTitle1.Name = "lblSubTitle1";
			this.lblSubTitle1.Size = new System.Drawing.Size(200, 12);
			this.lblSubTitle1.TabIndex = 1;
			this.lblSubTitle1.Text = "従業員・個人事業主情報を登録します。";
			this.lblSubTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picAttention1
			// 
			this.picAttention1.BackColor = System.Drawing.Color.White;
			this.picAttention1.Image = ((System.Drawing.Image)(resources.GetObject("picAttention1.Image")));
			this.picAttention1.Location = new System.Drawing.Point(21, 69);
			this.picAttention1.Name = "picAttention1";
			this.picAttention1.Size = new System.Drawing.Size(32, 32);
			this.picAttention1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention1.TabIndex = 115;
			this.picAttention1.TabStop = false;
			// 
			// lblAttention1
			// 
			this.lblAttention1.AutoSize = true;
			this.lblAttention1.BackColor = System.Drawing.Color.White;
			this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point(61, 79);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.Size = new System.Drawing.Size(159, 12);
			this.lblAttention1.TabIndex = 2;
			this.lblAttention1.Text = "処理を実行してよろしいですか？";
			this.lblAttention1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCount1
			// 
			this.lblCount1.AutoSize = true;
			this.lblCount1.BackColor = System.Drawing.Color.White;
			this.lblCount1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCount1.Location = new System.Drawing.Point(48, 135);
			this.lblCount1.Name = "lblCount1";
			this.lblCount1.Size = new System.Drawing.Size(41, 12);
			this.lblCount1.TabIndex = 3;
			this.lblCount1.Text = "登録数";
			this.lblCount1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCountValue1
			// 
			this.lblCountValue1.AutoSize = true;
			this.lblCountValue1.BackColor = System.Drawing.Color.White;
			this.lblCountValue1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCountValue1.Location = new System.Drawing.Point(117, 135);
			this.lblCountValue1.Name = "lblCountValue1";
			this.lblCountValue1.Size = new System.Drawing.Size(65, 12);
			this.lblCountValue1.TabIndex = 4;
			this.lblCountValue1.Text = "登録数数値";
			this.lblCountValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlWhiteBack2
			// 
			this.pnlWhiteBack2.BackColor = System.Drawing.Color.Transparent;
			this.pnlWhiteBack2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlWhiteBack2.BackgroundImage")));
			this.pnlWhiteBack2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnlWhiteBack2.Controls.Add(this.lblTitle2);
			this.pnlWhiteBack2.Controls.Add(this.lblSubTitle2);
			this.pnlWhiteBack2.Controls.Add(this.picAttention2);
			this.pnlWhiteBack2.Controls.Add(this.lblAttention2);
			this.pnlWhiteBack2.Controls.Add(this.lblErrorListTitle);
			this.pnlWhiteBack2.Controls.Add(this.txtErrorList);
			this.pnlWhiteBack2.Controls.Add(this.lblCount2);
			this.pnlWhiteBack2.Controls.Add(this.lblCountValue2);
			this.pnlWhiteBack2.Location = new System.Drawing.Point(64, 30);
			this.pnlWhiteBack2.Name = "pnlWhiteBack2";
			this.pnlWhiteBack2.Size = new System.Drawing.Size(816, 500);
			this.pnlWhiteBack2.TabIndex = 1;
			// 
			// lblTitle2
			// 
			this.lblTitle2.AutoSize = true;
			this.lblTitle2.BackColor = System.Drawing.Color.White;
			this.lblTitle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle2.Location = new System.Drawing.Point(10, 14);
			this.lblTitle2.Name = "lblTitle2";
			this.lblTitle2.Size = new System.Drawing.Size(238, 12);
			this.lblTitle2.TabIndex = 0;
			this.lblTitle2.Text = "従業員・個人事業主情報　新規登録　確認";
			this.lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSubTitle2
			// 
			this.lblSubTitle2.AutoSize = true;
			this.lblSubTitle2.BackColor = System.Drawing.Color.White;
			this.lblSubTitle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSubTitle2.Location = new System.Drawing.Point(21, 363);
			this.lblSubTitle2.Name = "lblSubTitle2";
			this.lblSubTitle2.Size = new System.Drawing.Size(200, 12);
			this.lblSubTitle2.TabIndex = 3;
			this.lblSubTitle2.Text = "従業員・個人事業主情報を登録します。";
			this.lblSubTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picAttention2
			// 
			this.picAttention2.BackColor = System.Drawing.Color.White;
			this.picAttention2.Image = ((System.Drawing.Image)(resources.GetObject("picAttention2.Image")));
			this.picAttention2.Location = new System.Drawing.Point(21, 387);
			this.picAttention2.Name = "picAttention2";
			this.picAttention2.Size = new System.Drawing.Size(32, 32);
			this.picAttention2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention2.TabIndex = 121;
			this.picAttention2.TabStop = false;
			// 
			// lblAttention2
			// 
			this.lblAttention2.AutoSize = true;
			this.lblAttention2.BackColor = System.Drawing.Color.White;
			this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point(61, 397);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.Size = new System.Drawing.Size(159, 12);
			this.lblAttention2.TabIndex = 4;
			this.lblAttention2.Text = "処理を実行してよろしいですか？";
			this.lblAttention2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblErrorListTitle
			// 
			this.lblErrorListTitle.AutoSize = true;
			this.lblErrorListTitle.BackColor = System.Drawing.Color.White;
			this.lblErrorListTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblErrorListTitle.ForeColor = System.Drawing.Color.Red;
			this.lblErrorListTitle.Location = new System.Drawing.Point(21, 37);
			this.lblErrorListTitle.Name = "lblErrorListTitle";
			this.lblErrorListTitle.Size = new System.Drawing.Size(209, 12);
			this.lblErrorListTitle.TabIndex = 1;
			this.lblErrorListTitle.Text = "※上位20件までのエラーを表示しています。";
			this.lblErrorListTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtErrorList
			// 
			this.txtErrorList.BackColor = System.Drawing.Color.White;
			this.txtErrorList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtErrorList.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtErrorList.ForeColor = System.Drawing.Color.Red;
			this.txtErrorList.Location = new System.Drawing.Point(32, 67);
			this.txtErrorList.Multiline = true;
			this.txtErrorList.Name = "txtErrorList";
			this.txtErrorList.ReadOnly = true;
			this.txtErrorList.Size = new System.Drawing.Size(710, 262);
			this.txtErrorList.TabIndex = 2;
			this.txtErrorList.TabStop = false;
			// 
			// lblCount2
			// 
			this.lblCount2.AutoSize = true;
			this.lblCount2.BackColor = System.Drawing.Color.White;
			this.lblCount2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCount2.Location = new System.Drawing.Point(48, 453);
			this.lblCount2.Name = "lblCount2";
			this.lblCount2.Size = new System.Drawing.Size(41, 12);
			this.lblCount2.TabIndex = 5;
			this.lblCount2.Text = "登録数";
			this.lblCount2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCountValue2
			// 
			this.lblCountValue2.AutoSize = true;
			this.lblCountValue2.BackColor = System.Drawing.Color.White;
			this.lblCountValue2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCountValue2.Location = new System.Drawing.Point(117, 453);
			this.lblCountValue2.Name = "lblCountValue2";
			this.lblCountValue2.Size = new System.Drawing.Size(65, 12);
			this.lblCountValue2.TabIndex = 6;
			this.lblCountValue2.Text = "登録数数値";
			this.lblCountValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBack
			// 
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
			this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
			this.btnBack.Location = new System.Drawing.Point(60, 532);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 2;
			// 
			// btnExecute
			// 
			this.btnExecute.BackColor = System.Drawing.Color.Transparent;
			this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
			this.btnExecute.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageHover")));
			this.btnExecute.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageNormal")));
			this.btnExecute.Location = new System.Drawing.Point(744, 532);
			this.btnExecute.Margin = new System.Windows.Forms.Padding(0);
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Size = new System.Drawing.Size(138, 43);
			this.btnExecute.TabIndex = 3;
			// 
			// FBSPROP0221
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnExecute);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.pnlWhiteBack1);
			this.Controls.Add(this.pnlWhiteBack2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FBSPROP0221";
			this.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			this.pnlWhiteBack1.ResumeLayout(false);
			this.pnlWhiteBack1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention1)).EndInit();
			this.pnlWhiteBack2.ResumeLayout(false);
			this.pnlWhiteBack2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region { Dispose }
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			// With disposing true, the components container is released first and the base form is
			// still disposed in finally if that throws; otherwise only the base is called with
			// false.
			if( disposing )
			{
				try
				{
					if ( this.components != null )
					{
						this.components.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
		#endregion
	}
}
