using System;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public partial class VersionForm : Form
    {
        public VersionForm()
        {
            InitializeComponent();
        }

        private void VersionForm_Load(object sender, EventArgs e)
        {
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.Text = "バージョン情報";
                label1.Text = DefineData.APPLICATION_NAME;
                label2.Text = "バージョン " + DefineData.VERSION_NUMBER;
            }
            else
            {
                this.Text = "About";
                label1.Text = DefineData.APPLICATION_NAME_ENG;
                label2.Text = "Version " + DefineData.VERSION_NUMBER;
            }
            pictureBox1.Image = Properties.Resources.icon48;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void VersionForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
