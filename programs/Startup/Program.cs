/*
 * Starts the Windows Forms application by turning on visual styles and default text rendering,
 * then runs ProtocolRpt.Form1 as the main form until it closes.
 */
using DevExpress.DataAccess.ConnectionParameters;
using System;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Subsystem;

namespace Startup
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {


            Application.EnableVisualStyles();
            // This has to be called before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ProtocolRpt.Form1());
        }
    }
}
