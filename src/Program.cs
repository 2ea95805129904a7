using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("CUSTPOS.Tests")]

namespace CUSTPOS
{
    static class Program
    {
        /// <summary>
        /// The program's start: the main window, MDIParent1, holds the forms.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrmMain.LoadSession();
            Application.Run(new MDIParent1());
        }
    }
}
