/*
 * Defines the unmanaged structs for the session, connection, client, backup and UI settings, plus
 * the flat Module1 accessors that forms call. Each struct that owns strings declares them as its
 * first fields and counts them in NS, because clear, copy, read and write walk those leading char*
 * fields as an array. Most settings are saved and loaded through saveSettings and loadSettings
 * into "<struct name>.txt" in the data folder. A defaults callback runs before the file's values
 * are read. BackupSettings writes its own multi-record file instead: the settings record first,
 * then one record per folder pair.
 */
using System;
using System.Reflection;

/// <summary>The logged-in session and user, filled by login and cleared by logout (not saved).</summary>
public unsafe struct LoginData
{
    /// <summary>
    /// Must equal the number of leading char* fields, five here. clear frees only that many
    /// pointers, and read and write treat only an unbroken leading run of char* fields as strings.
    /// </summary>
    internal const int NS = 5;
    public char* m_sAccountId, sLoginId, m_sLoginName, m_sNickname, OemEnterPriseCode;
    public char m_chLoginFlag, m_chLoginStatus, m_chMypage, Registration, Authority;
    public byte m_byConnectUserType, m_byCanMyNumberHandle, pad;
    /// <summary>The login reply's office_license: '1' when the contract holds the Office Online licence.</summary>
    public byte m_byOfficeLicense;

    /// <summary>
    /// Pins this struct so its address can be handed to the pointer-based helpers.
    /// </summary>
    public LoginData* clone() { fixed (LoginData* p = &this) return Module1._ctor0LoginData(p); }
    /// <summary>
    /// Frees this struct's strings, then copies src with freshly duplicated strings; passing this
    /// struct's own address changes nothing.
    /// </summary>
    public void copy(LoginData* src) { fixed (LoginData* p = &this) Module1._copyTo(p, src); }
    public byte getConnectUserType() => m_byConnectUserType;
    public byte getCanMyNumberHandle() => m_byCanMyNumberHandle;
}

/// <summary>The saved login ID and password used for auto-login ("LoginSettings.txt").</summary>
public unsafe struct LoginSettings
{
    /// <summary>
    /// Two leading strings: the login ID and the password.
    /// </summary>
    internal const int NS = 2;
    public char* m_sLoginId, m_sPasswd;

    /// <summary>Stores the ID and password to log in with next time (null or empty: no auto-login).</summary>
    public static void set(LoginSettings* p, string id, string passwd)
    {
        Module1.set(ref p->m_sLoginId, id);
        Module1.set(ref p->m_sPasswd, passwd);
    }
    /// <summary>
    /// The file name comes from the struct's type name, so it is "LoginSettings.txt"; renaming the
    /// struct would change which file is used.
    /// </summary>
    public static int save(LoginSettings* p) => Module1.saveSettings(p);
    /// <summary>
    /// No defaults callback, so a first run writes a record with both fields empty.
    /// </summary>
    public static int load(LoginSettings* p) => Module1.loadSettings(p, NS, null);
}

/// <summary>The connection settings ("ConnectSettings.txt"), guarded by the connect-settings mutex.</summary>
public unsafe struct ConnectSettings
{
    /// <summary>
    /// Counts the seventeen char* fields declared below; all of them, the session ID included, are
    /// written to and read back from ConnectSettings.txt.
    /// </summary>
    internal const int NS = 17;
    public char* m_sPrimaryServerName, m_sUrl, m_sUserName, m_sExportKey, m_sAppPassword, m_sJSessionId, m_sMac,
        m_sSequeceId, m_sPcName, m_sAgentHostName, m_sAgentPort, m_sAgentUserId, m_sAgentPassword,
        m_sProxyHostName, m_sProxyPort, m_sProxyUserId, m_sProxyPassword;
    /// <summary>Line/auth mode: '1' IPv4 terminal auth, '2' IPv6 line auth, '3' AiO-NW, '4' AiO-IN, '5' West.</summary>
    public char m_chConnectDivide;
    /// <summary>Protocol for the HTTP layer: '1' IPv4, '2' IPv6.</summary>
    public char m_chProtocol;
    /// <summary>Proxy mode: '3' is a manually set proxy.</summary>
    public char m_chProxyMode;

