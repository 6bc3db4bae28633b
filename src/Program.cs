/*
 * Starts the application by running Form1 on an STA thread. Any exception that escapes the message
 * loop is written to the console, and Main then returns.
 */
using System;
using System.Windows.Forms;

namespace PriteFen
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }
}
