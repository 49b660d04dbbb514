using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

/// <summary>A block of bytes (an image from the server).</summary>
public unsafe struct BinaryData
{
    public byte* m_pData;
    public int m_iSize;

    public int GetSize() => m_iSize;
    public byte* GetTop() => m_pData;
    public static int getSize(BinaryData* p) => p->m_iSize;
    public static byte* getData(BinaryData* p) => p->m_pData;

    /// <summary>Replaces the contents with a copy of the bytes.</summary>
    public static void set(BinaryData* p, byte[] bytes)
    {
        Module1.destructBinaryData(p);
        p->m_pData = (byte*)Module1.@new((uint)bytes.Length);
        for (int i = 0; i < bytes.Length; i++) p->m_pData[i] = bytes[i];
        p->m_iSize = bytes.Length;
    }
}

public static unsafe class BinaryDataWithVtable
{
    public static void dtor(BinaryData* p) => Module1.destructBinaryData(p);
}

/// <summary>The pages of a preview, one image each.</summary>
public unsafe struct PageList
{
    public BinaryData* m_pPages;
    public int m_iCount;
}

/// <summary>One tag.</summary>
public unsafe struct TagData
{
    public char* m_sName;
}

/// <summary>A list of tags.</summary>
public unsafe struct TagList
{
    public TagData* m_pTags;
    public int m_iCount;

    /// <summary>Appends a tag with that name.</summary>
    public static void add(TagList* p, string name)
    {
        var a = (TagData*)Module1.@new((uint)((p->m_iCount + 1) * sizeof(TagData)));
        for (int i = 0; i < p->m_iCount; i++) a[i] = p->m_pTags[i];
        a[p->m_iCount].m_sName = Module1.dup(name);
        Module1.delete(p->m_pTags);
        p->m_pTags = a;
        p->m_iCount++;
    }
}

/// <summary>One notice from the server.</summary>
public unsafe struct NoticeData
{
    internal const int NS = 5;
    public char* m_sNoticeId, m_sMessage, m_sTransition, m_sSharePage, m_sInstaller;
    /// <summary>'1': a notice that runs out (m_iRemain days left).</summary>
    public char m_chType;
    public int m_iRemain;
    /// <summary>The notice offers a "don't show again" box.</summary>
    public bool m_bChecked;
    /// <summary>An update notice: it offers to download and run the installer m_sInstaller names.</summary>
    public bool m_bUpdate;

    public static bool IsUpdate(NoticeData* p) => p->m_bUpdate;
    public static char* getInstaller(NoticeData* p) => p->m_sInstaller;
    public static char* getMessage(NoticeData* p) => p->m_sMessage;
    public static char* getITransition(NoticeData* p) => p->m_sTransition;
    public static char* getGIT_share(NoticeData* p) => p->m_sSharePage;
    public static bool IsChecked(NoticeData* p) => p->m_bChecked;

    /// <summary>false: this notice is not shown again (its ID is kept in "HiddenNotices.txt"); true: shown again.</summary>
    public static void setIsDisplayMessageNext(NoticeData* p, bool next)
    {
        string id = Module1.str(p->m_sNoticeId);
        if (string.IsNullOrEmpty(id)) return;
        lock (typeof(NoticeData))
        {
            var ids = hidden();
            if (next) ids.Remove(id); else ids.Add(id);
            Module1.saveFile(null, "HiddenNotices.txt", string.Join("\n", ids) + "\n");
        }
    }

    internal static HashSet<string> hidden()
    {
        string file = Path.Combine(Module1.DataFolder(), "HiddenNotices.txt");
        try { return new HashSet<string>(File.Exists(file) ? File.ReadAllLines(file).Where(s => s.Length > 0) : new string[0]); }
        catch (IOException) { return new HashSet<string>(); }
    }
}

/// <summary>The notices from the server.</summary>
public unsafe struct NoticeList
{
    public NoticeData* m_pNotices;
    public int m_iCount;
}

/// <summary>One browser window opened for the web pages of the service.</summary>
public unsafe struct BrowserData
{
    public char* m_sBrowserId;
}

public unsafe struct BrowserList
{
    public BrowserData* m_pBrowsers;
    public int m_iCount;
}

/// <summary>The state of an image-authentication (CAPTCHA) login.</summary>
public unsafe struct ImageAuthData
{
    internal const int NS = 2;
    public char* m_sImageAuthId, m_sImageUrl;
}

/// <summary>The files an Office update applies to.</summary>
public unsafe struct OfficeUpdateList
{
    public FileList m_cFileList;
}

