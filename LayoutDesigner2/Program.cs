/*
 * Starts the designer's main window after reading an optional command-line argument, and provides
 * printer I/O helpers that choose a path by the printer's port name. A port name whose first
 * character is a digit is treated as a TCP/IP printer. Its port number is looked up through WMI,
 * and each read, write or status query opens and closes its own TCP connection. Other ports go
 * through DllWrapper or PrintData. GlobalData.EditInfo.arg and GlobalData.Debug_Language are set
 * before MainForm is constructed, so the form can read them at creation.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using MeldaVan;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Management;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace LayoutDesigner2
{
    /// <summary>
    /// Entry point that turns the command line into GlobalData settings and then runs MainForm on
    /// the STA thread until the form closes.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Both values are reset first, so a run with zero or several arguments starts with no
            // argument and an empty language.
            GlobalData.EditInfo.arg = null;
            GlobalData.Debug_Language = "";
            // Only exactly one argument is looked at. "ENGLISH" and "JAPANESE" match
            // case-sensitively and select a language; any other string, such as a file path, is
            // passed to the form as EditInfo.arg.
            if (args.Length == 1)
            {
                if (args[0] == "ENGLISH")
                {
                    GlobalData.Debug_Language = "ENGLISH";
                }
                else if (args[0] == "JAPANESE")
                {
                    GlobalData.Debug_Language = "JAPANESE";
                }
                else
                {
                    GlobalData.EditInfo.arg = args[0];
                }
            }
            Application.Run(new MainForm());
        }
    }

    /// <summary>
    /// Printer communication helpers that route each call by port name: a digit-first port goes
    /// over TCP, and anything else goes to the native wrapper or spooler functions.
    /// </summary>
    public static class SelectData
    {
        /// <summary>
        /// プリンタから取得できる内部データ数の最大値
        /// </summary>
        public const Int32 SPOOLER_READ_COUNT = 10;
        /// <summary>
        /// プリンタから取得できる内部データのポーリング間隔
        /// </summary>
        public const Int32 SPOOLER_READ_DELAY = 1000;
        /// <summary>
        /// プリンタから取得できる内部データ数の最大値
        /// </summary>
        public const Int32 USB_READ_COUNT = 20;
        /// <summary>
        /// プリンタから取得できる内部データのポーリング間隔
        /// </summary>
        public const Int32 USB_READ_DELAY = 10;
        /// <summary>
        /// The network helpers poll DataAvailable up to this many times with a 50 ms delay, so they
        /// wait about 1 second at most before going on regardless.
        /// </summary>
        public const Int32 DATA_READ_RETRY = 20;

        /// <summary>
        /// Bit of PRINTER_INFO_2.Attributes that CheckPrinterOnline tests to treat a spooler
        /// printer as offline.
        /// </summary>
        public const Int32 PRINTER_ATTRIBUTE_WORK_OFFLINE = 0x400;

        /// <summary>
        /// Returns true whatever the wrapper call does.
        /// </summary>
        public static bool InitRawData()
        {
            DllWrapper.InitRawData();

            return true;
        }
        /// <summary>
        /// Returns true whatever the wrapper call does.
        /// </summary>
        public static bool ClearRawData()
        {
            DllWrapper.ClearRawData();

            return true;
        }


        /// <summary>
        /// プリンタから内部データを取得する
        /// </summary>
        /// <param name="szPrinterName"></param>
        /// <param name="read_data"></param>
        /// <param name="data_length"></param>
        /// <returns></returns>
        public static bool ReadRawData(string szPrinterName, byte[] read_data, ref int data_length)
        {
            // On entry, length is the whole buffer size, which is the most bytes any read may
            // request.
            int length = read_data.Length;
            bool ret = false;
            string port = PrintData.GetPortName(szPrinterName);

            data_length = 0;

            // A digit as first character marks a TCP/IP port, for example an IP address used as
            // the port name.
            if (port[0] >= '0' && port[0] <= '9')
            {
                // -1 means the WMI lookup found no port or failed; the method then returns false
                // with data_length 0.
                int port_number = GetPortNumber(port);
                if (port_number != -1)
                {
                    // Up to 10 attempts, each opening a fresh connection. The first attempt that
                    // returns true wins, even if it read 0 bytes.
                    for (int i = 0; i < 10; i++)
                    {
                        // A failed try sets length to 0, so each try asks for the whole buffer again.
                        length = read_data.Length;
                        ret = NetworkReadRawData(port, port_number, read_data, ref length);
                        if (ret == true)
                        {
                            data_length = length;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Native path: an unmanaged buffer of the same size is filled by the wrapper,
                // which writes back the byte count. That count of bytes is then copied into
                // read_data before the buffer is freed.
                IntPtr p = Marshal.AllocHGlobal(length);
                ret = DllWrapper.ReadRawData(szPrinterName, p, ref length);
                data_length = length;
                Marshal.Copy(p, read_data, 0, length);
                Marshal.FreeHGlobal(p);
            }

            return ret;
        }
        /// <summary>
        /// Cancelling applies only to non-network ports; for a digit-first port this returns false
        /// without any call.
        /// </summary>
        public static bool ReadCancel(string prtname)
        {
            bool ret = false;
            string port = PrintData.GetPortName(prtname);

            if (port[0] < '0' || port[0] > '9')
            {
                ret = DllWrapper.ReadCancel(prtname);
            }

            return ret;
        }
        /// <summary>
        /// プリンタのオンライン状態をチェックする
        /// </summary>
        /// <param name="printer"></param>
        /// <returns></returns>
        public static bool CheckPrinterOnline(string printer)
        {
            bool ret = false;

            string port = PrintData.GetPortName(printer);

            // A null port skips the network branch and falls through to the spooler query.
            if ((port != null) && (port[0] >= '0' && port[0] <= '9'))
            {
                ret = CheckIP(port);
            }
            else
            {
                try
                {
                    //プリンタの情報を取得
                    PrintData.PRINTER_INFO_2 info = PrintData.GetPrinterInfo(printer);
                    // A cleared WORK_OFFLINE bit counts as online; the spooler flag is the only
                    // test on this path, and the printer is not contacted.
                    if ((info.Attributes & PRINTER_ATTRIBUTE_WORK_OFFLINE) == 0)   //オフライン状態ならfalse
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                catch
                {
                    // Any failure while reading the printer info is reported as offline.
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// プリンタに直接送る
        /// </summary>
        /// <param name="szPrinterName"></param>
        /// <param name="pBytes"></param>
        /// <param name="dwCount"></param>
        /// <returns></returns>
        public static bool SendBytesToPrinter(string szPrinterName, byte[] pBytes, Int32 dwCount)
        {
            return PrintData.SendBytesToPrinter(szPrinterName, pBytes, dwCount);
        }

        /// <summary>
        /// プリンタのステータス取得 
        /// </summary>
        /// <param name="printer"></param>
        /// <param name="status"></param>
        public static bool GetStatus(string printer, out byte status)
        {
            bool ret = false;
            string port = PrintData.GetPortName(printer);

            // Status is zeroed first, so the network branch returns false with status 0.
            status = 0;
            if ((port != null) && (port[0] >= '0' && port[0] <= '9'))
            {
                int port_number = GetPortNumber(port);
                if (port_number != -1)
                {
                }
            }
            else
            {
                ret = PrintData.GetStatus(printer, out status);
            }

            return ret;
        }

        /// <summary>
        /// Reads one chunk from a TCP printer. On entry, length caps the read; on return it holds
        /// the bytes received, or 0 on any failure. A single Read is made, so with a 256-byte
        /// buffer and length 256, at most 256 bytes arrive even if the printer sends more.
        /// </summary>
        public static bool NetworkReadRawData(string printer_port, int port, byte[] read_data, ref int length)
        {
            TcpClient2 cl = null;
            NetworkStream ns = null;

            if ((printer_port == null) || (printer_port == ""))
            {
                length = 0;
                return false;
            }

            // Only a digit-first host string is accepted here, matching the test the callers use.
            if (printer_port[0] < '0' || printer_port[0] > '9')
            {
                length = 0;
                return false;
            }

            try
            {
                cl = new TcpClient2(printer_port, port);
                if (cl == null)
                {
                    length = 0;
                    return false;
                }
                ns = cl.GetStream();
                if (ns == null)
                {
                    length = 0;
                    return false;
                }
                // With 200 ms timeouts, a Read that gets nothing throws. The catch turns that into
                // length 0 and false.
                ns.ReadTimeout = 200;
                ns.WriteTimeout = 200;

                // Waits up to 20 × 50 ms for incoming data, leaving early once any arrives. The
                // Read below runs either way.
                for (int i = 0; i < DATA_READ_RETRY; i++)
                {
                    if (ns.DataAvailable)
                    {
                        break;
                    }
                    DelayData.Delay(50);
                }

                length = ns.Read(read_data, 0, length);
            }
            catch
            {
                length = 0;
                return false;
            }
            finally
            {
                if (ns != null)
                {
                    ns.Close();
                }
                if (cl != null)
                {
                    cl.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Writes length bytes to a TCP printer over a new connection and returns true once Write
        /// completes. No reply is read; false means a bad host string or an exception.
        /// </summary>
        public static bool NetworkWriteRawData(string printer_port, int port, byte[] Write_data, int length)
        {
            TcpClient2 cl = null;
            NetworkStream ns = null;

            if ((printer_port == null) || (printer_port == ""))
            {
                return false;
            }

            if (printer_port[0] < '0' || printer_port[0] > '9')
            {
                return false;
            }

            try
            {
                cl = new TcpClient2(printer_port, port);
                if (cl == null)
                {
                    return false;
                }
                ns = cl.GetStream();
                if (ns == null)
                {
                    return false;
                }
                ns.ReadTimeout = 200;
                ns.WriteTimeout = 200;

                // The same wait for incoming data as the read path runs before writing, adding up
                // to about 1 second when the printer sends nothing.
                for (int i = 0; i < DATA_READ_RETRY; i++)
                {
                    if (ns.DataAvailable)
                    {
                        break;
                    }
                    DelayData.Delay(50);
                }

                ns.Write(Write_data, 0, length);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (ns != null)
                {
                    ns.Close();
                }
                if (cl != null)
                {
                    cl.Close();
                }
            }

            return true;
        }



        /// <summary>
        /// Sends the fixed two-byte request and reads a single byte back. Status is set only when a
        /// byte arrives, so on failure the caller's value stays unchanged.
        /// </summary>
        public static bool NetworkStatusData(string printer_port, int port, ref byte status)
        {
            TcpClient2 cl = null;
            NetworkStream ns = null;
            byte[] status_data = new byte[1];
            byte[] status_request = new byte[] { 0x1B, 0x76 };
            bool ret = false;

            if ((printer_port == null) || (printer_port == ""))
            {
                return false;
            }

            if (printer_port[0] < '0' || printer_port[0] > '9')
            {
                return false;
            }

            try
            {
                cl = new TcpClient2(printer_port, port);
                if (cl == null)
                {
                    return ret;
                }
                ns = cl.GetStream();
                if (ns == null)
                {
                    return ret;
                }
                ns.ReadTimeout = 200;
                ns.WriteTimeout = 200;

                for (int i = 0; i < DATA_READ_RETRY; i++)
                {
                    if (ns.DataAvailable)
                    {
                        break;
                    }
                    DelayData.Delay(50);
                }

                ns.Write(status_request, 0, status_request.Length);
                // A 10 ms pause after the request, before the read; the 200 ms read timeout still
                // bounds how long Read waits.
                DelayData.Delay(10);
                // Read returning 0 means the connection closed without data, which leaves ret
                // false.
                if (ns.Read(status_data, 0, status_data.Length) > 0)
                {
                    ret = true;
                }
            }
            catch
            {
                return ret;
            }
            finally
            {
                if (ns != null)
                {
                    ns.Close();
                }
                if (cl != null)
                {
                    cl.Close();
                }
            }

            if (ret == true)
            {
                status = status_data[0];
            }

            return ret;
        }

        /// <summary>
        /// Finds the TCP port number configured for a printer port through WMI's
        /// Win32_TCPIPPrinterPort class. Returns -1 when no port matches or the query or parsing
        /// fails.
        /// </summary>
        public static int GetPortNumber(string port_name)
        {
            int port_number = -1;
            try
            {
                // Backslashes and single quotes are escaped so the name stays inside the WQL
                // string literal; a null name becomes empty and matches nothing.
                string name = (port_name ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
                ManagementObjectSearcher s = new ManagementObjectSearcher("SELECT * FROM Win32_TCPIPPrinterPort WHERE Name = '" + name + "'");
                foreach (ManagementObject port in s.Get())
                {
                    // Only the first matching port is used; a non-numeric PortNumber throws and
                    // yields -1.
                    port_number = int.Parse(port["PortNumber"].ToString());
                    break;
                }
            }
            catch
            {
                port_number = -1;
            }
            
            return port_number;
        }

        /// <summary>
        /// Treats the printer as reachable only when a single ping gets a Success reply within 5000
        /// ms. Any other status or an exception, such as an unresolvable host, gives false.
        /// </summary>
        public static bool CheckIP(string target_ip)
        {
            bool ret = false;
            Ping ping = new Ping();
            try
            {
                if (ping.Send(target_ip, 5000).Status == IPStatus.Success)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch
            {
                ret = false;
            }
            // Disposed after the try, so the Ping is released on both the success and failure
            // paths.
            ping.Dispose();

            return ret;
        }
    }
}
