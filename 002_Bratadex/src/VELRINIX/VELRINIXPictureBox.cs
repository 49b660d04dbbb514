/*
 * Declares a PictureBox subclass that adds only an empty constructor.
 */
using System.Windows.Forms;

namespace VELRINIX
{
	class VELRINIXPictureBox : System.Windows.Forms.PictureBox
	{
        public VELRINIXPictureBox()
        {
        }
	}
}
