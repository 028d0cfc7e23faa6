using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using QuickPixelizer.Properties;

namespace QuickPixelizer.Tests
{
    /// <summary>
    /// 画面から行う操作のテスト
    /// </summary>
    [TestFixture]
    public class FormTests
    {
        #region 準備

        [TearDown]
        public void TearDown()
        {
            Settings.Default.Reset();
        }

        #endregion

        #region 起動、オプション

        [Test]
        public void StartUpgradesOnceAppliesTheSavedCultureAndSavesOnClose()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Settings.Default.Upgraded = false;
                Start();
                Assert.IsTrue(new Settings().Upgraded);
                Assert.AreEqual(culture, Thread.CurrentThread.CurrentUICulture);

                Settings.Default.Culture = new CultureInfo("fr-FR");
                Settings.Default.ExportJpegQuality = 55;
                Start();
                Assert.AreEqual("fr-FR", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.AreEqual("fr-FR", Thread.CurrentThread.CurrentCulture.Name);
                Assert.AreEqual(55, new Settings().ExportJpegQuality);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Test]
        public void OptionsChangeTheSettingsAndAskBeforeClearing()
        {
            Settings.Default.RecentPaths = new StringCollection { "/tmp/a.png" };
            using (FormMain formMain = new FormMain())
            {
                formMain.Show();
                OnNextForm(dialog =>
                {
                    Assert.AreEqual(Settings.Default.MaxUndoCount, Find<IntUpDown>(dialog, "intUpDownMaxUndoCount").Value);
                    Find<ComboBox>(dialog, "comboBoxCulture").SelectedItem = new FormOption.CultureInfoWrapper(new CultureInfo("de-DE"));
                    Find<IntUpDown>(dialog, "intUpDownMaxUndoCount").Value = 3;
                    Find<IntUpDown>(dialog, "intUpDownExportJpegQuality").Value = 20;
                    Find<IntUpDown>(dialog, "intUpDownRecentFileCount").Value = 4;
                    Find<ColorEditorPane>(dialog, "colorEditorPaneMaskColor").Color = Color.FromArgb(50, Color.Blue);
                    OnNextForm(box => Press(box, "No"));
                    Find<Button>(dialog, "buttonClearRecentFiles").PerformClick();
                    Assert.AreEqual(1, Settings.Default.RecentPaths.Count);
                    OnNextForm(box => Press(box, "No"));
                    Find<Button>(dialog, "buttonResetSettings").PerformClick();
                    Assert.AreEqual(20, Settings.Default.ExportJpegQuality);
                    OnNextForm(box => Press(box, "Yes"));
                    Find<Button>(dialog, "buttonClearRecentFiles").PerformClick();
                    Find<Button>(dialog, "buttonOK").PerformClick();
                });
                ClickMenu(formMain, "toolStripMenuItemOption");
                Assert.AreEqual("de-DE", Settings.Default.Culture.Name);
                Assert.AreEqual(3, Settings.Default.MaxUndoCount);
                Assert.AreEqual(20, Settings.Default.ExportJpegQuality);
                Assert.AreEqual(4, Settings.Default.RecentPathCountMax);
                Assert.AreEqual(Color.FromArgb(50, Color.Blue).ToArgb(), Settings.Default.MaskColor.ToArgb());
                Assert.AreEqual(0, Settings.Default.RecentPaths.Count);

                // キャンセルではカルチャは変わらない
                OnNextForm(dialog =>
                {
                    Find<ComboBox>(dialog, "comboBoxCulture").SelectedItem = new FormOption.CultureInfoWrapper(new CultureInfo("ja-JP"));
                    Find<Button>(dialog, "buttonCancel").PerformClick();
                });
                ClickMenu(formMain, "toolStripMenuItemOption");
                Assert.AreEqual("de-DE", Settings.Default.Culture.Name);
            }
        }

        #endregion

        #region ヘルパー

        /// <summary>
        /// プログラムを起動し、メイン画面が開いたら閉じる
        /// </summary>
        internal static void Start()
        {
            OnNextForm(form => form.Close());
            typeof(FormMain).Assembly.GetType("QuickPixelizer.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>
        /// 次に開くフォーム (モーダルならその表示中) で操作を行う
        /// </summary>
        internal static void OnNextForm(Action<Form> action)
        {
            int count = Application.OpenForms.Count;
            EventHandler handler = null;
            handler = (sender, e) =>
            {
                if (Application.OpenForms.Count > count)
                {
                    Application.Idle -= handler;
                    action(Application.OpenForms[Application.OpenForms.Count - 1]);
                }
            };
            Application.Idle += handler;
        }

        /// <summary>
        /// ボタンを文字列で探して押す (メッセージボックス用)
        /// </summary>
        internal static void Press(Form form, string text)
        {
            foreach (Control control in form.Controls)
            {
                if (control.Text == text)
                {
                    ((Button)control).PerformClick();
                    return;
                }
            }
            Assert.Fail("no button " + text);
        }

        /// <summary>
        /// 名前でコントロールを探す
        /// </summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// 名前でメニューを探してクリックする
        /// </summary>
        internal static void ClickMenu(Form form, string name)
        {
            ((ToolStripItem)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
        }

        #endregion
    }
}
