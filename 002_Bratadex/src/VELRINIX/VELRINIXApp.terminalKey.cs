namespace VELRINIX
{
    partial class VELRINIXApp
    {
        /// <summary>
        /// The login form's check after a login, for the terms and mail-address steps: outside
        /// modes '2' and '5', a PC with no primary server name saved goes on to the terminal key (16).
        /// </summary>
        unsafe int openFormIdOfTerminalKey( int iOpenFormId )
        {
            if ( 0 != iOpenFormId || '2' == m_p_cConnectSettings->m_chConnectDivide || '5' == m_p_cConnectSettings->m_chConnectDivide )
            {
                return iOpenFormId;
            }
            Module1.loadConnectSettings( m_p_cConnectSettings );
            return string.IsNullOrEmpty( Module1.str( m_p_cConnectSettings->m_sPrimaryServerName ) ) ? 16 : 0;
        }
    }
}
