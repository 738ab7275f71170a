using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LayoutDesigner2.Tests
{
    /// <summary>
    /// The forms build from MainForm/MacroForm/StandaloneModeMacro(.ja).resx: the start argument
    /// picks the UI culture, the texts come in that language and the geometry from the neutral file.
    /// </summary>
    public class ResourceTests : IDisposable
    {
        readonly CultureInfo savedCulture = Thread.CurrentThread.CurrentUICulture;

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = savedCulture;
            GlobalData.Debug_Language = "";
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Sibling controls must not overlap and must lie inside their parent.</summary>
        static void AssertLaidOut(Control parent, params string[] skip)
        {
            var kids = parent.Controls.Cast<Control>().Where(c => c.Dock == DockStyle.None && !skip.Contains(c.Name)).ToList();
            foreach (Control c in kids)
            {
                Assert.True(parent.ClientRectangle.Contains(c.Bounds), c.Name + " " + c.Bounds + " outside " + parent.Name);
                foreach (Control d in kids)
                    Assert.False(c != d && c.Bounds.IntersectsWith(d.Bounds), c.Name + " overlaps " + d.Name);
                AssertLaidOut(c, skip);
            }
        }

        /// <summary>Opens the dialog modally and runs check on it once shown; rethrows its failure.</summary>
        static void ShowAndCheck(Form form, Action<Form> check)
        {
            Exception failure = null;
            UiHelper.ShowDialog(form, f => { try { check(f); } catch (Exception e) { failure = e; } });
            if (failure != null) throw failure;
        }

        static void Start(string language)
        {
            GlobalData.Debug_Language = language;
            GlobalData.SelectLang = language == "JAPANESE" ? "ja-JP" : "en-US";
            GlobalData.Lang_Initialize();
            GlobalData.Initialize();
            EditData2.HeaderInit();
            EditData2.NewEdit();
        }

        // Form1_Load is not run here: it ends in SelectData.InitRawData, which needs the
        // RawData_Dll stand-in. Everything below comes from InitializeComponent alone.
        [Theory]
        [InlineData("ENGLISH", "en-US", "&File", "&Insert", "Standalone &Mode Macro Registration...")]
        [InlineData("JAPANESE", "ja-JP", "ファイル(&F)", "挿入(&I)", "スタンドアローンモードマクロ登録(&M)...")]
        public void MainFormBuildsInItsLanguage(string language, string culture, string file, string insert, string macro)
        {
            Start(language);
            using (var form = new MainForm())
            {
                Assert.Equal(culture, Thread.CurrentThread.CurrentUICulture.Name);
                var menu = Field<MenuStrip>(form, "menuStrip1");
                Assert.Equal(file, menu.Items[0].Text);
                Assert.Equal(insert, menu.Items[2].Text);
                Assert.Equal(macro, ((ToolStripMenuItem)menu.Items[0]).DropDownItems[10].Text);
                Assert.Equal(13, Field<ComboBox>(form, "comboBox1").Items.Count);
                foreach (var strip in new[] { "toolStrip1", "toolStrip2" })
                    Assert.All(Field<ToolStrip>(form, strip).Items.Cast<ToolStripItem>(), b => Assert.NotNull(b.Image));

                // The drawing surface: the panel scrolls and is as wide as RuleX and as high as RuleY.
                var panel = Field<Panel>(form, "panel1");
                var ruleX = Field<PictureBox>(form, "pictureBoxRuleX");
                var ruleY = Field<PictureBox>(form, "pictureBoxRuleY");
                Assert.True(panel.AutoScroll);
                Assert.Equal(new Size(ruleX.Width, ruleY.Height), panel.Size);
                Assert.Equal(new Point(panel.Left, panel.Top - ruleX.Height), ruleX.Location);
                Assert.Equal(new Point(panel.Left - ruleY.Width, panel.Top), ruleY.Location);
                Assert.Equal(Point.Empty, Field<PictureBox>(form, "pictureBoxLayout").Location);
                Assert.False(Field<PictureBox>(form, "pictureBoxBack").Size.IsEmpty);
                // The docked strips are laid out at construction (menu 28 px high under Mono).
                Assert.True(Field<TextBox>(form, "textBox1").Top >= Field<ToolStrip>(form, "toolStrip2").Bottom);
                AssertLaidOut(form, "pictureBoxBack", "pictureBoxLayout");
            }
        }

        [Theory]
        [InlineData("ENGLISH", "Document Macro", "Page Start", "Cancel")]
        [InlineData("JAPANESE", "ドキュメントマクロ", "ページ開始時", "キャンセル")]
        public void MacroFormOpensInItsLanguage(string language, string title, string start, string cancel)
        {
            Start(language);
            ShowAndCheck(new MacroForm(), f =>
            {
                Assert.Equal(new[] { title, start, cancel },
                             new[] { f.Text, Field<GroupBox>(f, "groupBox2").Text, Field<Button>(f, "buttonCANCEL").Text });
                Assert.True(Field<ListBox>(f, "listBoxStartRight").Items.Count > 0);
                AssertLaidOut(f);
            });
        }

        [Theory]
        [InlineData("ENGLISH", "Standalone Mode Macro Registration", "Register")]
        [InlineData("JAPANESE", "スタンドアローンモードマクロ登録", "登録")]
        public void StandaloneModeMacroOpensInItsLanguage(string language, string title, string regist)
        {
            Start(language);
            // The dialog sets no culture: MainForm has set it on this thread before.
            new MainForm().Dispose();
            ShowAndCheck(new StandaloneModeMacro(), f =>
            {
                Assert.Equal(new[] { title, regist }, new[] { f.Text, Field<Button>(f, "buttonREGIST").Text });
                var slot = Field<ComboBox>(f, "comboBoxSelectNo");
                Assert.Equal(new[] { 1, 2, 3 }, slot.Items.Cast<string>().Select(int.Parse));
                Assert.Equal(1, int.Parse(slot.Text));
                AssertLaidOut(f);
            });
        }
    }
}
