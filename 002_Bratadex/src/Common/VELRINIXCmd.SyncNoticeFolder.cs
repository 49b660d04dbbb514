namespace VELRINIXCmd
{
    /// <summary>
    /// <para>共有フォルダ更新通知の1フォルダ (sync/update の folder)</para>
    /// </summary>
    public class SyncNoticeFolder
    {
        public string file_id;

        public SyncNoticeFolder(string strFileId)
        {
            file_id = strFileId;
        }
    }
}
