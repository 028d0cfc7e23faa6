/*
 * Shows one color as a filled control with a sunken border, and clicking it opens the standard
 * color dialog to pick a new one. Each change made through the Color property repaints the control
 * and raises ColorChanged, so a binding can pick up the value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuickPixelizer
{
    /// <summary>
    /// 色を表示し、クリックで色を選択するペイン
    /// </summary>
    public class ColorEditorPane : Control
    {
        #region フィールド

        #region privateフィールド

        /// <summary>色</summary>
        private Color m_color;

        #endregion

        #endregion

        #region イベント

        /// <summary>
        /// 色変更イベント (バインド先に値を伝える)
        /// </summary>
        public event EventHandler ColorChanged;

        #endregion

        #region プロパティ

        /// <summary>
        /// 色
        /// </summary>
        public Color Color
        {
            get { return m_color; }
            set
            {
                // Returning early on an equal value skips both the repaint and the event, so a
                // binding that writes the same color back does not loop.
                if (m_color == value)
                {
                    return;
                }
                m_color = value;
                Invalidate();
                if (ColorChanged != null)
                {
                    ColorChanged(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region 継承メソッド

        /// <summary>
        /// 描画する
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(m_color))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            // The border is drawn after the fill so that it stays on top of the color.
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
        }

        /// <summary>
        /// クリックで色の選択ダイアログを開く (透明度は保つ)
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog colorDialog = new ColorDialog())
            {
                colorDialog.Color = m_color;
                if (colorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // ColorDialog returns an opaque color, so the current alpha is put back onto
                    // the chosen RGB; for example, A=128 stays 128 whatever is picked. Assigning
                    // through Color rather than m_color is what repaints and raises ColorChanged.
                    Color = Color.FromArgb(m_color.A, colorDialog.Color);
                }
            }
        }

        #endregion
    }
}
