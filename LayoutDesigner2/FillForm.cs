using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// 塗り潰しの設定(EditInfo.fill が "" なら新規、位置とサイズは MouseUI.rect)
    /// </summary>
    public partial class FillForm : Form
    {
        //角度欄の前の値(角度を変えると位置サイズ欄を中心の回りに回す)
        private int angle_old;

        public FillForm()
        {
            InitializeComponent();
        }

        private void FillForm_Load(object sender, EventArgs e)
        {
            Rectangle rect = GlobalData.MouseUI.rect;
            StructData.SOP_OBJECT_FILL data = new StructData.SOP_OBJECT_FILL();
            data.FillColor = DefineData.FILL_COLOR_BLACK;

            this.Text = DialogCommon.Lang("塗り潰し", "Fill");
            labelName.Text = DialogCommon.Lang("名前", "Name");
            labelX.Text = "X";
            labelY.Text = "Y";
            labelWidth.Text = DialogCommon.Lang("幅", "Width");
            labelHeight.Text = DialogCommon.Lang("高さ", "Height");
            labelAngle.Text = DialogCommon.Lang("角度", "Angle");
            labelColor.Text = DialogCommon.Lang("色", "Colour");
            labelCorner.Text = DialogCommon.Lang("角", "Corner");
            buttonOK.Text = "OK";
            buttonCANCEL.Text = DialogCommon.Lang("キャンセル", "Cancel");
            // 色(DefineData.FILL_COLOR_BLACK/WHITE/REVERSE の順)、角(0:角 1:丸)
            comboBoxColor.Items.AddRange(GlobalData.SelectLang == "ja-JP"
                ? new object[] { "黒", "白", "反転" } : new object[] { "Black", "White", "Reverse" });
            comboBoxCorner.Items.AddRange(GlobalData.SelectLang == "ja-JP"
                ? new object[] { "角", "丸" } : new object[] { "Square", "Rounded" });
            comboBoxAngle.Items.AddRange(DialogCommon.AngleNames);

            object get_item = null;
            if (GlobalData.EditInfo.fill != "" && EditData2.get_item_object(GlobalData.EditInfo.fill, ref get_item))
            {
                StructData.StorageObjectItem item = (StructData.StorageObjectItem)get_item;
                angle_old = (int)((StructData.SOP_OBJECT_HEADER)item.header_data).ObjectAngle & 3;
                data = (StructData.SOP_OBJECT_FILL)item.variable_data;
                EditData2.get_item_rect(GlobalData.EditInfo.fill, ref rect);
                textBoxCompoName.Text = GlobalData.EditInfo.fill;
            }
            DialogCommon.SetRect(rect, textBoxX, textBoxY, textBoxWidth, textBoxHeight);
            comboBoxAngle.SelectedIndex = angle_old;
            comboBoxColor.SelectedIndex = (data.FillColor < comboBoxColor.Items.Count) ? (int)data.FillColor : 0;
            comboBoxCorner.SelectedIndex = (data.CornerType < comboBoxCorner.Items.Count) ? (int)data.CornerType : 0;
        }

        private void comboBoxAngle_SelectedIndexChanged(object sender, EventArgs e)
        {
            angle_old = DialogCommon.RotateRect(angle_old, comboBoxAngle, textBoxX, textBoxY, textBoxWidth, textBoxHeight);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Rectangle rect = DialogCommon.GetRect(textBoxX, textBoxY, textBoxWidth, textBoxHeight);

            if (!DialogCommon.RectCheck(rect))
            {
                return;
            }
            GlobalData.FillInfo.compo_name = GlobalData.EditInfo.fill;
            GlobalData.FillInfo.compo_angle = comboBoxAngle.SelectedIndex;
            GlobalData.FillInfo.color = (uint)comboBoxColor.SelectedIndex;
            GlobalData.FillInfo.corner_type = (uint)comboBoxCorner.SelectedIndex;
            GlobalData.MouseUI.rect = rect;
            DialogCommon.Store(this, StructData.SOP_COMPONENT_TYPE.FILL, GlobalData.EditInfo.fill);
        }
    }
}