    public ConnectSettings* clone() { fixed (ConnectSettings* p = &this) return Module1._ctor0ConnectSettings(p); }
    /// <summary>
    /// These getters return the owned pointer itself, so callers must not free it or keep it past
    /// the next set of that field.
    /// </summary>
    public char* getAgentHostName() => m_sAgentHostName;
    public char* getAgentPort() => m_sAgentPort;
    public char* getAgentUserId() => m_sAgentUserId;
    public char* getAgentPassword() => m_sAgentPassword;
    public char* getProxyHostName() => m_sProxyHostName;
    public char* getProxyPort() => m_sProxyPort;
    public char* getProxyUserId() => m_sProxyUserId;
    public char* getProxyPassword() => m_sProxyPassword;
    /// <summary>
    /// set duplicates s before freeing the old string, so passing the field's own current pointer
    /// still works.
    /// </summary>
    public void setAgentHostName(char* s) => Module1.set(ref m_sAgentHostName, s);
    public void setAgentPort(char* s) => Module1.set(ref m_sAgentPort, s);
    public void setAgentUserId(char* s) => Module1.set(ref m_sAgentUserId, s);
    public void setAgentPassword(char* s) => Module1.set(ref m_sAgentPassword, s);
    public void setProxyHostName(char* s) => Module1.set(ref m_sProxyHostName, s);
    public void setProxyPort(char* s) => Module1.set(ref m_sProxyPort, s);
    public void setProxyUserId(char* s) => Module1.set(ref m_sProxyUserId, s);
    public void setProxyPassword(char* s) => Module1.set(ref m_sProxyPassword, s);

    /// <summary>Defaults of a first run: IPv4 terminal auth, IPv4 protocol, no proxy.</summary>
    internal static void defaults(IntPtr p)
    {
        ((ConnectSettings*)p)->m_chConnectDivide = '1';
        ((ConnectSettings*)p)->m_chProtocol = '1';
        ((ConnectSettings*)p)->m_chProxyMode = '1';
    }
}

/// <summary>This PC: program version, OS version and screen size (computed, not saved).</summary>
public unsafe struct ClientData
{
    /// <summary>
    /// Only the two version strings are owned; the screen size fields are plain ints that clear
    /// zeroes.
    /// </summary>
    internal const int NS = 2;
    public char* m_sAppVersion, m_sOsVersion;
    public int m_iScreenWidth, m_iScreenHeight;

    public ClientData* clone() { fixed (ClientData* p = &this) return Module1._ctor0ClientData(p); }
    /// <summary>
    /// Frees this struct's version strings and copies src's with new duplicates.
    /// </summary>
    public void copy(ClientData* src) { fixed (ClientData* p = &this) Module1._setSafeValue(p, src); }

    /// <summary>Fills the struct with this program's version, the OS version and the primary screen size.</summary>
    public static ClientData* make(ClientData* p)
    {
        // Starts from a zeroed struct, so the following set calls find no old pointer to free.
        Module1._ctor0ClientData(p);
        Module1.set(ref p->m_sAppVersion, LibWrapper.getAppVersion());
        Module1.set(ref p->m_sOsVersion, Environment.OSVersion.Version.ToString());
        // Primary screen bounds, in pixels.
        var r = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
        p->m_iScreenWidth = r.Width;
        p->m_iScreenHeight = r.Height;
        return p;
    }
}

/// <summary>One auto-backup folder pair: local from-folder and its server to-folder.</summary>
public unsafe struct BackupFolderData
{
    /// <summary>
    /// All four fields are owned strings, so clear and copy handle every field of a folder pair.
    /// </summary>
    internal const int NS = 4;
    public char* m_sClientAutobackupId, m_sFromPath, m_sToFolderId, m_sToFolderPath;
}

/// <summary>Auto-backup settings and their folder pairs ("BackupSettings.txt": the settings, then one record per folder).</summary>
public unsafe struct BackupSettings
{
    /// <summary>
    /// An array of m_iFolderCount entries owned by the struct. Because the first field is not a
    /// char*, read and write treat no field as a leading string and skip this pointer, so the
    /// folder pairs are saved as separate records.
    /// </summary>
    public BackupFolderData* m_pFolders;
    public int m_iFolderCount;
    /// <summary>
    /// These are written as "True" or "False" by the invariant conversion and parsed back with
    /// ChangeType.
    /// </summary>
    public bool m_bEnabled, m_bServerFileCheck, m_bHiddenFile, m_bInitialized, m_bChangeToFolderMode;
    /// <summary>Backup timing: every day at this time (minutes after midnight, local time).</summary>
    public int m_iBackupTime;

