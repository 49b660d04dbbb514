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
        public static void ShowMessage(VELRINIXMessageCode code, List<string> lstParam) { Module1.jso(code, lstParam); }
        public static void WriteErrorLog(string strFile, string strFunction, int nLine, int nErrorCode) { Module1.jsr(strFile, strFunction, nLine, nErrorCode); }
        public static VELRINIXMessageCode CheckResponseStatusCode(int nStatusCode, int nErrorCode) { return Module1.jta(nStatusCode, nErrorCode); }
        public static void WriteResponseErrorLog(string strFile, string strFunction, int nLine, int nStatusCode, int nErrorCode)
        {
            VELRINIXCommon.VELRINIXAlert(strFile, strFunction, nLine, nStatusCode, nErrorCode);
        }
    }

    /// <summary>
    /// <para>FBSPROP0070_FileImageBox のエラー処理</para>
    /// </summary>
    public static partial class CErrorHelper
    {
        public static bool CheckApiErrorCode(int nStatusCode, int nErrorCode) { return VELRINIXMessageCode.NONE != Module1.jta(nStatusCode, nErrorCode); }
        public static void CreateMessage(VELRINIXMessageCode code, List<string> lstParam) { Module1.jso(code, lstParam); }
        public static void WriteMessageLog(string strFile, string strFunction, int nLine, int nErrorCode) { Module1.jsr(strFile, strFunction, nLine, nErrorCode); }

        /// <summary>
        /// <para>レスポンスエラーのメッセージを表示してログに出力する</para>
        /// </summary>
        public static void SendApiErrorMessage(string strFile, string strFunction, int nLine, int nStatusCode, int nErrorCode)
        {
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
        public static VELRINIXMessageCode GetErrorMessageCode(int nStatusCode, int nErrorCode) { return Module1.jta(nStatusCode, nErrorCode); }
    }

    /// <summary>
    /// <para>メッセージ表示 (Module1.jso)</para>
    /// </summary>
    public static class System_Exception
    {
        public static void Show(VELRINIXMessageCode code, List<string> lstParam) { Module1.jso(code, lstParam); }
    }

    /// <summary>
    /// <para>確認メッセージ表示 (Module1.jsp)</para>
    /// </summary>
    public static class FBSPROP
    {
        public static bool ShowMessage(VELRINIXMessageCode code, List<string> lstParam) { return Module1.jsp(code, lstParam); }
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
        public const int Employee = 0;
    }

    /// <summary>
    /// <para>一覧の行背景色 (偶数行、奇数行)</para>
    /// </summary>
    public static class ListviewExtensions
    {
        public static Color BG_COLOR1 { get { return FBSPROP0240_ListBox.GetBackColor(0); } }
        public static Color BG_COLOR2 { get { return FBSPROP0240_ListBox.GetBackColor(1); } }
    }

    /// <summary>
    /// <para>型ごとに一つの画面インスタンスを保持する</para>
    /// </summary>
    public static class CatchClass
    {
        private static readonly Dictionary<Type, Form> m_dicForm = new Dictionary<Type, Form>();

        /// <summary>
        /// <para>オープン済みの全ての画面を閉じます</para>
        /// </summary>
        public static void Init()
        {
            List<Form> lstForm = new List<Form>(m_dicForm.Values);
            m_dicForm.Clear();
            foreach (Form frm in lstForm)
            {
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
            if (!m_dicForm.TryGetValue(type, out frm) || frm.IsDisposed)
            {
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
    public static bool IsHttpError(int nStatusCode, int nErrorCode) { return VELRINIX.CErrorHelper.CheckApiErrorCode(nStatusCode, nErrorCode); }
    public static void WriteHttpErrorLog(string strFile, string strFunction, int nLine, int nStatusCode, int nErrorCode)
    {
        VELRINIX.VELRINIXCommon.VELRINIXAlert(strFile, strFunction, nLine, nStatusCode, nErrorCode);
    }
}
