/*
 * Holds one employee family member's record, built from a parsed CMyNumberEmployeeFamily response:
 * names in kanji and kana, the birthday, the personal number before and after editing, and the
 * attached files. The response constructor copies the scalar fields. It wraps the first
 * personal-number file and every identity and relation file into CEmployeeFile and
 * CEmployeeRelationFile objects, and leaves the path of the first two kinds unset. Lists are
 * allocated only when the response has entries, so callers see null rather than an empty list.
 * HasRelationFile and ToString both allow for that.
 */
using System.Collections.Generic;

namespace Bratadex.Data
{
    public class CEmployeeFamily
    {
        private string                      m_strFamilyId;                  // 家族ID
        private string                      m_strLastName;                  // 姓（漢字）
        private string                      m_strFirstName;                 // 名（漢字）
        private string                      m_strLastNameKana;              // 姓（カナ）
        private string                      m_strFirstNameKana;             // 名（カナ）
        private string                      m_strMyNumber;                  // 個人番号（編集前データ）
        /// <summary>
        /// The constructor never sets this, so it starts null and stays apart from m_strMyNumber
        /// until the NewMyNumber setter is used. ToString prints both values side by side.
        /// </summary>
        private string                      m_strNewMyNumber;               // 個人番号（編集後データ）
        /// <summary>
        /// Starts false, and nothing in this class changes it, so the flag moves only through the
        /// MyNumberDirty setter.
        /// </summary>
        private bool                        m_bMyNumberDirty;               // 個人番号の編集済みフラグ。アプリケーションが個人番号を編集したら true。
        private string                      m_strBirthday;                  // 生年月日
        private CEmployeeFile               m_MyNumberFile;                 // 個人番号ファイル（入力ファイル） １件固定（null の場合もある）
        /// <summary>
        /// Stays null when the response lists no identity files. The response constructor never
        /// leaves it as an empty list.
        /// </summary>
        private List<CEmployeeFile>         m_lstIdentityFile;              // 身元確認ファイル（入力ファイル）
        /// <summary>
        /// Same null-instead-of-empty rule as m_lstIdentityFile, which HasRelationFile relies on.
        /// </summary>
        private List<CEmployeeRelationFile> m_lstRelationFile;              // 関連するファイルの情報

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlFamily">家族情報のXMLデータ</param>
        public CEmployeeFamily(Bratadex.Http.ResponseData.CMyNumberEmployeeFamily xmlFamily)
        {
            // A null response leaves every field at its default (strings and lists null, the dirty
            // flag false), so the object matches one made by the parameterless constructor.
            if (xmlFamily != null){
                m_strFamilyId = xmlFamily.FamilyId;
                m_strLastName = xmlFamily.LastName;
                m_strFirstName = xmlFamily.FirstName;
                m_strLastNameKana = xmlFamily.LastNameKana;
                m_strFirstNameKana = xmlFamily.FirstNameKana;
                m_strMyNumber = xmlFamily.MyNumber;

                m_strBirthday = xmlFamily.Birthday;


                //個人番号確認用ファイル。１件固定。
                if (xmlFamily.MyNumbersFiles != null && xmlFamily.MyNumbersFiles.MyNumberFileList != null && xmlFamily.MyNumbersFiles.MyNumberFileList.Count > 0){
                    // Only the first entry is taken. With three entries in MyNumberFileList, the
                    // second and third are dropped. The null checks above mean that a missing
                    // wrapper, a missing list or an empty list all leave m_MyNumberFile null.
                    Bratadex.Http.ResponseData.CMyNumberEmployeeMyNumberFile xmlFile = xmlFamily.MyNumbersFiles.MyNumberFileList[0];

                    m_MyNumberFile = new CEmployeeFile();
                    m_MyNumberFile.FileId = xmlFile.FileId;
                    // Any nonzero value counts as true, so 1 and 2 both give true and only 0 gives
                    // false.
                    m_MyNumberFile.PreviewSupportFile = (xmlFile.PreviewSupportFile != 0);
                    m_MyNumberFile.FilePath = null;				                    // ファイルパスはここでは未設定
                    m_MyNumberFile.SourceLocation = global::VELRINIX.SourceLocation.MyNumber;    // データ取得先にマイナポータルAPIを設定
                }


                //身元確認用ファイル
                if (xmlFamily.IdentitysFiles != null && xmlFamily.IdentitysFiles.IdentityFileList != null){
                    int iMax;
                    int i;

                    // Unlike the personal-number file, every entry here is copied, in response
                    // order.
                    iMax = xmlFamily.IdentitysFiles.IdentityFileList.Count;
                    // The list is created only for a count above zero, so an empty
                    // IdentityFileList leaves m_lstIdentityFile null instead of empty.
                    if (iMax > 0){
                        m_lstIdentityFile = new List<CEmployeeFile>();
                    }

                    i = 0;
                    // The guard makes the do-while run zero times for an empty list. It also
                    // ensures that the list allocated above exists before the first Add.
                    if (i < iMax){
                        do{
                            Bratadex.Http.ResponseData.CMyNumberEmployeeIdentityFile xmlFile = xmlFamily.IdentitysFiles.IdentityFileList[i];

                            CEmployeeFile cFile = new CEmployeeFile();

                            cFile.FileId = xmlFile.FileId;
                            // Same nonzero-is-true rule as the personal-number file.
                            cFile.PreviewSupportFile = (xmlFile.PreviewSupportFile != 0);
                            cFile.FilePath = null;				                        // ファイルパスはここでは未設定
                            cFile.SourceLocation = global::VELRINIX.SourceLocation.MyNumber;         // データ取得先にマイナポータルAPIを設定

                            m_lstIdentityFile.Add(cFile);

                            i++;
                        } while (i < iMax);
                    }
                }


                //関連するファイル
                if (xmlFamily.RelationsFiles != null && xmlFamily.RelationsFiles.RelationFileList != null){
                    int iMax;
                    int i;

                    // Relation entries are copied in response order. A count of zero again leaves
                    // the field null.
                    iMax = xmlFamily.RelationsFiles.RelationFileList.Count;
                    if (iMax > 0){
                        m_lstRelationFile = new List<CEmployeeRelationFile>();
                    }

                    i = 0;
                    if (i < iMax){
                        do{
                            Bratadex.Http.ResponseData.CMyNumberEmployeeRelationFile xmlFile = xmlFamily.RelationsFiles.RelationFileList[i];

                            CEmployeeRelationFile cFile = new CEmployeeRelationFile();

                            cFile.FileId = xmlFile.FileId;
                            cFile.PreviewSupportFile = (xmlFile.PreviewSupportFile != 0);
                            // Only exactly 1 marks a folder; 0, 2 or any other value gives false.
                            // This is a stricter test than the nonzero rule used for
                            // PreviewSupportFile.
                            cFile.Folder = (xmlFile.FolderFlg == 1);
                            // Relation entries keep the path, ID path and login ID from the
                            // response. The input files above get a null FilePath and have no such
                            // extras.
                            cFile.FilePath = xmlFile.FilePath;
                            cFile.FileIdPath = xmlFile.FileIdPath;
                            cFile.LoginId = xmlFile.LoginId;

                            m_lstRelationFile.Add(cFile);

                            i++;
                        } while (i < iMax);
                    }
                }
            }
        }

