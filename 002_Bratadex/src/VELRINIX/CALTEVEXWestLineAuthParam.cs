/*
 * Copies a native login record into read-only managed values alongside a result code, substituting
 * empty strings and '0' flags when no record is passed, and exposes the code, URL and admin flag
 * through read-only properties.
 */
using System;

namespace VELRINIX
{
    /// <summary>
    /// ログイン情報(OEM契約情報)設定処理結果取得クラス
    /// </summary>
    class CALTEVEXWestLineAuthParam
    {
        /// <summary>
        /// OEM事業者コード
        /// </summary>
        private readonly string m_oOemEnterPriseCode;

        public string OemEnterPriseCode { get { return m_oOemEnterPriseCode; } }

        private readonly string m_oURL; 
        
        public string URL { get { return m_oURL; } }

        private readonly Char m_oRegistration;

        private readonly Char m_oAuthority;

        /// <summary>
        /// An authority value of '0' marks an administrator, and any other character yields false.
        /// </summary>
        public bool IsAdmin { get { return m_oAuthority == '0'; } }

        /// <summary>
        /// エラーコード
        /// </summary>
        private readonly int m_nRC;

        /// <summary>
        /// エラーコード
        /// </summary>
        public int RC { get { return m_nRC; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iRc">PCOPERは非ゼロコード</param>
        /// <param name="pLoginData">設定情報取得失敗でヌル</param>
        public unsafe CALTEVEXWestLineAuthParam(int iRc, LoginData* pLoginData)
        {
            // The result code is stored whether or not a record is present, so callers can read it
            // even on failure.
            m_nRC = iRc;

            // The pointer is checked before any field is read, and a null pointer takes the
            // fallback branch instead.
            if (null != pLoginData)
            {
                // メンバ初期化
                m_oOemEnterPriseCode = new string(pLoginData->OemEnterPriseCode);
                m_oURL = "https://www.storage-online.example/login.php"; //バックアップサーバー選択画面のURL
                m_oRegistration = pLoginData->Registration;
                m_oAuthority = pLoginData->Authority;
            }
            else
            {
                // 失敗時の値を初期化する
                m_oOemEnterPriseCode = string.Empty;
                m_oURL = string.Empty;
                m_oRegistration = '0';
                m_oAuthority = '0';
            }
        }
    }
}
