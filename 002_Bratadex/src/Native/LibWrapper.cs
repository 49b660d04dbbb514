/*
 * Passes the user interface's calls to the Module1 functions of the same names, adding no logic of
 * its own, apart from two members. initDataFolder checks at start-up that files can be written to
 * the data folder. getAppVersion reads the version from this assembly.
 */
using System;
using System.IO;

/// <summary>The core layer's functions as VELRINIXApp calls them (the same functions as on Module1).</summary>
public static unsafe class LibWrapper
{
    /// <summary>Start-up: creates the program's data folder and checks that files can be written there. 0 or ERR_FILE.</summary>
    public static int initDataFolder()
    {
        try
        {
            // The data folder counts as usable if an empty file named ".probe" can be created
            // there and removed again.
            string probe = Path.Combine(Module1.DataFolder(), ".probe");
            File.WriteAllText(probe, "");
            // The probe is deleted straight away so the folder is left as it was; if only this
            // delete throws, the result is still ERR_FILE.
            File.Delete(probe);
            return 0;
        }
        catch (Exception) { return Module1.ERR_FILE; }
    }

    /// <summary>The program's version, from its assembly.</summary>
    public static string getAppVersion() => typeof(LibWrapper).Assembly.GetName().Version.ToString();

    public static void setAutoLogin(bool b) => Module1.setAutoLogin(b);
    public static bool isAutoLogin() => Module1.isAutoLogin();
    public static char* getErrorMessage(int code) => Module1.getErrorMessage(code);
    /// <summary>
    /// In the shown code, memory from Module1.@new, such as list entries, copied structs and tag
    /// names, is released through delete.
    /// </summary>
    public static void delete(void* p) => Module1.delete(p);
    public static void free(void* p) => Module1.free(p);

    public static void _Clear0LoginData(LoginData* p) => Module1._Clear0LoginData(p);
    public static char* getAccountId_LoginData(LoginData* p) => Module1.getAccountId_LoginData(p);
    public static void _Clear0LoginSettings(LoginSettings* p) => Module1._Clear0LoginSettings(p);
    public static void _Clear0FileMoveSettings(FileMoveSettings* p) => Module1._Clear0FileMoveSettings(p);
    public static void _Clear0BackupSettings(BackupSettings* p) => Module1._Clear0BackupSettings(p);
    public static bool BackupSettings__isInitialized(BackupSettings* p) => Module1.BackupSettings__isInitialized(p);
    public static int BackupSettings_getFolderCount(BackupSettings* p) => Module1.BackupSettings_getFolderCount(p);
    public static BackupFolderData* BackupSettings_getFolderData(BackupSettings* p, int i) => Module1.BackupSettings_getFolderData(p, i);
    public static char* BackupFolderData_getClientAutobackupId(BackupFolderData* p) => Module1.BackupFolderData_getClientAutobackupId(p);
    public static char* BackupFolderData_getFromPath(BackupFolderData* p) => Module1.BackupFolderData_getFromPath(p);
    public static void _Clear0WidgetSettings(WidgetSettings* p) => Module1._Clear0WidgetSettings(p);
    public static void setDispWidget_WidgetSettings(WidgetSettings* p, bool b) => Module1.setDispWidget_WidgetSettings(p, b);
    public static int saveWidgetSettings(WidgetSettings* p) => Module1.saveWidgetSettings(p);
    public static void _Clear0WindowSettings(WindowSettings* p) => Module1._Clear0WindowSettings(p);
    public static void _Clear0OfficeSettings(OfficeSettings* p) => Module1._Clear0OfficeSettings(p);
    public static void _Clear0NoticeSettings(NoticeSettings* p) => Module1._Clear0NoticeSettings(p);
    public static bool isDispExpiredNotice_NoticeSettings(NoticeSettings* p) => Module1.isDispExpiredNotice_NoticeSettings(p);
    public static void _Clear0ConnectSettings(ConnectSettings* p) => Module1._Clear0ConnectSettings(p);
    public static void _Clear0ActiveTime(ActiveTime* p) => Module1._Clear0ActiveTime(p);
    public static void _Clear0ClientData(ClientData* p) => Module1._Clear0ClientData(p);
    /// <summary>
    /// Frees each entry's strings and the entry itself, then the pointer array, and resets the list
    /// to empty; a null list is ignored.
    /// </summary>
    public static void HistoryList_clear(HistoryList* p) => Module1.HistoryList_clear(p);
    /// <summary>
    /// Scans in order and returns the first entry whose kind ('1' manual, '2' scheduled) and
    /// auto-backup ID both match, or null if none match.
    /// </summary>
    public static HistoryData* HistoryList_getHistoryData(HistoryList* p, char kind, char* id) => Module1.HistoryList_getHistoryData(p, kind, id);
    /// <summary>
    /// Writes every entry to BackupHistory.txt in the account's folder; a null or empty account ID
    /// gives ERR_FILE without writing.
    /// </summary>
    public static int HistoryList_saveBackupHistory(HistoryList* p, char* accountId) => Module1.HistoryList_saveBackupHistory(p, accountId);
    public static char HistoryData__getStatus(HistoryData* p) => Module1.HistoryData__getStatus(p);
    public static void HistoryData_setStatus(HistoryData* p, char c) => Module1.HistoryData_setStatus(p, c);
    public static void HistoryData_setFromPath(HistoryData* p, char* fromPath) => Module1.HistoryData_setFromPath(p, fromPath);
    public static void destructNoticeList(NoticeList* p) => Module1.destructNoticeList(p);
    public static int getNoticeCount(NoticeList* p) => Module1.getNoticeCount(p);
    /// <summary>
    /// Returns null for any index outside 0 to count - 1, including negatives and a null list.
    /// </summary>
    public static NoticeData* getNotice(NoticeList* p, int i) => Module1.getNotice(p, i);
    /// <summary>
    /// Reads HiddenNotices.txt on each call, so a change made by setIsDisplayMessageNext takes
    /// effect at once; an IOException while reading means no notice is hidden.
    /// </summary>
    public static bool isNoticeHidden(NoticeList* p, char* id) => Module1.isNoticeHidden(p, id);
    public static char* getNoticeId(NoticeData* p) => Module1.getNoticeId(p);
    public static char getNoticeType(NoticeData* p) => Module1.getNoticeType(p);
    /// <summary>
    /// The remaining days are meaningful when getNoticeType returns '1', a notice that runs out.
    /// </summary>
    public static int getNoticeRemain(NoticeData* p) => Module1.getNoticeRemain(p);
    public static void clear_FileData(FileData* p) => Module1.clear_FileData(p);
    public static char* getFileId_FileData(FileData* p) => Module1.getFileId_FileData(p);
    public static void _Clear0FileList(FileList* p) => Module1._Clear0FileList(p);
}
