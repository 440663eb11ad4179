namespace Subsystem
{
    using System;
    using System.Configuration;
    using System.IO;

    /// <summary>
    /// The program's settings and switches, read throughout SqlLib.
    /// dbPath is the "dbPath" appSetting of the program's .config when set, else the program's own folder.
    /// ftpAddress, smtpHost and smtpPort (Upload Run ID's servers) and their accounts ftpUser, ftpPassword, smtpUser and smtpPassword
    /// are appSettings too, else the addresses and accounts the code names.
    /// </summary>
    public static class Globals
    {
        public static string dbPath = Folder(Setting("dbPath", AppDomain.CurrentDomain.BaseDirectory));
        public static string ftpAddress = Setting("ftpAddress", "ftp://files.example:21/ZALDARIO/Run_IDs/");
        public static string smtpHost = Setting("smtpHost", "smtp.gmail.com");
        public static int smtpPort = int.Parse(Setting("smtpPort", "587"));
        public static string ftpUser = Setting("ftpUser", "FTP_USER");
        public static string ftpPassword = Setting("ftpPassword", "FTP_PASSWORD");
        public static string smtpUser = Setting("smtpUser", "SMTP_USER");
        public static string smtpPassword = Setting("smtpPassword", "SMTP_PASSWORD");
        public static string strConnection = "Data Source=";
        public static string AppDbSuffix = ";Version=3;";
        public static string dbLocation = "";
        public static string dbSurfix = ".db";
        public static string[] paths = Paths();

        public static bool debug = false;
        public static bool isDebug = false;
        public static bool testmode = false;
        public static bool onlinedemo = false;
        public static bool SKIP_SQL_WRITES = false;
        public static bool loadImage = true;
        public static bool _runFlag = true;

        public static string Setting(string key, string fallback)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        static string Folder(string path)
        {
            return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
        }

        static string[] Paths()
        {
            string[] p = new string[0x907];
            p[0x530] = Path.Combine(dbPath, "Patient");
            p[0x532] = "PatientEEG.db";
            p[0x533] = "Patient tables restored.";
            p[0x906] = "Restore";
            return p;
        }
    }
}

namespace Dordanor_UserDefinitions
{
    public static class Globals
    {
        public static bool LIB_ENABLED_OLD = false;
    }
}
