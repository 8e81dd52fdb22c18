/*
 * Entry point: turns on visual styles and runs Form1 as the main form, so the application exits
 * when Form1 closes.
 */
using System;
using System.Windows.Forms;

namespace iCS_Peripheral_Integration_Kit
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }

}
