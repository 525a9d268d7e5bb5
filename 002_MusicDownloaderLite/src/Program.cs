using System;
using System.Windows.Forms;

namespace MusicDownloaderLite
{
    static class Program
    {
        /// <summary>
        /// WinForms and the COM media player control need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new FrmLite());
        }
    }
}
