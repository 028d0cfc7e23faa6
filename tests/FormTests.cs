using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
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

        #region 開く、表示、保存

        [Test]
        public void OpenShowsPicturesUprightAndReportsANonPicture()
        {
            string jpeg = SavePicture("photo.jpg", ImageFormat.Jpeg);
            byte[] bytes = File.ReadAllBytes(jpeg);
            // EXIF の回転情報 6 (時計回りに90度回して表示する) を SOI の後に入れる
            byte[] exif = { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0, 1, 0, 0x12, 0x01, 3, 0, 1, 0, 0, 0, 6, 0, 0, 0, 0, 0, 0, 0 };
            using (FileStream stream = File.Create(jpeg))
            {
                stream.Write(bytes, 0, 2);
                stream.Write(exif, 0, exif.Length);
                stream.Write(bytes, 2, bytes.Length - 2);
            }
            string text = Path.Combine(Path.GetTempPath(), "text.png");
            File.WriteAllText(text, "not a picture");
            using (FormMain formMain = new FormMain())
            {
                formMain.Show();
                formMain.OpenFile(jpeg);
                Bitmap bitmap = Field<Document>(formMain, "m_document").Bitmap;
                Assert.AreEqual(new Size(30, 40), bitmap.Size);
                Assert.Greater(bitmap.GetPixel(25, 5).B, 200);
                Assert.Greater(bitmap.GetPixel(5, 35).R, 200);
                StringAssert.StartsWith("photo.jpg - ", formMain.Text);

                formMain.OpenFile(SavePicture("picture.bmp", ImageFormat.Bmp));
                Assert.AreEqual(Color.Red.ToArgb(), Field<Document>(formMain, "m_document").Bitmap.GetPixel(35, 25).ToArgb());

                OnNextForm(box => Press(box, "OK"));
                formMain.OpenFile(text);
                Assert.IsNull(Field<Document>(formMain, "m_document").Bitmap);
                StringAssert.DoesNotContain(".png", formMain.Text);
            }
        }

        [Test]
        public void ViewFitsThePictureOrZoomsWithScrollBars()
        {
            using (FormMain formMain = new FormMain())
            {
                formMain.Show();
                formMain.OpenFile(SavePicture("view.png", ImageFormat.Png));
                DocumentPane documentPane = Field<DocumentPane>(formMain, "documentPane");
                Assert.AreEqual(Size.Empty, documentPane.AutoScrollMinSize);
                ClickMenu(formMain, "toolStripMenuItemZoom200");
                Assert.AreEqual(new Size(80, 60), documentPane.AutoScrollMinSize);
                Assert.IsTrue(Field<ToolStripMenuItem>(formMain, "toolStripMenuItemZoom200").Checked);
                Assert.IsFalse(Field<ToolStripMenuItem>(formMain, "toolStripMenuItemFitToWindow").Checked);
                ClickMenu(formMain, "toolStripMenuItemFitToWindow");
                Assert.AreEqual(Size.Empty, documentPane.AutoScrollMinSize);
            }
        }

        [Test]
        public void RecentFilesListNewestFirstWithoutDuplicatesUpToTheLimit()
        {
            Settings.Default.RecentPathCountMax = 2;
            string a = SavePicture("a.png", ImageFormat.Png), b = SavePicture("b.png", ImageFormat.Png), c = SavePicture("c.png", ImageFormat.Png);
            using (FormMain formMain = new FormMain())
            {
                formMain.Show();
                formMain.OpenFile(a);
                formMain.OpenFile(b);
                formMain.OpenFile(c);
                formMain.OpenFile(b);
                CollectionAssert.AreEqual(new[] { b, c }, Settings.Default.RecentPaths);

                Field<ToolStripMenuItem>(formMain, "toolStripMenuItemFile").ShowDropDown();
                ToolStripItemCollection recentItems = Field<ToolStripMenuItem>(formMain, "toolStripMenuItemRecentFiles").DropDownItems;
                Assert.AreEqual(2, recentItems.Count);
                recentItems[1].PerformClick();
                StringAssert.StartsWith("c.png", formMain.Text);
                CollectionAssert.AreEqual(new[] { c, b }, Settings.Default.RecentPaths);
            }
        }

        [Test]
        public void SaveAsWritesPngAndJpegAtTheChosenQuality()
        {
            string png = Path.Combine(Path.GetTempPath(), "saved.png");
            string high = Path.Combine(Path.GetTempPath(), "high.jpg"), low = Path.Combine(Path.GetTempPath(), "low.jpg");
            using (FormMain formMain = new FormMain())
            {
                formMain.Show();
                formMain.OpenFile(SavePicture("save.png", ImageFormat.Png));
                formMain.SaveFile(png, 1);
                Settings.Default.ExportJpegQuality = 95;
                formMain.SaveFile(high, 2);
                Settings.Default.ExportJpegQuality = 5;
                formMain.SaveFile(low, 2);
                StringAssert.StartsWith("low.jpg - ", formMain.Text);
            }
            using (Bitmap bitmap = new Bitmap(png))
            {
                Assert.AreEqual(Color.Red.ToArgb(), bitmap.GetPixel(35, 25).ToArgb());
            }
            using (Bitmap bitmap = new Bitmap(low))
            {
                Assert.AreEqual(ImageFormat.Jpeg, bitmap.RawFormat);
                Assert.AreEqual(new Size(40, 30), bitmap.Size);
            }
            Assert.Less(new FileInfo(low).Length, new FileInfo(high).Length);
        }

        [Test]
        public void AnEditedPictureIsKeptUnlessTheUserDiscardsIt()
        {
            FormMain formMain = new FormMain();
            formMain.Show();
            formMain.OpenFile(SavePicture("edit.png", ImageFormat.Png));
            Document document = Field<Document>(formMain, "m_document");
            document.RotateFlip(RotateFlipType.Rotate90FlipNone);
            StringAssert.StartsWith("edit.png * - ", formMain.Text);

            OnNextForm(box => Press(box, "No"));
            formMain.OpenFile(SavePicture("other.png", ImageFormat.Png));
            Assert.AreEqual(new Size(30, 40), document.Bitmap.Size);
            OnNextForm(box => Press(box, "No"));
            formMain.Close();
            Assert.IsFalse(formMain.IsDisposed);

            OnNextForm(box => Press(box, "Yes"));
            formMain.Close();
            Assert.IsNull(document.Bitmap);
        }

        #endregion

        #region ヘルパー

        /// <summary>
        /// 左上が青、ほかが赤の 40x30 の画像を一時フォルダに保存する
        /// </summary>
        internal static string SavePicture(string name, ImageFormat format)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            using (Bitmap bitmap = new Bitmap(40, 30))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Red);
                graphics.FillRectangle(Brushes.Blue, 0, 0, 10, 10);
                bitmap.Save(path, format);
            }
            return path;
        }

        /// <summary>
        /// private フィールドを取得する
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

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
            Field<ToolStripItem>(form, name).PerformClick();
        }

        #endregion
    }
}
