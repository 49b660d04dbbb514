/*
 * Unmanaged tree nodes for server storage items and the growable pointer list that holds them.
 * Module1 functions construct, clear, deep-copy and append these, and thin wrapper classes forward
 * to those functions or read fields. Memory comes from Module1.@new and goes back through
 * Module1.delete. A list owns its pointer array and every node in it; a node owns its leading
 * strings and its child list, so clearing or copying walks the whole subtree. Clearing frees what
 * an object owns and leaves it empty and reusable.
 */
using System;

/// <summary>
/// A file or folder node of the server's storage. The owned strings come first (NS of them); the
/// node owns its child list and points at (does not own) its parent.
/// </summary>
public unsafe struct FileData
{
    /// <summary>
    /// Passed to clear and copy as the number of leading string fields. It must match the run from
    /// fileId through m_sAutoDeleteDate (14), so a new owned string belongs in that run and raises
    /// NS.
    /// </summary>
    internal const int NS = 14;
    public char* fileId, m_sAccountId, m_sFilePath, m_sFileIdPath, m_sFilePathWithNickname, m_sName, m_sSaveTime,
        m_sModifiedTime, m_sExtension, m_sThumbUrl, m_sPreviewUrl, m_sNickname, m_sLoginId, m_sAutoDeleteDate;
    public FileData* m_pParent;
    /// <summary>
    /// Owned by the node; null means no children, and delChild_FileList_Fd frees the list and sets
    /// this back to null.
    /// </summary>
    public FileList* m_pChildList;
    public long m_llFileSize;
    public char m_chFileType, m_chParentFileType, m_chStorageSubFolder, m_chStorageFolder, m_chAutoDeleteState,
        m_chKind, m_chAreaType, m_chListType, m_chShareStatus;
    public bool m_bExclusion, m_bViewOnly, m_bOfficeSupportFile, m_bPreviewSupportFile, m_bAutoDeletePropriety,
        m_bClip, m_bAutoDelete, m_bManualBackupUser, m_bVirtual, m_bDummy, m_bSecuritySpace;

    public FileData* clone() { fixed (FileData* p = &this) return Module1.construct_FileData(p); }
    /// <summary>
    /// Frees this node's strings and children through clear_FileData.
    /// </summary>
    public void initialize() { fixed (FileData* p = &this) Module1.clear_FileData(p); }
    /// <summary>
    /// Deep copy from src; copyFileData and setFileData do the same.
    /// </summary>
    public void copy(FileData* src) { fixed (FileData* p = &this) Module1.copy_FileData(p, src); }
    public void copyFileData(FileData* src) => copy(src);
    public void setFileData(FileData* src) => copy(src);
    public char* getFileName() => m_sName;
    public char* getFilepath() => m_sFilePath;
    public char getListType() => m_chListType;
    public static char* getFileName(FileData* p) => p->m_sName;
    public static char* getPath(FileData* p) => p->m_sFilePath;
    public static char getControlData(FileData* p) => p->m_chFileType;
    public static bool is_security_space_mark(FileData* p) => p->m_bSecuritySpace;
    /// <summary>
    /// destruct frees the contents and keeps the block itself; _Clear0FileList pairs clear_FileData
    /// with delete for each node, in that order.
    /// </summary>
    public static void destruct(FileData* p) => Module1.clear_FileData(p);
    public static void _delete(FileData* p) => Module1.delete(p);
}

/// <summary>A list of FileData nodes, each owned by the list.</summary>
public unsafe struct FileList
{
    public FileData** m_ppItems;
    /// <summary>
    /// m_ppItems has m_iCapacity slots, and the first m_iCount of them hold nodes.
    /// </summary>
    public int m_iCount, m_iCapacity;
}

public static unsafe partial class Module1
{
    //---------------------------- FileData ----------------------------
    public static FileData* construct_FileData(void* p) => ctor((FileData*)p);
    public static FileData* _ctor0FileData(FileData* p) => construct_FileData(p);
    public static FileData* FileData_initialize(FileData* p) => construct_FileData(p);

    /// <summary>Frees the owned strings and the child list; the node stays usable (empty).</summary>
    public static void clear_FileData(FileData* p)
    {
        if (p == null) return;
        delChild_FileList_Fd(p);
        clear(p, FileData.NS);
    }
    public static void _Clear0FileData(FileData* p) => clear_FileData(p);
    public static void FileData_clear(FileData* p) => clear_FileData(p);

