using System;
using System.Windows.Forms;

namespace TORDALIN
{
    static class Program
    {
        /// <summary>
        /// Loads the saved device list (list.json in the current directory) and shows the tiles.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DataContainer.DC.Load();
            Application.Run(new MainForm());
        }
    }
}