        /// <summary>
        /// Leaves every field at its default, for callers that fill in the properties themselves.
        /// </summary>
        public CEmployeeFamily()
        {
        }

        /// <summary>
        /// HasRelationFile()
        /// 関連するフォルダ／ファイルの情報有無確認処理
        /// </summary>
        /// <returns>情報あり／情報なし。</returns>
        public bool HasRelationFile()
        {
            // Returns true only when a relation list exists and has at least one entry. Both the
            // null left by the response constructor and an empty list assigned through
            // RelationFileList give false.
            List<CEmployeeRelationFile> lst = m_lstRelationFile;

            if (lst != null && lst.Count > 0){
                return true;
            }
            return false;
        }

        /// <summary>
        /// ToString()
        /// デバッグ用
        /// プロパティ情報をダンプする。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string strDump;			//プロパティ情報
            int iMax;
            int i;

            // Starting from null works because string concatenation treats null as empty, so the
            // first += yields just the formatted line.
            strDump = null;

            strDump += string.Format("家族 ID: {0}\n", m_strFamilyId);
            strDump += string.Format("氏名(姓): {0}\n", m_strLastName);
            strDump += string.Format("氏名(名): {0}\n", m_strFirstName);
            strDump += string.Format("氏名(セイ): {0}\n", m_strLastNameKana);
            strDump += string.Format("氏名(メイ): {0}\n", m_strFirstNameKana);
            strDump += string.Format("個人番号(編集前データ): {0}\n", m_strMyNumber);
            strDump += string.Format("個人番号(編集後データ): {0}\n", m_strNewMyNumber);
            strDump += string.Format("個人番号編集済みフラグ: {0}\n", m_bMyNumberDirty);
            strDump += string.Format("生年月日: {0}\n", m_strBirthday);

            CEmployeeFile cFile = m_MyNumberFile;
            // The personal-number file section appears only when a file was attached. The nested
            // dump already ends each of its lines with a newline.
            if (cFile != null){
                strDump += string.Format("個人番号確認用ファイル:\n{0}", cFile.ToString());
            }

