using System;

/// <summary>Office Online: the end of an edit session and the Office settings.</summary>
public static unsafe partial class Module1
{
    /// <summary>
    /// Ends the Office edit session of a closed browser (its m_sBrowserId is the edit session's ID):
    /// the file is no longer held and its edits wait to be written back. 0, or the error number.
    /// </summary>
    public static int endOfficeEditSession(ConnectSettings* p_cConnectSettings, ClientData* p_cClientData, LoginData* p_cLoginData,
        BrowserData* p_cBrowserData, object p_cForm)
    {
        try
        {
            new VELRINIX.VELRINIXOffice(p_cConnectSettings).endEdit(str(p_cBrowserData->m_sBrowserId));
            return 0;
        }
        catch (Exception ex)
        {
            return Convert.ToInt32(ex.Message);
        }
    }
}

public static unsafe partial class fbsdat
{
    /// <summary>The Office reminder is still to be shown (its "don't show again" was not chosen).</summary>
    public static bool JsIsOfficeAuthRequired(OfficeSettings* p) => !p->m_bReminderOff;
}
