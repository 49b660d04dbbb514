/*
 * Gives the screens thin static entry points that pass message display, error logging,
 * response-code checks and MyNumber validation on to Module1 and VELRINIXCommon. It also holds
 * status-label and result-code constants and a per-type cache of open forms.
 * CEnvironment.CheckResponseStatusCode, ErrorCodeEtc.GetErrorMessageCode and
 * CErrorHelper.CheckApiErrorCode all call Module1.getResponseMessageCode. RequestDataUtility and
 * GlobalFunctions reach that call through CErrorHelper, where any result other than NONE counts as
 * an error.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bratadex;

namespace VELRINIX
{
    /// <summary>
    /// <para>FBSPROP0300 の共通処理 (メッセージ、ログ、レスポンスエラー)</para>
    /// </summary>
    public static partial class CEnvironment
    {
        public static void ShowMessage(VELRINIXMessageCode code, List<string> lstParam) { Module1.ShowMessage(code, lstParam); }
        public static void WriteErrorLog(string strFile, string strFunction, int nLine, int nErrorCode) { Module1.writeErrorLog(strFile, strFunction, nLine, nErrorCode); }
        /// <summary>
        /// Returns the message code for a status and error code pair; NONE means no error.
        /// </summary>
        public static VELRINIXMessageCode CheckResponseStatusCode(int nStatusCode, int nErrorCode) { return Module1.getResponseMessageCode(nStatusCode, nErrorCode); }
        public static void WriteResponseErrorLog(string strFile, string strFunction, int nLine, int nStatusCode, int nErrorCode)
        {
            // Only logs through VELRINIXAlert and shows no message, unlike
            // CErrorHelper.SendApiErrorMessage.
            VELRINIXCommon.VELRINIXAlert(strFile, strFunction, nLine, nStatusCode, nErrorCode);
        }
    }

    /// <summary>
    /// <para>状態ラベル (VELRINIXStatusLabel) のリソース ID</para>
    /// <para>状態は setStatus の判定順に 1～8 (0 = 表示なし、1 = 実行中: VELRINIXBackupSettingsForm、5 = 未完了: VELRINIXBackupState2Form)</para>
    /// <para>結果コードは AAutoBackupUploader のエラー状態文字 ('1'～'7'、'9')</para>
    /// <para>文字色の値を示すファイルはないため、色は素の値</para>
    /// </summary>
    public static class FBSRESID
    {
        public const int LBLSTATUS_RUNNING = 1, LBLSTATUS_UPLOADING = 2, LBLSTATUS_RESTORING = 3, LBLSTATUS_FINISHED = 4,
            LBLSTATUS_UNFINISHED = 5, LBLSTATUS_WAITING = 6, LBLSTATUS_GUIDETOORIGINAL = 7, LBLSTATUS_UNEXECUTED = 8;
        /// <summary>
        /// These are char literals stored as int, so RESULTCODE_CANCEL is 49, not 1; compare them
        /// with the state character, not a digit value.
        /// </summary>
        public const int RESULTCODE_CANCEL = '1', RESULTCODE_NOMEMORY = '2', RESULTCODE_PROHIBITION = '3', RESULTCODE_PERMISSION = '4',
            RESULTCODE_CONNECTION = '5', RESULTCODE_ALLOCATION = '6', RESULTCODE_CONFIG = '7', RESULTCODE_ABORTING = '9';
        /// <summary>
        /// Colors by state: running is blue, unfinished red, unexecuted grey, and finished and
        /// waiting black.
        /// </summary>
        public const int ACT_RUNNING_R = 0, ACT_RUNNING_G = 0, ACT_RUNNING_B = 255;
        public const int ACT_FINISHED_R = 0, ACT_FINISHED_G = 0, ACT_FINISHED_B = 0;
        public const int ACT_UNFINISHED_R = 255, ACT_UNFINISHED_G = 0, ACT_UNFINISHED_B = 0;
        public const int ACT_WAITING_R = 0, ACT_WAITING_G = 0, ACT_WAITING_B = 0;
        public const int ACT_UNEXECUTED_R = 128, ACT_UNEXECUTED_G = 128, ACT_UNEXECUTED_B = 128;
    }

    /// <summary>
    /// <para>FBSPROP0070_FileImageBox のエラー処理</para>
    /// </summary>
    public static partial class CErrorHelper
    {
        /// <summary>
        /// True means the pair maps to a message, that is, an error.
        /// </summary>
        public static bool CheckApiErrorCode(int nStatusCode, int nErrorCode) { return VELRINIXMessageCode.NONE != Module1.getResponseMessageCode(nStatusCode, nErrorCode); }
        public static void CreateMessage(VELRINIXMessageCode code, List<string> lstParam) { Module1.ShowMessage(code, lstParam); }
        public static void WriteMessageLog(string strFile, string strFunction, int nLine, int nErrorCode) { Module1.writeErrorLog(strFile, strFunction, nLine, nErrorCode); }

        /// <summary>
        /// <para>レスポンスエラーのメッセージを表示してログに出力する</para>
        /// </summary>
        public static void SendApiErrorMessage(string strFile, string strFunction, int nLine, int nStatusCode, int nErrorCode)
        {
            // The message is shown before the log entry is written.
            VELRINIXCommon.VELRINIXInform(nStatusCode, nErrorCode);
            VELRINIXCommon.VELRINIXAlert(strFile, strFunction, nLine, nStatusCode, nErrorCode);
        }
    }

    /// <summary>
    /// <para>FBSPROP0070_MyNumberBox のレスポンス処理</para>
    /// </summary>
    public static partial class RequestDataUtility
    {
        public static bool IsResponseResult(int nStatusCode, int nErrorCode) { return CErrorHelper.CheckApiErrorCode(nStatusCode, nErrorCode); }
        public static void ResponseResultErrorMessageBox(string strFile, string strFunction, int nLine, int nStatusCode, int nErrorCode)
        {
            CErrorHelper.SendApiErrorMessage(strFile, strFunction, nLine, nStatusCode, nErrorCode);
        }
    }

    /// <summary>
    /// <para>レスポンスエラーのメッセージコード</para>
    /// </summary>
    public static partial class ErrorCodeEtc
    {
        public static VELRINIXMessageCode GetErrorMessageCode(int nStatusCode, int nErrorCode) { return Module1.getResponseMessageCode(nStatusCode, nErrorCode); }
    }

    /// <summary>
    /// <para>メッセージ表示 (Module1.ShowMessage)</para>
    /// </summary>
    public static class System_Exception
    {
        public static void Show(VELRINIXMessageCode code, List<string> lstParam) { Module1.ShowMessage(code, lstParam); }
    }

    /// <summary>
    /// <para>確認メッセージ表示 (Module1.showConfirmMessage)</para>
    /// </summary>
    public static class FBSPROP
    {
        public static bool ShowMessage(VELRINIXMessageCode code, List<string> lstParam) { return Module1.showConfirmMessage(code, lstParam); }
    }

    /// <summary>
    /// <para>個人番号チェック (Module1.IsValidMyNumber)</para>
    /// </summary>
    public static class VELRINIXMyNumberChecker
    {
        public static bool Check(string strMyNumber) { return Module1.IsValidMyNumber(strMyNumber); }
    }

    /// <summary>
    /// <para>管理区分 (0: 本人)</para>
    /// </summary>
    public static class CControlKind
    {
        /// <summary>
        /// 0 matches ControlType.Employee, the first member of that enum.
        /// </summary>
        public const int Employee = 0;
    }

    /// <summary>
    /// <para>契約の機能グループ</para>
    /// </summary>
    public static class FunctionGroup
    {
        /// <summary>
        /// <para>マイナンバー機能グループが有効か否か</para>
        /// <para>No reply that the client reads carries the contract's function groups, so the group
        /// is never enabled here: the contract check stays in force.</para>
        /// </summary>
        public static bool IsMyNumberFunctionEnabled() { return false; }
    }

    /// <summary>
    /// <para>一覧の行背景色 (偶数行、奇数行)</para>
    /// </summary>
    public static class ListviewExtensions
    {
        /// <summary>
        /// Read on every access, so changes in GetBackColor show up at once.
        /// </summary>
        public static Color BG_COLOR1 { get { return FBSPROP0240_ListBox.GetBackColor(0); } }
        public static Color BG_COLOR2 { get { return FBSPROP0240_ListBox.GetBackColor(1); } }
    }

    /// <summary>
    /// <para>型ごとに一つの画面インスタンスを保持する</para>
    /// </summary>
    public static class CatchClass
    {
        /// <summary>
        /// Holds one form per exact runtime type, shared by every caller.
        /// </summary>
        private static readonly Dictionary<Type, Form> m_dicForm = new Dictionary<Type, Form>();

        /// <summary>
        /// <para>オープン済みの全ての画面を閉じます</para>
        /// </summary>
        public static void Init()
        {
            // The values are copied and the cache emptied before any form closes. The loop
            // therefore never walks the dictionary while a close handler might change it, and
            // later Instance calls build fresh forms.
            List<Form> lstForm = new List<Form>(m_dicForm.Values);
            m_dicForm.Clear();
            foreach (Form frm in lstForm)
            {
                // Forms that are already disposed are skipped and not closed again.
                if (!frm.IsDisposed)
                {
                    frm.Close();
                    frm.Dispose();
                }
            }
        }

        /// <summary>
        /// <para>型の画面インスタンスを取得する (無い・破棄済みなら作る)</para>
        /// </summary>
        public static object Instance(Type type)
        {
            Form frm;
            // A cached form is replaced only once it is disposed, so a hidden form comes back as
            // it was.
            if (!m_dicForm.TryGetValue(type, out frm) || frm.IsDisposed)
            {
                // The type needs a public parameterless constructor and must be a Form, or the
                // create or the cast throws.
                frm = (Form)Activator.CreateInstance(type);
                m_dicForm[type] = frm;
            }
            return frm;
        }
    }
}

/// <summary>
/// <para>FBSPROP0060_FamilyMemberInfo のレスポンスエラー処理</para>
/// </summary>
public static partial class GlobalFunctions
{
    /// <summary>
    /// True means an error, as in CErrorHelper.CheckApiErrorCode.
    /// </summary>
    public static bool IsHttpError(int nStatusCode, int nErrorCode) { return VELRINIX.CErrorHelper.CheckApiErrorCode(nStatusCode, nErrorCode); }
    public static void WriteHttpErrorLog(string strFile, string strFunction, int nLine, int nStatusCode, int nErrorCode)
    {
        // Only logs; no message is shown.
        VELRINIX.VELRINIXCommon.VELRINIXAlert(strFile, strFunction, nLine, nStatusCode, nErrorCode);
    }
}
