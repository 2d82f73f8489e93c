namespace ZenviTra
{
    using System.Text;

    /// <summary>
    /// Stand-in for the Win32 raw-printing helper (winspool OpenPrinter/WritePrinter) that
    /// MyClass.OpenDrawerFromEpsonTMT81 uses to send the ESC/POS drawer pulse. The cash drawer is a
    /// device that is not here: the bytes are kept, not printed.
    /// </summary>
    public static class RawPrinterHelper
    {
        public static string LastPrinterName = "";
        public static byte[] LastBytes = new byte[0];

        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            // The Win32 helper sends the string as ANSI bytes; "\xfa" etc. stay single bytes.
            LastPrinterName = szPrinterName;
            LastBytes = Encoding.GetEncoding(1252).GetBytes(szString);
            return true;
        }
    }
}
