/*
 * Holds one person's My Number record, mapped from HTTP response objects, and renders it as
 * multi-line Japanese text. The CMyNumberEmployee constructor fills the summary fields, the
 * registration flags, the family ID and the employee's own name. The CMyNumberEmployeeRoot
 * constructor fills the detail fields, the My Number value, and the attached file and family
 * lists. Any field a constructor skips stays at its default of null, 0 or false. The lists stay
 * null unless the response has at least one entry, so HasRelationFile and ToString check them for
 * null first.
 */
namespace Bratadex.Data
{
    using Bratadex.Http.ResponseData;
    using System.Collections.Generic;

    public class CEmployee
    {
        /// <summary>管理区分 (0 = 従業員、1 = 個人事業主)</summary>
        public enum EN_ControlType { a_nControlType1, a_nControlType2 }

        /// <summary>
        /// Selection state. The detail constructor sets it to false, and ToString prints it as True
        /// or False.
        /// </summary>
        private bool m_bChecked;
        /// <summary>
        /// ToString shows 0 as 従業員 and any other value as 個人事業主. The field is a plain int, so
        /// values outside the enum are stored as given.
        /// </summary>
        private int m_nControlType;
        private string m_strControlNumber;
        private string m_strDepartment;
        private string m_strLastName;
        private string m_strFirstName;
        private string m_strLastNameKana;
        private string m_strFirstNameKana;
        /// <summary>
        /// Value from the detail response. ToString labels it as the pre-edit value (編集前データ).
        /// </summary>
        private string m_strMyNumber;
        /// <summary>
        /// Edited value, which ToString labels as post-edit. No constructor sets it, so it stays
        /// null until the NewMyNumber property is assigned.
        /// </summary>
        private string m_strNewMyNumber;
        /// <summary>
        /// Edited flag. No constructor sets it, so it starts false.
        /// </summary>
        private bool m_bMyNumberDirty;
        private string m_strEmail;
        private string m_strAddress;
        private string m_strBirthday;
        /// <summary>
        /// Only the CMyNumberEmployee constructor sets this name pair, and ToString does not print
        /// it.
        /// </summary>
        private string m_strEmployeeLastName;
        private string m_strEmployeeFirstName;
        /// <summary>
        /// Holds at most one file, because the detail constructor keeps only the first entry of
        /// MyNumberFileList.
        /// </summary>
        private CEmployeeFile m_MyNumberFile;
        /// <summary>
        /// These three lists stay null when the response has no entries for them. After
        /// construction, null rather than an empty list means there are none.
        /// </summary>
        private List<CEmployeeFile> m_lstIdentityFile;
        private List<CEmployeeRelationFile> m_lstRelationFile;
        private List<CEmployeeFamily> m_lstFamily;
        /// <summary>
        /// Both remand fields come only from the detail constructor. They are the last two lines of
        /// ToString.
        /// </summary>
        private string m_strRemandDate;
        private string m_strRemandComment;
        private string m_strEmployeeId;
        /// <summary>
        /// Only the CMyNumberEmployee constructor sets this, and ToString does not print it.
        /// </summary>
        private string m_strFamilyId;
        /// <summary>
        /// ToString shows 0 as 本人 and any other value as 家族.
        /// </summary>
        private int m_nControlKind;
        /// <summary>
        /// No constructor sets this. It is filled only through the ControlEmployeeId property.
        /// </summary>
        private string m_strControlEmployeeId;
        /// <summary>
        /// ToString shows 0 as 未登録 and any other value as 登録済.
        /// </summary>
        private int m_nMyNumberStatus;
        private string m_strMyNumberDate;
        /// <summary>
        /// These two integer flags are copied from the summary response's MyNumberFile and
        /// IdentityFile values. They are separate from m_MyNumberFile and m_lstIdentityFile, which
        /// only the detail constructor fills. ToString maps 0 to 未登録 and any other value to 登録済.
        /// </summary>
        private int m_nMyNumberFileRegistered;
        private int m_nIdentityFileRegistered;

