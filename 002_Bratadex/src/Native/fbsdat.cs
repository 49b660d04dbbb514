/// <summary>FileData fields as the folder list's handlers read them.</summary>
public static unsafe partial class fbsdat
{
    /// <summary>The tag-adding flag of a folder: its list type ('5': files put in it take no tags).</summary>
    public static char JsGetTagAddingFlag(FileData* p) => p == null ? '\0' : p->m_chListType;

    /// <summary>The file ID as a string (null for no node).</summary>
    public static string JsGetFileId(FileData* p) => p == null || p->fileId == null ? null : new string(p->fileId);
}