/// <summary>The restore points (generations) of a file.</summary>
public unsafe struct RestorePointList
{
    public FileList m_cFileList;
}

/// <summary>
/// The right-click menu flags (1 byte each). FolderListInvoke reads them by byte offset: enable
/// flags 0-16, show flags 17-33, auto-delete 34-35, sync 36-43 (enable, show per item).
/// </summary>
public struct S_RIGHT_CLICK_MENU_INFO
{
    public sbyte bCopy, bCut, bPaste, bPreview, bRename, bTagSetting, bDelete, bDownload, bGenetationDownload,
        bProperty, bCreateFolder, bRestore, bOfficeMenu, bOfficeNew, bOfficeEdit, bOfficeCopy, bOfficeUpdate;
    public sbyte bCopyShowFlg, bCutShowFlg, bPasteShowFlg, bPreviewShowFlg, bRenameShowFlg, bTagSettingShowFlg,
        bDeleteShowFlg, bDownloadShowFlg, bGenetationDownloadShowFlg, bPropertyShowFlg, bCreateFolderShowFlg,
        bRestoreShowFlg, bOfficeShowFlg, bOfficeNewShowFlg, bOfficeEditShowFlg, bOfficeCopyShowFlg, bOfficeUpdateShowFlg;
    public sbyte bAutoDelete, bAutoDeleteVisible;
    public sbyte bSyncCreate, bSyncCreateShowFlg, bSyncEdit, bSyncEditShowFlg, bSyncDetail, bSyncDetailShowFlg,
        bSyncDelete, bSyncDeleteShowFlg;
}

namespace std
{
    /// <summary>The selected FileData pointers, read by FolderListInvoke as {begin, end}.</summary>
    public unsafe struct FileDataVector
    {
        public FileData** m_ppBegin, m_ppEnd;
    }
}

public static unsafe partial class Module1
{
    public static void destructBinaryData(BinaryData* p)
    {
        if (p == null) return;
        delete(p->m_pData);
        ctor(p);
    }
    public static int getBinarySize(BinaryData* p) => p->m_iSize;
    public static byte* getBinaryBuffer(BinaryData* p) => p->m_pData;

    public static int getPageCount(PageList* p) => p == null ? 0 : p->m_iCount;
    public static BinaryData* getPage(PageList* p, int i) => i < 0 || i >= getPageCount(p) ? null : &p->m_pPages[i];
    public static void destructPageList(PageList* p)
    {
        if (p == null) return;
        for (int i = 0; i < p->m_iCount; i++) destructBinaryData(&p->m_pPages[i]);
        delete(p->m_pPages);
        ctor(p);
    }

    public static int getTagCount(TagList* p) => p == null ? 0 : p->m_iCount;
    public static TagData* getTag(TagList* p, int i) => i < 0 || i >= getTagCount(p) ? null : &p->m_pTags[i];
    public static char* getTagName(TagData* t) => t->m_sName;
    public static void destructTagList(TagList* p)
    {
        if (p == null) return;
        for (int i = 0; i < p->m_iCount; i++) delete(p->m_pTags[i].m_sName);
        delete(p->m_pTags);
        ctor(p);
    }

    public static int getNoticeCount(NoticeList* p) => p == null ? 0 : p->m_iCount;
    public static NoticeData* getNotice(NoticeList* p, int i) => i < 0 || i >= getNoticeCount(p) ? null : &p->m_pNotices[i];
    public static char* getNoticeId(NoticeData* p) => p->m_sNoticeId;
    public static char getNoticeType(NoticeData* p) => p->m_chType;
    public static int getNoticeRemain(NoticeData* p) => p->m_iRemain;
    /// <summary>True when the notice with that ID was set not to be shown again.</summary>
    public static bool isNoticeHidden(NoticeList* p, char* id) => id != null && NoticeData.hidden().Contains(new string(id));
    public static void destructNoticeList(NoticeList* p)
    {
        if (p == null) return;
        for (int i = 0; i < p->m_iCount; i++) clear(&p->m_pNotices[i], NoticeData.NS);
        delete(p->m_pNotices);
        ctor(p);
    }

    public static void freeBrowserList(BrowserList* p)
    {
        if (p == null) return;
        for (int i = 0; i < p->m_iCount; i++) delete(p->m_pBrowsers[i].m_sBrowserId);
        delete(p->m_pBrowsers);
        ctor(p);
    }
    public static void destructImageAuthData(ImageAuthData* p) => clear(p, ImageAuthData.NS);
    public static void destructOfficeUpdateList(OfficeUpdateList* p) { if (p != null) _Clear0FileList(&p->m_cFileList); }
}
