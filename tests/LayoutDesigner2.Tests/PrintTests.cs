/*
 * Drives the app's printing dialogs through their private controls and checks, byte for byte, what
 * the CUPS queue delivers into the StandIn directory's jobs folder. Each test starts with an empty
 * jobs folder and a layout path inside a fresh temp directory, so auto-save and OverWrite write
 * there. Dispose re-enables the queue and removes any status file a test wrote. Helpers put a
 * serial-numbered text and barcode on the page, edit the document macro, and press Print while
 * collecting the messages shown. Jobs then reads the received files back so framing, raster size
 * and serial stepping can be asserted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LayoutDesigner2;
using Xunit;

namespace LayoutDesigner2.Tests
{
    /// <summary>
    /// Printing: File > Print, Save raw data / BMP, the document macro and the standalone-mode macro,
    /// against the CUPS queue VELNERIX_LP1 and the printer stand-in (stubs/printer).
    /// </summary>
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// Queue that Print selects unless a test names another; the offline test disables it with
        /// cupsdisable and re-enables it with cupsenable.
        /// </summary>
        const string Queue = "VELNERIX_LP1";
        /// <summary>
        /// Its jobs subfolder receives each job as a .bin file, and a status file written here sets
        /// the reply a test expects; a fixed temp path is used when the variable is unset.
        /// </summary>
        static readonly string StandIn = Environment.GetEnvironmentVariable("PRINTER_STANDIN_DIR") ?? "/tmp/printer-standin";
        /// <summary>
        /// These eight bytes must follow the start macro in every job; they are compared as a whole
        /// and never split into fields.
        /// </summary>
        static readonly byte[] RasterHeader = { 0x1D, 0x76, 0x30, 0x00, 0x48, 0x00, 0x90, 0x01 };  // 576 x 400 dots
        /// <summary>
        /// One bit per dot: 576 dots a row fill 72 bytes, so 400 rows take 28800 bytes. Dot x of a
        /// row is in byte x / 8 under mask 0x80 &gt;&gt; (x % 8); for x = 13 that is byte 1, mask
        /// 0x04.
        /// </summary>
        const int RasterSize = 72 * 400;
        /// <summary>
        /// Unique for each test instance, so no two tests share the saved label.sop.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "printtests-" + Guid.NewGuid().ToString("N"));

        public PrintTests()
        {
            // xUnit builds a new instance for every test, so this setup runs before each one.
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(Path.Combine(StandIn, "jobs"));
            // Emptied here so Jobs() returns only what the current test printed.
            foreach (string f in Directory.GetFiles(Path.Combine(StandIn, "jobs"))) File.Delete(f);
            ViewTests.Setup();
            GlobalData.Debug_Language = "";
            GlobalData.UsePrinterName = "";
            // Auto-save starts off; the first test turns it on to check that the stepped serial is
            // written.
            GlobalData.EditInfo.auto_save = 0;
            // Auto-save and FileData.OverWrite write to this path, inside the per-test folder that
            // Dispose deletes.
            GlobalData.EditInfo.file_name = Path.Combine(dir, "label.sop");
            SelectData.InitRawData();
        }

        public void Dispose()
        {
            // Removes the status file the offline test writes, so later tests get the normal
            // reply.
            File.Delete(Path.Combine(StandIn, "status"));
            // Runs even when a test failed while the queue was disabled, so later tests still
            // reach the queue.
            Run("cupsenable", Queue);
            Directory.Delete(dir, true);
        }

        static void Run(string cmd, string args)
        {
            // Waits for the command to finish; its exit code is never checked, and Process.Start
            // throws if the command cannot be started.
            using (Process p = Process.Start(new ProcessStartInfo(cmd, args) { UseShellExecute = false })) p.WaitForExit();
        }

        // The page jobs the stand-in received, in order (status requests 1B 76 left out).
        static List<byte[]> Jobs()
        {
            // Only *.bin files count, sorted by file name and taken as print order. The two-byte
            // 1B 76 requests are dropped, so only page jobs remain.
            return Directory.GetFiles(Path.Combine(StandIn, "jobs"), "*.bin").OrderBy(f => f).Select(File.ReadAllBytes)
                .Where(b => !(b.Length == 2 && b[0] == 0x1B && b[1] == 0x76)).ToList();
        }

        static T C<T>(Form f, string name)
        {
            // Reads a private instance field by name through reflection; a misspelled name gives a
            // null FieldInfo and a NullReferenceException rather than a clear assertion failure.
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static byte[] Hex(string s)
        {
            // Two hex digits per byte, so "1B40" gives { 0x1B, 0x40 }; an odd trailing digit is
            // ignored.
            return Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray();
        }

        static byte[] Cat(params byte[][] parts)
        {
            // Joins the arrays in argument order, so expected frames read left to right.
            return parts.SelectMany(p => p).ToArray();
        }

        // A text with a serial number (5, 6, ... format 000) and a CODE128 barcode with one (5001,
        // 5002, ...), as their dialogs store them.
        static void AddTextAndBarcode()
        {
            // The text shows 005 (count_init 5, format 000) and steps by object_incdec 1 for each
            // printed copy.
            GlobalData.TextInfo = new StructData._TextInfo
            {
                font_name = "DejaVu Sans", font_point = 20, text = "005",
                serial_number = (uint)StructData.SopHeader.SerialNumberEnableType.ON,
                serial_incdec = 0, object_incdec = 1, counter = 1, serial_format = "000",
                count_init = 5, count_max = 999, print_serial = 5
            };
            // The rect set before ItemAdd places the text at rows 10-69, the band the first test
            // compares between copies.
            GlobalData.MouseUI.rect = new Rectangle(10, 10, 200, 60);
            EditData2.ItemAdd((uint)StructData.SOP_COMPONENT_TYPE.TEXT, "");
            GlobalData.BarcodeInfo = new StructData._BarcodeInfo
            {
                serial_number = (uint)StructData.SopHeader.SerialNumberEnableType.ON,
                object_incdec = 1, counter = 1, count_init = 5001, count_max = 9999, print_serial = 5001
            };
            // The leading character 104 is the start code as Barcode1dForm stores it; the bars
            // cover rows 200-259.
            ViewTests.AddBar1(10, 200, DefineData.BARCODE1D_TYPE_CODE128, (char)104 + "5001");
        }

        static string SerialText()
        {
            // The current text of item TEXT000000 is the serial the next label will print, so a
            // print that fails must leave it unchanged.
            return ((StructData.SOP_OBJECT_TEXT)EditData2.ItemGet("TEXT000000")).Text;
        }

        // Insert > Command: the document macro dialog, driven as a user does.
        static void EditMacro(Action<Form> drive)
        {
            using (MacroForm mc = new MacroForm())
            {
                // OK is always pressed after the driver returns, so every edit the driver makes is
                // committed to the layout.
                UiHelper.ShowDialog(mc, f => { drive(f); C<Button>(f, "buttonOK").PerformClick(); });
            }
        }

        // File > Print: choose the printer and the copies, press Print; returns the messages shown.
        static List<string> Print(string copies, string printer = Queue)
        {
            // Receives every message box UiHelper intercepts while the dialog is open; an empty
            // list means printing went through silently.
            var messages = new List<string>();
            using (PrintForm pf = new PrintForm())
            {
                UiHelper.ShowDialog(pf, f =>
                {
                    ComboBox combo = C<ComboBox>(f, "comboBox_printer_name");
                    // A name that is not listed is added first, so a queue that does not exist can
                    // be chosen to test the error path.
                    if (!combo.Items.Contains(printer)) combo.Items.Add(printer);
                    combo.SelectedItem = printer;
                    C<TextBox>(f, "textBox_copies").Text = copies;
                    C<Button>(f, "buttonPRINT").PerformClick();
                }, messages);
            }
            return messages;
        }

        [Fact]
        public void PrintSendsOneFramedJobPerCopyStepsTheSerialAndAutoSaves()
        {
            AddTextAndBarcode();
            EditMacro(f =>
            {
                C<ListBox>(f, "listBoxStartRight").SelectedIndex = 0;   // ESC @
                C<Button>(f, "buttonStartAdd").PerformClick();
                C<ListBox>(f, "listBoxEndRight").SelectedIndex = 2;     // GS V 0
                C<Button>(f, "buttonEndAdd").PerformClick();
            });
            GlobalData.EditInfo.auto_save = 1;

            // Two copies must print without any message.
            Assert.Empty(Print("2"));

            // In each job, offset 10 skips the 2 start bytes and the 8 header bytes. Row 230 lies
            // inside the barcode band, and reading that 576-dot row must give 5001 on the first
            // copy and 5002 on the second.
            List<byte[]> jobs = Jobs();
            Assert.Equal(2, jobs.Count);
            foreach (byte[] job in jobs)
            {
                // ESC @ (2 bytes) + header (8) + raster (28800) + GS V 0 (3) = 28813 bytes per
                // job.
                Assert.Equal(2 + RasterHeader.Length + RasterSize + 3, job.Length);
                Assert.Equal(Hex("1B40"), job.Take(2));
                Assert.Equal(RasterHeader, job.Skip(2).Take(8));
                Assert.Equal(Hex("1D5600"), job.Skip(job.Length - 3));
            }
            // The barcode (rows 200-259) steps its serial too.
            Assert.Equal(new[] { "5001", "5002" }, jobs.Select(job => ViewTests.ReadRow(576, x => (job[10 + 230 * 72 + x / 8] & (0x80 >> (x % 8))) != 0)));
            // A successful print remembers the chosen queue as the printer to use next.
            Assert.Equal(Queue, GlobalData.UsePrinterName);
            // Each copy steps the serial: the text rows (10-69) differ, the next label shows 007;
            // the auto-saved layout holds it.
            Assert.NotEqual(jobs[0].Skip(10 + 10 * 72).Take(60 * 72), jobs[1].Skip(10 + 10 * 72).Take(60 * 72));
            // Requires ink in the second copy's band, so the inequality above cannot come from one
            // blank page.
            Assert.Contains(jobs[1].Skip(10 + 10 * 72).Take(60 * 72), b => b != 0);
            // Two copies step 005 to 006 and then 007, the value the next label would print.
            Assert.Equal("007", SerialText());
            CoreTests.NewLayout();
            // Loading the file into a fresh layout proves that auto-save wrote the stepped serial,
            // not just the in-memory value.
            new FileData().FileLoad(Path.Combine(dir, "label.sop"));
            Assert.Equal("007", SerialText());
        }

        [Fact]
        public void AnOfflineMissingOrFaultyPrinterGetsAMessageAndNoPage()
        {
            AddTextAndBarcode();
            // With the queue disabled, the printer check must stop the print with exactly one
            // message.
            Run("cupsdisable", Queue);
            Assert.Single(Print("1"));
            // The standalone-mode macro dialog checks the printer the same way (PrintData.PrinterCheck).
            var messages = new List<string>();
            using (StandaloneModeMacro sm = new StandaloneModeMacro())
            {
                // REGIST sends the standalone macro; with the queue still disabled it must stop at
                // the same check.
                UiHelper.ShowDialog(sm, f => C<Button>(f, "buttonREGIST").PerformClick(), messages);
            }
            Assert.Single(messages);
            Run("cupsenable", Queue);

            // A queue name unknown to CUPS must also give one message and no job.
            Assert.Single(Print("1", "VELNERIX_MISSING"));

            // With 08 in the status file, the single message shown must contain that code.
            File.WriteAllText(Path.Combine(StandIn, "status"), "08");
            Assert.Contains("08", Assert.Single(Print("1")));

            // None of the three failures may leave a job, and the serial is still 005 because no
            // label printed.
            Assert.Empty(Jobs());
            Assert.Equal("005", SerialText());
        }

        [Fact]
        public void SaveRawDataWritesOneCopyAndSaveBmpThePageInDots()
        {
            AddTextAndBarcode();
            string bin = Path.Combine(dir, "page.bin"), bmp = Path.Combine(dir, "page.bmp");
            // Saving the raw data and the bitmap must not step the serial, unlike printing.
            PrintData.SendImageToFile(bin);
            PrintData.SendImageToBitmap(bmp);
            Assert.Equal("005", SerialText());

            // No document macro was added in this test, so the job carries no start or end bytes
            // and must equal the saved file exactly.
            Print("1");
            byte[] raw = File.ReadAllBytes(bin);
            Assert.Equal(Assert.Single(Jobs()), raw);

            // The BMP is the raster's image: 576 x 400, black exactly where a raster bit is set.
            using (Bitmap image = new Bitmap(bmp))
            {
                // Here the raster starts at offset 8 (header only). The loops sample every 7th row
                // and 5th column, and a pixel whose red value is below 128 counts as a set bit.
                Assert.Equal(new Size(576, 400), image.Size);
                for (int y = 0; y < 400; y += 7)
                    for (int x = 0; x < 576; x += 5)
                        Assert.Equal((raw[8 + y * 72 + x / 8] & (0x80 >> (x % 8))) != 0, image.GetPixel(x, y).R < 128);
            }
        }

        [Fact]
        public void DocumentMacroEditsAreKeptInTheLayoutAndFrameEveryPage()
        {
            EditMacro(f =>
            {
                ListBox right = C<ListBox>(f, "listBoxStartRight"), left = C<ListBox>(f, "listBoxStartLeft");
                // GS | 7 is added first and ESC @ after it, so moving entry 1 up puts ESC @ first;
                // entry 1 is then GS | 7, and changing it gives GS | 9.
                right.SelectedIndex = 1;                                // GS | (print density), 7
                C<ComboBox>(f, "comboBox1").Text = "7";
                C<Button>(f, "buttonStartAdd").PerformClick();
                right.SelectedIndex = 0;                                // ESC @
                C<Button>(f, "buttonStartAdd").PerformClick();
                left.SelectedIndex = 1;
                C<Button>(f, "buttonStartUp").PerformClick();           // ESC @, GS | 7
                Assert.False(C<ComboBox>(f, "comboBox1").Enabled);      // the moved ESC @ has no parameter
                left.SelectedIndex = 1;
                C<ComboBox>(f, "comboBox1").Text = "9";
                C<Button>(f, "buttonStartChg").PerformClick();          // ESC @, GS | 9

                ListBox endRight = C<ListBox>(f, "listBoxEndRight"), endLeft = C<ListBox>(f, "listBoxEndLeft");
                // Adding indices 0, 2 and 4 gives ESC J 24, GS V 0, ESC BEL; deleting entry 2 and
                // moving entry 0 down leaves GS V 0, ESC J 24.
                foreach (int i in new[] { 0, 2, 4 })                    // ESC J (default 24), GS V 0, ESC BEL
                {
                    endRight.SelectedIndex = i;
                    C<Button>(f, "buttonEndAdd").PerformClick();
                }
                endLeft.SelectedIndex = 2;
                C<Button>(f, "buttonEndDel").PerformClick();
                endLeft.SelectedIndex = 0;
                C<Button>(f, "buttonEndDown").PerformClick();           // GS V 0, ESC J 24
                Assert.Equal("24", C<ComboBox>(f, "comboBox12").Text);  // the moved ESC J's parameter
            });
            // The bytes every page must begin and end with after the edits above, in list order.
            byte[] start = Hex("1B401D7C09"), end = Hex("1D56001B4A18");

            // Kept in the saved .sop: reloaded, the dialog lists them and every page carries them.
            new FileData().OverWrite();
            // The layout was just overwritten to the label.sop set in the constructor; clearing
            // and reloading it proves the macro lists are stored in the file.
            CoreTests.NewLayout();
            new FileData().FileLoad(Path.Combine(dir, "label.sop"));
            object[] startList = null, endList = null;
            EditMacro(f =>
            {
                startList = C<ListBox>(f, "listBoxStartLeft").Items.Cast<object>().ToArray();
                endList = C<ListBox>(f, "listBoxEndLeft").Items.Cast<object>().ToArray();
            });
            // An entry with a parameter is listed as its name, a comma and the value.
            Assert.Equal(new object[] { "ESC @", "GS |,9" }, startList);
            Assert.Equal(new object[] { "GS V 0", "ESC J,24" }, endList);
            Print("2");
            List<byte[]> jobs = Jobs();
            Assert.Equal(2, jobs.Count);
            foreach (byte[] job in jobs)
            {
                // 5 start bytes + 8 header bytes + 28800 raster bytes + 6 end bytes = 28819 bytes
                // per job.
                Assert.Equal(start.Length + RasterHeader.Length + RasterSize + end.Length, job.Length);
                Assert.Equal(Cat(start, RasterHeader), job.Take(start.Length + RasterHeader.Length));
                Assert.Equal(end, job.Skip(job.Length - end.Length));
            }
        }

        [Fact]
        public void StandaloneMacroIsComposedSavedLoadedAndSentToThePrinter()
        {
            var messages = new List<string>();
            // Read inside the dialog and asserted after it closes.
            object printer = null;
            string qrDefault = null;
            int loaded = 0;
            using (StandaloneModeMacro sm = new StandaloneModeMacro())
            {
                UiHelper.ShowDialog(sm, f =>
                {
                    ListBox right = C<ListBox>(f, "listBoxRight"), left = C<ListBox>(f, "listBoxLeft");
                    printer = C<ComboBox>(f, "comboBox_printer_name").SelectedItem;
                    // Right-list entry 15 is the QR code, and selecting it prefills textBox_qrdata
                    // with QRCODE.
                    right.SelectedIndex = 15;                           // QR code: its default text shows
                    qrDefault = C<TextBox>(f, "textBox_qrdata").Text;
                    C<Button>(f, "buttonStartAdd").PerformClick();
                    // One entry with quantity 2 shows up in the first job as the two ESC J 24
                    // runs.
                    right.SelectedIndex = 2;                            // ESC J 24, twice
                    C<TextBox>(f, "textBox_quant").Text = "2";
                    C<Button>(f, "buttonStartAdd").PerformClick();
                    // Moved up and back down, the boxes show the moved entry each time.
                    left.SelectedIndex = 1;
                    // Moving entry 1 up and then down must keep the quantity box showing that
                    // entry's 2.
                    C<Button>(f, "buttonStartUp").PerformClick();
                    Assert.Equal("2", C<TextBox>(f, "textBox_quant").Text);
                    C<Button>(f, "buttonStartDown").PerformClick();
                    Assert.Equal("2", C<TextBox>(f, "textBox_quant").Text);
                    // Changed with the quantity cleared, it gets 1, as an added entry does.
                    C<TextBox>(f, "textBox_quant").Text = "";
                    // A change with an empty quantity stores 1; the quantity is then set back to
                    // 2.
                    C<Button>(f, "buttonStartChg").PerformClick();
                    Assert.EndsWith(" x 1", (string)left.Items[1]);
                    C<TextBox>(f, "textBox_quant").Text = "2";
                    C<Button>(f, "buttonStartChg").PerformClick();
                    // The display text and initial value are saved with the list and sent in the
                    // job's header.
                    C<TextBox>(f, "textBoxDisplayText").Text = "LABEL";
                    C<TextBox>(f, "textBox_initial_value").Text = "100";
                    C<Button>(f, "buttonSAVE").PerformClick();

                    // After entry 0 is deleted, LOAD must bring back both saved entries, so loaded
                    // becomes 2.
                    left.SelectedIndex = 0;
                    C<Button>(f, "buttonStartDel").PerformClick();
                    C<Button>(f, "buttonLOAD").PerformClick();
                    loaded = left.Items.Count;
                    // Sends the first slot as the first job.
                    C<Button>(f, "buttonREGIST").PerformClick();

                    // Slot 2: one QR entry with 40 characters, 256 times, more than 8192 bytes.
                    C<ComboBox>(f, "comboBoxSelectNo").SelectedIndex = 1;
                    // The second slot gets one QR entry of 40 characters repeated 256 times: 49
                    // bytes each, 12544 bytes in all, more than one byte can count.
                    right.SelectedIndex = 15;
                    C<TextBox>(f, "textBox_qrdata").Text = string.Concat(Enumerable.Repeat("0123456789", 4));
                    C<TextBox>(f, "textBox_quant").Text = "256";
                    C<Button>(f, "buttonStartAdd").PerformClick();
                    C<Button>(f, "buttonREGIST").PerformClick();
                }, messages);
            }
            Assert.Equal(Queue, printer);
            Assert.Equal("QRCODE", qrDefault);
            Assert.Equal(2, loaded);
            Assert.Empty(messages);
            Assert.True(File.Exists(Path.Combine(dir, "standalone_macro.dat")));

            // The first slot's body is the QR entry with QRCODE (6 + 2 + 6 + 1 = 15 bytes)
            // followed by the two ESC J 24 runs (6 bytes), 21 bytes in all.
            byte[] body = Cat(Hex("1D7851040100"), Hex("0000"), System.Text.Encoding.ASCII.GetBytes("QRCODE"), Hex("00"), Hex("1B4A181B4A18"));
            byte[] display = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("LABEL").CopyTo(display, 0);
            List<byte[]> jobs = Jobs();
            Assert.Equal(2, jobs.Count);
            // The whole first job is a leading 1, the display text zero-padded to 16 bytes, the
            // initial value in ASCII, then 0, the body length in one byte, 0, and the body.
            Assert.Equal(Cat(new byte[] { 1 }, display, System.Text.Encoding.ASCII.GetBytes("100"), new byte[] { 0, (byte)body.Length, 0 }, body), jobs[0]);
            byte[] qr = Cat(Hex("1D7851040100"), Hex("0000"), System.Text.Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("0123456789", 4))), Hex("00"));
            body = Enumerable.Repeat(qr, 256).SelectMany(b => b).ToArray();
            // 12544 needs two length bytes, low byte first: 0x00 then 0x31. Only the job's tail is
            // compared.
            Assert.Equal(Cat(new byte[] { (byte)body.Length, (byte)(body.Length >> 8) }, body), jobs[1].Skip(jobs[1].Length - body.Length - 2));

            // A layout never saved keeps them in the desktop folder (stubs/services.sh makes it, as
            // Windows always has one); the dialog opened again loads them from there.
            GlobalData.EditInfo.file_name = "NoTitle.sop";
            // Layout name NoTitle.sop was never saved, so the dialog keeps the macro file in the
            // desktop folder.
            string desktop = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "standalone_macro.dat");
            // Deleted first so the first pass starts with nothing to load.
            File.Delete(desktop);
            // The first pass adds an entry and saves it to the desktop; the second only counts
            // entries, so loaded = 1 proves they were read back from there.
            foreach (bool save in new[] { true, false })
                using (StandaloneModeMacro sm = new StandaloneModeMacro())
                    UiHelper.ShowDialog(sm, f =>
                    {
                        loaded = C<ListBox>(f, "listBoxLeft").Items.Count;
                        if (save) { C<Button>(f, "buttonStartAdd").PerformClick(); C<Button>(f, "buttonSAVE").PerformClick(); }
                    }, messages);
            // Removed again so other runs start without it.
            File.Delete(desktop);
            Assert.Equal(1, loaded);
            Assert.Empty(messages);
        }
    }
}
