/*
 * Starts the Windows Forms message loop with MVXL_Main as its window.
 */
using System;
using System.Windows.Forms;

namespace MeterView_XL
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MVXL_Main());
        }
    }
}
