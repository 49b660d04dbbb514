namespace VELRINIX
{
	public partial class VELRINIXLinkLabel
	{
		/// <summary>
		/// Keeps a copy of the folder's file ID (the buffer Dispose frees), replacing the last one.
		/// </summary>
		unsafe public void setFileId(char* pa_chFileId)
		{
			if(null != m_pa_chFileId)
			{
				global::Module1.free((void *)m_pa_chFileId);
			}
			m_pa_chFileId = global::Module1.dup(pa_chFileId);
		}

		unsafe public char* getFileId()
		{
			return m_pa_chFileId;
		}
	}
}