    public static bool isChangeToFolderMode(BackupSettings* p) => p->m_bChangeToFolderMode;

    /// <summary>Appends a folder pair (a copy of f).</summary>
    public static void addFolder(BackupSettings* p, BackupFolderData* f)
    {
        // Reallocates with room for one more entry; for example, with two folders it asks for
        // three entries, and @new zero-fills the block and rounds it up to at least s_iMinBlock
        // bytes.
        var a = (BackupFolderData*)Module1.@new((uint)((p->m_iFolderCount + 1) * sizeof(BackupFolderData)));
        // A shallow copy moves each existing entry's string pointers into the new array. The old
        // array is then freed with delete, not clear, so those strings now belong to the new
        // array.
        for (int i = 0; i < p->m_iFolderCount; i++) a[i] = p->m_pFolders[i];
        // The appended entry gets its own duplicated strings; f stays owned by the caller.
        Module1.copy(&a[p->m_iFolderCount], f, BackupFolderData.NS);
        Module1.delete(p->m_pFolders);
        p->m_pFolders = a;
        p->m_iFolderCount++;
    }

    public static int load(BackupSettings* p)
    {
        // Frees every folder's strings and the array, then zeroes the struct, so the load starts
        // empty.
        Module1._Clear0BackupSettings(p);
        var recs = Module1.loadFile(null, "BackupSettings.txt");
        // ERR_FILE when the file could not be read; a file that does not exist yet instead gives
        // zero records, and the zeroed settings are written.
        if (recs == null) return Module1.ERR_FILE;
        if (recs.Count == 0) return Module1.saveBackupSettings(p);
        // The first record holds the settings themselves.
        Module1.read(recs[0], p);
        // The saved record contains m_iFolderCount, so read restores it. For example, a file with
        // two folders sets the count to 2 with a null array; resetting the count to 0 lets
        // addFolder rebuild it to 2 from the records.
        p->m_pFolders = null;
        p->m_iFolderCount = 0;
        BackupFolderData f = default;
        for (int i = 1; i < recs.Count; i++)
        {
            // Each later record is one folder pair.
            Module1.read(recs[i], &f);
            addFolder(p, &f);
            // addFolder kept its own copy, so f's strings are freed and f is zeroed. The next
            // record then starts empty, since read keeps any field a record does not name.
            Module1.clear(&f, BackupFolderData.NS);
        }
        return 0;
    }
}

/// <summary>Task-tray widget settings ("WidgetSettings.txt").</summary>
public unsafe struct WidgetSettings
{
    /// <summary>
    /// No owned strings, so its load passes 0 as the string count.
    /// </summary>
    public bool m_bDispWidget;
    /// <summary>'1': the tag input pops up on every upload.</summary>
    public char m_chIsPopUp;

    public char getIsPopUp() => m_chIsPopUp;
    /// <summary>
    /// The defaults run after the struct is cleared and before the file is read, so a first run,
    /// and any field missing from the file, gets a shown widget and popup '0'.
    /// </summary>
    public static int load(WidgetSettings* p) => Module1.loadSettings(p, 0, q => { ((WidgetSettings*)q)->m_bDispWidget = true; ((WidgetSettings*)q)->m_chIsPopUp = '0'; });
}

/// <summary>Main window size and list column widths ("WindowSettings.txt"; 0 means the form's own size).</summary>
public unsafe struct WindowSettings
{
    public int m_iWidth, m_iHeight, m_iThumbnailWidth, m_iFileNameWidth, m_iFileName2Width, m_iSettingsInfoWidth,
        m_iFileSizeWidth, m_iSaveTimeWidth;
    /// <summary>
    /// No defaults, so a first run saves all widths as 0.
    /// </summary>
    public static int load(WindowSettings* p) => Module1.loadSettings(p, 0, null);
}

/// <summary>Office integration settings ("OfficeSettings.txt").</summary>
public unsafe struct OfficeSettings
{
    /// <summary>The Office reminder is not shown again (its "don't show again" was chosen).</summary>
    public bool m_bReminderOff;
    /// <summary>
    /// Stored in "OfficeSettings.txt"; a first load with no file writes m_bReminderOff as False.
    /// </summary>
    public static int save(OfficeSettings* p) => Module1.saveSettings(p);
    public static int load(OfficeSettings* p) => Module1.loadSettings(p, 0, null);
}

