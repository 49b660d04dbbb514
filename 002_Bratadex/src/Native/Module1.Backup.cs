using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public static unsafe partial class Module1
{
    //---------------------------- BackupFileList (backup part) ----------------------------
    /// <summary>The number of entries of a run's file list.</summary>
    public static int BackupFileList__getCount(BackupFileList* p)
    {
        if (p == null || p->m_hList == IntPtr.Zero) return 0;
        return ((List<IntPtr>)GCHandle.FromIntPtr(p->m_hList).Target).Count;
    }

    /// <summary>Entry i of a run's file list, or null.</summary>
    public static BackupFileData* BackupFileList__getAt(BackupFileList* p, int i)
    {
        if (i < 0 || i >= BackupFileList__getCount(p)) return null;
        return (BackupFileData*)((List<IntPtr>)GCHandle.FromIntPtr(p->m_hList).Target)[i];
    }

    /// <summary>Fills the list with the saved history detail of a run ("BackupDetail_&lt;id&gt;.txt"). 0, or ERR_FILE when there is none.</summary>
    public static int BackupFileList__load(BackupFileList* p, string accountId, string clientBackupId)
    {
        p->Init();
        var recs = loadFile(accountId, "BackupDetail_" + clientBackupId + ".txt");
        if (recs == null) return ERR_FILE;
        BackupFileData f = default;
        foreach (var r in recs)
        {
            read(r, &f);
            p->Add(&f);
            clear(&f, BackupFileData.NS);
            f = default;
        }
        return 0;
    }
}
