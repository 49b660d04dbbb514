// 画面共通の列挙値 (メッセージコード、グリッド行コマンド、ファイル取得先など)
namespace Bratadex
{
    /// <summary>
    /// <para>メッセージコード (NONE / None / VELRINIX_NO_ERROR はエラー無し)</para>
    /// </summary>
    public enum VELRINIXMessageCode
    {
        NONE = 0, None = 0, VELRINIX_NO_ERROR = 0,
        MEPCP101, MEPCP102, MEPCP103, MEPCP104, MEPCP105, MEPCP106, MEPCP107, MEPCP108, MEPCP109,
        MEPCP110, MEPCP111, MEPCP112, MEPCP113, MEPCP116, MEPCP120, MEPCP121,
        MEPCP201, MEPCP202, MEPCP203, MEPCP204, MEPCP205, MEPCP206, MEPCP207, MEPCP208, MEPCP209,
        MEPCP210, MEPCP211, MEPCP212, MEPCP213, MEPCP214,
        MEPCZ126, MEPCZ203, MEPCZ217, MEPCZ903, MEPCZ904,
        MIPCP215, MWPCP117, MWPCP118, MWPCP119,
    }

    /// <summary>
    /// <para>グリッド行のコマンド</para>
    /// The grid row raises Checked/UnChecked; the screens read the same tick as Check/CheckOn and Uncheck.
    /// </summary>
    public enum GridRowCommand
    {
        X, CellClicked, Check, CheckOn = Check, Checked = Check, Uncheck, UnChecked = Uncheck, Open, Detail, Edit, Delete, Reset, Cancel,
    }
}

namespace Bratadex.Data
{
    /// <summary>
    /// <para>収集期間の状態</para>
    /// </summary>
    public enum CollectionTermState { BeforeCollecting, Collecting, EndCollecting }
}

namespace VELRINIX
{
    /// <summary>
    /// <para>データ取得先</para>
    /// The detail screen (FBSPROP0060) names the two server sources of its files Index (online storage) and IndexBefore (MyNumber).
    /// </summary>
    public enum SourceLocation { Default, Local, Server, Online, Shared, MyNumber, Index = Online, IndexBefore = MyNumber }

    /// <summary>
    /// <para>表示/非表示</para>
    /// </summary>
    public enum DispType { Show, Hide }

    /// <summary>
    /// <para>ファイルイメージボックスのモード</para>
    /// </summary>
    public enum FileImageBoxMode { Edit, Confirmation, Detail, DeleteConfirmation }

    /// <summary>
    /// <para>ファイルイメージボックスの種類 (個人番号確認用／身元確認用)</para>
    /// </summary>
    public enum FileImageBoxType { MyNumberFile, IdentityFile }

    /// <summary>
    /// <para>画面の終了モード (closeSelf の画面ID。5 は認証解除)</para>
    /// </summary>
    public enum EndMode { END_BY_MAXIMUM_LIMIT_TIMES = 5 }

    /// <summary>
    /// <para>会社モード</para>
    /// </summary>
    public enum CompanyMode { ORIGINAL, TOOLBAR, MODE }

    /// <summary>
    /// <para>メッセージID (Messages.show)</para>
    /// </summary>
    public enum MID { NO_ERR = 0, FOLDER_OPERATION_FAILURE }

    /// <summary>
    /// <para>FBSPROP0230 の一覧の用途 (Upper はファイル登録: 単一選択)</para>
    /// </summary>
    public enum ListViewItemFor { Upper }

    /// <summary>
    /// <para>管理区分 (0 = 従業員)</para>
    /// </summary>
    public enum ControlType { Employee }

    /// <summary>
    /// <para>個人番号取得の ID 種別 (1 = 従業員 ID)</para>
    /// </summary>
    public enum IdType { ByEmployeeId = 1 }

    /// <summary>
    /// <para>利用登録のエラーコード (値はコードそのもの)</para>
    /// </summary>
    public enum VELRINIXExCode
    {
        OK = 0, E_1132 = 1132, E_1133 = 1133, E_3306 = 3306, E_3310 = 3310,
        E_9001 = 9001, E_9003 = 9003, E_9004 = 9004, E_9005 = 9005, E_9006 = 9006,
    }
}

/// <summary>
/// <para>メニューボタンのコマンド対象</para>
/// </summary>
public enum CommandTarget { All, Searched, Checked }

/// <summary>
/// <para>進捗通知の種類</para>
/// </summary>
public enum NotifyType { Progress, Status }

/// <summary>
/// <para>自動バックアップのアップロード状態</para>
/// </summary>
public enum AutoBackupUploadState { WaitingToUpload, Uploaded, PrevUploadedDir, Error }
