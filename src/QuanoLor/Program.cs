using System;
using System.Windows.Forms;

namespace QuanoLor
{
    static class Program
    {
        /// <summary>
        /// The main entry point; the arguments go to frmMain, where "-auto" starts an unattended run.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new frmMain(args));
        }
    }
}
