// Stand-in for WinForm2.0.exe, the program under test that WPF.UIAutomation.Sample drives.
using System;
using System.Windows.Forms;

namespace WinForm2
{
    static class Program
    {
        /// <summary>
        /// Starts the program under test with its SampleForm
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new SampleForm());
        }
    }
}
