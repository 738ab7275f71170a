/*
 * Edits an image component in a dialog. On load it fills the fields either from the stored item
 * named by EditInfo.image or from the mouse rectangle. Choosing a file sets textBoxFile, and its
 * TextChanged handler reads the file into 32bpp ARGB bytes in info, previews them and resizes the
 * rectangle fields to fit the page. The angle combo rotates those fields through RotateRect, with
 * angle_old carrying the previous index between calls. On OK, info and the rectangle are copied
 * into GlobalData before DialogCommon.Store is called.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// 画像の設定(EditInfo.image が "" なら新規、MouseUI.rect が位置)。
    /// OriginalData は変換前の 32bpp ARGB の行(LockBits: B,G,R,A、上から)、OriginalLineSize = Stride
    /// </summary>
    public partial class ImageForm : Form
    {
        /// <summary>
        /// Collects pixel data and settings across the handlers; it reaches GlobalData.ImageInfo
        /// only when OK passes its checks.
        /// </summary>
        private StructData._ImageInfo info;
        //角度欄の前の値(角度を変えると領域欄を中心の回りに回す)
        private int angle_old;

        public ImageForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Starts as the mouse rectangle for a new image; it is replaced by the stored item's
            // rectangle when an existing item is found.
            Rectangle rect = GlobalData.MouseUI.rect;

            this.Text = DialogCommon.Lang("画像", "Image");
            labelName.Text = DialogCommon.Lang("名前", "Name");
            labelFile.Text = DialogCommon.Lang("ファイル", "File");
            buttonFile.Text = "...";
            checkBoxAspect.Text = DialogCommon.Lang("縦横比を保つ", "Keep aspect ratio");
            labelAngle.Text = DialogCommon.Lang("角度", "Angle");
            labelX.Text = "X";
            labelY.Text = "Y";
            labelWidth.Text = DialogCommon.Lang("幅", "Width");
            labelHeight.Text = DialogCommon.Lang("高さ", "Height");
            buttonOK.Text = "OK";
            buttonCANCEL.Text = DialogCommon.Lang("キャンセル", "Cancel");
            comboBoxAngle.Items.AddRange(DialogCommon.AngleNames);

            info = new StructData._ImageInfo();
            // Defaults to 1, so a new image opens with the aspect checkbox checked.
            info.aspect = 1;
            object get_item = null;
            // If the name is set but the item is not found, the form behaves as new, yet
            // compo_name below still keeps the name.
            if (GlobalData.EditInfo.image != "" && EditData2.get_item_object(GlobalData.EditInfo.image, ref get_item))
            {
                StructData.StorageObjectItem item = (StructData.StorageObjectItem)get_item;
                StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)item.header_data;
                StructData.SOP_OBJECT_IMAGE image = (StructData.SOP_OBJECT_IMAGE)item.variable_data;
                info.compo_angle = (int)header.ObjectAngle;
                info.original_width = image.OriginalWidth;
                info.original_height = image.OriginalHeight;
                info.original_line_size = image.OriginalLineSize;
                info.original_total_size = image.OriginalDataSize;
                info.original_data = image.OriginalData;
                info.aspect = image.Aspect;
                EditData2.get_item_rect(GlobalData.EditInfo.image, ref rect);
                textBoxCompoName.Text = header.ObjectName;
                ShowPicture();
            }
            info.compo_name = GlobalData.EditInfo.image;

            checkBoxAspect.Checked = (info.aspect != 0);
            DialogCommon.SetRect(rect, textBoxX, textBoxY, textBoxWidth, textBoxHeight);
            // Masking to the low two bits gives 0 to 3. angle_old is assigned first because
            // setting SelectedIndex raises SelectedIndexChanged, which passes angle_old to
            // RotateRect with the fields just filled.
            angle_old = info.compo_angle & 3;
            comboBoxAngle.SelectedIndex = angle_old;
        }

        // 画像と元の大きさを表示する
        private void ShowPicture()
        {
            labelOriginal.Text = string.Format(DialogCommon.Lang("元の大きさ {0}×{1}", "Original {0}×{1}"), info.original_width, info.original_height);
            // The size label is updated even when the data is unusable. The checks keep the row
            // copies inside the array: a width of 10 needs a line size of at least 40, and the
            // data needs at least line size times height bytes.
            if (info.original_data == null || info.original_width <= 0 || info.original_height <= 0
                || info.original_line_size < info.original_width * 4 || info.original_data.Length < info.original_line_size * info.original_height)
            {
                return;
            }
            Bitmap bmp = new Bitmap(info.original_width, info.original_height, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < bmp.Height; y++)
            {
                // Copies only width*4 bytes per row, so padding at the end of a stored row is
                // skipped and the two strides may differ.
                Marshal.Copy(info.original_data, y * info.original_line_size, data.Scan0 + y * data.Stride, bmp.Width * 4);
            }
            bmp.UnlockBits(data);
            // Disposes the previous bitmap before it is replaced, so repeated loads do not keep
            // old images alive.
            if (pictureBoxImage.Image != null)
            {
                pictureBoxImage.Image.Dispose();
            }
            pictureBoxImage.Image = bmp;
        }

        private void buttonFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = DialogCommon.Lang("画像ファイル", "Image files") + "|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff|"
                    + DialogCommon.Lang("すべてのファイル", "All files") + "|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxFile.Text = dialog.FileName;
                }
            }
        }

        private void textBoxFile_TextChanged(object sender, EventArgs e)
        {
            // Loads only when the path exists, so a partly typed path does nothing.
            if (File.Exists(textBoxFile.Text))
            {
                LoadPicture(textBoxFile.Text);
            }
        }

        // 画像ﾌｧｲﾙを読み、幅と高さを画像の大きさ(用紙に収まるよう縮小)にする
        private void LoadPicture(string file)
        {
            try
            {
                // Drawing the source onto a new 32bpp ARGB bitmap converts any file format
                // (indexed, 24bpp) into the row layout that ShowPicture copies.
                using (Bitmap src = new Bitmap(file))
                using (Bitmap bmp = new Bitmap(src.Width, src.Height, PixelFormat.Format32bppArgb))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.DrawImage(src, 0, 0, src.Width, src.Height);
                    }
                    BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    info.original_width = bmp.Width;
                    info.original_height = bmp.Height;
                    info.original_line_size = data.Stride;
                    // Includes row padding; for example, a 100x50 image with a stride of 400 gives
                    // 20000 bytes.
                    info.original_total_size = data.Stride * bmp.Height;
                    info.original_data = new byte[info.original_total_size];
                    Marshal.Copy(data.Scan0, info.original_data, 0, info.original_total_size);
                    bmp.UnlockBits(data);
                }
            }
            catch (Exception)
            {
                // On failure info keeps its earlier image and the rectangle fields are left
                // unchanged.
                DialogCommon.ShowError("画像ファイルを読めません。", "The image file cannot be read.");
                return;
            }
            ShowPicture();

            Rectangle rect = DialogCommon.GetRect(textBoxX, textBoxY, textBoxWidth, textBoxHeight);
            int w = info.original_width;
            int h = info.original_height;
            // At 90 or 270 degrees the image lies sideways, so its width and height swap places on
            // the page.
            if ((comboBoxAngle.SelectedIndex == DefineData.OBJECT_ANGLE90) || (comboBoxAngle.SelectedIndex == DefineData.OBJECT_ANGLE270))
            {
                w = info.original_height;
                h = info.original_width;
            }
            int max_w = (int)GlobalData.HeaderInfo.PageWidth - rect.X;
            int max_h = (int)GlobalData.HeaderInfo.PageHeight - rect.Y;
            // Shrinks only when the image exceeds the space from X,Y to the page edge. Example:
            // page 600x400 at X=100, Y=100 gives max 500x300; an image of 1000x400 gets scale
            // min(0.5, 0.75) = 0.5, which yields 500x200.
            if (max_w > 0 && max_h > 0 && (w > max_w || h > max_h))
            {
                double scale = Math.Min((double)max_w / w, (double)max_h / h);
                w = (int)(w * scale);
                h = (int)(h * scale);
            }
            // Keeps each side at least 2 even after heavy scaling.
            rect.Width = Math.Max(2, w);
            rect.Height = Math.Max(2, h);
            DialogCommon.SetRect(rect, textBoxX, textBoxY, textBoxWidth, textBoxHeight);
        }

        private void comboBoxAngle_SelectedIndexChanged(object sender, EventArgs e)
        {
            angle_old = DialogCommon.RotateRect(angle_old, comboBoxAngle, textBoxX, textBoxY, textBoxWidth, textBoxHeight);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Rectangle rect = DialogCommon.GetRect(textBoxX, textBoxY, textBoxWidth, textBoxHeight);

            // A new item cannot be stored without picture data; an existing one already has it
            // from load.
            if (info.original_data == null)
            {
                DialogCommon.ShowError("画像ファイルを選んでください。", "Please choose an image file.");
                return;
            }
            if (!DialogCommon.RectCheck(rect))
            {
                return;
            }

            // The angle and aspect are read from the controls only here, so changes made before OK
            // never touch info.
            info.compo_angle = comboBoxAngle.SelectedIndex;
            info.aspect = checkBoxAspect.Checked ? 1u : 0u;
            GlobalData.ImageInfo = info;
            GlobalData.MouseUI.rect = rect;
            DialogCommon.Store(this, StructData.SOP_COMPONENT_TYPE.IMAGE, GlobalData.EditInfo.image);
        }
    }
}
