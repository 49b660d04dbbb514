/*
 * Groups a marker picture box, a link label and a tooltip so they can be handed around as one unit
 * and read back through read-only properties.
 */
using SHDocVw;
using System.Windows.Forms;
using Bratadex.Http;

namespace VELRINIX
{
    public class CLinkControl
    {
        private PictureBox m_picMarker;
        private VELRINIXLinkLabel m_llLabel;
        private ToolTip m_ttToolTip;
		/// <summary>
		/// The three controls are stored as given, with no null checks, so each property returns
		/// whatever the caller passed in.
		/// </summary>
		public CLinkControl(PictureBox picMarker, VELRINIXLinkLabel llLabel, ToolTip ttToolTip)
		{
			m_picMarker = picMarker;
			m_llLabel = llLabel;
			m_ttToolTip = ttToolTip;
		}

		public PictureBox Marker
		{
			get
			{
				return m_picMarker;
			}
		}

		public VELRINIXLinkLabel Label
		{
			get
			{
				return m_llLabel;
			}
		}

		public ToolTip ToolTip
		{
			get
			{
				return m_ttToolTip;
			}
		}
    }
}
