// Stand-in for the host application, which is not available here: starts the host window.
using System;
using System.Windows.Forms;

namespace Host
{
    internal static class Program
    {
        /// <summary>"--restricted" starts the host as the restricted edition.</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new MainWindow(Array.IndexOf(args, "--restricted") >= 0));
        }
    }
}
