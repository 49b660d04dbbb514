/*
 * Runs the Windows Forms message loop with VELRINIXApp as main form.
 */
using System;
using System.Windows.Forms;

namespace VELRINIX
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new VELRINIXApp());
        }
    }
}