/// <summary>Notice display preferences ("NoticeSettings.txt").</summary>
public unsafe struct NoticeSettings
{
    /// <summary>Show the kind '1' notices even when their remaining count has run out.</summary>
    public bool m_bDispExpiredNotice;
    public static int load(NoticeSettings* p) => Module1.loadSettings(p, 0, null);
}

/// <summary>File move options ("FileMoveSettings.txt").</summary>
public unsafe struct FileMoveSettings
{
    /// <summary>'0': move without the confirmation dialog.</summary>
    public char m_chIsConfirmDialogFlag;
    public char getIsConfirmDialogFlag() => m_chIsConfirmDialogFlag;
    /// <summary>
    /// '1' is set before the file is read, so it stays only when the file does not name the field.
    /// </summary>
    public static int load(FileMoveSettings* p) => Module1.loadSettings(p, 0, q => ((FileMoveSettings*)q)->m_chIsConfirmDialogFlag = '1');
}

/// <summary>Operating-hours information ("ActiveTime.txt").</summary>
public unsafe struct ActiveTime
{
    /// <summary>
    /// ActiveTime has no fields, so its saved file holds just a blank line. records reads that as
    /// no record, which makes each load write the file again.
    /// </summary>
    public static int load(ActiveTime* p) => Module1.loadSettings(p, 0, null);
}

/// <summary>OEM definition data of the login screens.</summary>
public unsafe struct OemDefData
{
}

public static unsafe partial class Module1
{
    //---------------------------- LoginData ----------------------------
    public static LoginData* _ctor0LoginData(LoginData* p) => ctor(p);
    /// <summary>
    /// Frees the five leading strings, then zeroes every field, the flags included.
    /// </summary>
    public static void _Clear0LoginData(LoginData* p) => clear(p, LoginData.NS);
    public static void _copyTo(LoginData* dst, LoginData* src) => copy(dst, src, LoginData.NS);
    /// <summary>
    /// Like the struct getters, these return the owned pointers, not copies.
    /// </summary>
    public static char* getAccountId_LoginData(LoginData* p) => p->m_sAccountId;
    public static char* getLoginId_LoginData(LoginData* p) => p->sLoginId;
    public static char* getLoginName(LoginData* p) => p->m_sLoginName;
    public static char getLoginFlag(LoginData* p) => p->m_chLoginFlag;
    public static char getLoginStatus(LoginData* p) => p->m_chLoginStatus;
    public static char* getNickname_LoginData(LoginData* p) => p->m_sNickname;
    public static char getMypage_LoginData(LoginData* p) => p->m_chMypage;

    //---------------------------- LoginSettings ----------------------------
    public static void _Clear0LoginSettings(LoginSettings* p) => clear(p, LoginSettings.NS);

