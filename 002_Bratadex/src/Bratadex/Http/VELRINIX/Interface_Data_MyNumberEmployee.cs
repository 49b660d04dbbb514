/*
 * Defines two plain data holders for My Number employee data: one for an attached file, and one
 * for a family member that refers to files through a single file and two file lists. Each
 * constructor sets every reference field to null and the integer to 0. Each property stores or
 * returns its field with no checks and no copying. CInterfaceMyNumberCreateEmployee reads only the
 * names, kana names and birthday from a family entry.
 */
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>添付ファイルのデータインターフェース クラス。</summary>
    public class CInterfaceDataMyNumberEmployeeFile
    {
        #region //--> 唯一のコンストラクタ
        /// <summary>コンストラクタ。</summary>
        public CInterfaceDataMyNumberEmployeeFile()
        {
            m_strFileName = null;
            // FileData starts null rather than empty, so a caller must assign a list before adding
            // bytes to it.
            m_lstFileData = null;
            m_strFileId = null;
            // The flag starts at 0; nothing in these classes validates or interprets it.
            m_nSaveSpace = 0;
        }
        #endregion
        //
        #region //--> 内部情報

        /// <summary>ファイル名。</summary>
        public string FileName                  // ファイル名
        {
            set { m_strFileName = value; }
            get { return m_strFileName; }
        }

        /// <summary>ファイルデータ(バイトリスト)。</summary>
        public List<byte> FileData              // ファイルデータ(バイトリスト)
        {
            // The list is stored by reference, so changes made through the returned list change
            // this object's data.
            set { m_lstFileData = value; }
            get { return m_lstFileData; }
        }

        /// <summary>添付ファイルID。</summary>
        public string FileId                    // 添付ファイルID
        {
            set { m_strFileId = value; }
            get { return m_strFileId; }
        }

        /// <summary>「法人番号無し企業用」フラグ。</summary>
        public int SaveSpace                    // 「法人番号無し企業用」フラグ
        {
            set { m_nSaveSpace = value; }
            get { return m_nSaveSpace; }
        }
        #endregion
        //
        #region //--> 内部変数

        /// <summary>ファイル名。</summary>
        string m_strFileName;

        /// <summary>ファイルデータ(バイトリスト)。</summary>
        List<byte> m_lstFileData;

        /// <summary>添付ファイルID。</summary>
        string m_strFileId;

        /// <summary>「法人番号無し企業用」フラグ。</summary>
        int m_nSaveSpace;
        #endregion
    }

    /// <summary>家族情報のデータインターフェース クラス。</summary>
    public class CInterfaceDataMyNumberEmployeeFamily
    {
        #region //--> 唯一のコンストラクタ
        /// <summary>コンストラクタ。</summary>
        public CInterfaceDataMyNumberEmployeeFamily()
        {
            m_strFamilyId = null;
            m_strLastName = null;
            m_strFirstName = null;
            m_strLastNameKana = null;
            m_strFirstNameKana = null;
            m_strMyNumber = null;
            m_strBirthday = null;
            // The single file and both file lists start null, so a caller must create them before
            // reading or adding entries.
            m_MyNumberFile = null;
            m_lstIdentityFile = null;
            m_lstRelationFile = null;
        }
        #endregion
        //
        #region //--> 内部情報

        /// <summary>家族ユニークID。</summary>
        public string FamilyId                  // 家族ユニークID
        {
            // Not read by CInterfaceMyNumberCreateEmployee when it builds its request.
            set { m_strFamilyId = value;}
            get { return m_strFamilyId; }
        }

        /// <summary>家族氏。</summary>
        public string LastName                  // 家族氏
        {
            set { m_strLastName = value; }
            get { return m_strLastName; }
        }

        /// <summary>家族名。</summary>
        public string FirstName                 // 家族名
        {
            set { m_strFirstName = value; }
            get { return m_strFirstName; }
        }

        /// <summary>家族氏（カナ）。</summary>
        public string LastNameKana              // 家族氏（カナ）
        {
            set { m_strLastNameKana = value; }
            get { return m_strLastNameKana; }
        }

        /// <summary>家族名（カナ）。</summary>
        public string FirstNameKana             // 家族名（カナ）
        {
            set { m_strFirstNameKana = value; }
            get { return m_strFirstNameKana; }
        }

        /// <summary>家族マイナンバー。</summary>
        public string MyNumber                  // 家族マイナンバー
        {
            // Held as a string, with no length or digit check here.
            set { m_strMyNumber = value; }
            get { return m_strMyNumber; }
        }

        /// <summary>家族生年月日。</summary>
        public string Birthday                  // 家族生年月日
        {
            // Stored as free text with no date format enforced; CInterfaceMyNumberCreateEmployee
            // sends it as birthday_{n} even when null.
            set { m_strBirthday = value; }
            get { return m_strBirthday; }
        }

        /// <summary>家族マイナンバー。</summary>
        public CInterfaceDataMyNumberEmployeeFile MyNumberFile            //  家族マイナンバー
        {
            // Holds one file, while identity and relation documents are each held as a list.
            set { m_MyNumberFile = value; }
            get { return m_MyNumberFile; }
        }

        /// <summary>家族本人確認書類。</summary>
        public List<CInterfaceDataMyNumberEmployeeFile> IdentityFileList      // 家族本人確認書類
        {
            // Assigning stores the caller's list itself, so later changes to that list are visible
            // through this property.
            set { m_lstIdentityFile = value; }
            get { return m_lstIdentityFile; }
        }

        /// <summary>家族続柄のことを知っていることの確認書類。</summary>
        public List<CInterfaceDataMyNumberEmployeeFile> RelationFileList      // 家族続柄のことを知っていることの確認書類
        {
            set { m_lstRelationFile = value; }
            get { return m_lstRelationFile; }
        }
        #endregion
        //
        #region //--> 内部変数

        /// <summary>家族ユニークID。</summary>
        string m_strFamilyId;

        /// <summary>家族氏。</summary>
        string m_strLastName;

        /// <summary>家族名。</summary>
        string m_strFirstName;

        /// <summary>家族氏（カナ）。</summary>
        string m_strLastNameKana;

        /// <summary>家族名（カナ）。</summary>
        string m_strFirstNameKana;

        /// <summary>家族マイナンバー。</summary>
        string m_strMyNumber;

        /// <summary>家族生年月日。</summary>
        string m_strBirthday;

        /// <summary>家族マイナンバー。</summary>
        CInterfaceDataMyNumberEmployeeFile m_MyNumberFile;

        /// <summary>家族本人確認書類。</summary>
        List<CInterfaceDataMyNumberEmployeeFile> m_lstIdentityFile;

        /// <summary>家族続柄のことを知っていることの確認書類。</summary>
        List<CInterfaceDataMyNumberEmployeeFile> m_lstRelationFile;
        #endregion
    }
}