        /// <summary>
        /// Builds a summary record by copying a CMyNumberEmployee field by field. With null input
        /// every field keeps its default, the same state as the parameterless constructor. This
        /// constructor does not set the file lists, the families, the My Number value, the birthday
        /// or the remand fields.
        /// </summary>
        public CEmployee(CMyNumberEmployee xmlEmployee)
        {
            if (xmlEmployee != null)
            {
                this.m_strEmployeeId = xmlEmployee.EmployeeId;
                this.m_strFamilyId = xmlEmployee.FamilyId;
                this.m_nControlType = xmlEmployee.ControlType;
                this.m_nControlKind = xmlEmployee.ControlKind;
                this.m_strLastName = xmlEmployee.LastName;
                this.m_strFirstName = xmlEmployee.FirstName;
                this.m_strLastNameKana = xmlEmployee.LastNameKana;
                this.m_strFirstNameKana = xmlEmployee.FirstNameKana;
                this.m_nMyNumberStatus = xmlEmployee.MyNumberStatus;
                this.m_strMyNumberDate = xmlEmployee.MyNumberDate;
                this.m_nMyNumberFileRegistered = xmlEmployee.MyNumberFile;
                this.m_nIdentityFileRegistered = xmlEmployee.IdentityFile;
                this.m_strControlNumber = xmlEmployee.ControlNumber;
                this.m_strDepartment = xmlEmployee.Department;
                this.m_strAddress = xmlEmployee.Address;
                this.m_strEmail = xmlEmployee.Email;
                this.m_strEmployeeLastName = xmlEmployee.EmployeeLastName;
                this.m_strEmployeeFirstName = xmlEmployee.EmployeeFirstName;
            }
        }

