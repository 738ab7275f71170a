/*
 * Checks how the view draws layout objects. Setup builds a fresh layout and four off-screen
 * picture boxes wired the way the main window lays them out. The Add helpers fill the shared *Info
 * records and the MouseUI geometry, then call EditData2.ItemAdd just as the dialogs do.
 * ViewData.PlotData(0) draws everything into EditInfo.edit_bitmap, which the tests probe through
 * Black and BlackCount, and 1D barcodes are decoded back with ZXing.Net. Other tests drive
 * MainForm for zoom and selection frames, and check the grid, ruler scrolling and cursor choice.
 * All the state is static, so each view test begins with Setup.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LayoutDesigner2;
using Xunit;
using static LayoutDesigner2.GlobalData;
using Kind = LayoutDesigner2.StructData.SOP_COMPONENT_TYPE;

namespace LayoutDesigner2.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// Creates a transparent picture box holding its own bitmap of the given size. It returns a
        /// Graphics on that bitmap through g, so the view code can draw into the same image the box
        /// shows.
        /// </summary>
        static PictureBox Box(int w, int h, out Graphics g)
        {
            PictureBox p = new PictureBox { Size = new Size(w, h), BackColor = Color.Transparent, Image = new Bitmap(w, h) };
            g = Graphics.FromImage(p.Image);
            return p;
        }

        // New layout, and the four picture boxes as MainForm.screen_init builds them.
        internal static void Setup()
        {
            // The language and DPI are set before the records are rebuilt. Every *Info record is
            // replaced, so values left by another test's Add helpers do not carry over.
            SelectLang = "en-US";
            CURRENT_DPI = (int)GlobalData.CURRENT_RESOLUTION.COMPATIBILITY;
            TextInfo = new StructData._TextInfo();
            LineInfo = new StructData._LineInfo();
            RectInfo = new StructData._RectInfo();
            FillInfo = new StructData._FillInfo();
            BarcodeInfo = new StructData._BarcodeInfo();
            ConfigInfo = new StructData._ConfigInfo();
            Lang_Initialize();
            Initialize();
            EditData2.HeaderInit();
            EditData2.NewEdit();
            // Clears the edit bitmap, the edit image and the selection, so no drawing or selection
            // from an earlier test remains.
            EditInfo.edit_bitmap = null;
            EditInfo.edit_image = null;
            EditInfo.select_item = "";
            // The rulers are 400 by 20 and 20 by 300. Back and layout are 100 by 100, with back
            // placed in a scrolling panel and layout placed on back.
            MouseUI.rule_x_picture = Box(400, 20, out MouseUI.rule_x);
            MouseUI.rule_y_picture = Box(20, 300, out MouseUI.rule_y);
            MouseUI.back_picture = Box(100, 100, out MouseUI.back_image);
            MouseUI.layout_picture = Box(100, 100, out MouseUI.layout_image);
            MouseUI.back_picture.Parent = new Panel { AutoScroll = true, Size = new Size(400, 300) };
            MouseUI.layout_picture.Parent = MouseUI.back_picture;
            // ScreenSet receives the page size from the header once all the pictures exist.
            ViewData.ScreenSet((int)HeaderInfo.PageWidth, (int)HeaderInfo.PageHeight);
        }

        // Each Add* fills the *Info record and the MouseUI geometry as the dialog does, then ItemAdd.
        internal static string Add(Kind type, int x, int y, int w, int h, int angle = 0)
        {
            MouseUI.rect = new Rectangle(x, y, w, h);
            // The same angle is written into every kind's record, because each kind reads only its
            // own record.
            TextInfo.compo_angle = RectInfo.compo_angle = FillInfo.compo_angle = angle;
            ImageInfo.compo_angle = BarcodeInfo.compo_angle = angle;
            // ItemAdd returns the index of the new entry. Its name is read back so tests can edit,
            // delete, mask or look up the object.
            int i = EditData2.ItemAdd((uint)type, "");
            return ((StructData.StorageObjectItem)ObjectAllList[i]).name;
        }

        internal static string AddText(int x, int y, string text)
        {
            TextInfo.text = text;
            TextInfo.font_name = "MS Gothic";
            TextInfo.font_point = 20;
            TextInfo.font_charset = TextInfo.font_bold = 1;
            TextInfo.serial_format = "";
            return Add(Kind.TEXT, x, y, 120, 60);
        }

        // The box is the measured text, turned for angles 1 and 3, as PTextForm sizes it.
        internal static string AddPText(int x, int y, string text, int angle = 0)
        {
            TextInfo.text = text;
            TextInfo.printer_font = TextInfo.printer_font_type = DefineData.EDIT_PRINTER_FONTA;
            TextInfo.printer_font_underline = TextInfo.printer_font_width_zoom = TextInfo.printer_font_height_zoom = 1;
            TextInfo.serial_format = "";
            int w = 0, h = 0;
            // The text is measured at 24 dots with width and height zoom 1. For odd angles (1 and
            // 3) the measured w by h is swapped into an h by w box.
            FontData.GetPrinterStringBitmapSize(24, 1, 1, text, ref w, ref h, false, false, true);
            return (angle & 1) == 0 ? Add(Kind.PTEXT, x, y, w, h, angle) : Add(Kind.PTEXT, x, y, h, w, angle);
        }

        internal static string AddRect(int x, int y, int w, int h, uint width)
        {
            RectInfo.line_width = width;
            return Add(Kind.RECT, x, y, w, h);
        }

        internal static string AddFill(int x, int y, int w, int h, int color)
        {
            FillInfo.color = (uint)color;
            return Add(Kind.FILL, x, y, w, h);
        }

        internal static string AddLine(int x1, int y1, int x2, int y2, uint width, uint type = 0)
        {
            MouseUI.start_point = new Point(x1, y1);
            MouseUI.end_point = new Point(x2, y2);
            LineInfo.line_width = width;
            LineInfo.line_type = type;
            // The line geometry comes from the start and end points, so the rectangle passed to
            // Add is all zeros.
            return Add(Kind.LINE, 0, 0, 0, 0);
        }

        // A 2x1 picture, left pixel black and right pixel white (32-bpp BGRA rows).
        internal static string AddImage(int x, int y, int w, int h, int angle = 0)
        {
            ImageInfo.original_width = 2;
            ImageInfo.original_height = 1;
            // One row of 2 pixels × 4 bytes gives both the line size and the total size of 8.
            ImageInfo.original_line_size = ImageInfo.original_total_size = 8;
            ImageInfo.original_data = new byte[] { 0, 0, 0, 255, 255, 255, 255, 255 };
            return Add(Kind.IMAGE, x, y, w, h, angle);
        }

        internal static string AddBar1(int x, int y, int type, string data)
        {
            BarcodeInfo.barcode_type = type;
            BarcodeInfo.barcode_data = data;
            BarcodeInfo.bar_width = 2;
            BarcodeInfo.hri_locate = 0;
            BarcodeInfo.serial_format = "";
            // Every 1D barcode gets a fixed 200 by 60 box with bar width 2.
            return Add(Kind.BARCODE_1D, x, y, 200, 60);
        }

        internal static byte[] BlackPng(int size)
        {
            using (Bitmap b = new Bitmap(size, size))
            using (MemoryStream ms = new MemoryStream())
            {
                // The Graphics is disposed before Save, so the black fill is finished when the PNG
                // is encoded.
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Black);
                b.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        internal static string AddSqrc(int x, int y)
        {
            BarcodeInfo.barcode_type = DefineData.BARCODE2D_TYPE_SQRC;
            BarcodeInfo.barcode_data = "public";
            BarcodeInfo.hidden_barcode_data = "hidden";
            BarcodeInfo.sqrc_png = BlackPng(10);
            BarcodeInfo.cell_size = 4;
            BarcodeInfo.symbol_size = 2;
            BarcodeInfo.ecc_level = 1;
            BarcodeInfo.serial_format = "";
            // The box is 10 by 10, the same size as the PNG. The plot test expects black exactly
            // over that area: at (19,209) but not at (20,210).
            return Add(Kind.BARCODE_2D_SQRC, x, y, 10, 10);
        }

        internal static string AddMacro()
        {
            CommandInfo.command_start.Clear();
            CommandInfo.command_end.Clear();
            // A macro with empty command lists still counts as a view-list entry, though the plot
            // test finds no ink for it.
            return Add(Kind.MACRO, 0, 0, 0, 0);
        }

        static bool Black(int x, int y)
        {
            // Compares whole ARGB values, so only fully opaque black counts and grey edge pixels
            // do not.
            return EditInfo.edit_bitmap.GetPixel(x, y).ToArgb() == Color.Black.ToArgb();
        }

        /// <summary>
        /// Counts black pixels in the w by h block whose top-left corner is (x, y). The right and
        /// bottom ends are exclusive.
        /// </summary>
        static int BlackCount(int x, int y, int w, int h)
        {
            int n = 0;
            for (int i = x; i < x + w; i++)
                for (int j = y; j < y + h; j++)
                    if (Black(i, j)) n++;
            return n;
        }

        [Fact]
        public void PlotDataDrawsEachKindAtItsPlace()
        {
            Setup();
            AddText(10, 10, "HH");
            AddPText(150, 10, "AB");
            AddRect(300, 10, 80, 50, 3);
            AddFill(400, 10, 40, 40, DefineData.FILL_COLOR_BLACK);
            AddLine(10, 100, 200, 100, 2);
            AddLine(100, 220, 300, 290, 3, 1);
            AddLine(400, 220, 400, 290, 3, 2);
            AddImage(250, 100, 20, 20);
            AddBar1(300, 100, DefineData.BARCODE1D_TYPE_JAN13, "490123456789");
            AddSqrc(10, 200);
            AddMacro();
            ViewData.PlotData(0);

            // All eleven objects, the macro included, are in ObjectViewList.
            Assert.Equal(11, ObjectViewList.Count);
            Assert.True(BlackCount(10, 10, 120, 60) > 50);                 // text
            Assert.True(Black(150, 37) && Black(170, 37));                 // printer text underline (row 27)
            Assert.True(Black(300, 10) && Black(302, 12) && Black(379, 59));
            // The 3-dot frame covers offsets 0 to 2 from each edge. So (303,13) is the first pixel
            // just inside it, and (340,35) is the middle of the rectangle.
            Assert.False(Black(303, 13) || Black(340, 35));                // rectangle: 3-dot frame inside the box
            // The fill covers x 400 to 439 and y 10 to 49, so (440,50) is the first pixel past its
            // corner.
            Assert.True(Black(400, 10) && Black(439, 49) && !Black(440, 50)); // fill
            // A line of width 2 at y 100 blackens rows 100 and 101 only.
            Assert.True(Black(10, 100) && Black(200, 101) && !Black(100, 102) && !Black(100, 99)); // line
            // Dashed and dotted lines: ink and gaps along their middle.
            var dashed = Enumerable.Range(0, 200).Select(i => Black(100 + i, 220 + i * 70 / 200)).ToList();
            var dotted = Enumerable.Range(0, 70).Select(i => Black(400, 220 + i)).ToList();
            Assert.True(dashed.Count(b => b) > 100 && dashed.Count(b => !b) > 30 && dotted.Count(b => b) > 20 && dotted.Count(b => !b) > 20);
            // The 2 by 1 image is stretched to 20 by 20 at x 250. Its left ten columns are black
            // and its right ten are white.
            Assert.True(Black(255, 110) && !Black(265, 110));              // image, left half black
            Assert.True(BlackCount(300, 100, 200, 60) > 500);              // JAN13
            Assert.True(Black(10, 200) && Black(19, 209) && !Black(20, 210)); // SQRC PNG
            // The 100-row band from y 300 across the full 576 width is empty, so nothing is drawn
            // outside the objects.
            Assert.Equal(0, BlackCount(0, 300, 576, 100));                 // nothing else
        }

        [Theory]
        [InlineData(1, 20, 10, 20, 30)]   // 90 degrees clockwise: the black left half goes to the top
        [InlineData(2, 30, 20, 10, 20)]   // 180: the black half goes right
        [InlineData(3, 20, 30, 20, 10)]   // 270: the black half goes to the bottom
        public void RotatedObjectsTurnClockwise(int angle, int bx, int by, int wx, int wy)
        {
            Setup();
            // The 40 by 40 image sits at the origin. (bx,by) lies in the half the black pixel
            // turns into, and (wx,wy) lies in the other half.
            AddImage(0, 0, 40, 40, angle);
            AddPText(100, 100, "AB", angle);
            ViewData.PlotData(0);
            Assert.True(Black(bx, by));
            Assert.False(Black(wx, wy));
            // The printer text's underline turns with it and stays inside the header box.
            Rectangle r = new Rectangle();
            EditData2.get_item_rect("PTEXT000000", ref r);
            Assert.True(BlackCount(r.X, r.Y, r.Width, r.Height) > 0);
            // Counting the whole 100 by 100 area at (100,100) gives the same total as counting the
            // header box, so none of the turned text's ink falls outside that box.
            Assert.Equal(BlackCount(100, 100, 100, 100), BlackCount(r.X, r.Y, r.Width, r.Height));
        }

        [Fact]
        public void FillColorsBlackWhiteReverse()
        {
            Setup();
            AddFill(0, 0, 100, 100, DefineData.FILL_COLOR_BLACK);
            AddFill(10, 10, 20, 20, DefineData.FILL_COLOR_WHITE);
            // The reverse fill spans 50 to 149. At (60,60) it turns the black fill white, at
            // (120,120) it turns white paper black, and (160,160) lies outside it.
            AddFill(50, 50, 100, 100, DefineData.FILL_COLOR_REVERSE);
            ViewData.PlotData(0);
            Assert.True(Black(5, 5) && !Black(15, 15));
            Assert.True(!Black(60, 60) && Black(120, 120) && !Black(160, 160));
        }

        [Fact]
        public void ViewListHoldsNewestLiveEntriesAndMaskedAreHidden()
        {
            Setup();
            string a = AddFill(0, 0, 10, 10, DefineData.FILL_COLOR_BLACK);
            string b = AddFill(20, 0, 10, 10, DefineData.FILL_COLOR_BLACK);
            string c = AddFill(40, 0, 10, 10, DefineData.FILL_COLOR_BLACK);
            // The rectangle that ItemChg uses to move object a down to y 50.
            MouseUI.rect = new Rectangle(0, 50, 10, 10);
            EditData2.ItemChg((uint)Kind.FILL, a);
            EditData2.ItemDel(b);
            ViewMaskList.Add(c);
            ViewData.PlotData(0);
            // Deleted b is gone, and the changed a comes after c. The masked c stays in the list
            // but is not drawn, so no ink appears at (45,5).
            Assert.Equal(new[] { c, a }, ObjectViewList.ToArray().Select(o => ((StructData.StorageObjectItem)o).name));
            Assert.True(Black(5, 55) && !Black(5, 5) && !Black(25, 5) && !Black(45, 5));
        }

        // The text of the 1D barcode that crosses one row of dots (ZXing.Net), or null.
        internal static string ReadRow(int width, System.Func<int, bool> black)
        {
            // Each x becomes one bit of the row. The reader is created with no hints, and
            // decodeRow gives null when nothing decodes.
            var row = new ZXing.Common.BitArray(width);
            for (int x = 0; x < width; x++) row[x] = black(x);
            ZXing.Result result = new ZXing.OneD.MultiFormatOneDReader(null).decodeRow(0, row, null);
            return result == null ? null : result.Text;
        }

        /// <summary>
        /// The text read back can differ from the data. UPC and JAN data gain a check digit,
        /// Codabar's A start and stop are not read back, and neither is the leading h of the
        /// CODE128 data.
        /// </summary>
        [Theory]
        [InlineData(DefineData.BARCODE1D_TYPE_UPCA, "01234567890", "012345678905")]
        [InlineData(DefineData.BARCODE1D_TYPE_UPCE, "0123456", "01234565")]
        [InlineData(DefineData.BARCODE1D_TYPE_JAN13, "490123456789", "4901234567894")]
        [InlineData(DefineData.BARCODE1D_TYPE_JAN8, "4901234", "49012347")]
        [InlineData(DefineData.BARCODE1D_TYPE_CODE39, "ABC-123", "ABC-123", "AB*CD")]     // '*' only starts and stops
        [InlineData(DefineData.BARCODE1D_TYPE_ITF, "123456", "123456")]
        [InlineData(DefineData.BARCODE1D_TYPE_CODABAR, "A123456A", "123456")]
        [InlineData(DefineData.BARCODE1D_TYPE_CODE128, "hABC123", "ABC123", "hAB{|i123")] // '{' without its letter; half a set C pair
        [InlineData(DefineData.BARCODE1D_TYPE_CODE93, "CODE93-XY", "CODE93-XY")]
        public void EachBarcode1dTypeDrawsAndRefusedDataDrawsNothing(int type, string data, string read, string refused = "")
        {
            Setup();
            AddBar1(40, 10, type, data);
            // "ééx" at (10,200) and the refused entries at (10,300) must leave the band from y 70
            // down empty, so refused data draws nothing.
            AddBar1(10, 200, type, "\u00e9\u00e9x");
            foreach (string r in refused.Split(new[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
                AddBar1(10, 300, type, r);
            ViewData.PlotData(0);
            Assert.True(BlackCount(40, 10, 250, 60) > 300);
            // Row 40 crosses the barcode drawn from y 10 with height 60.
            Assert.Equal(read, ReadRow(576, x => Black(x, 40)));
            Assert.Equal(0, BlackCount(0, 70, 576, 330));
        }

        [Theory]
        [InlineData(DefineData.BARCODE2D_TYPE_QRCODE, 0, "HELLO 123")]
        [InlineData(DefineData.BARCODE2D_TYPE_MICRO_QRCODE, 0, "HELLO")]
        [InlineData(DefineData.BARCODE2D_TYPE_PDF417, 0, "PDF417 12345")]
        [InlineData(DefineData.BARCODE2D_TYPE_MICRO_PDF417, 2, "MicroPDF 12345")]
        [InlineData(DefineData.BARCODE2D_TYPE_DATA_MATRIX, 0, "DataMatrix 12345")]
        [InlineData(DefineData.BARCODE2D_TYPE_MAXI_CODE, 0, "MaxiCode 12345")]
        public void EachBarcode2dTypeDrawsThroughBarcodeApi(int type, int size, string data)
        {
            Setup();
            // Adding an SQRC first fills the other BarcodeInfo fields. Masking it keeps its own
            // drawing out of the counts.
            ViewMaskList.Add(AddSqrc(0, 0));     // fills the other BarcodeInfo fields
            BarcodeInfo.barcode_type = type;
            BarcodeInfo.symbol_size = BarcodeInfo.columns_num = size;
            BarcodeInfo.cell_size = 2;
            BarcodeInfo.barcode_data = data;
            Add(Kind.BARCODE_2D_SQRC, 20, 20, 300, 300);
            // The 8000-digit symbol at x 330 must draw nothing, as must the masked SQRC at the
            // origin.
            BarcodeInfo.barcode_data = new string('7', 8000);    // more than any symbol holds
            Add(Kind.BARCODE_2D_SQRC, 330, 20, 200, 200);
            ViewData.PlotData(0);
            Assert.True(BlackCount(20, 20, 300, 300) > 100);
            Assert.Equal(0, BlackCount(0, 0, 20, 20) + BlackCount(330, 0, 246, 400));
        }

        static T Field<T>(MainForm f, string name)
        {
            // Reads a non-public instance field of MainForm by reflection. A wrong name makes
            // GetField return null, so the GetValue call then throws.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        [Fact]
        public void MainWindowStartsWithThePageAndZoomRedraws()
        {
            // With no argument and no edit bitmap, MainForm starts on a new page.
            EditInfo.arg = null;
            EditInfo.edit_bitmap = null;
            using (MainForm f = new MainForm())
            {
                f.Show();
                Application.DoEvents();
                PictureBox layout = Field<PictureBox>(f, "pictureBoxLayout");
                // At 100% the layout box is the page's 576 by 400.
                Assert.Equal(new Size(576, 400), layout.Size);
                Bitmap rule = (Bitmap)Field<PictureBox>(f, "pictureBoxRuleX").Image;
                // The tick sits on the ruler's bottom row, 80 dots from the left edge.
                Assert.Equal(Color.Black.ToArgb(), rule.GetPixel(80, rule.Height - 1).ToArgb());   // the 10 mm tick

                string a = AddFill(10, 10, 20, 20, DefineData.FILL_COLOR_BLACK);
                EditInfo.select_item = a;
                ObjectSelectList.Add(AddFill(50, 10, 20, 20, DefineData.FILL_COLOR_BLACK));
                Field<ComboBox>(f, "comboBox1").SelectedIndex = 6;                                 // 200%
                // 200% doubles both the layout box and zoom_screen to 1152 by 800.
                Assert.Equal(new Size(1152, 800), layout.Size);
                Assert.Equal(new Point(1152, 800), EditInfo.zoom_screen);
                Bitmap shown = (Bitmap)layout.Image;
                // The first fill at 10 to 29 becomes 20 to 59 at 200%, so (40,40) lies inside it.
                // Its frame at x 20 is red because it is select_item, and the second fill's frame
                // at x 100 is blue.
                Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(40, 40).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(20, 40).ToArgb());    // frame of select_item
                Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(100, 40).ToArgb());  // frame of ObjectSelectList
                // Paper with no object has alpha 0, so the back layer shows through.
                Assert.Equal(0, shown.GetPixel(100, 100).A);                          // empty paper shows the back layer
                EditInfo.saved_flg = true;
            }
        }

        [Fact]
        public void GridAndRulersFollowZoomAndScroll()
        {
            Setup();
            // A 16-dot grid at 50% zoom puts grid points every 8 pixels, so (8,8) is marked and
            // (4,4), between points, is white.
            ConfigInfo.grid = 16;
            ConfigInfo.grid_view = true;
            HeaderInfo.Zoom = 50;
            ViewData.PlotData(0);
            Bitmap back = (Bitmap)MouseUI.back_picture.Image;
            Assert.NotEqual(Color.White.ToArgb(), back.GetPixel(8, 8).ToArgb());
            Assert.Equal(Color.White.ToArgb(), back.GetPixel(4, 4).ToArgb());
            ViewData.RuleOut(5, 0);
            ViewData.RuleOut(5, 7);
            // After the two calls, the x ruler scroll reads 10 and the y ruler scroll reads 7.
            Assert.Equal(new[] { 10, 7 }, new[] { MouseUI.rule_x_scroll, MouseUI.rule_y_scroll });
        }

        [Fact]
        public void CursorFollowsHitAttribute()
        {
            Setup();
            // SIZE_SE maps to SizeNWSE, MOVE maps to SizeAll, and -1, which matches no attribute,
            // falls back to Default.
            ViewData.MouseCursorChange((int)StructData.ProcessingInfo.MOUSE_ATTR.SIZE_SE);
            Assert.Equal(Cursors.SizeNWSE, MouseUI.layout_picture.Cursor);
            ViewData.MouseCursorChange((int)StructData.ProcessingInfo.MOUSE_ATTR.MOVE);
            Assert.Equal(Cursors.SizeAll, MouseUI.layout_picture.Cursor);
            ViewData.MouseCursorChange(-1);
            Assert.Equal(Cursors.Default, MouseUI.layout_picture.Cursor);
        }
    }
}
