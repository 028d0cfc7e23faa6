/*
 * Runs the main window, which owns one Document, shows it in the DocumentPane and maps menu
 * commands to document operations: load, save, undo, resize, rotate/flip and zoom. The document's
 * DocumentChanged event drives UpdateControls, which refreshes the title and menu states, so the
 * handlers here only call into the document and let the event update the UI. Opening another file
 * and closing the form both go through ConfirmDiscard when there are unsaved edits. Opened paths
 * are kept most-recent-first in the application settings, and the document is disposed once the
 * form has closed.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using QuickPixelizer.Properties;

namespace QuickPixelizer
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class FormMain : Form
    {
        #region フィールド

        #region privateフィールド

        /// <summary>ドキュメント</summary>
        private readonly Document m_document = new Document();

        /// <summary>開いている(保存した)ファイルのパス</summary>
        private string m_path;

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            m_document.MaxUndoCount = Settings.Default.MaxUndoCount;
            // The handler is attached before any file is loaded, so every later change refreshes
            // the title and menus.
            m_document.DocumentChanged += document_DocumentChanged;
            documentPane.Document = m_document;
            // Selecting index 2 raises SelectedIndexChanged, which gives the pane a 16x16 unit
            // size from the item list; the pane needs a positive size before the first drag.
            toolStripComboBoxPixelizationSize.SelectedIndex = 2;
            // Called directly because no document change has happened yet to set the initial title
            // and menu states.
            UpdateControls();
        }

        #endregion

        #region メソッド

        #region internalメソッド

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        internal void OpenFile(string path)
        {
            // Unsaved edits are confirmed first, and declining leaves everything as it was.
            if (ConfirmDiscard() == false)
            {
                return;
            }
            m_path = path;
            try
            {
                m_document.Load(path);
            }
            catch (Exception)
            {
                // Any exception from loading is reported together with the path, and the return
                // keeps the path out of the recent list.
                MessageBoxUtil.ShowErrorDialog(string.Format(Resources.Message_OpenFailedFormat, path));
                return;
            }

            // 最近使用したファイルの先頭に置く
            StringCollection recentPaths = new StringCollection { path };
            // The new list starts with the opened path and appends the old entries minus any equal
            // string, so reopening moves an entry to the front instead of duplicating it; [a, b,
            // c] and opening b gives [b, a, c].
            foreach (string recentPath in Settings.Default.RecentPaths)
            {
                if (recentPath != path)
                {
                    recentPaths.Add(recentPath);
                }
            }
            // Entries beyond RecentPathCountMax are dropped from the end, which holds the oldest
            // ones.
            while (recentPaths.Count > Settings.Default.RecentPathCountMax)
            {
                recentPaths.RemoveAt(recentPaths.Count - 1);
            }
            Settings.Default.RecentPaths = recentPaths;
        }

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="filterIndex">保存ダイアログの形式 (1: PNG, 2: JPEG, 3: BMP, 4: GIF)</param>
        internal void SaveFile(string path, int filterIndex)
        {
            m_path = path;
            // JPEG goes through the encoder overload so that the ExportJpegQuality setting can be
            // applied; every other index uses the plain format overload.
            if (filterIndex == 2)
            {
                // The JPEG encoder is found among the installed GDI+ encoders by its format GUID.
                ImageCodecInfo encoder = Array.Find(ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == ImageFormat.Jpeg.Guid);
                using (EncoderParameters encoderParams = new EncoderParameters(1))
                {
                    encoderParams.Param[0] = new EncoderParameter(Encoder.Quality, (long)Settings.Default.ExportJpegQuality);
                    m_document.Save(path, encoder, encoderParams);
                }
            }
            else
            {
                // The array is indexed directly by the 1-based filterIndex, so 1 gives Png, 3
                // gives Bmp and 4 gives Gif.
                m_document.Save(path, new[] { ImageFormat.Png, ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Bmp, ImageFormat.Gif }[filterIndex]);
            }
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// 変更を破棄してよいか確認する
        /// </summary>
        /// <returns>破棄してよいかどうか</returns>
        private bool ConfirmDiscard()
        {
            // Returns true without asking when nothing is edited; otherwise only a Yes answer
            // allows discarding.
            return m_document.Edited == false || MessageBoxUtil.ShowYesNoDialog(Resources.Message_DiscardChanges) == DialogResult.Yes;
        }

        /// <summary>
        /// タイトルとメニューの状態を更新する
        /// </summary>
        private void UpdateControls()
        {
            // With an image loaded the title is the file name, then " *" when edited, then " - "
            // and the product name; without an image only the product name shows.
            Text = (m_document.Bitmap != null ? Path.GetFileName(m_path) + (m_document.Edited ? " *" : string.Empty) + " - " : string.Empty) + Application.ProductName;
            toolStripMenuItemSaveAs.Enabled = m_document.CanSave;
            foreach (ToolStripItem editItem in toolStripMenuItemEdit.DropDownItems)
            {
                // Every Edit item follows CanSave first, and Undo is set afterwards so its own
                // CanUndo state overrides that.
                editItem.Enabled = m_document.CanSave;
            }
            toolStripMenuItemUndo.Enabled = m_document.CanUndo;
        }

        #endregion

        #endregion

        #region ハンドラ

        /// <summary>
        /// ドキュメント変更イベント
        /// </summary>
        private void document_DocumentChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// フォーム、クロージングイベント
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Declining to discard cancels the close. The Exit menu reaches this too, since it
            // only calls Close.
            e.Cancel = (ConfirmDiscard() == false);
        }

        /// <summary>
        /// フォーム、クローズイベント
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only after closing was not cancelled.
            m_document.Dispose();
        }

        /// <summary>
        /// ファイルメニューを開く (最近使用したファイルを並べる)
        /// </summary>
        private void toolStripMenuItemFile_DropDownOpening(object sender, EventArgs e)
        {
            // The submenu is rebuilt each time it opens, so it matches the list as OpenFile last
            // left it. Each item reopens its own path through OpenFile, so the discard prompt and
            // the reordering apply.
            toolStripMenuItemRecentFiles.DropDownItems.Clear();
            foreach (string path in Settings.Default.RecentPaths)
            {
                toolStripMenuItemRecentFiles.DropDownItems.Add(path, null, (itemSender, itemEventArgs) => OpenFile(path));
            }
            // With no recent paths the submenu is disabled.
            toolStripMenuItemRecentFiles.Enabled = (toolStripMenuItemRecentFiles.DropDownItems.Count != 0);
        }

        /// <summary>
        /// 開くメニュー
        /// </summary>
        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// 名前を付けて保存メニュー
        /// </summary>
        private void toolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            // The dialog is prefilled with the current name without its extension, so the chosen
            // filter decides the extension.
            saveFileDialog.FileName = Path.GetFileNameWithoutExtension(m_path);
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveFile(saveFileDialog.FileName, saveFileDialog.FilterIndex);
            }
        }

        /// <summary>
        /// 終了メニュー
        /// </summary>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 元に戻すメニュー
        /// </summary>
        private void toolStripMenuItemUndo_Click(object sender, EventArgs e)
        {
            m_document.Undo();
        }

        /// <summary>
        /// サイズ変更メニュー
        /// </summary>
        private void toolStripMenuItemResize_Click(object sender, EventArgs e)
        {
            using (FormResize formResize = new FormResize())
            {
                // The resize dialog starts from the current bitmap size.
                formResize.ImageWidth = m_document.Bitmap.Width;
                formResize.ImageHeight = m_document.Bitmap.Height;
                if (formResize.ShowDialog(this) == DialogResult.OK)
                {
                    m_document.Resize(formResize.ImageWidth, formResize.ImageHeight, formResize.KeepAspectRate);
                }
            }
        }

        /// <summary>
        /// 回転、反転メニュー
        /// </summary>
        private void toolStripMenuItemRotateFlip_Click(object sender, EventArgs e)
        {
            // Each rotate/flip item carries its RotateFlipType in Tag, so one handler serves all
            // four.
            m_document.RotateFlip((RotateFlipType)((ToolStripItem)sender).Tag);
        }

        /// <summary>
        /// ウィンドウに合わせる、拡大率メニュー
        /// </summary>
        private void toolStripMenuItemZoom_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem zoomItem = (ToolStripMenuItem)sender;
            // The fit item has no Tag, while the zoom items carry a percentage string; for
            // example, "200" becomes 2.0.
            if (zoomItem.Tag == null)
            {
                documentPane.ZoomMode = DocumentPaneZoomMode.FitToControl;
            }
            else
            {
                // The rate is set before the mode so that the view update triggered by the mode
                // switch already uses the new rate.
                documentPane.ZoomRate = int.Parse((string)zoomItem.Tag) / 100.0;
                documentPane.ZoomMode = DocumentPaneZoomMode.SpecifyZoomRate;
            }
            // Only the clicked item ends up checked. Every View item must be a ToolStripMenuItem
            // for this cast to succeed.
            foreach (ToolStripMenuItem viewItem in toolStripMenuItemView.DropDownItems)
            {
                viewItem.Checked = (viewItem == zoomItem);
            }
        }

        /// <summary>
        /// モザイクの処理単位の選択
        /// </summary>
        private void toolStripComboBoxPixelizationSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are numeric strings, and the chosen value becomes a square unit size.
            int size = int.Parse((string)toolStripComboBoxPixelizationSize.SelectedItem);
            documentPane.PixelizationSize = new Size(size, size);
        }

        /// <summary>
        /// オプションメニュー
        /// </summary>
        private void toolStripMenuItemOption_Click(object sender, EventArgs e)
        {
            using (FormOption formOption = new FormOption())
            {
                formOption.ShowDialog(this);
            }
            // 変更された設定を反映する
            m_document.MaxUndoCount = Settings.Default.MaxUndoCount;
        }

        #endregion
    }
}
