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

            using (frmLogin login = new frmLogin())
            {
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            }
            Application.Run(new frmMain());
        }
    }
}
