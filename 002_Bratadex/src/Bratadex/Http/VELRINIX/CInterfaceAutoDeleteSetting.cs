/*
 * Builds a form-encoded POST that applies an auto-delete setting to a list of file ids. It sends
 * an on/off flag, a warning flag, a flag saying whether a count start date is given, the date
 * itself, and a retention period with its unit. OnRequest rejects a missing session, a null or
 * empty file id list, and any flag outside 0 and 1. Only when auto-delete is on does it also
 * reject a missing start date or a period out of range for its unit. Every failure stores
 * InvalidArgment and returns false before any URI or header is set. The reply has no typed body,
 * and the result hook accepts it unchanged.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAutoDeleteSetting : CInterface
	{
		private String m_strSessionId;
		private String m_strTerminalAuthId;
		private Int32 m_nAutoDelete;
		private Int32 m_nAutoDeleteWarning;
		private Int32 m_nCountStartDateSet;
		private String m_strCountStartDate;
		private Int32 m_nRetentionPeriodUnit;
		private Int32 m_nRetentionPeriod;
		/// <summary>
		/// Starts as an empty list, so a list that is never set fails the count check.
		/// </summary>
		private System.Collections.Generic.List<String> m_lstFileId;

		public CInterfaceAutoDeleteSetting()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_nAutoDelete = 0;
			m_nAutoDeleteWarning = 0;
			m_nCountStartDateSet = 0;
			m_strCountStartDate = null;
			m_nRetentionPeriodUnit = 0;
			m_nRetentionPeriod = 0;
			m_lstFileId = new System.Collections.Generic.List<String>();
		}

		public String SessionId
		{
			get
			{
				return m_strSessionId;
			}

			set
			{
				m_strSessionId = value;
			}
		}

		public String TerminalAuthId
		{
			get
			{
				return m_strTerminalAuthId;
			}

			set
			{
				m_strTerminalAuthId = value;
			}
		}

		public Int32 AutoDelete
		{
			get
			{
				return m_nAutoDelete;
			}

			set
			{
				m_nAutoDelete = value;
			}
		}

		public Int32 AutoDeleteWarning
		{
			get
			{
				return m_nAutoDeleteWarning;
			}

			set
			{
				m_nAutoDeleteWarning = value;
			}
		}

		public Int32 CountStartDateSet
		{
			get
			{
				return m_nCountStartDateSet;
			}

			set
			{
				m_nCountStartDateSet = value;
			}
		}

		public String CountStartDate
		{
			get
			{
				return m_strCountStartDate;
			}

			set
			{
				m_strCountStartDate = value;
			}
		}

		public Int32 RetentionPeriodUnit
		{
			get
			{
				return m_nRetentionPeriodUnit;
			}

			set
			{
				m_nRetentionPeriodUnit = value;
			}
		}

		public Int32 RetentionPeriod
		{
			get
			{
				return m_nRetentionPeriod;
			}

			set
			{
				m_nRetentionPeriod = value;
			}
		}

		public System.Collections.Generic.List<String> FileIdList
		{
			get
			{
				return m_lstFileId;
			}

			set
			{
				m_lstFileId = value;
			}
		}

		protected override Boolean OnRequest()
		{
			if (!base.OnRequest())
			{
				return false;
			}

			if (String.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			if (m_lstFileId == null)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			else if (m_lstFileId.Count == 0)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			// Each of the four switches below admits only 0 and 1; any other value, including a
			// negative one, ends validation.
			switch (m_nAutoDelete)
			{
				case 0:
					break;
				case 1:
					break;
				default:
					m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					return false;
			}

			switch (m_nAutoDeleteWarning)
			{
				case 0:
					break;
				case 1:
					break;
				default:
					m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					return false;
			}

			switch (m_nCountStartDateSet)
			{
				case 0:
					break;
				case 1:
					break;
				default:
					m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					return false;
			}

			switch (m_nRetentionPeriodUnit)
			{
				case 0:
					break;
				case 1:
					break;
				default:
					m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					return false;
			}

			// These checks run only when auto-delete is 1. With 0, the date and the period are not
			// checked but are still sent below.
			if (m_nAutoDelete == 1)
			{
				// The date is required only when CountStartDateSet is 1; its format is not checked
				// here.
				if (m_nCountStartDateSet == 1 && String.IsNullOrEmpty(m_strCountStartDate))
				{
					m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					return false;
				}

				// The allowed period depends on the unit: unit 0 takes 1 to 8 and unit 1 takes 1
				// to 3000. For example, a period of 9 is rejected with unit 0 but accepted with
				// unit 1, and a period of 0 is rejected with either.
				if (m_nRetentionPeriodUnit == 0)
				{
					if (m_nRetentionPeriod < 1 || m_nRetentionPeriod > 8)
					{
						m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
						return false;
					}
				}
				else
				{
					if (m_nRetentionPeriod < 1 || m_nRetentionPeriod > 3000)
					{
						m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
						return false;
					}
				}
			}

			m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete";
			m_RequestParam.RequestMethod = RequestMethod.POST;
			m_RequestParam.ResponseDataType = null;

			m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}

			String strAutoDelete = Convert.ToString(m_nAutoDelete);
			m_RequestParam.AddRequestBody("auto_delete", null, strAutoDelete, true);

			String strAutoDeleteWarning = Convert.ToString(m_nAutoDeleteWarning);
			m_RequestParam.AddRequestBody("auto_delete_warning", null, strAutoDeleteWarning, true);

			String strCountStartDateSet = Convert.ToString(m_nCountStartDateSet);
			m_RequestParam.AddRequestBody("count_start_date_set", null, strCountStartDateSet, true);

			// The date is sent whenever it is non-empty, even if CountStartDateSet is 0; when it
			// is empty, the field is left out.
			if (!String.IsNullOrEmpty(m_strCountStartDate))
			{
				m_RequestParam.AddRequestBody("count_start_date", null, m_strCountStartDate, true);
			}

			// The unit and the period are always sent, including their default 0 when auto-delete
			// is off.
			String strRetentionPeriodUnit = Convert.ToString(m_nRetentionPeriodUnit);
			m_RequestParam.AddRequestBody("retention_period_unit", null, strRetentionPeriodUnit, true);

			String strRetentionPeriod = Convert.ToString(m_nRetentionPeriod);
			m_RequestParam.AddRequestBody("retention_period", null, strRetentionPeriod, true);

			//
			// アイテムの追加
			//
			if (m_lstFileId != null)
			{
				Int32 nCount = m_lstFileId.Count;
				for (Int32 n = 0; n < nCount; n++)
				{
					String strFileId = m_lstFileId[n];
					// Null or empty ids are skipped, so a list holding only empty strings passes
					// the count check yet sends no file_id[] field.
					if (!String.IsNullOrEmpty(strFileId))
					{
						m_RequestParam.AddRequestBody("file_id[]", null, strFileId, true);
					}
				}
			}

			return true;
		}

		protected override Boolean OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
