/*
 * Starts the viewer by showing its main form as a modal dialog, returning once it closes.
 */
using System;

namespace DPL2_File_Viewer
{
    static class Program
    {
        public static object ApplicationBase { get; private set; }

        [STAThread]
        static void Main(string[] args)
        {
            new frm_Visualisator().ShowDialog();
        }
    }
}
