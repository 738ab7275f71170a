/*
 * Shows the editor's current settings from GlobalData.EditInfo in four check boxes and six text
 * boxes, labelled in Japanese or English by GlobalData.SelectLang, and writes them back on OK. OK
 * turns each check box into its ON or OFF constant, trims the text fields, saves with
 * FileData.ini_file_save and closes. Cancel and Escape close without touching EditInfo.
 */
using System;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// 環境設定: layout2.ini の内容(ini_file_load が読むもの)を編集して保存する
    /// </summary>
    public partial class ConfigForm : Form
    {
        public ConfigForm()
        {
            InitializeComponent();
        }

        private void ConfigForm_Load(object sender, EventArgs e)
        {
            // Only the exact value "ja-JP" gets Japanese captions; anything else, including "ja",
            // gets English. The OK button keeps its designer text "OK" in both cases.
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.Text = "環境設定";
                checkBoxImagePrint.Text = "印刷前にイメージプリントする";
                checkBoxAutoSave.Text = "自動保存する";
                checkBoxCompressPrint.Text = "［複数行圧縮］印字";
                checkBoxPageMode.Text = "ページモード (オフ: スクロールモード)";
                groupBox1.Text = "SQRC 判定サーバ";
                label1.Text = "JWT URL";
                label2.Text = "ライセンスURL";
                label3.Text = "サーバー";
                label4.Text = "JWT KEY";
                label5.Text = "ライセンスKEY";
                label6.Text = "暗号化KEY";
                buttonCANCEL.Text = "キャンセル";
            }
            else
            {
                this.Text = "Preferences";
                checkBoxImagePrint.Text = "Image print before printing";
                checkBoxAutoSave.Text = "Auto save";
                checkBoxCompressPrint.Text = "Compressed printing (multiple lines)";
                checkBoxPageMode.Text = "Page mode (off: scroll mode)";
                groupBox1.Text = "SQRC server";
                label1.Text = "JWT URL";
                label2.Text = "License URL";
                label3.Text = "Server";
                label4.Text = "JWT key";
                label5.Text = "License key";
                label6.Text = "Encryption key";
                buttonCANCEL.Text = "Cancel";
            }

            // A box is ticked only when the stored value equals the ON constant, so any other
            // stored value shows unticked and is saved as OFF if the user presses OK.
            checkBoxImagePrint.Checked = (GlobalData.EditInfo.image_print == DefineData.IMAGE_PRINT_ON);
            checkBoxAutoSave.Checked = (GlobalData.EditInfo.auto_save == DefineData.AUTO_SAVE_ON);
            checkBoxCompressPrint.Checked = (GlobalData.EditInfo.compress_print == DefineData.COMPRESS_PRINT_ON);
            checkBoxPageMode.Checked = (GlobalData.EditInfo.page_mode == DefineData.PAGE_MODE_ON);
            textBoxJwtUrl.Text = GlobalData.EditInfo.SQRC_JWT_URL;
            textBoxLicenseUrl.Text = GlobalData.EditInfo.SQRC_LICENSE_URL;
            textBoxServer.Text = GlobalData.EditInfo.SQRC_SERVER;
            textBoxJwtKey.Text = GlobalData.EditInfo.SQRC_JWT_KEY;
            textBoxLicenseKey.Text = GlobalData.EditInfo.SQRC_LICENSE_KEY;
            textBoxEncryptKey.Text = GlobalData.EditInfo.SQRC_ENCRYPT_KEY;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // EditInfo is changed before the save is tried, so the new values are already in
            // effect for this session even if writing fails.
            GlobalData.EditInfo.image_print = checkBoxImagePrint.Checked ? DefineData.IMAGE_PRINT_ON : DefineData.IMAGE_PRINT_OFF;
            GlobalData.EditInfo.auto_save = checkBoxAutoSave.Checked ? DefineData.AUTO_SAVE_ON : DefineData.AUTO_SAVE_OFF;
            GlobalData.EditInfo.compress_print = checkBoxCompressPrint.Checked ? DefineData.COMPRESS_PRINT_ON : DefineData.COMPRESS_PRINT_OFF;
            GlobalData.EditInfo.page_mode = checkBoxPageMode.Checked ? DefineData.PAGE_MODE_ON : DefineData.PAGE_MODE_OFF;
            // Leading and trailing spaces are removed before storing, so "  abc " is kept as
            // "abc"; spaces inside the text are kept.
            GlobalData.EditInfo.SQRC_JWT_URL = textBoxJwtUrl.Text.Trim();
            GlobalData.EditInfo.SQRC_LICENSE_URL = textBoxLicenseUrl.Text.Trim();
            GlobalData.EditInfo.SQRC_SERVER = textBoxServer.Text.Trim();
            GlobalData.EditInfo.SQRC_JWT_KEY = textBoxJwtKey.Text.Trim();
            GlobalData.EditInfo.SQRC_LICENSE_KEY = textBoxLicenseKey.Text.Trim();
            GlobalData.EditInfo.SQRC_ENCRYPT_KEY = textBoxEncryptKey.Text.Trim();

            // 保存に失敗しても設定はこのｾｯｼｮﾝでは有効
            if (!FileData.ini_file_save(DefineData.INI_FILE_NAME))
            {
                DialogCommon.ShowError("ファイルの書き込みに失敗しました。", "File writing failed.");
            }
            // The form closes whether or not the save succeeded; the error message is the only
            // sign of a failed write.
            this.Close();
        }

        private void buttonCANCEL_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ConfigForm_KeyDown(object sender, KeyEventArgs e)
        {
            // This works while a text box has focus because the designer sets KeyPreview, so the
            // form's KeyDown sees the key first.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
