using System.Runtime.InteropServices;

/// <summary>
/// The screen an auto-backup run reports to (VELRINIXBackupState2Form): the uploaders add the bytes
/// they sent and poll it for a cancel request.
/// </summary>
interface IAutoBackupObserver
{
    void AddUploadedDataSize(uint uploadSize);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsCanceled();
}
