using System;

namespace LayoutDesigner2
{
    // PENDING: placeholder until printing lands.
    public static class PrintData
    {
        public struct PRINTER_INFO_2
        {
            public uint Attributes;
        }
        public static bool isDATECS() { return false; }
        public static string GetPortName(string printerName) { return null; }
        public static PRINTER_INFO_2 GetPrinterInfo(string printerName) { throw new NotImplementedException(); }
        public static bool SendBytesToPrinter(string printerName, byte[] bytes, Int32 count) { return false; }
        public static bool GetStatus(string printerName, out byte status) { status = 0; return false; }
        public static bool PrinterCheck() { return false; }
        public static void SendStandaloneModeMacroToPrinter(string printerName, int slotNo, string displayText, string initialValue, byte[] data, int length) { }
        public static void SendImageToFile(string fileName) { }
        public static void SendImageToBitmap(string fileName) { }
    }
}
