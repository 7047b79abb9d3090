using System;
using System.Windows.Forms;

namespace Turtle
{
    /// <summary>
    /// Vstupní bod aplikace.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Spustí aplikaci s hlavním oknem.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
