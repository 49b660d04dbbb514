/// <summary>
/// What an uploader compares its file against: the attributes of the latest backup and of the
/// merged backup history. Either may be null.
/// </summary>
class AutoBackupCompareInfo
{
    public CBratadexBackupFileDataAttribute m_pLatestInfo;
    public CBratadexBackupFileDataAttribute m_pMergedInfo;
}
