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

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DocumentPane()
        {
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
        /// 実際の拡大率 (FitToControl ではアスペクト比を保ってコントロールに合わせる)
        /// </summary>
        private double ActualZoomRate
        {
            get
            {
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
            bool scroll = m_document != null && m_document.Bitmap != null && m_zoomMode == DocumentPaneZoomMode.SpecifyZoomRate;
            AutoScrollMinSize = scroll ? ImageRectangle.Size : Size.Empty;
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
            e.Graphics.InterpolationMode = ActualZoomRate < 1 ? InterpolationMode.HighQualityBilinear : InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            e.Graphics.DrawImage(m_document.Bitmap, ImageRectangle);
        }

        /// <summary>
        /// スクロールしたら再描画する
        /// </summary>
        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        #endregion
    }
}
