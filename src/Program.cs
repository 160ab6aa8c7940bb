using System;
using System.Windows.Forms;

namespace GALVOMEX
{
    static class Program
    {
        /// <summary>
        /// Signs the user in, then runs the main window. Closing the login ends the program;
        /// logging out shows it again.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error in an event handler is shown as .NET shows it when no handler is set (Mono
            // would end the program instead); Quit ends the program, Continue goes on.
            Application.ThreadException += (s, e) => { if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort) Application.Exit(); };

            // File > Logout closes the main window with Retry, which signs in again.
            frmMain main;
            do
            {
                using (frmLogin login = new frmLogin())
                {
                    if (login.ShowDialog() != DialogResult.OK)
                        return;
                }
                Application.Run(main = new frmMain());
            } while (main.DialogResult == DialogResult.Retry);
        }
    }
}
