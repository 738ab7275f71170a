/*
 * Opens the page-setup, preferences and version dialogs modally through UiHelper, sets their
 * controls by name, and checks the header, config and edit state they leave in GlobalData.
 * Page-setup values are typed in millimetres and asserted in dots at 8 per millimetre, then
 * checked again after a save and reload. Preference tests run in a throwaway current directory
 * because ConfigForm reads and writes layout2.ini there, and they reload the file with
 * FileData.ini_file_load to prove what was written. Refused input is checked by the message shown
 * and by the dialog staying open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LayoutDesigner2;
using Xunit;

namespace LayoutDesigner2.Tests
{
    /// <summary>
    /// Page setup, preferences (layout2.ini) and the version dialog, opened as MainForm opens them.
    /// </summary>
    public class SettingsTests
    {
        static T C<T>(Form f, string name) where T : Control
        {
            // Searches child controls recursively; a name with no match makes [0] throw.
            return (T)f.Controls.Find(name, true)[0];
        }

        static string AddMacro()
        {
            // Returns the name of the new macro item so a test can later check whether it survived
            // a printer change.
            EditData2.ItemAdd((uint)StructData.SOP_COMPONENT_TYPE.MACRO, "");
            return EditData2.MacroNameGet();
        }

        // As PTextForm stores a printer-font text at 4x width.
        static string AddPtext()
        {
            GlobalData.TextInfo.text = "AB";
            // Width zoom 4 is above the 2x limit that a printer change imposes, so the first test
            // can see it clamped.
            GlobalData.TextInfo.printer_font_width_zoom = 4;
            GlobalData.TextInfo.printer_font_height_zoom = 1;
            GlobalData.MouseUI.rect = new Rectangle(0, 0, 96, 24);
            EditData2.ItemAdd((uint)StructData.SOP_COMPONENT_TYPE.PTEXT, "");
            // The item just added is last in ObjectAllList.
            return ((StructData.StorageObjectItem)GlobalData.ObjectAllList[GlobalData.ObjectAllList.Count - 1]).name;
        }

        static StructData._HeaderInfo Paper(Action<Form> fill, List<string> messages = null)
        {
            var form = new PaperSettingForm { StartPosition = FormStartPosition.CenterScreen };
            UiHelper.ShowDialog(form, fill, messages);
            // Disposed after ShowDialog returns; the header is read only afterwards.
            form.Dispose();
            return GlobalData.HeaderInfo;
        }

        [Fact]
        public void PageSetupSetsSizePrinterAndGridAndTheyAreSavedWithTheLayout()
        {
            CoreTests.NewLayout();
            // Sizes the screen to the current page, so the later bitmap assert shows a resize.
            ViewData.ScreenSet((int)GlobalData.HeaderInfo.PageWidth, (int)GlobalData.HeaderInfo.PageHeight);
            string macro = AddMacro();
            string ptext = AddPtext();
            // Set true so the test can see page setup clear it.
            GlobalData.EditInfo.saved_flg = true;

            Paper(f =>
            {
                Assert.Equal("72", C<TextBox>(f, "textBoxWidth").Text);
                C<ComboBox>(f, "comboBoxPrinter").SelectedItem = "SM3-21";
                // In dots at 8 per millimetre: width 80 gives 640, height 120 gives 960, left
                // margin 2 gives 16, grid 3 gives 24.
                C<TextBox>(f, "textBoxWidth").Text = "80";
                C<TextBox>(f, "textBoxHeight").Text = "120";
                C<TextBox>(f, "textBoxLeft").Text = "2";
                C<CheckBox>(f, "checkBoxAfterImage").Checked = true;
                C<TextBox>(f, "textBoxAfterDensity").Text = "100";
                C<TextBox>(f, "textBoxGrid").Text = "3";
                C<CheckBox>(f, "checkBoxGridView").Checked = true;
                C<CheckBox>(f, "checkBoxMagnet").Checked = true;
                C<Button>(f, "buttonOK").PerformClick();
            });

            // The same checks run after the dialog closes and again after save and reload.
            Action check = () =>
            {
                Assert.Equal((int)StructData.SopHeader.PrinterType.SM3_21, GlobalData.HeaderInfo.Printer);
                Assert.Equal(640u, GlobalData.HeaderInfo.PageWidth);
                Assert.Equal(960u, GlobalData.HeaderInfo.PageHeight);
                Assert.Equal(16u, GlobalData.HeaderInfo.MarginLeft);
                Assert.Equal(1, GlobalData.HeaderInfo.AfterImagePrint);
                Assert.Equal(0, GlobalData.HeaderInfo.BeforeImagePrint);
                Assert.Equal(100, GlobalData.HeaderInfo.AfterDensity);
                Assert.Equal(24, GlobalData.ConfigInfo.grid);
                Assert.True(GlobalData.ConfigInfo.grid_view && GlobalData.ConfigInfo.magnet);
            };
            check();
            Assert.False(GlobalData.EditInfo.saved_flg);
            // The edit bitmap is rebuilt at the new page size in dots.
            Assert.Equal(new Size(640, 960), GlobalData.EditInfo.edit_bitmap.Size);
            // A printer change limits printer-font zoom to 2x; SANEI to SANEI keeps the macro.
            Assert.Equal(2u, ((StructData.SOP_OBJECT_TEXT_PRINTER)EditData2.ItemGet(ptext)).WidthZoom);
            // ObjectNameCheck returns -1 for a missing item; this printer change must keep the
            // macro.
            Assert.NotEqual(-1, EditData2.ObjectNameCheck(macro));

            string file = Path.Combine(Path.GetTempPath(), "settings_page.sop");
            // The values must survive a save and a reload into a fresh layout; the file is deleted
            // before the second check.
            new FileData().FileSave(file);
            CoreTests.NewLayout();
            new FileData().FileLoad(file);
            File.Delete(file);
            check();
        }

        /// <summary>
        /// Each row gives an empty or zero width, or a height over the chosen printer's limit. The
        /// limit depends on the printer, and the message follows the language.
        /// </summary>
        [Theory]
        [InlineData("en-US", "SK1-41", "", "50", "Width must be from 1 to 104.")]
        [InlineData("ja-JP", "SK1-41", "0", "50", "幅は1～104の範囲で入力してください。")]
        [InlineData("en-US", "BL2-58", "48", "61", "Height must be from 1 to 60.")]
        public void PageSetupRefusesBadSizesAndCancelKeepsThePage(string lang, string printer, string width, string height, string message)
        {
            CoreTests.NewLayout(lang);
            // Taken before the dialog opens, so the assert afterwards shows that a refused setup
            // and Cancel leave the page unchanged.
            var before = GlobalData.HeaderInfo;
            var messages = new List<string>();

            Paper(f =>
            {
                C<ComboBox>(f, "comboBoxPrinter").SelectedItem = printer;
                C<TextBox>(f, "textBoxWidth").Text = width;
                C<TextBox>(f, "textBoxHeight").Text = height;
                C<Button>(f, "buttonOK").PerformClick();
                // After OK with bad input the form must still be visible, and Cancel then closes
                // it.
                Assert.True(f.Visible);
                C<Button>(f, "buttonCANCEL").PerformClick();
            }, messages);

            Assert.Equal(new[] { message }, messages);
            Assert.Equal(before, GlobalData.HeaderInfo);
            // A refused setup must not mark the layout as changed.
            Assert.True(GlobalData.EditInfo.saved_flg);
        }

        [Fact]
        public void PrinterChangeBetweenSaneiAndDatecsDropsTheDocumentMacro()
        {
            CoreTests.NewLayout();
            string macro = AddMacro();

            Paper(f =>
            {
                // Unlike the change in the first test, this printer choice removes the document
                // macro, so ObjectNameCheck must give -1.
                C<ComboBox>(f, "comboBoxPrinter").SelectedItem = "BL2-58";
                C<Button>(f, "buttonOK").PerformClick();
            });

            Assert.Equal((int)StructData.SopHeader.PrinterType.BL2_58, GlobalData.HeaderInfo.Printer);
            Assert.Equal(-1, EditData2.ObjectNameCheck(macro));
        }

        // ConfigForm reads and writes layout2.ini in the current directory, as the program does.
        static void InTempDir(Action action)
        {
            string old = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "settings_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            // The finally block restores the old directory and deletes the temp folder, even when
            // the action throws.
            try { action(); }
            finally { Environment.CurrentDirectory = old; Directory.Delete(dir, true); }
        }

        static void Config(Action<Form> fill, List<string> messages = null)
        {
            var form = new ConfigForm { StartPosition = FormStartPosition.CenterScreen };
            UiHelper.ShowDialog(form, fill, messages);
            form.Dispose();
        }

        [Fact]
        public void PreferencesAreWrittenToTheIniFileAndReadBackAtStart()
        {
            InTempDir(() =>
            {
                CoreTests.NewLayout();
                // In the empty folder this first load leaves defaults; its return value is not
                // checked.
                FileData.ini_file_load("layout2.ini");

                Config(f =>
                {
                    // Page mode starts checked by default, and this test turns it off.
                    Assert.True(C<CheckBox>(f, "checkBoxPageMode").Checked);
                    C<CheckBox>(f, "checkBoxImagePrint").Checked = false;
                    C<CheckBox>(f, "checkBoxAutoSave").Checked = true;
                    C<CheckBox>(f, "checkBoxCompressPrint").Checked = true;
                    C<CheckBox>(f, "checkBoxPageMode").Checked = false;
                    // The surrounding spaces must be trimmed; the reload returns the URL without
                    // them.
                    C<TextBox>(f, "textBoxServer").Text = " http://127.0.0.1:8080 ";
                    C<TextBox>(f, "textBoxEncryptKey").Text = "abc";
                    C<Button>(f, "buttonOK").PerformClick();
                });

                // Nulled so the reload below must set them again from the file.
                GlobalData.EditInfo.SQRC_SERVER = GlobalData.EditInfo.SQRC_ENCRYPT_KEY = null;
                // A positive return marks a successful read.
                Assert.True(FileData.ini_file_load("layout2.ini") > 0);
                Assert.Equal(DefineData.IMAGE_PRINT_OFF, GlobalData.EditInfo.image_print);
                Assert.Equal(DefineData.AUTO_SAVE_ON, GlobalData.EditInfo.auto_save);
                Assert.Equal(DefineData.COMPRESS_PRINT_ON, GlobalData.EditInfo.compress_print);
                Assert.Equal(DefineData.PAGE_MODE_OFF, GlobalData.EditInfo.page_mode);
                Assert.Equal("http://127.0.0.1:8080", GlobalData.EditInfo.SQRC_SERVER);
                Assert.Equal("abc", GlobalData.EditInfo.SQRC_ENCRYPT_KEY);
            });
        }

        [Fact]
        public void PreferencesKeepAnEqualsSignAndReportAFailedSave()
        {
            InTempDir(() =>
            {
                CoreTests.NewLayout();
                FileData.ini_file_load("layout2.ini");
                var messages = new List<string>();

                // A padded base64 key keeps its "=", and the keys after its line are read too.
                Config(f =>
                {
                    // The "=" padding must survive the key/value split, and the key on a later
                    // line must still be read.
                    C<TextBox>(f, "textBoxJwtKey").Text = "a2V5==";
                    C<TextBox>(f, "textBoxEncryptKey").Text = "enc";
                    C<Button>(f, "buttonOK").PerformClick();
                }, messages);
                Assert.Empty(messages);
                GlobalData.EditInfo.SQRC_JWT_KEY = GlobalData.EditInfo.SQRC_ENCRYPT_KEY = null;
                Assert.True(FileData.ini_file_load("layout2.ini") > 0);
                Assert.Equal(new[] { "a2V5==", "enc" }, new[] { GlobalData.EditInfo.SQRC_JWT_KEY, GlobalData.EditInfo.SQRC_ENCRYPT_KEY });

                File.Delete("layout2.ini");
                // A directory with the ini file's name makes the write fail, which must give
                // exactly one message.
                Directory.CreateDirectory("layout2.ini");
                messages.Clear();
                Config(f => C<Button>(f, "buttonOK").PerformClick(), messages);
                Assert.Equal(new[] { "File writing failed." }, messages);
            });
        }

        [Theory]
        [InlineData("en-US", DefineData.APPLICATION_NAME_ENG, "Version 1.08.00")]
        [InlineData("ja-JP", DefineData.APPLICATION_NAME, "バージョン 1.08.00")]
        public void VersionDialogShowsTheNameAndVersion(string lang, string name, string version)
        {
            CoreTests.NewLayout(lang);
            var form = new VersionForm { StartPosition = FormStartPosition.CenterScreen };
            string[] texts = null;
            UiHelper.ShowDialog(form, f =>
            {
                // The labels are read while the form is open, and OK must hide it.
                texts = new[] { C<Label>(f, "label1").Text, C<Label>(f, "label2").Text };
                C<Button>(f, "buttonOK").PerformClick();
                Assert.False(f.Visible);
            });
            form.Dispose();
            Assert.Equal(new[] { name, version }, texts);
        }
    }
}
