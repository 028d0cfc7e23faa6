/*
 * Drives the main form end to end with NUnit: each test shows a fresh FormMain, works its menus,
 * dialogs and message boxes, then checks the document, window title and settings. Private fields
 * are read by reflection through Field. Dialogs and message boxes that block inside a click are
 * handled by callbacks registered beforehand with OnNextForm, which run on Application.Idle once a
 * new form is open. Pictures come from SavePicture and are written to the temp folder.
 */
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
    /// メイン画面から行う操作のテスト
    /// </summary>
    [TestFixture]
    public class FormTests
    {
        #region 準備

        /// <summary>メイン画面</summary>
        private FormMain m_formMain;

        /// <summary>メイン画面のドキュメント</summary>
        private Document Document
        {
            // Read by reflection on each access, so it returns whatever document the form holds at
            // that moment.
            get { return Field<Document>(m_formMain, "m_document"); }
        }

        [SetUp]
        public void SetUp()
        {
            m_formMain = new FormMain();
            // The form is shown before any test step; tests then call its menus and its OpenFile
            // and SaveFile methods directly.
            m_formMain.Show();
        }

        [TearDown]
        public void TearDown()
        {
            m_formMain.Dispose();
            // Returns Settings.Default to its default values, because tests change the limits,
            // quality, colour and recent list on this shared instance.
            Settings.Default.Reset();
        }

        #endregion

        #region 起動、オプション

        [Test]
        public void StartUpgradesOnceAppliesTheSavedCultureAndSavesEverySettingOnClose()
        {
            // Both cultures are kept so the finally block can restore them, since Start applies
            // the saved culture to this thread.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
            // Start builds its own main form through Program.Main, so the form from SetUp is
            // disposed first.
            m_formMain.Dispose();
            try
            {
                // 初回起動: 設定ファイルがなく、既定値のまま保存される
                foreach (string path in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories))
                {
                    // Only the config files of the test assembly are deleted, so Start runs as on
                    // a first launch with no saved settings.
                    if (path.Contains("QuickPixelizer.Tests"))
                    {
                        File.Delete(path);
                    }
                }
                Settings.Default.Upgraded = false;
                Start();
                // A new Settings instance reads what is stored, so its values show what Start
                // saved on close rather than what Settings.Default holds in memory.
                Settings restarted = new Settings();
                Assert.IsTrue(restarted.Upgraded);
                Assert.AreEqual(Settings.Default.MaskColor, restarted.MaskColor);
                Assert.AreEqual(Settings.Default.MaxUndoCount, restarted.MaxUndoCount);
                // With the default culture value, the thread's UI culture is expected to stay as
                // it was before Start.
                Assert.AreEqual(culture, Thread.CurrentThread.CurrentUICulture);

                // オプションで空の項目を選ぶとカルチャは null になる
                Settings.Default.Culture = null;
                Start();
                Assert.AreEqual(culture, Thread.CurrentThread.CurrentUICulture);

                // Every setting gets a non-default value, so the reload below checks that each one
                // is written on close.
                Settings.Default.Culture = new CultureInfo("fr-FR");
                Settings.Default.RecentPaths.Add("/tmp/a.png");
                Settings.Default.RecentPathCountMax = 3;
                Settings.Default.ExportJpegQuality = 55;
                Settings.Default.MaxUndoCount = 7;
                Settings.Default.MaskColor = Color.FromArgb(64, 0, 0, 255);
                Start();
                // Both the formatting culture and the UI culture are expected to follow the saved
                // culture.
                Assert.AreEqual("fr-FR", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.AreEqual("fr-FR", Thread.CurrentThread.CurrentCulture.Name);
                restarted = new Settings();
                Assert.AreEqual("fr-FR", restarted.Culture.Name);
                CollectionAssert.AreEqual(new[] { "/tmp/a.png" }, restarted.RecentPaths);
                Assert.AreEqual(3, restarted.RecentPathCountMax);
                Assert.AreEqual(55, restarted.ExportJpegQuality);
                Assert.AreEqual(7, restarted.MaxUndoCount);
                // Colours are compared as ARGB values because Color equality also compares whether
                // a colour is named.
                Assert.AreEqual(Color.FromArgb(64, 0, 0, 255).ToArgb(), restarted.MaskColor.ToArgb());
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
            // A fresh list with one path, so clearing the recent files has something to remove.
            Settings.Default.RecentPaths = new StringCollection { "/tmp/a.png" };
            ShowDialog("toolStripMenuItemOption", dialog =>
            {
                // The culture is chosen by assigning a new wrapper, which the test expects to
                // reach Settings.Default.Culture after OK.
                Find<ComboBox>(dialog, "comboBoxCulture").SelectedItem = new FormOption.CultureInfoWrapper(new CultureInfo("de-DE"));
                Find<IntUpDown>(dialog, "intUpDownMaxUndoCount").Value = 3;
                Find<IntUpDown>(dialog, "intUpDownExportJpegQuality").Value = 20;
                Find<IntUpDown>(dialog, "intUpDownRecentFileCount").Value = 4;
                Find<ColorEditorPane>(dialog, "colorEditorPaneMaskColor").Color = Color.FromArgb(50, Color.Blue);
                // Answering No must leave the one recent path in place.
                Click(dialog, "buttonClearRecentFiles", "No");
                Assert.AreEqual(1, Settings.Default.RecentPaths.Count);
                // After No to the reset question, the quality 20 entered above is already in
                // Settings.Default, so the value reaches the setting while the dialog is still
                // open.
                Click(dialog, "buttonResetSettings", "No");
                Assert.AreEqual(20, Settings.Default.ExportJpegQuality);
                Click(dialog, "buttonClearRecentFiles", "Yes");
                Find<Button>(dialog, "buttonOK").PerformClick();
            });
            // Every value entered in the dialog is expected in Settings.Default after OK, and the
            // recent list is empty because of the Yes answer.
            Assert.AreEqual("de-DE", Settings.Default.Culture.Name);
            Assert.AreEqual(3, Settings.Default.MaxUndoCount);
            Assert.AreEqual(20, Settings.Default.ExportJpegQuality);
            Assert.AreEqual(4, Settings.Default.RecentPathCountMax);
            Assert.AreEqual(Color.FromArgb(50, Color.Blue).ToArgb(), Settings.Default.MaskColor.ToArgb());
            Assert.AreEqual(0, Settings.Default.RecentPaths.Count);

            // キャンセルではカルチャは変わらない
            ShowDialog("toolStripMenuItemOption", dialog =>
            {
                // ja-JP is chosen and then cancelled, so the culture must stay de-DE from the
                // first dialog.
                Find<ComboBox>(dialog, "comboBoxCulture").SelectedItem = new FormOption.CultureInfoWrapper(new CultureInfo("ja-JP"));
                Find<Button>(dialog, "buttonCancel").PerformClick();
            });
            Assert.AreEqual("de-DE", Settings.Default.Culture.Name);
        }

        #endregion

        #region 開く、表示、保存

        [Test]
        public void OpenShowsPicturesUprightAndReportsANonPicture()
        {
            // The 40x30 test picture is saved as JPEG, then rewritten with an EXIF segment
            // inserted right after the 2-byte start marker.
            string jpeg = SavePicture("photo.jpg", ImageFormat.Jpeg);
            byte[] bytes = File.ReadAllBytes(jpeg);
            // EXIF の回転情報 6 (時計回りに90度回して表示する) を SOI の後に入れる
            byte[] exif = { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0, 1, 0, 0x12, 0x01, 3, 0, 1, 0, 0, 0, 6, 0, 0, 0, 0, 0, 0, 0 };
            // Writes the first 2 bytes, then the segment, then the rest of the original file.
            using (FileStream stream = File.Create(jpeg))
            {
                stream.Write(bytes, 0, 2);
                stream.Write(exif, 0, exif.Length);
                stream.Write(bytes, 2, bytes.Length - 2);
            }
            m_formMain.OpenFile(jpeg);
            // Orientation 6 should turn the 40x30 picture into 30x40, with the blue corner moved
            // to the top right, around (25, 5).
            Assert.AreEqual(new Size(30, 40), Document.Bitmap.Size);
            Assert.Greater(Document.Bitmap.GetPixel(25, 5).B, 200);
            StringAssert.StartsWith("photo.jpg - ", m_formMain.Text);

            m_formMain.OpenFile(SavePicture("picture.bmp", ImageFormat.Bmp));
            Assert.Greater(Document.Bitmap.GetPixel(5, 5).B, 200);

            // A text file with a .png name, which cannot be read as a picture.
            string text = Path.Combine(Path.GetTempPath(), "text.png");
            File.WriteAllText(text, "not a picture");
            // The error message box blocks inside OpenFile, so its OK press is registered before
            // the call.
            OnNextForm(box => Press(box, "OK"));
            m_formMain.OpenFile(text);
            // After the failure no picture is loaded, and the title no longer names a .png file.
            Assert.IsNull(Document.Bitmap);
            StringAssert.DoesNotContain(".png", m_formMain.Text);
        }

        [Test]
        public void ViewFitsThePictureOrZoomsWithScrollBars()
        {
            m_formMain.OpenFile(SavePicture("view.png", ImageFormat.Png));
            DocumentPane documentPane = Field<DocumentPane>(m_formMain, "documentPane");
            // Fit to window needs no scroll area, so AutoScrollMinSize stays empty.
            Assert.AreEqual(Size.Empty, documentPane.AutoScrollMinSize);
            ClickMenu("toolStripMenuItemZoom200");
            // At 200% the 40x30 picture needs an 80x60 scroll area.
            Assert.AreEqual(new Size(80, 60), documentPane.AutoScrollMinSize);
            // Choosing 200% checks that item and unchecks fit to window.
            Assert.IsTrue(Field<ToolStripMenuItem>(m_formMain, "toolStripMenuItemZoom200").Checked);
            Assert.IsFalse(Field<ToolStripMenuItem>(m_formMain, "toolStripMenuItemFitToWindow").Checked);
            ClickMenu("toolStripMenuItemFitToWindow");
            Assert.AreEqual(Size.Empty, documentPane.AutoScrollMinSize);
        }

        [Test]
        public void RecentFilesListNewestFirstWithoutDuplicatesUpToTheLimit()
        {
            // With a limit of 2, opening a, b, c, b leaves b, c. The list goes [a], [b, a], [c, b]
            // with a dropped, then [b, c] when the repeated b moves to the front.
            Settings.Default.RecentPathCountMax = 2;
            string a = SavePicture("a.png", ImageFormat.Png), b = SavePicture("b.png", ImageFormat.Png), c = SavePicture("c.png", ImageFormat.Png);
            foreach (string path in new[] { a, b, c, b })
            {
                m_formMain.OpenFile(path);
            }
            CollectionAssert.AreEqual(new[] { b, c }, Settings.Default.RecentPaths);

            ToolStripMenuItem fileItem = Field<ToolStripMenuItem>(m_formMain, "toolStripMenuItemFile");
            // The File menu is opened before the recent items are read and clicked, and closed
            // afterwards.
            fileItem.ShowDropDown();
            ToolStripItemCollection recentItems = Field<ToolStripMenuItem>(m_formMain, "toolStripMenuItemRecentFiles").DropDownItems;
            Assert.AreEqual(2, recentItems.Count);
            // Item 1 is c; reopening it moves c to the front, giving c, b.
            recentItems[1].PerformClick();
            fileItem.HideDropDown();
            CollectionAssert.AreEqual(new[] { c, b }, Settings.Default.RecentPaths);
        }

        [Test]
        public void SaveAsWritesPngAndJpegAtTheChosenQuality()
        {
            string path = Path.GetTempPath();
            m_formMain.OpenFile(SavePicture("save.png", ImageFormat.Png));
            // The test uses 1 for PNG and 2 for JPEG as the format argument, as the checks below
            // expect.
            m_formMain.SaveFile(path + "saved.png", 1);
            // Quality is read from Settings.Default at save time, so the two JPEGs differ only by
            // quality 95 against 5.
            Settings.Default.ExportJpegQuality = 95;
            m_formMain.SaveFile(path + "high.jpg", 2);
            Settings.Default.ExportJpegQuality = 5;
            m_formMain.SaveFile(path + "low.jpg", 2);
            // The title takes the name of the last file saved.
            StringAssert.StartsWith("low.jpg - ", m_formMain.Text);
            using (Bitmap saved = new Bitmap(path + "saved.png"), jpeg = new Bitmap(path + "low.jpg"))
            {
                Assert.AreEqual(Color.Blue.ToArgb(), saved.GetPixel(5, 5).ToArgb());
                Assert.AreEqual(ImageFormat.Jpeg, jpeg.RawFormat);
            }
            // Lower quality must give a smaller file.
            Assert.Less(new FileInfo(path + "low.jpg").Length, new FileInfo(path + "high.jpg").Length);
        }

        [Test]
        public void AnEditedPictureIsKeptUnlessTheUserDiscardsIt()
        {
            m_formMain.OpenFile(SavePicture("edit.png", ImageFormat.Png));
            // The document object is kept so its bitmap can be checked after the form tries to
            // replace it or closes.
            Document document = Document;
            ClickMenu("toolStripMenuItemRotateRight");
            // An edit adds " *" after the file name in the title.
            StringAssert.StartsWith("edit.png * - ", m_formMain.Text);

            // No to the discard question cancels the open, so the rotated 30x40 picture stays.
            OnNextForm(box => Press(box, "No"));
            m_formMain.OpenFile(SavePicture("other.png", ImageFormat.Png));
            Assert.AreEqual(new Size(30, 40), document.Bitmap.Size);
            // No on close keeps the form open and not disposed.
            OnNextForm(box => Press(box, "No"));
            m_formMain.Close();
            Assert.IsFalse(m_formMain.IsDisposed);

            // Yes discards the edit, so the form closes and the kept document no longer holds a
            // bitmap.
            OnNextForm(box => Press(box, "Yes"));
            m_formMain.Close();
            Assert.IsNull(document.Bitmap);
        }

        #endregion

        #region 編集

        [Test]
        public void DraggingPixelizesTheBlocksUnderThePointerAtAnyZoomAndScroll()
        {
            // A 400x300 gradient where red is x mod 256 and green is y mod 256. Within the tested
            // area red equals x and green equals y, so a block's mean colour follows from its
            // coordinates.
            string path = Path.Combine(Path.GetTempPath(), "gradient.png");
            using (Bitmap bitmap = new Bitmap(400, 300))
            {
                for (int x = 0; x < 400; x++)
                {
                    for (int y = 0; y < 300; y++)
                    {
                        bitmap.SetPixel(x, y, Color.FromArgb(x % 256, y % 256, 100));
                    }
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            m_formMain.OpenFile(path);
            DocumentPane documentPane = Field<DocumentPane>(m_formMain, "documentPane");
            // Index 1 selects the 8-pixel block size used in the numbers below.
            Field<ToolStripComboBox>(m_formMain, "toolStripComboBoxPixelizationSize").SelectedIndex = 1;
            ClickMenu("toolStripMenuItemZoom200");
            // Scrolled to (100, 100) at 200%, a screen point maps to (screen + 100) / 2; for
            // example (10 + 100) / 2 = 55.
            documentPane.AutoScrollPosition = new Point(100, 100);
            // 画面の (10, 10) は画像の (55, 55)、(20, 10) は (60, 55): 8px の処理単位 (6, 6) と (7, 6)
            Mouse(documentPane, "OnMouseDown", 10, 10);
            // Pressing starts mask drawing; releasing returns to Normal and pixelizes the blocks
            // the drag covered.
            Assert.AreEqual(DocumentPaneState.DrawMask, documentPane.State);
            Mouse(documentPane, "OnMouseMove", 20, 10);
            Mouse(documentPane, "OnMouseUp", 20, 10);
            Assert.AreEqual(DocumentPaneState.Normal, documentPane.State);
            // Block (6, 6) spans 48..55 on both axes. The mean 51.5 is expected as 51, so a pixel
            // such as (48, 48) becomes (51, 51, 100).
            Assert.AreEqual(Color.FromArgb(51, 51, 100).ToArgb(), Document.Bitmap.GetPixel(48, 48).ToArgb());
            // Block (7, 6) spans x 56..63, where the mean 59.5 is expected as 59; green is 51 as
            // above.
            Assert.AreEqual(Color.FromArgb(59, 51, 100).ToArgb(), Document.Bitmap.GetPixel(63, 55).ToArgb());
            // (47, 55) and (64, 47) lie just outside the two blocks and keep their gradient
            // colour.
            Assert.AreEqual(Color.FromArgb(47, 55, 100).ToArgb(), Document.Bitmap.GetPixel(47, 55).ToArgb());
            Assert.AreEqual(Color.FromArgb(64, 47, 100).ToArgb(), Document.Bitmap.GetPixel(64, 47).ToArgb());
        }

        [Test]
        public void UndoStepsBackUpToMaxUndoCountFromOptions()
        {
            m_formMain.OpenFile(SavePicture("undo.png", ImageFormat.Png));
            // The limit is set directly, then the options dialog is opened and cancelled; a limit
            // of 2 is expected for the edits that follow.
            Settings.Default.MaxUndoCount = 2;
            ShowDialog("toolStripMenuItemOption", dialog => Find<Button>(dialog, "buttonCancel").PerformClick());
            ClickMenu("toolStripMenuItemRotateRight");
            // Rotate, then resize: two undoable steps.
            Resize(20, 20, true, "buttonOK");
            ClickMenu("toolStripMenuItemUndo");
            ClickMenu("toolStripMenuItemUndo");
            // Two undos return to the opened 40x30 picture, the title loses its change mark and
            // Undo is disabled.
            Assert.AreEqual(new Size(40, 30), Document.Bitmap.Size);
            StringAssert.StartsWith("undo.png - ", m_formMain.Text);
            Assert.IsFalse(Field<ToolStripMenuItem>(m_formMain, "toolStripMenuItemUndo").Enabled);

            // Three more steps with a limit of 2: after two undos nothing is left, so only the
            // last two steps were kept.
            foreach (string name in new[] { "toolStripMenuItemRotateLeft", "toolStripMenuItemFlipHorizontal", "toolStripMenuItemFlipVertical" })
            {
                ClickMenu(name);
            }
            ClickMenu("toolStripMenuItemUndo");
            ClickMenu("toolStripMenuItemUndo");
            Assert.IsFalse(Document.CanUndo);
        }

        [Test]
        public void ResizeKeepsTheAspectRateWhenAskedAndCancelChangesNothing()
        {
            m_formMain.OpenFile(SavePicture("resize.png", ImageFormat.Png));
            // With the aspect kept, width 20 on a 40x30 picture gives height 20 * 30 / 40 = 15,
            // whatever height was entered.
            Resize(20, 20, true, "buttonOK");
            Assert.AreEqual(new Size(20, 15), Document.Bitmap.Size);
            // Without the aspect kept, both entered values apply.
            Resize(20, 20, false, "buttonOK");
            Assert.AreEqual(new Size(20, 20), Document.Bitmap.Size);
            // Cancel leaves the size unchanged.
            Resize(5, 5, false, "buttonCancel");
            Assert.AreEqual(new Size(20, 20), Document.Bitmap.Size);
        }

        [Test]
        public void RotateAndFlipMoveTheBlueCorner()
        {
            // Editing commands are disabled while no picture is open.
            Assert.IsFalse(Field<ToolStripMenuItem>(m_formMain, "toolStripMenuItemRotateRight").Enabled);
            m_formMain.OpenFile(SavePicture("rotate.png", ImageFormat.Png));
            // The blue corner covers x 0..9, y 0..9 on 40x30. Rotating right gives 30x40 with the
            // corner at x 20..29, so (25, 5) is blue.
            ClickMenu("toolStripMenuItemRotateRight");
            Assert.Greater(Document.Bitmap.GetPixel(25, 5).B, 200);
            // Rotating left returns the corner to (5, 5).
            ClickMenu("toolStripMenuItemRotateLeft");
            Assert.Greater(Document.Bitmap.GetPixel(5, 5).B, 200);
            // Flipping horizontally moves the corner to x 30..39, (35, 5); flipping vertically
            // then moves it to y 20..29, (35, 25).
            ClickMenu("toolStripMenuItemFlipHorizontal");
            Assert.Greater(Document.Bitmap.GetPixel(35, 5).B, 200);
            ClickMenu("toolStripMenuItemFlipVertical");
            Assert.Greater(Document.Bitmap.GetPixel(35, 25).B, 200);
        }

        #endregion

        #region ヘルパー

        /// <summary>プログラムを起動し、メイン画面が開いたら閉じる</summary>
        private static void Start()
        {
            // Registered before Main runs; the callback closes the main form as soon as it
            // appears, so Main can run to its end.
            OnNextForm(form => form.Close());
            // Program and its non-public static Main are found by reflection in the assembly that
            // holds FormMain, and Main is called with no arguments.
            typeof(FormMain).Assembly.GetType("QuickPixelizer.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>次に開くフォームで操作を行う</summary>
        private static void OnNextForm(Action<Form> action)
        {
            // The number of forms open now; an Idle event with more forms means a new one has
            // opened.
            int count = Application.OpenForms.Count;
            EventHandler handler = null;
            // Idle is raised by the message loop that shows the modal form, so this runs while the
            // call that opened it is still blocked.
            handler = (sender, e) =>
            {
                if (Application.OpenForms.Count > count)
                {
                    // Unsubscribed before the action, so it runs only once and forms that the
                    // action opens are left to other registrations.
                    Application.Idle -= handler;
                    // The newest open form is taken to be the one just opened.
                    action(Application.OpenForms[Application.OpenForms.Count - 1]);
                }
            };
            Application.Idle += handler;
        }

        /// <summary>メッセージボックスのボタンを押す</summary>
        private static void Press(Form form, string text)
        {
            // Only direct child controls are searched; each one whose Text equals the caption is
            // clicked as a Button.
            foreach (Control control in form.Controls)
            {
                if (control.Text == text)
                {
                    ((Button)control).PerformClick();
                }
            }
        }

        /// <summary>ボタンを押し、メッセージボックスで answer を押す</summary>
        private static void Click(Form dialog, string name, string answer)
        {
            OnNextForm(box => Press(box, answer));
            // The answer is registered first because the button click opens the message box and
            // blocks until it is answered.
            Find<Button>(dialog, name).PerformClick();
        }

        /// <summary>名前でコントロールを探す</summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and takes the first control with that name; with no match,
            // indexing the empty array throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>private フィールドを取得する</summary>
        private static T Field<T>(object owner, string name)
        {
            // Looks up a non-public instance field by name on the object's runtime type and casts
            // its value to T.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>マウスのイベントを起こす</summary>
        private static void Mouse(Control control, string method, int x, int y)
        {
            // Calls the protected Control handler named by method directly, as a single
            // left-button click at client point (x, y) with no wheel movement.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>左上 10x10 が青、ほかが赤の 40x30 の画像を保存する</summary>
        private static string SavePicture(string name, ImageFormat format)
        {
            // Written to the temp folder under the given name, so a repeated name overwrites the
            // earlier file.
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

        /// <summary>メニューをクリックする</summary>
        private void ClickMenu(string name)
        {
            // Menu items are private fields of the main form, read by reflection and clicked in
            // code.
            Field<ToolStripItem>(m_formMain, name).PerformClick();
        }

        /// <summary>メニューでダイアログを開き、操作する</summary>
        private void ShowDialog(string menuName, Action<Form> action)
        {
            // Registered before the click because the menu item opens a modal dialog that blocks
            // ClickMenu.
            OnNextForm(action);
            ClickMenu(menuName);
        }

        /// <summary>サイズ変更ダイアログで大きさを指定してボタンを押す</summary>
        private void Resize(int width, int height, bool keepAspectRate, string button)
        {
            ShowDialog("toolStripMenuItemResize", dialog =>
            {
                // The width box is expected to open with the current picture width.
                Assert.AreEqual(Document.Bitmap.Width, Find<IntUpDown>(dialog, "intUpDownWidth").Value);
                Find<IntUpDown>(dialog, "intUpDownWidth").Value = width;
                Find<IntUpDown>(dialog, "intUpDownHeight").Value = height;
                // The checkbox is set after both sizes; the named button then closes the dialog
                // with OK or Cancel.
                Find<CheckBox>(dialog, "checkBoxKeepAspectRate").Checked = keepAspectRate;
                Find<Button>(dialog, button).PerformClick();
            });
        }

        #endregion
    }
}
