/*
 * Declares the option sets passed to the service interfaces: sort order and key, item kind, folder
 * type, match mode, image size, kana-row filter and the MyNumber permission action.
 */
namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// <para>並び順</para>
    /// </summary>
    public enum OrderBy
    {
        /// <summary>
        /// None of these enums sets explicit values, so each member's number is its position from
        /// 0; inserting one in the middle shifts every later member.
        /// </summary>
        Asc,
        Desc,
        None,
    }

    /// <summary>
    /// <para>並び替える対象</para>
    /// </summary>
    public enum SortBy
    {
        Default,
        Name,
        Extension,
        ModifiedTime,
        SaveTime,
        CreatedTime,
        UpdateDate,
        UseTime,
        Count,
        UserName,
        ControlType,
        ControlNumber,
        Department,
        LastNameKana,
        FirstNameKana,
        CreateDatetime,
        CreateEmployeeId,
        EmployeeCount,
        RequestEnd,
    }

    /// <summary>
    /// <para>種別</para>
    /// </summary>
    public enum Kind
    {
        All,
        File,
        Folder,
        Photo,
    }

    /// <summary>
    /// <para>フォルダ種別</para>
    /// </summary>
    public enum FolderType
    {
        My,
        Group,
        Backup,
    }

    /// <summary>
    /// <para>検索方法</para>
    /// </summary>
    public enum SearchType
    {
        PartialMatch,
        ForwardMatch,
        BackwardMatch,
        ExactMatch,
    }

    /// <summary>
    /// <para>画像サイズ</para>
    /// </summary>
    public enum ImageSize
    {
        Large,
        Medium,
        Small,
        Thumb,
        Preview,
    }

    /// <summary>
    /// <para>アドレス帳の絞り込み (行)</para>
    /// </summary>
    public enum AddressBookFilter
    {
        Default,
        A,
        KA,
        SA,
        TA,
        NA,
        HA,
        MA,
        YA,
        RA,
        WA,
        /// <summary>
        /// Other comes after Default and the ten kana rows from A to WA, so its value is 11.
        /// </summary>
        Other,
    }

    /// <summary>
    /// <para>マイナンバー権限設定</para>
    /// </summary>
    public enum MyNumberAuthSetting
    {
        Allocation,
        Release,
    }
}
