/*
 * The entry point enables visual styles, then runs the launcher's asynchronous work to completion
 * on the STA main thread.
 */
using System;
using System.Windows.Forms;

namespace FenraNex
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Launcher.Run(args).GetAwaiter().GetResult();
        }
    }
}