            List<CEmployeeFile> lstFile = m_lstIdentityFile;
            // A null list skips the whole section. A non-null empty list, which only the
            // IdentityFileList setter can produce, still prints the header with Count = 0 and the
            // closing marker.
            if (lstFile != null){
                iMax = lstFile.Count;
                strDump += string.Format("▽身元確認用ファイル: Count = {0}\n", iMax);

                i = 0;
                if (i < iMax){
                    do {
                        cFile = m_lstIdentityFile[i];
                        // Numbering is one-based, so with two files the labels end in 1 and 2.
                        strDump += string.Format("身元確認用ファイル{0}:\n{1}", i + 1, cFile.ToString());

                        i++;
                    } while (i < iMax);
                }
                strDump += "△身元確認用ファイル\n";
            }

            List<CEmployeeRelationFile> lstRelationFile = m_lstRelationFile;
            // Same layout as the identity section, using CEmployeeRelationFile.ToString for each
            // entry.
            if (lstRelationFile != null){
                iMax = lstRelationFile.Count;
                strDump += string.Format("▽関連ファイル/フォルダ: Count = {0}\n", iMax);

                i = 0;
                if (i < iMax){
                    do {
                        CEmployeeRelationFile cRelationFile = m_lstRelationFile[i];
                        strDump += string.Format("関連ファイル/フォルダ{0}:\n{1}", i + 1, cRelationFile.ToString());

                        i++;
                    } while (i < iMax);
                }
                strDump += "△関連ファイル/フォルダ\n";
            }

            // Never null here, because the scalar lines above always append text.
            return strDump;
        }   //ToString()


        /// <summary>
        /// 家族ID
        /// </summary>
        public string FamilyId
        {
            get
            {
                return m_strFamilyId;
            }
            set
            {
                m_strFamilyId = value;
            }
        }

        /// <summary>
        /// 姓（漢字）
        /// </summary>
        public string LastName
        {
            get
            {
                return m_strLastName;
            }
            set
            {
                m_strLastName = value;
            }
        }

        /// <summary>
        /// 名（漢字）
        /// </summary>
        public string FirstName
        {
            get
            {
                return m_strFirstName;
            }
            set
            {
                m_strFirstName = value;
            }
        }
        /// <summary>
        /// 姓（カナ）
        /// </summary>
        public string LastNameKana
        {
            get
            {
                return m_strLastNameKana;
            }
            set
            {
                m_strLastNameKana = value;
            }
        }
        /// <summary>
        /// 名（カナ）
        /// </summary>
        public string FirstNameKana
        {
            get
            {
                return m_strFirstNameKana;
            }
            set
            {
                m_strFirstNameKana = value;
            }
        }

        /// <summary>
        /// 個人番号（編集前データ）
        /// </summary>
        public string MyNumber
        {
            get
            {
                return m_strMyNumber;
            }
            set
            {
                m_strMyNumber = value;
            }
        }
        /// <summary>
        /// 個人番号（編集後データ）
        /// </summary>
        public string NewMyNumber
        {
            get
            {
                return m_strNewMyNumber;
            }
            set
            {
                m_strNewMyNumber = value;
            }
        }
        
        /// <summary>
        /// 個人番号の編集済みフラグ。
        /// アプリケーションが個人番号を編集したら true。
        /// </summary>
        public bool MyNumberDirty
        {
            get
            {
                return m_bMyNumberDirty;
            }
            set
            {
                m_bMyNumberDirty = value;
            }
        }

        /// <summary>
        /// 生年月日
        /// </summary>
        public string Birthday
        {
            get
            {
                return m_strBirthday;
            }
            set
            {
                m_strBirthday = value;
            }
        }
        /// <summary>
        /// 個人番号ファイル（入力ファイル） 1件固定（null の場合もある）
        /// </summary>
        public CEmployeeFile MyNumberFile
        {
            // May be null when the response carried no personal-number file.
            get
            {
                return m_MyNumberFile;
            }
            set
            {
                m_MyNumberFile = value;
            }
        }
        /// <summary>
        /// 身元確認ファイル（入力ファイル）
        /// </summary>
        public List<CEmployeeFile> IdentityFileList
        {
            // Returns the stored list itself, so changes made by the caller change this object.
            // May be null, as described for the field.
            get
            {
                return m_lstIdentityFile;
            }
            set
            {
                m_lstIdentityFile = value;
            }
        }
        /// <summary>
        /// 関連するファイル
        /// </summary>
        public List<CEmployeeRelationFile> RelationFileList
        {
            // Returns the stored list itself, and may be null. Check HasRelationFile before
            // iterating.
            get
            {
                return m_lstRelationFile;
            }
            set
            {
                m_lstRelationFile = value;
            }
        }
    }
}
