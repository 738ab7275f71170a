/*
 * Drives the real main window end to end. Each test starts a MainForm as the program would, then
 * works it only through its own menu items, toolbar buttons and private mouse and key handlers,
 * reached by reflection, with UiHelper answering message boxes and filling dialogs. Results are
 * read from the form's private controls, the displayed picture's pixels and the global model.
 * Modifier keys are faked in Mono's X11 key table. Dispose releases them, closes the form and
 * resets the globals, so no test leaks state into the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LayoutDesigner2;
using Xunit;

namespace LayoutDesigner2.Tests
{
    /// <summary>
    /// The main window's jobs, driven through its menus, buttons and mouse/key handlers.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Private instance members: the handlers and controls are private fields and methods of
        /// MainForm.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
        MainForm form;
        /// <summary>
        /// The UI culture is captured when the test class is built, so Dispose can restore it after
        /// a start in Japanese.
        /// </summary>
        readonly CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

        // As Program.Main starts the program with one argument (or none).
        void Start(string arg = "ENGLISH")
        {
            Fresh();
            // Cleared first, so a language from an earlier start does not carry over when a file
            // path is passed instead.
            GlobalData.Debug_Language = "";
            if (arg == "ENGLISH" || arg == "JAPANESE") GlobalData.Debug_Language = arg;
            else GlobalData.EditInfo.arg = arg;
            form = new MainForm();
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Keys are released first, so a test that fails while holding Ctrl or Shift does not
            // leave them held for the next one.
            Hold(Keys.ShiftKey, false);
            Hold(Keys.ControlKey, false);
            // Closing may ask whether to save an edited layout; the answer No discards it.
            if (form != null && !form.IsDisposed) UiHelper.Answer(() => { form.Close(); form.Dispose(); }, null, "No");
            Thread.CurrentThread.CurrentUICulture = culture;
            Fresh();
        }

        // The window state a new process starts with: no Graphics left over a closed window's
        // bitmaps (Mono frees a bitmap nothing references while its Graphics still draws).
        static void Fresh()
        {
            GlobalData.MouseUI = new StructData._MouseUI();
            GlobalData.EditInfo = new StructData._EditInfo();
        }

        T F<T>(string name) { return (T)typeof(MainForm).GetField(name, Any).GetValue(form); }
        /// <summary>
        /// Reflection wraps any exception the handler throws in a TargetInvocationException.
        /// </summary>
        void Call(string method, params object[] args) { typeof(MainForm).GetMethod(method, Any).Invoke(form, args); }
        void Click(string item) { F<ToolStripItem>(item).PerformClick(); }
        /// <summary>
        /// Calls the KeyDown handler directly, so the form does not need focus.
        /// </summary>
        void Key(Keys key) { Call("MainForm_KeyDown", form, new KeyEventArgs(key)); }

        // A mouse event on the layout picture, in display pixels. Presses are spaced past the
        // 500 ms double-click guard.
        void Mouse(string ev, int x, int y, MouseButtons b = MouseButtons.Left)
        {
            // DateTime.MinValue as the last press time makes every press look far apart from the
            // one before.
            if (ev == "Down") typeof(MainForm).GetField("oldDate", Any).SetValue(form, DateTime.MinValue);
            // The handler name is built from ev, so ev must be Down, Move or Up; the event has one
            // click and a wheel delta of 0.
            Call("pictureBoxLayout_Mouse" + ev, F<PictureBox>("pictureBoxLayout"), new MouseEventArgs(b, 1, x, y, 0));
        }

        void Drag(int x1, int y1, int x2, int y2)
        {
            Mouse("Down", x1, y1);
            // One move at the midpoint comes before the end, so the handlers see motion in two
            // steps; Drag(96, 80, 32, 48) passes through (64, 64).
            Mouse("Move", (x1 + x2) / 2, (y1 + y2) / 2);
            Mouse("Move", x2, y2);
            Mouse("Up", x2, y2);
        }

        // Holds a modifier as Control.ModifierKeys reads it under Mono (the X11 key state table).
        static void Hold(Keys key, bool down)
        {
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Without an X11 keyboard the call does nothing.
            if (keyboard == null) return;
            var table = (byte[])keyboard.GetType().GetField("key_state_table", Any).GetValue(keyboard);
            // The table is indexed by the Keys value; the high bit 0x80 marks a key as down and 0
            // as up.
            table[(int)key] = (byte)(down ? 0x80 : 0);
        }

        // As an object dialog ends: the page redrawn, the list refreshed.
        void Refresh()
        {
            ViewData.PlotData(0);
            Call("ViewListOut");
        }

        static Rectangle Box(string name)
        {
            Rectangle r = new Rectangle();
            // get_item_rect returns -1 when no item has the name, so Rectangle.Empty in the
            // asserts means the item is gone.
            return EditData2.get_item_rect(name, ref r) == -1 ? Rectangle.Empty : r;
        }

        /// <summary>
        /// Reads the displayed page in display pixels, so zoom applies.
        /// </summary>
        Color Shown(int x, int y) { return ((Bitmap)F<PictureBox>("pictureBoxLayout").Image).GetPixel(x, y); }

        // Fills in a file dialog (Mono's own form) and presses Open/Save.
        static Action<Form> FileDialog(string file)
        {
            return f =>
            {
                // The first combo box that is not a drop-down list is taken as the file name box.
                UiHelper.AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
                // One helper serves both dialogs by pressing whichever of Open or Save the dialog
                // has.
                UiHelper.AllControls(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        [Theory]
        [InlineData("ENGLISH", "NoTitle.sop - Velnerix Layout Designer2", "New", "Line", "Exit the program. Save edited data?")]
        [InlineData("JAPANESE", "無題.sop - 三栄レイアウトデザイナ２", "新規作成", "直線", "プログラムを終了します。編集中のデータを保存しますか？")]
        public void StartsUntitledInItsLanguageAndExitAsksWhenUnsaved(string arg, string title, string tip, string tool, string ask)
        {
            // Checks the untitled title, the tooltip, the tool name and the 576 by 400 page at 100
            // percent, all in the start language.
            Start(arg);
            Assert.Equal(title, form.Text);
            Assert.Equal(tip, F<ToolStripButton>("toolStripButton1").ToolTipText);
            Assert.Equal(tool, F<TextBox>("textBox1").Text);
            Assert.Equal(new Size(576, 400), F<PictureBox>("pictureBoxLayout").Size);
            Assert.Empty(UiHelper.Answer(() => Click("アプリケーションの終了ToolStripMenuItem")));
            Assert.True(form.IsDisposed);

            // A second start plus one added rectangle leaves the layout unsaved; the exit question
            // is answered Cancel, so the window stays open.
            Start(arg);
            CoreTests.AddRect(32, 32, 48, 32);
            var asked = UiHelper.Answer(() => Click("アプリケーションの終了ToolStripMenuItem"), null, "Cancel");
            Assert.Equal(new[] { ask }, asked);
            Assert.True(form.Visible);
        }

        [Fact]
        public void StartsWithALayoutFileDrawnAndNamed()
        {
            CoreTests.NewLayout();
            string a = CoreTests.AddRect(32, 32, 48, 32);
            GlobalData.HeaderInfo.Zoom = 200;
            string file = Path.Combine(Path.GetTempPath(), "mainform-start.sop");
            // The file is written through the model before any window exists, with zoom 200.
            new FileData().FileSave(file);

            Start(file);
            Assert.Equal(file + " - Velnerix Layout Designer2", form.Text);
            Assert.Equal("200%", F<ComboBox>("comboBox1").Text);
            Assert.Equal(new[] { a }, F<CheckedListBox>("checkedListBox1").Items.Cast<string>());
            // At 200 percent, layout point (32, 32) is display point (64, 64), so (66, 80) falls
            // on the rectangle's left line, which is 2 units wide.
            Assert.Equal(Color.Black.ToArgb(), Shown(66, 80).ToArgb());
            // Nothing changed yet: leaving asks nothing.
            Assert.Empty(UiHelper.Answer(() => Click("アプリケーションの終了ToolStripMenuItem")));
        }

        [Fact]
        public void FileSaveAsNewOpenAndSave()
        {
            Start();
            string a = CoreTests.AddRect(32, 32, 48, 32);
            Refresh();
            string file = Path.Combine(Path.GetTempPath(), "mainform-file.sop");
            // Deleted first, so the file's existence afterwards shows the save wrote it.
            File.Delete(file);
            UiHelper.Drive(() => Click("名前を付けて保存ToolStripMenuItem"), FileDialog(file));
            Assert.True(File.Exists(file));
            Assert.Equal(file + " - Velnerix Layout Designer2", form.Text);
            // Saving disables the Undo button, since undo stops at the last save.
            Assert.False(F<ToolStripButton>("toolStripButton10").Enabled);

            // Saved: New asks nothing.
            Assert.Empty(UiHelper.Answer(() => Click("新規作成ToolStripMenuItem")));
            Assert.Empty(GlobalData.ObjectViewList);
            Assert.Equal("NoTitle.sop - Velnerix Layout Designer2", form.Text);

            UiHelper.Drive(() => Click("開くToolStripMenuItem"), FileDialog(file));
            Assert.Equal(file + " - Velnerix Layout Designer2", form.Text);
            Assert.Equal(new[] { a }, F<CheckedListBox>("checkedListBox1").Items.Cast<string>());

            // Unsaved change: New asks; Cancel keeps the layout.
            string b = CoreTests.AddRect(160, 32, 48, 32);
            Assert.Equal(new[] { "Create new data. Save edited data?" }, UiHelper.Answer(() => Click("新規作成ToolStripMenuItem"), null, "Cancel"));
            Assert.Equal(2, GlobalData.ObjectAllList.Count);
            // Save from the toolbar writes the file under its name.
            Click("toolStripButton3");
            Assert.True(GlobalData.EditInfo.saved_flg);
            // The model is cleared and the file read back to show that b was written.
            EditData2.NewEdit();
            new FileData().FileLoad(file);
            Assert.NotEqual(-1, EditData2.ObjectNameCheck(b));
        }

        [Fact]
        public void InitializeAllSerialNumbersAsks()
        {
            Start();
            GlobalData.TextInfo = new StructData._TextInfo
            {
                font_name = "DejaVu Sans", font_point = 10, text = "5", serial_format = "000",
                serial_number = (uint)StructData.SopHeader.SerialNumberEnableType.ON,
                object_incdec = 1, counter = 2, count_init = 5, count_max = 9, print_serial = 5
            };
            GlobalData.MouseUI.rect = new Rectangle(0, 0, 40, 20);
            EditData2.ItemAdd((uint)StructData.SOP_COMPONENT_TYPE.TEXT, "");
            // One update moves the text from 005 to 007, so the reset to 005 is visible.
            EditData2.TextSerialUpdate();
            var asked = UiHelper.Answer(() => Click("シリアル番号全初期化ToolStripMenuItem"), null, "Yes");
            Assert.Equal(new[] { "All serial numbers will be initialized.\nAre you sure you want to run it?" }, asked);
            Assert.Equal("005", ((StructData.SOP_OBJECT_TEXT)EditData2.ItemGet("TEXT000000")).Text);
        }

        [Theory]
        [InlineData("toolStripButton32", typeof(TextForm))]
        [InlineData("toolStripButton11", typeof(PTextForm))]
        [InlineData("toolStripButton33", typeof(ImageForm))]
        [InlineData("toolStripButton34", typeof(LineForm))]
        [InlineData("toolStripButton35", typeof(RectForm))]
        [InlineData("toolStripButton36", typeof(FillForm))]
        [InlineData("toolStripButton37", typeof(Barcode1dForm))]
        [InlineData("toolStripButton12", typeof(Barcode2dForm))]
        public void EachToolOpensItsDialogForTheDraggedBox(string tool, Type dialog)
        {
            Start();
            Click(tool);
            Type opened = null;
            Rectangle box = Rectangle.Empty;
            Point start = Point.Empty, end = Point.Empty;
            // Dragging from (96, 80) up and left to (32, 48) stores a normalized box with both end
            // pixels counted: width 96 - 32 + 1 = 65 and height 80 - 48 + 1 = 33. start_point and
            // end_point keep the drag's direction.
            UiHelper.Drive(() => Drag(96, 80, 32, 48), f =>
            {
                opened = f.GetType();
                box = GlobalData.MouseUI.rect;
                start = GlobalData.MouseUI.start_point;
                end = GlobalData.MouseUI.end_point;
                // The dialog is closed without OK, so nothing is added.
                f.Close();
            });
            Assert.Equal(dialog, opened);
            Assert.Equal(new Rectangle(32, 48, 65, 33), box);
            Assert.Equal(new[] { new Point(96, 80), new Point(32, 48) }, new[] { start, end });
        }

        [Fact]
        public void InsertPrinterTextListsTheNewObjectAtOnce()
        {
            Start();
            UiHelper.Drive(() => Click("プリンタテキストToolStripMenuItem"), f =>
            {
                UiHelper.AllControls(f).First(c => c.Name == "textBoxText").Text = "LABEL";
                UiHelper.AllControls(f).OfType<Button>().First(c => c.Name == "buttonOK").PerformClick();
            });
            // The list shows the new item without the Refresh the other tests call.
            Assert.Equal(new[] { "PTEXT000000" }, F<CheckedListBox>("checkedListBox1").Items.Cast<string>());
        }

        /// <summary>
        /// Name of the newest history entry, which after a paste is the pasted item.
        /// </summary>
        static string Last() { return ((StructData.StorageObjectItem)GlobalData.ObjectAllList[GlobalData.ObjectAllList.Count - 1]).name; }

        [Fact]
        public void SelectToolClicksBandsDragsNudgesCutsPastesAndDeletes()
        {
            Start();
            string a = CoreTests.AddRect(32, 32, 48, 32), b = CoreTests.AddRect(160, 32, 48, 32), c = CoreTests.AddRect(320, 200, 48, 32);
            Refresh();
            Click("toolStripButton31");
            Mouse("Down", 40, 40);
            Mouse("Up", 40, 40);
            Assert.Equal(new[] { a }, GlobalData.ObjectSelectList.Cast<string>());
            // The band covers b and c; a lies left of the band and stays selected from the click
            // before.
            Drag(140, 16, 400, 260);
            Assert.Equal(new[] { a, b, c }, GlobalData.ObjectSelectList.Cast<string>().OrderBy(n => n));
            Assert.Equal(3, F<CheckedListBox>("checkedListBox1").CheckedItems.Count);
            // Dragging one of them moves the whole selection.
            Drag(170, 40, 202, 72);
            // The drag moves everything by (32, 32): a from (32, 32) to (64, 64), b to (192, 64)
            // and c to (352, 232).
            Assert.Equal(new[] { new Point(64, 64), new Point(192, 64), new Point(352, 232) }, new[] { a, b, c }.Select(n => Box(n).Location));
            Key(Keys.Right);
            Key(Keys.Up);
            // Each arrow key nudges the selection one unit, so Right then Up takes a from (64, 64)
            // to (65, 63).
            Assert.Equal(new Point(65, 63), Box(a).Location);
            Assert.True(F<ToolStripButton>("toolStripButton10").Enabled);
            // Ctrl+X, then Paste from the context menu at the right-clicked point.
            Hold(Keys.ControlKey, true);
            Key(Keys.X);
            Hold(Keys.ControlKey, false);
            Mouse("Down", 32, 32, MouseButtons.Right);
            Mouse("Up", 32, 32, MouseButtons.Right);
            Click("貼り付けToolStripMenuItem1");
            Assert.Equal(Rectangle.Empty, Box(a));
            Assert.Equal(new[] { "RECT000003", "RECT000004", "RECT000005" }, GlobalData.ObjectViewList.Cast<StructData.StorageObjectItem>().Select(i => i.name).OrderBy(n => n));
            // The group's top-left corner, at (65, 63), lands on the right-clicked point (32, 32),
            // and the others keep their offsets. b at (+128, 0) goes to (160, 32) and c at (+288,
            // +168) to (320, 200). The copies get the new numbers 3 to 5.
            Assert.Equal(new[] { new Point(32, 32), new Point(320, 200), new Point(160, 32) }, new[] { "RECT000003", "RECT000004", "RECT000005" }.Select(n => Box(n).Location));
            // A band round the whole page selects all three, and Delete removes them.
            Drag(8, 8, 500, 300);
            Key(Keys.Delete);
            Assert.Empty(GlobalData.ObjectViewList);
            Assert.Equal(0, F<CheckedListBox>("checkedListBox1").Items.Count);
        }

        [Fact]
        public void EditCopyCutPasteDeleteAndUndoBackToTheSave()
        {
            Start();
            string a = CoreTests.AddRect(32, 32, 48, 32);
            Refresh();
            GlobalData.EditInfo.file_name = Path.Combine(Path.GetTempPath(), "mainform-edit.sop");
            // Saving first sets the point where undo stops.
            Click("toolStripButton3");
            // Right-click makes a the current item; Copy and Paste from the context menu.
            Mouse("Down", 40, 40, MouseButtons.Right);
            Assert.Equal(a, GlobalData.EditInfo.select_item);
            Click("コピーToolStripMenuItem1");
            // A right-click on empty page sets the paste point; the copy is placed with its
            // top-left corner there.
            Mouse("Down", 200, 96, MouseButtons.Right);
            Click("貼り付けToolStripMenuItem1");
            string b = Last();
            Assert.Equal(new Rectangle(200, 96, 48, 32), Box(b));
            Assert.True(F<ToolStripMenuItem>("元に戻すToolStripMenuItem").Enabled);
            // Cut from the toolbar, Paste from the Edit menu (to the page origin).
            Mouse("Down", 210, 100, MouseButtons.Right);
            Click("toolStripButton5");
            Assert.Equal(Rectangle.Empty, Box(b));
            Assert.Equal(new[] { a }, F<CheckedListBox>("checkedListBox1").Items.Cast<string>());
            Click("貼り付けToolStripMenuItem");
            string c = Last();
            // The Edit menu paste has no clicked point, so the copy goes to (0, 0).
            Assert.Equal(new Rectangle(0, 0, 48, 32), Box(c));
            // Delete key, then Ctrl+Z, the Undo button and Edit > Undo take the steps back.
            Mouse("Down", 10, 10, MouseButtons.Right);
            Key(Keys.Delete);
            Assert.Equal(Rectangle.Empty, Box(c));
            Hold(Keys.ControlKey, true);
            Key(Keys.Z);
            Hold(Keys.ControlKey, false);
            Assert.NotEqual(Rectangle.Empty, Box(c));
            // The Undo button takes back the paste of c, then Edit > Undo takes back the cut,
            // bringing b back.
            Click("toolStripButton10");
            Click("元に戻すToolStripMenuItem");
            Assert.Equal(new Rectangle(200, 96, 48, 32), Box(b));
            // This undo takes back the first paste and reaches the save.
            Click("元に戻すToolStripMenuItem");
            // Undo stops at the last save.
            Assert.False(F<ToolStripButton>("toolStripButton10").Enabled);
            // Calling the handler while the button is disabled changes nothing, so only a stays
            // listed.
            Call("toolStripButton10_Click_1", null, EventArgs.Empty);
            Assert.Equal(new[] { a }, F<CheckedListBox>("checkedListBox1").Items.Cast<string>());
        }

        [Fact]
        public void HandleResizesAndAMoveOffThePageIsRefused()
        {
            Start();
            string a = CoreTests.AddRect(32, 32, 48, 32);
            Refresh();
            // In a drawing tool Shift+drag works on existing items: the corner handle resizes.
            Hold(Keys.ShiftKey, true);
            // The rectangle spans x 32 to 79 and y 32 to 63, so (79, 63) is its bottom-right
            // corner; dragging it by (32, 32) makes it 80 by 64.
            Drag(79, 63, 111, 95);
            Assert.Equal(new Rectangle(32, 32, 80, 64), Box(a));
            // Dragged past the right edge of the page: refused, it stays put.
            Drag(60, 60, 560, 60);
            // A move of 500 would put the right edge at 532 + 80 = 612, past the 576-wide page.
            Assert.Equal(new Rectangle(32, 32, 80, 64), Box(a));
            // Shift is still held, so a drag of 32 within the page moves the rectangle to x 64.
            Drag(60, 60, 92, 60);
            Assert.Equal(new Rectangle(64, 32, 80, 64), Box(a));
        }

        [Fact]
        public void ZoomGridRulersAndResize()
        {
            Start();
            var layout = F<PictureBox>("pictureBoxLayout");
            var panel = F<Panel>("panel1");
            // A selected rectangle: Ctrl+Up below zooms and leaves it where it is.
            string a = CoreTests.AddRect(32, 32, 48, 32);
            Refresh();
            Click("toolStripButton31");
            Mouse("Down", 40, 40);
            Mouse("Up", 40, 40);
            // Index 6 of the zoom list is 200 percent: the 576 by 400 page shows at 1152 by 800.
            F<ComboBox>("comboBox1").SelectedIndex = 6;
            Application.DoEvents();
            Assert.Equal(new Size(1152, 800), layout.Size);
            // The page scrolls up and left, and the rulers follow the panel's scroll bars.
            foreach (string bar in new[] { "hscrollbar", "vscrollbar" })
                typeof(ScrollBar).GetMethod("SmallIncrement", Any).Invoke(typeof(ScrollableControl).GetField(bar, Any).GetValue(panel), null);
            Assert.True(panel.AutoScrollPosition.X < 0 && panel.AutoScrollPosition.Y < 0);
            // The rulers record the scroll amounts as positive offsets, the negatives of
            // AutoScrollPosition.
            Assert.Equal(new[] { -panel.AutoScrollPosition.X, -panel.AutoScrollPosition.Y }, new[] { GlobalData.MouseUI.rule_x_scroll, GlobalData.MouseUI.rule_y_scroll });

            // toolStripButton18 steps zoom to the next list entry; the picture width follows as
            // 576 times zoom over 100.
            Click("toolStripButton18");
            Assert.Equal(GlobalData.EditZoomList[7], (int)GlobalData.HeaderInfo.Zoom);
            Assert.Equal(576 * GlobalData.EditZoomList[7] / 100, layout.Width);
            // Two steps down and one up with Ctrl+Up end on entry 6, which is 200 percent.
            Click("toolStripButton19");
            Click("toolStripButton19");
            Hold(Keys.ControlKey, true);
            Key(Keys.Up);
            Hold(Keys.ControlKey, false);
            Assert.Equal(200, (int)GlobalData.HeaderInfo.Zoom);
            Assert.Equal(new Point(32, 32), Box(a).Location);

            // toolStripButton17 toggles the grid on the back picture; (32, 32) lies on a line of
            // the 16-unit grid.
            Click("toolStripButton17");
            Bitmap back = (Bitmap)F<PictureBox>("pictureBoxBack").Image;
            Assert.NotEqual(Color.White.ToArgb(), back.GetPixel(32, 32).ToArgb());
            Click("toolStripButton17");
            Assert.Equal(Color.White.ToArgb(), back.GetPixel(32, 32).ToArgb());

            // A larger window: the panel, the list and the rulers grow with it.
            int w = panel.Width, rule = F<PictureBox>("pictureBoxRuleX").Image.Width;
            form.Size = new Size(form.Width + 100, form.Height + 50);
            Application.DoEvents();
            Assert.Equal(new[] { w + 100, rule + 100 }, new[] { panel.Width, F<PictureBox>("pictureBoxRuleX").Image.Width });
        }

        [Fact]
        public void MaskListLocksHidesAndListsTheSelection()
        {
            Start();
            string a = CoreTests.AddRect(32, 32, 48, 32), b = CoreTests.AddRect(160, 32, 48, 32);
            Refresh();
            var list = F<CheckedListBox>("checkedListBox1");
            var mode = F<ComboBox>("comboBox2");
            // Mode 0 makes list checks lock items against the mouse.
            Assert.Equal(0, mode.SelectedIndex);
            list.SelectedIndex = 0;
            list.SetItemChecked(0, true);
            Assert.Equal(new[] { a }, GlobalData.MouseMaskList.Cast<string>());
            // Locked: the mouse no longer reaches it.
            Mouse("Down", 40, 40, MouseButtons.Right);
            Assert.Equal("", GlobalData.EditInfo.select_item);

            // Mode 1 makes checks hide items. Switching clears the checks, and b is still drawn at
            // (160, 40), on its left line.
            mode.SelectedIndex = 1;
            Assert.Equal(0, list.CheckedItems.Count);
            Assert.Equal(Color.Black.ToArgb(), Shown(160, 40).ToArgb());
            list.SelectedIndex = 1;
            list.SetItemChecked(1, true);
            Assert.Equal(new[] { b }, GlobalData.ViewMaskList.Cast<string>());
            Assert.NotEqual(Color.Black.ToArgb(), Shown(160, 40).ToArgb());

            // The select tool lists the selection; the locked item is left out of a band.
            Click("toolStripButton31");
            // Choosing the select tool switches the list to mode 2, where checks show the
            // selection.
            Assert.Equal(2, mode.SelectedIndex);
            Drag(8, 8, 300, 100);
            Assert.Equal(new[] { b }, GlobalData.ObjectSelectList.Cast<string>());
            Assert.Equal(new[] { b }, list.CheckedItems.Cast<string>());
        }
    }
}