    /// <summary>Deep copy: strings and the child list are duplicated; the parent link is shared.</summary>
    public static FileData* copy_FileData(FileData* dst, FileData* src)
    {
        // The self-copy check matters because freeing dst's children first would also destroy the
        // children being copied.
        if (dst == null || dst == src) return dst;
        delChild_FileList_Fd(dst);
        copy(dst, src, FileData.NS);
        // A fresh list is made so dst never shares child nodes with src. copy_FileList calls
        // add_FileList, which calls this function again, so the whole subtree is duplicated.
        if (src != null && src->m_pChildList != null)
            dst->m_pChildList = copy_FileList(construct_FileList(@new((uint)sizeof(FileList))), src->m_pChildList);
        return dst;
    }
    public static void FileData_copy(FileData* dst, FileData* src) => copy_FileData(dst, src);
    public static void setFileData_FileData(FileData* dst, FileData* src) => copy_FileData(dst, src);

    public static void delChild_FileList_Fd(FileData* p)
    {
        if (p == null || p->m_pChildList == null) return;
        // Frees the child nodes and the array, then the list block. Resetting to null keeps a
        // later clear or copy from freeing the list twice.
        _Clear0FileList(p->m_pChildList);
        delete(p->m_pChildList);
        p->m_pChildList = null;
    }

    public static char* getFileId_FileData(FileData* p) => p->fileId;
    public static char* getAccountId_FileData(FileData* p) => p->m_sAccountId;
    public static char* getFileName_FileData(FileData* p) => p->m_sName;
    public static char* getFilePath_FileData(FileData* p) => p->m_sFilePath;
    public static char* getFileIdPath_FileData(FileData* p) => p->m_sFileIdPath;
    public static char getFileType_FileData(FileData* p) => p->m_chFileType;
    public static char getFileType_FolderList_UP(FileData* p) => getFileType_FileData(p);
    public static char getKind_FileData(FileData* p) => p->m_chKind;
    public static char getAreaType_FileData(FileData* p) => p->m_chAreaType;
    public static char getListType_FileData(FileData* p) => p->m_chListType;
    public static char getShareStatus_FileData(FileData* p) => p->m_chShareStatus;
    public static bool isClip_FileData(FileData* p) => p->m_bClip;
    public static bool isAutoDelete_FileData(FileData* p) => p->m_bAutoDelete;
    public static bool isViewOnly_FileData(FileData* p) => p->m_bViewOnly;
    public static bool isManualBackupUser_FileData(FileData* p) => p->m_bManualBackupUser;
    public static bool isVirtual_FileData(FileData* p) => p->m_bVirtual;
    public static bool isDummyItem_FileData(FileData* p) => p->m_bDummy;
    public static bool isSecuritySpace_FileData(FileData* p) => p->m_bSecuritySpace;
    /// <summary>True for no node or a node that holds no file ID.</summary>
    public static bool isNull_FileData(FileData* p) => p == null || p->fileId == null || *p->fileId == '\0';

    //---------------------------- FileList ----------------------------
    public static FileList* construct_FileList(void* p) => ctor((FileList*)p);
    public static FileList* _ctor0FileList(FileList* p) => construct_FileList(p);

    /// <summary>Frees every node and the array; the list stays usable (empty).</summary>
    public static void _Clear0FileList(FileList* p)
    {
        if (p == null) return;
        for (int i = 0; i < p->m_iCount; i++)
        {
            clear_FileData(p->m_ppItems[i]);
            // Each node's contents are freed before its block.
            delete(p->m_ppItems[i]);
        }
        delete(p->m_ppItems);
        // Reconstructing after the array is freed leaves an empty list instead of one that still
        // points at the freed array.
        ctor(p);
    }
    public static void _dtor0FileList(FileList* p) => _Clear0FileList(p);

    /// <summary>
    /// A null list reads as empty, so loops over it do not run.
    /// </summary>
    public static int _get_Size_FileList(FileList* p) => p == null ? 0 : p->m_iCount;
    /// <summary>
    /// A null list or an index outside 0..m_iCount-1 gives null instead of throwing.
    /// </summary>
    public static FileData* getFileData_FileList(FileList* p, int i) => p == null || i < 0 || i >= p->m_iCount ? null : p->m_ppItems[i];

    /// <summary>Appends a copy of the node. 0 when appended, 9004 when memory ran out.</summary>
    public static int add_FileList(FileList* p, FileData* src)
    {
        // A null list is reported with the same 9004 as running out of memory.
        if (p == null) return 9004;
        try
        {
            if (p->m_iCount == p->m_iCapacity)
            {
                // Capacity starts at 8 and doubles. Appending a ninth node to a full list of 8
                // allocates 16 slots and moves the 8 pointers.
                int cap = Math.Max(8, p->m_iCapacity * 2);
                FileData** a = (FileData**)@new((uint)(cap * sizeof(FileData*)));
                for (int i = 0; i < p->m_iCount; i++) a[i] = p->m_ppItems[i];
                // Only the pointer array moves; the nodes keep their addresses.
                delete(p->m_ppItems);
                p->m_ppItems = a;
                p->m_iCapacity = cap;
            }
            // Stores a deep copy, so the caller keeps ownership of src.
            p->m_ppItems[p->m_iCount++] = copy_FileData(construct_FileData(@new((uint)sizeof(FileData))), src);
            return 0;
        }
        catch (OutOfMemoryException) { return 9004; }
    }

