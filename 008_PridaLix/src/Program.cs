using System;
using System.Windows.Forms;

namespace PridaLix
{
    static class Program
    {
        /// <summary>
        /// PridaLix.exe: the njob step editor; mainWindow reads its own arguments
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainWindow());
        }
    }
}
