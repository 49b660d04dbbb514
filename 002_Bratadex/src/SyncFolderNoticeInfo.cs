/*
 * Keeps one process-wide table of file IDs from folder sync notices, each marked Updated or Shown,
 * guarded by a lock on the instance. addList marks IDs Updated and calls subscribers; isUpdated
 * reports a known ID and marks it Shown; removeIfShown then drops it.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

unsafe class SyncFolderNoticeInfo
{
	public delegate void OnUpdate(SyncFolderNoticeInfo arg);

	enum FolderState
    {
		Updated = 0,
		Shown,
	}

	SyncFolderNoticeInfo()
	{
		m_oFileIDSet = new Dictionary<string, FolderState>();
		m_oNotifyTarget = null;
    }

	static public SyncFolderNoticeInfo getInst()
    {
		return m_oInst;
    }

	public bool isUpdated(String fileID)
    {
		lock (this)
        {
			if (!m_oFileIDSet.ContainsKey(fileID))
            {
				return false;
            }
				
			// Any known ID returns true, even one already Shown, and is marked Shown so a later
			// removeIfShown can drop it.
			m_oFileIDSet[fileID] = FolderState.Shown;
			return true;
        }
    }

	public void removeIfShown(String fileID)
    {
		lock (this)
        {
			if (!m_oFileIDSet.ContainsKey(fileID))
			{
				return;
			}
				
			// An ID that addList marked Updated again after it was shown stays in the table, so
			// the newer notice is kept.
			if(m_oFileIDSet[fileID] != FolderState.Shown)
            {
				return;
			}
			m_oFileIDSet.Remove(fileID);
		}
    }

	public void addList(List<VELRINIXCmd.SyncNoticeFolder> list)
    {
		lock (this)
        {
			foreach(VELRINIXCmd.SyncNoticeFolder folder in list)
            {
				// Indexer assignment rather than Add, so a duplicate ID just resets to Updated
				// instead of throwing.
				m_oFileIDSet[folder.file_id] = FolderState.Updated;
            }

			if(m_oNotifyTarget != null)
            {
				// Subscribers run while the lock is held; Monitor locks are reentrant, so a
				// callback on this thread can call back into this object.
				m_oNotifyTarget(this);
            }
		}
	}

	public void Register(OnUpdate target)
	{
		lock (this)
		{
			this.m_oNotifyTarget = (OnUpdate)OnUpdate.Combine(this.m_oNotifyTarget, target);
		}
	}

	public void UnRegister(OnUpdate target)
	{
		lock (this)
		{
			this.m_oNotifyTarget = (OnUpdate)OnUpdate.Remove(this.m_oNotifyTarget, target);
		}
	}

	private static SyncFolderNoticeInfo m_oInst = new SyncFolderNoticeInfo();
	private Dictionary<String, FolderState> m_oFileIDSet;
	private OnUpdate m_oNotifyTarget;
}
