/*
 * Declares winspool.drv spooler calls for writing raw bytes to a printer. The Win32 sequence is
 * OpenPrinter, StartDocPrinter, StartPagePrinter and WritePrinter, then EndPagePrinter,
 * EndDocPrinter and ClosePrinter in reverse. Each call returns false on failure, and SetLastError
 * lets Marshal.GetLastWin32Error report why.
 */
using System;
using System.Runtime.InteropServices;

namespace Restaurant
{
    /// <summary>
    /// winspool.drv calls that send a RAW document to a printer.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Declared as a class so it marshals by reference, as the pointer StartDocPrinter expects;
        /// the fields must stay in the native order and marshal as Ansi strings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOC_INFO_1
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        /// <summary>
        /// level 1 tells the spooler to read di as a DOC_INFO_1.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOC_INFO_1 di);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// dwWritten can come back smaller than dwCount.
        /// </summary>
        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);
    }
}
