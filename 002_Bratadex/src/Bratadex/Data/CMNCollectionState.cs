/*
 * Holds one collection request's text fields and counters, and works out whether its collecting
 * period has not started, is running or has ended. The dates stay as strings and are parsed with
 * DateTime.TryParse on every check, then compared with the local date. SetExpireRequestEnd stores
 * the end date and records an expiry flag at that moment, and GetTermState lets that flag win over
 * any date comparison. The plain RequestEnd setter does not touch the flag.
 */
using System;

namespace Bratadex.Data
{
	public class CMNCollectionState
	{
		private string m_strRequestID;
		private string m_strTitle;
		private string m_strPurpose;
		private string m_strRequestStart;
		private string m_strRequestEnd;
		private string m_strComment;
		private string m_strCreateDate;
		private int m_nRequestStep;
		private int m_nRegistrationCount;
		private int m_nRequestCount;
		private int m_nCancel;
		private int m_nCancelPropriety;
		/// <summary>
		/// Set only by SetExpireRequestEnd. Once it is true, GetTermState reports EndCollecting
		/// whatever dates are stored later through the setters.
		/// </summary>
		private bool m_bExpired;

		public CMNCollectionState()
		{
			m_bExpired = false;
		}

		public string RequestID
		{
			get
			{
				return m_strRequestID;
			}
			set
			{
				m_strRequestID = value;
			}
		}

		public string Title
		{
			get
			{
				return m_strTitle;
			}
			set
			{
				m_strTitle = value;
			}
		}

		public string Purpose
		{
			get
			{
				return m_strPurpose;
			}
			set
			{
				m_strPurpose = value;
			}
		}

		public string RequestStart
		{
			get
			{
				return m_strRequestStart;
			}
			set
			{
				m_strRequestStart = value;
			}
		}

		public string RequestEnd
		{
			get
			{
				return m_strRequestEnd;
			}
			set
			{
				m_strRequestEnd = value;
			}
		}

		public string Comment
		{
			get
			{
				return m_strComment;
			}
			set
			{
				m_strComment = value;
			}
		}

		public string CreateDate
		{
			get
			{
				return m_strCreateDate;
			}
			set
			{
				m_strCreateDate = value;
			}
		}

		public int RequestStep
		{
			set
			{
				m_nRequestStep = value;
			}
		}

		public int RegistrationCount
		{
			get
			{
				return m_nRegistrationCount;
			}
			set
			{
				m_nRegistrationCount = value;
			}
		}

		public int RequestCount
		{
			get
			{
				return m_nRequestCount;
			}
			set
			{
				m_nRequestCount = value;
			}
		}

		public int Cancel
		{
			get
			{
				return m_nCancel;
			}
			set
			{
				m_nCancel = value;
			}
		}

		public int CancelPropriety
		{
			get
			{
				return m_nCancelPropriety;
			}
			set
			{
				m_nCancelPropriety = value;
			}
		}

		/// <summary>
		/// True only when the step value is 0. RequestStep has no getter, so this is the only read
		/// of that value.
		/// </summary>
		public bool IsRequestBeforeStep60()
		{
			if (0 == m_nRequestStep)
				return true;

			return false;
		}

		public CollectionTermState GetTermState()
		{
			DateTime dtRequestEnd = default(DateTime), dtRequestStart = default(DateTime), dtToday = default(DateTime);

			if (m_bExpired)
				return CollectionTermState.EndCollecting;

			dtToday = System.DateTime.Today;

			// If either string fails to parse, or the end is before the start, the period counts
			// as not yet started. Both bounds are inclusive: with start and end on the same day,
			// today on that day gives Collecting and the next day gives EndCollecting.
			if (System.DateTime.TryParse(m_strRequestStart, out dtRequestStart)
				&& System.DateTime.TryParse(m_strRequestEnd, out dtRequestEnd)
				&& 0 <= dtRequestEnd.CompareTo(dtRequestStart))
			{
				if (0 < dtToday.CompareTo(dtRequestEnd))
					return CollectionTermState.EndCollecting;

				if (0 <= dtToday.CompareTo(dtRequestStart))
					return CollectionTermState.Collecting;
			}

			return CollectionTermState.BeforeCollecting;
		}

		public void SetExpireRequestEnd(string strValue)
		{
			DateTime dtRequestEnd;

			m_strRequestEnd = strValue;

			// Cleared first, so a value that does not parse leaves the state unexpired. Only a
			// parsed end strictly before today sets the flag.
			m_bExpired = false;
			if (System.DateTime.TryParse(strValue, out dtRequestEnd))
			{
				DateTime dtToday;
				dtToday = System.DateTime.Today;
				if (0 < dtToday.CompareTo(dtRequestEnd))
				{
					m_bExpired = true;
				}
			}
		}
	};
}
