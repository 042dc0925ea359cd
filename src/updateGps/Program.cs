/*
 * Entry point that runs the DownUpdate form on an STA thread, which WinForms requires.
 */
using System;
using System.Windows.Forms;

namespace velvaBex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new DownUpdate());
        }
    }
}
