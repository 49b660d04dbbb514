namespace VELRINIX
{
    public static unsafe partial class VELRINIXCommon
    {
        /// <summary>
        /// The client-side path of a file or folder: the path of its tree node (FullPath with the
        /// root's display name turned into "/"). An online-storage item keeps the server's path
        /// ("//マイフォルダ/a"); an item of the security area is shown under the manual ("手動バックアップ")
        /// or automatic ("自動バックアップ") backup node, by the backup folder of the lists that holds it
        /// ("//手動バックアップ/利用者フォルダ(u01)/a"). Element 0 is the path.
        /// </summary>
        public static string[] convertFilePathToClientPath(FileData* p_cFileData, LoginData* p_cLoginData, FileList* p_cAutobackupfolderList, FileList* p_cManualbackupfolderList)
        {
            string sPath = (null == p_cFileData || null == p_cFileData->m_sFilePath) ? "" : new string(p_cFileData->m_sFilePath);
            if (null != p_cFileData && (sPath.Length == 0) && null != p_cFileData->m_sName)
            {
                sPath = "//" + new string(p_cFileData->m_sName);
            }
            if (null != p_cFileData && Module1.isSecuritySpace_FileData(p_cFileData))
            {
                string sClient = backupClientPath(sPath, p_cManualbackupfolderList, "//手動バックアップ/");
                if (null == sClient)
                {
                    sClient = backupClientPath(sPath, p_cAutobackupfolderList, "//自動バックアップ/");
                }
                if (null != sClient)
                {
                    sPath = sClient;
                }
            }
            return new string[] { sPath };
        }

        private static string backupClientPath(string sPath, FileList* p_cFolderList, string sNodePath)
        {
            for (int i = 0; i < Module1._get_Size_FileList(p_cFolderList); i++)
            {
                FileData* p_cFolder = Module1.getFileData_FileList(p_cFolderList, i);
                if (null == p_cFolder->m_sFilePath || null == p_cFolder->m_sName)
                {
                    continue;
                }
                string sFolderPath = new string(p_cFolder->m_sFilePath);
                if (sPath == sFolderPath || sPath.StartsWith(sFolderPath + "/"))
                {
                    return sNodePath + new string(p_cFolder->m_sName) + sPath.Substring(sFolderPath.Length);
                }
            }
            return null;
        }
    }
}
