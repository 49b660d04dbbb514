/*
 * Static screen helpers with no shared state. They build message text and show message boxes
 * through VELRINIXCommon.ShowMessageCode. They check input: a mail address, the 12-digit number
 * and its check digit, the date combos and the page number. They also write error lines to Trace,
 * map a response's status and error code to a message code, and close or fetch screens through
 * CatchClass. Each method works on its arguments alone, so the methods can be called in any order.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bratadex;
using Bratadex.VELRINIXData;
using VELRINIX;

/// <summary>
/// <para>Module1 の画面用ヘルパ (メッセージ、入力チェック、画面インスタンス)</para>
/// </summary>
public static unsafe partial class Module1
{
    /// <summary>
    /// <para>メッセージの文字列を作る (本文は非公開のため、コードと引数)</para>
    /// </summary>
    public static string getMessageString(VELRINIXMessageCode code, List<string> lstParam)
    {
        // A null or empty parameter list gives the bare code name; otherwise the parameters follow
        // the name, so parameters "a" and "b" give the name followed by " (a, b)".
        if (null == lstParam || 0 == lstParam.Count)
        {
            return code.ToString();
        }
        return string.Format("{0} ({1})", code, string.Join(", ", lstParam));
    }

    /// <summary>
    /// <para>メッセージを表示する</para>
    /// </summary>
    public static void ShowMessage(VELRINIXMessageCode code, List<string> lstParam)
    {
        VELRINIXCommon.ShowMessageCode(code, lstParam, MessageBoxButtons.OK);
    }

    /// <summary>
    /// <para>確認メッセージを表示する (はい: true)</para>
    /// </summary>
    public static bool showConfirmMessage(VELRINIXMessageCode code, List<string> lstParam)
    {
        // Any result other than Yes, including No, counts as false.
        return DialogResult.Yes == VELRINIXCommon.ShowMessageCode(code, lstParam, MessageBoxButtons.YesNo);
    }

    /// <summary>
    /// <para>メールアドレスの形式チェック (bAllowEmpty: 空を可とする)</para>
    /// </summary>
    public static bool IsValidMailAddress(string strMailAddress, bool bAllowEmpty)
    {
        if (string.IsNullOrEmpty(strMailAddress))
        {
            // Null and "" both take this path, so bAllowEmpty alone decides the empty case.
            return bAllowEmpty;
        }
        return CRegistration.ValidFormatMailAddress(strMailAddress);
    }

    /// <summary>
    /// <para>個人番号 (12桁) の検査用数字をチェックする</para>
    /// <para>下位から n 桁目 (検査用数字を除く) の数字に n≦6 は n+1、n≧7 は n-5 を掛けた和を11で割った余りが1以下なら0、それ以外は11-余り</para>
    /// </summary>
    public static bool IsValidMyNumber(string strMyNumber)
    {
        // Rejects null and anything but twelve digits before the digits are indexed below.
        if (null == strMyNumber || !Regex.IsMatch(strMyNumber, "^[0-9]{12}$"))
        {
            return false;
        }
        int nSum = 0;
        for (int n = 1; n <= 11; n++)
        {
            // The digit n places up from the check digit sits at index 11 - n. Its weight is n + 1
            // for n = 1..6 and n - 5 for n = 7..11. For "123456789018" the sum is 212 and 212 % 11
            // = 3, so the check digit is 11 - 3 = 8, which matches the last digit.
            nSum += (strMyNumber[11 - n] - '0') * (n <= 6 ? n + 1 : n - 5);
        }
        int nRemainder = nSum % 11;
        // Remainders 0 and 1 both give 0, so the check digit stays a single digit.
        int nCheckDigit = nRemainder <= 1 ? 0 : 11 - nRemainder;
        return nCheckDigit == strMyNumber[11] - '0';
    }

    /// <summary>
    /// <para>年月日コンボのいずれかが選択されている (先頭の "-" 以外) なら true</para>
    /// </summary>
    public static bool isDateSelected(ComboBox cmbYear, ComboBox cmbMonth, ComboBox cmbDay)
    {
        // Index 0 is the "-" entry and -1 means nothing is selected, so neither counts as
        // selected.
        return 0 < cmbYear.SelectedIndex || 0 < cmbMonth.SelectedIndex || 0 < cmbDay.SelectedIndex;
    }

    /// <summary>
    /// <para>ページ番号入力のチェック (数字のみ: 0、それ以外: エラー 1142)</para>
    /// </summary>
    public static int checkPageNumber(TextBox txtPage)
    {
        // The pattern allows zero digits, so an empty box passes with 0.
        return Regex.IsMatch(txtPage.Text, "^[0-9]*$") ? 0 : 1142;
    }

    /// <summary>
    /// <para>エラーをログに出力する</para>
    /// </summary>
    public static void writeErrorLog(string strFile, string strFunction, int nLine, int nErrorCode)
    {
        Trace.WriteLine(string.Format("{0}({1}) {2}: error={3}", strFile, nLine, strFunction, nErrorCode));
    }

    /// <summary>
    /// <para>レスポンスのステータスとエラーコードをメッセージコードにする (エラー無し・対象無し 1106: NONE)</para>
    /// </summary>
    public static VELRINIXMessageCode getResponseMessageCode(int nStatusCode, int nErrorCode)
    {
        // Status 200 or error 1106 gives NONE; every other pair maps to MEPCZ903 whatever its
        // code.
        if (200 == nStatusCode || 1106 == nErrorCode)
        {
            return VELRINIXMessageCode.NONE;
        }
        return VELRINIXMessageCode.MEPCZ903;
    }

    /// <summary>
    /// <para>オープン済みの全ての画面を閉じます (CatchClass.Init)</para>
    /// </summary>
    public static void closeAllForms()
    {
        CatchClass.Init();
    }

    /// <summary>
    /// <para>型ごとに一つの画面インスタンスを取得する (CatchClass.Instance)</para>
    /// </summary>
    public static Form getFormInstance(System.Type type)
    {
        return (Form)CatchClass.Instance(type);
    }
}
