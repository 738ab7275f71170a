/*
 * Lets the user pick a printer and a copy count, then sends one page per copy and advances the
 * serial text after each page that is sent. Load fills the printer list with installed printers
 * whose name contains a fixed substring, then preselects the one stored in
 * GlobalData.UsePrinterName, or the first one. Any selection change writes the chosen name back to
 * that global. The print loop checks the printer before every copy and stops at the first failure.
 * After the loop, the layout is auto-saved when that option is on, the edit view is redrawn and
 * the form closes, whether or not every copy printed.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// 印刷: ﾌﾟﾘﾝﾀと部数を選び、1部ごとにﾍﾟｰｼﾞを送ってｼﾘｱﾙ番号を進める
    /// </summary>
    public partial class PrintForm : Form
    {
        public PrintForm()
        {
            InitializeComponent();

            if (GlobalData.SelectLang == "ja-JP")
            {
                this.Text = "印刷";
                this.label1.Text = "プリンタ";
                this.label2.Text = "部数";
                this.buttonPRINT.Text = "印刷";
                this.buttonCANCEL.Text = "キャンセル";
            }
            else
            {
                this.Text = "Print";
                this.label1.Text = "Printer";
                this.label2.Text = "Copies";
                this.buttonPRINT.Text = "Print";
                this.buttonCANCEL.Text = "Cancel";
            }
        }

        private void PrintForm_Load(object sender, EventArgs e)
        {
            int i;

            //printer list
            comboBox_printer_name.Items.Clear();
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                if (name.Contains("VELNERIX"))
                {
                    comboBox_printer_name.Items.Add(name);
                }
            }

            i = 0;
            // If no entry matches, the loop ends with i equal to Items.Count, and the check below
            // uses that to pick the first printer instead.
            while (i < comboBox_printer_name.Items.Count)
            {
                if (GlobalData.UsePrinterName == comboBox_printer_name.Items[i].ToString())
                {
                    comboBox_printer_name.SelectedIndex = i;
                    break;
                }
                i++;
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which stores the name in
            // GlobalData.UsePrinterName. With an empty list nothing is selected and the stored
            // name is left unchanged.
            if (comboBox_printer_name.Items.Count > 0 && i == comboBox_printer_name.Items.Count)
            {
                comboBox_printer_name.SelectedIndex = 0;
            }
        }

        private void comboBox_printer_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalData.UsePrinterName = comboBox_printer_name.Items[comboBox_printer_name.SelectedIndex].ToString();
        }

        private void comboBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (0x08) get through; every other key is swallowed.
            // MaxLength 4 caps the copy count at 9999.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        private void buttonPRINT_Click(object sender, EventArgs e)
        {
            int copies;
            byte status;
            string printer = "";

            if (comboBox_printer_name.SelectedIndex != -1)
            {
                printer = comboBox_printer_name.Items[comboBox_printer_name.SelectedIndex].ToString();
            }
            // Empty, non-numeric or zero text falls back to one copy, so "0" prints a single page.
            if (!int.TryParse(textBox_copies.Text, out copies) || copies < 1)
            {
                copies = 1;
            }

            // Each copy repeats the online and status checks. With copies = 3 and a failure on the
            // second pass, one page is sent and the serial advances once.
            for (int i = 0; i < copies; i++)
            {
                if (printer == "" || !SelectData.CheckPrinterOnline(printer))
                {
                    DialogCommon.ShowError("プリンタがオフラインか、見つかりません。", "The printer is offline or not found.");
                    break;
                }
                // 応答が無いとき(false)はそのまま送る
                if (SelectData.GetStatus(printer, out status) && status != 0)
                {
                    // The status byte is shown as two hex digits, for example 0x0A becomes "0A".
                    DialogCommon.ShowError("プリンタエラー(ステータス " + status.ToString("X2") + ")",
                            "Printer error (status " + status.ToString("X2") + ")");
                    break;
                }
                byte[] data = PrintData.PageBytes();
                if (!SelectData.SendBytesToPrinter(printer, data, data.Length))
                {
                    DialogCommon.ShowError("印刷データを送れませんでした。", "The print data could not be sent.");
                    break;
                }
                // The serial advances only after a send succeeds, so the next copy carries the
                // next number.
                EditData2.TextSerialUpdate();
            }

            // This runs even after a break, so any serial advance already made is saved.
            if (GlobalData.EditInfo.auto_save == DefineData.AUTO_SAVE_ON)
            {
                FileData fd = new FileData();
                fd.OverWrite();
            }
            ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
            this.Close();
        }

        private void buttonCANCEL_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
