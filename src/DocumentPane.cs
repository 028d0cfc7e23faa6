/*
 * Displays a Document's bitmap either scaled to fit the pane or at a fixed rate, and turns a
 * left-button drag into a grid mask of pixelization units that is handed to the document on
 * release. ActualZoomRate and ImageRectangle derive the scale and on-screen placement from the
 * mode, the client size and the scroll position; painting, hit-testing and the scroll range all go
 * through them. Mouse down creates the mask and sets State to DrawMask, mouse move marks the units
 * under the pointer, and mouse up resets State and passes the mask on.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuickPixelizer
{
    /// <summary>
    /// ドキュメントを表示するペイン
    /// </summary>
    class DocumentPane : Panel
    {
        #region フィールド

        #region privateフィールド

        /// <summary>ドキュメント</summary>
        private Document m_document;

        /// <summary>拡大モード</summary>
        private DocumentPaneZoomMode m_zoomMode = DocumentPaneZoomMode.FitToControl;

        /// <summary>拡大率</summary>
        private double m_zoomRate = 1.0;

        /// <summary>マスク (処理単位ごと、描画中のみ)</summary>
        private bool[,] m_mask;

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DocumentPane()
        {
            // AutoScroll adds scroll bars when a fixed zoom makes the image larger than the pane,
            // and ResizeRedraw repaints on every resize so the fit scale and the centering are
            // recomputed.
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示するドキュメント
        /// </summary>
        public Document Document
        {
            get { return m_document; }
            set
            {
                if (m_document != null)
                {
                    // Unhooking the previous document stops it from still driving this pane and
                    // avoids a second subscription when the same document is assigned again.
                    m_document.DocumentChanged -= document_DocumentChanged;
                }
                m_document = value;
                m_document.DocumentChanged += document_DocumentChanged;
                UpdateView();
            }
        }

        /// <summary>
        /// 拡大モード
        /// </summary>
        public DocumentPaneZoomMode ZoomMode
        {
            get { return m_zoomMode; }
            set
            {
                m_zoomMode = value;
                UpdateView();
            }
        }

        /// <summary>
        /// 拡大率 (SpecifyZoomRate のとき使う)
        /// </summary>
        public double ZoomRate
        {
            get { return m_zoomRate; }
            set
            {
                m_zoomRate = value;
                UpdateView();
            }
        }

        /// <summary>
        /// 描画状態
        /// </summary>
        public DocumentPaneState State { get; private set; }

        /// <summary>
        /// モザイクの処理単位のサイズ (画像のピクセル)
        /// </summary>
        public Size PixelizationSize { get; set; }

        /// <summary>
        /// 実際の拡大率 (FitToControl ではアスペクト比を保ってコントロールに合わせる)
        /// </summary>
        private double ActualZoomRate
        {
            get
            {
                // In SpecifyZoomRate the stored rate is used as is. Otherwise the smaller of the
                // two axis ratios keeps the whole image visible: a 400x300 client with an 800x400
                // bitmap gives min(0.5, 0.75) = 0.5.
                if (m_zoomMode == DocumentPaneZoomMode.SpecifyZoomRate)
                {
                    return m_zoomRate;
                }
                Bitmap bitmap = m_document.Bitmap;
                return Math.Min((double)ClientSize.Width / bitmap.Width, (double)ClientSize.Height / bitmap.Height);
            }
        }

        /// <summary>
        /// 画像を描く範囲 (小さければ中央に置く)
        /// </summary>
        private Rectangle ImageRectangle
        {
            get
            {
                double zoomRate = ActualZoomRate;
                // Sizes are truncated to whole pixels. A side smaller than the client is centered
                // and a larger one starts at 0, and AutoScrollPosition (zero or negative) shifts
                // the result when scrolled. The example above gives 400x200 at (0, 50).
                Size size = new Size((int)(m_document.Bitmap.Width * zoomRate), (int)(m_document.Bitmap.Height * zoomRate));
                return new Rectangle(
                    Math.Max(0, (ClientSize.Width - size.Width) / 2) + AutoScrollPosition.X,
                    Math.Max(0, (ClientSize.Height - size.Height) / 2) + AutoScrollPosition.Y,
                    size.Width, size.Height);
            }
        }

        #endregion

        #region メソッド

        #region privateメソッド

        /// <summary>
        /// スクロール範囲を更新して再描画する
        /// </summary>
        private void UpdateView()
        {
            // Only a fixed zoom sets a scroll range, equal to the scaled image size. In fit mode
            // the truncated image never exceeds the client, so the range is cleared.
            bool scroll = m_document != null && m_document.Bitmap != null && m_zoomMode == DocumentPaneZoomMode.SpecifyZoomRate;
            AutoScrollMinSize = scroll ? ImageRectangle.Size : Size.Empty;
            Invalidate();
        }

        /// <summary>
        /// ポインタの下の処理単位をマスクする
        /// </summary>
        /// <param name="location">ポインタの位置</param>
        private void DrawMask(Point location)
        {
            Rectangle imageRectangle = ImageRectangle;
            double zoomRate = ActualZoomRate;
            // Client coordinates are mapped back to bitmap pixels by removing the image origin and
            // dividing by the scale; with zoom 2, an image X of 10 and a pointer X of 55, this
            // gives floor(22.5) = 22.
            double x = Math.Floor((location.X - imageRectangle.X) / zoomRate);
            double y = Math.Floor((location.Y - imageRectangle.Y) / zoomRate);
            if (x < 0 || y < 0 || x >= m_document.Bitmap.Width || y >= m_document.Bitmap.Height)
            {
                return;
            }
            // The bitmap pixel is divided by the unit size to find its mask cell, so with 16-pixel
            // units pixel 22 falls in column 1. PixelizationSize must be positive here.
            m_mask[(int)x / PixelizationSize.Width, (int)y / PixelizationSize.Height] = true;
            Invalidate();
        }

        #endregion

        #endregion

        #region ハンドラ

        /// <summary>
        /// ドキュメント変更イベント
        /// </summary>
        private void document_DocumentChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        #endregion

        #region 継承メソッド

        /// <summary>
        /// 描画する
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_document == null || m_document.Bitmap == null)
            {
                return;
            }
            double zoomRate = ActualZoomRate;
            // Reduction uses bilinear filtering for a smoother result, while enlargement uses
            // nearest neighbor so each image pixel stays a sharp square.
            e.Graphics.InterpolationMode = zoomRate < 1 ? InterpolationMode.HighQualityBilinear : InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            Rectangle imageRectangle = ImageRectangle;
            e.Graphics.DrawImage(m_document.Bitmap, imageRectangle);
            if (m_mask == null)
            {
                return;
            }
            // マスクした処理単位を、画像からはみ出す部分を除いてマスクの色で塗る
            using (Brush brush = new SolidBrush(Properties.Settings.Default.MaskColor))
            {
                for (int x = 0; x < m_mask.GetLength(0); x++)
                {
                    for (int y = 0; y < m_mask.GetLength(1); y++)
                    {
                        if (m_mask[x, y])
                        {
                            Rectangle block = Rectangle.Intersect(new Rectangle(new Point(x * PixelizationSize.Width, y * PixelizationSize.Height), PixelizationSize), new Rectangle(Point.Empty, m_document.Bitmap.Size));
                            // The cell is in bitmap pixels and is scaled by the same rate and
                            // offset by the same origin as the image, so the overlay follows zoom
                            // and scroll.
                            e.Graphics.FillRectangle(brush, (float)(imageRectangle.X + block.X * zoomRate), (float)(imageRectangle.Y + block.Y * zoomRate), (float)(block.Width * zoomRate), (float)(block.Height * zoomRate));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 左ボタンでマスクの描画を始める
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || m_document == null || m_document.Bitmap == null)
            {
                return;
            }
            // 右端、下端は画像からはみ出す処理単位になる
            m_mask = new bool[(m_document.Bitmap.Width + PixelizationSize.Width - 1) / PixelizationSize.Width, (m_document.Bitmap.Height + PixelizationSize.Height - 1) / PixelizationSize.Height];
            State = DocumentPaneState.DrawMask;
            // Marking the press point at once means a click without any movement still selects one
            // unit.
            DrawMask(e.Location);
        }

        /// <summary>
        /// 描画中はポインタの下をマスクする
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (State == DocumentPaneState.DrawMask)
            {
                DrawMask(e.Location);
            }
        }

        /// <summary>
        /// ボタンを離したらマスクした処理単位をモザイクにする
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (State != DocumentPaneState.DrawMask)
            {
                return;
            }
            State = DocumentPaneState.Normal;
            // The mask is detached before pixelizing so that the next paint no longer draws the
            // overlay.
            bool[,] mask = m_mask;
            m_mask = null;
            // Pixelize is called only when at least one unit is marked, and the method returns
            // right after it. The Invalidate below runs only for an all-false mask, to clear the
            // overlay.
            foreach (bool masked in mask)
            {
                if (masked)
                {
                    m_document.Pixelize(mask, PixelizationSize);
                    return;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// スクロールしたら再描画する
        /// </summary>
        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            // ImageRectangle depends on AutoScrollPosition, so the whole pane is repainted at the
            // new offset.
            Invalidate();
        }

        #endregion
    }
}
