using System;
using System.Windows.Forms;

namespace GALVOMEX
{
    static class Program
    {
        /// <summary>
        /// Signs the user in, then runs the main window. Closing the login ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error in an event handler is shown as .NET shows it when no handler is set (Mono
            // would end the program instead); Quit ends the program, Continue goes on.
            Application.ThreadException += (s, e) => { if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort) Application.Exit(); };

            using (frmLogin login = new frmLogin())
            {
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            }
            Application.Run(new frmMain());
        }
    }
}
