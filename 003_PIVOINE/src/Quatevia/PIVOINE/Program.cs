using System;
using System.Windows.Forms;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Point d'entrée de PIVOINE : ouvre la fenêtre principale.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its common dialogs, such as the file
        /// and folder pickers used by the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, otherwise it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPivoine());
        }
    }
}
