/*
 * Enables visual styles, then runs MergePST as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace PSTSplitMerge
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MergePST());
        }
    }
}
