namespace VELRINIX
{
    public static unsafe partial class VELRINIXCommon
    {
        /// <summary>
        /// The path of a folder as the client shows it (element 0): the server's path ("//マイフォルダ/...").
        /// </summary>
        public static string[] convertFilePathToClientPath(FileData* p_cFileData, LoginData* p_cLoginData,
            FileList* p_cAutobackupfolderList, FileList* p_cManualbackupfolderList)
        {
            return new string[] { Module1.str(Module1.ido(p_cFileData)) };
        }
    }
}