    /// <summary>Deep copy of the list (dst's old nodes are freed).</summary>
    public static FileList* copy_FileList(FileList* dst, FileList* src)
    {
        // Without the self-copy check, clearing dst would empty src before its nodes were copied.
        if (dst == null || dst == src) return dst;
        _Clear0FileList(dst);
        // Through _get_Size_FileList, a null src copies as an empty list.
        for (int i = 0; i < _get_Size_FileList(src); i++) add_FileList(dst, src->m_ppItems[i]);
        return dst;
    }
}

public static unsafe class FLManager
{
    /// <summary>
    /// Both methods keep the null and range handling of the Module1 list functions.
    /// </summary>
    public static int FL_GetNum(FileList* p) => Module1._get_Size_FileList(p);
    public static FileData* FL_GetFileData(FileList* p, int i) => Module1.getFileData_FileList(p, i);
}

public static unsafe class FileListWithVtable
{
    public static void ctor(FileList* p) => Module1.construct_FileList(p);
    public static void dtor(FileList* p) => Module1._Clear0FileList(p);
}

public static unsafe class Kernel32
{
    public static void* @new(uint size) => Module1.@new(size);
    public static void delete(void* p) => Module1.delete(p);
}

public static unsafe class NativeFunctions
{
    /// <summary>
    /// Returns the parent link, or null for a null node; the parent is not owned by its child.
    /// </summary>
    public static FileData* getParentFileData(FileData* p) => p == null ? null : p->m_pParent;
    public static void Delete(void* p) => Module1.delete(p);
}

/// <summary>FileData fields for CFolderFileListData.</summary>
public static unsafe class FileDataAccessor
{
    public static char* GetAccountId(FileData* p) => p->m_sAccountId;
    public static char* GetFileId(FileData* p) => p->fileId;
    public static char* GetFilePath(FileData* p) => p->m_sFilePath;
    public static char* GetFileIdPath(FileData* p) => p->m_sFileIdPath;
    public static char* GetFilePathWithNickname(FileData* p) => p->m_sFilePathWithNickname;
    public static char* GetName(FileData* p) => p->m_sName;
    public static char* GetSaveTime(FileData* p) => p->m_sSaveTime;
    public static char* GetModifiedTime(FileData* p) => p->m_sModifiedTime;
    public static char* GetExtension(FileData* p) => p->m_sExtension;
    public static char* GetThumbUrl(FileData* p) => p->m_sThumbUrl;
    public static char* GetPreviewUrl(FileData* p) => p->m_sPreviewUrl;
    public static char* GetNickname(FileData* p) => p->m_sNickname;
    public static char* GetLoginId(FileData* p) => p->m_sLoginId;
    public static char* GetAutoDeleteDate(FileData* p) => p->m_sAutoDeleteDate;
    public static char GetFileType(FileData* p) => p->m_chFileType;
    public static char GetParentFileType(FileData* p) => p->m_chParentFileType;
    public static char GetStorageSubFolder(FileData* p) => p->m_chStorageSubFolder;
    public static char GetStorageFolder(FileData* p) => p->m_chStorageFolder;
    public static char GetAutoDeleteState(FileData* p) => p->m_chAutoDeleteState;
    public static long GetFileSize(FileData* p) => p->m_llFileSize;
    /// <summary>The share status code as a number ('1' shared is 1; none is 0).</summary>
    public static int GetShareStatus(FileData* p) => p->m_chShareStatus == '\0' ? 0 : p->m_chShareStatus - '0';
    public static bool GetExclusion(FileData* p) => p->m_bExclusion;
    public static bool GetViewOnly(FileData* p) => p->m_bViewOnly;
    public static bool GetOfficeSupportFile(FileData* p) => p->m_bOfficeSupportFile;
    public static bool GetPreviewSupportFile(FileData* p) => p->m_bPreviewSupportFile;
    public static bool GetAutoDeletePropriety(FileData* p) => p->m_bAutoDeletePropriety;
}

public static unsafe class FBSPBX
{
    /// <summary>The node is in the hidden locker, i.e. the security-space tree.</summary>
    public static bool PBX_ATTR_IS_HIDDEN_LOCKER(FileData* p) => Module1.isSecuritySpace_FileData(p);
}
