namespace FFT_ProtocolEd
{
    // Shared values of the name dialog: the protocol extensions it strips (as Fenvetra.CustomID does) and its font.
    public static class VRC
    {
        public static string prot_nombre = ".utest";
        public static string font_calibri = "Calibri";

        public static class openFileDialog_protocols
        {
            public static string Filter = ".utx";
        }
    }
}
