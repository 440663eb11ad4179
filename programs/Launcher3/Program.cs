/*
 * Starts the application by enabling visual styles and GDI-based text rendering, then runs the
 * Fenvetra.Selections form as the main window until it closes.
 */
using System;
using System.Data.Common;
using System.ServiceModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Drawing;
using System.Management;
using System.Data.SqlClient;
using System.Data.SQLite;


namespace Launcher3
{
	internal static class Program
	{
		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// Must run before any window is created, or WinForms throws an exception.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Fenvetra.Selections());
		}
	}
}
