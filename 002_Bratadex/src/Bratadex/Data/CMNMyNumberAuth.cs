/*
 * Carries one account's identifiers, email, nickname and an integer MyNumberAuth value, as a plain
 * property bag with no validation.
 */
namespace Bratadex.Data
{
	public class CMNMyNumberAuth
	{
		/// <summary>
		/// The fields are protected, so subclasses can read and change them directly without going
		/// through the properties.
		/// </summary>
		protected string m_strAccountId;
		protected string m_strLoginId;
		protected string m_strEmail;
        protected string m_strNickname;
        /// <summary>
        /// Starts at 0 until set.
        /// </summary>
        protected int m_iMyNumberAuth;

		public CMNMyNumberAuth()
		{
		}

		public string AccountId
		{
			get
			{
				return m_strAccountId;
			}
			set
			{
				m_strAccountId = value;
			}
		}

		public string LoginId
		{
			get
			{
				return m_strLoginId;
			}
			set
			{
				m_strLoginId = value;
			}
		}

		public string Email
		{
			get
			{
				return m_strEmail;
			}
			set
			{
				m_strEmail = value;
			}
		}

        public string Nickname
        {
            get
            {
                return m_strNickname;
            }
            set
            {
                m_strNickname = value;
            }
        }

        public int MyNumberAuth
		{
			get
			{
				return m_iMyNumberAuth;
			}
			set
			{
				m_iMyNumberAuth = value;
			}
		}
	}
}