    //---------------------------- ConnectSettings ----------------------------
    public static ConnectSettings* _ctor0ConnectSettings(ConnectSettings* p) => ctor(p);
    /// <summary>
    /// Frees all seventeen leading strings and zeroes the mode characters.
    /// </summary>
    public static void _Clear0ConnectSettings(ConnectSettings* p) => clear(p, ConnectSettings.NS);
    public static int saveConnectSettings(ConnectSettings* p) => saveSettings(p);
    /// <summary>(Re)loads the settings from the file; a first run writes the defaults.</summary>
    public static int loadConnectSettings(ConnectSettings* p) => loadSettings(p, ConnectSettings.NS, ConnectSettings.defaults);
    /// <summary>
    /// Both this getter and setInternetProtocol work on m_chConnectDivide, the line/auth mode, the
    /// same field getConnectType_ConnectSettings returns; m_chProtocol is read only by
    /// getProtocol_ConnectSettings.
    /// </summary>
    public static char getInternetProtocol(ConnectSettings* p) => p->m_chConnectDivide;
    /// <summary>
    /// Changes only the struct; g_cInternetProtocol is not touched here.
    /// </summary>
    public static void setInternetProtocol(ConnectSettings* p, char c) => p->m_chConnectDivide = c;
    public static char getConnectType_ConnectSettings(ConnectSettings* p) => p->m_chConnectDivide;
    /// <summary>
    /// Returns the primary server name field.
    /// </summary>
    public static char* getConnectSettingsValue(ConnectSettings* p) => p->m_sPrimaryServerName;
    public static char getProtocol_ConnectSettings(ConnectSettings* p) => p->m_chProtocol;
    public static char getProxyMode_ConnectSettings(ConnectSettings* p) => p->m_chProxyMode;
    public static char* getProxyHostName_ConnectSettings(ConnectSettings* p) => p->m_sProxyHostName;
    public static char* getProxyPort_ConnectSettings(ConnectSettings* p) => p->m_sProxyPort;
    public static char* geturl(ConnectSettings* p) => p->m_sUrl;
    public static char* getusername(ConnectSettings* p) => p->m_sUserName;
    public static char* getexportkey(ConnectSettings* p) => p->m_sExportKey;
    public static char* getapppassword(ConnectSettings* p) => p->m_sAppPassword;
    public static char* getjsessionid(ConnectSettings* p) => p->m_sJSessionId;
    public static char* getmac(ConnectSettings* p) => p->m_sMac;
    public static char* getsequeceid(ConnectSettings* p) => p->m_sSequeceId;
    public static char* getpcname(ConnectSettings* p) => p->m_sPcName;
    /// <summary>
    /// The _set functions duplicate the given string and free the previous one.
    /// </summary>
    public static void _seturl(ConnectSettings* p, char* s) => set(ref p->m_sUrl, s);
    public static void _setusername(ConnectSettings* p, char* s) => set(ref p->m_sUserName, s);
    public static void _setexportkey(ConnectSettings* p, char* s) => set(ref p->m_sExportKey, s);
    public static void _setapppassword(ConnectSettings* p, char* s) => set(ref p->m_sAppPassword, s);
    public static void _setjsessionid(ConnectSettings* p, char* s) => set(ref p->m_sJSessionId, s);
    public static void _setmac(ConnectSettings* p, char* s) => set(ref p->m_sMac, s);
    public static void _setsequeceid(ConnectSettings* p, char* s) => set(ref p->m_sSequeceId, s);
    public static void _setpcname(ConnectSettings* p, char* s) => set(ref p->m_sPcName, s);

    //---------------------------- ClientData ----------------------------
    public static ClientData* _ctor0ClientData(ClientData* p) => ctor(p);
    public static void _Clear0ClientData(ClientData* p) => clear(p, ClientData.NS);
    /// <summary>
    /// Frees dst's strings, then copies src into dst with new duplicates.
    /// </summary>
    public static void _setSafeValue(ClientData* dst, ClientData* src) => copy(dst, src, ClientData.NS);
    public static char* getAppVersion_ClientData(ClientData* p) => p->m_sAppVersion;
    public static char* getOsVersion_ClientData(ClientData* p) => p->m_sOsVersion;
    public static int getScreenWidth_ClientData(ClientData* p) => p->m_iScreenWidth;
    public static int getScreenHeight_ClientData(ClientData* p) => p->m_iScreenHeight;

    //---------------------------- BackupSettings ----------------------------
    public static void _Clear0BackupSettings(BackupSettings* p)
    {
        // A null pointer is ignored.
        if (p == null) return;
        // Each folder's strings are freed before the array itself.
        for (int i = 0; i < p->m_iFolderCount; i++) clear(&p->m_pFolders[i], BackupFolderData.NS);
        delete(p->m_pFolders);
        // Zeroing leaves a null array and a count of 0, so the struct can be reused or loaded
        // again.
        ctor(p);
    }
    public static bool BackupSettings__isEnabled(BackupSettings* p) => p->m_bEnabled;
    public static void BackupSettings__setEnabled(BackupSettings* p, bool b) => p->m_bEnabled = b;
    public static bool BackupSettings__isServerFileCheck(BackupSettings* p) => p->m_bServerFileCheck;
    public static void BackupSettings__setServerFileCheck(BackupSettings* p, bool b) => p->m_bServerFileCheck = b;
    public static bool BackupSettings__isHiddenFile(BackupSettings* p) => p->m_bHiddenFile;
    public static void BackupSettings__setHiddenFile(BackupSettings* p, bool b) => p->m_bHiddenFile = b;
    public static bool BackupSettings__isInitialized(BackupSettings* p) => p->m_bInitialized;
    /// <summary>
    /// A null struct counts as having no folders, so getFolderData then returns null for any index.
    /// </summary>
    public static int BackupSettings_getFolderCount(BackupSettings* p) => p == null ? 0 : p->m_iFolderCount;
    /// <summary>
    /// Points into the owned array; addFolder frees and replaces that array, and
    /// _Clear0BackupSettings frees it, so the pointer must not be kept across either.
    /// </summary>
    public static BackupFolderData* BackupSettings_getFolderData(BackupSettings* p, int i) => i < 0 || i >= BackupSettings_getFolderCount(p) ? null : &p->m_pFolders[i];