        /// <summary>
        /// Builds the full detail record. ControlKind is always set to 0 here, so ToString labels
        /// the record 本人 regardless of the response.
        /// </summary>
        public CEmployee(CMyNumberEmployeeRoot xmlResponse)
        {
            if (xmlResponse != null)
            {
                CMyNumberEmployeeEmployee employee = xmlResponse.Employee;
                this.m_bChecked = false;
                this.m_nControlType = employee.ControlType;
                this.m_strControlNumber = employee.ControlNumber;
                this.m_strDepartment = employee.Department;
                this.m_strLastName = employee.LastName;
                this.m_strFirstName = employee.FirstName;
                this.m_strLastNameKana = employee.LastNameKana;
                this.m_strFirstNameKana = employee.FirstNameKana;
                this.m_strMyNumber = employee.MyNumber;
                this.m_strEmail = employee.Email;
                this.m_strAddress = employee.Address;
                this.m_strBirthday = employee.Birthday;
                this.m_strRemandDate = employee.RemandDate;
                this.m_strRemandComment = employee.RemandComment;
                this.m_strEmployeeId = employee.EmployeeId;
                this.m_nControlKind = 0;
                // Only entry 0 of MyNumberFileList becomes m_MyNumberFile; with three entries, the
                // second and third are ignored. A null collection, a null or empty list, or a null
                // first entry leaves m_MyNumberFile null.
                if (employee.MyNumbersFiles != null)
                {
                    CMyNumberEmployeeMyNumbersFiles myNumbersFiles = employee.MyNumbersFiles;
                    if ((myNumbersFiles.MyNumberFileList != null) && (myNumbersFiles.MyNumberFileList.Count > 0))
                    {
                        CMyNumberEmployeeMyNumberFile file = myNumbersFiles.MyNumberFileList[0];
                        if (file != null)
                        {
                            this.m_MyNumberFile = new CEmployeeFile();
                            this.m_MyNumberFile.FileId = file.FileId;
                            // The response carries an integer flag. Any non-zero value, such as 1
                            // or 2, becomes true.
                            this.m_MyNumberFile.PreviewSupportFile = file.PreviewSupportFile != 0;
                            // Here the file is identified only by FileId and
                            // SourceLocation.MyNumber, and no path is set.
                            this.m_MyNumberFile.FilePath = null;
                            this.m_MyNumberFile.SourceLocation = global::VELRINIX.SourceLocation.MyNumber;
                        }
                    }
                }
                if (employee.IdentitysFiles != null)
                {
                    int count;
                    CMyNumberEmployeeIdentitysFiles identitysFiles = employee.IdentitysFiles;
                    if (identitysFiles.IdentityFileList != null)
                    {
                        count = identitysFiles.IdentityFileList.Count;
                        // The list is created only when the response list has entries. An empty
                        // response list therefore leaves m_lstIdentityFile null rather than empty.
                        if (count > 0)
                        {
                            this.m_lstIdentityFile = new List<CEmployeeFile>();
                        }
                        // The loop runs only when count is above 0, which is exactly when the list
                        // was created, so Add never meets a null list. Null entries are skipped: 3
                        // entries with 1 null give a list of 2 items, and if every entry is null
                        // the list exists but is empty.
                        for (int i = 0; i < count; i++)
                        {
                            CMyNumberEmployeeIdentityFile file2 = identitysFiles.IdentityFileList[i];
                            if (file2 != null)
                            {
                                CEmployeeFile item = new CEmployeeFile {
                                    FileId = file2.FileId,
                                    PreviewSupportFile = file2.PreviewSupportFile != 0,
                                    FilePath = null,
                                    SourceLocation = global::VELRINIX.SourceLocation.MyNumber
                                };
                                this.m_lstIdentityFile.Add(item);
                            }
                        }
                    }
                }
                // Relation files follow the same null and empty rules as identity files. They also
                // keep FilePath, FileIdPath and LoginId from the response, and no SourceLocation
                // is set here.
                if (employee.RelationsFiles != null)
                {
                    int num3;
                    CMyNumberEmployeeRelationsFiles relationsFiles = employee.RelationsFiles;
                    if (relationsFiles.RelationFileList != null)
                    {
                        num3 = relationsFiles.RelationFileList.Count;
                        if (num3 > 0)
                        {
                            this.m_lstRelationFile = new List<CEmployeeRelationFile>();
                        }
                        for (int j = 0; j < num3; j++)
                        {
                            CMyNumberEmployeeRelationFile file3 = relationsFiles.RelationFileList[j];
                            if (file3 != null)
                            {
                                CEmployeeRelationFile file4 = new CEmployeeRelationFile {
                                    FileId = file3.FileId,
                                    PreviewSupportFile = file3.PreviewSupportFile != 0
                                };
                                // Folder is true only when FolderFlg is exactly 1, so a value of 2
                                // gives false. PreviewSupportFile differs: any non-zero value
                                // gives true.
                                bool folder = file3.FolderFlg == 1;
                                file4.Folder = folder;
                                file4.FilePath = file3.FilePath;
                                file4.FileIdPath = file3.FileIdPath;
                                file4.LoginId = file3.LoginId;
                                this.m_lstRelationFile.Add(file4);
                            }
                        }
                    }
                }
                // Families follow the same rules: the list exists only if the response list has
                // entries, and null entries are skipped. Each member is converted by the
                // CEmployeeFamily constructor.
                if (employee.Families != null)
                {
                    int num5;
                    CMyNumberEmployeeFamilies families = employee.Families;
                    if (families.FamilyList != null)
                    {
                        num5 = families.FamilyList.Count;
                        if (num5 > 0)
                        {
                            this.m_lstFamily = new List<CEmployeeFamily>();
                        }
                        for (int k = 0; k < num5; k++)
                        {
                            CMyNumberEmployeeFamily family = families.FamilyList[k];
                            if (family != null)
                            {
                                CEmployeeFamily item = new CEmployeeFamily(family);
                                this.m_lstFamily.Add(item);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates an empty record with every field at its default. The properties then fill it.
        /// </summary>
        public CEmployee()
        {
        }

        /// <summary>
        /// Returns true as soon as it finds a relation file. It first checks this record's own list
        /// for at least one entry, then calls each family member's HasRelationFile in list order.
        /// For example, own list null and families [A without files, B with files] returns true
        /// after asking B. It returns false when both lists are null or empty.
        /// </summary>
        public bool HasRelationFile()
        {
            if ((this.m_lstRelationFile != null) && (this.m_lstRelationFile.Count > 0))
            {
                return true;
            }
            if (this.m_lstFamily != null)
            {
                int count = this.m_lstFamily.Count;
                for (int i = 0; i < count; i++)
                {
                    if (this.m_lstFamily[i].HasRelationFile())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a multi-line dump with one "label: value\n" line per field, in a fixed order.
        /// Null strings print as nothing, and each integer code becomes a Japanese word through a 0
        /// versus non-zero test. Each non-null list is framed by a ▽ header with its Count and a △
        /// footer, and its items are numbered from 1, each followed by its own ToString text. A
        /// null list prints no lines at all, while an empty list prints the header with Count = 0
        /// and the footer.
        /// </summary>
        public override string ToString()
        {
            string text;
            // text2 starts null, and Concat treats a null object as empty, so the output begins
            // with "チェック状態: True\n" or "チェック状態: False\n".
            string text2 = null;
            object text3 = text2;
            text2 = string.Concat(new object[]{ text3, "チェック状態: ", this.m_bChecked, "\n" });
            // Only four of the five slots are filled, and Concat treats the null fifth slot as an
            // empty string. The later code-to-word lines use the same pattern.
            string[] textArray1 = new string[5];
            textArray1[0] = text2;
            textArray1[1] = "区分: ";
            if (this.m_nControlType == 0)
            {
                text = "従業員";
            }
            else
            {
                text = "個人事業主";
            }
            textArray1[2] = text;
            textArray1[3] = "\n";
            text2 = string.Concat(textArray1);
            text2 = text2 + "社員・管理番号: " + this.m_strControlNumber + "\n";
            text2 = text2 + "部署: " + this.m_strDepartment + "\n";
            text2 = text2 + "氏名(姓): " + this.m_strLastName + "\n";
            text2 = text2 + "氏名(名): " + this.m_strFirstName + "\n";
            text2 = text2 + "氏名(セイ): " + this.m_strLastNameKana + "\n";
            text2 = text2 + "氏名(メイ): " + this.m_strFirstNameKana + "\n";
            text2 = text2 + "個人番号(編集前データ): " + this.m_strMyNumber + "\n";
            text2 = text2 + "個人番号(編集後データ): " + this.m_strNewMyNumber + "\n";
            text2 = text2 + "個人番号編集済みフラグ: " + this.m_bMyNumberDirty + "\n";
            CEmployeeFile file = this.m_MyNumberFile;
            if (file != null)
            {
                // The file's own ToString text follows the header line directly.
                text2 = text2 + $"個人番号確認用ファイル:\n{file}";
            }
            List<CEmployeeFile> list = this.m_lstIdentityFile;
            if (list != null)
            {
                int count = list.Count;
                // Count = 0 appears when the list exists but is empty.
                text2 = text2 + $"▽身元確認用ファイル: Count = {count}\n";
                for (int j = 0; j < count; j++)
                {
                    CEmployeeFile file2 = this.m_lstIdentityFile[j];
                    // Items are numbered from 1, so index 0 prints as 身元確認用ファイル1.
                    text2 = text2 + $"身元確認用ファイル{j + 1}:\n{file2}";
                }
                text2 = text2 + "△身元確認用ファイル\n";
            }
            List<CEmployeeRelationFile> list2 = this.m_lstRelationFile;
            if (list2 != null)
            {
                int num3 = list2.Count;
                text2 = text2 + $"▽関連ファイル/フォルダ: Count = {num3}\n";
                for (int k = 0; k < num3; k++)
                {
                    CEmployeeRelationFile file3 = this.m_lstRelationFile[k];
                    text2 = text2 + $"関連ファイル/フォルダ{k + 1}:\n{file3}";
                }
                text2 = text2 + "△関連ファイル/フォルダ\n";
            }
            text2 = text2 + "メールアドレス: " + this.m_strEmail + "\n";
            text2 = text2 + "住所: " + this.m_strAddress + "\n";
            text2 = text2 + "生年月日: " + this.m_strBirthday + "\n";
            List<CEmployeeFamily> list3 = this.m_lstFamily;
            if (list3 != null)
            {
                int num5 = list3.Count;
                text2 = text2 + $"▽家族情報: Count = {num5}\n";
                for (int m = 0; m < num5; m++)
                {
                    CEmployeeFamily family = this.m_lstFamily[m];
                    text2 = text2 + $"家族{m + 1}\n";
                    // The + operator appends the member's ToString text. Nothing separates members
                    // except the 家族n header.
                    text2 = text2 + family;
                }
                text2 = text2 + "△家族情報\n";
            }
            text2 = text2 + "従業員 ID: " + this.m_strEmployeeId + "\n";
            if (this.m_nControlKind == 0)
            {
                text = "本人";
            }
            else
            {
                text = "家族";
            }
            string[] textArray2 = new string[5];
            textArray2[0] = text2;
            textArray2[1] = "管理種別: ";
            textArray2[2] = text;
            textArray2[3] = "\n";
            text2 = string.Concat(textArray2);
            // This line is empty unless the ControlEmployeeId property was set, since no
            // constructor fills it.
            text2 = text2 + "家族に紐づく本人の従業員 ID: " + this.m_strControlEmployeeId + "\n";
            if (this.m_nMyNumberStatus == 0)
            {
                text = "未登録";
            }
            else
            {
                text = "登録済";
            }
            string[] textArray3 = new string[5];
            textArray3[0] = text2;
            textArray3[1] = "個人番号登録状況: ";
            textArray3[2] = text;
            textArray3[3] = "\n";
            text2 = string.Concat(textArray3);
            text2 = text2 + "個人番号登録日: " + this.m_strMyNumberDate + "\n";
            if (this.m_nMyNumberFileRegistered == 0)
            {
                text = "未登録";
            }
            else
            {
                text = "登録済";
            }
            string[] textArray4 = new string[5];
            textArray4[0] = text2;
            textArray4[1] = "個人番号確認ファイル: ";
            textArray4[2] = text;
            textArray4[3] = "\n";
            text2 = string.Concat(textArray4);
            if (this.m_nIdentityFileRegistered == 0)
            {
                text = "未登録";
            }
            else
            {
                text = "登録済";
            }
            string[] textArray5 = new string[5];
            textArray5[0] = text2;
            textArray5[1] = "身元確認ファイル: ";
            textArray5[2] = text;
            textArray5[3] = "\n";
            // The remand date and comment are always the last two lines.
            return (string.Concat(textArray5) + "差し戻し更新日時: " + this.m_strRemandDate + "\n" + "差し戻しコメント: " + this.m_strRemandComment + "\n");
        }

        /// <summary>
        /// Every property below reads and writes its field directly, with no checks or side
        /// effects.
        /// </summary>
        public bool Checked
        {
            get => 
                this.m_bChecked;
            set => 
                this.m_bChecked = value;
        }

        public int ControlType
        {
            get => 
                this.m_nControlType;
            set => 
                this.m_nControlType = value;
        }

        public string ControlNumber
        {
            get => 
                this.m_strControlNumber;
            set => 
                this.m_strControlNumber = value;
        }

        public string Department
        {
            get => 
                this.m_strDepartment;
            set => 
                this.m_strDepartment = value;
        }

        public string LastName
        {
            get => 
                this.m_strLastName;
            set => 
                this.m_strLastName = value;
        }

        public string FirstName
        {
            get => 
                this.m_strFirstName;
            set => 
                this.m_strFirstName = value;
        }

        public string LastNameKana
        {
            get => 
                this.m_strLastNameKana;
            set => 
                this.m_strLastNameKana = value;
        }

        public string FirstNameKana
        {
            get => 
                this.m_strFirstNameKana;
            set => 
                this.m_strFirstNameKana = value;
        }

        public string MyNumber
        {
            get => 
                this.m_strMyNumber;
            set => 
                this.m_strMyNumber = value;
        }

        public string NewMyNumber
        {
            get => 
                this.m_strNewMyNumber;
            set => 
                this.m_strNewMyNumber = value;
        }

        public bool MyNumberDirty
        {
            get => 
                this.m_bMyNumberDirty;
            set => 
                this.m_bMyNumberDirty = value;
        }

        public string Email
        {
            get => 
                this.m_strEmail;
            set => 
                this.m_strEmail = value;
        }

        public string Address
        {
            get => 
                this.m_strAddress;
            set => 
                this.m_strAddress = value;
        }

        public string Birthday
        {
            get => 
                this.m_strBirthday;
            set => 
                this.m_strBirthday = value;
        }

        public string EmployeeLastName
        {
            get => 
                this.m_strEmployeeLastName;
            set => 
                this.m_strEmployeeLastName = value;
        }

        public string EmployeeFirstName
        {
            get => 
                this.m_strEmployeeFirstName;
            set => 
                this.m_strEmployeeFirstName = value;
        }

        public string RemandDate
        {
            get => 
                this.m_strRemandDate;
            set => 
                this.m_strRemandDate = value;
        }

        public string RemandComment
        {
            get => 
                this.m_strRemandComment;
            set => 
                this.m_strRemandComment = value;
        }

        public CEmployeeFile MyNumberFile
        {
            get => 
                this.m_MyNumberFile;
            set => 
                this.m_MyNumberFile = value;
        }

        /// <summary>
        /// The getter returns the stored list object itself, so adding to it changes this record.
        /// Null means no identity files were loaded.
        /// </summary>
        public List<CEmployeeFile> IdentityFileList
        {
            get => 
                this.m_lstIdentityFile;
            set => 
                this.m_lstIdentityFile = value;
        }

        public List<CEmployeeRelationFile> RelationFileList
        {
            get => 
                this.m_lstRelationFile;
            set => 
                this.m_lstRelationFile = value;
        }

        /// <summary>
        /// Null unless the detail constructor found family entries or the setter assigned a list.
        /// HasRelationFile and ToString skip it when it is null.
        /// </summary>
        public List<CEmployeeFamily> Families
        {
            get => 
                this.m_lstFamily;
            set => 
                this.m_lstFamily = value;
        }

        public string EmployeeId
        {
            get => 
                this.m_strEmployeeId;
            set => 
                this.m_strEmployeeId = value;
        }

        public string FamilyId
        {
            get => 
                this.m_strFamilyId;
            set => 
                this.m_strFamilyId = value;
        }

        /// <summary>
        /// The detail constructor always sets this to 0.
        /// </summary>
        public int ControlKind
        {
            get => 
                this.m_nControlKind;
            set => 
                this.m_nControlKind = value;
        }

        public string ControlEmployeeId
        {
            get => 
                this.m_strControlEmployeeId;
            set => 
                this.m_strControlEmployeeId = value;
        }

        public int MyNumberStatus
        {
            get => 
                this.m_nMyNumberStatus;
            set => 
                this.m_nMyNumberStatus = value;
        }

        public string MyNumberDate
        {
            get => 
                this.m_strMyNumberDate;
            set => 
                this.m_strMyNumberDate = value;
        }

        /// <summary>
        /// Set by the summary constructor. It is an integer flag, separate from the MyNumberFile
        /// object.
        /// </summary>
        public int MyNumberFileRegistered
        {
            get => 
                this.m_nMyNumberFileRegistered;
            set => 
                this.m_nMyNumberFileRegistered = value;
        }

        public int IdentityFileRegistered
        {
            get => 
                this.m_nIdentityFileRegistered;
            set => 
                this.m_nIdentityFileRegistered = value;
        }
    }
}
