/*
 * Every member is a public static field with no locking or lifetime tracking. Each pointer is only
 * as valid as the native block last assigned to it, and a read before any assignment sees null.
 */
namespace Bratadex.VELRINIX
{
    /// <summary>
    /// <para>マイナンバー画面 (FBSPROP*) が共有するログイン・接続情報 (フォルダ一覧画面が設定する)</para>
    /// </summary>
    public static unsafe class CParam
    {
        public static LoginData* m_p_cLoginData;
        public static ClientData* m_p_cClientData;
        public static ConnectSettings* m_p_cConnectSettings;
        public static FileData* m_p_cFileListFileData;
        public static FileData* m_p_cMyfolderData;
        public static FileData* m_p_cGroupfolderData;
        public static FileData* m_p_cSyncfolderData;
        public static FileData* m_p_cManualbackupfolderData;
        public static FileList* m_p_cManualbackupfolderList;
        public static string LoginId;
    }
}
