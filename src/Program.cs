/*
 * Runs FormMain as the program's main window.
 */
using System;
using System.Windows.Forms;

namespace GardaNo._0
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
