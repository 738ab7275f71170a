/*
 * Edits the page header and grid settings held in GlobalData. On Load it fills the controls from
 * GlobalData.HeaderInfo and GlobalData.ConfigInfo, turning stored dot counts into whole
 * millimetres. On OK it validates every field, multiplies back to dots and writes the results.
 * DotPerMm supplies the factor in both directions, so a value shows the same millimetres on
 * reopening only while the resolution setting stays the same. After writing, OK compares the new
 * values with those read before the writes and runs only the follow-up steps the change needs:
 * printer-type update, macro deletion, screen rebuild, redraw and clearing the saved flag.
 */
using System;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// 用紙設定: ﾌﾟﾘﾝﾀ、用紙ｻｲｽﾞと余白(mm表示、ﾄﾞｯﾄで保持)、印刷前後の画像、ｸﾞﾘｯﾄﾞ
    /// </summary>
    public partial class PaperSettingForm : Form
    {
        //ﾌﾟﾘﾝﾀ名(添字 = DefineData.PRINTER_* = SopHeader.PrinterType)
        private static readonly string[] printer_names =
        {
            "SK1-21", "SK1-31", "SK1-41", "SK4-21", "SK4-31", "BL2-58", "SD3-21", "SD3-22",
            "SM1-21", "BLM-80", "SM2-41", "SM3-21", "SM4-21", "SM4-31", "SK5-31", "SM2-300"
        };

        public PaperSettingForm()
        {
            InitializeComponent();
        }

        //1mmのﾄﾞｯﾄ数(互換:8、高解像度:12)
        private static int DotPerMm()
        {
            // Only the COMPATIBILITY resolution gives 8 dots per millimetre; every other
            // CURRENT_DPI value gives 12. An 80 mm width is therefore stored as 640 dots in one
            // mode and 960 in the other.
            if (GlobalData.CURRENT_DPI == (int)GlobalData.CURRENT_RESOLUTION.COMPATIBILITY)
            {
                return 8;
            }
            return 12;
        }

        //用紙の長さの上限(mm): 機種の系列で決まる。系列の定数が無い機種はｱﾌﾟﾘの上限
        private static int HeightMax(int printer)
        {
            // The first three characters of the name select the series, so "SM2-41" and "SM2-300"
            // share one limit. The printer index must lie within printer_names (0 to 15), or the
            // array lookup throws.
            switch (printer_names[printer].Substring(0, 3))
            {
                case "SM2": return DefineData.PAPER_HEIGHT_MAX_SM2;
                case "SD3": return DefineData.PAPER_HEIGHT_MAX_SD3;
                case "SK1": return DefineData.PAPER_HEIGHT_MAX_SK1;
                case "BL2": return DefineData.PAPER_HEIGHT_MAX_BL2;
                case "SM3": return DefineData.PAPER_HEIGHT_MAX_SM3;
                case "SK4": return DefineData.PAPER_HEIGHT_MAX_SK4;
                default: return DefineData.PAPER_HEIGHT_MAX_APP;
            }
        }

        private void PaperSettingForm_Load(object sender, EventArgs e)
        {
            // The same factor must be used here and in buttonOK_Click, otherwise saved dots and
            // shown millimetres disagree.
            int dot = DotPerMm();

            // Only "ja-JP" gets Japanese captions; any other SelectLang value, including an empty
            // one, falls through to English. The OK button keeps the "OK" text set in
            // InitializeComponent.
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.Text = "用紙設定";
                label1.Text = "プリンタ";
                groupBox1.Text = "用紙サイズ (mm)";
                label2.Text = "幅";
                label3.Text = "長さ";
                groupBox2.Text = "余白 (mm)";
                label4.Text = "上";
                label5.Text = "下";
                label6.Text = "左";
                label7.Text = "右";
                groupBox3.Text = "画像印刷";
                checkBoxBeforeImage.Text = "印刷前の画像を印刷する";
                checkBoxAfterImage.Text = "印刷後の画像を印刷する";
                label8.Text = "印刷前の濃度 (0-127)";
                label9.Text = "印刷後の濃度 (0-127)";
                groupBox4.Text = "グリッド";
                label10.Text = "間隔 (mm)";
                checkBoxGridView.Text = "グリッドを表示する";
                checkBoxMagnet.Text = "グリッドに合わせる";
                buttonCANCEL.Text = "キャンセル";
            }
            else
            {
                this.Text = "Page Setup";
                label1.Text = "Printer";
                groupBox1.Text = "Paper size (mm)";
                label2.Text = "Width";
                label3.Text = "Height";
                groupBox2.Text = "Margins (mm)";
                label4.Text = "Top";
                label5.Text = "Bottom";
                label6.Text = "Left";
                label7.Text = "Right";
                groupBox3.Text = "Image print";
                checkBoxBeforeImage.Text = "Print the image before printing";
                checkBoxAfterImage.Text = "Print the image after printing";
                label8.Text = "Density before (0-127)";
                label9.Text = "Density after (0-127)";
                groupBox4.Text = "Grid";
                label10.Text = "Spacing (mm)";
                checkBoxGridView.Text = "Show grid";
                checkBoxMagnet.Text = "Snap to grid";
                buttonCANCEL.Text = "Cancel";
            }

            // The items are added in printer_names order, so the combo's index equals the stored
            // Printer value and can be written back unchanged.
            comboBoxPrinter.Items.AddRange(printer_names);
            // Printer must be a valid index into the items just added, or setting SelectedIndex
            // throws.
            comboBoxPrinter.SelectedIndex = GlobalData.HeaderInfo.Printer;
            // Integer division truncates: 645 dots at 8 dots/mm shows as 80, and saving then
            // stores 640, so leftover dots are lost whenever OK is pressed.
            textBoxWidth.Text = (GlobalData.HeaderInfo.PageWidth / dot).ToString();
            textBoxHeight.Text = (GlobalData.HeaderInfo.PageHeight / dot).ToString();
            textBoxTop.Text = (GlobalData.HeaderInfo.MarginTop / dot).ToString();
            textBoxBottom.Text = (GlobalData.HeaderInfo.MarginBottom / dot).ToString();
            textBoxLeft.Text = (GlobalData.HeaderInfo.MarginLeft / dot).ToString();
            textBoxRight.Text = (GlobalData.HeaderInfo.MarginRight / dot).ToString();
            // The box is ticked for any stored value other than Hi, and OK writes 1 for a ticked
            // box. Non-Hi values other than 1 therefore become 1 after saving.
            checkBoxBeforeImage.Checked = (GlobalData.HeaderInfo.BeforeImagePrint != (byte)StructData.SopHeader.ImagePrintMode.Hi);
            checkBoxAfterImage.Checked = (GlobalData.HeaderInfo.AfterImagePrint != (byte)StructData.SopHeader.ImagePrintMode.Hi);
            textBoxBeforeDensity.Text = GlobalData.HeaderInfo.BeforeDensity.ToString();
            textBoxAfterDensity.Text = GlobalData.HeaderInfo.AfterDensity.ToString();
            // The grid spacing is also kept in dots and shown in millimetres, with the same
            // truncation as the page fields.
            textBoxGrid.Text = (GlobalData.ConfigInfo.grid / dot).ToString();
            checkBoxGridView.Checked = GlobalData.ConfigInfo.grid_view;
            checkBoxMagnet.Checked = GlobalData.ConfigInfo.magnet;
        }

        //数値の取得: 空や範囲外はﾒｯｾｰｼﾞを出して false
        private bool GetValue(TextBox box, int min, int max, string name_ja, string name_en, out int value)
        {
            // TryParse fails on empty or non-numeric text, so the range message covers those cases
            // too. Both bounds are inclusive.
            if (int.TryParse(box.Text, out value) && value >= min && value <= max)
            {
                return true;
            }
            // Focus moves to the offending box, so the user lands on the first field that failed.
            DialogCommon.ShowError(name_ja + "は" + min + "～" + max + "の範囲で入力してください。", name_en + " must be from " + min + " to " + max + ".");
            box.Focus();
            return false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int dot = DotPerMm();
            // The combo index is used directly as the printer type and as the HeightMax argument.
            int printer = comboBoxPrinter.SelectedIndex;
            int width_max = DefineData.PAPER_WIDTH_MAX;
            int width, height, top, bottom, left, right, before_density, after_density, grid;

            // This printer type replaces the general width ceiling with DefineData.SK5_WIDTH; the
            // minimum stays the same.
            if (printer == DefineData.PRINTER_SK5_31)
            {
                width_max = DefineData.SK5_WIDTH;
            }
            // The || chain stops at the first invalid field, so only one message appears. Nothing
            // in GlobalData is written unless all nine values pass.
            if (!GetValue(textBoxWidth, DefineData.PAPER_WIDTH_MIN, width_max, "幅", "Width", out width)
                || !GetValue(textBoxHeight, DefineData.PAPER_HEIGHT_MIN, HeightMax(printer), "長さ", "Height", out height)
                || !GetValue(textBoxTop, 0, 999, "上余白", "Top margin", out top)
                || !GetValue(textBoxBottom, 0, 999, "下余白", "Bottom margin", out bottom)
                || !GetValue(textBoxLeft, 0, 999, "左余白", "Left margin", out left)
                || !GetValue(textBoxRight, 0, 999, "右余白", "Right margin", out right)
                || !GetValue(textBoxBeforeDensity, 0, 127, "印刷前の濃度", "Density before", out before_density)
                || !GetValue(textBoxAfterDensity, 0, 127, "印刷後の濃度", "Density after", out after_density)
                || !GetValue(textBoxGrid, DefineData.PAPER_GRID_MIN, DefineData.PAPER_GRID_MAX, "グリッド間隔", "Grid spacing", out grid))
            {
                return;
            }

            // These are read before any field is written; the checks below compare against them to
            // decide which follow-up steps run.
            StructData._HeaderInfo old_header = GlobalData.HeaderInfo;
            StructData._ConfigInfo old_config = GlobalData.ConfigInfo;
            // isDATECS reads GlobalData.HeaderInfo.Printer, so the old result must be taken before
            // Printer is overwritten.
            bool old_datecs = PrintData.isDATECS();

            // Millimetres become dots by multiplication: a 3 mm top margin at 12 dots/mm is stored
            // as 36.
            GlobalData.HeaderInfo.Printer = (UInt16)printer;
            GlobalData.HeaderInfo.PageWidth = (UInt32)(width * dot);
            GlobalData.HeaderInfo.PageHeight = (UInt32)(height * dot);
            GlobalData.HeaderInfo.MarginTop = (UInt32)(top * dot);
            GlobalData.HeaderInfo.MarginBottom = (UInt32)(bottom * dot);
            GlobalData.HeaderInfo.MarginLeft = (UInt32)(left * dot);
            GlobalData.HeaderInfo.MarginRight = (UInt32)(right * dot);
            // A ticked box writes 1; an unticked box writes the Hi value.
            GlobalData.HeaderInfo.BeforeImagePrint = (byte)(checkBoxBeforeImage.Checked ? 1 : (int)StructData.SopHeader.ImagePrintMode.Hi);
            GlobalData.HeaderInfo.AfterImagePrint = (byte)(checkBoxAfterImage.Checked ? 1 : (int)StructData.SopHeader.ImagePrintMode.Hi);
            GlobalData.HeaderInfo.BeforeDensity = (byte)before_density;
            GlobalData.HeaderInfo.AfterDensity = (byte)after_density;
            // ConfigInfo.grid is stored in dots like the header fields, using the same factor.
            GlobalData.ConfigInfo.grid = grid * dot;
            GlobalData.ConfigInfo.grid_view = checkBoxGridView.Checked;
            GlobalData.ConfigInfo.magnet = checkBoxMagnet.Checked;

            //ﾌﾟﾘﾝﾀ変更: ﾌﾟﾘﾝﾀ文字の倍率を制限し、ｺﾏﾝﾄﾞ表(SANEI/DATECS)が変わればﾏｸﾛを削除
            if (old_header.Printer != GlobalData.HeaderInfo.Printer)
            {
                // This runs only when the printer type actually changed, and after the new Printer
                // value has been written.
                EditData2.PrinterTypeChangeUpdate();
                // The new isDATECS result is compared with the one taken before the writes. Macros
                // are deleted only when the printer moves between the two command tables.
                if (old_datecs != PrintData.isDATECS())
                {
                    EditData2.DocMacroDelete();
                }
            }
            //用紙ｻｲｽﾞ変更: 画面を作り直す
            if (old_header.PageWidth != GlobalData.HeaderInfo.PageWidth || old_header.PageHeight != GlobalData.HeaderInfo.PageHeight)
            {
                // The screen is rebuilt at the new dot size before the redraw below, so the plot
                // uses the new dimensions.
                ViewData.ScreenSet((int)GlobalData.HeaderInfo.PageWidth, (int)GlobalData.HeaderInfo.PageHeight);
            }
            // Any changed header or config field, including margins, density or grid flags,
            // triggers a redraw and clears saved_flg. An unchanged OK leaves the document marked
            // as saved.
            if (!old_header.Equals(GlobalData.HeaderInfo) || !old_config.Equals(GlobalData.ConfigInfo))
            {
                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                GlobalData.EditInfo.saved_flg = false;
            }
            // The form also closes when nothing changed.
            this.Close();
        }

        private void buttonCANCEL_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (character 8) are let through. Pasted text is not filtered
            // here, so GetValue still parses and range-checks each box.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void PaperSettingForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape reaches this handler from any focused control because the form has KeyPreview
            // set. It closes without writing anything, like Cancel.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
