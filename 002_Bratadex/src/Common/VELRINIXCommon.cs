/*
 * Shows message boxes titled with the dialog title from GlobalOemDefData and turns numeric codes
 * into what is displayed or logged. A worker's failure, carried as an exception, is read back as
 * an integer by getErrorCode, and displayError then shows only that number. VELRINIXInform maps a
 * response status and error code to a message code and shows it with an icon picked from the
 * code's name, while VELRINIXAlert only writes a trace line. The integer constants are the return
 * codes that callers compare against, and searchParentElement climbs an HTML element's ancestors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// <para>画面共通処理 (メッセージ表示、戻り値の定数)</para>
    /// <para>メッセージ本文は公開されていないため、メッセージボックスには番号を表示する</para>
    /// </summary>
    public static partial class VELRINIXCommon
    {
        /// <summary>
        /// OK and VELRINIX_RC_OK are both 0, the success value; the forms' error handlers close the
        /// form on 9006, 1132 or 1133, and the edit handler opens another screen on 1199.
        /// </summary>
        public const int OK = 0;
        public const int VELRINIX_RC_OK = 0;
        public const int VELRINIX_1132 = 1132;
        public const int VELRINIX_1133 = 1133;
        public const int VELRINIX_1199 = 1199;
        public const int VELRINIX_9006 = 9006;
        /// <summary>
        /// A byte 1, the same value the handlers compare the force-logout flag byte against.
        /// </summary>
        public const byte TRUE = 1;

        /// <summary>
        /// <para>強制ログアウト中フラグ (TRUE: 9006 をメッセージ無しで認証解除にする)</para>
        /// </summary>
        public static byte m_p_bForceLogout;

        /// <summary>
        /// <para>画面ID</para>
        /// </summary>
        public enum ScreenID { SCREEN_ID_PROP0045 = 45 }

        /// <summary>
        /// <para>メッセージボックスを表示する (タイトルはダイアログタイトル)</para>
        /// </summary>
        internal static DialogResult Show(IWin32Window owner, string strText, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The title is fetched on every call, so each box shows the dialog title current at
            // that moment.
            return MessageBox.Show(owner, strText, GlobalOemDefData.getInst().getDialogTitle(), buttons, icon);
        }

        /// <summary>
        /// <para>メッセージコードと引数を表示する (アイコンはコードの種別 E/W/I による)</para>
        /// </summary>
        internal static DialogResult ShowMessageCode(Bratadex.VELRINIXMessageCode code, List<string> lstParam, MessageBoxButtons buttons)
        {
            string strCode = code.ToString();
            // Names starting with MW get the warning icon, names starting with MI the information
            // icon, and every other name gets the error icon.
            MessageBoxIcon icon = strCode.StartsWith("MW") ? MessageBoxIcon.Warning
                                : strCode.StartsWith("MI") ? MessageBoxIcon.Information : MessageBoxIcon.Error;
            return Show(null, Module1.getMessageString(code, lstParam), buttons, icon);
        }

        /// <summary>
        /// <para>エラーメッセージを表示する</para>
        /// </summary>
        public static void displayError(int nCode)
        {
            // Only the number is shown: code 1132 shows the text "1132".
            Show(null, nCode.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// <para>ワーカーが例外で返したエラーコード (メッセージが数値でなければ例外の HResult)</para>
        /// </summary>
        public static int getErrorCode(Exception e)
        {
            int nCode;
            // A message of "1132" gives 1132; any other message, such as the text of an XML parse
            // exception, falls back to the exception's HResult.
            return int.TryParse(e.Message, out nCode) ? nCode : e.HResult;
        }

        /// <summary>
        /// <para>確認メッセージを表示する (はい: true)</para>
        /// </summary>
        public static bool displayConfirm(string strMessage)
        {
            // Any answer other than Yes returns false.
            return DialogResult.Yes == Show(null, strMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// <para>警告の確認メッセージを表示する (OK: true)</para>
        /// </summary>
        public static bool displayWarningConfirm(string strMessage)
        {
            // Cancel returns false.
            return DialogResult.OK == Show(null, strMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// <para>情報メッセージを表示する</para>
        /// </summary>
        public static void displayInfo(string strMessage)
        {
            Show(null, strMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// <para>レスポンスのステータスとエラーコードのメッセージを表示する (表示無しは None)</para>
        /// </summary>
        public static DialogResult VELRINIXInform(int nStatusCode, int nErrorCode)
        {
            Bratadex.VELRINIXMessageCode code = Module1.getResponseMessageCode(nStatusCode, nErrorCode);
            // NONE means there is nothing to show, and DialogResult.None lets the caller tell that
            // no box appeared.
            if (code == Bratadex.VELRINIXMessageCode.NONE)
            {
                return DialogResult.None;
            }
            // The status and the error code become the message's two parameters, in that order.
            return ShowMessageCode(code, new List<string> { nStatusCode.ToString(), nErrorCode.ToString() }, MessageBoxButtons.OK);
        }

        /// <summary>
        /// <para>レスポンスエラーをログに出力する</para>
        /// </summary>
        public static void VELRINIXAlert(string strFile, string strFunction, int nLine, int nStatusCode, int nErrorCode)
        {
            // For example "Form.cs(120) load: status=500 error=1132".
            Trace.WriteLine(string.Format("{0}({1}) {2}: status={3} error={4}", strFile, nLine, strFunction, nStatusCode, nErrorCode));
        }

        /// <summary>
        /// <para>指定タグ名の親要素 (自身を含む) を探す。無い場合は null</para>
        /// </summary>
        public static HtmlElement searchParentElement(string strTagName, HtmlElement element)
        {
            // The search starts at the element itself and compares tag names case-insensitively; a
            // null element, or no match up to the top, returns null.
            while (null != element && 0 != string.Compare(element.TagName, strTagName, true))
            {
                element = element.Parent;
            }
            return element;
        }
    }

    /// <summary>
    /// <para>メッセージIDのメッセージを表示する</para>
    /// </summary>
    public static class Messages
    {
        public static void show(MID id, IWin32Window owner)
        {
            // The enum name of the id is shown as the text, always with the error icon.
            VELRINIXCommon.Show(owner, id.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// <para>文字列リソース (本文は非公開のため、リソース名を表示する)</para>
    /// </summary>
    public static class R
    {
        /// <summary>
        /// The value is the resource's own name.
        /// </summary>
        public const string S2_P3014 = "S2_P3014";
    }
}
