/*
 * Main editor window for a page layout. Pointer events on pictureBoxLayout are converted from
 * display pixels to layout units through the header Zoom. They then drive a press, move and
 * release cycle whose state lives in GlobalData.MouseUI (start, end, select, move_chg, rect,
 * start_point, end_point). Depending on EditType and what the press hit, that cycle previews a new
 * item, a handle drag, a whole-item move, a rubber band or a group move. The preview is drawn in
 * magenta by the paint handler. On release it is committed through EditData2 or a creation dialog.
 * Menu, toolbar, context-menu and keyboard handlers share the Edit*Proc methods for cut, copy,
 * paste, delete and nudging, and most of them enable undo once ObjectAllList holds more entries
 * than UndoLimitCount. checkedListBox1 mirrors the mouse mask, view mask or selection table chosen
 * in comboBox2.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Globalization;
using System.Drawing.Printing;

namespace LayoutDesigner2
{
    /// <summary>
    /// ﾒｲﾝ画面
    /// </summary>
    public class MainForm : Form
    {
        //チェックボックスイベント制御
        private bool CheckedChange;

        //切り取りｺﾋﾟｰﾌﾗｸﾞ
        private bool CutCopyFlag = false;

        //ﾏﾙﾁ選択移動フラグ
        private bool MultiSelectMove = false;

        //ﾀﾞﾌﾞﾙｸﾘｯｸﾌﾗｸﾞ
        private bool DoubleClickFlag = false;

        //画面サイズ
        private int MainFormBaseWidth;
        /// <summary>
        /// Geometry captured in Form1_Load at the load-time size. MainForm_SizeChanged adds the
        /// size difference to these values.
        /// </summary>
        private int MainFormBaseHeight;
        /// <summary>
        /// The current size is refreshed on every SizeChanged event, and the offsets below are
        /// always derived from it and the base size, never from the previous size.
        /// </summary>
        private int MainFormCurrentWidth;
        private int MainFormCurrentHeight;
        /// <summary>
        /// Offsets are current minus base size and are stored even when negative. The resize
        /// handler returns before using a negative one, so no control is made smaller than its
        /// load-time geometry. A base of 800×600 resized to 900×650 gives offsets 100 and 50.
        /// </summary>
        private int MainFormOffsetWidth;
        private int MainFormOffsetHeight;
        /// <summary>
        /// Load-time left edge of comboBox2. The handler adds the offset to this saved value, not
        /// to the current Left, so repeated resizes never accumulate. With cb2_x 650, widening by
        /// 100 puts the combo at 750, and a later width of base plus 50 puts it at 700, not 800.
        /// </summary>
        private int cb2_x;
        /// <summary>
        /// Load-time left edge and size of checkedListBox1. On resize, clb1_width is reused
        /// unchanged as the width; only the height takes an offset.
        /// </summary>
        private int clb1_x;
        private int clb1_width;
        private int clb1_height;
        /// <summary>
        /// Load-time size of panel1, the scrolling host of the two layout picture boxes; both
        /// offsets are added to it on resize.
        /// </summary>
        private int p1_width;
        private int p1_height;
        /// <summary>
        /// Load-time ruler sizes. The horizontal ruler keeps pbrx_height and only widens; the
        /// vertical ruler keeps pbry_width and only lengthens.
        /// </summary>
        private int pbrx_width;
        private int pbrx_height;
        private int pbry_width;
        private int pbry_height;

        //ツールバー、編集ＨＩＮＴ表示中のタイプ
        private int EditType = 3;

        //以前の編集タイプ
        private int OldEditType = -1;

        //選択オブジェクト
        private string SelectObjectName = "";

        //貼り付け座標
        private System.Drawing.Point paste_point = new System.Drawing.Point(0, 0);

        //前回 施用時間
        private System.DateTime oldDate = System.DateTime.Now;

        /// <summary>
        /// The UI culture is set before InitializeComponent, because ComponentResourceManager reads
        /// the localized texts and layout from CurrentUICulture while the controls are built. Any
        /// other Debug_Language value keeps the system's UI culture.
        /// </summary>
        public MainForm()
        {
            // Debug
            if (GlobalData.Debug_Language == "ENGLISH")
            {
                // With useUserOverride true, the user's own regional settings replace the culture
                // defaults when this culture matches the user's current one. Only the UI culture
                // changes here, so number and date formatting still follow CurrentCulture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", true);
            }
            else if (GlobalData.Debug_Language == "JAPANESE")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP", true);
            }
            // InitializeComponent also attaches every event handler of the form, including Load,
            // SizeChanged and KeyDown, so none of them can run before this call.
            InitializeComponent();
        }

        /// <summary>
        /// タイトル表示
        /// </summary>
        private void title_out()
        {
            // Only the exact name "ja-JP" selects the Japanese title; every other culture gets the
            // English one. The title is the file name followed by the application name.
            if (GlobalData.SelectLang == "ja-JP")
            {
                // SelectLang holds CurrentUICulture.ToString() from Form1_Load, so a neutral
                // culture such as "ja", or Japanese with another region, falls to the English
                // title. After Open, file_name is the dialog's full path, so the whole path is
                // shown.
                this.Text = GlobalData.EditInfo.file_name + " - 三栄レイアウトデザイナ２";
            }
            else
            {
                this.Text = GlobalData.EditInfo.file_name + " - Velnerix Layout Designer2";
            }
        }

        /// <summary>
        /// 座標範囲チェック
        /// </summary>
        private bool locate_check(ref int x, ref int y)
        {
            // Clamps a layout coordinate to the last unit visible on the zoomed screen.
            // zoom_screen is in display pixels, so it is converted to layout units first. For
            // example, zoom_screen.X = 800 at Zoom 200 gives max_x = 400, so x is capped at 399.
            // Only the upper bound is enforced: negative coordinates pass through unchanged, and
            // the method always returns true.
            int max_x = GlobalData.EditInfo.zoom_screen.X;
            int max_y = GlobalData.EditInfo.zoom_screen.Y;
            // mouse_point is applied to a size here rather than to a point; the same percentage
            // scaling turns the visible extent in pixels into layout units.
            mouse_point(ref max_x, ref max_y);
            if (x > max_x - 1)
            {
                x = max_x - 1;
            }
            if (y > max_y - 1)
            {
                y = max_y - 1;
            }
            return true;
        }

        /// <summary>
        /// 表示座標からﾏｳｽ座標へ換算
        /// </summary>
        private void mouse_point(ref int x, ref int y)
        {
            // Converts display pixels to layout units. Zoom is a percentage, so 100 means one unit
            // per pixel. The multiplication comes first so the integer division truncates only
            // once. At Zoom 200, x = 301 becomes 150; at Zoom 50, x = 75 becomes 150. Zoom must be
            // nonzero, or this throws DivideByZeroException.
            x = x * 100 / GlobalData.HeaderInfo.Zoom;
            y = y * 100 / GlobalData.HeaderInfo.Zoom;
        }

        /// <summary>
        /// 座標をｸﾞﾘｯﾄﾞ座標と合致させる
        /// </summary>
        private void magnet_point(ref int x, ref int y)
        {
            // Snaps to the nearest grid multiple only while both magnet and grid display are on,
            // so hiding the grid also turns snapping off. A remainder equal to exactly half rounds
            // down because the test is strictly greater. With grid 10: 14 → 10, 15 → 10, 16 → 20.
            // C# % keeps the sign of the dividend, so negative values always move toward zero: −14
            // and −16 both become −10. grid must be nonzero while snapping is active, or the
            // division throws.
            if (GlobalData.ConfigInfo.magnet && GlobalData.ConfigInfo.grid_view)
            {
                // For an odd grid the half truncates. Grid 5 gives half 2, so a remainder of 3
                // rounds up and 2 rounds down; no value sits exactly on the midpoint.
                int half = GlobalData.ConfigInfo.grid / 2;
                // Both remainders are taken before x and y are overwritten below, because the
                // rounding decision needs the unsnapped values.
                int rest_x = x % GlobalData.ConfigInfo.grid;
                int rest_y = y % GlobalData.ConfigInfo.grid;
                x = x / GlobalData.ConfigInfo.grid * GlobalData.ConfigInfo.grid;
                y = y / GlobalData.ConfigInfo.grid * GlobalData.ConfigInfo.grid;
                if (rest_x > half)
                {
                    x = x + GlobalData.ConfigInfo.grid;
                }
                if (rest_y > half)
                {
                    y = y + GlobalData.ConfigInfo.grid;
                }
            }
        }

        /// <summary>
        /// 拡大率換算
        /// </summary>
        private void view_point(ref int x, ref int y)
        {
            // Inverse of mouse_point: converts layout units back to display pixels for every
            // magenta preview. The round trip loses precision. At Zoom 200, display 301 becomes
            // layout 150 and is drawn back at 300. Widths and heights go through the same
            // conversion, which is correct because the scale is linear.
            x = x * GlobalData.HeaderInfo.Zoom / 100;
            y = y * GlobalData.HeaderInfo.Zoom / 100;
        }

        /// <summary>
        /// ﾘｽﾄ選択ｺﾝﾎﾞﾎﾞｯｸｽ初期化
        /// </summary>
        /// <param name="object_select_sw">ｵﾌﾞｼﾞｪｸﾄ選択ﾌﾗｸﾞ</param>
        public void select_menu_init(bool object_select_sw)
        {
            // Rebuilds the list-mode combo in the UI language. The last menu entry, selection mode
            // (index 2), is offered only when object_select_sw is true. Items.Clear resets
            // SelectedIndex, so the old index is saved first; restoring it raises
            // SelectedIndexChanged again.
            int i, j = 0;
            int index;
            index = comboBox2.SelectedIndex;

            comboBox2.Items.Clear();
            // The selection entry is hidden by stopping the loop one entry early, so it must stay
            // last in both SelectMenuList and SelectMenuList_eng for the hiding to remove the
            // right entry.
            if (GlobalData.SelectLang == "ja-JP")
            {
                j = GlobalData.SelectMenuList.Length;
                if (object_select_sw == false)
                {
                    j--;
                }
                for (i = 0; i < j; i++)
                {
                    comboBox2.Items.Add(GlobalData.SelectMenuList[i]);
                }
            }
            else
            {
                j = GlobalData.SelectMenuList_eng.Length;
                if (object_select_sw == false)
                {
                    j--;
                }
                for (i = 0; i < j; i++)
                {
                    comboBox2.Items.Add(GlobalData.SelectMenuList_eng[i]);
                }
            }
            // Leaving the select tool while the selection list was shown: that entry no longer
            // exists, so the mouse-mask list is shown and the selection is dropped.
            if (object_select_sw == false && index == DefineData.CHECK_LIST_OBJECT_SELECT)
            {
                // Items.Clear left SelectedIndex at −1, so this assignment raises
                // comboBox2_SelectedIndexChanged, which already runs CheckListOut before the call
                // at the end of this method.
                comboBox2.SelectedIndex = DefineData.CHECK_LIST_MOUSE_MASK;
                //選択オブジェクト初期化
                GlobalData.ObjectSelectList.Clear();
                // PlotData redraws after the selection list is emptied, so the page no longer
                // reflects a selection that can no longer be shown in the list.
                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
            }
            else
            {
                // On the first call, from Form1_Load, the combo starts empty, so index is −1 and
                // stays −1; Form1_Load then chooses the mouse-mask mode itself. With
                // object_select_sw true all entries exist, so any saved index is still valid.
                comboBox2.SelectedIndex = index;
            }
            CheckListOut();
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void screen_init()
        {
            // A Bitmap with a zero dimension throws, so nothing is built until the ruler has been
            // laid out with a real height.
            if (pictureBoxRuleY.Height == 0)
            {
                return;
            }
            // panel1 takes its width from the horizontal ruler and its height from the vertical
            // ruler, so the scrolling view and the two rulers cover the same extent.
            panel1.Width = pictureBoxRuleX.Width;
            panel1.Height = pictureBoxRuleY.Height;

            // Each picture box gets a fresh bitmap, and the Graphics over it is stored in MouseUI
            // for later drawing into it. The old bitmap is replaced, so this must run again
            // whenever these controls change size.
            GlobalData.MouseUI.rule_x_picture = pictureBoxRuleX;
            pictureBoxRuleX.Image = new System.Drawing.Bitmap(pictureBoxRuleX.Width, pictureBoxRuleX.Height);
            GlobalData.MouseUI.rule_x = System.Drawing.Graphics.FromImage(pictureBoxRuleX.Image);
            GlobalData.MouseUI.rule_x.Clear(Color.White);

            GlobalData.MouseUI.rule_y_picture = pictureBoxRuleY;
            pictureBoxRuleY.Image = new System.Drawing.Bitmap(pictureBoxRuleY.Width, pictureBoxRuleY.Height);
            GlobalData.MouseUI.rule_y = System.Drawing.Graphics.FromImage(pictureBoxRuleY.Image);
            GlobalData.MouseUI.rule_y.Clear(Color.White);

            GlobalData.MouseUI.back_picture = pictureBoxBack;
            pictureBoxBack.Image = new System.Drawing.Bitmap(GlobalData.MouseUI.back_picture.Width, GlobalData.MouseUI.back_picture.Height);
            GlobalData.MouseUI.back_image = System.Drawing.Graphics.FromImage(pictureBoxBack.Image);
            GlobalData.MouseUI.back_image.Clear(Color.White);

            GlobalData.MouseUI.layout_picture = pictureBoxLayout;
            // The magenta previews never touch this bitmap. pictureBoxLayout_Paint draws them on
            // the paint surface over the image, so the next refresh removes them without the
            // layout being plotted again.
            pictureBoxLayout.Image = new System.Drawing.Bitmap(GlobalData.MouseUI.layout_picture.Width, GlobalData.MouseUI.layout_picture.Height);
            GlobalData.MouseUI.layout_image = System.Drawing.Graphics.FromImage(pictureBoxLayout.Image);
            // The layout layer is cleared to transparent, not white, so whatever is drawn on
            // pictureBoxBack shows through.
            GlobalData.MouseUI.layout_image.Clear(Color.Transparent);
        }

        /// <summary>
        /// ﾒｲﾝ画面ﾛｰﾄﾞｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void Form1_Load(object sender, EventArgs e)
        {
            //MouseWheelを処理するメソッドを追加する
            panel1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseWheel);

            // The load-time size becomes the minimum size and the base for all resize offsets. The
            // control positions and sizes saved below belong to that base size, so they must be
            // captured before any resize.
            this.MinimumSize = this.Size;
            this.MainFormBaseWidth = this.Width;         //画面の幅を保存(差分)
            this.MainFormBaseHeight = this.Height;       //画面の高さを保存(差分)
            this.MainFormCurrentWidth = this.Width;      //画面の幅の可変用
            this.MainFormCurrentHeight = this.Height;    //画面の高さの可変用
            this.MainFormOffsetWidth = 0;                //最大化後の位置
            this.MainFormOffsetHeight = 0;               //最大化後の位置
            this.cb2_x = this.comboBox2.Location.X;      // ｺﾝﾎﾞﾎﾞｯｸｽ２の上位置退避
            this.clb1_x = this.checkedListBox1.Location.X;
            this.clb1_width = this.checkedListBox1.Size.Width;
            this.clb1_height = this.checkedListBox1.Size.Height;
            this.p1_width = this.panel1.Size.Width;
            this.p1_height = this.panel1.Size.Height;
            this.pbrx_width = this.pictureBoxRuleX.Size.Width;
            this.pbrx_height = this.pictureBoxRuleX.Size.Height;
            this.pbry_width = this.pictureBoxRuleY.Size.Width;
            this.pbry_height = this.pictureBoxRuleY.Size.Height;

            // SelectLang comes from the culture chosen in the constructor, so every later "ja-JP"
            // comparison follows Debug_Language when it is set.
            GlobalData.SelectLang = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();

            // Lang_Initialize runs only after SelectLang holds the culture name.
            GlobalData.Lang_Initialize();
            //ﾏｳｽ選択状態関係初期化
            GlobalData.MouseUI.start = false;
            // All drag flags start cleared and move_chg starts at HIT_TYPE_NONE, so the first
            // pointer movement over the layout is handled as hover rather than as a drag.
            GlobalData.MouseUI.end = false;
            GlobalData.MouseUI.select = false;
            GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_NONE;
            GlobalData.MouseUI.move_chg_select = "";
            GlobalData.EditInfo.select_item = "";
            // SetStyle affects the form's own painting, not pictureBoxLayout's. With
            // AllPaintingInWmPaint and DoubleBuffer, the form paints in one buffered pass.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // EditType numbering: 0 text, 1 printer text, 2 image, 3 line, 4 rectangle, 5 fill, 6
            // 1D barcode, 7 2D barcode, 8 select. It differs from item ObjectType (1 text, 2
            // printer text, 3 rectangle, 4 fill, 5 line, 6 image, 7 1D barcode, 8 2D barcode), so
            // the two must not be mixed.
            this.OldEditType = this.EditType;
            // The line tool is the start-up tool. It equals the field's initial value, so
            // OldEditType and EditType are both 3 after this.
            this.EditType = 3;
            if (GlobalData.SelectLang == "ja-JP")
            {
                // EditName and EditName_eng are indexed by EditType and need an entry for each
                // value from 0 to 8.
                this.textBox1.Text = GlobalData.EditName[this.EditType];
                //ツールバーのツールチップ
                this.toolStripButton1.ToolTipText = "新規作成";
                // Every toolbar button has DisplayStyle Image, so these tooltips are the only text
                // the buttons show.
                this.toolStripButton2.ToolTipText = "開く";
                this.toolStripButton3.ToolTipText = "保存";
                this.toolStripButton9.ToolTipText = "印刷";
                this.toolStripButton4.ToolTipText = "用紙設定";
                this.toolStripButton5.ToolTipText = "切り取り";
                this.toolStripButton6.ToolTipText = "コピー";
                this.toolStripButton7.ToolTipText = "貼り付け";
                this.toolStripButton10.ToolTipText = "元に戻す";
                this.toolStripButton8.ToolTipText = "削除";
                this.toolStripButton17.ToolTipText = "グリッド";
                this.toolStripButton18.ToolTipText = "拡大";
                this.toolStripButton19.ToolTipText = "縮小";
                this.toolStripButton13.ToolTipText = "スタンドアローンモードマクロ登録";
                this.toolStripButton31.ToolTipText = "選択";
                this.toolStripButton32.ToolTipText = "テキスト";
                this.toolStripButton11.ToolTipText = "プリンタテキスト";
                this.toolStripButton33.ToolTipText = "画像";
                this.toolStripButton34.ToolTipText = "直線";
                this.toolStripButton35.ToolTipText = "矩形";
                this.toolStripButton36.ToolTipText = "塗り潰し";
                this.toolStripButton37.ToolTipText = "１次元バーコード";
                this.toolStripButton12.ToolTipText = "２次元バーコード";
                this.toolStripButton38.ToolTipText = "ドキュメントマクロ";
                //ツールチップ
                toolTip1.SetToolTip(this.comboBox1, "拡大、縮小率");
                // Both language branches set tooltips on the same seven controls, so the language
                // changes only the texts, never which controls carry one.
                toolTip1.SetToolTip(this.textBox1, "選択中のコマンド");
                toolTip1.SetToolTip(this.pictureBoxLayout, "編集エリア");
                toolTip1.SetToolTip(this.comboBox2, "マスクリストモード");
                toolTip1.SetToolTip(this.checkedListBox1, "マスクリスト");
                toolTip1.SetToolTip(this.pictureBoxRuleX, "マウスカーソルゲージ");
                toolTip1.SetToolTip(this.pictureBoxRuleY, "マウスカーソルゲージ");
            }
            else
            {
                // EditName_eng is indexed the same way as EditName, by EditType.
                this.textBox1.Text = GlobalData.EditName_eng[this.EditType];
                //ツールバーのツールチップ
                this.toolStripButton1.ToolTipText = "New";
                this.toolStripButton2.ToolTipText = "Open";
                this.toolStripButton3.ToolTipText = "Save";
                this.toolStripButton9.ToolTipText = "Print";
                this.toolStripButton4.ToolTipText = "Paper Setting";
                this.toolStripButton5.ToolTipText = "Cut";
                this.toolStripButton6.ToolTipText = "Copy";
                this.toolStripButton7.ToolTipText = "Paste";
                this.toolStripButton10.ToolTipText = "Undo";
                this.toolStripButton8.ToolTipText = "Delete";
                this.toolStripButton17.ToolTipText = "Grid";
                this.toolStripButton18.ToolTipText = "Display Enlargement";
                this.toolStripButton19.ToolTipText = "Display Reduction";
                this.toolStripButton13.ToolTipText = "Standalone Mode Macro Registration";
                this.toolStripButton31.ToolTipText = "Select";
                this.toolStripButton32.ToolTipText = "Text";
                this.toolStripButton11.ToolTipText = "Printer Text";
                this.toolStripButton33.ToolTipText = "Image";
                this.toolStripButton34.ToolTipText = "Line";
                this.toolStripButton35.ToolTipText = "Rectangle";
                this.toolStripButton36.ToolTipText = "Fill";
                this.toolStripButton37.ToolTipText = "1D Barcode";
                this.toolStripButton12.ToolTipText = "2D Barcode";
                this.toolStripButton38.ToolTipText = "Document Macro";
                //ツールヒント
                toolTip1.SetToolTip(this.comboBox1, "Scale Rate");
                toolTip1.SetToolTip(this.textBox1, "Select Command");
                toolTip1.SetToolTip(this.pictureBoxLayout, "Editting Area");
                toolTip1.SetToolTip(this.comboBox2, "Mask List Mode");
                toolTip1.SetToolTip(this.checkedListBox1, "Mask List");
                toolTip1.SetToolTip(this.pictureBoxRuleX, "Mouse Cursor Gauge");
                toolTip1.SetToolTip(this.pictureBoxRuleY, "Mouse Cursor Gauge");
            }
            // A control with a transparent BackColor shows only its parent's background.
            // pictureBoxLayout therefore sits inside pictureBoxBack, which sits inside the
            // scrolling panel1.
            this.pictureBoxBack.Parent = this.panel1;
            this.pictureBoxLayout.Parent = this.pictureBoxBack;

            //ｺﾝﾎﾞﾎﾞｯｸｽ1ﾘｽﾄ初期化
            this.comboBox1.Items.Clear();
            // Combo index i must correspond to EditZoomList[i], because the zoom is read back by
            // index. EditZoomNameList needs at least as many entries.
            for (int i = 0; i < GlobalData.EditZoomList.Length; i++)
            {
                this.comboBox1.Items.Add(GlobalData.EditZoomNameList[i]);
            }
            // Setting Text on a DropDownList combo selects the matching item and raises
            // SelectedIndexChanged, which sets Zoom to EditZoomList[3]. The handler redraws only
            // once edit_bitmap exists.
            this.comboBox1.Text = (string)this.comboBox1.Items[DefineData.DEFAULT_ZOOM_SELECT];

            //ｺﾝﾎﾞﾎﾞｯｸｽ2初期化
            select_menu_init(false);
            // select_menu_init left the index at −1 on its first call, so the mouse-mask mode is
            // chosen here. This raises comboBox2_SelectedIndexChanged, which syncs the still empty
            // list.
            comboBox2.SelectedIndex = DefineData.CHECK_LIST_MOUSE_MASK;
            //checkedListBox1初期化
            checkedListBox1.Items.Clear();

            //ｽｸﾘｰﾝ初期化
            screen_init();

            //操作ﾃﾞｰﾀ構造初期化
            GlobalData.Initialize();
            // UsePrinterName is cleared after GlobalData.Initialize, so its start value is empty
            // whatever Initialize sets.
            GlobalData.UsePrinterName = "";
            EditData2.HeaderInit();
            // The ini file is read after HeaderInit, so any values it loads are applied over the
            // header defaults.
            FileData.ini_file_load("layout2.ini");
            //[UNDO]ﾃﾞｰﾀ個数初期設定
            this.toolStripButton10.Enabled = false;
            // Undo starts disabled. In the file branch below, UndoLimitCount is moved to the
            // loaded entry count, so the loaded items themselves cannot be undone.
            this.元に戻すToolStripMenuItem.Enabled = false;
            // arg is a file path to open at start; null starts an empty layout.
            if (GlobalData.EditInfo.arg == null)
            {
                // NewEdit builds the empty layout, and ScreenSet then receives the page size, cast
                // from the header values to int.
                EditData2.NewEdit();
                ViewData.ScreenSet((int)GlobalData.HeaderInfo.PageWidth, (int)GlobalData.HeaderInfo.PageHeight);
                this.title_out();
            }
            else
            {
                FileData fd = new FileData();
                // Unlike the Open menu, this path shows no discard prompt, since nothing has been
                // edited yet.
                fd.FileLoad(GlobalData.EditInfo.arg);
                //[UNDO]ﾃﾞｰﾀ個数再設定
                GlobalData.UndoLimitCount = GlobalData.ObjectAllList.Count;

                // Count() here is the LINQ extension and gives the same number as Length. Setting
                // SelectedIndex raises comboBox1_SelectedIndexChanged, which writes
                // EditZoomList[i] back into Zoom, the same value it was matched against.
                for (int i = 0; i < GlobalData.EditZoomList.Count(); i++)
                {
                    if (GlobalData.HeaderInfo.Zoom == GlobalData.EditZoomList[i])
                    {
                        comboBox1.SelectedIndex = i;
                        break;
                    }
                }
                ViewListOut();
                this.pictureBoxLayout.Refresh();
                // file_name is set only after the load, so the title shows the path exactly as it
                // was passed in arg.
                GlobalData.EditInfo.file_name = GlobalData.EditInfo.arg;
                // saved_flg true means no unsaved changes, so closing right after start shows no
                // prompt.
                GlobalData.EditInfo.saved_flg = true;
                this.title_out();
            }
            //カーソル
            GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_NONE;
            ViewData.MouseCursorChange(GlobalData.MouseUI.move_chg);
            this.Enabled = true;

            //UNDO初期値設定
            SelectData.InitRawData();
        }

        /// <summary>
        /// マウス左ボタンダウン処理
        /// </summary>
        /// <param name="x">MouseArgs.X</param>
        /// <param name="y">MouseArgs.Y</param>
        private void MouseDown_Left(int x, int y)
        {
            // line_start keeps the raw press point. start_point may later be replaced by a line's
            // stored endpoints, and the mouse-up click test needs the original press point.
            GlobalData.MouseUI.start_point.X = GlobalData.MouseUI.line_start.X = x;
            GlobalData.MouseUI.start_point.Y = GlobalData.MouseUI.line_start.Y = y;

            // An empty name means nothing was hit. It is also passed to CheckMouseMaskTable, and
            // the test below needs both a name and an unmasked result.
            string TopObject = "";
            int attr = DefineData.HIT_TYPE_NONE;

            // In the drawing tools only Shift+press hit-tests existing items. A plain press always
            // starts a new item, even on top of an existing one. The select tool always hit-tests.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift || EditType == 8)
            {
                TopObject = EditData2.HitTest(x, y);
                if (TopObject != "")
                {
                    // HitAttr tells which part of the item lies under the point: the body or one
                    // of the resize or line handles. It uses the same HIT_TYPE_ values that
                    // MouseUp_Move and the mouse-move handler dispatch on.
                    attr = EditData2.HitAttr(x, y, TopObject);
                }
                else
                {
                    attr = DefineData.HIT_TYPE_NONE;
                }
                //カーソル表示
                if (EditType == 8)
                {
                    // In the select tool every hit becomes a whole-item move (5); the resize
                    // handles reported by HitAttr are not offered there.
                    if (attr != DefineData.HIT_TYPE_NONE)
                    {
                        attr = DefineData.HIT_TYPE_MOVE;
                    }
                }
                // The cursor is set only when a hit test ran; a plain press in a drawing tool
                // keeps the current cursor.
                ViewData.MouseCursorChange(attr);
            }
            else
            {
                TopObject = "";
            }

            //マウスマスク対象外であるか確認
            int ret1 = EditData2.CheckMouseMaskTable(TopObject);
            // −1 from CheckMouseMaskTable means the name is not in the mouse mask. A masked item
            // is treated like empty space, so a press on it goes to the else branch and can start
            // a new drawing on top of it.
            if (TopObject != "" && ret1 == -1)
            {
                //属性を判定
                Rectangle r;
                r = new Rectangle();
                // The value returned by get_item_rect is kept as move_chg_type. 1 marks
                // line-shaped items, whose geometry lives in start_point/end_point; 0 marks items
                // that use rect.
                int type = EditData2.get_item_rect(TopObject, ref r);
                //属性に対する制御フラグ
                GlobalData.MouseUI.move_chg = attr; //属性を格納
                // These fields arm the drag. The mouse-move handler dispatches on move_chg,
                // MouseUp_Move looks the item up by move_chg_select, and move_chg_point is the
                // base for the incremental deltas.
                GlobalData.MouseUI.move_chg_select = TopObject; //ｵﾌﾞｼﾞｪｸﾄ名格納
                GlobalData.MouseUI.move_chg_type = type; //属性種別を格納
                GlobalData.MouseUI.move_chg_point.X = x;
                GlobalData.MouseUI.move_chg_point.Y = y;
                // rect starts as the item's stored bounds, so resize and move previews begin from
                // its real geometry, not from the press point.
                GlobalData.MouseUI.rect = r;
                //ﾗｲﾝ
                if (attr == DefineData.HIT_TYPE_MOVE)
                {
                    int line_type = 0;
                    EditData2.get_item_type(TopObject, ref line_type);
                    // For a line moved as a whole, the preview tracks both endpoints, so they are
                    // loaded from the item here; MouseMove_Move then shifts them together.
                    if (line_type == DefineData.OBJECT_TYPE_LINE)
                    {
                        Point start_point;
                        Point end_point;
                        start_point = new Point();
                        end_point = new Point();
                        EditData2.get_item_line(TopObject, ref start_point, ref end_point);
                        GlobalData.MouseUI.start_point = start_point;
                        GlobalData.MouseUI.end_point = end_point;
                    }
                }
                else
                {
                    // Any result other than a move is a resize or line-end handle. HIT_TYPE_NONE
                    // arms nothing, because move_chg was stored as NONE above.
                    if (attr != DefineData.HIT_TYPE_NONE)
                    {
                        int item_type = 0;
                        EditData2.get_item_type(TopObject, ref item_type);
                        // Items of ObjectType 8 cannot be resized by handle. The drag state is
                        // cleared, and because start is not set either, the matching mouse-up does
                        // nothing.
                        if (item_type == DefineData.OBJECT_TYPE_BAR2)
                        {
                            GlobalData.MouseUI.select = false;
                            GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_NONE;
                            GlobalData.MouseUI.move_chg_select = "";
                        }
                        else if (item_type == DefineData.OBJECT_TYPE_LINE)
                        {
                            Point start_point;
                            Point end_point;
                            start_point = new Point();
                            end_point = new Point();
                            EditData2.get_item_line(TopObject, ref start_point, ref end_point);
                            // Handle 3 is the line's start point; any other handle is its end
                            // point. The dragged end is set to the press point rather than the
                            // stored endpoint, so it jumps to the cursor, while the other end
                            // keeps its stored position.
                            if (attr == DefineData.HIT_TYPE_LINE_START) //始点
                            {
                                GlobalData.MouseUI.start_point.X = x;
                                GlobalData.MouseUI.start_point.Y = y;
                                GlobalData.MouseUI.end_point = end_point;
                            }
                            else //終点
                            {
                                GlobalData.MouseUI.start_point = start_point;
                                GlobalData.MouseUI.end_point.X = x;
                                GlobalData.MouseUI.end_point.Y = y;
                            }
                        }
                        else
                        {
                            // The aspect lock is reset for every handle drag and turned on only
                            // for images whose Aspect is set.
                            GlobalData.EditInfo.AspectFlag = false;
                            if (item_type == DefineData.OBJECT_TYPE_IMAGE)
                            {
                                object tmp = new object();
                                // get_item_object returns the stored list entry, whose
                                // variable_data holds the image-specific fields. The cast is valid
                                // only because item_type was checked as an image just above.
                                EditData2.get_item_object(TopObject, ref tmp);
                                StructData.SOP_OBJECT_IMAGE od = (StructData.SOP_OBJECT_IMAGE)((StructData.StorageObjectItem)tmp).variable_data;
                                if (od.Aspect != 0)
                                {
                                    GlobalData.EditInfo.AspectFlag = true;
                                    // The two ratios are reciprocals: an original 200×100 image
                                    // gives ZoomWidth 2.0 and ZoomHeight 0.5. These are double
                                    // divisions, so a zero original size yields infinity or NaN
                                    // rather than an exception.
                                    GlobalData.EditInfo.ZoomWidth = (double)od.OriginalWidth / od.OriginalHeight;
                                    GlobalData.EditInfo.ZoomHeight = (double)od.OriginalHeight / od.OriginalWidth;
                                }
                            }
                            int ox, oy;  //ﾏｳｽ開始位置座標
                            ox = r.Left;
                            oy = r.Top;
                            r.X = ox;
                            r.Y = oy;
                        }
                    }
                }
                // Refresh paints at once, so the armed magenta outline appears before the pointer
                // moves.
                pictureBoxLayout.Refresh();
            }
            else
            {
                //座標をｸﾞﾘｯﾄﾞ座標と合致させる
                x = GlobalData.MouseUI.rect.X;
                // Only the snapped start_point feeds a new item, because MouseMove_Make rebuilds
                // rect from start_point and end_point on the first move.
                y = GlobalData.MouseUI.rect.Y;
                magnet_point(ref x, ref y);
                GlobalData.MouseUI.rect.X = x;
                GlobalData.MouseUI.rect.Y = y;

                // The press point snaps here and the end point snaps on release in MouseUp_Make,
                // so both corners of a new item land on the grid. With grid 10, a press at (23,47)
                // starts at (20,50).
                x = GlobalData.MouseUI.start_point.X;
                y = GlobalData.MouseUI.start_point.Y;
                magnet_point(ref x, ref y);
                GlobalData.MouseUI.start_point.X = x;
                GlobalData.MouseUI.start_point.Y = y;

                // Every drawing tool from 0 to 7 starts a drag here. For EditType 8, start keeps
                // whatever the caller set.
                if (EditType == 3)
                {
                    GlobalData.MouseUI.start = true; //処理開始
                }
                else if (EditType == 4 ||
                    EditType == 5 ||
                    EditType == 2 ||
                    EditType == 6 ||
                    EditType == 7 ||
                    EditType == 0 ||
                    EditType == 1
                    )
                {
                    GlobalData.MouseUI.start = true; //処理開始
                }
            }
        }

        /// <summary>
        /// マウス右ボタンダウン処理
        /// </summary>
        /// <param name="x">MouseArgs.X</param>
        /// <param name="y">MouseArgs.Y</param>
        /// <param name="e">MouseEventArgs</param>
        private void MouseDown_Right(int x, int y, System.Windows.Forms.MouseEventArgs e)
        {
            // A right press records the press point as the paste position for the context menu's
            // Paste. The hit test runs without Shift, so a right-click always targets the top item
            // under the cursor.
            GlobalData.MouseUI.start_point.X = x;
            GlobalData.MouseUI.start_point.Y = y;
            paste_point.X = x;
            paste_point.Y = y;

            string TopObject = EditData2.HitTest(x, y);

            //属性を取得する
            int attr = DefineData.HIT_TYPE_NONE;

            //マウスマスク対象外であるか確認
            int ret1 = EditData2.CheckMouseMaskTable(TopObject);
            // A masked item is treated as empty space, as on the left button.
            if (TopObject != "" && ret1 == -1)
            {
                //属性を判定
                Rectangle r;
                r = new Rectangle();
                // Unlike the left button, the raw HitAttr result is stored, so a right-click on a
                // handle arms that handle until move_chg is cleared after the menu opens.
                attr = EditData2.HitAttr(x, y, TopObject);
                int type = EditData2.get_item_rect(TopObject, ref r);
                //属性に対する制御フラグ
                GlobalData.MouseUI.move_chg = attr; //属性を格納
                GlobalData.MouseUI.move_chg_select = TopObject; //ｵﾌﾞｼﾞｪｸﾄ名格納
                GlobalData.MouseUI.move_chg_type = type; //属性種別を格納
                GlobalData.MouseUI.move_chg_point.X = x;
                GlobalData.MouseUI.move_chg_point.Y = y;
                GlobalData.MouseUI.rect = r;
                //ﾗｲﾝ
                if (type == 1)
                {
                    // For a line, the paste position becomes its stored start point instead of the
                    // click point, and both endpoints are loaded for the outline.
                    Point start_point;
                    Point end_point;
                    start_point = new Point();
                    end_point = new Point();
                    EditData2.get_item_line(TopObject, ref start_point, ref end_point);
                    GlobalData.MouseUI.start_point.X = start_point.X;
                    GlobalData.MouseUI.start_point.Y = start_point.Y;
                    paste_point.X = start_point.X;
                    paste_point.Y = start_point.Y;
                    GlobalData.MouseUI.end_point.X = end_point.X;
                    GlobalData.MouseUI.end_point.Y = end_point.Y;
                }
                // select_item is the item that Cut, Copy, Delete and Properties act on outside the
                // select tool, so the right-clicked item becomes their target.
                GlobalData.EditInfo.select_item = GlobalData.MouseUI.move_chg_select;
                pictureBoxLayout.Refresh();
            }
            else
            {
                // A right-click on empty or masked space clears only the armed name. select_item
                // keeps the previous item, so the menu commands still act on it.
                GlobalData.MouseUI.move_chg_select = "";
            }
            // The menu opens at the display-pixel position e.X/e.Y, not the converted layout
            // point. move_chg is cleared after showing it, so the following release and moves are
            // not treated as a drag.
            contextMenuStrip1.Show(pictureBoxLayout, e.X, e.Y);
            GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_NONE;
        }

        /// <summary>
        /// pictureBoxLayoutマウスダウンイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">MouseEventArgs e</param>
        private void pictureBoxLayout_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int x, y;
            System.DateTime nowDate = System.DateTime.Now;
            System.TimeSpan ts = nowDate - this.oldDate;

            // Any press within 500 ms of the previous press sets DoubleClickFlag and is otherwise
            // ignored; MouseUp and MouseMove return early while the flag is set. oldDate is
            // updated on every press, so a fast run of presses keeps being ignored until a gap of
            // at least 500 ms. Duration() makes a backward clock change count as a positive gap.
            if (ts.Duration().TotalMilliseconds < 500) //500ms = 0.5sec
            {
                DoubleClickFlag = true;
                this.oldDate = nowDate;
            }
            else
            {
                DoubleClickFlag = false;
                this.oldDate = nowDate;

                x = e.X;
                y = e.Y;
                // From here x and y are layout units, while e.X and e.Y remain display pixels.
                mouse_point(ref x, ref y);
                MultiSelectMove = false;
                // Select tool. A press on empty space starts a rubber band. A press on an
                // unselected item starts nothing; mouse-up adds the item to the selection. A press
                // on a selected item starts moving the whole selection.
                if (EditType == 8)
                {
                    SelectObjectName = "";
                    // The point is clamped to the visible area before the hit test and before it
                    // is recorded as start and paste point.
                    if (!locate_check(ref x, ref y))
                    {
                        return;
                    }
                    SelectObjectName = EditData2.HitTest(x, y);
                    // paste_point follows the latest select-tool press, so a Paste from the
                    // context menu lands where the right button went down.
                    GlobalData.MouseUI.start_point.X = x;
                    GlobalData.MouseUI.start_point.Y = y;
                    paste_point.X = x;
                    paste_point.Y = y;
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        // select = true marks rubber-band mode, which the paint handler draws as a
                        // magenta frame once the pointer has moved.
                        if (SelectObjectName == "")
                        {
                            // Only the band's start corner snaps; its other corner follows the raw
                            // pointer on each move.
                            x = GlobalData.MouseUI.rect.X;
                            y = GlobalData.MouseUI.rect.Y;
                            magnet_point(ref x, ref y);
                            GlobalData.MouseUI.rect.X = x;
                            GlobalData.MouseUI.rect.Y = y;

                            x = GlobalData.MouseUI.start_point.X;
                            y = GlobalData.MouseUI.start_point.Y;
                            magnet_point(ref x, ref y);
                            GlobalData.MouseUI.start_point.X = x;
                            GlobalData.MouseUI.start_point.Y = y;
                            GlobalData.MouseUI.start = true;
                            GlobalData.MouseUI.select = true;
                        }
                        else
                        {
                            // A press on an item outside the selection starts no drag; the release
                            // adds the item to the selection.
                            if (EditData2.CheckObjectSelectTable(SelectObjectName) == -1)
                            {
                                GlobalData.MouseUI.start = false;
                                return;
                            }
                            // ObjectNameCheck gives the item's index in ObjectAllList, or −1 when
                            // the name is absent.
                            int ret = EditData2.ObjectNameCheck(SelectObjectName);
                            if (ret != -1)
                            {
                                // The header supplies the item's stored geometry: both endpoints
                                // for lines (ObjectType 5), the rect for everything else.
                                // ObjectType 0 loads nothing.
                                StructData.SOP_OBJECT_HEADER hd_item = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)
                                    GlobalData.ObjectAllList[ret]).header_data;
                                if (hd_item.ObjectType == DefineData.OBJECT_TYPE_LINE)
                                {
                                    GlobalData.MouseUI.start_point.X = (int)hd_item.ObjectStartX;
                                    GlobalData.MouseUI.start_point.Y = (int)hd_item.ObjectStartY;
                                    GlobalData.MouseUI.end_point.X = (int)hd_item.ObjectEndX;
                                    GlobalData.MouseUI.end_point.Y = (int)hd_item.ObjectEndY;
                                }
                                else
                                {
                                    if (hd_item.ObjectType != DefineData.OBJECT_TYPE_NONE)
                                    {
                                        GlobalData.MouseUI.rect.X = (int)hd_item.ObjectStartX;
                                        GlobalData.MouseUI.rect.Y = (int)hd_item.ObjectStartY;
                                        GlobalData.MouseUI.rect.Width = (int)hd_item.ObjectWidth;
                                        GlobalData.MouseUI.rect.Height = (int)hd_item.ObjectHeight;
                                    }
                                }
                            }
                            // Worked numbers for this block, with grid 10, stored line start
                            // (23,47) and press (30,50): the offset is (7,3) and the snapped start
                            // (20,50), so start_point becomes (27,53) and end_point shifts by
                            // (10,0).
                            int tmp_x = GlobalData.MouseUI.start_point.X; //現座標
                            int tmp_y = GlobalData.MouseUI.start_point.Y;
                            int tmpx_offset = x - tmp_x;
                            int tmpy_offset = y - tmp_y;
                            int move_temp_x = tmp_x;
                            int move_temp_y = tmp_y;
                            magnet_point(ref tmp_x, ref tmp_y);
                            GlobalData.MouseUI.start_point.X = tmp_x + tmpx_offset;
                            GlobalData.MouseUI.start_point.Y = tmp_y + tmpy_offset;
                            int offset_x = move_temp_x - tmp_x + tmpx_offset;
                            int offset_y = move_temp_y - tmp_y + tmpy_offset;
                            GlobalData.MouseUI.end_point.X = GlobalData.MouseUI.end_point.X + offset_x;
                            GlobalData.MouseUI.end_point.Y = GlobalData.MouseUI.end_point.Y + offset_y;
                            GlobalData.MouseUI.start = true; //処理開始
                            ViewData.MouseCursorChange(DefineData.HIT_TYPE_MOVE);
                            // Must stay after the block above. MouseDown_Left overwrites
                            // start_point with the press point, reloads both endpoints for a line,
                            // and sets move_chg, rect and move_chg_point from the hit item;
                            // MouseMove_Move then shifts those.
                            MouseDown_Left(x, y);
                            // MultiSelectMove switches painting to the group preview and mouse
                            // moves to moving. The next press and every release clear it again.
                            MultiSelectMove = true;
                        }
                    }
                    else if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        //属性を判定
                        Rectangle r;
                        r = new Rectangle();
                        // Right button in the select tool: the hit item is armed as a whole-move
                        // target for the context menu, which opens on mouse-up.
                        int type = EditData2.get_item_rect(SelectObjectName, ref r);
                        //属性に対する制御フラグ
                        GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_MOVE; //属性を格納
                        GlobalData.MouseUI.move_chg_select = SelectObjectName; //ｵﾌﾞｼﾞｪｸﾄ名格納
                        GlobalData.MouseUI.move_chg_type = type; //属性種別を格納
                        GlobalData.MouseUI.move_chg_point.X = x;
                        GlobalData.MouseUI.move_chg_point.Y = y;
                        // Mouse moves in the select tool act only while the left button is held,
                        // so holding the right button drags nothing.
                        GlobalData.MouseUI.rect = r;
                    }
                }
                else
                {
                    // Drawing tools clamp the press point too, so a new item cannot start beyond
                    // the visible area.
                    if (!locate_check(ref x, ref y))
                    {
                        return;
                    }
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        MouseDown_Left(x, y);
                    }
                    else if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        MouseDown_Right(x, y, e);
                    }
                }
            }
        }

        /// <summary>
        /// 選択処理
        /// </summary>
        private void MouseUp_Select()
        {
            //選択処理
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // With Shift, the clicked item becomes the current item only outside
                // selection-list mode (index 2). Without Shift, it always does.
                if (comboBox2.SelectedIndex != DefineData.CHECK_LIST_OBJECT_SELECT && GlobalData.MouseUI.move_chg_select != "")
                {
                    GlobalData.MouseUI.select = true; //追加
                    GlobalData.EditInfo.select_item = GlobalData.MouseUI.move_chg_select;
                    // Only this branch redraws through PlotData; the unshifted branch below stores
                    // the item without calling it.
                    ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                    GlobalData.MouseUI.move_chg_select = "";
                }
            }
            else
            {
                GlobalData.MouseUI.select = true;
                GlobalData.EditInfo.select_item = GlobalData.MouseUI.move_chg_select;
            }
        }

        /// <summary>
        /// 移動処理
        /// </summary>
        private void MouseUp_Move()
        {
            // Applies a finished handle drag or move to the item. r starts as the preview rect.
            // For lines, X/Y carry the start point and Width/Height carry the end point, which is
            // the form ItemMove takes for lines. The item changes only if every check passes; in
            // all cases the preview is dropped at the end.
            Rectangle r;
            r = new Rectangle();
            bool flg;
            flg = true;
            r = GlobalData.MouseUI.rect;
            int magx, magy;
            int orgx, orgy;
            //属性対象ｵﾌﾞｼﾞｪｸﾄの移動
            if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_MOVE)
            {
                // Whole-item move of a line: the start point snaps to the grid and the end point
                // shifts by the same amount, so the line's direction and length are kept. Grid 10,
                // start (23,47), end (63,87): snapped start (20,50), offset (3,−3), result start
                // (20,50), end (60,90).
                if (GlobalData.MouseUI.move_chg_type != 0)
                {
                    magx = GlobalData.MouseUI.start_point.X;
                    magy = GlobalData.MouseUI.start_point.Y;
                    magnet_point(ref magx, ref magy);
                    int off_x = (GlobalData.MouseUI.start_point.X - magx);
                    int off_y = (GlobalData.MouseUI.start_point.Y - magy);
                    r.X = GlobalData.MouseUI.start_point.X - off_x;
                    r.Y = GlobalData.MouseUI.start_point.Y - off_y;
                    r.Width = GlobalData.MouseUI.end_point.X - off_x;
                    r.Height = GlobalData.MouseUI.end_point.Y - off_y;
                }
                else
                {
                    // Whole-item move of any other item: only the top-left corner snaps; the size
                    // is unchanged.
                    magx = r.X;
                    magy = r.Y;
                    magnet_point(ref magx, ref magy);
                    r.X = magx;
                    r.Y = magy;
                }
            }
            //左上
            else if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_RECT_XY)
            {
                // Width-and-height handle: the bottom-right pixel (X+W−1, Y+H−1) snaps, and the
                // size changes by the snap distance while the origin stays. Grid 10, r =
                // (10,10,37,22): right pixel 46 snaps to 50, giving width 41; bottom pixel 31
                // snaps to 30, giving height 21.
                magx = orgx = r.X + r.Width - 1;
                magy = orgy = r.Y + r.Height - 1;
                magnet_point(ref magx, ref magy);
                r.Width = r.Width - (orgx - magx);
                r.Height = r.Height - (orgy - magy);
                //ｵﾌﾞｼﾞｪｸﾄｻｲｽﾞがゼロになった場合を判定
                if (GlobalData.EditInfo.AspectFlag)
                {
                    // The larger side drives the other. Width 60, height 40 and ZoomHeight 0.5
                    // give height 30; the int cast truncates toward zero.
                    if (r.Width > r.Height)
                    {
                        r.Height = (int)(r.Width * GlobalData.EditInfo.ZoomHeight);
                    }
                    else
                    {
                        r.Width = (int)(r.Height * GlobalData.EditInfo.ZoomWidth);
                    }
                }
                // SizeCheck sees the aspect-corrected size. After it passes, the right and bottom
                // edges must lie strictly inside the page: X+Width may be at most PageWidth−1.
                flg = EditData2.SizeCheck(r.Width, r.Height);
                if (flg)
                {
                    //ﾍｯﾀﾞｰ情報より範囲オーバーの場合を判定
                    if ((r.X + r.Width) >= GlobalData.HeaderInfo.PageWidth ||
                        (r.Y + r.Height) >= GlobalData.HeaderInfo.PageHeight)
                    {
                        flg = false;
                    }
                }
            }
            //上
            else if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_RECT_Y)
            {
                // Height handle: only the bottom edge snaps. With the aspect lock on, the width
                // follows the new height.
                magx = r.X + r.Width - 1;
                // magnet_point always snaps both coordinates, so an x value is supplied too, but
                // only the y result is used.
                magy = orgy = r.Y + r.Height - 1;
                magnet_point(ref magx, ref magy);
                // With grid 10, r.Y 10 and height 27, bottom pixel 36 snaps to 40, so the height
                // becomes 31.
                r.Height = r.Height - (orgy - magy);
                if (GlobalData.EditInfo.AspectFlag)
                {
                    r.Width = (int)(r.Height * GlobalData.EditInfo.ZoomWidth);
                }
                flg = EditData2.SizeCheck(r.Width, r.Height);
                if (flg)
                {
                    //ﾍｯﾀﾞｰ情報より範囲オーバーの場合を判定
                    if ((r.X + r.Width) >= GlobalData.HeaderInfo.PageWidth ||
                        (r.Y + r.Height) >= GlobalData.HeaderInfo.PageHeight)
                    {
                        flg = false;
                    }
                }
            }
            //右上
            else if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_RECT_X)
            {
                // Width handle: only the right edge snaps. With the aspect lock on, the height
                // follows the new width.
                magx = orgx = r.X + r.Width - 1;
                // As in the height case, both coordinates go through magnet_point, but only the x
                // result is used.
                magy = r.Y + r.Height - 1;
                magnet_point(ref magx, ref magy);
                // With grid 10, r.X 5 and width 20, right pixel 24 snaps to 20, so the width
                // becomes 16.
                r.Width = r.Width - (orgx - magx);
                if (GlobalData.EditInfo.AspectFlag)
                {
                    r.Height = (int)(r.Width * GlobalData.EditInfo.ZoomHeight);
                }
                flg = EditData2.SizeCheck(r.Width, r.Height);
                if (flg)
                {
                    //ﾍｯﾀﾞｰ情報より範囲オーバーの場合を判定
                    if ((r.X + r.Width) >= GlobalData.HeaderInfo.PageWidth ||
                        (r.Y + r.Height) >= GlobalData.HeaderInfo.PageHeight)
                    {
                        flg = false;
                    }
                }
            }
            //左
            else if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_LINE_START)
            {
                // Line start handle: the start point snaps and the end point stays. Width/Height
                // carry the end point, and the line bounds test below decides.
                magx = GlobalData.MouseUI.start_point.X;
                magy = GlobalData.MouseUI.start_point.Y;
                magnet_point(ref magx, ref magy);
                r.X = GlobalData.MouseUI.start_point.X = magx;
                r.Y = GlobalData.MouseUI.start_point.Y = magy;
                r.Width = GlobalData.MouseUI.end_point.X;
                r.Height = GlobalData.MouseUI.end_point.Y;
                flg = true;
            }
            //右
            else if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_LINE_END)
            {
                // Line end handle: the end point snaps and the start point stays. The result is
                // also stored back into end_point.
                magx = GlobalData.MouseUI.end_point.X;
                magy = GlobalData.MouseUI.end_point.Y;
                magnet_point(ref magx, ref magy);
                r.X = GlobalData.MouseUI.start_point.X;
                r.Y = GlobalData.MouseUI.start_point.Y;
                r.Width = GlobalData.MouseUI.end_point.X = magx;
                r.Height = GlobalData.MouseUI.end_point.Y = magy;
                flg = true;
            }

            if (flg)
            {
                StructData.StorageObjectItem si;
                StructData.SOP_OBJECT_HEADER hd_item;
                int ret = EditData2.ObjectNameCheck(GlobalData.MouseUI.move_chg_select);
                bool size_flg = true;
                if (ret != -1)
                {
                    // si is the stored entry, so hd_item still holds the item's position before
                    // this move, which the offsets below are measured from.
                    si = (StructData.StorageObjectItem)GlobalData.ObjectAllList[ret];
                    hd_item = (StructData.SOP_OBJECT_HEADER)si.header_data;
                    if (hd_item.ObjectType == DefineData.OBJECT_TYPE_LINE)
                    {
                        // A line is accepted only if all four coordinates are ≥ 0 and strictly
                        // below the page size. It may reach column PageWidth−1 but not PageWidth.
                        if (r.X < 0 || r.Y < 0 || r.Width < 0 || r.Height < 0)
                        {
                            // A line whose end is dragged to x −3 fails here and keeps its old
                            // position.
                            size_flg = false;
                        }
                        if (r.X >= GlobalData.HeaderInfo.PageWidth ||
                            r.Y >= GlobalData.HeaderInfo.PageHeight ||
                            r.Width >= GlobalData.HeaderInfo.PageWidth ||
                            r.Height >= GlobalData.HeaderInfo.PageHeight)
                        {
                            size_flg = false;
                        }
                    }
                    else if (hd_item.ObjectType == DefineData.OBJECT_TYPE_PTEXT)
                    {
                        // The move checks receive only the offset from the item's stored origin,
                        // not the new size.
                        int dx = r.X - (int)hd_item.ObjectStartX;
                        int dy = r.Y - (int)hd_item.ObjectStartY;
                        size_flg = EditData2.MoveCheckPtext(si, dx, dy);
                    }
                    else if (hd_item.ObjectType == DefineData.OBJECT_TYPE_BAR1)
                    {
                        int dx = r.X - (int)hd_item.ObjectStartX;
                        int dy = r.Y - (int)hd_item.ObjectStartY;
                        // For ObjectType 7, the dimension along the bar direction keeps its stored
                        // value; only the other dimension can change, and it is capped at 255. At
                        // angle 0, dragging to 180×300 yields stored width × 255.
                        if (hd_item.ObjectAngle == 0 || hd_item.ObjectAngle == 2)
                        {
                            if (r.Height > 255)
                            {
                                r.Height = 255;
                            }
                            r.Width = (int)hd_item.ObjectWidth;
                        }
                        else
                        {
                            // Every angle other than 0 and 2 takes this branch: the width is
                            // capped at 255 and the height keeps its stored value.
                            if (r.Width > 255)
                            {
                                r.Width = 255;
                            }
                            r.Height = (int)hd_item.ObjectHeight;
                        }
                        size_flg = EditData2.MoveCheckOther(si, dx, dy);
                    }
                    else
                    {
                        int dx = r.X - (int)hd_item.ObjectStartX;
                        int dy = r.Y - (int)hd_item.ObjectStartY;
                        size_flg = EditData2.MoveCheckOther(si, dx, dy);
                    }
                }

                // A failed size or position check leaves the item untouched. Either way, the
                // redraw below removes the preview outline.
                if (size_flg)
                {
                    EditData2.ItemMove(GlobalData.MouseUI.move_chg_select, r);
                }
            }
            // move_chg itself is cleared by the caller after this returns; here only select and
            // the armed name are dropped.
            ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
            ViewListOut();
            GlobalData.MouseUI.select = false;
            GlobalData.MouseUI.move_chg_select = "";
        }

        /// <summary>
        /// 作図処理
        /// </summary>
        private void MouseUp_Make()
        {
            int magx, magy;

            // The end point snaps, then the rect is rebuilt inclusively from the two corners,
            // whatever the drag direction. Start (10,20), end (4,30) gives X 4, W 7, Y 20, H 11.
            magx = GlobalData.MouseUI.end_point.X;
            magy = GlobalData.MouseUI.end_point.Y;
            // Snapping can pull the end onto the start. Start 20 and end 24 at grid 10 both become
            // 20, giving a width of 1.
            magnet_point(ref magx, ref magy);
            GlobalData.MouseUI.end_point.X = magx;
            GlobalData.MouseUI.end_point.Y = magy;

            if (GlobalData.MouseUI.start_point.X > GlobalData.MouseUI.end_point.X)
            {
                GlobalData.MouseUI.rect.X = GlobalData.MouseUI.end_point.X;
                GlobalData.MouseUI.rect.Width = GlobalData.MouseUI.start_point.X - GlobalData.MouseUI.end_point.X + 1;
            }
            else
            {
                GlobalData.MouseUI.rect.X = GlobalData.MouseUI.start_point.X;
                GlobalData.MouseUI.rect.Width = GlobalData.MouseUI.end_point.X - GlobalData.MouseUI.start_point.X + 1;
            }

            if (GlobalData.MouseUI.start_point.Y > GlobalData.MouseUI.end_point.Y)
            {
                GlobalData.MouseUI.rect.Y = GlobalData.MouseUI.end_point.Y;
                GlobalData.MouseUI.rect.Height = GlobalData.MouseUI.start_point.Y - GlobalData.MouseUI.end_point.Y + 1;
            }
            else
            {
                GlobalData.MouseUI.rect.Y = GlobalData.MouseUI.start_point.Y;
                GlobalData.MouseUI.rect.Height = GlobalData.MouseUI.end_point.Y - GlobalData.MouseUI.start_point.Y + 1;
            }

            // The refresh draws the final preview while end is still true, before the dialog
            // opens.
            this.pictureBoxLayout.Refresh();

            // start is cleared before the dialog, so pointer moves during or after it only update
            // the hover cursor.
            GlobalData.MouseUI.start = false;

            // Only MouseMove_Make sets end. A press and release without movement therefore opens
            // no dialog and creates nothing.
            if (GlobalData.MouseUI.end)
            {
                // end is cleared before the dialog opens, so it does not carry over into the next
                // press.
                GlobalData.MouseUI.end = false;

                // One creation dialog per EditType. The item name field is cleared first; the
                // Properties handler passes an existing name through the same field.
                if (EditType == 3)
                {
                    // The menu insert handlers preset MouseUI.rect, or start_point and end_point
                    // for lines, before opening these same dialogs; here those fields hold the
                    // dragged geometry instead.
                    GlobalData.EditInfo.line = ""; //文字列：0クリア
                    LineForm lineform = new LineForm();
                    lineform.StartPosition = FormStartPosition.CenterScreen;
                    lineform.ShowDialog();
                    // Dispose follows ShowDialog because a form shown modally is hidden, not
                    // disposed, when it closes.
                    lineform.Dispose();
                }
                else if (EditType == 4)
                {
                    GlobalData.EditInfo.rect = "";
                    RectForm rectform = new RectForm();
                    rectform.StartPosition = FormStartPosition.CenterScreen;
                    rectform.ShowDialog();
                    rectform.Dispose();
                }
                else if (EditType == 5)
                {
                    GlobalData.EditInfo.fill = "";
                    FillForm fillform = new FillForm();
                    fillform.StartPosition = FormStartPosition.CenterScreen;
                    fillform.ShowDialog();
                    fillform.Dispose();
                }
                else if (EditType == 2)
                {
                    GlobalData.EditInfo.image = ""; //文字列：0クリア
                    ImageForm imageform = new ImageForm();
                    imageform.StartPosition = FormStartPosition.CenterScreen;
                    imageform.ShowDialog();
                    imageform.Dispose();
                }
                else if (EditType == 6)
                {
                    GlobalData.EditInfo.barcode1 = ""; //文字列：0クリア
                    Barcode1dForm barcode1dform = new Barcode1dForm();
                    barcode1dform.StartPosition = FormStartPosition.CenterScreen;
                    barcode1dform.ShowDialog();
                    barcode1dform.Dispose();
                }
                else if (EditType == 7)
                {
                    GlobalData.EditInfo.barcode2 = ""; //文字列：0クリア
                    Barcode2dForm barcode2dform = new Barcode2dForm();
                    barcode2dform.StartPosition = FormStartPosition.CenterScreen;
                    barcode2dform.ShowDialog();
                    barcode2dform.Dispose();
                }
                else if (EditType == 0)
                {
                    GlobalData.EditInfo.text = ""; //文字列：0クリア
                    TextForm textform = new TextForm();
                    textform.StartPosition = FormStartPosition.CenterScreen;
                    textform.ShowDialog();
                    textform.Dispose();
                }
                else if (EditType == 1)
                {
                    GlobalData.EditInfo.ptext = ""; //文字列：0クリア
                    PTextForm ptextform = new PTextForm();
                    ptextform.StartPosition = FormStartPosition.CenterScreen;
                    ptextform.ShowDialog();
                    ptextform.Dispose();
                }

                GlobalData.MouseUI.select = false;
                GlobalData.MouseUI.move_chg_select = "";
                // The list is rebuilt whether or not the dialog created an item.
                ViewListOut();
                // Undo is enabled only when ObjectAllList now holds more entries than at the last
                // load or save. toolStripButton10.Enabled serves as the state for both undo
                // controls.
                if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
                {
                    if (!(this.toolStripButton10.Enabled))
                    {
                        this.toolStripButton10.Enabled = true;
                        this.元に戻すToolStripMenuItem.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Resets all drag state after a release. Unlike SelectMouseClear, it keeps select_item,
        /// SelectObjectName and copy_item.
        /// </summary>
        private void SelectEndProc()
        {
            GlobalData.MouseUI.select = false;
            GlobalData.MouseUI.start = false;
            GlobalData.MouseUI.end = false;
            GlobalData.MouseUI.select = false;
            GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_NONE;
            GlobalData.MouseUI.move_chg_select = "";
            // Outside the group move, every preview branch in pictureBoxLayout_Paint needs
            // move_chg, select or end, and all three are cleared here, so the next refresh draws
            // no outline.
            GlobalData.MouseUI.move_chg_point.X = 0;
            GlobalData.MouseUI.move_chg_point.Y = 0;
            GlobalData.MouseUI.rect.X = 0;
            GlobalData.MouseUI.rect.Y = 0;
            GlobalData.MouseUI.rect.Width = 0;
            GlobalData.MouseUI.rect.Height = 0;
            GlobalData.MouseUI.start_point.X = 0;
            GlobalData.MouseUI.start_point.Y = 0;
            GlobalData.MouseUI.end_point.X = 0;
            GlobalData.MouseUI.end_point.Y = 0;
        }

        /// <summary>
        /// pictureBoxLayoutマウスボタンアップイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">MouseEventArgs e</param>   
        private void pictureBoxLayout_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int x, y;
            bool locate_check_ret = true;

            // The second press of a fast double press set up no drag state, so its release is
            // ignored as well.
            if (DoubleClickFlag == true)
            {
                return;
            }

            x = e.X;
            y = e.Y;
            // The release is converted to layout units, so the click test below compares it with
            // the press point in the same units.
            mouse_point(ref x, ref y);
            MultiSelectMove = false;
            //カーソル表示
            ViewData.MouseCursorChange(DefineData.HIT_TYPE_NONE);
            if (EditType == 8)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left) //マウスｶｰｿﾙ左ﾎﾞﾀﾝ
                {
                    bool select_ret = false;
                    // SelectObjectName is the name hit at press time; empty means the press
                    // started a rubber band.
                    if (SelectObjectName == "" && locate_check_ret)
                    {
                        int i;
                        bool hit = false;
                        StructData.SOP_OBJECT_HEADER hd_tmp = new StructData.SOP_OBJECT_HEADER();
                        Rectangle r_tmp;
                        r_tmp = new Rectangle();
                        Rectangle select_tmp;
                        select_tmp = new Rectangle();
                        Point st_tmp;
                        st_tmp = new Point();
                        Point et_tmp;
                        et_tmp = new Point();

                        // The band rect is normalised inclusively, like a new item, but from the
                        // unsnapped end point.
                        if (GlobalData.MouseUI.start_point.X < GlobalData.MouseUI.end_point.X)
                        {
                            select_tmp.X = GlobalData.MouseUI.start_point.X;
                            select_tmp.Width = GlobalData.MouseUI.end_point.X - GlobalData.MouseUI.start_point.X + 1;
                        }
                        else
                        {
                            select_tmp.X = GlobalData.MouseUI.end_point.X;
                            select_tmp.Width = GlobalData.MouseUI.start_point.X - GlobalData.MouseUI.end_point.X + 1;
                        }

                        if (GlobalData.MouseUI.start_point.Y < GlobalData.MouseUI.end_point.Y)
                        {
                            select_tmp.Y = GlobalData.MouseUI.start_point.Y;
                            select_tmp.Height = GlobalData.MouseUI.end_point.Y - GlobalData.MouseUI.start_point.Y + 1;
                        }
                        else
                        {
                            select_tmp.Y = GlobalData.MouseUI.end_point.Y;
                            select_tmp.Height = GlobalData.MouseUI.start_point.Y - GlobalData.MouseUI.end_point.Y + 1;
                        }
                        // A band counts only if it is at least 3 units wide or tall; smaller drags
                        // select nothing. A band whose top-left corner is exactly (0,0) is also
                        // ignored.
                        if (select_tmp.Width >= 3 || select_tmp.Height >= 3)
                        {
                            if (!(select_tmp.X == 0 && select_tmp.Y == 0))
                            {
                                // Walks the view list from last to first. Items already selected
                                // and mouse-masked items are skipped, so repeated bands never add
                                // duplicates. Lines are tested as segments against the band;
                                // everything else as rectangles.
                                for (i = GlobalData.ObjectViewList.Count - 1; i > -1; i--)
                                {
                                    hd_tmp = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)
                                        GlobalData.ObjectViewList[i]).header_data;
                                    //選択ｵﾌﾞｼﾞｪｸﾄ対象外であるか確認
                                    if (EditData2.CheckObjectSelectTable(hd_tmp.ObjectName) == -1)
                                    {
                                        //マウスマスク対象外であるか確認
                                        if (EditData2.CheckMouseMaskTable(hd_tmp.ObjectName) == -1)
                                        {
                                            if (hd_tmp.ObjectType == DefineData.OBJECT_TYPE_LINE)
                                            {
                                                st_tmp.X = (int)hd_tmp.ObjectStartX;
                                                st_tmp.Y = (int)hd_tmp.ObjectStartY;
                                                et_tmp.X = (int)hd_tmp.ObjectEndX;
                                                et_tmp.Y = (int)hd_tmp.ObjectEndY;
                                                hit = EditData2.HitRectLine(select_tmp, st_tmp, et_tmp);
                                            }
                                            else
                                            {
                                                r_tmp.X = (int)hd_tmp.ObjectStartX;
                                                r_tmp.Y = (int)hd_tmp.ObjectStartY;
                                                r_tmp.Width = (int)hd_tmp.ObjectWidth;
                                                r_tmp.Height = (int)hd_tmp.ObjectHeight;
                                                hit = EditData2.HitRectRect(select_tmp, r_tmp);
                                            }
                                        }
                                        else
                                        {
                                            hit = false;
                                        }
                                    }
                                    else
                                    {
                                        hit = false;
                                    }
                                    if (hit)
                                    {
                                        // Names are appended in reverse view-list order because
                                        // the loop walks backward.
                                        GlobalData.ObjectSelectList.Add(hd_tmp.ObjectName);
                                    }
                                }
                            }
                        }
                        // The redraw runs even when the band selected nothing.
                        ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                        // The checked list is refreshed only while it shows the selection.
                        if (this.comboBox2.SelectedIndex == DefineData.CHECK_LIST_OBJECT_SELECT)
                        {
                            CheckListOut();
                        }
                    }
                    else if (SelectObjectName != "")
                    {
                        // Clicked item not yet selected: it is added once; the loop below is an
                        // extra duplicate guard.
                        if (EditData2.CheckObjectSelectTable(SelectObjectName) == -1)
                        {
                            //追加
                            for (int i = 0; i < GlobalData.ObjectSelectList.Count; i++)
                            {
                                if (GlobalData.ObjectSelectList[i].ToString() == SelectObjectName)
                                {
                                    select_ret = true;
                                }
                            }
                            if (!select_ret)
                            {
                                GlobalData.ObjectSelectList.Add(SelectObjectName);
                                // Only an actual addition redraws.
                                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                            }
                            if (this.comboBox2.SelectedIndex == DefineData.CHECK_LIST_OBJECT_SELECT)
                            {
                                CheckListOut();
                            }
                        }
                        else
                        {
                            // Release after dragging a selected item. The whole selection moves by
                            // the distance from the dragged item's stored origin to its snapped
                            // preview position, so that item lands on the grid and the others keep
                            // their relative positions. Grid 10: an item at (30,40) previewed at
                            // (47,62) snaps to (50,60), and (20,20) is applied to all.
                            int move_offset_x = 0;
                            int move_offset_y = 0;
                            Point st_tmp;
                            st_tmp = new Point();
                            Point et_tmp;
                            et_tmp = new Point();
                            int ret = EditData2.ObjectNameCheck(SelectObjectName);
                            if (ret != -1)
                            {
                                StructData.SOP_OBJECT_HEADER hd_item = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)GlobalData.ObjectAllList[ret]).header_data;
                                if (hd_item.ObjectType == DefineData.OBJECT_TYPE_LINE)
                                {
                                    st_tmp.X = (int)hd_item.ObjectStartX;
                                    st_tmp.Y = (int)hd_item.ObjectStartY;
                                    et_tmp.X = (int)hd_item.ObjectEndX;
                                    et_tmp.Y = (int)hd_item.ObjectEndY;
                                    //移動対象ｵﾌﾞｼﾞｪｸﾄをｸﾞﾘｯﾄﾞ座標に合わせる
                                    int magx = GlobalData.MouseUI.start_point.X;
                                    // For a line, start_point carries the preview position, which
                                    // MouseMove_Move shifted with the pointer; other items use
                                    // rect.X and rect.Y below.
                                    int magy = GlobalData.MouseUI.start_point.Y;
                                    magnet_point(ref magx, ref magy);
                                    move_offset_x = (magx - st_tmp.X);
                                    move_offset_y = (magy - st_tmp.Y);
                                }
                                else
                                {
                                    if (hd_item.ObjectType != DefineData.OBJECT_TYPE_NONE)
                                    {
                                        Rectangle r_tmp;
                                        r_tmp = new Rectangle();
                                        //移動対象ｵﾌﾞｼﾞｪｸﾄをｸﾞﾘｯﾄﾞ座標に合わせる
                                        int magx = GlobalData.MouseUI.rect.X;
                                        int magy = GlobalData.MouseUI.rect.Y;
                                        magnet_point(ref magx, ref magy);
                                        r_tmp.X = (int)hd_item.ObjectStartX;
                                        r_tmp.Y = (int)hd_item.ObjectStartY;
                                        r_tmp.Width = (int)hd_item.ObjectWidth;
                                        r_tmp.Height = (int)hd_item.ObjectHeight;
                                        move_offset_x = (magx - r_tmp.X);
                                        move_offset_y = (magy - r_tmp.Y);
                                    }
                                }
                            }

                            // multi_operation_mode is true only while the batch runs.
                            // multi_unique_no advances once per batch, and the mask wraps it from
                            // 0xFFFF to 0.
                            GlobalData.EditInfo.multi_operation_mode = true;
                            // When MoveMultiObject returns false, nothing is redrawn and undo is
                            // not updated here; the refresh at the end of this handler still
                            // removes the preview.
                            bool move_chg_ret = EditData2.MoveMultiObject(move_offset_x, move_offset_y);
                            GlobalData.EditInfo.multi_operation_mode = false;
                            GlobalData.EditInfo.multi_unique_no++;
                            GlobalData.EditInfo.multi_unique_no = GlobalData.EditInfo.multi_unique_no & 0x0000FFFF;
                            if (move_chg_ret)
                            {
                                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                                if (this.comboBox2.SelectedIndex == DefineData.CHECK_LIST_OBJECT_SELECT)
                                {
                                    CheckListOut();
                                }
                                if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
                                {
                                    if (!(this.toolStripButton10.Enabled))
                                    {
                                        this.toolStripButton10.Enabled = true;
                                        this.元に戻すToolStripMenuItem.Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                    SelectObjectName = "";
                }
                //マウスｶｰｿﾙ右ﾎﾞﾀﾝ
                else if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Right button in the select tool: the context menu opens on release and
                    // targets the item armed at press time.
                    GlobalData.EditInfo.select_item = GlobalData.MouseUI.move_chg_select;
                    // The menu opens at the release point in display pixels.
                    contextMenuStrip1.Show(pictureBoxLayout, e.X, e.Y);
                }
                // Runs after every select-tool release, including after the context menu opens.
                SelectEndProc();
            }
            else
            {
                //マウスｶｰｿﾙ左ﾎﾞﾀﾝ
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // A handle or move was armed at press time. Releasing applies it, or treats
                    // the press as a click, then disarms it.
                    if (GlobalData.MouseUI.move_chg != DefineData.HIT_TYPE_NONE)
                    {
                        //クリックと判定された場合は選択処理
                        if (GlobalData.MouseUI.select == false && GlobalData.MouseUI.move_chg_type == 0 && GlobalData.MouseUI.start_point.X == x && GlobalData.MouseUI.start_point.Y == y)
                        {
                            // Click detection works in layout units. At Zoom 200, a press at pixel
                            // 300 and a release at 301 both map to 150, so one pixel of jitter
                            // still counts as a click.
                            MouseUp_Select();
                        }
                        //クリックと判定された場合は選択処理
                        else if (GlobalData.MouseUI.select == false && GlobalData.MouseUI.move_chg_type == 1 && GlobalData.MouseUI.line_start.X == x && GlobalData.MouseUI.line_start.Y == y)
                        {
                            MouseUp_Select();
                        }
                        else
                        {
                            // Anything else is a finished move or resize, which MouseUp_Move
                            // validates and applies.
                            MouseUp_Move();
                        }
                        GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_NONE;
                    }
                    else if (EditType != 8)
                    {
                        // With nothing armed, a left release finishes a new item in a drawing
                        // tool.
                        MouseUp_Make();
                    }

                    SelectObjectName = "";
                }
                // The reset runs for every button, so a right release also drops any drag state.
                SelectEndProc();
            }
            this.pictureBoxLayout.Refresh();
        }

        /// <summary>
        /// Incremental drag. move_chg_point is advanced on every call, so each call applies only
        /// the delta since the previous event. After a press at x 10, events at 13 and 18 move by 3
        /// and then 5. Line items (move_chg_type 1) also shift both endpoints.
        /// </summary>
        private void MouseMove_Move(int x, int y)
        {
            int offset_x;
            int offset_y;
            offset_x = x - GlobalData.MouseUI.move_chg_point.X;
            offset_y = y - GlobalData.MouseUI.move_chg_point.Y;
            GlobalData.MouseUI.move_chg_point.X = x;
            GlobalData.MouseUI.move_chg_point.Y = y;
            GlobalData.MouseUI.rect.X = GlobalData.MouseUI.rect.X + offset_x;
            GlobalData.MouseUI.rect.Y = GlobalData.MouseUI.rect.Y + offset_y;
            if (GlobalData.MouseUI.move_chg_type == 1)
            {
                GlobalData.MouseUI.start_point.X = GlobalData.MouseUI.start_point.X + offset_x;
                GlobalData.MouseUI.start_point.Y = GlobalData.MouseUI.start_point.Y + offset_y;
                GlobalData.MouseUI.end_point.X = GlobalData.MouseUI.end_point.X + offset_x;
                GlobalData.MouseUI.end_point.Y = GlobalData.MouseUI.end_point.Y + offset_y;
            }
        }

        /// <summary>
        /// Width and height grow by the pointer delta and may become zero or negative while
        /// dragging; size limits are applied only on release.
        /// </summary>
        private void MouseMove_TateYoko(int x, int y)
        {
            int offset_x;
            int offset_y;

            offset_x = x - GlobalData.MouseUI.move_chg_point.X;
            offset_y = y - GlobalData.MouseUI.move_chg_point.Y;
            GlobalData.MouseUI.move_chg_point.X = x;
            GlobalData.MouseUI.move_chg_point.Y = y;
            GlobalData.MouseUI.rect.Width = GlobalData.MouseUI.rect.Width + offset_x;
            GlobalData.MouseUI.rect.Height = GlobalData.MouseUI.rect.Height + offset_y;
        }

        /// <summary>
        /// Height-only variant of the handle drag; the width is untouched.
        /// </summary>
        private void MouseMove_Tate(int y)
        {
            int offset_y;
            offset_y = y - GlobalData.MouseUI.move_chg_point.Y;
            GlobalData.MouseUI.move_chg_point.Y = y;
            GlobalData.MouseUI.rect.Height = GlobalData.MouseUI.rect.Height + offset_y;
        }

        /// <summary>
        /// Width-only variant of the handle drag; the height is untouched.
        /// </summary>
        private void MouseMove_Yoko(int x)
        {
            int offset_x;
            offset_x = x - GlobalData.MouseUI.move_chg_point.X;
            GlobalData.MouseUI.move_chg_point.X = x;
            GlobalData.MouseUI.rect.Width = GlobalData.MouseUI.rect.Width + offset_x;
        }

        /// <summary>
        /// Line start-point handle: only start_point follows the pointer.
        /// </summary>
        private void MouseMove_Start(int x, int y)
        {
            int offset_x;
            int offset_y;
            offset_x = x - GlobalData.MouseUI.move_chg_point.X;
            offset_y = y - GlobalData.MouseUI.move_chg_point.Y;

            GlobalData.MouseUI.move_chg_point.X = x;
            GlobalData.MouseUI.move_chg_point.Y = y;
            GlobalData.MouseUI.start_point.X = GlobalData.MouseUI.start_point.X + offset_x;
            GlobalData.MouseUI.start_point.Y = GlobalData.MouseUI.start_point.Y + offset_y;
        }

        /// <summary>
        /// Line end-point handle: only end_point follows the pointer.
        /// </summary>
        private void MouseMove_End(int x, int y)
        {
            int offset_x;
            int offset_y;
            offset_x = x - GlobalData.MouseUI.move_chg_point.X;
            offset_y = y - GlobalData.MouseUI.move_chg_point.Y;
            GlobalData.MouseUI.move_chg_point.X = x;
            GlobalData.MouseUI.move_chg_point.Y = y;
            GlobalData.MouseUI.end_point.X = GlobalData.MouseUI.end_point.X + offset_x;
            GlobalData.MouseUI.end_point.Y = GlobalData.MouseUI.end_point.Y + offset_y;
        }

        /// <summary>
        /// While drawing, the end point is clamped to the visible area and end is set; end is what
        /// later enables the creation dialog. Otherwise only the hover cursor updates, and only
        /// with Shift held, matching the hit-test rule for presses.
        /// </summary>
        private void MouseMove_Make(int x, int y)
        {
            if (GlobalData.MouseUI.start)
            {
                locate_check(ref x, ref y);
                {
                    GlobalData.MouseUI.end = true;
                    GlobalData.MouseUI.end_point.X = x;
                    GlobalData.MouseUI.end_point.Y = y;

                    // With the start at 20 and the pointer at 25, rect gets X 20 and width 6; with
                    // the pointer at 15, it gets X 15 and width 6.
                    if (GlobalData.MouseUI.start_point.X > GlobalData.MouseUI.end_point.X)
                    {
                        GlobalData.MouseUI.rect.X = GlobalData.MouseUI.end_point.X;
                        GlobalData.MouseUI.rect.Width = GlobalData.MouseUI.start_point.X - GlobalData.MouseUI.end_point.X + 1;
                    }
                    else
                    {
                        GlobalData.MouseUI.rect.X = GlobalData.MouseUI.start_point.X;
                        GlobalData.MouseUI.rect.Width = GlobalData.MouseUI.end_point.X - GlobalData.MouseUI.start_point.X + 1;
                    }

                    if (GlobalData.MouseUI.start_point.Y > GlobalData.MouseUI.end_point.Y)
                    {
                        GlobalData.MouseUI.rect.Y = GlobalData.MouseUI.end_point.Y;
                        GlobalData.MouseUI.rect.Height = GlobalData.MouseUI.start_point.Y - GlobalData.MouseUI.end_point.Y + 1;
                    }
                    else
                    {
                        GlobalData.MouseUI.rect.Y = GlobalData.MouseUI.start_point.Y;
                        GlobalData.MouseUI.rect.Height = GlobalData.MouseUI.end_point.Y - GlobalData.MouseUI.start_point.Y + 1;
                    }
                }
            }
            else
            {
                string TopObject = "";
                int attr = DefineData.HIT_TYPE_NONE;
                // move_chg is reset on every hover move, so a handle found earlier does not stay
                // armed.
                GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_NONE;
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    // Hover hit-testing runs only with Shift. Without it, the cursor keeps the
                    // shape set earlier by the mouse-move handler.
                    TopObject = EditData2.HitTest(x, y);
                    if (TopObject != "")
                    {
                        attr = EditData2.HitAttr(x, y, TopObject);
                        if (EditType == 8)
                        {
                            if (attr != DefineData.HIT_TYPE_NONE)
                            {
                                attr = DefineData.HIT_TYPE_MOVE;
                            }
                        }
                        //カーソル表示
                        ViewData.MouseCursorChange(attr);
                    }
                }
            }
        }

        /// <summary>
        /// Full reset used by tool changes, Escape and undo. Besides drag state, it clears
        /// select_item, SelectObjectName and copy_item, so switching tools or pressing Escape
        /// empties the single-item clipboard. ObjectCopyList, used by the select tool, is kept.
        /// </summary>
        private void SelectMouseClear()
        {
            //マウス制御
            GlobalData.MouseUI.select = false;
            GlobalData.MouseUI.start = false;
            GlobalData.MouseUI.end = false;
            GlobalData.MouseUI.select = false;
            GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_NONE;
            GlobalData.MouseUI.move_chg_select = "";
            GlobalData.MouseUI.rect.X = 0;
            GlobalData.MouseUI.rect.Y = 0;
            GlobalData.MouseUI.rect.Width = 0;
            GlobalData.MouseUI.rect.Height = 0;
            GlobalData.MouseUI.start_point.X = 0;
            GlobalData.MouseUI.start_point.Y = 0;
            GlobalData.MouseUI.end_point.X = 0;
            GlobalData.MouseUI.end_point.Y = 0;
            
            SelectObjectName = "";
            GlobalData.EditInfo.select_item = "";
            // With copy_item null, a single-item paste does nothing until the next copy or cut.
            GlobalData.EditInfo.copy_item = null;
        }

        /// <summary>
        /// pictureBoxLayoutマウスムーブイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">MouseEventArgs e</param>
        private void pictureBoxLayout_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int x, y;

            if (DoubleClickFlag == true)
            {
                return;
            }

            // cross stays in display pixels, minus the ruler scroll offsets, for the ruler
            // crosshair; x and y are converted to layout units.
            x = GlobalData.MouseUI.cross.X = e.X;
            y = GlobalData.MouseUI.cross.Y = e.Y;

            mouse_point(ref x, ref y);

            GlobalData.MouseUI.cross.X = GlobalData.MouseUI.cross.X - GlobalData.MouseUI.rule_x_scroll;
            GlobalData.MouseUI.cross.Y = GlobalData.MouseUI.cross.Y - GlobalData.MouseUI.rule_y_scroll;

            // The cursor shape follows move_chg: the state armed at press time, or the one found
            // while hovering.
            int state = GlobalData.MouseUI.move_chg;
            // In the select tool, any armed state shows the move cursor.
            if (EditType == 8 && state != DefineData.HIT_TYPE_NONE)
            {
                state = DefineData.HIT_TYPE_MOVE;
            }
            // The cursor is set on every move, before the tool-specific code below may set it
            // again.
            ViewData.MouseCursorChange(state);

            if (EditType == 8)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left) //マウスｶｰｿﾙ左ﾎﾞﾀﾝ
                {
                    // While a selected item is dragged, every move shifts that item's preview by
                    // the pointer delta, and the paint handler offsets all selected items by the
                    // same amount.
                    if (MultiSelectMove)
                    {
                        if (!GlobalData.MouseUI.start)
                        {
                            string TopObject = "";
                            GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_NONE;
                            TopObject = EditData2.HitTest(x, y);
                            if (TopObject != "")
                            {
                                state = EditData2.HitAttr(x, y, TopObject);
                                if (state != DefineData.HIT_TYPE_NONE)
                                {
                                    state = DefineData.HIT_TYPE_MOVE;
                                }
                                //カーソル表示
                                ViewData.MouseCursorChange(state);
                            }
                            MouseMove_Move(x, y);
                        }
                        else
                        {
                            // The pointer is clamped to the visible area before the group preview
                            // moves.
                            locate_check(ref x, ref y);
                            MouseMove_Move(x, y);
                        }
                    }
                    else
                    {
                        // Without a press, the cursor updates on hover, and move_chg becomes 5
                        // over any item and -1 elsewhere. A press then starts from that state.
                        if (!GlobalData.MouseUI.start)
                        {
                            GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_NONE;
                            string TopObject2 = EditData2.HitTest(x, y);
                            if (TopObject2 != "")
                            {
                                state = EditData2.HitAttr(x, y, TopObject2);
                                if (state != DefineData.HIT_TYPE_NONE)
                                {
                                    state = DefineData.HIT_TYPE_MOVE;
                                }
                                //カーソル表示
                                ViewData.MouseCursorChange(state);
                                GlobalData.MouseUI.move_chg = DefineData.HIT_TYPE_MOVE;
                            }
                        }
                        else
                        {
                            locate_check(ref x, ref y);
                            GlobalData.MouseUI.end = true;
                            GlobalData.MouseUI.end_point.X = x;
                            GlobalData.MouseUI.end_point.Y = y;

                            // move_chg 5 means the press landed on an item, so its preview moves.
                            // Otherwise the band rect is rebuilt inclusively from the start point
                            // to the current point.
                            if (GlobalData.MouseUI.move_chg != DefineData.HIT_TYPE_MOVE)
                            {
                                if (GlobalData.MouseUI.start_point.X > GlobalData.MouseUI.end_point.X)
                                {
                                    GlobalData.MouseUI.rect.X = GlobalData.MouseUI.end_point.X;
                                    GlobalData.MouseUI.rect.Width = GlobalData.MouseUI.start_point.X - GlobalData.MouseUI.end_point.X + 1;
                                }
                                else
                                {
                                    GlobalData.MouseUI.rect.X = GlobalData.MouseUI.start_point.X;
                                    GlobalData.MouseUI.rect.Width = GlobalData.MouseUI.end_point.X - GlobalData.MouseUI.start_point.X + 1;
                                }

                                if (GlobalData.MouseUI.start_point.Y > GlobalData.MouseUI.end_point.Y)
                                {
                                    GlobalData.MouseUI.rect.Y = GlobalData.MouseUI.end_point.Y;
                                    GlobalData.MouseUI.rect.Height = GlobalData.MouseUI.start_point.Y - GlobalData.MouseUI.end_point.Y + 1;
                                }
                                else
                                {
                                    GlobalData.MouseUI.rect.Y = GlobalData.MouseUI.start_point.Y;
                                    GlobalData.MouseUI.rect.Height = GlobalData.MouseUI.end_point.Y - GlobalData.MouseUI.start_point.Y + 1;
                                }
                            }
                            else
                            {
                                MouseMove_Move(x, y);
                            }
                        }
                    }
                }
            }
            else
            {
                //移動
                if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_MOVE)
                {
                    MouseMove_Move(x, y);
                }
                //左上
                else if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_RECT_XY)
                {
                    MouseMove_TateYoko(x, y);
                }
                //上
                else if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_RECT_Y)
                {
                    MouseMove_Tate(y);
                }
                //右上
                else if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_RECT_X)
                {
                    MouseMove_Yoko(x);
                }
                //左
                else if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_LINE_START)
                {
                    MouseMove_Start(x, y);
                }
                //右
                else if (GlobalData.MouseUI.move_chg == DefineData.HIT_TYPE_LINE_END)
                {
                    MouseMove_End(x, y);
                }
                else
                {
                    // With nothing armed, the move either extends a new item or only updates the
                    // hover cursor.
                    MouseMove_Make(x, y);
                }
            }
            // All three boxes are repainted on every move: the layout box for the preview, and
            // both rulers for the crosshair.
            this.pictureBoxLayout.Refresh();
            this.pictureBoxRuleX.Refresh();
            this.pictureBoxRuleY.Refresh();
        }

        /// <summary>
        /// pictureBoxLayoutPaintイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">PaintEventArgs e</param>
        private void pictureBoxLayout_Paint(object sender, PaintEventArgs e)
        {
            int edix, ediy, ediw, edih;
            if (EditType == 8)
            {
                // Group move preview. The offset is the dragged item's preview position minus its
                // stored position, and every selected item is outlined at its stored position plus
                // that offset. ObjectType 9 contributes no offset, and printer text items
                // (ObjectType 2) are not outlined here.
                if (MultiSelectMove)
                {
                    int object_type = 0;
                    int off_x = 0;
                    int off_y = 0;
                    Point tmp_start = new Point(0, 0);
                    Point tmp_end = new Point(0, 0);
                    Rectangle tmp_rect = new Rectangle(0, 0, 0, 0);
                    //移動オフセット算出
                    EditData2.get_item_type(SelectObjectName, ref object_type);
                    // The dragged item's preview position lives in start_point for lines and in
                    // rect for other types.
                    if (object_type == DefineData.OBJECT_TYPE_LINE)
                    {
                        EditData2.get_item_line(SelectObjectName, ref tmp_start, ref tmp_end);
                        int tmpx = GlobalData.MouseUI.start_point.X; //現座標
                        int tmpy = GlobalData.MouseUI.start_point.Y;
                        // A stored start of (30,40) with start_point at (45,40) gives an offset of
                        // (15,0).
                        off_x = tmpx - tmp_start.X;
                        off_y = tmpy - tmp_start.Y;
                    }
                    else
                    {
                        if (object_type != DefineData.OBJECT_TYPE_MACRO)
                        {
                            EditData2.get_item_rect(SelectObjectName, ref tmp_rect);
                            int tmpx = GlobalData.MouseUI.rect.X; //現座標
                            int tmpy = GlobalData.MouseUI.rect.Y;
                            off_x = tmpx - tmp_rect.X;
                            off_y = tmpy - tmp_rect.Y;
                        }
                    }

                    for (int i = 0; i < GlobalData.ObjectViewList.Count; i++)
                    {
                        StructData.SOP_OBJECT_HEADER hd_tmp = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)
                            GlobalData.ObjectViewList[i]).header_data;
                        // Each view-list item is tested against the selection, so outlines are
                        // drawn in view-list order.
                        if (EditData2.CheckObjectSelectTable(hd_tmp.ObjectName) != -1) //-1は該当なし
                        {
                            string oname = hd_tmp.ObjectName;
                            if (hd_tmp.ObjectType == DefineData.OBJECT_TYPE_LINE)
                            {
                                EditData2.get_item_line(oname, ref tmp_start, ref tmp_end);
                                int xs = tmp_start.X + off_x;
                                int ys = tmp_start.Y + off_y;
                                int xe = tmp_end.X + off_x;
                                int ye = tmp_end.Y + off_y;
                                //拡大率換算
                                view_point(ref xs, ref ys);
                                view_point(ref xe, ref ye);
                                e.Graphics.DrawLine(System.Drawing.Pens.Magenta, xs, ys, xe, ye);
                            }
                            else
                            {
                                if (hd_tmp.ObjectType != DefineData.OBJECT_TYPE_PTEXT)
                                {
                                    EditData2.get_item_rect(oname, ref tmp_rect);
                                    int xs = tmp_rect.X + off_x;
                                    int ys = tmp_rect.Y + off_y;
                                    int xe = tmp_rect.Width;
                                    int ye = tmp_rect.Height;
                                    //拡大率換算
                                    view_point(ref xs, ref ys);
                                    view_point(ref xe, ref ye);
                                    // DrawRectangle with width w covers w+1 pixels, so each
                                    // outline reaches one pixel past the scaled width.
                                    e.Graphics.DrawRectangle(System.Drawing.Pens.Magenta, xs, ys, xe, ye);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The rubber band is drawn only once the pointer has moved since the press.
                    if (GlobalData.MouseUI.select == true && GlobalData.MouseUI.end == true)
                    {
                        edix = GlobalData.MouseUI.rect.X;
                        ediy = GlobalData.MouseUI.rect.Y;
                        ediw = GlobalData.MouseUI.rect.Width;
                        edih = GlobalData.MouseUI.rect.Height;
                        //拡大率換算
                        view_point(ref edix, ref ediy);
                        view_point(ref ediw, ref edih);
                        e.Graphics.DrawRectangle(System.Drawing.Pens.Magenta, edix, ediy, ediw, edih);
                    }
                }
            }
            else
            {
                //移動後を点線枠表示
                if (GlobalData.MouseUI.move_chg != DefineData.HIT_TYPE_NONE || GlobalData.MouseUI.select == true)
                {
                    // Armed lines (move_chg_type not 0) preview as a segment; everything else as a
                    // frame.
                    if (GlobalData.MouseUI.move_chg_type != 0)
                    {
                        int xs = GlobalData.MouseUI.start_point.X;
                        int ys = GlobalData.MouseUI.start_point.Y;
                        int xe = GlobalData.MouseUI.end_point.X;
                        int ye = GlobalData.MouseUI.end_point.Y;
                        //拡大率換算
                        view_point(ref xs, ref ys);
                        view_point(ref xe, ref ye);
                        e.Graphics.DrawLine(System.Drawing.Pens.Magenta, xs, ys, xe, ye);
                    }
                    else
                    {
                        edix = GlobalData.MouseUI.rect.X;
                        ediy = GlobalData.MouseUI.rect.Y;
                        ediw = GlobalData.MouseUI.rect.Width;
                        edih = GlobalData.MouseUI.rect.Height;
                        //拡大率換算
                        view_point(ref edix, ref ediy);
                        view_point(ref ediw, ref edih);
                        e.Graphics.DrawRectangle(System.Drawing.Pens.Magenta, edix, ediy, ediw, edih);
                    }
                }
                else
                {
                    // A new item is previewed only after the pointer has moved: as a segment for
                    // the line tool, as a frame for the other tools.
                    if (GlobalData.MouseUI.end == true)
                    {
                        if (EditType == 3)
                        {
                            int xs = GlobalData.MouseUI.start_point.X;
                            int ys = GlobalData.MouseUI.start_point.Y;
                            int xe = GlobalData.MouseUI.end_point.X;
                            int ye = GlobalData.MouseUI.end_point.Y;
                            //拡大率換算
                            view_point(ref xs, ref ys);
                            view_point(ref xe, ref ye);
                            e.Graphics.DrawLine(System.Drawing.Pens.Magenta, xs, ys, xe, ye);
                        }
                        else if (EditType == 4 ||
                            EditType == 5 ||
                            EditType == 2 ||
                            EditType == 6 ||
                            EditType == 7 ||
                            EditType == 0 ||
                            EditType == 1)
                        {
                            edix = GlobalData.MouseUI.rect.X;
                            ediy = GlobalData.MouseUI.rect.Y;
                            ediw = GlobalData.MouseUI.rect.Width;
                            edih = GlobalData.MouseUI.rect.Height;
                            //拡大率換算
                            view_point(ref edix, ref ediy);
                            view_point(ref ediw, ref edih);
                            e.Graphics.DrawRectangle(System.Drawing.Pens.Magenta, edix, ediy, ediw, edih);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 挿入VMenuItemClick
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 挿入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 編集一時移動処理
        /// </summary>
        /// <param name="off_x">X値</param>
        /// <param name="off_y">Y値</param>
        private void EditStepMoveProc(int off_x, int off_y)
        {
            // Arrow-key nudge by one layout unit, not one display pixel. In the select tool every
            // selected item moves; otherwise only select_item does. Lines pass their end point
            // through Width/Height.
            Rectangle r;
            r = new Rectangle(0, 0, 0, 0);
            Point s_p;
            s_p = new Point(0, 0);
            Point e_p;
            e_p = new Point(0, 0);
            if (EditType == 8)
            {
                EditData2.MoveMultiObject(off_x, off_y);
                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                ViewListOut();
            }
            else
            {
                if (GlobalData.EditInfo.select_item != "")
                {
                    // get_item_type returns false for an unknown name, so a stale select_item
                    // moves nothing.
                    int type = 0;
                    //該当なし，文字列つを除外
                    if (EditData2.get_item_type(GlobalData.EditInfo.select_item, ref type) &&
                        type != DefineData.OBJECT_TYPE_MACRO)
                    {
                        if (type == DefineData.OBJECT_TYPE_LINE)
                        {
                            EditData2.get_item_line(GlobalData.EditInfo.select_item, ref s_p, ref e_p);
                            // A line (10,10)–(50,10) nudged right gives r = (11,10,51,10): the
                            // start in X/Y and the end in Width/Height.
                            r.X = s_p.X + off_x;
                            r.Y = s_p.Y + off_y;
                            r.Width = e_p.X + off_x;
                            r.Height = e_p.Y + off_y;
                            EditData2.ItemMove(GlobalData.EditInfo.select_item, r);
                            ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                            ViewListOut();
                        }
                        else
                        {
                            //情報設定
                            EditData2.get_item_rect(GlobalData.EditInfo.select_item, ref r);
                            // r comes from the stored bounds, and only X and Y change, so the size
                            // passes through unchanged.
                            r.X = r.X + off_x;
                            r.Y = r.Y + off_y;
                            EditData2.ItemMove(GlobalData.EditInfo.select_item, r);
                            ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                            ViewListOut();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 編集削除処理
        /// </summary>
        private void EditDelProc()
        {
            // The select tool deletes every selected item except ObjectType 9 as one batch, then
            // empties the selection. Other tools delete only select_item.
            if (EditType == 8)
            {
                GlobalData.EditInfo.multi_operation_mode = true;
                // Items are deleted by name, and ObjectSelectList is not changed during the loop,
                // so its indices stay valid until the list is cleared after the batch.
                for (int i = 0; i < GlobalData.ObjectSelectList.Count; i++)
                {
                    string Oname = GlobalData.ObjectSelectList[i].ToString();
                    int item_type = 0;
                    if (EditData2.get_item_type(Oname, ref item_type) &&
                        item_type != DefineData.OBJECT_TYPE_MACRO)
                    {
                        //オブジェクトが選択の場合にオブジェクトを削除
                        EditData2.ItemDel(Oname);
                    }
                }
                GlobalData.EditInfo.multi_operation_mode = false;
                GlobalData.EditInfo.multi_unique_no++;
                GlobalData.EditInfo.multi_unique_no = GlobalData.EditInfo.multi_unique_no & 0x0000FFFF;
                GlobalData.ObjectSelectList.Clear();
                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                ViewListOut();
            }
            else
            {
                if (GlobalData.EditInfo.select_item != "")
                {
                    EditData2.ItemDel(GlobalData.EditInfo.select_item);
                    ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                    ViewListOut();
                    // select and select_item are cleared together with the item, so no stale
                    // target remains.
                    GlobalData.MouseUI.select = false;
                    GlobalData.EditInfo.select_item = "";
                }
            }
        }

        /// <summary>
        /// 編集コピー処理
        /// </summary>
        private void EditCopyProc()
        {
            // The select tool copies names only. Contents are read again at paste time, so edits
            // made after copying are what gets pasted, and items deleted in between are skipped.
            // Resetting paste_point means a paste with no later press lands at the page origin.
            if (EditType == 8)
            {
                GlobalData.ObjectCopyList.Clear();
                for (int i = 0; i < GlobalData.ObjectSelectList.Count; i++)
                {
                    GlobalData.ObjectCopyList.Add(GlobalData.ObjectSelectList[i].ToString());
                }
                // Copy clears CutCopyFlag, so copying after a cut turns the pending cut into a
                // plain copy, and the originals then stay.
                this.CutCopyFlag = false;
                paste_point.X = 0;
                paste_point.Y = 0;
            }
            else
            {
                if (GlobalData.EditInfo.select_item != "")
                {
                    // Single-item copy keeps the list entry found for select_item.
                    int idx = EditData2.ObjectNameCheck(GlobalData.EditInfo.select_item);
                    GlobalData.EditInfo.copy_item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[idx];
                    paste_point.X = 0;
                    paste_point.Y = 0;
                }
            }
        }

        /// <summary>
        /// 編集カット処理
        /// </summary>
        private void EditCutProc()
        {
            // Deferred cut for the select tool: the originals stay until paste, and CutCopyFlag
            // makes EditPasteProc delete them after the copies exist.
            if (EditType == 8)
            {
                GlobalData.ObjectCopyList.Clear();
                for (int i = 0; i < GlobalData.ObjectSelectList.Count; i++)
                {
                    GlobalData.ObjectCopyList.Add(GlobalData.ObjectSelectList[i].ToString());
                }
                //カットの場合はペースト時に元を削除
                this.CutCopyFlag = true;
                paste_point.X = 0;
                paste_point.Y = 0;
            }
            else
            {
                if (GlobalData.EditInfo.select_item != "")
                {
                    // Single-item cut removes the item at once; copy_item keeps its list entry for
                    // the later paste.
                    int idx = EditData2.ObjectNameCheck(GlobalData.EditInfo.select_item);
                    GlobalData.EditInfo.copy_item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[idx];
                    EditData2.ItemDel(GlobalData.EditInfo.select_item);
                    ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                    ViewListOut();
                    GlobalData.MouseUI.select = false;
                    GlobalData.EditInfo.select_item = "";
                    paste_point.X = 0;
                    paste_point.Y = 0;
                }
            }
        }

        /// <summary>
        /// 編集オブジェクトリストペースト実効チェック
        /// </summary>
        /// <param name="off_x">X値</param>
        /// <param name="off_y">Y値</param>
        /// <returns>true or false</returns>
        private bool EditPasteCheck(int off_x, int off_y)
        {
            // All-or-nothing: the check stops at the first item that would not fit at the given
            // offset, and an empty list passes. For lines, all four coordinates must lie in [0,
            // page size). A line (10,10)–(90,10) with offset (−20,0) fails on start X −10.
            bool paste_enable = true;
            int type = 0;
            for (int i = 0; i < GlobalData.ObjectCopyList.Count; i++)
            {
                StructData.StorageObjectItem si;
                object tmp = null;
                string oname = GlobalData.ObjectCopyList[i].ToString();
                if (oname != "")
                {
                    if (EditData2.get_item_type(oname, ref type) &&
                        type != DefineData.OBJECT_TYPE_MACRO)
                    {
                        EditData2.get_item_object(oname, ref tmp);
                        // The cast needs the name to exist, which get_item_type has just
                        // confirmed.
                        si = (StructData.StorageObjectItem)tmp;
                        StructData.SOP_OBJECT_HEADER hd_item = (StructData.SOP_OBJECT_HEADER)si.header_data;

                        Rectangle r = new Rectangle(0, 0, 0, 0);
                        if (hd_item.ObjectType == DefineData.OBJECT_TYPE_LINE)
                        {
                            r.X = (int)hd_item.ObjectStartX + off_x;
                            r.Y = (int)hd_item.ObjectStartY + off_y;
                            r.Width = (int)hd_item.ObjectEndX + off_x;
                            r.Height = (int)hd_item.ObjectEndY + off_y;

                            paste_enable = true;
                            if (r.X < 0 || r.Y < 0 || r.Width < 0 || r.Height < 0)
                            {
                                paste_enable = false;
                                break;
                            }

                            if (r.X >= GlobalData.HeaderInfo.PageWidth ||
                                r.Y >= GlobalData.HeaderInfo.PageHeight ||
                                r.Width >= GlobalData.HeaderInfo.PageWidth ||
                                r.Height >= GlobalData.HeaderInfo.PageHeight)
                            {
                                paste_enable = false;
                            }
                        }
                        else
                        {
                            if (hd_item.ObjectType == DefineData.OBJECT_TYPE_PTEXT)
                            {
                                // Printer text has its own check, and other non-line types share
                                // MoveCheckOther; both receive only the offset.
                                paste_enable = EditData2.MoveCheckPtext(si, off_x, off_y);
                            }
                            else
                            {
                                paste_enable = EditData2.MoveCheckOther(si, off_x, off_y);
                            }
                        }

                        if (!paste_enable)
                        {
                            break;
                        }
                    }
                }
            }
            // Empty names and ObjectType 9 entries are skipped and never block the paste.
            return paste_enable;
        }

        /// <summary>
        /// 編集オブジェクトリストペースト処理
        /// </summary>
        private void EditPasteProc()
        {
            if (EditType == 8)
            {
                // 65535 seeds the minimum search. Lines contribute both endpoints; other items
                // contribute their top-left corner. If no copied item is valid, nothing is pasted.
                int min_x = 65535;
                int min_y = 65535;
                int off_x = 0;
                int off_y = 0;
                int type = 0;
                Point tmp_start = new Point(0, 0);
                Point tmp_end = new Point(0, 0);
                Rectangle tmp_rect = new Rectangle(0, 0, 0, 0);

                for (int i = 0; i < GlobalData.ObjectCopyList.Count; i++)
                {
                    string oname = GlobalData.ObjectCopyList[i].ToString();
                    if (EditData2.get_item_type(oname, ref type) &&
                        type != DefineData.OBJECT_TYPE_MACRO)
                    {
                        if (type == DefineData.OBJECT_TYPE_LINE)
                        {
                            // A line whose lookup returns −1 adds nothing to the minimum.
                            if (EditData2.get_item_line(oname, ref tmp_start, ref tmp_end) != -1)
                            {
                                // A line (30,40)–(10,60) gives minimum x 10 from its end point and
                                // minimum y 40 from its start point.
                                if (min_x > tmp_start.X)
                                {
                                    min_x = tmp_start.X;
                                }
                                if (min_y > tmp_start.Y)
                                {
                                    min_y = tmp_start.Y;
                                }
                                if (min_x > tmp_end.X)
                                {
                                    min_x = tmp_end.X;
                                }
                                if (min_y > tmp_end.Y)
                                {
                                    min_y = tmp_end.Y;
                                }
                            }
                        }
                        else if (EditData2.get_item_rect(oname, ref tmp_rect) != -1)
                        {
                            if (min_x > tmp_rect.X)
                            {
                                min_x = tmp_rect.X;
                            }
                            if (min_y > tmp_rect.Y)
                            {
                                min_y = tmp_rect.Y;
                            }
                        }
                    }
                }

                // The group's top-left corner lands on paste_point and relative positions are
                // kept. Items at (30,40) and (50,20) give a minimum of (30,20); with paste_point
                // (100,100) the offset is (70,80), placing them at (100,120) and (120,100).
                off_x = paste_point.X - min_x;
                off_y = paste_point.Y - min_y;
                // Nothing is pasted unless every copied item fits at this offset.
                if (EditPasteCheck(off_x, off_y))
                {
                    GlobalData.EditInfo.multi_operation_mode = true;
                    for (int i = 0; i < GlobalData.ObjectCopyList.Count; i++)
                    {
                        object tmp = null;
                        string oname = GlobalData.ObjectCopyList[i].ToString();
                        if (oname != "")
                        {
                            if (EditData2.get_item_type(oname, ref type) &&
                                type != DefineData.OBJECT_TYPE_MACRO)
                            {
                                EditData2.get_item_object(oname, ref tmp);
                                StructData.StorageObjectItem si = (StructData.StorageObjectItem)tmp;
                                int idx = EditData2.ObjectNameCheck(oname);
                                // ItemPaste takes its source from copy_item, so copy_item is set
                                // to each item's entry right before each call.
                                GlobalData.EditInfo.copy_item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[idx];
                                StructData.SOP_OBJECT_HEADER hd_item = (StructData.SOP_OBJECT_HEADER)si.header_data;
                                // Only the item's origin is offset here; ItemPaste receives the
                                // new position.
                                int paste_x = (int)hd_item.ObjectStartX + off_x;
                                int paste_y = (int)hd_item.ObjectStartY + off_y;
                                EditData2.ItemPaste(paste_x, paste_y);
                            }
                        }
                    }
                    //カット時は移動後に対象オブジェクトを削除
                    if (CutCopyFlag)
                    {
                        for (int i = 0; i < GlobalData.ObjectCopyList.Count; i++)
                        {
                            string oname = GlobalData.ObjectCopyList[i].ToString();
                            if (EditData2.get_item_type(oname, ref type) &&
                                type != DefineData.OBJECT_TYPE_MACRO)
                            {
                                // The originals are removed only inside the passed check, after
                                // every copy exists, so a cut whose paste does not fit deletes
                                // nothing.
                                EditData2.ItemDel(oname);
                            }
                        }
                    }
                    GlobalData.EditInfo.multi_operation_mode = false;
                    GlobalData.EditInfo.multi_unique_no++;
                    GlobalData.EditInfo.multi_unique_no = GlobalData.EditInfo.multi_unique_no & 0x0000FFFF;
                    // After a group paste, copy_item and both lists are cleared, so one copy can
                    // be pasted only once.
                    GlobalData.EditInfo.copy_item = null;
                    GlobalData.ObjectSelectList.Clear();
                    GlobalData.ObjectCopyList.Clear();
                    ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                    ViewListOut();
                }
            }
            else
            {
                if (GlobalData.EditInfo.copy_item != null)
                {
                    bool paste_enable = false;
                    // copy_item is the entry captured at copy or cut time, so the single paste
                    // uses it directly instead of looking the name up again.
                    StructData.StorageObjectItem si = (StructData.StorageObjectItem)GlobalData.EditInfo.copy_item;
                    StructData.SOP_OBJECT_HEADER hd_item = (StructData.SOP_OBJECT_HEADER)si.header_data;
                    // Single paste moves the item's origin to paste_point; the offset is used only
                    // for the fit checks. copy_item is cleared only after a successful paste.
                    int off_x = paste_point.X - (int)hd_item.ObjectStartX;
                    int off_y = paste_point.Y - (int)hd_item.ObjectStartY;

                    Rectangle r = new Rectangle(0, 0, 0, 0);
                    if (hd_item.ObjectType == DefineData.OBJECT_TYPE_LINE)
                    {
                        r.X = (int)hd_item.ObjectStartX + off_x;
                        r.Y = (int)hd_item.ObjectStartY + off_y;
                        // A single paste keeps a line's direction and length: (10,10)–(90,10)
                        // pasted at (50,20) becomes (50,20)–(130,20).
                        r.Width = (int)hd_item.ObjectEndX + off_x;
                        r.Height = (int)hd_item.ObjectEndY + off_y;

                        paste_enable = true;
                        if (r.X < 0 || r.Y < 0 || r.Width < 0 || r.Height < 0)
                        {
                            paste_enable = false;
                        }
                        if (r.X >= GlobalData.HeaderInfo.PageWidth ||
                            r.Y >= GlobalData.HeaderInfo.PageHeight ||
                            r.Width >= GlobalData.HeaderInfo.PageWidth ||
                            r.Height >= GlobalData.HeaderInfo.PageHeight)
                        {
                            paste_enable = false;
                        }
                    }
                    else
                    {
                        if (hd_item.ObjectType == DefineData.OBJECT_TYPE_PTEXT)
                        {
                            paste_enable = EditData2.MoveCheckPtext(si, off_x, off_y);
                        }
                        else
                        {
                            paste_enable = EditData2.MoveCheckOther(si, off_x, off_y);
                        }
                    }

                    if (paste_enable)
                    {
                        EditData2.ItemPaste(paste_point.X, paste_point.Y);
                        GlobalData.EditInfo.select_item = "";
                        ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                        ViewListOut();
                        GlobalData.EditInfo.copy_item = null;
                    }
                }
            }
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult msg_ret = System.Windows.Forms.DialogResult.Yes;
            // The discard prompt appears only while saved_flg is false; a successful load sets it
            // true. Cancelling the file dialog leaves the current layout untouched.
            if (GlobalData.EditInfo.saved_flg == false)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    msg_ret = MessageBox.Show("編集中のデータを破棄してよろしいですか？", "開く", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    msg_ret = MessageBox.Show("Are you sure you discard the Editing data?", "Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
            }
            // Only an explicit No stops. When no prompt was shown, msg_ret keeps its Yes default.
            if (msg_ret == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // FileName and InitialDirectory are reset before each dialog, so no earlier name is
            // preselected.
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = "";
            if (GlobalData.SelectLang == "ja-JP")
            {
                openFileDialog1.Filter = "操作ファイル(*.sop)|*.sop";
            }
            else
            {
                openFileDialog1.Filter = "Operation file(*.sop)|*.sop";
            }
            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileData fd = new FileData();
                fd.FileLoad(this.openFileDialog1.FileName);

                // The zoom combo follows the file's zoom. If that zoom is not in EditZoomList, the
                // current selection stays.
                for (int i = 0; i < GlobalData.EditZoomList.Count(); i++)
                {
                    if (GlobalData.HeaderInfo.Zoom == GlobalData.EditZoomList[i])
                    {
                        comboBox1.SelectedIndex = i;
                        break;
                    }
                }
                ViewListOut();
                this.pictureBoxLayout.Refresh();
                GlobalData.EditInfo.file_name = this.openFileDialog1.FileName;
                this.title_out();
                GlobalData.EditInfo.saved_flg = true;
                //[UNDO]ﾃﾞｰﾀ個数再設定
                GlobalData.UndoLimitCount = GlobalData.ObjectAllList.Count;
                // Undo is disabled because the entry count now equals UndoLimitCount.
                this.toolStripButton10.Enabled = false;
                this.元に戻すToolStripMenuItem.Enabled = false;
                // Switches to the line tool, which also clears the drag state and the single-item
                // clipboard.
                toolStripButton34_Click(sender, e);
            }
        }

        /// <summary>
        /// アプリケーションの終了
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void アプリケーションの終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which handles the unsaved-changes prompt.
            this.Close();
        }

        /// <summary>
        /// 新規作成
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 新規作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult msg_ret = System.Windows.Forms.DialogResult.Yes;
            // Yes saves with OverWrite and continues, No continues without saving, Cancel stops.
            if (GlobalData.EditInfo.saved_flg == false)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    msg_ret = MessageBox.Show("新規データを作成します。編集中のデータを保存しますか？", "開く", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                else
                {
                    msg_ret = MessageBox.Show("Create new data. Save edited data?", "Open", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                if (msg_ret == System.Windows.Forms.DialogResult.Yes)
                {
                    // Yes saves to the current file_name through OverWrite; no file dialog is
                    // shown here.
                    this.上書き保存ToolStripMenuItem_Click(sender, e);
                }
                if (msg_ret == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }
            // HeaderInit runs before NewEdit, so the new layout starts from default header values.
            EditData2.HeaderInit();
            EditData2.NewEdit();
            ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
            ViewListOut();
            this.title_out();
            // A new layout always starts in the line tool.
            toolStripButton34_Click(sender, e);
        }

        /// <summary>
        /// 上書き保存
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 上書き保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving moves the undo boundary to the current entry count, so undo cannot step back
            // past a save.
            FileData fd = new FileData();
            fd.OverWrite();
            //[UNDO]ﾃﾞｰﾀ個数再設定
            GlobalData.UndoLimitCount = GlobalData.ObjectAllList.Count;
            this.toolStripButton10.Enabled = false;
            this.元に戻すToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// 名前をつけて保存
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 名前を付けて保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.InitialDirectory = "";
            if (GlobalData.SelectLang == "ja-JP")
            {
                saveFileDialog1.Filter = "操作ファイル(*.sop)|*.sop";
            }
            else
            {
                saveFileDialog1.Filter = "Operation file(*.sop)|*.sop";
            }
            if (this.saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen name is stored in EditInfo.file_name and shown in the title before
                // OverWrite runs.
                GlobalData.EditInfo.file_name = this.saveFileDialog1.FileName;
                this.title_out();
                FileData fd = new FileData();
                fd.OverWrite();
                //[UNDO]ﾃﾞｰﾀ個数再設定
                GlobalData.UndoLimitCount = GlobalData.ObjectAllList.Count;
                this.toolStripButton10.Enabled = false;
                this.元に戻すToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 印刷ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintForm printform = new PrintForm();
            printform.ShowDialog();
            printform.Dispose();
        }

        /// <summary>
        /// 用紙設定
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 用紙設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid size is captured before the dialog; the grid is redrawn only if it changed
            // and is visible.
            int save_grid = GlobalData.ConfigInfo.grid;
            PaperSettingForm papform = new PaperSettingForm();
            papform.StartPosition = FormStartPosition.CenterScreen;
            papform.ShowDialog();
            papform.Dispose();
            if (save_grid != GlobalData.ConfigInfo.grid && GlobalData.ConfigInfo.grid_view)
            {
                ViewData.GridOut();
            }
        }

        /// <summary>
        /// ファイル編集切り取り
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 切り取りToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditCutProc();
            //[UNDO]登録
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                // Only the change from disabled to enabled touches the controls, and
                // toolStripButton10 and the Edit menu's undo item are switched together.
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 編集コピー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copy changes no items, so no undo check follows it.
            EditCopyProc();
        }

        /// <summary>
        /// 編集貼り付け
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditPasteProc();
            // [UNDO] 登録
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 編集削除
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditDelProc();
            // [UNDO] 登録
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// バージョン情報を開く
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VersionForm vf = new VersionForm();
            vf.StartPosition = FormStartPosition.CenterScreen;
            vf.ShowDialog();
            vf.Dispose();
        }

        private void テキストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalData.EditInfo.text = ""; //文字列：0クリア
            TextForm textform = new TextForm();
            // Items inserted from the menu start from a 100×100 area at the page origin.
            GlobalData.MouseUI.rect.X = 0;
            GlobalData.MouseUI.rect.Y = 0;
            GlobalData.MouseUI.rect.Width = 100;
            GlobalData.MouseUI.rect.Height = 100;
            textform.StartPosition = FormStartPosition.CenterScreen;
            textform.ShowDialog();
            textform.Dispose();
            ViewListOut();
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void プリンタテキストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalData.EditInfo.ptext = ""; //文字列：0クリア
            PTextForm textform = new PTextForm();
            GlobalData.MouseUI.rect.X = 0;
            GlobalData.MouseUI.rect.Y = 0;
            GlobalData.MouseUI.rect.Width = 100;
            GlobalData.MouseUI.rect.Height = 100;
            textform.StartPosition = FormStartPosition.CenterScreen;
            textform.ShowDialog();
            textform.Dispose();
            ViewListOut();
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void 画像ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalData.EditInfo.image = ""; //文字列：0クリア
            ImageForm imageform = new ImageForm();

            GlobalData.MouseUI.rect.X = 0;
            GlobalData.MouseUI.rect.Y = 0;
            GlobalData.MouseUI.rect.Width = 100;
            GlobalData.MouseUI.rect.Height = 100;
            imageform.StartPosition = FormStartPosition.CenterScreen;
            imageform.ShowDialog();
            imageform.Dispose();
            ViewListOut();
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void バーコード1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalData.EditInfo.barcode1 = ""; //文字列：0クリア
            Barcode1dForm bc1dform = new Barcode1dForm();
            GlobalData.MouseUI.rect.X = 0;
            GlobalData.MouseUI.rect.Y = 0;
            GlobalData.MouseUI.rect.Width = 100;
            GlobalData.MouseUI.rect.Height = 100;
            bc1dform.StartPosition = FormStartPosition.CenterScreen;
            bc1dform.ShowDialog();
            bc1dform.Dispose();
            ViewListOut();
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void バーコード2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalData.EditInfo.barcode2 = ""; //文字列：0クリア
            Barcode2dForm bc2dform = new Barcode2dForm();
            GlobalData.MouseUI.rect.X = 0;
            GlobalData.MouseUI.rect.Y = 0;
            GlobalData.MouseUI.rect.Width = 100;
            GlobalData.MouseUI.rect.Height = 100;
            bc2dform.StartPosition = FormStartPosition.CenterScreen;
            bc2dform.ShowDialog();
            bc2dform.Dispose();
            ViewListOut();
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void 直線ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalData.EditInfo.line = ""; //文字列：0クリア
            LineForm lineform = new LineForm();
            // A line inserted from the menu starts as (0,0)–(100,100).
            GlobalData.MouseUI.start_point.X = 0;
            GlobalData.MouseUI.start_point.Y = 0;
            GlobalData.MouseUI.end_point.X = 100;
            GlobalData.MouseUI.end_point.Y = 100;
            lineform.StartPosition = FormStartPosition.CenterScreen;
            lineform.ShowDialog();
            lineform.Dispose();
            ViewListOut();
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void 矩形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalData.EditInfo.rect = ""; //文字列：0クリア
            RectForm rectform = new RectForm();
            GlobalData.MouseUI.rect.X = 0;
            GlobalData.MouseUI.rect.Y = 0;
            GlobalData.MouseUI.rect.Width = 100;
            GlobalData.MouseUI.rect.Height = 100;
            rectform.StartPosition = FormStartPosition.CenterScreen;
            rectform.ShowDialog();
            rectform.Dispose();
            ViewListOut();
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void 塗り潰しToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalData.EditInfo.fill = ""; //文字列：0クリア
            FillForm fillform = new FillForm();
            GlobalData.MouseUI.rect.X = 0;
            GlobalData.MouseUI.rect.Y = 0;
            GlobalData.MouseUI.rect.Width = 100;
            GlobalData.MouseUI.rect.Height = 100;
            fillform.StartPosition = FormStartPosition.CenterScreen;
            fillform.ShowDialog();
            fillform.Dispose();
            ViewListOut();
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void コマンドToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MacroForm mc = new MacroForm();
            mc.StartPosition = FormStartPosition.CenterScreen;
            mc.ShowDialog();
            mc.Dispose();
            ViewListOut();
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void プリンタセットアップToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process p1;
            //プロセスクラスのインスタンスを生成
            p1 = new Process();

            //起動するプログラムを指定
            p1.StartInfo.FileName = "calc.exe";
            //起動
            p1.Start();
        }

        private void 三栄プリンタサービスToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process p1;
            //プロセスクラスのインスタンスを生成
            p1 = new Process();

            //起動するプログラムを指定
            p1.StartInfo.FileName = "calc.exe";
            //起動
            p1.Start();
        }

        /// <summary>
        /// ツールバー　イベント（新規作成)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.新規作成ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// ツールバー　イベント（開く)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Open from the toolbar goes through the same prompt and load path as the menu.
            this.開くToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The toolbar Save overwrites file_name without a dialog; only the menu offers Save
            // As.
            this.上書き保存ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.用紙設定ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // The toolbar Cut repeats the Edit-menu Cut handler, including the undo check.
            EditCutProc();
            //[UNDO]登録
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            EditCopyProc();
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Paste uses paste_point, which the last right-button or select-tool press set and
            // which Copy and Cut reset to the origin.
            EditPasteProc();
            //[UNDO]登録
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            EditDelProc();
            //[UNDO]登録
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            this.印刷ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton17_Click(object sender, EventArgs e)
        {
            // This toggle also controls snapping, since magnet_point snaps only while grid_view is
            // on.
            if (!(GlobalData.ConfigInfo.grid_view))
            {
                GlobalData.ConfigInfo.grid_view = true;
            }
            else
            {
                GlobalData.ConfigInfo.grid_view = false;
            }
            ViewData.GridOut();
        }

        private void toolStripButton18_Click(object sender, EventArgs e)
        {
            // Each step moves one entry along EditZoomList, and the last entry is the upper bound.
            // Setting SelectedIndex raises the zoom handler; Ctrl+Up reaches this same code.
            if (comboBox1.SelectedIndex < comboBox1.Items.Count - 1)
            {
                comboBox1.SelectedIndex = comboBox1.SelectedIndex + 1;
            }
        }

        private void toolStripButton19_Click(object sender, EventArgs e)
        {
            // The first entry is the lower bound; Ctrl+Down reaches this same code.
            if (comboBox1.SelectedIndex > 0)
            {
                comboBox1.SelectedIndex = comboBox1.SelectedIndex - 1;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Zoom is stored as ushort. SelectedIndex must be valid here, since EditZoomList[−1]
            // would throw.
            GlobalData.HeaderInfo.Zoom = (ushort)GlobalData.EditZoomList[comboBox1.SelectedIndex];
            // Before the first layout bitmap exists, as during Form1_Load, only Zoom is updated.
            if (GlobalData.EditInfo.edit_bitmap != null)
            {
                // A zoom change returns the scroll to the origin, so both ruler offsets restart at
                // 0.
                GlobalData.MouseUI.rule_x_scroll = 0;
                GlobalData.MouseUI.rule_y_scroll = 0;
                ViewData.RuleOut(0, 0);
                this.panel1.AutoScrollPosition = new Point(0, 0);
                // Maximum is one less than the layout height and LargeChange is one panel height,
                // the values that panel1_Scroll and panel1_MouseWheel use to clamp the ruler
                // position.
                this.panel1.VerticalScroll.Maximum = pictureBoxLayout.Height - 1;
                this.panel1.VerticalScroll.LargeChange = this.panel1.Height;
                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                ViewListOut();
                this.pictureBoxLayout.Refresh();
                this.pictureBoxLayout.Focus();
            }
        }

        private void 削除ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The context-menu Delete acts on the target chosen by the right-button press.
            EditDelProc();
            //[UNDO]登録
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void 切り取りToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EditCutProc();
            //[UNDO]登録
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void コピーToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EditCopyProc();
        }

        private void 貼り付けToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EditPasteProc();
            //[UNDO]登録
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void プロパティToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //設定処理
            int type = 0;
            // Opens the edit dialog matching select_item's ObjectType, passing the name through
            // the field the creation path clears. ObjectType 9 or an unlisted type opens nothing.
            string Oname = "";
            Oname = GlobalData.EditInfo.select_item;
            if (Oname == "")
            {
                return;
            }
            // An unknown name opens nothing.
            if (!EditData2.get_item_type(Oname, ref type))
            {
                return;
            }
            //直線
            if (type == DefineData.OBJECT_TYPE_LINE)
            {
                GlobalData.EditInfo.line = Oname;
                LineForm lineform = new LineForm();
                lineform.StartPosition = FormStartPosition.CenterScreen;
                lineform.ShowDialog();
                lineform.Dispose();
            }
            //矩形
            else if (type == DefineData.OBJECT_TYPE_RECT)
            {
                GlobalData.EditInfo.rect = Oname;
                RectForm rectform = new RectForm();
                rectform.StartPosition = FormStartPosition.CenterScreen;
                rectform.ShowDialog();
                rectform.Dispose();
            }
            //塗り潰し
            else if (type == DefineData.OBJECT_TYPE_FILL)
            {
                GlobalData.EditInfo.fill = Oname;
                FillForm fillform = new FillForm();
                fillform.StartPosition = FormStartPosition.CenterScreen;
                fillform.ShowDialog();
                fillform.Dispose();
            }
            //画像
            else if (type == DefineData.OBJECT_TYPE_IMAGE)
            {
                GlobalData.EditInfo.image = Oname;
                ImageForm imageform = new ImageForm();
                imageform.StartPosition = FormStartPosition.CenterScreen;
                imageform.ShowDialog();
                imageform.Dispose();
            }
            //１次元バーコード
            else if (type == DefineData.OBJECT_TYPE_BAR1)
            {
                GlobalData.EditInfo.barcode1 = Oname;
                Barcode1dForm barcode1dform = new Barcode1dForm();
                barcode1dform.StartPosition = FormStartPosition.CenterScreen;
                barcode1dform.ShowDialog();
                barcode1dform.Dispose();
            }
            //２次元バーコード
            else if (type == DefineData.OBJECT_TYPE_BAR2)
            {
                GlobalData.EditInfo.barcode2 = Oname;
                Barcode2dForm barcode2dform = new Barcode2dForm();
                barcode2dform.StartPosition = FormStartPosition.CenterScreen;
                barcode2dform.ShowDialog();
                barcode2dform.Dispose();
            }
            //テキスト
            else if (type == DefineData.OBJECT_TYPE_TEXT)
            {
                GlobalData.EditInfo.text = Oname;
                TextForm textform = new TextForm();
                textform.StartPosition = FormStartPosition.CenterScreen;
                textform.ShowDialog();
                textform.Dispose();
            }
            //プリンタテキスト
            else if (type == DefineData.OBJECT_TYPE_PTEXT)
            {
                GlobalData.EditInfo.ptext = Oname;
                PTextForm textform = new PTextForm();
                textform.StartPosition = FormStartPosition.CenterScreen;
                textform.ShowDialog();
                textform.Dispose();
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The page prints the current layout bitmap at the top-left corner of the margins.
            e.Graphics.DrawImage(this.pictureBoxLayout.Image, e.MarginBounds.Left, e.MarginBounds.Top);
        }

        private void panel1_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // move is the scroll bar's own step; only the vertical branch below uses it.
            int move = e.NewValue - e.OldValue;

            //水平方向へのスクロールの時は、目盛りを更新
            if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.HorizontalScroll)
            {
                // Mono's scroll bars report OldValue -1 and always HorizontalScroll: both rulers follow the panel's position
                ViewData.RuleOut(-panel1.AutoScrollPosition.X - GlobalData.MouseUI.rule_x_scroll, -panel1.AutoScrollPosition.Y - GlobalData.MouseUI.rule_y_scroll);
            }
            //垂直方向へのスクロールの時は、目盛りを更新
            else if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.VerticalScroll)
            {
                VScrollProperties vsp = panel1.VerticalScroll;
                // Vertical scrolling recomputes the target value, clamped as the scroll bar limits
                // it (max = 1 + Maximum − LargeChange), and the ruler receives its distance from
                // rule_y_scroll. Maximum 999, LargeChange 400, Value 590, move 20, SmallChange 1
                // gives max 600, so the value stops at 600.
                var max = 1 + vsp.Maximum - vsp.LargeChange;
                var delta = move * vsp.SmallChange;
                var val = Math.Min(Math.Max(vsp.Value + delta, vsp.Minimum), max);

                // diff is val minus rule_y_scroll, the distance the ruler must shift:
                // rule_y_scroll 580 and val 600 give 20.
                int diff = GlobalData.MouseUI.rule_y_scroll - val;
                diff = -diff;
                ViewData.RuleOut(0, diff);
            }
        }

        private void panel1_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int move;

            // The ruler is not moved when the layout fits inside the panel.
            if (pictureBoxLayout.Height < panel1.Height)
            {
                return;
            }
            // Deltas below 120, one standard wheel notch, are ignored. Each full notch scrolls
            // SmallChange, upward for a positive Delta. Delta 240 gives −2×SmallChange, and a 300
            // delta counts as two notches.
            if (Math.Abs(e.Delta) < 120)
            {
                return;
            }
            VScrollProperties vsp = panel1.VerticalScroll;
            var max = 1 + vsp.Maximum - vsp.LargeChange;

            move = -(e.Delta / 120) * vsp.SmallChange;

            // The wheel value is clamped like the scroll-bar path. From Value 595 with max 600, a
            // Delta of −120 with SmallChange 10 moves by +10 and stops at 600.
            var val = Math.Min(Math.Max(vsp.Value + move, vsp.Minimum), max);
            int diff = GlobalData.MouseUI.rule_y_scroll - val;
            diff = -diff;
            ViewData.RuleOut(0, diff);
        }

        private void pictureBoxRuleX_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The crosshair uses display pixels already corrected by the ruler scroll.
            e.Graphics.DrawLine(System.Drawing.Pens.Blue, GlobalData.MouseUI.cross.X, 0, GlobalData.MouseUI.cross.X, pictureBoxRuleX.Height - 1);

        }

        private void pictureBoxRuleY_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.DrawLine(System.Drawing.Pens.Blue, 0, GlobalData.MouseUI.cross.Y, this.pictureBoxRuleY.Width - 1, GlobalData.MouseUI.cross.Y);
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // The panel scroll returns to the origin first, so the rulers restart at offset 0.
            panel1.VerticalScroll.Value = 0;
            panel1.HorizontalScroll.Value = 0;

            this.MainFormCurrentWidth = this.Width;
            this.MainFormCurrentHeight = this.Height;
            // Offsets are relative to the size at load, which is also MinimumSize. A smaller size,
            // as while minimised, returns before any layout change.
            this.MainFormOffsetWidth = MainFormCurrentWidth - MainFormBaseWidth;
            this.MainFormOffsetHeight = MainFormCurrentHeight - MainFormBaseHeight;
            if (MainFormOffsetWidth < 0 || MainFormOffsetHeight < 0)
            {
                return;
            }
            try
            {
                // The list controls on the right shift by the width offset; the list grows by the
                // height offset, and the panel grows by both.
                this.comboBox2.Left = this.cb2_x + this.MainFormOffsetWidth;
                this.checkedListBox1.Left = this.clb1_x + this.MainFormOffsetWidth;
                this.checkedListBox1.Size = new Size(this.clb1_width, this.clb1_height + MainFormOffsetHeight);
                this.panel1.Size = new Size(this.p1_width + MainFormOffsetWidth, this.p1_height + MainFormOffsetHeight);
            }
            catch
            {
                // Each failure shows two message boxes: a step label, then the values involved.
                MessageBox.Show("MainForm_SizeChanged ---- 1", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show("MainFormOffsetWidth = " + MainFormOffsetWidth.ToString() + " MainFormOffsetHeight = " + MainFormOffsetHeight.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Ruler images are released before resizing, and new bitmaps of the new size follow.
            // Each step has its own try, so one failure is reported and the later steps still run.
            try
            {
                this.pictureBoxRuleX.Image = null;
                this.pictureBoxRuleY.Image = null;
                this.pictureBoxRuleX.Size = new Size(this.pbrx_width + MainFormOffsetWidth, this.pbrx_height);
                this.pictureBoxRuleY.Size = new Size(this.pbry_width, this.pbry_height + MainFormOffsetHeight);
            }
            catch
            {
                MessageBox.Show("MainForm_SizeChanged ---- 2", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show("pbrx_width = " + pbrx_width.ToString() + " pbrx_height = " + pbrx_height.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            try
            {
                GlobalData.MouseUI.rule_x_picture = pictureBoxRuleX;
                // Bitmap throws for a zero dimension, so a collapsed ruler gets 15.
                if (pictureBoxRuleX.Height < 1)
                {
                    pictureBoxRuleX.Height = 15;
                }
                // The ruler's Graphics in MouseUI is replaced along with its bitmap, so later
                // ruler drawing goes to the new image.
                pictureBoxRuleX.Image = new System.Drawing.Bitmap(pictureBoxRuleX.Width, pictureBoxRuleX.Height);
                GlobalData.MouseUI.rule_x = System.Drawing.Graphics.FromImage(pictureBoxRuleX.Image);
                GlobalData.MouseUI.rule_x.Clear(Color.White);
            }
            catch
            {
                MessageBox.Show("MainForm_SizeChanged ---- 3", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show("pictureBoxRuleX.Width = " + pictureBoxRuleX.Width.ToString() + " pictureBoxRuleX.Height = " + pictureBoxRuleX.Height.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            try
            {
                GlobalData.MouseUI.rule_y_picture = pictureBoxRuleY;
                if (pictureBoxRuleY.Width < 1)
                {
                    // A collapsed vertical ruler gets width 15 for the same reason.
                    pictureBoxRuleY.Width = 15;
                }
                pictureBoxRuleY.Image = new System.Drawing.Bitmap(pictureBoxRuleY.Width, pictureBoxRuleY.Height);
                GlobalData.MouseUI.rule_y = System.Drawing.Graphics.FromImage(pictureBoxRuleY.Image);
                GlobalData.MouseUI.rule_y.Clear(Color.White);
            }
            catch
            {
                MessageBox.Show("MainForm_SizeChanged ---- 4", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show("pictureBoxRuleX.Width = " + pictureBoxRuleX.Width.ToString() + " pictureBoxRuleX.Height = " + pictureBoxRuleX.Height.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            try
            {
                // The ruler offsets return to 0 to match the panel scroll reset above.
                GlobalData.MouseUI.rule_x_scroll = 0;
                GlobalData.MouseUI.rule_y_scroll = 0;
                ViewData.RuleOut(0, 0);
            }
            catch
            {
                MessageBox.Show("MainForm_SizeChanged ---- 5", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// MainForm_KeyDown
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so these keys reach the form before the focused control. Arrow
            // keys nudge by one layout unit; Ctrl+Up/Down zoom instead.
            if (EditType == 8)
            {
                //移動,消去，コピー，貼り付け，クリアのキー
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape in the select tool also unchecks every row while the list shows the
                    // selection, then empties the selection itself.
                    SelectMouseClear();
                    //全て選択を解除
                    if (this.comboBox2.SelectedIndex == DefineData.CHECK_LIST_OBJECT_SELECT)
                    {
                        for (int i = 0; i < checkedListBox1.Items.Count; i++)
                        {
                            checkedListBox1.SetItemChecked(i, false);
                        }
                    }
                    GlobalData.ObjectSelectList.Clear();
                    ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    EditDelProc();
                }
                else if (e.KeyCode == Keys.Left)
                {
                    EditStepMoveProc(-1, 0);
                }
                else if (e.KeyCode == Keys.Right)
                {
                    EditStepMoveProc(1, 0);
                }
                else if (e.KeyCode == Keys.Up && (Control.ModifierKeys & Keys.Control) != Keys.Control)
                {
                    // Up and Down nudge only without Ctrl, because Ctrl+Up and Ctrl+Down zoom
                    // below.
                    EditStepMoveProc(0, -1);
                }
                else if (e.KeyCode == Keys.Down && (Control.ModifierKeys & Keys.Control) != Keys.Control)
                {
                    EditStepMoveProc(0, 1);
                }
                // The Ctrl shortcuts go through the context-menu handlers, so they enable undo
                // exactly as the menu does.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (e.KeyCode == Keys.C)
                    {
                        this.コピーToolStripMenuItem1_Click(sender, e);
                    }
                    if (e.KeyCode == Keys.X)
                    {
                        this.切り取りToolStripMenuItem1_Click(sender, e);
                    }
                    if (e.KeyCode == Keys.V)
                    {
                        this.貼り付けToolStripMenuItem1_Click(sender, e);
                    }
                }
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    SelectMouseClear();
                    ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    EditDelProc();
                }
                else if (e.KeyCode == Keys.Left)
                {
                    EditStepMoveProc(-1, 0);
                }
                else if (e.KeyCode == Keys.Right)
                {
                    EditStepMoveProc(1, 0);
                }
                else if (e.KeyCode == Keys.Up && (Control.ModifierKeys & Keys.Control) != Keys.Control)
                {
                    EditStepMoveProc(0, -1);
                }
                else if (e.KeyCode == Keys.Down && (Control.ModifierKeys & Keys.Control) != Keys.Control)
                {
                    EditStepMoveProc(0, 1);
                }
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (e.KeyCode == Keys.C)
                    {
                        this.コピーToolStripMenuItem1_Click(sender, e);
                    }
                    if (e.KeyCode == Keys.X)
                    {
                        this.切り取りToolStripMenuItem1_Click(sender, e);
                    }
                    if (e.KeyCode == Keys.V)
                    {
                        this.貼り付けToolStripMenuItem1_Click(sender, e);
                    }
                }
            }
            // Shortcuts shared by all tools: Ctrl+Z undo, Ctrl+P print, Ctrl+S save, Ctrl+Up/Down
            // zoom.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.Z)
                {
                    this.toolStripButton10_Click_1(sender, e);
                }
                if (e.KeyCode == Keys.P)
                {
                    this.印刷ToolStripMenuItem_Click(sender, e);
                }
                if (e.KeyCode == Keys.S)
                {
                    // Ctrl+S overwrites the current file_name without a dialog.
                    this.上書き保存ToolStripMenuItem_Click(sender, e);
                }
                if (e.KeyCode == Keys.Up)
                {
                    // Ctrl+Up steps to the next entry in the zoom list, and Ctrl+Down to the
                    // previous one.
                    this.toolStripButton18_Click(sender, e);
                }
                if (e.KeyCode == Keys.Down)
                {
                    this.toolStripButton19_Click(sender, e);
                }
            }
            //[UNDO]登録
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                // This check runs after every key, so an arrow nudge or Delete also enables undo
                // once the count grows.
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult msg_ret = System.Windows.Forms.DialogResult.Yes;
            // The prompt appears only while saved_flg is false. Cancel keeps the window open
            // through e.Cancel; Yes saves first; No closes without saving.
            if (GlobalData.EditInfo.saved_flg == false)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    msg_ret = MessageBox.Show("プログラムを終了します。編集中のデータを保存しますか？", "終了", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                else
                {
                    msg_ret = MessageBox.Show("Exit the program. Save edited data?", "Quit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                if (msg_ret == System.Windows.Forms.DialogResult.Yes)
                {
                    // Yes saves to the current file_name before the window closes.
                    this.上書き保存ToolStripMenuItem_Click(sender, e);
                }
                if (msg_ret == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void 環境設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigForm cf = new ConfigForm();
            cf.StartPosition = FormStartPosition.CenterScreen;
            cf.ShowDialog();
            cf.Dispose();
        }

        private void シリアル番号全初期化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult msg_ret = System.Windows.Forms.DialogResult.No;
            if (GlobalData.SelectLang == "ja-JP")
            {
                msg_ret = MessageBox.Show(
                                          "全シリアル番号が初期化されます。実行してもよろしいですか？",
                                          "シリアル番号全初期化",
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question);
            }
            else
            {
                msg_ret = MessageBox.Show(
                                          "All serial numbers will be initialized.\nAre you sure you want to run it?",
                                          "Initialize all serial numbers",
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question);
            }
            // When auto_save is 1, the file is rewritten right after the reset.
            if (msg_ret == System.Windows.Forms.DialogResult.Yes)
            {
                EditData2.TextSerialInit();
                if (GlobalData.EditInfo.auto_save == DefineData.AUTO_SAVE_ON)
                {
                    FileData fd = new FileData();
                    fd.OverWrite();
                }
                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                ViewListOut();
            }
        }

        private void toolStripButton32_Click(object sender, EventArgs e)
        {
            // Every tool switch clears drag state, the current item and the single-item clipboard,
            // then rebuilds the list-mode combo without the selection-list entry.
            SelectMouseClear();
            OldEditType = EditType;
            EditType = 0;
            if (GlobalData.SelectLang == "ja-JP")
            {
                // EditName is indexed by EditType, so entry 0 holds the text tool's name.
                this.textBox1.Text = GlobalData.EditName[EditType];
            }
            else
            {
                this.textBox1.Text = GlobalData.EditName_eng[EditType];
            }
            select_menu_init(false);
        }

        private void toolStripButton33_Click(object sender, EventArgs e)
        {
            SelectMouseClear();
            OldEditType = EditType;
            EditType = 2;
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.textBox1.Text = GlobalData.EditName[EditType];
            }
            else
            {
                this.textBox1.Text = GlobalData.EditName_eng[EditType];
            }
            select_menu_init(false);
        }

        private void toolStripButton34_Click(object sender, EventArgs e)
        {
            SelectMouseClear();
            OldEditType = EditType;
            EditType = 3;
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.textBox1.Text = GlobalData.EditName[EditType];
            }
            else
            {
                this.textBox1.Text = GlobalData.EditName_eng[EditType];
            }
            select_menu_init(false);
        }

        private void toolStripButton35_Click(object sender, EventArgs e)
        {
            SelectMouseClear();
            OldEditType = EditType;
            EditType = 4;
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.textBox1.Text = GlobalData.EditName[EditType];
            }
            else
            {
                this.textBox1.Text = GlobalData.EditName_eng[EditType];
            }
            select_menu_init(false);
        }

        private void toolStripButton36_Click(object sender, EventArgs e)
        {
            SelectMouseClear();
            OldEditType = EditType;
            EditType = 5;
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.textBox1.Text = GlobalData.EditName[EditType];
            }
            else
            {
                this.textBox1.Text = GlobalData.EditName_eng[EditType];
            }
            select_menu_init(false);
        }

        private void toolStripButton37_Click(object sender, EventArgs e)
        {
            SelectMouseClear();
            OldEditType = EditType;
            EditType = 6;
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.textBox1.Text = GlobalData.EditName[EditType];
            }
            else
            {
                this.textBox1.Text = GlobalData.EditName_eng[EditType];
            }
            select_menu_init(false);
        }

        /// <summary>
        /// Opens the macro dialog without changing EditType.
        /// </summary>
        private void toolStripButton38_Click(object sender, EventArgs e)
        {
            // SelectMouseClear also clears select_item and the single-item clipboard here,
            // although the tool stays the same.
            SelectMouseClear();
            MacroForm mc = new MacroForm();
            mc.StartPosition = FormStartPosition.CenterScreen;
            mc.ShowDialog();
            mc.Dispose();
        }

        private void toolStripButton31_Click(object sender, EventArgs e)
        {
            SelectMouseClear();
            OldEditType = EditType;
            // The select tool switches the list to selection mode, and all check marks and the
            // selection start empty.
            EditType = 8;
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.textBox1.Text = GlobalData.EditName[EditType];
            }
            else
            {
                this.textBox1.Text = GlobalData.EditName_eng[EditType];
            }
            select_menu_init(true);
            // Setting the index raises comboBox2_SelectedIndexChanged, which syncs the check marks
            // with the current selection before it is cleared below.
            comboBox2.SelectedIndex = DefineData.CHECK_LIST_OBJECT_SELECT;
            //全て選択を解除
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, false);
            }
            //選択オブジェクト初期化
            GlobalData.ObjectSelectList.Clear();
            ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
        }

        /// <summary>
        /// Undo removes entries through ObjectDelete and redraws only when something was removed.
        /// It disables itself once the count is back at UndoLimitCount.
        /// </summary>
        private void toolStripButton10_Click_1(System.Object sender, System.EventArgs e)
        {
            SelectMouseClear();
            if (EditData2.ObjectDelete())
            {
                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                ViewListOut();
            }
            //[UNDO]取り消し不可
            if (GlobalData.UndoLimitCount == GlobalData.ObjectAllList.Count)
            {
                // UndoLimitCount is the entry count at the last load or save, so undo disables
                // itself when the count returns to it.
                if (this.toolStripButton10.Enabled)
                {
                    this.toolStripButton10.Enabled = false;
                    this.元に戻すToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            SelectMouseClear();
            OldEditType = EditType;
            EditType = 1;
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.textBox1.Text = GlobalData.EditName[EditType];
            }
            else
            {
                this.textBox1.Text = GlobalData.EditName_eng[EditType];
            }
            select_menu_init(false);
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            SelectMouseClear();
            OldEditType = EditType;
            EditType = 7;
            if (GlobalData.SelectLang == "ja-JP")
            {
                this.textBox1.Text = GlobalData.EditName[EditType];
            }
            else
            {
                this.textBox1.Text = GlobalData.EditName_eng[EditType];
            }
            select_menu_init(false);
        }

        /// <summary>
        /// This is the handler wired to the Insert menu's printer-text item. Unlike the other
        /// insert handlers, it clears the mouse state first.
        /// </summary>
        private void プリンタテキストToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            SelectMouseClear();
            GlobalData.EditInfo.ptext = ""; //文字列：0クリア
            PTextForm textform = new PTextForm();
            GlobalData.MouseUI.rect.X = 0;
            GlobalData.MouseUI.rect.Y = 0;
            GlobalData.MouseUI.rect.Width = 100;
            GlobalData.MouseUI.rect.Height = 100;
            textform.StartPosition = FormStartPosition.CenterScreen;
            textform.ShowDialog();
            textform.Dispose();
            ViewListOut();
            if (GlobalData.UndoLimitCount < GlobalData.ObjectAllList.Count)
            {
                if (!(this.toolStripButton10.Enabled))
                {
                    this.toolStripButton10.Enabled = true;
                    this.元に戻すToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void 元に戻すToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            toolStripButton10_Click_1(sender, e);
        }

        /// <summary>
        /// Rebuilds the list in ObjectViewList order, skipping ObjectType 9. Clearing the items
        /// loses the check marks, so CheckListOut re-applies them for the current mode.
        /// </summary>
        private void ViewListOut()
        {
            StructData.StorageObjectItem si;
            checkedListBox1.Items.Clear();

            for (int i = 0; i < GlobalData.ObjectViewList.Count; i++)
            {
                si = (StructData.StorageObjectItem)GlobalData.ObjectViewList[i];
                if (si.type != DefineData.OBJECT_TYPE_MACRO)
                {
                    // The rows are item names, which CheckListOut and checkedListBox1_ItemCheck
                    // match against the mask and selection tables.
                    checkedListBox1.Items.Add(si.name);
                }
            }
            CheckListOut();
        }

        /// <summary>
        /// Modes: 0 mouse mask, 1 view mask, 2 selection. CheckedChange stays true during the sync,
        /// so ItemCheck ignores these programmatic changes.
        /// </summary>
        private void CheckListOut()
        {
            int i = 0;
            bool f = false;

            CheckedChange = true;
            if (comboBox2.SelectedIndex == DefineData.CHECK_LIST_MOUSE_MASK)
            {
                for (i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    // −1 means the name is absent from the table, so the row is unchecked; any
                    // other result checks it.
                    if (EditData2.CheckMouseMaskTable(checkedListBox1.Items[i].ToString()) == -1)
                    {
                        f = false;
                    }
                    else
                    {
                        f = true;
                    }
                    checkedListBox1.SetItemChecked(i, f);
                }
            }
            else
                if (comboBox2.SelectedIndex == DefineData.CHECK_LIST_VIEW_MASK)
                {
                    for (i = 0; i < checkedListBox1.Items.Count; i++)
                    {
                        if (EditData2.CheckViewMaskTable(checkedListBox1.Items[i].ToString()) == -1)
                        {
                            f = false;
                        }
                        else
                        {
                            f = true;
                        }
                        checkedListBox1.SetItemChecked(i, f);
                    }
                }
                else
                    if (comboBox2.SelectedIndex == DefineData.CHECK_LIST_OBJECT_SELECT)
                    {
                        for (i = 0; i < checkedListBox1.Items.Count; i++)
                        {
                            if (EditData2.CheckObjectSelectTable(checkedListBox1.Items[i].ToString()) == -1)
                            {
                                f = false;
                            }
                            else
                            {
                                f = true;
                            }
                            checkedListBox1.SetItemChecked(i, f);
                        }
                    }
            CheckedChange = false;
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An out-of-range index falls back to 0, which raises this event again.
            if (comboBox2.SelectedIndex > -1 && comboBox2.SelectedIndex < comboBox2.Items.Count)
            {
                CheckedChange = true;
                CheckListOut();
                CheckedChange = false;
            }
            else
            {
                comboBox2.SelectedIndex = DefineData.CHECK_LIST_MOUSE_MASK;
            }
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so the toggled row's current state is
        /// inverted while the table is rebuilt from all rows. The toggled row is found through
        /// SelectedIndex, which CheckOnClick sets to the clicked row.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int i;
            int select_num = checkedListBox1.SelectedIndex;

            if (CheckedChange)
            {
                return;
            }
            if (comboBox2.SelectedIndex == DefineData.CHECK_LIST_MOUSE_MASK)
            {
                // Mouse-mask changes need no redraw; the view-mask and selection modes redraw
                // below.
                GlobalData.MouseMaskList.Clear();
                for (i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (i == select_num)
                    {
                        if (!(checkedListBox1.GetItemChecked(i)))
                        {
                            // With row A checked and row B unchecked, clicking B adds B as its new
                            // state and A because it stays checked, giving {A, B}; clicking A
                            // instead leaves the table empty.
                            GlobalData.MouseMaskList.Add(this.checkedListBox1.Items[i].ToString());
                        }
                    }
                    else
                    {
                        if (checkedListBox1.GetItemChecked(i))
                        {
                            GlobalData.MouseMaskList.Add(this.checkedListBox1.Items[i].ToString());
                        }
                    }
                }
            }
            else if (comboBox2.SelectedIndex == DefineData.CHECK_LIST_VIEW_MASK)
            {
                GlobalData.ViewMaskList.Clear();
                for (i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (i == select_num)
                    {
                        if (!(checkedListBox1.GetItemChecked(i)))
                        {
                            GlobalData.ViewMaskList.Add(this.checkedListBox1.Items[i].ToString());
                        }
                    }
                    else
                    {
                        if (checkedListBox1.GetItemChecked(i))
                        {
                            GlobalData.ViewMaskList.Add(this.checkedListBox1.Items[i].ToString());
                        }
                    }
                }
                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
            }
            else if (comboBox2.SelectedIndex == DefineData.CHECK_LIST_OBJECT_SELECT)
            {
                // The selection is rebuilt from the check marks, in list order.
                GlobalData.ObjectSelectList.Clear();
                for (i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (i == select_num)
                    {
                        if (!(checkedListBox1.GetItemChecked(i)))
                        {
                            GlobalData.ObjectSelectList.Add(this.checkedListBox1.Items[i].ToString());
                        }
                    }
                    else
                    {
                        if (checkedListBox1.GetItemChecked(i))
                        {
                            GlobalData.ObjectSelectList.Add(this.checkedListBox1.Items[i].ToString());
                        }
                    }
                }
                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
            }
        }

        /// <summary>
        /// In the select tool, the selection is emptied only while the list shows it. Other tools
        /// clear the current item.
        /// </summary>
        private void select_all_clear()
        {
            if (EditType == 8)
            {
                SelectMouseClear();
                if (comboBox2.SelectedIndex == DefineData.CHECK_LIST_OBJECT_SELECT)
                {
                    for (int i = 0; i < checkedListBox1.Items.Count; i++)
                    {
                        checkedListBox1.SetItemChecked(i, false);
                    }
                    GlobalData.ObjectSelectList.Clear();
                    ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
                }
            }
            else
            {
                GlobalData.EditInfo.select_item = "";
                SelectMouseClear();
                ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
            }
        }

        /// <summary>
        /// A press on the panel outside the layout box clears the selection.
        /// </summary>
        private void panel1_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int x, y;

            x = e.X;
            y = e.Y;

            mouse_point(ref x, ref y);
            
            select_all_clear();
        }

        private void saveRawDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.InitialDirectory = "";
            if (GlobalData.SelectLang == "ja-JP")
            {
                saveFileDialog1.Filter = "RAWデータファイル(*.bin)|*.bin";
            }
            else
            {
                saveFileDialog1.Filter = "RAW Data file(*.bin)|*.bin";
            }
            if (this.saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                PrintData.SendImageToFile(this.saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// The selection is cleared and the page redrawn before the bitmap is written.
        /// </summary>
        private void saveBMPDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.InitialDirectory = "";
            if (GlobalData.SelectLang == "ja-JP")
            {
                saveFileDialog1.Filter = "BMPデータファイル(*.bmp)|*.bmp";
            }
            else
            {
                saveFileDialog1.Filter = "BMP Data file(*.bmp)|*.bmp";
            }
            if (this.saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                select_all_clear();
                PrintData.SendImageToBitmap(this.saveFileDialog1.FileName);
            }
        }

        private void sM4MacroRegistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item and toolStripButton13 share one handler.
            toolStripButton13_Click(sender, e);
        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            StandaloneModeMacro macroform = new StandaloneModeMacro();
            macroform.StartPosition = FormStartPosition.CenterScreen;
            macroform.ShowDialog();
            macroform.Dispose();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu and tooltip created with this container. The
            // controls added to the form are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上書き保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRawDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveBMPDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.シリアル番号全初期化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用紙設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.環境設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.スタンドアローンモードマクロ登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.アプリケーションの終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切り取りToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.元に戻すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.挿入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.テキストToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プリンタテキストToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.画像ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.直線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矩形ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.塗り潰しToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バーコードToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バーコード2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コマンドToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxLayout = new System.Windows.Forms.PictureBox();
            this.pictureBoxBack = new System.Windows.Forms.PictureBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.切り取りToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.コピーToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.削除ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.プロパティToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.pictureBoxRuleY = new System.Windows.Forms.PictureBox();
            this.pictureBoxRuleX = new System.Windows.Forms.PictureBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton31 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton32 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton33 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton34 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton35 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton36 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton37 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton38 = new System.Windows.Forms.ToolStripButton();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBack)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRuleY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRuleX)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.編集ToolStripMenuItem,
            this.挿入ToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成ToolStripMenuItem,
            this.開くToolStripMenuItem,
            this.上書き保存ToolStripMenuItem,
            this.名前を付けて保存ToolStripMenuItem,
            this.saveRawDataToolStripMenuItem,
            this.saveBMPDataToolStripMenuItem,
            this.シリアル番号全初期化ToolStripMenuItem,
            this.用紙設定ToolStripMenuItem,
            this.印刷ToolStripMenuItem,
            this.環境設定ToolStripMenuItem,
            this.スタンドアローンモードマクロ登録ToolStripMenuItem,
            this.アプリケーションの終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            resources.ApplyResources(this.ファイルToolStripMenuItem, "ファイルToolStripMenuItem");
            // 
            // 新規作成ToolStripMenuItem
            // 
            this.新規作成ToolStripMenuItem.Name = "新規作成ToolStripMenuItem";
            resources.ApplyResources(this.新規作成ToolStripMenuItem, "新規作成ToolStripMenuItem");
            this.新規作成ToolStripMenuItem.Click += new System.EventHandler(this.新規作成ToolStripMenuItem_Click);
            // 
            // 開くToolStripMenuItem
            // 
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            resources.ApplyResources(this.開くToolStripMenuItem, "開くToolStripMenuItem");
            this.開くToolStripMenuItem.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
            // 
            // 上書き保存ToolStripMenuItem
            // 
            this.上書き保存ToolStripMenuItem.Name = "上書き保存ToolStripMenuItem";
            resources.ApplyResources(this.上書き保存ToolStripMenuItem, "上書き保存ToolStripMenuItem");
            this.上書き保存ToolStripMenuItem.Click += new System.EventHandler(this.上書き保存ToolStripMenuItem_Click);
            // 
            // 名前を付けて保存ToolStripMenuItem
            // 
            this.名前を付けて保存ToolStripMenuItem.Name = "名前を付けて保存ToolStripMenuItem";
            resources.ApplyResources(this.名前を付けて保存ToolStripMenuItem, "名前を付けて保存ToolStripMenuItem");
            this.名前を付けて保存ToolStripMenuItem.Click += new System.EventHandler(this.名前を付けて保存ToolStripMenuItem_Click);
            // 
            // saveRawDataToolStripMenuItem
            // 
            this.saveRawDataToolStripMenuItem.Name = "saveRawDataToolStripMenuItem";
            resources.ApplyResources(this.saveRawDataToolStripMenuItem, "saveRawDataToolStripMenuItem");
            this.saveRawDataToolStripMenuItem.Click += new System.EventHandler(this.saveRawDataToolStripMenuItem_Click);
            // 
            // saveBMPDataToolStripMenuItem
            // 
            this.saveBMPDataToolStripMenuItem.Name = "saveBMPDataToolStripMenuItem";
            resources.ApplyResources(this.saveBMPDataToolStripMenuItem, "saveBMPDataToolStripMenuItem");
            this.saveBMPDataToolStripMenuItem.Click += new System.EventHandler(this.saveBMPDataToolStripMenuItem_Click);
            // 
            // シリアル番号全初期化ToolStripMenuItem
            // 
            this.シリアル番号全初期化ToolStripMenuItem.Name = "シリアル番号全初期化ToolStripMenuItem";
            resources.ApplyResources(this.シリアル番号全初期化ToolStripMenuItem, "シリアル番号全初期化ToolStripMenuItem");
            this.シリアル番号全初期化ToolStripMenuItem.Click += new System.EventHandler(this.シリアル番号全初期化ToolStripMenuItem_Click);
            // 
            // 用紙設定ToolStripMenuItem
            // 
            this.用紙設定ToolStripMenuItem.Name = "用紙設定ToolStripMenuItem";
            resources.ApplyResources(this.用紙設定ToolStripMenuItem, "用紙設定ToolStripMenuItem");
            this.用紙設定ToolStripMenuItem.Click += new System.EventHandler(this.用紙設定ToolStripMenuItem_Click);
            // 
            // 印刷ToolStripMenuItem
            // 
            this.印刷ToolStripMenuItem.Name = "印刷ToolStripMenuItem";
            resources.ApplyResources(this.印刷ToolStripMenuItem, "印刷ToolStripMenuItem");
            this.印刷ToolStripMenuItem.Click += new System.EventHandler(this.印刷ToolStripMenuItem_Click);
            // 
            // 環境設定ToolStripMenuItem
            // 
            this.環境設定ToolStripMenuItem.Name = "環境設定ToolStripMenuItem";
            resources.ApplyResources(this.環境設定ToolStripMenuItem, "環境設定ToolStripMenuItem");
            this.環境設定ToolStripMenuItem.Click += new System.EventHandler(this.環境設定ToolStripMenuItem_Click);
            // 
            // スタンドアローンモードマクロ登録ToolStripMenuItem
            // 
            this.スタンドアローンモードマクロ登録ToolStripMenuItem.Name = "スタンドアローンモードマクロ登録ToolStripMenuItem";
            resources.ApplyResources(this.スタンドアローンモードマクロ登録ToolStripMenuItem, "スタンドアローンモードマクロ登録ToolStripMenuItem");
            this.スタンドアローンモードマクロ登録ToolStripMenuItem.Click += new System.EventHandler(this.sM4MacroRegistToolStripMenuItem_Click);
            // 
            // アプリケーションの終了ToolStripMenuItem
            // 
            this.アプリケーションの終了ToolStripMenuItem.Name = "アプリケーションの終了ToolStripMenuItem";
            resources.ApplyResources(this.アプリケーションの終了ToolStripMenuItem, "アプリケーションの終了ToolStripMenuItem");
            this.アプリケーションの終了ToolStripMenuItem.Click += new System.EventHandler(this.アプリケーションの終了ToolStripMenuItem_Click);
            // 
            // 編集ToolStripMenuItem
            // 
            this.編集ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.切り取りToolStripMenuItem,
            this.コピーToolStripMenuItem,
            this.貼り付けToolStripMenuItem,
            this.元に戻すToolStripMenuItem,
            this.削除ToolStripMenuItem});
            this.編集ToolStripMenuItem.Name = "編集ToolStripMenuItem";
            resources.ApplyResources(this.編集ToolStripMenuItem, "編集ToolStripMenuItem");
            // 
            // 切り取りToolStripMenuItem
            // 
            this.切り取りToolStripMenuItem.Name = "切り取りToolStripMenuItem";
            resources.ApplyResources(this.切り取りToolStripMenuItem, "切り取りToolStripMenuItem");
            this.切り取りToolStripMenuItem.Click += new System.EventHandler(this.切り取りToolStripMenuItem_Click);
            // 
            // コピーToolStripMenuItem
            // 
            this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
            resources.ApplyResources(this.コピーToolStripMenuItem, "コピーToolStripMenuItem");
            this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 貼り付けToolStripMenuItem
            // 
            this.貼り付けToolStripMenuItem.Name = "貼り付けToolStripMenuItem";
            resources.ApplyResources(this.貼り付けToolStripMenuItem, "貼り付けToolStripMenuItem");
            this.貼り付けToolStripMenuItem.Click += new System.EventHandler(this.貼り付けToolStripMenuItem_Click);
            // 
            // 元に戻すToolStripMenuItem
            // 
            this.元に戻すToolStripMenuItem.Name = "元に戻すToolStripMenuItem";
            resources.ApplyResources(this.元に戻すToolStripMenuItem, "元に戻すToolStripMenuItem");
            this.元に戻すToolStripMenuItem.Click += new System.EventHandler(this.元に戻すToolStripMenuItem_Click_1);
            // 
            // 削除ToolStripMenuItem
            // 
            this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
            resources.ApplyResources(this.削除ToolStripMenuItem, "削除ToolStripMenuItem");
            this.削除ToolStripMenuItem.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
            // 
            // 挿入ToolStripMenuItem
            // 
            this.挿入ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.テキストToolStripMenuItem,
            this.プリンタテキストToolStripMenuItem,
            this.画像ToolStripMenuItem,
            this.直線ToolStripMenuItem,
            this.矩形ToolStripMenuItem,
            this.塗り潰しToolStripMenuItem,
            this.バーコードToolStripMenuItem,
            this.バーコード2ToolStripMenuItem,
            this.コマンドToolStripMenuItem});
            this.挿入ToolStripMenuItem.Name = "挿入ToolStripMenuItem";
            resources.ApplyResources(this.挿入ToolStripMenuItem, "挿入ToolStripMenuItem");
            this.挿入ToolStripMenuItem.Click += new System.EventHandler(this.挿入ToolStripMenuItem_Click);
            // 
            // テキストToolStripMenuItem
            // 
            this.テキストToolStripMenuItem.Name = "テキストToolStripMenuItem";
            resources.ApplyResources(this.テキストToolStripMenuItem, "テキストToolStripMenuItem");
            this.テキストToolStripMenuItem.Click += new System.EventHandler(this.テキストToolStripMenuItem_Click);
            // 
            // プリンタテキストToolStripMenuItem
            // 
            this.プリンタテキストToolStripMenuItem.Name = "プリンタテキストToolStripMenuItem";
            resources.ApplyResources(this.プリンタテキストToolStripMenuItem, "プリンタテキストToolStripMenuItem");
            this.プリンタテキストToolStripMenuItem.Click += new System.EventHandler(this.プリンタテキストToolStripMenuItem_Click_1);
            // 
            // 画像ToolStripMenuItem
            // 
            this.画像ToolStripMenuItem.Name = "画像ToolStripMenuItem";
            resources.ApplyResources(this.画像ToolStripMenuItem, "画像ToolStripMenuItem");
            this.画像ToolStripMenuItem.Click += new System.EventHandler(this.画像ToolStripMenuItem_Click);
            // 
            // 直線ToolStripMenuItem
            // 
            this.直線ToolStripMenuItem.Name = "直線ToolStripMenuItem";
            resources.ApplyResources(this.直線ToolStripMenuItem, "直線ToolStripMenuItem");
            this.直線ToolStripMenuItem.Click += new System.EventHandler(this.直線ToolStripMenuItem_Click);
            // 
            // 矩形ToolStripMenuItem
            // 
            this.矩形ToolStripMenuItem.Name = "矩形ToolStripMenuItem";
            resources.ApplyResources(this.矩形ToolStripMenuItem, "矩形ToolStripMenuItem");
            this.矩形ToolStripMenuItem.Click += new System.EventHandler(this.矩形ToolStripMenuItem_Click);
            // 
            // 塗り潰しToolStripMenuItem
            // 
            this.塗り潰しToolStripMenuItem.Name = "塗り潰しToolStripMenuItem";
            resources.ApplyResources(this.塗り潰しToolStripMenuItem, "塗り潰しToolStripMenuItem");
            this.塗り潰しToolStripMenuItem.Click += new System.EventHandler(this.塗り潰しToolStripMenuItem_Click);
            // 
            // バーコードToolStripMenuItem
            // 
            this.バーコードToolStripMenuItem.Name = "バーコードToolStripMenuItem";
            resources.ApplyResources(this.バーコードToolStripMenuItem, "バーコードToolStripMenuItem");
            this.バーコードToolStripMenuItem.Click += new System.EventHandler(this.バーコード1ToolStripMenuItem_Click);
            // 
            // バーコード2ToolStripMenuItem
            // 
            this.バーコード2ToolStripMenuItem.Name = "バーコード2ToolStripMenuItem";
            resources.ApplyResources(this.バーコード2ToolStripMenuItem, "バーコード2ToolStripMenuItem");
            this.バーコード2ToolStripMenuItem.Click += new System.EventHandler(this.バーコード2ToolStripMenuItem_Click);
            // 
            // コマンドToolStripMenuItem
            // 
            this.コマンドToolStripMenuItem.Name = "コマンドToolStripMenuItem";
            resources.ApplyResources(this.コマンドToolStripMenuItem, "コマンドToolStripMenuItem");
            this.コマンドToolStripMenuItem.Click += new System.EventHandler(this.コマンドToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報ToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            resources.ApplyResources(this.ヘルプToolStripMenuItem, "ヘルプToolStripMenuItem");
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            resources.ApplyResources(this.バージョン情報ToolStripMenuItem, "バージョン情報ToolStripMenuItem");
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton9,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton10,
            this.toolStripButton8,
            this.toolStripButton17,
            this.toolStripButton18,
            this.toolStripButton19,
            this.toolStripButton13});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton9, "toolStripButton9");
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton7, "toolStripButton7");
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton10, "toolStripButton10");
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click_1);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton8, "toolStripButton8");
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton17, "toolStripButton17");
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.Click += new System.EventHandler(this.toolStripButton17_Click);
            // 
            // toolStripButton18
            // 
            this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton18, "toolStripButton18");
            this.toolStripButton18.Name = "toolStripButton18";
            this.toolStripButton18.Click += new System.EventHandler(this.toolStripButton18_Click);
            // 
            // toolStripButton19
            // 
            this.toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton19, "toolStripButton19");
            this.toolStripButton19.Name = "toolStripButton19";
            this.toolStripButton19.Click += new System.EventHandler(this.toolStripButton19_Click);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton13, "toolStripButton13");
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.TabStop = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1"),
            resources.GetString("comboBox1.Items2"),
            resources.GetString("comboBox1.Items3"),
            resources.GetString("comboBox1.Items4"),
            resources.GetString("comboBox1.Items5"),
            resources.GetString("comboBox1.Items6"),
            resources.GetString("comboBox1.Items7"),
            resources.GetString("comboBox1.Items8"),
            resources.GetString("comboBox1.Items9"),
            resources.GetString("comboBox1.Items10"),
            resources.GetString("comboBox1.Items11"),
            resources.GetString("comboBox1.Items12")});
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.TabStop = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.pictureBoxLayout);
            this.panel1.Controls.Add(this.pictureBoxBack);
            this.panel1.Name = "panel1";
            this.panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel1_Scroll);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pictureBoxLayout
            // 
            this.pictureBoxLayout.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxLayout, "pictureBoxLayout");
            this.pictureBoxLayout.Name = "pictureBoxLayout";
            this.pictureBoxLayout.TabStop = false;
            this.pictureBoxLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLayout_Paint);
            this.pictureBoxLayout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLayout_MouseDown);
            this.pictureBoxLayout.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLayout_MouseMove);
            this.pictureBoxLayout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLayout_MouseUp);
            // 
            // pictureBoxBack
            // 
            this.pictureBoxBack.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxBack, "pictureBoxBack");
            this.pictureBoxBack.Name = "pictureBoxBack";
            this.pictureBoxBack.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.切り取りToolStripMenuItem1,
            this.コピーToolStripMenuItem1,
            this.貼り付けToolStripMenuItem1,
            this.削除ToolStripMenuItem1,
            this.プロパティToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // 切り取りToolStripMenuItem1
            // 
            this.切り取りToolStripMenuItem1.Name = "切り取りToolStripMenuItem1";
            resources.ApplyResources(this.切り取りToolStripMenuItem1, "切り取りToolStripMenuItem1");
            this.切り取りToolStripMenuItem1.Click += new System.EventHandler(this.切り取りToolStripMenuItem1_Click);
            // 
            // コピーToolStripMenuItem1
            // 
            this.コピーToolStripMenuItem1.Name = "コピーToolStripMenuItem1";
            resources.ApplyResources(this.コピーToolStripMenuItem1, "コピーToolStripMenuItem1");
            this.コピーToolStripMenuItem1.Click += new System.EventHandler(this.コピーToolStripMenuItem1_Click);
            // 
            // 貼り付けToolStripMenuItem1
            // 
            this.貼り付けToolStripMenuItem1.Name = "貼り付けToolStripMenuItem1";
            resources.ApplyResources(this.貼り付けToolStripMenuItem1, "貼り付けToolStripMenuItem1");
            this.貼り付けToolStripMenuItem1.Click += new System.EventHandler(this.貼り付けToolStripMenuItem1_Click);
            // 
            // 削除ToolStripMenuItem1
            // 
            this.削除ToolStripMenuItem1.Name = "削除ToolStripMenuItem1";
            resources.ApplyResources(this.削除ToolStripMenuItem1, "削除ToolStripMenuItem1");
            this.削除ToolStripMenuItem1.Click += new System.EventHandler(this.削除ToolStripMenuItem1_Click);
            // 
            // プロパティToolStripMenuItem1
            // 
            this.プロパティToolStripMenuItem1.Name = "プロパティToolStripMenuItem1";
            resources.ApplyResources(this.プロパティToolStripMenuItem1, "プロパティToolStripMenuItem1");
            this.プロパティToolStripMenuItem1.Click += new System.EventHandler(this.プロパティToolStripMenuItem1_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // pictureBoxRuleY
            // 
            resources.ApplyResources(this.pictureBoxRuleY, "pictureBoxRuleY");
            this.pictureBoxRuleY.Name = "pictureBoxRuleY";
            this.pictureBoxRuleY.TabStop = false;
            this.pictureBoxRuleY.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxRuleY_Paint);
            // 
            // pictureBoxRuleX
            // 
            resources.ApplyResources(this.pictureBoxRuleX, "pictureBoxRuleX");
            this.pictureBoxRuleX.Name = "pictureBoxRuleX";
            this.pictureBoxRuleX.TabStop = false;
            this.pictureBoxRuleX.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxRuleX_Paint);
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton31,
            this.toolStripButton32,
            this.toolStripButton11,
            this.toolStripButton33,
            this.toolStripButton34,
            this.toolStripButton35,
            this.toolStripButton36,
            this.toolStripButton37,
            this.toolStripButton12,
            this.toolStripButton38});
            this.toolStrip2.Name = "toolStrip2";
            // 
            // toolStripButton31
            // 
            this.toolStripButton31.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton31, "toolStripButton31");
            this.toolStripButton31.Name = "toolStripButton31";
            this.toolStripButton31.Click += new System.EventHandler(this.toolStripButton31_Click);
            // 
            // toolStripButton32
            // 
            this.toolStripButton32.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton32, "toolStripButton32");
            this.toolStripButton32.Name = "toolStripButton32";
            this.toolStripButton32.Click += new System.EventHandler(this.toolStripButton32_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton11, "toolStripButton11");
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // toolStripButton33
            // 
            this.toolStripButton33.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton33, "toolStripButton33");
            this.toolStripButton33.Name = "toolStripButton33";
            this.toolStripButton33.Click += new System.EventHandler(this.toolStripButton33_Click);
            // 
            // toolStripButton34
            // 
            this.toolStripButton34.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton34, "toolStripButton34");
            this.toolStripButton34.Name = "toolStripButton34";
            this.toolStripButton34.Click += new System.EventHandler(this.toolStripButton34_Click);
            // 
            // toolStripButton35
            // 
            this.toolStripButton35.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton35, "toolStripButton35");
            this.toolStripButton35.Name = "toolStripButton35";
            this.toolStripButton35.Click += new System.EventHandler(this.toolStripButton35_Click);
            // 
            // toolStripButton36
            // 
            this.toolStripButton36.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton36, "toolStripButton36");
            this.toolStripButton36.Name = "toolStripButton36";
            this.toolStripButton36.Click += new System.EventHandler(this.toolStripButton36_Click);
            // 
            // toolStripButton37
            // 
            this.toolStripButton37.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton37, "toolStripButton37");
            this.toolStripButton37.Name = "toolStripButton37";
            this.toolStripButton37.Click += new System.EventHandler(this.toolStripButton37_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton12, "toolStripButton12");
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripButton38
            // 
            this.toolStripButton38.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton38, "toolStripButton38");
            this.toolStripButton38.Name = "toolStripButton38";
            this.toolStripButton38.Click += new System.EventHandler(this.toolStripButton38_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            resources.ApplyResources(this.checkedListBox1, "checkedListBox1");
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.pictureBoxRuleY);
            this.Controls.Add(this.pictureBoxRuleX);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBack)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRuleY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRuleX)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新規作成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上書き保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 用紙設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 印刷ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem アプリケーションの終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 切り取りToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 貼り付けToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 挿入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem テキストToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 画像ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 直線ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 矩形ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バーコードToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem コマンドToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.ToolStripButton toolStripButton19;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxRuleX;
        private System.Windows.Forms.PictureBox pictureBoxRuleY;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PictureBox pictureBoxLayout;
        private System.Windows.Forms.PictureBox pictureBoxBack;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 切り取りToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 貼り付けToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem プロパティToolStripMenuItem1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripMenuItem 環境設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 塗り潰しToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem シリアル番号全初期化ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton31;
        private System.Windows.Forms.ToolStripButton toolStripButton32;
        private System.Windows.Forms.ToolStripButton toolStripButton33;
        private System.Windows.Forms.ToolStripButton toolStripButton34;
        private System.Windows.Forms.ToolStripButton toolStripButton35;
        private System.Windows.Forms.ToolStripButton toolStripButton36;
        private System.Windows.Forms.ToolStripButton toolStripButton37;
        private System.Windows.Forms.ToolStripButton toolStripButton38;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        /// <summary>
        /// toolStripButton10.Enabled is the undo state that every undo check reads, and the Edit
        /// menu's undo item is switched along with it.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripMenuItem プリンタテキストToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バーコード2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 元に戻すToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem saveRawDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveBMPDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem スタンドアローンモードマクロ登録ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
    }
}
