using System;

namespace VELRINIX
{
    public partial class VELRINIXApp
    {
        /// <summary>
        /// Once the day's backup time (the timing of the backup settings) is reached, the scheduled-run
        /// history entry (kind '2') of each source folder that has not started since is set waiting
        /// ('4'), which searchBackupFolderData runs. The entry is made on first use.
        /// </summary>
        unsafe void markScheduledBackups()
        {
            DateTime dtDue = DateTime.Today.AddMinutes( m_p_cBackupSettings->m_iBackupTime );
            if ( DateTime.Now < dtDue || null == m_p_cBackupHistoryList )
            {
                return;
            }
            long llDue = new DateTimeOffset( dtDue ).ToUnixTimeSeconds();
            for ( int i = 0; i < LibWrapper.BackupSettings_getFolderCount( m_p_cBackupSettings ); i++ )
            {
                BackupFolderData* pBackupFolderData = LibWrapper.BackupSettings_getFolderData( m_p_cBackupSettings, i );
                HistoryData* pHistoryData = LibWrapper.HistoryList_getHistoryData( m_p_cBackupHistoryList, '2', LibWrapper.BackupFolderData_getClientAutobackupId( pBackupFolderData ) );
                if ( null == pHistoryData )
                {
                    HistoryData h = default( HistoryData );
                    Module1.set( ref h.m_sClientAutobackupId, LibWrapper.BackupFolderData_getClientAutobackupId( pBackupFolderData ) );
                    Module1.set( ref h.m_sFromPath, LibWrapper.BackupFolderData_getFromPath( pBackupFolderData ) );
                    h.m_chKind = '2';
                    h.m_chStatus = '1';
                    pHistoryData = HistoryList.add( m_p_cBackupHistoryList, &h );
                    Module1.clear( &h, HistoryData.NS );
                }
                if ( '0' != LibWrapper.HistoryData__getStatus( pHistoryData ) && pHistoryData->m_llStartTime < llDue )
                {
                    LibWrapper.HistoryData_setStatus( pHistoryData, '4' );
                }
            }
        }
    }
}
