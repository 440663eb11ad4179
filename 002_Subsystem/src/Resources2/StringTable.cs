using System.Collections.Generic;

namespace Resources2
{
    // The program's table of strings. An id is the byte offset of its entry in the UTF-16 table
    // (4-byte length, then the characters), so consecutive ids are 4 + 2 * length apart.
    public static class StringTable
    {
        private static readonly Dictionary<int, string> strings = new Dictionary<int, string>
        {
            { 36, "True" },
            { 618, "PROCESSOR_ARCHITEW6432" },
            { 666, "ProgramFiles(x86)" },
            { 704, "ProgramFiles" },
            { 760, "LoadingMessage" },
            { 882, "OperationMessage" },
            { 1072, "False" },
            { 1434, "$this.Icon" },
            { 3966, "\r\n\r\nYour computer ID: " },
            { 4014, "\r\n\r\nSend this ID to support to get your installer key." },
            { 4140, "\\Fenvetra\\RuntimeInstaller.exe" },
            { 4210, "Verdana" },
            { 4228, "Importing the selected files,\r\nplease wait..." },
            { 4370, "Processing..." },
            { 4444, "$this.BackgroundImage" },
            { 4490, "Loading" },
            { 10334, "Microsoft Sans Serif" },
            { 59846, "Please wait..." },
            { 59918, "MessageForm" },
        };

        public static string Get(int id)
        {
            return strings[id];
        }

        public static string GetString(int id)
        {
            return Get(id);
        }

        // A switch kept in the table as "True" or "False".
        public static bool Check(int id)
        {
            return bool.Parse(Get(id));
        }
    }
}
