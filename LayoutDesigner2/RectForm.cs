/*
 * Edits an existing rectangle component or creates a new one. Load sets the captions and combo
 * lists and starts from defaults: line width 1, angle 0 and the mouse-drawn rectangle. When an
 * item is being edited, its angle, line settings and stored bounds replace those defaults.
 * Changing the angle rotates the position and size fields through DialogCommon.RotateRect, and
 * angle_old records the previous choice. OK validates the input, copies it into
 * GlobalData.RectInfo and MouseUI.rect, and passes the work to DialogCommon.Store.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// 矩形の設定(EditInfo.rect が "" なら新規、位置とサイズは MouseUI.rect)
    /// </summary>
    public partial class RectForm : Form
    {
        //角度欄の前の値(角度を変えると位置サイズ欄を中心の回りに回す)
        private int angle_old;

        public RectForm()
        {
            InitializeComponent();
        }

        private void RectForm_Load(object sender, EventArgs e)
        {
            Rectangle rect = GlobalData.MouseUI.rect;
            StructData.SOP_OBJECT_RECTANGLE data = new StructData.SOP_OBJECT_RECTANGLE();
            data.LineWidth = 1;

            this.Text = DialogCommon.Lang("矩形", "Rectangle");
            labelName.Text = DialogCommon.Lang("名前", "Name");
            labelX.Text = "X";
            labelY.Text = "Y";
            labelWidth.Text = DialogCommon.Lang("幅", "Width");
            labelHeight.Text = DialogCommon.Lang("高さ", "Height");
            labelAngle.Text = DialogCommon.Lang("角度", "Angle");
            labelLineType.Text = DialogCommon.Lang("線種", "Line type");
            labelLineWidth.Text = DialogCommon.Lang("線幅", "Line width");
            labelCorner.Text = DialogCommon.Lang("角", "Corner");
            buttonOK.Text = "OK";
            buttonCANCEL.Text = DialogCommon.Lang("キャンセル", "Cancel");
            // 線種(ViewData と同じ 0:実線 1:破線 2:点線)、角(0:角 1:丸)
            comboBoxLineType.Items.AddRange(GlobalData.SelectLang == "ja-JP"
                ? new object[] { "実線", "破線", "点線" } : new object[] { "Solid", "Dashed", "Dotted" });
            comboBoxCorner.Items.AddRange(GlobalData.SelectLang == "ja-JP"
                ? new object[] { "角", "丸" } : new object[] { "Square", "Rounded" });
            comboBoxAngle.Items.AddRange(DialogCommon.AngleNames);

            object get_item = null;
            if (GlobalData.EditInfo.rect != "" && EditData2.get_item_object(GlobalData.EditInfo.rect, ref get_item))
            {
                StructData.StorageObjectItem item = (StructData.StorageObjectItem)get_item;
                // Masking with 3 keeps the low two bits, so the value always indexes the four
                // angle entries (5 becomes 1).
                angle_old = (int)((StructData.SOP_OBJECT_HEADER)item.header_data).ObjectAngle & 3;
                data = (StructData.SOP_OBJECT_RECTANGLE)item.variable_data;
                // For an existing item, the item's stored bounds replace the mouse rectangle.
                EditData2.get_item_rect(GlobalData.EditInfo.rect, ref rect);
                textBoxCompoName.Text = GlobalData.EditInfo.rect;
            }
            // The fields are filled before the angle is selected. Setting SelectedIndex next fires
            // the angle handler while angle_old already equals the new index.
            DialogCommon.SetRect(rect, textBoxX, textBoxY, textBoxWidth, textBoxHeight);
            comboBoxAngle.SelectedIndex = angle_old;
            // Stored values outside the list fall back to the first entry.
            comboBoxLineType.SelectedIndex = (data.LineType < comboBoxLineType.Items.Count) ? (int)data.LineType : 0;
            textBoxLineWidth.Text = data.LineWidth.ToString();
            comboBoxCorner.SelectedIndex = (data.CornerType < comboBoxCorner.Items.Count) ? (int)data.CornerType : 0;
        }

        private void comboBoxAngle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The returned value becomes the old angle for the next change.
            angle_old = DialogCommon.RotateRect(angle_old, comboBoxAngle, textBoxX, textBoxY, textBoxWidth, textBoxHeight);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Rectangle rect = DialogCommon.GetRect(textBoxX, textBoxY, textBoxWidth, textBoxHeight);
            int width = DialogCommon.ToInt(textBoxLineWidth);

            // buttonOK sets no DialogResult, so returning here keeps the dialog open for
            // correction.
            if (width < 1)
            {
                DialogCommon.ShowError("線幅は1以上です。", "The line width must be 1 or more.");
                return;
            }
            if (!DialogCommon.RectCheck(rect))
            {
                return;
            }
            // The name is empty for a new rectangle, matching the Store call below.
            GlobalData.RectInfo.compo_name = GlobalData.EditInfo.rect;
            GlobalData.RectInfo.compo_angle = comboBoxAngle.SelectedIndex;
            GlobalData.RectInfo.line_type = (uint)comboBoxLineType.SelectedIndex;
            GlobalData.RectInfo.line_width = (uint)width;
            GlobalData.RectInfo.corner_type = (uint)comboBoxCorner.SelectedIndex;
            GlobalData.MouseUI.rect = rect;
            DialogCommon.Store(this, StructData.SOP_COMPONENT_TYPE.RECT, GlobalData.EditInfo.rect);
        }
    }
}
