namespace VELRINIX
{
	public unsafe partial class FBSPROP0120
	{
		/// <summary>
		/// The service's standard text of the purpose of use (UTF-8) is read into the purpose box;
		/// Prop0120GetDownLoad_AsyncRequestRetrieved puts it there.
		/// </summary>
		private void readRequestPurpose()
		{
			dispProcessingScreen( "取得中", true );
			m_GetDownload.SessionId = m_strSessionId;
			m_GetDownload.TerminalAuthId = m_strTerminalAuthId;
			m_GetDownload.ThumbUrl = "/service/velrinix/mynumber/request/purpose/text";
			m_GetDownload.AsyncRequest();
			m_GetDownload.WaitForAsyncCompleted();
		}
	
		/// <summary>The screen this one returns to.</summary>
		public VELRINIXExForm BackTo
		{
			get { return m_frmBackTo; }
		}
	}
}