    /// <summary>Saves the settings and their folder pairs. 0 or ERR_FILE.</summary>
    public static int saveBackupSettings(BackupSettings* p)
    {
        if (p == null) return ERR_FILE;
        var sb = new System.Text.StringBuilder();
        // The settings record comes first and the folder records follow, the order load expects.
        write(sb, p);
        for (int i = 0; i < p->m_iFolderCount; i++) write(sb, &p->m_pFolders[i]);
        // Written through a temporary file that replaces the old one.
        return saveFile(null, "BackupSettings.txt", sb.ToString());
    }
    /// <summary>
    /// The 0 or ERR_FILE result is dropped.
    /// </summary>
    public static void BackupSettings__save(BackupSettings* p) => saveBackupSettings(p);

    public static char* BackupFolderData_getClientAutobackupId(BackupFolderData* p) => p->m_sClientAutobackupId;
    public static char* BackupFolderData_getFromPath(BackupFolderData* p) => p->m_sFromPath;

    //---------------------------- other settings ----------------------------
    public static void _Clear0WidgetSettings(WidgetSettings* p) => ctor(p);
    /// <summary>
    /// These setters change only memory; saveWidgetSettings writes the result.
    /// </summary>
    public static void setDispWidget_WidgetSettings(WidgetSettings* p, bool b) => p->m_bDispWidget = b;
    public static void setIsPopUp_WidgetSettings(WidgetSettings* p, char c) => p->m_chIsPopUp = c;
    public static char getIsPopUp_WidgetSettings(WidgetSettings* p) => p->m_chIsPopUp;
    public static int saveWidgetSettings(WidgetSettings* p) => saveSettings(p);

    /// <summary>
    /// The window settings own no strings, so zeroing is all the clearing they need.
    /// </summary>
    public static void _Clear0WindowSettings(WindowSettings* p) => ctor(p);
    public static void setWidth_WindowSettings(WindowSettings* p, int v) => p->m_iWidth = v;
    public static void setHeight_WindowSettings(WindowSettings* p, int v) => p->m_iHeight = v;
    public static void setThumbnailWidth_WindowSettings(WindowSettings* p, int v) => p->m_iThumbnailWidth = v;
    public static void setFileNameWidth_WindowSettings(WindowSettings* p, int v) => p->m_iFileNameWidth = v;
    public static void setFileName2Width_WindowSettings(WindowSettings* p, int v) => p->m_iFileName2Width = v;
    public static void setSettingsInfoWidth_WindowSettings(WindowSettings* p, int v) => p->m_iSettingsInfoWidth = v;
    public static void setFileSizeWidth_WindowSettings(WindowSettings* p, int v) => p->m_iFileSizeWidth = v;
    public static void setSaveTimeWidth_WindowSettings(WindowSettings* p, int v) => p->m_iSaveTimeWidth = v;
    public static int saveWindowSettings(WindowSettings* p) => saveSettings(p);

    /// <summary>
    /// Like the other string-less settings below, clearing only zeroes the struct.
    /// </summary>
    public static void _Clear0OfficeSettings(OfficeSettings* p) => ctor(p);
    public static void _Clear0NoticeSettings(NoticeSettings* p) => ctor(p);
    public static bool isDispExpiredNotice_NoticeSettings(NoticeSettings* p) => p->m_bDispExpiredNotice;
    public static void _Clear0FileMoveSettings(FileMoveSettings* p) => ctor(p);
    public static char getIsConfirmDialogFlag_FileMoveSettings(FileMoveSettings* p) => p->m_chIsConfirmDialogFlag;
    public static void _Clear0ActiveTime(ActiveTime* p) => ctor(p);
}
