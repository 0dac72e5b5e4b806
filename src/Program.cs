/*
 * Starts the search window when the first argument is "search", and otherwise the narration
 * window.
 */
using System;
using System.Windows.Forms;

namespace hadeeth
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(args.Length > 0 && args[0] == "search" ? (Form)new search() : new newhadeeth());
        }
    }
}
